/*
 * Supplies the shared insurance payment query window with its column lists and message, and routes
 * its detail and refusal queries to ExchangeFacade. The base form decides when each query runs and
 * how the results are shown; this class only supplies captions and data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 医保支付信息查询
    /// </summary>
    public class QueryPayInfoForm : PayInfoQueryForm
    {
        /// <summary>
        /// One facade per window, used by both query overrides.
        /// </summary>
        ExchangeFacade exchangeFacade = new ExchangeFacade();

        public QueryPayInfoForm()
        {
            this.Text = "综合查询——医保支付信息查询";
        }

        /// <summary>
        /// Text the base form shows when a detail query returns no rows.
        /// </summary>
        protected override string NoPayInfoMessage
        {
            get { return "没有查询到医保支付信息！"; }
        }

        /// <summary>
        /// Each entry is "FIELD|caption" for one settlement row. The field names must match the
        /// columns returned by QueryPay_Detail.
        /// </summary>
        protected override string[] PayDetailColumns
        {
            get
            {
                return new string[] { "MC_CHARGE_NO|结算单号", "PSN_NAME|姓名", "IDCARD|身份证号", "CORP_NAME|单位名称", "CHARGE_TYPE|结算类别",
                "CHARGE_DATE|结算日期", "FEE_DATE|费用日期", "PRYRQ|入院日期", "PCYRQ|出院日期", "SUMMARY|费用总额", "SUM_WITHIN|范围内费用", "SUM_WITHOUT|范围外费用",
                "UNDER_PAY_LINE|起付线", "BASE_FEE|统筹支付", "BASE_FEE_SELF|统筹自付", "VAST_FEE|大额支付", "VAST_FEE_SELF|大额自付", "OVERFLOW|超封顶",
                "REFUSE|拒付金额", "FEE_SELF_2|个人自付", "BCZF|补充支付", "JCZF|救助支付", "DWBC|单位补充" };
            }
        }

        /// <summary>
        /// Per-person totals grid; its TOTAL_ and _SUM fields follow the detail columns one for
        /// one, plus a settlement count.
        /// </summary>
        protected override string[] PaySummaryColumns
        {
            get
            {
                return new string[] { "PSN_NAME|姓名", "IDCARD|身份证号", "CORP_NAME|单位名称", "BILL_COUNT|结算次数", "TOTAL_SUMMARY|费用总额",
                "TOTAL_SUM_WITHIN|范围内费用", "TOTAL_SUM_WITHOUT|范围外费用", "TOTAL_UNDER_PAY_LINE|起付线", "TOTAL_BASE_FEE|统筹支付", "TOTAL_BASE_FEE_SELF|统筹自付",
                "TOTAL_VAST_FEE|大额支付", "TOTAL_VAST_FEE_SELF|大额自付", "TOTAL_OVERFLOW|超封顶", "TOTAL_REFUSE|拒付金额", "TOTAL_FEE_SELF_2|个人自付",
                "BCZF_SUM|补充支付", "JCZF_SUM|救助支付", "DWBC_SUM|单位补充" };
            }
        }

        /// <summary>
        /// The condition array is built by the base form and passed on with the application info;
        /// outMessage carries the facade's message back to it.
        /// </summary>
        protected override DataSet QueryPay_Detail(string[] queryCondition, out string outMessage)
        {
            return exchangeFacade.QueryPay_Detail(queryCondition, AppVersionInfo.App_info, out outMessage);
        }

        /// <summary>
        /// Looks up refused-amount rows for one settlement number; unlike the detail query it sends
        /// no application info.
        /// </summary>
        protected override DataSet QueryPay_Refuse(string mcChargeNo, out string outMessage)
        {
            return exchangeFacade.QueryPay_Refuse(mcChargeNo, out outMessage);
        }
    }
}
