/*
 * Builds a Code/Name table of person categories for export, with rows that depend on which
 * deployment AppVersionInfo reports. The table is returned with every row accepted, so callers see
 * no pending changes.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;


namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    public sealed class FundPublicClass
    {
        #region 公共方法(不用修改)

        /// <summary>
        /// 导出人员类别DataTable
        /// </summary>
        public static DataTable BuildExportPsnTypeDataTable()
        {
            DataTable dt = new DataTable("ExportPsnType");
            dt.Columns.Add("Code",typeof(string));
            dt.Columns.Add("Name", typeof(string));

            DataRow rowSum = null;
            // School deployments get one row, code "0", covering all paying categories. Street
            // deployments get codes "1" to "5". Any other deployment gets the two columns and no
            // rows.
            if (AppVersionInfo.IsSchool())
            {
                rowSum = dt.NewRow();
                rowSum["Code"] = "0";
                rowSum["Name"] = "所有缴费人员类别";
                dt.Rows.Add(rowSum);
            }
            else if (AppVersionInfo.IsStreet())
            {
                rowSum = dt.NewRow();
                rowSum["Code"] = "1";
                rowSum["Name"] = "非在校生、散居婴幼儿";
                dt.Rows.Add(rowSum);

                rowSum = dt.NewRow();
                rowSum["Code"] = "2";
                rowSum["Name"] = "城乡老年人";
                dt.Rows.Add(rowSum);

                rowSum = dt.NewRow();
                rowSum["Code"] = "3";
                rowSum["Name"] = "城乡重度残疾无业居民";
                dt.Rows.Add(rowSum);

                rowSum = dt.NewRow();
                rowSum["Code"] = "4";
                rowSum["Name"] = "城乡残疾无业居民";
                dt.Rows.Add(rowSum);

                rowSum = dt.NewRow();
                rowSum["Code"] = "5";
                rowSum["Name"] = "城乡无业居民";
                dt.Rows.Add(rowSum);
            }
            // Marks the added rows Unchanged, so a later GetChanges or adapter update does not
            // treat them as new inserts.
            dt.AcceptChanges();
            return dt;
        }

        #endregion
    }
}
