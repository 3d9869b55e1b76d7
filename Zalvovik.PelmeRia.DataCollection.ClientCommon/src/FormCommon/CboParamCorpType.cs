/*
 * Builds a fixed three-row table of unit categories and binds it to a C1Combo, with the names
 * displayed and the ids hidden as values.
 */
using C1.Win.C1List;
using System.Data;
namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
   public class CboParamCorpType
    {
      
       public void CboParamCorpTypeDataBind(C1Combo cbCorpType)
       {
           DataTable dt = CorpType();
           cbCorpType.DataSource=dt;
           cbCorpType.DisplayMember = "Name";
           cbCorpType.ValueMember = "Id";
           // Hides the id column so only the category names appear in the drop-down.
           cbCorpType.Splits[0].DisplayColumns["Id"].Visible = false;
       }

       public DataTable CorpType()
       {
           DataTable dt = new DataTable();
           dt.Columns.Add("NAME");
           // Columns added without a type hold strings, so the ids are stored as "0", "1" and "2"
           // rather than as integers.
           dt.Columns.Add("ID");
           DataRow dr = dt.NewRow();

           // Row order sets the list order: all units 0, non-community units 1, community units 2.
           dr.ItemArray= new object[] { "全部单位", 0 };
           dt.Rows.Add(dr);
           dr = dt.NewRow();
           dr.ItemArray = new object[] { "非社区单位", 1 };
           dt.Rows.Add(dr);
           dr = dt.NewRow();
           dr.ItemArray = new object[] { "社区单位", 2 };
           dt.Rows.Add(dr);
           return dt;
       }
    }
}
