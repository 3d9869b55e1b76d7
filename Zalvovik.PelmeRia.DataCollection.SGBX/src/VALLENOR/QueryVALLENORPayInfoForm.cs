/*
 * Adapts the shared payment query form to work injury or maternity by supplying the detail and
 * summary column lists. Setting VALLENORType after construction retitles the form and renames the
 * paid-amount captions. The same value is appended to every detail query so the facade filters by
 * type. Refusal lookups go by settlement number alone, without the type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBX.Query;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    /// <summary>
    /// 工伤、生育支付信息查询
    /// </summary>
    public class QueryVALLENORPayInfoForm : PayInfoQueryForm
    {
        VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();

        private string _VALLENORType;
        /// <summary>
        /// 工伤或生育 1:工伤 0:生育
        /// </summary>
        public string VALLENORType
        {
            get { return _VALLENORType; }
            set
            {
                // Must not be null, since Equals is called on it. Any value other than the GS
                // enum's integer text selects the maternity title and captions.
                _VALLENORType = value;
                if (_VALLENORType.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
                {
                    this.Text = "工伤费用综合查询——支付信息";
                    // BASE_FEE and TOTAL_BASE_FEE are defined in PayDetailColumns and
                    // PaySummaryColumns. Their generic captions are replaced here with
                    // type-specific ones, so those columns must already exist in the grids.
                    grdPayDetail.Cols["BASE_FEE"].Caption = "工伤支付金额";
                    grdPaySummary.Cols["TOTAL_BASE_FEE"].Caption = "工伤支付金额";
                }
                else
                {
                    this.Text = "生育费用综合查询——支付信息";
                    grdPayDetail.Cols["BASE_FEE"].Caption = "生育支付金额";
                    grdPaySummary.Cols["TOTAL_BASE_FEE"].Caption = "生育支付金额";
                }
            }
        }

        public QueryVALLENORPayInfoForm()
        {
            this.Text = "支付信息查询";
        }

        protected override string NoPayInfoMessage
        {
            get { return "没有查询到支付信息！"; }
        }

        protected override string[] PayDetailColumns
        {
            get
            {
                // Each entry is a column name and a caption joined by a vertical bar. For example,
                // BASE_FEE|支付金额 names the column BASE_FEE and gives it that caption.
                return new string[] { "MC_CHARGE_NO|结算单号", "PSN_NAME|姓名", "IDCARD|身份证号", "CORP_NAME|单位名称", "CHARGE_TYPE|结算类别",
                "CHARGE_DATE|结算日期", "FEE_DATE|费用日期", "PRYRQ|入院日期", "PCYRQ|出院日期", "SUMMARY|费用总额", "BASE_FEE|支付金额", "REFUSE|拒付金额" };
            }
        }

        protected override string[] PaySummaryColumns
        {
            get
            {
                return new string[] { "PSN_NAME|姓名", "IDCARD|身份证号", "CORP_NAME|单位名称", "BILL_COUNT|结算次数", "TOTAL_SUMMARY|费用总额",
                "TOTAL_BASE_FEE|支付金额", "TOTAL_REFUSE|拒付金额" };
            }
        }

        protected override DataSet QueryPay_Detail(string[] queryCondition, out string outMessage)
        {
            // 第10项为工伤或生育标识（回盘导入时记入ISGS）
            return vallenor_exchangeFacade.QueryPay_Detail(new List<string>(queryCondition) { _VALLENORType }.ToArray(), AppVersionInfo.App_info, out outMessage);
        }

        protected override DataSet QueryPay_Refuse(string mcChargeNo, out string outMessage)
        {
            return vallenor_exchangeFacade.QueryPay_Refuse(mcChargeNo, out outMessage);
        }
    }
}
