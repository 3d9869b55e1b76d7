/*
 * Builds manual-reimbursement approval tables from the exchange-info grid and handles a few
 * related controls on the same form. The generate button first checks that the grid has data rows.
 * It then asks the facade to fill a DataTable shaped by VALLENORHandcraftDataTableInfo and lets
 * the user review it in ConfirmApproveTableForm. After that it saves the table through AddApprove,
 * optionally opens a print preview, and reloads the grid with QueryAndDisplayExchangeInfo. The
 * other handlers set every row's checkbox from the select-all box, enable the outside-hospital
 * name field by city type, and prompt when returning to the first fee tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Report;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR {
    /// <summary>
    /// 通用手工报销 审批表录入
    /// </summary>
    ///
    public partial class SYDiagExchangeInfoInputForm : System.Windows.Forms.Form {
        /// <summary>
        /// Each early return (no rows, user declines, facade message, dialog not OK) leaves the
        /// grid as it was. Reaching the end re-queries it with sCorpSN and sPsnSN whether or not
        /// printing was chosen.
        /// </summary>
        private void btnGenAppTab_Click(object sender, EventArgs e) {
            #region 数据检查

            //列表里是否有要生成的就诊结算信息
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed) {
                MessageBox.Show(this, "没有要生成手工报销申报表的数据！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #endregion

            if (MessageBox.Show(this, "生成申报表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }

            //处方笺当中 有没有 此次未生成手工报销申报表的信息
            string sMsg = "";

            //VALLENORHandcraftDataTableInfo  辅助获取共通的通用手工报销 申报表信息
            VALLENORHandcraftDataTableInfo vallenorHandcraftDataTableInfo_slt = new VALLENORHandcraftDataTableInfo();

            //通用手工报销 申报表  共通获取
            DataTable dtGSSYSYHandcraftApprove_He = vallenorHandcraftDataTableInfo_slt.CreateVALLENORHandcraftApproveDataTable();

            // The empty table created above is passed by ref for the facade to fill. A non-empty
            // sMsg stops the process and is shown as an error.
            gssyexchangefacade.SYMZMakeApproveHasGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN,
                                                  sCorpSN, Convert.ToInt32(HandCraftTypeEnum.Normal).ToString(), Convert.ToInt32(VALLENORTypeEnum.SY).ToString(),
                                                  ref dtGSSYSYHandcraftApprove_He, out sMsg);

            if (!string.IsNullOrEmpty(sMsg))
            {
                MessageBox.Show(this, sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The user reviews the generated rows before anything is saved. Any result other than
            // OK abandons them without calling AddApprove.
            ConfirmApproveTableForm confirmApproveTableForm = new ConfirmApproveTableForm {
                DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString(),
                MedType = Convert.ToInt32(HandCraftTypeEnum.Normal).ToString(),
                ApproveTable = dtGSSYSYHandcraftApprove_He
            };
            if (confirmApproveTableForm.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            //添加审批单
            gssyexchangefacade.AddApprove(OperatorInfo.OperatorId, dtGSSYSYHandcraftApprove_He, Convert.ToInt32(VALLENORTypeEnum.SY).ToString(), "");
            if (!string.IsNullOrEmpty(sMsg))
            {
                MessageBox.Show(this, sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The row count of the generated table is reported as the number of approval tables
            // produced.
            if (MessageBox.Show(this, "手工报销申报表生成完毕! 共生成了" + dtGSSYSYHandcraftApprove_He.Rows.Count + "张申报表，是否打印？", "提示",
                 MessageBoxButtons.YesNo,
             MessageBoxIcon.Question) == DialogResult.Yes) {
                try {
                    this.Cursor = Cursors.WaitCursor;
                    waitWindow.Show("正在准备打印数据，请稍候......");

                    PrintCommonForm printCommonForm = new PrintCommonForm();
                    string templateFilePath_slt = Application.StartupPath + @"\" + "Template\\HAND_APPROVE_TABLE_SY.xml";
                    // The BWB layout is chosen only when the rows mix area flags. For example,
                    // with three rows flagged 1, 1, 2, neither Select returns 3, so
                    // HAND_APPROVE_TABLE_BWB is used. If every row has flag 1, or every row has
                    // flag 2, or the table is empty (0 equals 0), HAND_APPROVE_TABLE is used.
                    string formName_slt = dtGSSYSYHandcraftApprove_He.Select("AREA_FLAG=1").Length != dtGSSYSYHandcraftApprove_He.Rows.Count &&
                        dtGSSYSYHandcraftApprove_He.Select("AREA_FLAG=2").Length != dtGSSYSYHandcraftApprove_He.Rows.Count ? "HAND_APPROVE_TABLE_BWB" : "HAND_APPROVE_TABLE";
                    printCommonForm.Report.Load(templateFilePath_slt, formName_slt);
                    // The report is bound to the same DataTable instance that was passed to
                    // AddApprove.
                    printCommonForm.Report.DataSource.Recordset = dtGSSYSYHandcraftApprove_He;

                    printCommonForm.PrintPreview.Document = printCommonForm.Report.Document;
                    // The wait window is hidden before the preview is shown. The finally block
                    // hides it again and restores the cursor even if loading throws.
                    waitWindow.Hide();
                    printCommonForm.Show();
                    printCommonForm.Activate();
                }
                catch (Exception ex) {
                    throw ex;
                }
                finally {
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                }
            }

            //查询当前条件下 手工报销单信息
            QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
        }

        /// <summary>
        /// 按全选框设置grid每行的选中状态
        /// </summary>
        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e) {
            // The SelChange handler is detached while every data row's checkbox is set, so it does
            // not run during the loop. The record count text is updated once after the handler is
            // reattached.
            grdExchangeInfo.SelChange -= new System.EventHandler(this.grdExchangeInfo_SelChange);
            for (int rowIndex = grdExchangeInfo.Rows.Fixed; rowIndex < grdExchangeInfo.Rows.Count; rowIndex++)
            {
                grdExchangeInfo[rowIndex, "SelectedColumn"] = chkSelectedAll.Checked;
            }
            grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            SetGrdRecordNumText();
        }

        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e) {
            // A negative index means no item is selected, so SelectedValue is not read.
            if (cboLocalOrOtherCities.SelectedIndex < 0) {
                return;
            }

            if (cboLocalOrOtherCities.SelectedValue.ToString() == Convert.ToInt32(Zalvovik.PelmeRia.DataCollection.Common.LOCAL_OR_OTHER_CITIES_Enums.BWB).ToString())
            {
                // For the BWB city type, the outside-hospital name is editable only while the
                // hospital combo is enabled. For any other type it is cleared and disabled.
                txtOutHospName.Enabled = cboHospital.Enabled ? true : false; ;
            }
            else
            {
                txtOutHospName.Value = string.Empty;
                txtOutHospName.Enabled = false;
            }
        }

        private void tabFeeDetail_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabFeeDetail.SelectedIndex == 0) {
                // The question is asked only when btnNew or btnEdit has a Tag of "0". Answering No
                // moves the selection to tab 1.
                if (Convert.ToString(btnNew.Tag).Equals("0") || Convert.ToString(btnEdit.Tag).Equals("0")) {
                    if (MessageBox.Show(this, "医事服务费是否录入完毕？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes) {
                        tabFeeDetail.SelectedIndex = 0;
                    }
                    else {
                        tabFeeDetail.SelectedIndex = 1;
                    }
                }
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer components are released only on explicit disposal, not when called from
            // a finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
