/*
 * Pairs a column's name with the text shown for it; the constructor sets both, and either can be
 * changed later.
 */
namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class DataColumnNameAndDisplay
    {
        public DataColumnNameAndDisplay(string columnName, string columnDisplayName)
        {
            ColumnName = columnName;
            ColumnDisplayName = columnDisplayName;
        }


        public string ColumnName { get; set; }

        public string ColumnDisplayName { get; set; }


    }
}
