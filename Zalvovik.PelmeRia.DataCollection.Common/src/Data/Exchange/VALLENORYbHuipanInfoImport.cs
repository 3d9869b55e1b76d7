using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 工伤生育回盘信息导入表结构（支付信息、拒付信息），列均为字符串
    /// </summary>
    public class VALLENORYbHuipanInfoImport
    {
        /// <summary>
        /// 构造支付信息表
        /// </summary>
        public DataTable BuildVALLENORYbHuipanInfoImport_ChargePay_Datable()
        {
            //结算单号、姓名、身份证、消费类型、费用日期、入院日期、出院日期、医疗机构名称、支付日期、总金额、统筹支付金额、拒付金额、个人负担金额、支付对象
            return YbHuipanInfoImport.BuildTable("ChargePay", "MC_CHARGE_NO", "NAME", "IDCARD", "CHARGE_TYPE", "FEE_DATE", "Inh_In_Date", "Inh_Out_Date", "MI_NAME", "Pay_Date",
                "FEE_AMNT", "TCZFJE", "JFJE", "GRFDJE", "ZFDX");
        }

        /// <summary>
        /// 构造拒付信息表
        /// </summary>
        public DataTable BuildVALLENORYbHuipanInfoImport_RefusePay_Datable()
        {
            //交换流水号、拒付项目、拒付金额、拒付原因
            return YbHuipanInfoImport.BuildTable("ChargeRefuse", "EXCHANGEID", "ITEMNAME", "SUM", "REASON");
        }
    }
}
