/*
 * Fills the input controls from the grid row the user selects. The grid's own columns supply the
 * header fields, and exchangeFacade.GetExchangeDetailInfo supplies per-item amounts keyed by the
 * exchange SN. Date columns stored as digit strings are turned into DateTime values by
 * GetDateTimeFromString. ChangeInputStatus is called with true before the fill and false after it,
 * and the edit button is enabled at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Common;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InhExchangeInfoInputForm:System.Windows.Forms.Form
    {
        #region actions

        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // When only fixed rows exist the grid holds no data, so there is nothing to load.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                return;
            }

            int nRow = grdExchangeInfo.RowSel;

            // A selection of row 0 is ignored.
            if ( nRow == 0 )
            {
                return;
            }

            ChangeInputStatus(true);
            // Clearing and then setting the box makes the final state true and raises at least one
            // CheckedChanged, even if the box was already checked.
            chkShowAllHosp.Checked = false;
            
            chkShowAllHosp.Checked = true;
            sExchangeSN = Convert.ToString(grdExchangeInfo[nRow, "SN"]);

            // The handler is detached so that setting the hospital value here does not run
            // cboHospital_SelectedValueChanged. It is reattached right after.
            this.cboHospital.SelectedValueChanged -= new EventHandler(cboHospital_SelectedValueChanged);
            cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[nRow, "Medi_Org_Code"]);
            this.cboHospital.SelectedValueChanged += new EventHandler(cboHospital_SelectedValueChanged);

            // These three columns use ToString() directly, so a null cell throws instead of giving
            // an empty string.
            txtOutHospName.Text = grdExchangeInfo[nRow, "OUTHOSP_NAME"].ToString().Trim();
            txtZhuYuanHao.Text = grdExchangeInfo[nRow, "Diag_Inh_No"].ToString();
            txtDanJuHao.Text = grdExchangeInfo[nRow, "Charge_No"].ToString();
            txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[nRow, "ElectronicInvoice_CODE"]);
            txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[nRow, "ElectronicInvoice_NO"]);
            txtElectronicInvoice_FEE.Value = Convert.ToString(grdExchangeInfo[nRow, "ElectronicInvoice_FEE"]);
            txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[nRow, "ElectronicInvoice_CHECK"]);
            txtElectronicInfo_Date.Value =  DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[nRow, "ELECTRONICINVOICE_DATE"].ToString());
            txtRuYuanRiQi.Value = GetDateTimeFromString(grdExchangeInfo[nRow, "Start_Date"].ToString());
            txtChuYuanRiQi.Value = GetDateTimeFromString(grdExchangeInfo[nRow, "End_Date"].ToString());
            // The leave handler is called directly, after both the start and end dates are set, so
            // its logic runs without any focus change.
            txtRuYuanRiQi_Leave(sender, e);
            txtJieZhangRiQi.Value = GetDateTimeFromString(grdExchangeInfo[nRow, "Fee_Date"].ToString());
            cboInhType.SelectedValue = grdExchangeInfo[nRow, "Inh_Type"].ToString();
            cboInhMode.SelectedValue = grdExchangeInfo[nRow, "Inh_Mode"].ToString();

            //就医地
            if (grdExchangeInfo[nRow, "Area_Flag_Code"] != null)
            {
                cboLocalOrOtherCities.SelectedValue = grdExchangeInfo[nRow, "Area_Flag_Code"].ToString();
            }

            //异地就医人员类别
            if (grdExchangeInfo[nRow, "Other_City_Type_Code"] != null)
            {
                cboOtherCitiesType.SelectedValue    = grdExchangeInfo[nRow, "Other_City_Type_Code"].ToString();
            }

            // Every numeric edit is zeroed first, so an item missing from this record's details
            // does not keep the amount from the previously selected row.
            foreach (Control ctrl in grpInput.Controls)
            {
                if (ctrl is C1.Win.C1Input.C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
                    txt.Value = 0;
                }
            }

            // The total is assigned after the zeroing loop, so that loop cannot clear it.
            txtHeJi.Value = Convert.ToDecimal(grdExchangeInfo[nRow, "Fee_Amnt"]);

            System.Data.DataSet ds;

            ds = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);

            if ( ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection rows = ds.Tables [ 0 ].Rows;

                foreach ( DataRow row in rows )
                {
                    string citem = Convert.ToString(row["Item"]);
                    // A detail row fills the numeric edit whose Tag text equals its Item exactly.
                    // Items with no matching control are skipped, and if an item repeats, the last
                    // row's amount remains.
                    foreach (Control ctrl in grpInput.Controls)
                    {
                        if (ctrl is C1.Win.C1Input.C1NumericEdit && ctrl.Tag != null)
                        {
                            C1.Win.C1Input.C1NumericEdit ctrlnum = (C1.Win.C1Input.C1NumericEdit)ctrl;
                            string itemname=Convert.ToString(ctrlnum.Tag);
                            if (citem.Equals(itemname))
                            {
                                ctrlnum.Value = Convert.ToDouble(row["AMNT"]);
                            }
                        }
                    }
                  
                }
            }
           
            btnEdit.Enabled = true;
            ChangeInputStatus(false);
        }

        #endregion


        /// <summary>
        /// Reads a string of at least eight characters: four digits of year, then two of month,
        /// then two of day. Characters past the eighth are ignored. A shorter string throws
        /// ArgumentOutOfRangeException, and non-digit or out-of-range parts make the conversion or
        /// the DateTime constructor throw.
        /// </summary>
        private DateTime GetDateTimeFromString(string sDate)
        {

            string sYear = sDate.Substring(0, 4);
            string sMonth = sDate.Substring(4, 2);
            string sDay = sDate.Substring(6, 2);
            DateTime dtTemp = new DateTime(Convert.ToInt32(sYear), Convert.ToInt32(sMonth), Convert.ToInt32(sDay));

            return dtTemp;

        }
    }
}
