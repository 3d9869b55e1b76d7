using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 单位补充保险报盘数据表信息
    /// </summary>
    public class CorpExtraInsuranceTableInfo
    {
        /// <summary>
        /// 创建单位补充保险报盘数据表
        /// </summary>
        public DataTable CreateCorpExtraDataTable()
        {
            //单位社保登记号、补充保险年度、身份证号、姓名、金额、备注、单位名称、录入日期、报盘日期、年度、序号、联系人、联系电话、费用地区
            return YbHuipanInfoImport.BuildTable("CorpExtraInsurance", "UNIT_CODE", "MEDIGAP_YEAR", "ID_CARD", "PER_NAME", "FEE_AMNT", "REMARK", "UNIT_NAME", "INPUT_DATE",
                "REPORT_DATE", "YEARS", "sn", "Link_Man", "Link_Tel", "FEEAREA");
        }
    }
}
