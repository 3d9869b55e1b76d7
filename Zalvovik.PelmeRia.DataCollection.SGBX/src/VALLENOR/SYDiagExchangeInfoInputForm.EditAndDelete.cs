/*
 * Handles the edit toggle and the delete action for the exchange records listed in
 * grdExchangeInfo. The edit button is a two-state switch whose state is kept in its Tag. Entering
 * edit requires sExchangeSN to name a record; it copies the header fields into the sOld fields,
 * loads the per-category amounts through gssyexchangefacade and unlocks input. Pressing it again
 * restores those copies, reloads the amounts and the grdYiShi rows for the same record, and locks
 * input. Deletion collects the marked SN keys, asks for confirmation, calls the facade, then
 * clears the current keys and requeries the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;

using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYDiagExchangeInfoInputForm : Form
    {
        #region 按钮"编辑所选交易基本信息"--修改非空，且未上报的数据
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // opStatus flips between opNone and opEdit on every click, separately from the Tag
            // check below, so the two stay in step only while clicks alternate.
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opEdit;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }
            string strTag = Convert.ToString(btnEdit.Tag);
            // A Tag of "0" means edit mode is active, so this branch is the cancel path. Any other
            // Tag value, including the initial one, starts editing.
            if (strTag.Equals("0"))
            {
                btnEdit.Tag = "1";
                btnEdit.Text = "编辑[&E]";
                grdExchangeInfo.Enabled = true;

                //恢复旧数据
                cboHospital.SelectedValue = sOldHospital;
                // These restore the values captured when edit mode was entered. They do not reload
                // the header from the database.
                txtOccurDate.Value = sOldOccurDate;
                txtDanJuHao.Value = sOldDanJuHao;
                txtElectronicInvoice_NO.Value = sOldELECTRONICINVOICE_NO;
                txtElectronicInvoice_CODE.Value = sOldELECTRONICINVOICE_CODE;
                txtElectronicInfo_Check.Value = sOldELECTRONICINVOICE_CHECK;
                txtElectronicInfo_Date.Value = sOldElectronicDate;
                txtDanJuHao.Value = sOldMenZhenHao;
                cboLocalOrOtherCities.SelectedValue = sOldAreaFlag;
                txtSummary.Value = sOldFee;
                txtOutHospName.Value = sOldOutHosp;
                ////加载费用详细信息
                DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
                // The Item/SUM rows are loaded into the numeric boxes only when at least one row
                // comes back. Otherwise the boxes keep whatever the user typed.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    //清空界面上的数据
                    setTxtItem(tabPageBaseDetail);
                    //初始化界面
                    DataRowCollection drs = ds.Tables[0].Rows;
                    // Each detail row is matched against every numeric box by comparing its Item
                    // text with the box's Tag. For example, a row with Item "3" and SUM 12.5 sets
                    // the box tagged "3" to 12.5, and boxes with no Tag are skipped.
                    foreach (DataRow dr in drs)
                    {
                        //数据库中的费用类别转换
                        string strItem = Convert.ToString(dr["Item"]);
                        foreach (Control item in tabPageBaseDetail.Controls)
                        {
                            //找到控件tabPageBaseDetail 中的控件
                            if (item is C1NumericEdit && item.Tag != null)
                            {
                                C1NumericEdit tbox = (C1NumericEdit)item;
                                string strTemItem = Convert.ToString(tbox.Tag);
                                if (strItem.Equals(strTemItem))
                                {
                                    tbox.Value = Convert.ToDecimal(dr["SUM"]);
                                }
                            }
                        }
                    }
                }

                // The grid handlers are detached while the grid is cleared and refilled, so adding
                // rows does not fire SelChange or CellChanged once per row.
                grdYiShi.SelChange -= new EventHandler(grdYiShi_SelChange);
                grdYiShi.CellChanged -= new RowColEventHandler(grdYiShi_CellChanged);
                ControlCommon.ClearForm(grdYiShi);
                int fixedRow = grdYiShi.Rows.Fixed;
                // Setting Rows.Count to the fixed-row count drops every data row but keeps the
                // header rows.
                grdYiShi.Rows.Count = fixedRow;
                //id, medi_org, medicalservicecharge, Medi_Org_Name, MEDICAL_Name, bill_count, fee_amnt
                DataSet dsyishidetail = gssyexchangefacade.GetYiShiItemBySN(sExchangeSN);
                if (dsyishidetail != null && dsyishidetail.Tables.Count > 0 && dsyishidetail.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsyishidetail.Tables[0].Rows)
                    {

                        // The row array is sized to the grid's column count. Columns 0 and 1 stay
                        // null, and indices 2 to 7 are filled, so the grid needs at least eight
                        // columns.
                        object[] objs = new object[grdYiShi.Cols.Count];
                        objs[2] = dr["medi_org"];
                        objs[3] = dr["medicalservicecharge"];
                        objs[4] = dr["Medi_Org_Name"];
                        objs[5] = dr["MEDICAL_Name"];
                        // bill_count and fee_amnt go through DataConvert's default-zero
                        // conversion, so database nulls show as 0 in the grid.
                        objs[6] = DataConvert.ConvertObjectToDecimalDefaultZero(dr["bill_count"]);
                        objs[7] = DataConvert.ConvertObjectToDecimalDefaultZero(dr["fee_amnt"]);
                        this.grdYiShi.AddItem(objs);

                    }
                }
                grdYiShi.CellChanged += new RowColEventHandler(grdYiShi_CellChanged);
                grdYiShi.SelChange += new EventHandler(grdYiShi_SelChange);
                // The handlers are reattached and SelChange is then run once by hand with null
                // arguments. This lets the rest of the form react to the rebuilt grid in a single
                // pass.
                this.grdYiShi_SelChange(null, null);
                this.enableDanju(false);
                ChangeInputStatus(false);		//不可以录入
                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnNew.Enabled = true;
                // After cancelling, Save is disabled and the browsing buttons are enabled again,
                // which is the reverse of the edit branch below.
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;

                setYiShiFlag(false);
                setYiShiBtn(false);
            }
            else
            {
                // Editing needs a current record key. Without one, opStatus is put back to opNone
                // to undo the toggle made at the top of the method.
                if (sExchangeSN.Length == 0)
                {
                    MessageBox.Show(this, "请选择要修改的数据！"
                        , "提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    grdExchangeInfo.Focus();
                    opStatus = enumOpStatus.opNone;
                    return;
                }
                // The Tag and caption switch the same button into a cancel button, and
                // grdExchangeInfo is disabled so the current record cannot change mid-edit.
                btnEdit.Tag = "0";
                btnEdit.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;
                this.enableDanju(true);
                //备份旧数据
                if (cboHospital.SelectedIndex >= 0)
                {
                    // The SelectedIndex guard keeps SelectedValue from being read with no
                    // selection. In that case "-1" is stored and handed back to the combo on
                    // cancel.
                    sOldHospital = cboHospital.SelectedValue.ToString();
                }
                else
                {
                    sOldHospital = "-1";
                }
                sOldOccurDate = txtOccurDate.Text.Trim();
                sOldDanJuHao = txtDanJuHao.Text.Trim();
                sOldELECTRONICINVOICE_CODE = txtElectronicInvoice_CODE.Text.Trim();
                sOldELECTRONICINVOICE_NO = txtElectronicInvoice_NO.Text.Trim();
                sOldELECTRONICINVOICE_CHECK = txtElectronicInfo_Check.Text.Trim();
                sOldElectronicDate = txtElectronicInfo_Date.Text.Trim();
                sOldMenZhenHao = txtDanJuHao.Text.Trim();
                sOldFee = txtSummary.Text.Trim();
                sOldOutHosp = txtOutHospName.Text.Trim();
                if (cboLocalOrOtherCities.SelectedIndex > -1)
                {
                    sOldAreaFlag = cboLocalOrOtherCities.SelectedValue.ToString();
                }
                else
                {
                    // An empty string marks "no area selected" and is restored on cancel, just
                    // like "-1" for the hospital.
                    sOldAreaFlag = "";
                }
                // The amounts are reloaded from the database when editing starts, so the boxes
                // reflect stored values rather than leftover input.
                DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    ////初始化界面
                    DataRowCollection drs = ds.Tables[0].Rows;
                    foreach (DataRow dr in drs)
                    {
                        //数据库中的费用类别转换
                        string strItem = Convert.ToString(dr["Item"]);
                        foreach (Control item in tabPageBaseDetail.Controls)
                        {
                            //找到控件tabPageBaseDetail 中的控件
                            if (item is C1NumericEdit && item.Tag != null)
                            {
                                C1NumericEdit tbox = (C1NumericEdit)item;
                                string strTemItem = Convert.ToString(tbox.Tag);
                                if (strItem.Equals(strTemItem))
                                {
                                    tbox.Value = Convert.ToDecimal(dr["SUM"]);
                                }
                            }
                        }
                    }
                }

                // While editing, only Save stays usable among the main buttons. Query, New,
                // Delete, Clear and application-table generation are all blocked.
                ChangeInputStatus(true);		//可以录入
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnNew.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;

                txtSummary.Focus();
                // The local/other-city choice stays locked during edit, even after
                // ChangeInputStatus(true) has enabled input.
                cboLocalOrOtherCities.Enabled = false;
                // The hospital change handler is run by hand with null arguments, so whatever it
                // derives from the current hospital is applied as editing begins.
                cboHospital_SelectedValueChanged(null, null);
                btn_Yishi_New.Enabled = true;
                btn_Yishi_Edit.Enabled = true;
                btn_Yishi_Del.Enabled = true;
            }
        }
        #endregion

        #region 按钮"删除所选交易基本信息"--只能删除非空数据
        private void btnDel_Click(object sender, EventArgs e)
        {
            // A row count equal to the fixed-row count means the grid holds only header rows.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！"
                    , "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // The keys come from the SN column of the rows flagged through SelectedColumn. An
            // empty list means nothing was marked.
            List<string> lstExchangeSN = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo);
            if (lstExchangeSN.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！"
                    , "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                grdExchangeInfo.Focus();
                return;
            }
            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question)
                == DialogResult.No)
            {
                grdExchangeInfo.Focus();
                return;
            }
            //执行删除
            string sMessage = "";
            // All the gathered SN keys are passed to the facade in a single call.
            gssyexchangefacade.DeleteExchangeInfo(lstExchangeSN);
            if (string.IsNullOrEmpty(sMessage))
            {
                MessageBox.Show(this, "数据已删除!"
                    , "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, sMessage
                    , "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }
            // Clearing the current keys means a later edit click reports that nothing is selected
            // until a row is picked again. The grid is then requeried for the same sCorpSN and
            // sPsnSN.
            sExchangeSN = "";
            sApproveTableNo = "";
            QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
        }
        #endregion
    }
}
