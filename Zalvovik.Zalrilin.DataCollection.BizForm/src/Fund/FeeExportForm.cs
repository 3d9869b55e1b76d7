/*
 * Writes the selected fee records of one unit and year to a zipped XML file, and on a first export
 * marks them as exported under a new batch number. OpenType decides the window title, which query
 * runs, how rows are filtered, the file-name prefix and which status update is called. A query
 * fills dtExport and the grid in the same row order; the export loop reads the SEL tick for table
 * row i from grid row i + Rows.Fixed. Changing the unit, the person type or first/repeat mode
 * clears both the grid and dtExport, so an export uses rows queried under those current settings.
 * A repeat export reuses a batch found by date range and changes no status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    /// <summary>
    /// 缴费报盘：OpenType "0"现金缴费报盘、"1"享受医疗财政补助人员名单报盘、"2"补缴基金银行扣款报盘、
    /// "3"下年度学生缴费人员名单报盘，未设置为收缴报盘（全部正常缴费）
    /// </summary>
    public class FeeExportForm : Form
    {
        private FundFacade fundFacade = new FundFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// An empty value matches no case: the title stays as set in the designer, the file prefix
        /// is SJJF and the query uses the normal-payment path.
        /// </summary>
        private string openType = string.Empty;
        /// <summary>
        /// 查询出的报盘数据（与表格行一一对应）
        /// </summary>
        private DataTable dtExport;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5, label6, label7;
        private C1Combo cboCorp, cboPsnType;
        private TextBox txtYear, txtStartDate, txtEndDate, txtPath;
        private ComboBox cboExpNo;
        private RadioButton opNew, opRepeat;
        private Button cmdExpNo, cmdBrowse, cmdQuery, cmdExport, cmdExit;
        private C1FlexGrid grdFee;

        public FeeExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 报盘类型（主窗体设置）
        /// </summary>
        public string OpenType
        {
            // Load reads it once for the title, and the query and export events read it on every
            // click, so it takes effect only if set before the form loads.
            get { return openType; }
            set { openType = value; }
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
        /// <summary>
        /// Builds the condition panel and a grid in which only SEL can be edited; Export finds the
        /// ticked rows by the SEL and PSNSN column names.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.opNew = new RadioButton();
            this.opRepeat = new RadioButton();
            this.cboExpNo = new ComboBox();
            this.grdFee = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 报盘条件
            // 
            this.groupBox1.Text = "报盘条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 145;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtYear = FormLayout.AddTextBox(this.groupBox1, out this.label2, "缴费年度", 2, 0);
            this.txtYear.MaxLength = 4;
            this.cboPsnType = FormLayout.AddCombo(this.groupBox1, out this.label3, "缴费人员类别", 0, 1, 250);
            this.opNew.Text = "首次报盘";
            this.opNew.Checked = true;
            this.opNew.Location = new Point(122 + 2 * 265, 50);
            this.opNew.Size = new Size(80, 21);
            this.opRepeat.Text = "重新报盘";
            this.opRepeat.Location = new Point(205 + 2 * 265, 50);
            this.opRepeat.Size = new Size(80, 21);
            this.groupBox1.Controls.Add(this.opNew);
            this.groupBox1.Controls.Add(this.opRepeat);
            this.txtStartDate = FormLayout.AddTextBox(this.groupBox1, out this.label4, "报盘日期自", 0, 2);
            this.txtEndDate = FormLayout.AddTextBox(this.groupBox1, out this.label5, "至", 1, 2);
            this.cboExpNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExpNo.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label6, "报盘批次", this.cboExpNo, 2, 2);
            this.cmdExpNo = FormLayout.AddButton(this.groupBox1, "批次[&B]", 720, 78);
            this.txtPath = FormLayout.AddTextBox(this.groupBox1, out this.label7, "报盘文件目录", 0, 3);
            this.txtPath.Size = new Size(380, 21);
            this.cmdBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&W]", 510, 108);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdExport = FormLayout.AddButton(this.groupBox1, "报盘[&E]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdFee: 报盘人员
            // 
            this.grdFee.Dock = DockStyle.Fill;
            this.grdFee.Name = "grdFee";
            this.grdFee.AllowEditing = true;
            this.grdFee.ColumnInfo = "12,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"BIZYEAR\";Caption:\"年度\";AllowEditing:False;}\t"
                + "4{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t5{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t"
                + "6{Name:\"FEEPSNTYPE\";Caption:\"结算人员类别\";AllowEditing:False;}\t7{Name:\"MEDICALSUBSIDY\";Caption:\"医疗财政补助类别\";AllowEditing:False;}\t"
                + "8{Name:\"FEE\";Caption:\"缴费金额\";Format:\"0.00\";TextAlign:RightCenter;AllowEditing:False;}\t"
                + "9{Name:\"FORCEFEEFLAG\";Caption:\"补缴标志\";AllowEditing:False;}\t10{Name:\"FEEFLAG\";Caption:\"缴费标志\";AllowEditing:False;}\t"
                + "11{Name:\"EXP_BATCH_NO\";Caption:\"报盘批次\";AllowEditing:False;}\t";
            this.grdFee.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.FeeExportForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.ClearGrid);
            this.cboPsnType.SelectedValueChanged += new EventHandler(this.ClearGrid);
            this.opNew.CheckedChanged += new EventHandler(this.opNew_CheckedChanged);
            this.cmdExpNo.Click += new EventHandler(this.cmdExpNo_Click);
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdExport.Click += new EventHandler(this.cmdExport_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // FeeExportForm
            // 
            this.ClientSize = new Size(1020, 480);
            this.Controls.Add(this.grdFee);
            this.Controls.Add(this.groupBox1);
            this.Name = "FeeExportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收缴报盘";
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FeeExportForm_Load(object sender, EventArgs e)
        {
            // Any other value, including empty, keeps the designer title.
            switch (openType)
            {
                case "0": this.Text = "现金缴费报盘"; break;
                case "1": this.Text = "享受医疗财政补助人员名单报盘"; break;
                case "2": this.Text = "补缴基金银行扣款报盘"; break;
                case "3": this.Text = "下年度学生缴费人员名单报盘"; break;
            }
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // Person types come from a locally built table and the first entry is preselected;
                // GetPsnType treats the value "0" as no filter.
                ControlCommon.BindingDataTableToComboBox(FundPublicClass.BuildExportPsnTypeDataTable(), cboPsnType, "Name", "Code");
                if (cboPsnType.ListCount > 0)
                {
                    cboPsnType.SelectedIndex = 0;
                }
                //下年度学生名单为下一年度，其他为缴费标准中的最大年度
                txtYear.Text = openType == "3" ? (DateTime.Now.Year + 1).ToString() : fundFacade.GetMaxYearFromJFBZ();
                //下年度学生名单不分批次
                opRepeat.Enabled = openType != "3";
                // The default export directory comes from CommandInfo; the user can change it with
                // Browse.
                txtPath.Text = CommandInfo.SHOUJIAO_EXPORT_PATH;
                // Called directly so that the date and batch controls match the checked radio
                // button when the form opens (disabled for a first export), and the grid starts
                // empty.
                opNew_CheckedChanged(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearGrid(object sender, EventArgs e)
        {
            // Also drops dtExport, so Export stays blocked until the next query.
            grdFee.Rows.Count = grdFee.Rows.Fixed;
            dtExport = null;
        }

        /// <summary>
        /// Only opNew is wired, but the two radio buttons share a group box, so choosing either one
        /// changes opNew.Checked and runs this handler.
        /// </summary>
        private void opNew_CheckedChanged(object sender, EventArgs e)
        {
            txtStartDate.Enabled = opRepeat.Checked;
            txtEndDate.Enabled = opRepeat.Checked;
            cboExpNo.Enabled = opRepeat.Checked;
            cmdExpNo.Enabled = opRepeat.Checked;
            // Dates are filled with today only while the start date is empty, so dates the user
            // typed survive switching modes.
            if (opRepeat.Checked && txtStartDate.Text.Length == 0)
            {
                txtStartDate.Text = DateTime.Now.ToString(CommandInfo.DateDisplayFormatString);
                txtEndDate.Text = txtStartDate.Text;
            }
            ClearGrid(sender, e);
        }

        /// <summary>
        /// 缴费人员类别：所有缴费人员类别为不限
        /// </summary>
        private string GetPsnType()
        {
            // No selection or the value "0" gives an empty string, which the facade calls take as
            // any person type.
            if (cboPsnType.SelectedIndex < 0 || cboPsnType.SelectedValue.ToString() == "0")
                return string.Empty;
            return cboPsnType.SelectedValue.ToString();
        }

        private bool CheckCondition()
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return false;
            }
            int year;
            // Same four-digit rule as the confirm screen: "2024" passes, while "24" or "20a4" show
            // the prompt.
            if (txtYear.Text.Trim().Length != 4 || !int.TryParse(txtYear.Text.Trim(), out year))
            {
                MessageBox.Show(this, "请输入四位数字的缴费年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtYear.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重新报盘：查询报盘日期范围内的批次
        /// </summary>
        private void cmdExpNo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckCondition())
                    return;
                // The list is cleared first, so an empty or failed lookup leaves no batch
                // selected, and a repeat query then asks for one.
                cboExpNo.Items.Clear();
                foreach (string expNo in fundFacade.GetExpNoListByDate(cboCorp.SelectedValue.ToString(), GetPsnType(), txtYear.Text.Trim(),
                    txtStartDate.Text.Trim(), txtEndDate.Text.Trim()))
                {
                    cboExpNo.Items.Add(expNo);
                }
                if (cboExpNo.Items.Count == 0)
                {
                    MessageBox.Show(this, "该期间没有报盘批次！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                cboExpNo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.Description = "选择信息报盘的文件目录";
            folder.ShowNewFolderButton = true;
            // The dialog opens at the current path; on cancel the text is left unchanged.
            folder.SelectedPath = txtPath.Text;
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folder.SelectedPath;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared before validation, so a rejected or failed query leaves the grid empty
                // and Export blocked.
                ClearGrid(sender, e);
                if (!CheckCondition())
                    return;
                // A repeat export needs a batch loaded with the batch button; a first export
                // passes an empty batch number.
                if (opRepeat.Checked && cboExpNo.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择要重新报盘的批次！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据，请稍候");
                string corpSN = cboCorp.SelectedValue.ToString();
                DataTable dt;
                // Type "3" uses its own query and ignores the person type and batch; every other
                // type goes through QueryExportFeeInfo, which is told to query normal payments
                // unless the type is "2".
                if (openType == "3")
                {
                    //下年度学生缴费名单中的人员
                    dt = fundFacade.GetNextYearInsuredStudent(corpSN, string.Empty, string.Empty, string.Empty, txtYear.Text.Trim(), 1);
                }
                else
                {
                    //补缴报盘查补缴的，其他查正常缴费的；首次报盘只查未报盘的
                    dt = fundFacade.QueryExportFeeInfo(txtYear.Text.Trim(), corpSN, GetPsnType(), openType != "2", false, string.Empty, string.Empty,
                        opRepeat.Checked ? cboExpNo.SelectedItem.ToString() : string.Empty).Tables[0];
                    //现金缴费报盘只报个人现金缴费的，享受补助报盘只报享受医疗财政补助的
                    if (openType == "0" || openType == "1")
                    {
                        // Type "0" keeps rows whose MEDICALSUBSIDY is '000', and type "1" keeps
                        // all other rows; ToTable copies the kept rows into a new table, so row
                        // indexes match the grid after FillGrid.
                        DataView dv = new DataView(dt, openType == "0" ? "MEDICALSUBSIDY = '000'" : "MEDICALSUBSIDY <> '000'", "", DataViewRowState.CurrentRows);
                        dt = dv.ToTable();
                    }
                }
                waitWindow.Hide();
                // An empty result leaves dtExport null, which ClearGrid already set at the start.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dtExport = dt;
                ControlCommon.FillGrid(grdFee, dtExport);
                //全部选中
                for (int i = grdFee.Rows.Fixed; i < grdFee.Rows.Count; i++)
                {
                    // Every row starts ticked, so an export takes all queried rows unless the user
                    // unticks some.
                    grdFee[i, "SEL"] = true;
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            // At least one grid row must have SEL ticked; the PSNSN values returned are used only
            // to count the ticked rows.
            if (dtExport == null || ControlCommon.GetSelectKeyValueList("SEL", "PSNSN", grdFee).Count == 0)
            {
                MessageBox.Show(this, "没有选择的人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string filePath = txtPath.Text.Trim();
            if (filePath.Length == 0)
            {
                MessageBox.Show(this, "请选择报盘文件目录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在报盘，请稍候");
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                //首次报盘取新的批次号，重新报盘沿用原批次号
                string expBatchNo = opRepeat.Checked ? cboExpNo.SelectedItem.ToString() : new CommonFacade().GetSerialNo("EXP_BATCH_NO");
                // Prefixes follow the order of the OpenType codes, so "2" picks BJJF.
                string[] prefixes = { "XJJF", "CZBZ", "BJJF", "XNDXS" };
                // IndexOf gives -1 for an empty or unknown type, which selects the SJJF prefix.
                int typeIndex = Array.IndexOf(new string[] { "0", "1", "2", "3" }, openType);
                //文件名格式：类型_批次号_yyyyMMddHHmmss
                string fileName = (typeIndex < 0 ? "SJJF" : prefixes[typeIndex]) + "_" + expBatchNo + "_"
                    + DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                // The XML and .dat files share one base name, for example BJJF, an underscore, the
                // batch number, another underscore and a 14-digit yyyyMMddHHmmss time stamp.
                string xmlPath = Path.Combine(filePath, fileName + ".xml");
                string zipPath = Path.Combine(filePath, fileName + ".dat");

                //写入报盘记录：每个选中人员一条，包含查询结果的全部列
                List<string> listPsnAndBizYear = new List<string>();
                // File.Create overwrites any file of that name; the using block closes the XML
                // before the zip step reads it. Encoding.Default is the system's ANSI code page.
                using (System.Xml.XmlTextWriter xmlTW = new System.Xml.XmlTextWriter(File.Create(xmlPath), System.Text.Encoding.Default))
                {
                    xmlTW.Formatting = System.Xml.Formatting.Indented;
                    xmlTW.WriteStartDocument();
                    xmlTW.WriteStartElement("FEEINFO");
                    xmlTW.WriteAttributeString("EXP_BATCH_NO", expBatchNo);
                    // Table row i is checked against grid row i + Rows.Fixed; unticked rows are
                    // skipped.
                    for (int i = 0; i < dtExport.Rows.Count; i++)
                    {
                        if (!Convert.ToBoolean(grdFee[i + grdFee.Rows.Fixed, "SEL"]))
                            continue;
                        // For type "3" the year in each list entry comes from the text box instead
                        // of the row's BIZYEAR column.
                        DataRow dr = dtExport.Rows[i];
                        xmlTW.WriteStartElement("PSNINFO");
                        foreach (DataColumn dc in dtExport.Columns)
                        {
                            // Every column is written as a text element, and DBNull values are
                            // written as empty text.
                            xmlTW.WriteElementString(dc.ColumnName, Convert.ToString(dr[dc]));
                        }
                        xmlTW.WriteEndElement();
                        //每项为"人员编号,年度"
                        listPsnAndBizYear.Add(Convert.ToString(dr["PSNSN"]) + "," + (openType == "3" ? txtYear.Text.Trim() : Convert.ToString(dr["BIZYEAR"])));
                    }
                    xmlTW.WriteEndElement();
                    xmlTW.WriteEndDocument();
                }

                //压缩
                new ZipClass().ZipFile(new string[] { xmlPath }, zipPath);
                // Only the zipped .dat file is left in the directory.
                File.Delete(xmlPath);

                //记为已报盘
                string errMsg = string.Empty;
                // Only a first export marks rows as exported; a repeat export keeps the old batch
                // number, and errMsg stays empty.
                if (opNew.Checked)
                {
                    string corpSN = cboCorp.SelectedValue.ToString();
                    // Each list entry has the form "PSNSN,year"; type "3" uses its own update
                    // call.
                    errMsg = openType == "3" ? fundFacade.NextYearStudentUpdateExportStatus(corpSN, listPsnAndBizYear, expBatchNo)
                        : fundFacade.UpdateExportStatus(corpSN, listPsnAndBizYear, expBatchNo);
                }
                waitWindow.Hide();
                // On a status error the message is shown and the grid is kept, while the .dat file
                // has already been written.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The grid is cleared after success, so the same rows cannot be exported again
                // without a new query.
                ClearGrid(sender, e);
                MessageBox.Show(this, "报盘成功！\n\r报盘文件位于：" + zipPath + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {
                waitWindow.Hide();
                MessageBox.Show(this, "异常错误！\n\r错误描述：" + ee.Message + "。", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                // Uses the form's own Cursor rather than Cursor.Current, unlike the query event.
                Cursor = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
