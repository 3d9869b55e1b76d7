/*
 * Handles the generation of manual approval tables from the entered exchange records, together
 * with grid select-all, the local/other-city choice, card-number entry, and disposal. Generation
 * asks the facade to group the current person's and unit's records into approval rows for the
 * chosen medical type. The user reviews the rows in ConfirmApproveTableForm and they are saved.
 * The user may then print them, split by fee amount into two report layouts, and the grid is
 * reloaded from the facade afterwards. The handlers share sPsnSN, sCorpSN, gssyexchangefacade,
 * waitWindow and the grid with the rest of GSInhExchangeInfoInputForm.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using System;
using System.Data;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class GSInhExchangeInfoInputForm
    {
        /// <summary>
        /// 生成手工申报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenAppTab_Click(object sender, EventArgs e)
        {
            //没有数据时直接退出
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                // Stops before any facade call when the grid has only its header row.
                MessageBox.Show(this, "没有要生成手工报销申报表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //生成申报表前提示
            if (MessageBox.Show(this, "生成申报表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Filled only through MakeApproveNoGroup's out parameter; a non-empty value means
            // grouping failed and nothing is saved.
            string sErrMsg = "";

            //生成申报表前的数据准备
            VALLENORHandcraftDataTableInfo handcraftDataTableInfo = new VALLENORHandcraftDataTableInfo();
            // Starts as an empty table with the approval schema; the grouping call fills it by ref
            // with one row per approval table.
            DataTable approveDataTable = handcraftDataTableInfo.CreateVALLENORHandcraftApproveDataTable();

            // Groups the records of the current person and unit using the medical type selected in
            // the combo and the GS type code.
            gssyexchangefacade.MakeApproveNoGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, this.cboMedicalType.SelectedValue.ToString(), ((int)VALLENORTypeEnum.GS).ToString(),
                ref approveDataTable, out sErrMsg);

            if (!string.IsNullOrEmpty(sErrMsg))
            {
                MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirm form receives the Input data source, the medical type and the grouped
            // rows. Saving happens only when it returns OK.
            ConfirmApproveTableForm confirmApproveTableForm = new ConfirmApproveTableForm();
            confirmApproveTableForm.DataSource = ((int)HandCraftDataSource.Input).ToString();
            confirmApproveTableForm.MedType = this.cboMedicalType.SelectedValue.ToString();
            confirmApproveTableForm.ApproveTable = approveDataTable;
            if (confirmApproveTableForm.ShowDialog() == DialogResult.OK)
            {
                //保存申请表主信息
                gssyexchangefacade.AddApprove(OperatorInfo.OperatorId, approveDataTable, ((int)VALLENORTypeEnum.GS).ToString(), "");
                if (!string.IsNullOrEmpty(sErrMsg))
                {
                    MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The row count is reported as the number of tables generated. The grid is
                // reloaded afterwards whether or not the user chooses to print.
                if (MessageBox.Show(this, "手工报销申报表生成完毕! 共生成了" + approveDataTable.Rows.Count
                    + "张申报表，是否打印？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.waitWindow.Show("正在准备打印数据，请稍候......");
                        //小于50000
                        PrintCommonForm printCommonForm = new PrintCommonForm();
                        // Rows with fee_amnt up to and including 50000 print with the
                        // HAND_APPROVE_TABLE layout, so a table of exactly 50000 goes here and not
                        // to the second layout.
                        approveDataTable.DefaultView.RowFilter = " fee_amnt<=50000 ";
                        if (approveDataTable.DefaultView.Count > 0)
                        {
                            // Both previews load the same template file; only the report name
                            // chooses between the two layouts.
                            string sLittlePrePath = Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE_GS.xml";
                            printCommonForm.Report.Load(sLittlePrePath, "HAND_APPROVE_TABLE");
                            printCommonForm.Report.DataSource.Recordset = approveDataTable.DefaultView;
                            printCommonForm.PrintPreview.Document = printCommonForm.Report.Document;
                            this.waitWindow.Hide();
                            // Shown modelessly, so the code moves straight on to the second group
                            // and both previews can be open at once.
                            printCommonForm.Show();
                            printCommonForm.Activate();
                        }
                        //大于50000
                        approveDataTable.DefaultView.RowFilter = " fee_amnt>50000 ";
                        if (approveDataTable.DefaultView.Count > 0)
                        {
                            // A new preview form is created so the first preview stays open
                            // alongside the second one.
                            printCommonForm = new PrintCommonForm();
                            string sBigPrePath = Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE_GS.xml";
                            printCommonForm.Report.Load(sBigPrePath, "HAND_APPROVE_TABLE_SP");
                            printCommonForm.Report.DataSource.Recordset = approveDataTable.DefaultView;
                            printCommonForm.PrintPreview.Document = printCommonForm.Report.Document;
                            this.waitWindow.Hide();
                            printCommonForm.Show();
                            printCommonForm.Activate();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Runs even when loading a report throws, so the wait window and cursor
                        // are always restored.
                        this.waitWindow.Hide();
                        this.Cursor = Cursors.Default;
                    }
                }
                //刷新申报单据
                this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
            }
        }

        /// <summary>
        /// 在展示的手工申报中被改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdExchangeInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Keeps the record-count text in step with every cell edit, including ticks in the
            // selection column.
            this.SetGrdRecordNumText();
        }

        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // SelChange is detached while every row is ticked and attached again afterwards, so
            // its handler does not fire once per row. The count is then refreshed a single time.
            this.grdExchangeInfo.SelChange -= new EventHandler(this.grdExchangeInfo_SelChange); ;
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                this.grdExchangeInfo[i, "SelectedColumn"] = this.chkSelectedAll.Checked;
            }
            this.grdExchangeInfo.SelChange += new EventHandler(this.grdExchangeInfo_SelChange); ;
            this.SetGrdRecordNumText();
        }

        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores changes while nothing is selected or while the combo is disabled.
            if (cboLocalOrOtherCities.SelectedIndex < 0 || !cboLocalOrOtherCities.Enabled)
            {
                return;
            }
            // Value "2" enables the other-city type and preselects "1". Any other value clears and
            // disables that combo.
            if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
            {
                this.cboOtherCitiesType.Enabled = true;
                this.cboOtherCitiesType.SelectedValue = "1";
            }
            else
            {
                ControlCommon.ClearCombo(this.cboOtherCitiesType);
                this.cboOtherCitiesType.Enabled = false;
            }
        }

        private void txtGSCard_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // On Enter, line breaks become commas and one trailing character is dropped when ",,"
            // appears. For example, "A\r\n\r\n" becomes "A,," and then "A,". The caret is then
            // moved to the end of the text.
            string ipt = this.txtGSCard.Text;
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                ipt = ipt.Replace("\r\n", ",");
                if (ipt.IndexOf(",,") >= 0)
                {
                    ipt = ipt.Substring(0, ipt.Length - 1);
                }
                this.txtGSCard.Text = ipt.Trim();
                this.txtGSCard.SelectionStart = this.txtGSCard.Text.Length;
            }
            return;
        }


        /// <summary>
        /// Disposes the components container only during explicit disposal, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
