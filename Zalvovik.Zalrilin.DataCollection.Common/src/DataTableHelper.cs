/*
 * Copies values from one DataRow into another. Each column of the target table is copied when the
 * source table has a column of the same name and the name is not listed in exceptCols.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common
{
  /// <summary>
  /// DataTableHelper 的摘要说明
  /// </summary>
  public static class DataTableHelper
  {
    /// <summary>
    /// CopyDataRow
    /// </summary>
    /// <param name="toRow"></param>
    /// <param name="fromRow"></param>
    /// <param name="exceptCols"></param>
    public static void CopyDataRow(DataRow toRow,DataRow fromRow,params string[] exceptCols)
    {
      foreach (DataColumn col in toRow.Table.Columns)
      {
        // Exclusion names are compared exactly, with case-sensitive string equality.
        if(!(System.Array.Exists(exceptCols,s=>s==col.ColumnName))&&fromRow.Table.Columns.Contains(col.ColumnName))
        {
          toRow[col.ColumnName] = fromRow[col.ColumnName];
        }
      }
    }
  }
}
