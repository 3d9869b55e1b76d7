/*
 * Counts submitted reimbursements per medical person type for one unit within a required date
 * range. The statistic button checks the inputs and asks the exchange facade for a data set whose
 * tables differ by name. MakeStatisticTable folds those tables into one row per type, taking type
 * names from the D_MEDPSNTYPE dictionary. A totals row is added before the result goes into the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 报盘情况统计（按医疗人员类别统计已报盘的人数、人次和金额）
    /// </summary>
    public class HandExpStatisticForm : Form
    {
        /// <summary>
        /// Created once per form and reused by every statistic run.
        /// </summary>
        ExchangeFacade exchangeFacade = new ExchangeFacade();
        CommonFacade commonFacade = new CommonFacade();
        WaitWindowClass waitWindow = new WaitWindowClass();

        public HandExpStatisticForm()
        {
            InitializeComponent();
        }

        #region 事件

        private void HandExpStatisticForm_Load(object sender, EventArgs e)
        {
            // Unit values are CorpSN, which becomes the first query condition.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            cboCorp.Focus();
        }

        private void btnStatistic_Click(object sender, EventArgs e)
        {
            // The unit and both dates are required. Any missing input stops the run before a query
            // is made.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtStartDate.Text.Trim()) || string.IsNullOrEmpty(txtEndDate.Text.Trim()))
            {
                MessageBox.Show(this, "请输入报盘日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtStartDate.Focus();
                return;
            }
            string startDate = DataConvert.ToDigitalDate(txtStartDate.Text.Trim()).ToString();
            string endDate = DataConvert.ToDigitalDate(txtEndDate.Text.Trim()).ToString();
            // Compared as integers of the digital date form. Equal dates are allowed and give a
            // single-day range.
            if (Convert.ToInt32(startDate) > Convert.ToInt32(endDate))
            {
                MessageBox.Show(this, "开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtStartDate);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在统计数据......");
                ControlCommon.ClearC1FlexGrid(grdStatistic);

                // 条件顺序：申报单位、开始日期、结束日期；返回人数(BXRS)、人次(BXRC)、金额(BXJE)
                DataSet ds = exchangeFacade.QueryHandExpStatistic(new List<string> { cboCorp.SelectedValue.ToString(), startDate, endDate });
                DataTable dtResult = MakeStatisticTable(ds);
                waitWindow.Hide();
                // The REN_CI sum is evaluated only when rows exist, because SUM over an empty
                // table gives DBNull, which Convert.ToInt32 rejects. Types whose visits total zero
                // also count as no data.
                if (dtResult.Rows.Count == 0 || Convert.ToInt32(dtResult.Compute("SUM(REN_CI)", "")) == 0)
                {
                    MessageBox.Show(this, "没有查询到报盘数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                // The key is dropped because the totals row has an empty type code. That would
                // clash with a group whose MEDPSNTYPE was null or empty, since Convert.ToString
                // turns DBNull into an empty string.
                dtResult.PrimaryKey = null;
                // All sums are computed before Add runs, so the totals row is never counted in
                // itself.
                dtResult.Rows.Add(string.Empty, "合计", dtResult.Compute("SUM(REN_SHU)", ""), dtResult.Compute("SUM(REN_CI)", ""), dtResult.Compute("SUM(JIN_E)", ""));
                ControlCommon.FillGrid(grdStatistic, dtResult);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs on every exit, including the no-data return and exceptions.
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 按医疗人员类别汇总人数、人次、金额
        /// </summary>
        private DataTable MakeStatisticTable(DataSet ds)
        {
            DataTable dtResult = new DataTable("HandExpStatistic");
            dtResult.Columns.Add("MEDPSNTYPE");
            dtResult.Columns.Add("MEDPSNTYPE_NAME");
            dtResult.Columns.Add("REN_SHU", typeof(int));
            dtResult.Columns.Add("REN_CI", typeof(int));
            dtResult.Columns.Add("JIN_E", typeof(decimal));
            // The key on the type code lets Rows.Find locate each type's row in the loop below.
            dtResult.PrimaryKey = new DataColumn[] { dtResult.Columns["MEDPSNTYPE"] };

            DataTable dtMedPsnType = commonFacade.GetDictionaryExtension("D_MEDPSNTYPE").Tables[0];
            // Every table in the set is scanned, and its TableName decides which counter its rows
            // add to.
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string type = Convert.ToString(row["MEDPSNTYPE"]);
                    DataRow resultRow = dtResult.Rows.Find(type);
                    if (resultRow == null)
                    {
                        // Single quotes are doubled so the filter expression stays well formed. An
                        // unmatched code is shown as its own name.
                        DataRow[] nameRows = dtMedPsnType.Select("CODE = '" + type.Replace("'", "''") + "'");
                        // New types start at zero on all three counters, so a type found in only
                        // one table still gets a complete row.
                        resultRow = dtResult.Rows.Add(type, nameRows.Length > 0 ? nameRows[0]["NAME"] : type, 0, 0, 0m);
                    }
                    if (dt.TableName == "BXRS")
                    {
                        // Each BXRS row counts one person: three BXRS rows of the same type give
                        // REN_SHU 3.
                        resultRow["REN_SHU"] = (int)resultRow["REN_SHU"] + 1;
                    }
                    else if (dt.TableName == "BXRC")
                    {
                        // BXRC rows carry their own visit count, which is added rather than
                        // counted.
                        resultRow["REN_CI"] = (int)resultRow["REN_CI"] + Convert.ToInt32(row["REN_CI"]);
                    }
                    else
                    {
                        // Any table named neither BXRS nor BXRC is read as amounts and adds its
                        // JIN_E to the type's total.
                        resultRow["JIN_E"] = (decimal)resultRow["JIN_E"] + DataConvert.ConvertObjectToDecimalDefaultZero(row["JIN_E"]);
                    }
                }
            }
            return dtResult;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboCorp_Change(object sender, EventArgs e)
        {
            ControlCommon.ClearIndex(cboCorp);
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            this.cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
        }

        #endregion

        #region 界面

        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1Input.C1DateEdit txtStartDate;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private C1FlexGrid grdStatistic;
        private Panel panel1;
        private Button btnStatistic;
        private Button btnExit;

        /// <summary>
        /// The grid starts with only fixed rows and columns, then gets one named column per shown
        /// field; MEDPSNTYPE gets none. The grid is added before the top and bottom panels, so
        /// reverse z-order docking leaves it the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.grdStatistic = new C1FlexGrid();
            this.panel1 = new Panel();
            this.btnStatistic = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();

            this.label1.Text = "单位名称";
            this.label1.ForeColor = Color.Blue;
            this.label1.SetBounds(12, 22, 70, 14);
            this.cboCorp.SetBounds(88, 18, 420, 22);
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.label2.Text = "报盘日期 从";
            this.label2.ForeColor = Color.Blue;
            this.label2.SetBounds(12, 50, 72, 14);
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.EmptyAsNull = true;
            this.txtStartDate.SetBounds(88, 46, 110, 21);
            this.label3.Text = "至";
            this.label3.SetBounds(206, 50, 20, 14);
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.EmptyAsNull = true;
            this.txtEndDate.SetBounds(230, 46, 110, 21);
            this.groupBox1.Text = "统计条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 80;
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.cboCorp, this.label2, this.txtStartDate, this.label3, this.txtEndDate });

            this.grdStatistic.Dock = DockStyle.Fill;
            this.grdStatistic.AllowEditing = false;
            this.grdStatistic.Rows.Count = this.grdStatistic.Rows.Fixed;
            this.grdStatistic.Cols.Count = this.grdStatistic.Cols.Fixed;
            foreach (string column in new string[] { "MEDPSNTYPE_NAME|人员类别", "REN_SHU|报销人数", "REN_CI|报销人次", "JIN_E|报销金额" })
            {
                string[] nameAndCaption = column.Split('|');
                Column col = this.grdStatistic.Cols.Add();
                col.Name = nameAndCaption[0];
                col.Caption = nameAndCaption[1];
            }

            this.btnStatistic.Text = "统计[&S]";
            this.btnStatistic.SetBounds(420, 9, 88, 28);
            this.btnStatistic.Click += new EventHandler(this.btnStatistic_Click);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.SetBounds(512, 9, 88, 28);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 46;
            this.panel1.Controls.AddRange(new Control[] { this.btnStatistic, this.btnExit });

            this.ClientSize = new Size(640, 420);
            this.Controls.Add(this.grdStatistic);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9F);
            this.Name = "HandExpStatisticForm";
            this.Text = "综合查询——报盘情况统计";
            this.Load += new EventHandler(this.HandExpStatisticForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
