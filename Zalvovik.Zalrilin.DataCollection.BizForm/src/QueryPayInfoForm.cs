/*
 * Queries settlement records returned for a unit, filtered by name, ID number, settlement type,
 * return-import date range and settlement date range. The refused items of the selected settlement
 * appear in the lower grid. The unit combo supplies its SSN column as the query key. The facade
 * reports problems through an out message. On the main query a non-empty message is shown and
 * stops automatic selection; on the refusal query a null result shows the message as an error.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 医保支付信息查询：按单位、姓名、公民身份号码、结算类别、回盘导入日期、结算日期查询回盘的结算数据，选中结算单时显示其拒付明细
    /// </summary>
    public class QueryPayInfoForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5, label6, label7, label8;
        private C1Combo cboCorp;
        private TextBox txtName, txtIDCard, txtChargeType;
        private C1DateEdit txtImportStart, txtImportEnd, txtChargeStart, txtChargeEnd;
        private Button cmdQuery, cmdExit;
        private SplitContainer splitContainer1;
        private C1FlexGrid grdPayInfo, grdRefuse;

        public QueryPayInfoForm()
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
            this.txtImportStart = new C1DateEdit();
            this.txtImportEnd = new C1DateEdit();
            this.txtChargeStart = new C1DateEdit();
            this.txtChargeEnd = new C1DateEdit();
            this.splitContainer1 = new SplitContainer();
            this.grdPayInfo = new C1FlexGrid();
            this.grdRefuse = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefuse)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "查询";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 115;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtChargeType = FormLayout.AddTextBox(this.groupBox1, out this.label4, "结算类别", 2, 0);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label2, "姓名", 0, 1);
            this.txtIDCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 1, 1);
            foreach (C1DateEdit date in new[] { this.txtImportStart, this.txtImportEnd, this.txtChargeStart, this.txtChargeEnd })
            {
                date.Size = new Size(140, 21);
                date.CustomFormat = "yyyy-MM-dd";
                date.FormatType = FormatTypeEnum.CustomFormat;
                date.Value = DBNull.Value;
            }
            FormLayout.AddField(this.groupBox1, out this.label5, "回盘日期 从", this.txtImportStart, 0, 2);
            FormLayout.AddField(this.groupBox1, out this.label6, "至", this.txtImportEnd, 1, 2);
            FormLayout.AddField(this.groupBox1, out this.label7, "结算日期 从", this.txtChargeStart, 2, 1);
            FormLayout.AddField(this.groupBox1, out this.label8, "至", this.txtChargeEnd, 2, 2);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 18);

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grdPayInfo);
            this.splitContainer1.Panel2.Controls.Add(this.grdRefuse);

            this.grdPayInfo.Dock = DockStyle.Fill;
            this.grdPayInfo.Name = "grdPayInfo";
            this.grdPayInfo.AllowEditing = false;
            this.grdPayInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPayInfo.ColumnInfo = "14,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"MC_CHARGE_NO\";Caption:\"结算单号\";Width:120;}\t2{Name:\"PSN_NAME\";Caption:\"姓名\";}\t"
                + "3{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t4{Name:\"CHARGE_TYPE\";Caption:\"结算类别\";}\t5{Name:\"INSURE_TYPE\";Caption:\"参保类别\";}\t"
                + "6{Name:\"CHARGE_DATE\";Caption:\"结算日期\";}\t7{Name:\"FEE_DATE\";Caption:\"费用日期\";}\t8{Name:\"SUMFEE\";Caption:\"费用总额\";}\t"
                + "9{Name:\"SUM_WITHIN\";Caption:\"符合范围\";}\t10{Name:\"SUM_WITHOUT\";Caption:\"不符合范围\";}\t11{Name:\"REFUSE\";Caption:\"拒付金额\";}\t"
                + "12{Name:\"PAY_TO\";Caption:\"医保支付\";}\t13{Name:\"FEE_SELF_1\";Caption:\"个人自付\";}\t";
            this.grdPayInfo.Rows.Count = 1;

            this.grdRefuse.Dock = DockStyle.Fill;
            this.grdRefuse.Name = "grdRefuse";
            this.grdRefuse.AllowEditing = false;
            this.grdRefuse.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"MC_CHARGE_NO\";Caption:\"结算单号\";Width:120;}\t"
                + "2{Name:\"ITEMNAME\";Caption:\"拒付项目\";Width:200;}\t3{Name:\"SUM_REFUSE\";Caption:\"拒付金额\";}\t4{Name:\"REASON\";Caption:\"拒付原因\";Width:300;}\t";
            this.grdRefuse.Rows.Count = 1;

            this.Load += new EventHandler(this.QueryPayInfoForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.grdPayInfo.SelChange += new EventHandler(this.grdPayInfo_SelChange);

            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryPayInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "综合查询——医保支付信息查询";
            ((System.ComponentModel.ISupportInitialize)(this.grdPayInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRefuse)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void QueryPayInfoForm_Load(object sender, EventArgs e)
        {
            try
            {
                //回盘数据按单位社会保险登记号查询
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "SSN", new string[] { "CorpSN" });
                grdPayInfo.Rows.Count = grdPayInfo.Rows.Fixed;
                grdRefuse.Rows.Count = grdRefuse.Rows.Fixed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string DateText(C1DateEdit date)
        {
            // A cleared date edit becomes an empty string and a set date becomes yyyyMMdd text.
            return date.ValueIsDbNull ? "" : Convert.ToDateTime(date.Value).ToString("yyyyMMdd");
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // Only the unit is required; every other filter is sent as an empty string when left
            // blank.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string message;
                // The filter array is positional: unit, name, ID number, settlement type, an
                // always-empty fifth entry, import start and end, settlement start and end.
                DataSet ds = exchangeFacade.QueryPay_Detail(new string[] { cboCorp.SelectedValue.ToString(), txtName.Text.Trim(), txtIDCard.Text.Trim(),
                    txtChargeType.Text.Trim(), "", DateText(txtImportStart), DateText(txtImportEnd), DateText(txtChargeStart), DateText(txtChargeEnd) }, out message);
                // The handler is detached while both grids are cleared and refilled, so no refusal
                // query runs for rows that are being replaced.
                grdPayInfo.SelChange -= new EventHandler(this.grdPayInfo_SelChange);
                grdPayInfo.Rows.Count = grdPayInfo.Rows.Fixed;
                grdRefuse.Rows.Count = grdRefuse.Rows.Fixed;
                // A null DataSet leaves the pay grid with only its header row.
                if (ds != null)
                {
                    ControlCommon.FillGrid(grdPayInfo, ds.Tables[0]);
                }
                grdPayInfo.SelChange += new EventHandler(this.grdPayInfo_SelChange);
                // Any message ends the flow here even when rows were filled, so no row is
                // auto-selected and the refusal grid stays empty.
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // With the handler reattached, Select may raise SelChange itself. The direct call
                // makes sure the first settlement's refusals are loaded either way.
                grdPayInfo.Select(grdPayInfo.Rows.Fixed, grdPayInfo.Cols.Fixed);
                grdPayInfo_SelChange(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void grdPayInfo_SelChange(object sender, EventArgs e)
        {
            // Selections on the header row, or no selection at all, are ignored.
            if (grdPayInfo.Row < grdPayInfo.Rows.Fixed)
                return;
            string message;
            // The settlement number in the MC_CHARGE_NO column is the key for the refusal query.
            DataSet ds = exchangeFacade.QueryPay_Refuse(Convert.ToString(grdPayInfo[grdPayInfo.Row, "MC_CHARGE_NO"]), out message);
            // On a null DataSet the refusal grid keeps its earlier content and the facade's
            // message is shown as an error.
            if (ds == null)
            {
                MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ControlCommon.FillGrid(grdRefuse, ds.Tables[0]);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
