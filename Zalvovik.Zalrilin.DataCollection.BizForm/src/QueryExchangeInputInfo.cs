/*
 * Looks up a person by citizen ID number and lists the fee bills entered by hand for that person
 * under the chosen medical type in the upper grid. The lower grid shows the items of whichever
 * bill is selected. Loading fills the medical-type combo from a dictionary table and selects the
 * Normal type by default. A query first resolves the ID number to a person record. That record's
 * PSNSN and the combo's code then drive the bill query, and selecting a bill fetches its details
 * by the SN column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 手工报销费用录入信息查询：按公民身份号码、医疗类别查询人员已录入、尚未生成审核表的费用单据及其明细
    /// </summary>
    public class QueryExchangeInputInfo : Form
    {
        /// <summary>
        /// Every query on the form goes through this one facade instance.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3;
        private TextBox txtIDCard, txtName;
        private C1Combo cboMedicalType;
        private Button cmdQuery, cmdExit;
        private SplitContainer splitContainer1;
        private C1FlexGrid grdExchangeInfo, grdDetail;

        public QueryExchangeInputInfo()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.splitContainer1 = new SplitContainer();
            this.grdExchangeInfo = new C1FlexGrid();
            this.grdDetail = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "查询";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.txtIDCard = FormLayout.AddTextBox(this.groupBox1, out this.label1, "公民身份号码", 0, 0);
            this.cboMedicalType = FormLayout.AddCombo(this.groupBox1, out this.label2, "医疗类别", 1, 0);
            this.cboMedicalType.ComboStyle = ComboStyleEnum.DropdownList;
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label3, "姓名", 0, 1);
            this.txtName.ReadOnly = true;
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 18);

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grdExchangeInfo);
            this.splitContainer1.Panel2.Controls.Add(this.grdDetail);

            this.grdExchangeInfo.Dock = DockStyle.Fill;
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.AllowEditing = false;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdExchangeInfo.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SN\";Caption:\"交易流水号\";}\t2{Name:\"MEDICAL_TYPE\";Caption:\"医疗类别\";}\t"
                + "3{Name:\"AREA_FLAG\";Caption:\"本地外埠\";}\t4{Name:\"MEDI_ORG\";Caption:\"医疗机构\";Width:180;}\t5{Name:\"CHARGE_NO\";Caption:\"单据号\";Width:120;}\t"
                + "6{Name:\"FEE_DATE\";Caption:\"费用发生日期\";}\t7{Name:\"BILL_COUNT\";Caption:\"单据张数\";}\t8{Name:\"FEE_AMNT\";Caption:\"费用总金额\";}\t"
                + "9{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;}\t";
            this.grdExchangeInfo.Rows.Count = 1;

            this.grdDetail.Dock = DockStyle.Fill;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.AllowEditing = false;
            this.grdDetail.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"ITEM\";Caption:\"费用项目\";}\t2{Name:\"AMNT\";Caption:\"金额\";}\t3{Name:\"FEECOUNT\";Caption:\"数量\";}\t";
            this.grdDetail.Rows.Count = 1;

            this.Load += new EventHandler(this.QueryExchangeInputInfo_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.grdExchangeInfo.SelChange += new EventHandler(this.grdExchangeInfo_SelChange);

            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryExchangeInputInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "综合查询——手工报销费用录入信息查询";
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void QueryExchangeInputInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // The dictionary table is bound with NAME shown and CODE as the value, so
                // SelectedValue later yields the code string sent to the bill query.
                DataSet ds = exchangeFacade.GetDictionaryExtension("D_Medical_Type");
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_Medical_Type"], cboMedicalType, "NAME", "CODE");
                // The default only applies if some CODE equals the integer text of
                // HandCraftTypeEnum.Normal.
                cboMedicalType.SelectedValue = ((int)HandCraftTypeEnum.Normal).ToString();
                // Setting Count to Fixed drops every data row and keeps only the header row.
                grdExchangeInfo.Rows.Count = grdExchangeInfo.Rows.Fixed;
                grdDetail.Rows.Count = grdDetail.Rows.Fixed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtIDCard.Focus();
                return;
            }
            if (cboMedicalType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择医疗类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The handler is detached for the whole try block so that clearing and refilling
                // the bill grid cannot run detail queries. The finally block reattaches it on
                // every exit path, including the early returns below.
                grdExchangeInfo.SelChange -= new EventHandler(this.grdExchangeInfo_SelChange);
                grdExchangeInfo.Rows.Count = grdExchangeInfo.Rows.Fixed;
                grdDetail.Rows.Count = grdDetail.Rows.Fixed;
                // The name is cleared first so that a failed lookup does not leave the previous
                // person's name showing.
                txtName.Text = "";
                DataSet dsPerson = exchangeFacade.GetPersonByIdCard(txtIDCard.Text.Trim());
                if (dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Only the first matching person row is used, both for the name and for the PSNSN
                // passed to the bill query.
                txtName.Text = Convert.ToString(dsPerson.Tables[0].Rows[0]["PSN_NAME"]);
                //手工录入的费用单据
                DataTable dt = exchangeFacade.GetExchangeInfo(Convert.ToString(dsPerson.Tables[0].Rows[0]["PSNSN"]), cboMedicalType.SelectedValue.ToString(),
                    ((int)HandCraftDataSource.Input).ToString()).Tables[0];
                // The grid is filled before the empty check, so an empty result still leaves the
                // grid holding only its header.
                ControlCommon.FillGrid(grdExchangeInfo, dt);
                for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
                {
                    // Each fee date cell is rewritten in place with the display text from
                    // DataConvert.GetDisplayDatetimeEx. The loop does nothing when no rows came
                    // back.
                    grdExchangeInfo[i, "FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "FEE_DATE"]);
                }
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到费用录入信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Because the handler is still detached here, this selection raises no event, so
                // the handler is called directly to load the first bill's items.
                grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed);
                grdExchangeInfo_SelChange(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                grdExchangeInfo.SelChange += new EventHandler(this.grdExchangeInfo_SelChange);
                Cursor.Current = Cursors.Default;
            }
        }

        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // Row is below Fixed when nothing or only the header is selected; in that case the
            // detail grid keeps its current content.
            if (grdExchangeInfo.Row < grdExchangeInfo.Rows.Fixed)
                return;
            ControlCommon.FillGrid(grdDetail, exchangeFacade.GetExchangeDetailInfo(Convert.ToString(grdExchangeInfo[grdExchangeInfo.Row, "SN"])).Tables[0]);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
