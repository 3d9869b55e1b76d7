/*
 * A fee-entry query form for either work injury or maternity, built on a shared base query form.
 * Setting IsGS after construction retitles the form and shows or hides the injury-card column. The
 * same value is then passed on every facade call, so the person list and the detail list are
 * filtered by one type.
 */
using System;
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
    /// 工伤、生育录入费用查询
    /// </summary>
    public class GSQueryExchangeForm : ChargeInputQueryForm
    {
        VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();

        private string isGS;
        /// <summary>
        /// 工伤或生育 1:工伤 0:生育
        /// </summary>
        public string IsGS
        {
            get { return isGS; }
            // The value must not be null, because Equals is called on it. It is compared with the
            // GS enum converted to its integer and then to text. Only that exact text counts as
            // work injury; any other value is treated as maternity.
            set
            {
                isGS = value;
                if (isGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
                {
                    this.Text = "工伤——录入费用查询";
                }
                else
                {
                    this.Text = "生育——录入费用查询";
                }
                // 工伤证号只在工伤时显示
                grdDetail.Cols["GS_CARD"].Visible = isGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString());
            }
        }

        public GSQueryExchangeForm()
        {
            this.Text = "录入费用查询";
        }

        protected override string[] PersonColumns
        {
            get { return new string[] { "PSNSN|个人编号", "IDCARD|身份证号", "NAME|姓名", "SEX|性别", "CORPNAME|单位名称" }; }
        }

        protected override string DetailExtraColumn
        {
            get { return "GS_CARD|工伤证号"; }
        }

        protected override DataSet QueryChargeInputInfo(string idCard, string name, string corpSN, string feePsnType, string startDate, string endDate)
        {
            // isGS stays null until IsGS is set, so a query made before that passes null as the
            // type to the facade, here and in the detail query below.
            return vallenor_exchangeFacade.QueryChargeInputInfo(idCard, name, corpSN, feePsnType, startDate, endDate, isGS, AppVersionInfo.App_info);
        }

        protected override DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string hasApprove)
        {
            return vallenor_exchangeFacade.QueryChargeInputDetailInfo(psnSN, startDate, endDate, isGS, hasApprove);
        }
    }
}
