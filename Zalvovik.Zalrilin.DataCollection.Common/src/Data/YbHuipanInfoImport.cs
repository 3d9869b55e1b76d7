/*
 * Supplies empty DataTable schemas for importing charge records and refusal records. Each build
 * method creates a new table, adds its columns in a fixed order and returns it without rows. Every
 * column is typed as string, including the amount and date columns, so whoever fills or reads the
 * tables handles conversion to numbers or dates. The methods keep no state, so one instance can
 * build any number of independent tables, and repeated calls never share a table.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class YbHuipanInfoImport
    {
        /// <summary>
        /// Empty because neither build method uses instance fields.
        /// </summary>
        public YbHuipanInfoImport()
        {
        }

        /// <summary>
        /// Returns a table named ChargePay with twenty columns and no rows; the caller adds the
        /// rows. The column order is fixed by the sequence below, which matters to any code that
        /// reads or fills rows by position rather than by name.
        /// </summary>
        public DataTable BuildYbHuipanInfoImport_ChargePay_Datable()
        {
            //构造表结构
            DataTable table = new DataTable("ChargePay");
            DataColumn column = null;

            //医保分割单位编号
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SN";
            table.Columns.Add(column);

            //消费流水号
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "MC_CHARGE_NO";
            table.Columns.Add(column);

            //姓名
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "NAME";
            table.Columns.Add(column);

            //身份证
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "IDCARD";
            table.Columns.Add(column);

            //消费类型标识
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CHARGE_TYPE";
            table.Columns.Add(column);

            //医疗保险类型
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "INSURE_TYPE";
            table.Columns.Add(column);

            //消费时间
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CHARGE_DATE";
            table.Columns.Add(column);

            //费用生成时间
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEE_DATE";
            table.Columns.Add(column);

            //全额
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SUMFEE";
            table.Columns.Add(column);

            //统筹支付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SUM_WITHIN";
            table.Columns.Add(column);

            //个人帐户支付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SUM_WITHOUT";
            table.Columns.Add(column);

            //大病应付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "DABING_FEE";
            table.Columns.Add(column);

            //大病自付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "DABING_FEE_SELF";
            table.Columns.Add(column);

            //拒付金额
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "REFUSE";
            table.Columns.Add(column);

            //超统筹自付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "PAY_TO";
            table.Columns.Add(column);

            //个账自付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEE_SELF_2";
            table.Columns.Add(column);

            //起付线
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "START_LINE";
            table.Columns.Add(column);

            //超统筹支付
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            // The only mixed-case column name here; DataTable lookup by name falls back to a
            // case-insensitive match, so OVERFLOW also finds it as long as no other column differs
            // from it only by case.
            column.ColumnName = "Overflow";
            table.Columns.Add(column);

            // Has no descriptive note and sits after Overflow rather than near the identity
            // columns, which makes it the nineteenth column, at zero-based index 18.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SSN";
            table.Columns.Add(column);

            //实际全费
            column = new DataColumn();
            // Added last, after FEE_SELF_2, so the two FEE_SELF columns are not adjacent:
            // zero-based index 19 here versus 15 for FEE_SELF_2.
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEE_SELF_1";
            table.Columns.Add(column);

            return table;
        }

        /// <summary>
        /// Returns a four-column table whose TableName is ChargeRefuse even though the method name
        /// says RefusePay; lookups by table name, such as in a DataSet, must use ChargeRefuse.
        /// </summary>
        public DataTable BuildYbHuipanInfoImport_RefusePay_Datable()
        {
            //构造表结构
            DataTable table = new DataTable("ChargeRefuse");

            DataColumn column = null;

            //交换流水号
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EXCHANGEID";
            table.Columns.Add(column);

            //拒付项目
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ITEMNAME";
            table.Columns.Add(column);

            //拒付金额
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            // Kept as text like the amounts in the charge table, so summing refusals needs parsing
            // first.
            column.ColumnName = "REFUSESUM";
            table.Columns.Add(column);

            //拒付原因
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "REASON";
            table.Columns.Add(column);

            return table;
        }
    }
}
