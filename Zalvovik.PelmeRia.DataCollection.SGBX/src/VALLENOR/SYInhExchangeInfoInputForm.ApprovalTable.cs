/*
 * Fee amounts typed into numeric boxes are summed into the shared summary field and turned into
 * exchange detail rows by walking the form's control tree. A button builds a manual reimbursement
 * approval table through gssyexchangefacade and shows it in a confirmation dialog. On OK it saves
 * the table, offers to print it in two report layouts split by fee amount, and then reloads the
 * exchange grid. Smaller handlers tick every grid row at once and enable the outside-hospital name
 * box only when the second city option is chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Input;
using C1.Win.C1Preview;
using C1.Win.C1Report;
using C1.C1Excel;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
	public partial class SYInhExchangeInfoInputForm : Form
	{
		#region 计算已输入的医疗信息的总和
		/// <summary>
		/// 计算已输入的医疗信息的总和
		/// </summary>
		private void CalcSumOfItems()
		{
			// summary is reset to 0 before the sum is computed. If any conversion throws, the
			// exception is only logged and summary stays 0 rather than holding a partial or
			// earlier total.
			try
			{
				summary = 0;
				// Each of the twenty fee boxes is converted to decimal and added. For example,
				// 120.5 in one box, 30 in another and 0 in the rest gives 150.5.
				summary = DataConvert.ConvertObjectToDecimalDefaultZero(txtXiYaoFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongChengYao.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtJianChaFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtZhiLiaoFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtHuaYanFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtCaiLiaoFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtYiShiFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtQiTa.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtChuangWeiFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtZhenLiaoFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtPeiChuangFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtShouShuFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtJieShengFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtKongTiaoFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtMaZuiFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongCaoYao.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtShuXueFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtQuNuanFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtShuYangFei.Value)
					+ DataConvert.ConvertObjectToDecimalDefaultZero(txtHuLiFei.Value);
			}
			catch (Exception err)
			{
				ExceptionManager.OutPutLog(err);
			}
		}
		#endregion

		#region 填充住院交换详细信息
		/// <summary>
		/// Container controls are searched recursively and C1NumericEdit boxes are the leaves, so
		/// fee boxes nested at any depth in panels are found.
		/// </summary>
		private void FillExchangeDetailInfo(ref VALLENORExchangeInfo exchangInfo, Control container)
		{
			foreach (Control apControl in container.Controls)
			{
				if (apControl is C1NumericEdit)
				{
					C1NumericEdit c1NumericEdit = (C1NumericEdit)apControl;
					// The total box and any box whose name starts with txtItemCount are excluded,
					// so only the fee items become detail rows.
					if (!c1NumericEdit.Name.Equals("txtSummary") && !c1NumericEdit.Name.StartsWith("txtItemCount"))
					{
						// A row is added only for a non-null value above zero. An empty box, 0 or
						// -5 adds nothing, while 80 adds one row.
						if (!c1NumericEdit.ValueIsDbNull && Convert.ToDecimal(c1NumericEdit.Value) > 0)				
						{							
							ExchangeDetailInfo exchangeDetail = new ExchangeDetailInfo();
							exchangeDetail.SN = sExchangeSN;
							// The item identifier is read from the box's Tag, so each fee box must
							// carry its item in Tag.
							exchangeDetail.Item = Convert.ToString(c1NumericEdit.Tag);
							exchangeDetail.Sum = Convert.ToString(c1NumericEdit.Value);
							// Every detail row is recorded with a count of one whatever the
							// amount.
							exchangeDetail.COUNT = 1;
							exchangInfo.ExchangeDetailInfoList.Add(exchangeDetail);
						}
					}
				}
				else
				{
					// Any control that is not a numeric box, such as a group box, is treated as a
					// container and its children are searched.
					FillExchangeDetailInfo(ref exchangInfo, apControl);
				}
			}
		}
		#endregion

		#region btnGenAppTab_Click 生成手工报销申报表
		private void btnGenAppTab_Click(object sender, EventArgs e)
		{
			//没有要生成手工报销申报表的数据
			if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
			{
				MessageBox.Show(this, "没有要生成手工报销申报表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
            //生成申报表后的单据信息将不能再修改，是否继续
            if (MessageBox.Show(this, "生成申报表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;			
			}
			//生成手工报销申报表
			string message = string.Empty;
			VALLENORHandcraftDataTableInfo vallenorHandcraftDataTableInfo = new VALLENORHandcraftDataTableInfo();
			DataTable apCaseTable = vallenorHandcraftDataTableInfo.CreateVALLENORHandcraftApproveDataTable();

			//单独生成申报表是不分组的，所以用MakeApproveNoGroup
			gssyexchangefacade.MakeApproveNoGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, cboMedicalType.SelectedValue.ToString(), ((int)VALLENORTypeEnum.SY).ToString(), ref apCaseTable, out message);
			if (!string.IsNullOrEmpty(message))
			{
				MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			//用修改过单据号的表
			//新增住院病案申报表
			if (new ConfirmApproveTableForm() {ApproveTable = apCaseTable, DataSource = ((int)HandCraftDataSource.Input).ToString(), MedType = cboMedicalType.SelectedValue.ToString()}.ShowDialog(this) == DialogResult.OK)
			{
				gssyexchangefacade.AddApprove(OperatorInfo.OperatorId, apCaseTable, ((int)VALLENORTypeEnum.SY).ToString(), string.Empty);
				if (!string.IsNullOrEmpty(message))
				{
					MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (MessageBox.Show(this, "手工报销申报表生成完毕! 共生成了" + apCaseTable.Rows.Count + "张申报表，是否打印？" , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						waitWindow.Show("正在准备打印数据，请稍候......");
                        PrintCommonForm apPrintForm = new PrintCommonForm();

                        // Rows are split on fee_amnt. Rows up to 50000 use the HAND_APPROVE_TABLE
                        // layout and larger rows use HAND_APPROVE_TABLE_SP from the same template.
                        // For example, 50000 prints in the first preview and 50000.01 in the
                        // second.
                        apCaseTable.DefaultView.RowFilter = " fee_amnt<=50000 ";
                        if (apCaseTable.DefaultView.Count > 0)
						{
							string apReportFile = System.Windows.Forms.Application.StartupPath + @"\Template\HAND_APPROVE_TABLE_SY.xml";
							//将数据源绑定到表格上
							apPrintForm.Report.Load(apReportFile, "HAND_APPROVE_TABLE");
                            apPrintForm.Report.DataSource.Recordset = apCaseTable.DefaultView;
							//设置报表的数据源
							apPrintForm.PrintPreview.Document = apPrintForm.Report.Document;

							// The wait window is hidden before the preview is shown so it does not
							// stay over the report.
							waitWindow.Hide();
							apPrintForm.Show();
							apPrintForm.Activate();
						}

                        apCaseTable.DefaultView.RowFilter = " fee_amnt>50000 ";
                        if (apCaseTable.DefaultView.Count > 0)
                        {
                            // A new print form is created so that both previews can be open at the
                            // same time.
                            apPrintForm = new PrintCommonForm();
                            string apReportFile = System.Windows.Forms.Application.StartupPath + @"\Template\HAND_APPROVE_TABLE_SY.xml";
                            //将数据源绑定到表格上
                            apPrintForm.Report.Load(apReportFile, "HAND_APPROVE_TABLE_SP");
                            apPrintForm.Report.DataSource.Recordset = apCaseTable.DefaultView;
                            //设置报表的数据源
                            apPrintForm.PrintPreview.Document = apPrintForm.Report.Document;

                            waitWindow.Hide();
                            apPrintForm.Show();
                            apPrintForm.Activate();
                        }

                    }
					catch (Exception err)
					{
						throw err;
					}
					finally
					{
						// The wait window is hidden and the cursor is restored whether or not
						// printing failed.
						waitWindow.Hide();
						this.Cursor = Cursors.Default;
					}
				}

				// After a confirmed save the grid is re-queried whatever the print choice was.
				this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
			}
		}
		#endregion

		#region chkSelectedAll_CheckedChanged 全选
		private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
		{
			// SelChange is unhooked so that grdExchangeInfo_SelChange does not run while each cell
			// is set. The record count text is refreshed once after the loop.
			grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
			for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
			{
				grdExchangeInfo[i, "SelectedColumn"] = chkSelectedAll.Checked;
			}
			grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
			SetGrdRecordNumText();
		}
		#endregion

		#region cboLocalOrOtherCities_SelectedValueChanged 异地
		private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e)
		{
			// With no selection the handler returns and leaves the hospital name box as it is.
			if (cboLocalOrOtherCities.SelectedIndex < 0)
			{
				return;
			}
			//本市或异地.
			if (cboLocalOrOtherCities.SelectedValue.ToString() == "2")
			{
				txtOutHospName.Enabled = cboHospital.Enabled;
			}
			else
			{
				txtOutHospName.Value = string.Empty;
				txtOutHospName.Enabled = false;
			}
		}
		#endregion

		/// <summary>
		/// The designer's components container is disposed only on an explicit dispose, before the
		/// base form releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
