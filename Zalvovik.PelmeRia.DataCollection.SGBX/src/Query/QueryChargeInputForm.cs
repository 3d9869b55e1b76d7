/*
 * Supplies the shared charge-input query window with its person and detail column lists, and
 * routes that window's two queries to ExchangeFacade with the current data source added. The
 * DataSource setter sets the window title and shows or hides the treatment-fee column of
 * grdDetail. Both query overrides pass _dataSource as it stands, and it stays null until the
 * setter runs, so callers set DataSource before any query is run.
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
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 手工报销费用录入信息查询
    /// </summary>
    public class QueryChargeInputForm : ChargeInputQueryForm
    {
        /// <summary>
        /// One facade instance per window, used by both query overrides.
        /// </summary>
        ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// Holds the raw code assigned through DataSource; both queries forward it to the facade
        /// unchanged.
        /// </summary>
        private string _dataSource;
        /// <summary>
        /// 数据来源 0:手工报销 1:已上传费用 2:外埠门诊诊疗费
        /// </summary>
        public string DataSource
        {
            get { return _dataSource; }
            // Calls Equals on the new value, so assigning null throws NullReferenceException
            // before the title or the column changes.
            set
            {
                _dataSource = value;
                // Matches against the enum's integer written as a decimal string, so the match is
                // exact: a code with spaces or leading zeros matches no branch and gets the
                // manual-reimbursement title.
                if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Import).ToString()))
                {
                    this.Text = "已上传费用——录入信息查询";
                }
                else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString()))
                {
                    this.Text = "综合查询——外埠门诊诊疗费录入信息查询";
                }
                else
                {
                    this.Text = "综合查询——手工报销费用录入信息查询";
                }
                // 诊疗费用列只在外埠门诊诊疗费时显示
                grdDetail.Cols["ZHENLIAOFEIYONG"].Visible = _dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString());
            }
        }

        public QueryChargeInputForm()
        {
            this.Text = "综合查询——手工报销费用录入信息查询";
        }

        /// <summary>
        /// Each entry is "COLUMN|caption"; the base form splits it into a field name and a header
        /// text.
        /// </summary>
        protected override string[] PersonColumns
        {
            get { return new string[] { "PSNSN|个人编号", "IDCARD|身份证号", "NAME|姓名", "SSN|单位编号", "CORPNAME|单位名称", "FEEPSNTYPE|人员类别", "MEDPSNTYPE|医疗人员类别" }; }
        }

        /// <summary>
        /// The base form adds this column to its detail grid, and the DataSource setter toggles its
        /// visibility by the name before the '|'.
        /// </summary>
        protected override string DetailExtraColumn
        {
            get { return "ZHENLIAOFEIYONG|诊疗费用"; }
        }

        protected override DataSet QueryChargeInputInfo(string idCard, string name, string corpSN, string feePsnType, string startDate, string endDate)
        {
            // The detail query below takes no application-info argument, only this summary query.
            return exchangeFacade.QueryChargeInputInfo(idCard, name, corpSN, feePsnType, startDate, endDate, _dataSource, AppVersionInfo.App_info);
        }

        protected override DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string hasApprove)
        {
            // hasApprove comes from the base form and is passed through to the facade untouched.
            return exchangeFacade.QueryChargeInputDetailInfo(psnSN, startDate, endDate, _dataSource, hasApprove);
        }
    }
}
