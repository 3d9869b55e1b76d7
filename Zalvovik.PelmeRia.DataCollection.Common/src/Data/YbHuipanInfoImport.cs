/*
 * Builds empty DataTables for importing payment and refusal return data, with every column typed
 * as string. The shared BuildTable helper is internal and is also called by the other table
 * builders in this assembly.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 医保回盘信息导入表结构（支付信息、拒付信息），列均为字符串
    /// </summary>
    public class YbHuipanInfoImport
    {
        /// <summary>
        /// 构造支付信息表（ChargePay）
        /// </summary>
        public DataTable BuildYbHuipanInfoImport_ChargePay_Datable()
        {
            //消费流水号、姓名、身份证、消费类型标识、医疗人员类别、消费时间、费用生成时间、全额、统筹支付、个人帐户支付、
            //基本医疗、基本自付、大额、大额自付、拒付金额、超统筹自付、个账自付、起付线、超统筹支付、单位社保登记号、
            //门诊大额补充、住院基本补充、住院大额补充、门诊大额残疾、住院基本残疾、住院大额残疾、补充支付、救助支付、单位补充、实际全费、
            //入院日期、出院日期、医疗救助支付、大病保障支付、统一医疗支付
            return BuildTable("ChargePay", "MC_CHARGE_NO", "NAME", "IDCARD", "CHARGE_TYPE", "MEDPSNTYPE", "CHARGE_DATE", "FEE_DATE", "SUMFEE", "SUM_WITHIN", "SUM_WITHOUT",
                "BASE_FEE", "BASE_FEE_SELF", "VAST_FEE", "VAST_FEE_SELF", "REFUSE", "PAY_TO", "FEE_SELF_2", "START_LINE", "OVERFLOW", "SSN",
                "DIAG_VAST_SUP_FEE", "INH_BASE_SUP_FEE", "INH_VAST_SUP_FEE", "DIAG_VAST_HANDICAPPED", "INH_BASE_HANDICAPPED", "INH_VAST_HANDICAPPED", "BCZF", "JCZF", "DWBC", "FEE_SELF_1",
                "PRYRQ", "PCYRQ", "YLJZZFJE", "DBBZZFJE", "TYYLZFJE");
        }

        /// <summary>
        /// 构造拒付信息表（ChargeRefuse）
        /// </summary>
        public DataTable BuildYbHuipanInfoImport_RefusePay_Datable()
        {
            //交换流水号、拒付项目、拒付金额、拒付原因
            return BuildTable("ChargeRefuse", "EXCHANGEID", "ITEMNAME", "REFUSESUM", "REASON");
        }

        /// <summary>
        /// Columns are added in argument order, which fixes each column's ordinal. A repeated name
        /// makes Columns.Add throw DuplicateNameException, and passing no names gives a table with
        /// no columns.
        /// </summary>
        internal static DataTable BuildTable(string tableName, params string[] columnNames)
        {
            DataTable table = new DataTable(tableName);
            foreach (string name in columnNames)
            {
                table.Columns.Add(name, typeof(string));
            }
            return table;
        }
    }
}
