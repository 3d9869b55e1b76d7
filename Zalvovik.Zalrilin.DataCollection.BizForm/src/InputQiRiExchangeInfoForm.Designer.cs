namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InputQiRiExchangeInfoForm : System.Windows.Forms.Form
    {
        private void initPerPayArea(bool flag)
        {
            foreach (System.Windows.Forms.Control control in tabPagePerPay.Controls)
            {
                if (control is System.Windows.Forms.Button)
                {
                    control.Enabled = flag;
                }
            }
            if (grdPerPay.Rows.Count == grdPerPay.Rows.Fixed)
            {
                cmdEditPerPay.Enabled = false;
                cmdDeletePerPay.Enabled = false;
            }
            btnSavePerPay.Enabled = false;
            foreach (System.Windows.Forms.Control control in grpPerPayInfo.Controls)
            {
                control.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void lblItem41_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem40_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem33_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem34_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem29_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem30_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem32_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem31_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem39_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem27_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem28_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem25_Click(object sender, System.EventArgs e)
        {
        }

        private void lblItem26_Click(object sender, System.EventArgs e)
        {
        }

        private void cboHospital_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cboHospital.SelectedValue != null)
            {
                cboLocalOrOtherCities.Enabled = true;
                System.Data.DataRow[] dataRowArray = dvOutHospital.Table.Select("MI_CODE='" + cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                if (dataRowArray.Length > 0)
                {
                    cboLocalOrOtherCities.SelectedValue = "2";
                    if (cboHospital.Enabled)
                        txtOutHospName.Enabled = true;
                    else
                        txtOutHospName.Enabled = false;
                }
                else
                {
                    cboLocalOrOtherCities.SelectedValue = "1";
                    txtOutHospName.Text = string.Empty;
                    txtOutHospName.Enabled = false;
                }
                cboLocalOrOtherCities.Enabled = false;
            }
        }
        #endregion
    }
}
