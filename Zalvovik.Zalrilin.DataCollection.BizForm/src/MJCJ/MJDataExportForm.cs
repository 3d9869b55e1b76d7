/*
 * Lets an operator pick a bureau and a medical subsidy flag, query person records through
 * MJPersonFacade, review them in a bureau grid and a person grid, and write the ticked persons to
 * an XML file. On load the two combos are bound. Choosing a bureau narrows the subsidy list
 * through dvMedicalSubsidy and locks the bureau combo. The query stores its result in
 * dsExportReport, fills both grids, ticks every row and enables export. Export reads the ticked ID
 * cards from the person grid, looks each one up in dsExportReport, writes a PERSON element for
 * each it finds, then records the batch through SaveExportMJInfo. Switching between new and repeat
 * mode, changing bureau or clearing the screen empties the grids and disables export, so a stale
 * result is not left exportable after these changes.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using C1.Win.C1Input;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using System.Text;
using System.Linq;
using System.Globalization;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ
{
    /// <summary>
    /// 免缴信息个人信息报盘
    /// </summary>
    public class MJDataExportForm : System.Windows.Forms.Form
    {
        #region 声明变量
        private System.Data.OleDb.OleDbConnection conn;
        private System.Windows.Forms.Panel panelPsnFlex;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        /// <summary>
        /// Holds the last query result between the query click and the export click. The export
        /// looks up each ticked ID card in this dataset's person table, so the file is built from
        /// this data and not from the grid cells.
        /// </summary>
        private System.Data.DataSet dsExportReport;//查询的统计数据
        private System.Windows.Forms.Panel pnlExpInfo;
        private System.Windows.Forms.TabControl tabCtlInfo;
        private System.Windows.Forms.TabPage tabCorp;
        private System.Windows.Forms.Panel panelCorpFlex;
        private System.Windows.Forms.Label label17;
        private C1.Win.C1Input.C1TextBox txtCountBUREAUS;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPsn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton opNew;
        private C1.Win.C1Input.C1DateEdit txtExportDate;
        private System.Windows.Forms.RadioButton opRepeat;
        private C1.Win.C1List.C1Combo cboBUREAUS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.GroupBox grpCorp;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExport;
        private Zalvovik.Zalrilin.DataCollection.Facade.CorpFacade corpFacade = new CorpFacade();
        /// <summary>
        /// Used here only to draw the batch serial for each export.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.Facade.CommonFacade cf = new CommonFacade();
        /// <summary>
        /// Supplies the dictionary tables loaded when the form opens.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.Facade.PersonFacade pf = new PersonFacade();
        /// <summary>
        /// Provides both the query behind the grids and the call that records an exported batch.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.Facade.MJPersonFacade pf_MJ = new MJPersonFacade();
        private string sPath = "";
        /// <summary>
        /// Shown during the query and the export. Each of those handlers hides it in its catch
        /// block and again in finally.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private System.ComponentModel.IContainer components;
        #endregion

        #region 构造函数
        public MJDataExportForm()
        {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// 窗体加载，初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataExportForm_Load(object sender, System.EventArgs e)
        {
            //清屏
            ClearAllDataInGrid();
            //初始化下拉框
            //和新参统人员子表相关的。.begin
            const string dicts = "D_STUDENTFLAG,D_Nation,D_ResidentType,D_Sex,D_ResidentDistrict,D_Resident,D_ResidentProvince,D_DeductMode,D_Relation,D_MedicalSubsidy,d_paymode,D_BUREAUSSTATE,D_BUREAUS,D_CANCELFLAG";
            // One call loads all listed dictionaries. Only D_MedicalSubsidy and D_BUREAUS are
            // bound here. The subsidy combo is bound through dvMedicalSubsidy so that its
            // RowFilter can later narrow the choices.
            DataSet ds = this.pf.GetDictionaryExtension(dicts);
            dvMedicalSubsidy.Table = ds.Tables["D_MedicalSubsidy"];
            this.cboMedicalSubsidy.DataSource = dvMedicalSubsidy;
            this.cboMedicalSubsidy.DisplayMember = "NAME";
            this.cboMedicalSubsidy.ValueMember = "CODE";
            this.cboMedicalSubsidy.Splits[0].DisplayColumns[0].Visible = false;
            // The bureau combo is bound straight to the table with no view, so its list is not
            // filtered anywhere in this form.
            this.cboBUREAUS.DataSource = ds.Tables["D_BUREAUS"];
            this.cboBUREAUS.DisplayMember = "NAME";
            this.cboBUREAUS.ValueMember = "CODE";
            this.cboBUREAUS.Splits[0].DisplayColumns[0].Visible = false;

            // The form opens in new mode with export disabled, close to the state opNew_Click and
            // btnClear_Click set. The only place that enables export is a query that returns rows.
            btnExport.Enabled = false;
            this.opNew.Checked = true;
            this.opRepeat.Checked = false;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Enabled = false;
            this.tabCtlInfo.SelectedTab = this.tabPsn;
            // Selecting the person tab and then the bureau tab leaves the bureau tab shown when
            // the form opens.
            this.tabCtlInfo.SelectedTab = this.tabCorp;
        }

        /// <summary>
        /// Shows the bureau and subsidy of the result as a single grid row. Setting Count to Fixed
        /// + 1 drops any earlier rows, and drawing is suspended while the four cells are written.
        /// The cell keys are grid column names from the designer layout, and BUREAUSNAME is filled
        /// from the table column BUREAUSName.
        /// </summary>
        private void FillFlex_BUREAUS(C1.Win.C1FlexGrid.C1FlexGrid flex, System.Data.DataTable dt)
        {
            int Row = flex.Rows.Fixed;
            flex.Rows.Count = flex.Rows.Fixed + 1;
            flex.Redraw = false;

            // Only the first row is read, because the bureau grid always shows one row for the
            // chosen bureau and subsidy flag. The caller fills it only when the table has rows.
            flex[Row, "BUREAUS"] = dt.Rows[0]["BUREAUS"].ToString();
            flex[Row, "BUREAUSNAME"] = dt.Rows[0]["BUREAUSName"].ToString();
            flex[Row, "MedicalSubsidyName"] = dt.Rows[0]["MedicalSubsidyName"].ToString();
            flex[Row, "MEDICALSUBSIDY"] = dt.Rows[0]["MEDICALSUBSIDY"].ToString();

            // Columns are sized while drawing is still off, so the grid repaints once with the new
            // widths.
            flex.AutoSizeCols();
            flex.Redraw = true;
        }

        /// <summary>
        /// Copies nine display columns of every result row into the person grid as text. The
        /// SELECTED column is not touched here; btnQuery_Click ticks the rows afterwards through
        /// selectedAllPsn. An empty table leaves only the header rows.
        /// </summary>
        private void FillFlex_Person(C1.Win.C1FlexGrid.C1FlexGrid flex, System.Data.DataTable dt)
        {
            int Row = flex.Rows.Fixed;
            // The grid is resized so that data row i lands at grid row i + Fixed. For example,
            // with one fixed row and three data rows, Count becomes 4 and the data fills rows 1 to
            // 3.
            flex.Rows.Count = flex.Rows.Fixed + dt.Rows.Count;
            flex.Redraw = false;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                flex[i + Row, "PHOTOS"] = dt.Rows[i]["PHOTOS"].ToString();
                flex[i + Row, "MedicalSubsidyName"] = dt.Rows[i]["MedicalSubsidyName"].ToString();
                flex[i + Row, "MJPSNSN"] = dt.Rows[i]["MJPSNSN"].ToString();
                flex[i + Row, "IDCARD"] = dt.Rows[i]["IDCARD"].ToString();
                flex[i + Row, "NAME"] = dt.Rows[i]["NAME"].ToString();
                flex[i + Row, "SexName"] = dt.Rows[i]["SexName"].ToString();
                flex[i + Row, "TREATMENT_START"] = dt.Rows[i]["TREATMENT_START"].ToString();
                flex[i + Row, "TREATMENT_END"] = dt.Rows[i]["TREATMENT_END"].ToString();
                flex[i + Row, "CANCELFLAGNAME"] = dt.Rows[i]["CANCELFLAGNAME"].ToString();
            }

            flex.AutoSizeCols();
            flex.Redraw = true;
        }
        #endregion

        #region 清屏
        /// <summary>
        /// 清屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Returns the form to new mode with empty grids, zero counts, an empty log and export
            // disabled, and makes both combos editable again so another bureau can be picked.
            ClearAllDataInGrid();
            this.txtLog.Text = "";
            this.opNew.Checked = true;
            this.opRepeat.Checked = false;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Enabled = false;
            this.btnExport.Enabled = false;
            this.cboBUREAUS.Text = "";
            this.cboBUREAUS.Enabled = true;
            this.cboMedicalSubsidy.Enabled = true;
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            string err = string.Empty;
            // The field is cleared first, so a query that throws leaves dsExportReport null
            // instead of holding the previous result.
            dsExportReport = null;
            ClearAllDataInGrid();

            try
            {
                if (txtExportDate.ValueIsDbNull == false && this.txtEndDate.ValueIsDbNull == false)
                {
                    // The dates are compared as text. This works because both editors use the
                    // fixed-width "yyyy-MM-dd" format, where character order matches date order.
                    // The check runs only when both editors hold a value, so in new mode, where
                    // both are DBNull, it is skipped.
                    if (string.Compare(txtExportDate.Text, txtEndDate.Text) > 0)
                    {
                        MessageBox.Show(this, "查询报盘时间起大于查询报盘时间止,请重新输入时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtExportDate.Focus();
                        return;
                    }
                }

                // A selection is required in both combos because their selected values are passed
                // to the query below. These returns happen inside try, so finally still calls
                // waitWindow.Hide before the window has been shown.
                if (this.cboBUREAUS.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择报盘所属委办局", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (cboMedicalSubsidy.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择报盘享受医疗财政补助标识", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                waitWindow.Show("正在查询数据，请稍候");
                System.Data.DataSet dsTmp = null;
                string beginDate = "";
                string endDate = "";
                // If neither radio button is checked, both bounds stay empty, as in new mode.
                if (this.opNew.Checked == true)
                {
                    beginDate = "";
                    endDate = "";
                }
                if (this.opRepeat.Checked == true)
                {
                    // Removing the dashes turns "yyyy-MM-dd" into "yyyyMMdd", the form sent as the
                    // range bounds. New mode always sends empty bounds.
                    beginDate = txtExportDate.Text.Replace("-", "");
                    endDate = txtEndDate.Text.Replace("-", "");
                    ClearAllDataInGrid();
                }
                // The arguments are the bureau code, the subsidy code, the new-mode flag and the
                // two yyyyMMdd bounds. A null dsTmp or a dataset with no tables throws on the next
                // check and lands in the catch block.
                dsTmp = this.pf_MJ.GetExportData(cboBUREAUS.SelectedValue.ToString(), cboMedicalSubsidy.SelectedValue.ToString(), this.opNew.Checked, beginDate, endDate);
                dsExportReport = dsTmp;
                // Export is enabled only when the query returned rows. Otherwise the grids stay
                // empty.
                if (dsTmp.Tables[0].Rows.Count > 0)
                {
                    btnExport.Enabled = true;
                }
                else
                {
                    btnExport.Enabled = false;
                    MessageBox.Show(this, "没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (string.IsNullOrEmpty(err) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, err, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // This check reads the table named m_person_MJ, while the export switch above
                    // looked at Tables[0]. Both grids and both counts are filled from the named
                    // table.
                    if (dsTmp != null && dsTmp.Tables.Count > 0 && dsTmp.Tables["m_person_MJ"].Rows.Count > 0)
                    {
                        //填充委办局
                        this.FillFlex_BUREAUS(this.c1FlexGridCorp, dsTmp.Tables["m_person_MJ"]);
                        // The bureau count is always 1, because FillFlex_BUREAUS writes a single
                        // row.
                        this.txtCountBUREAUS.Value = 1;
                        //填充免缴人员
                        this.FillFlex_Person(this.c1FlexGridPsn, dsTmp.Tables["m_person_MJ"]);
                        // The person count is the number of result rows, which is also the number
                        // of rows FillFlex_Person wrote into the grid.
                        this.txtCountPsn.Value = Convert.ToString(dsTmp.Tables["m_person_MJ"].Rows.Count);
                    }
                    // All rows start selected, matching the select-all boxes, which are checked by
                    // default.
                    selectedAllCorp(true);
                    selectedAllPsn(true);
                }
            }
            catch (Exception err1)
            {
                // The wait window is hidden here and again in finally. Hiding it twice is harmless
                // and ensures the error box is not covered.
                waitWindow.Hide();
                System.Windows.Forms.MessageBox.Show(this, err1.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }
        #endregion

        /// <summary>
        /// 返回编码规则的字符串
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public string GetNum(string number)
        {
            // Formats a serial number as exactly four characters. Shorter inputs are left-padded
            // with zeros, for example "7" becomes "0007" and "42" becomes "0042". Longer inputs
            // keep only the last four characters, for example "12345" becomes "2345". An empty
            // string matches no branch and comes back empty, and a null input throws.
            string str = number.ToString();
            if (number.Length == 1)
            {
                str = "000" + number;
            }
            else if (number.Length == 2)
            {
                str = "00" + number;
            }
            else if (number.Length == 3)
            {
                str = "0" + number;
            }
            else if (number.Length == 4)
            {
                str = number.ToString();
            }
            else if (number.Length >= 5)
            {
                str = number.ToString().Substring(number.Length - 4, 4);
            }
            return str;
        }

        #region 数据报盘   报盘的方法统一调用
        /// <summary>
        /// 数据报盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            //检查是否选择了单位
            if (!CheckSelectedCorps())
            {
                // CheckSelectedCorps only asks whether the bureau row is ticked. Unticking it
                // blocks the export even when persons are ticked.
                System.Windows.Forms.MessageBox.Show(this, "没有选择的单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //检查是否选择了人员
            int chknum = this.CheckSelectedPSNs();

            if (chknum <= 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "没有选择的人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The export runs in this order: check the selections, choose a folder, draw a batch
            // serial, build the file name, write the XML, then record the batch. Cancelling the
            // folder dialog returns before any file is created.
            waitWindow.Show("正在校验人员基本信息，请稍后");
            string fileName = string.Empty;//文件名
            string path = string.Empty;//选择路径
            string directory = string.Empty;//完整的文件路径
            waitWindow.Show("正在导出数据......");

            //调用打开文件夹窗口
            //声明打开文件夹的窗口          
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // 如果默认文件路径不存在，创建默认路径
            if (!Directory.Exists(CommandInfo.EXPORT_PATH))
            {
                Directory.CreateDirectory(CommandInfo.EXPORT_PATH);
            }
            dlg.Description = "选择信息报盘的文件目录";
            dlg.ShowNewFolderButton = true;
            //默认下载的根路径
            dlg.SelectedPath = CommandInfo.EXPORT_PATH;
            //判断用户是否按了选择文件夹按钮
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                waitWindow.Hide();
                return;
            }
            path = dlg.SelectedPath;
            // The serial is drawn only after a folder is chosen, so cancelling the dialog does not
            // use one up. A name clash below returns after the serial has been drawn.
            string sBatchNo = this.cf.GetSerialNo("MJEXP_BATCH_NO");
            // Only the file name uses the padded form. SaveExportMJInfo below receives the raw
            // serial sBatchNo.
            string batchNo = this.GetNum(sBatchNo);
            // The file name is made of the value of the first column of the bureau combo, today's
            // date as yyyyMMdd, the four-character batch number and the count of selected persons.
            // The count is chknum, not the number of persons actually written.
            fileName = cboBUREAUS.Columns[0].Value + "_" + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "_" + batchNo + "_" + chknum + ".xml";
            // The file goes directly into the chosen folder. For example, batch serial 7 with
            // three ticked persons gives a name ending in _0007_3.xml.
            directory = path + "\\" + fileName;
            // An existing export file is never overwritten. The user has to pick another folder.
            if (File.Exists(directory) == true)
            {
                waitWindow.Hide();
                MessageBox.Show(this, "报盘文件在该目录下存在同名文件，请重新选择报盘文件目录！ ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FileStream fi;
            XmlTextWriter writer;
            long exportCount = 0;
            try
            {
                // From here on, a failure leaves the created file on disk, because the catch block
                // does not delete it.
                fi = File.Create(directory);
                // Encoding.UTF8 makes the writer emit a byte order mark, and WriteStartDocument
                // adds a declaration naming utf-8. Indented formatting puts each element on its
                // own line.
                writer = new XmlTextWriter(fi, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument();
                // DATA is the root element. Each written person becomes a PERSON child that holds
                // one element per field.
                writer.WriteStartElement("DATA");

                exportCount = 0;
                List<string> lstSelIdCards = new List<string>();
                // Rows are read in grid order, so the PERSON elements follow the order of the
                // person grid.
                for (int i = this.c1FlexGridPsn.Rows.Fixed; i < this.c1FlexGridPsn.Rows.Count; i++)
                {
                    // Convert.ToBoolean turns a null cell into false, so a row whose SELECTED cell
                    // was never set is skipped.
                    if (Convert.ToBoolean(this.c1FlexGridPsn.Rows[i]["SELECTED"]) == true)
                    {
                        // Every selected ID card goes into the recorded list, including one that
                        // the block below does not write because it matches zero or several rows.
                        lstSelIdCards.Add(Convert.ToString(this.c1FlexGridPsn.Rows[i]["IDCARD"]));
                        string IDCARD = Convert.ToString(this.c1FlexGridPsn.Rows[i]["IDCARD"]);
                        // Single quotes are doubled so an ID card containing a quote cannot break
                        // the Select filter expression. The name "M_PERSON_MJ" still finds the
                        // table filled as "m_person_MJ" because DataTableCollection falls back to
                        // a case-insensitive match when only one table matches.
                        System.Data.DataRow[] drs = this.dsExportReport.Tables["M_PERSON_MJ"].Select(string.Format("idcard='{0}'", IDCARD.Replace("'", "''")));
                        // A person is written only when the ID card matches exactly one row, so
                        // exportCount can end up lower than chknum.
                        if (drs.Length == 1)
                        {
                            exportCount++;
                            writer.WriteStartElement("PERSON");
                            // ROWINDEX starts at 1 and counts only persons actually written, so it
                            // has no gaps even when selected rows are skipped.
                            writer.WriteAttributeString("ROWINDEX", exportCount.ToString());

                            // The fields come from the dataset row, not the grid, so the file
                            // carries columns the grid does not show, such as BIRTH and the kin
                            // contact fields. Convert.ToString turns DBNull into an empty string,
                            // so a missing value is written as an empty element rather than left
                            // out.
                            writer.WriteElementString("IDCARD", Convert.ToString(drs[0]["IDCARD"]));
                            writer.WriteElementString("NAME", Convert.ToString(drs[0]["NAME"]));
                            writer.WriteElementString("SEX", Convert.ToString(drs[0]["SEX"]));
                            writer.WriteElementString("BIRTH", Convert.ToString(drs[0]["BIRTH"]));
                            writer.WriteElementString("NATION", Convert.ToString(drs[0]["NATION"]));
                            writer.WriteElementString("RESIDENTTYPE", Convert.ToString(drs[0]["RESIDENTTYPE"]));
                            writer.WriteElementString("RESIDENTPROVINCE", Convert.ToString(drs[0]["RESIDENTPROVINCE"]));
                            writer.WriteElementString("RESIDENTDISTRICT", Convert.ToString(drs[0]["RESIDENTDISTRICT"]));
                            writer.WriteElementString("RESIDENT", Convert.ToString(drs[0]["RESIDENT"]));
                            writer.WriteElementString("RESIDENTADDR", Convert.ToString(drs[0]["RESIDENTADDR"]));
                            writer.WriteElementString("ADDRESS", Convert.ToString(drs[0]["ADDRESS"]));
                            writer.WriteElementString("STUDENTFLAG", Convert.ToString(drs[0]["STUDENTFLAG"]));
                            writer.WriteElementString("TREATMENT_START", Convert.ToString(drs[0]["TREATMENT_START"]));
                            writer.WriteElementString("TREATMENT_END", Convert.ToString(drs[0]["TREATMENT_END"]));

                            writer.WriteElementString("MEDICALSUBSIDY", Convert.ToString(drs[0]["MEDICALSUBSIDY"]));

                            writer.WriteElementString("BUREAUS", Convert.ToString(drs[0]["BUREAUS"]));
                            writer.WriteElementString("DEDUCTMODE", Convert.ToString(drs[0]["DEDUCTMODE"]));
                            writer.WriteElementString("DEDUCTCREDITCARDNO", Convert.ToString(drs[0]["DEDUCTCREDITCARDNO"]));
                            writer.WriteElementString("KINFOLKSMOBILE", Convert.ToString(drs[0]["KINFOLKSMOBILE"]));
                            writer.WriteElementString("KINFOLKSNAME", Convert.ToString(drs[0]["KINFOLKSNAME"]));
                            writer.WriteElementString("KINFOLKSRELATION", Convert.ToString(drs[0]["KINFOLKSRELATION"]));
                            writer.WriteElementString("KINFOLKSTEL", Convert.ToString(drs[0]["KINFOLKSTEL"]));
                            // A DBNull photo gives an empty string from ToString, so it is written
                            // as an empty element. Any other value must be a byte array, or the
                            // cast throws and the export stops in the catch block.
                            writer.WriteElementString("PHOTOS", string.IsNullOrEmpty(drs[0]["PHOTOS"].ToString()) ? "" : System.Convert.ToBase64String((Byte[])drs[0]["PHOTOS"]));
                            writer.WriteElementString("CANCELFLAG", Convert.ToString(drs[0]["CANCELFLAG"]));
                            writer.WriteElementString("BUREAUSSTATE", Convert.ToString(drs[0]["BUREAUSSTATE"]));

                            writer.WriteEndElement();

                            // The log line takes the ID card and name from the grid cells of row
                            // i, not from the dataset row.
                            this.ShowMessage("公民身份号码为" + this.c1FlexGridPsn[i, "IDCARD"] + "，姓名为" + this.c1FlexGridPsn[i, "NAME"] + "的人员信息导出成功！\r");
                        }
                    }
                }

                // This closes DATA. WriteEndDocument then closes anything still open and finishes
                // the document.
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Closing the writer also closes the FileStream. The file is therefore complete on
                // disk before the batch is recorded, and it stays there even if the recording
                // below fails.
                writer.Close();

                // The total in the log is exportCount, the number of persons actually written,
                // which can differ from the count in the file name.
                this.ShowMessage("免缴人员信息导出结束！共计" + exportCount + "条参保告知书信息！\r");
                // Export is disabled after one write, so exporting the same result again requires
                // a new query.
                btnExport.Enabled = false;
                //保存免缴导出记录表
                string msg;
                // opNew.Checked tells the save whether this was a new or a repeat export. The list
                // holds every selected ID card, written or not.
                if (this.pf_MJ.SaveExportMJInfo(lstSelIdCards.ToArray(), this.opNew.Checked, sBatchNo, ClientCommon.Common.OperatorInfo.OperatorId, out msg))
                {
                    // The success box shows the full path of the file just written.
                    System.Windows.Forms.MessageBox.Show(this, "报盘成功！\n\r报盘文件位于：" + directory + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // When the save fails, the file already exists and the message comes from the
                    // facade. The button stays disabled, so a retry needs a new query, and the
                    // next export draws a new serial and writes a new file.
                    System.Windows.Forms.MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e1)
            {
                // An exception thrown before the disable step leaves the export button enabled, so
                // the user can try again with the same query result.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "异常错误！\n\r错误描述：" + e1.Message + "。", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 检查选择的单位
        /// <summary>
        /// Returns true as soon as one bureau row is selected. An empty grid gives false.
        /// </summary>
        private bool CheckSelectedCorps()
        {
            for (int i = this.c1FlexGridCorp.Rows.Fixed; i < this.c1FlexGridCorp.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.c1FlexGridCorp.Rows[i]["selected"]) == true)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 检查选择的人员
        /// <summary>
        /// Counts selected person rows. An empty grid gives zero, which blocks the export.
        /// </summary>
        private int CheckSelectedPSNs()
        {
            int number = 0;
            //检查是否选择了个人
            for (int i = this.c1FlexGridPsn.Rows.Fixed; i < this.c1FlexGridPsn.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.c1FlexGridPsn.Rows[i]["selected"]) == true)
                {
                    number = number + 1;
                }
            }
            return number;
        }
        #endregion


        #region 退出
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 清除网格数据
        /// <summary>
        /// 清除各个网格的数据
        /// </summary>
        private void ClearAllDataInGrid()
        {
            // Setting Count to Fixed removes all data rows but keeps the header rows and column
            // layout.
            this.c1FlexGridPsn.Rows.Count = this.c1FlexGridPsn.Rows.Fixed;
            //清除数据网格
            this.c1FlexGridCorp.Rows.Count = this.c1FlexGridCorp.Rows.Fixed;
            this.txtCountBUREAUS.Value = "0";
            this.txtCountPsn.Value = "0";
        }
        #endregion

        #region 选择单位，选择计划
        /// <summary>
        /// 选择单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Any change of bureau drops the previous result. The counts go to zero, both grids
            // lose their data rows and export is disabled. This is the same reset
            // ClearAllDataInGrid performs, plus the button.
            this.txtCountPsn.Value = "0";
            this.txtCountBUREAUS.Value = "0";
            btnExport.Enabled = false;

            //清除数据网格
            this.c1FlexGridPsn.Rows.Count = this.c1FlexGridPsn.Rows.Fixed;
            this.c1FlexGridCorp.Rows.Count = this.c1FlexGridCorp.Rows.Fixed;

            if (this.cboBUREAUS.SelectedIndex > -1)
            {
                // The subsidy choices are narrowed to the codes allowed for the chosen bureau. The
                // codes are joined without quotes, so a list of 1 and 2 gives "code  in (1,2)".
                // The bureau combo is then locked, and only the clear button re-enables it.
                dvMedicalSubsidy.RowFilter = "code  in (" + string.Join(",", DataCollection.Common.BureausMedicalSubsidy.getMeidicalSubsidyByBUREAUS(cboBUREAUS.SelectedValue.ToString()).ToArray()) + ")";
                cboBUREAUS.Enabled = false; 
            }
            else
            {
                // With no bureau chosen, this filter matches no row, so the subsidy list is empty.
                dvMedicalSubsidy.RowFilter = "code is null";
            }

           // The first allowed subsidy flag is preselected so a query can run without a second
           // pick.
           if (dvMedicalSubsidy.ToTable().Rows.Count>0)
            {
                // Index 0 is the first row of the filtered view, because the combo is bound to
                // dvMedicalSubsidy.
                cboMedicalSubsidy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 留影日志信息
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage(string message)
        {
            // Log text is only appended, never trimmed. The clear button empties it.
            this.txtLog.Text += message;
        }
        #endregion

        /// <summary>
        /// Enters repeat mode. The date editors open for input and the grids and export button are
        /// reset, so a result queried in new mode cannot be exported with the repeat flag.
        /// </summary>
        private void opRepeat_Click(object sender, System.EventArgs e)
        {
            this.opRepeat.Checked = true;
            this.opNew.Checked = false;
            this.txtExportDate.Enabled = true;
            this.txtEndDate.Enabled = true;
            btnExport.Enabled = false;

            // Repeat mode starts with both bounds set to today, in the same format the editors
            // display, so the default range covers a single day.
            this.txtExportDate.Value = System.DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            this.txtEndDate.Value = this.txtExportDate.Value;

            ClearAllDataInGrid();
        }

        private void opNew_Click(object sender, System.EventArgs e)
        {
            // Leaves repeat mode with the same reset of the grids and the export button, so a
            // repeat result cannot be recorded as a new export.
            this.opRepeat.Checked = false;
            this.opNew.Checked = true;
            // DBNull makes ValueIsDbNull true, which skips the range check and sends empty bounds.
            this.txtExportDate.Value = DBNull.Value;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Value = DBNull.Value;
            this.txtEndDate.Enabled = false;
            btnExport.Enabled = false;

            ClearAllDataInGrid();
        }

        /// <summary>
        /// Wired to CheckStateChanged of the bureau select-all box. It ticks or unticks the bureau
        /// row to match the box.
        /// </summary>
        private void chkSelectAllCorp_CheckStateChanged(object sender, EventArgs e)
        {
            this.selectedAllCorp(this.chkSelectAllCorp.Checked);
        }

        private void chkSelectAllPsn_CheckStateChanged(object sender, EventArgs e)
        {
            this.selectedAllPsn(this.chkSelectAllPsn.Checked);
        }

        /// <summary>
        /// Sets SELECTED on every data row, and an empty grid is left unchanged. btnQuery_Click
        /// passes true after each query whatever state the select-all box is in.
        /// </summary>
        private void selectedAllCorp(bool selectedFlag)
        {
            for (int i = this.c1FlexGridCorp.Rows.Fixed; i < this.c1FlexGridCorp.Rows.Count; i++)
            {
                this.c1FlexGridCorp.Rows[i]["selected"] = selectedFlag;
            }
        }

        /// <summary>
        /// Runs the same loop over the person grid. Its ticks decide which persons the export
        /// writes and how many are counted in the file name.
        /// </summary>
        private void selectedAllPsn(bool selectedFlag)
        {
            for (int i = this.c1FlexGridPsn.Rows.Fixed; i < this.c1FlexGridPsn.Rows.Count; i++)
            {
                this.c1FlexGridPsn.Rows[i]["selected"] = selectedFlag;
            }
        }

        /// <summary>
        /// This is the handler the designer wires to CheckedChanged of the person select-all box.
        /// </summary>
        private void chkSelectAllPsn_CheckedChanged(object sender, EventArgs e)
        {
            this.selectedAllPsn(this.chkSelectAllPsn.Checked);
        }

        #region 代码生成的
        private System.Windows.Forms.CheckBox chkSelectAllPsn;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSelectAllCorp;
        private System.Windows.Forms.Panel panel5;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label61;
        private C1.Win.C1List.C1Combo cboMedicalSubsidy;
        /// <summary>
        /// Created empty with the form. The load handler gives it the subsidy dictionary table, and
        /// the bureau handler changes its RowFilter. cboMedicalSubsidy is bound to this view, so
        /// its items follow the current filter.
        /// </summary>
        private DataView dvMedicalSubsidy = new DataView();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the components registered with the designer container.
            // The base Form disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: Load, the four buttons, Click on both radio
        /// buttons, SelectedValueChanged on the bureau combo, and the two select-all boxes, both of
        /// which start checked. The date editors use the custom format yyyy-MM-dd, which the text
        /// comparison and dash removal in btnQuery_Click rely on. Grid columns come from the
        /// ColumnInfo resource strings. The designer row count of 11 is cut back to the header rows
        /// when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MJDataExportForm));
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style25 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style26 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style27 = new C1.Win.C1List.Style();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkSelectAllPsn = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.pnlExpInfo = new System.Windows.Forms.Panel();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSelectAllCorp = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCountBUREAUS = new C1.Win.C1Input.C1TextBox();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.opNew = new System.Windows.Forms.RadioButton();
            this.txtExportDate = new C1.Win.C1Input.C1DateEdit();
            this.opRepeat = new System.Windows.Forms.RadioButton();
            this.cboBUREAUS = new C1.Win.C1List.C1Combo();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.grpCorp = new System.Windows.Forms.GroupBox();
            this.cboMedicalSubsidy = new C1.Win.C1List.C1Combo();
            this.label61 = new System.Windows.Forms.Label();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelPsnFlex.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.pnlExpInfo.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountBUREAUS)).BeginInit();
            this.tabPsn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBUREAUS)).BeginInit();
            this.pnlLog.SuspendLayout();
            this.grpCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalSubsidy)).BeginInit();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 11;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(775, 245);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.panel1);
            this.panelPsnFlex.Controls.Add(this.panel4);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(775, 276);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.c1FlexGridPsn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 245);
            this.panel1.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkSelectAllPsn);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtCountPsn);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 245);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(775, 31);
            this.panel4.TabIndex = 7;
            // 
            // chkSelectAllPsn
            // 
            this.chkSelectAllPsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllPsn.AutoSize = true;
            this.chkSelectAllPsn.Checked = true;
            this.chkSelectAllPsn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllPsn.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllPsn.Location = new System.Drawing.Point(677, 8);
            this.chkSelectAllPsn.Name = "chkSelectAllPsn";
            this.chkSelectAllPsn.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllPsn.TabIndex = 5;
            this.chkSelectAllPsn.Text = "全部选择";
            this.chkSelectAllPsn.UseVisualStyleBackColor = true;
            this.chkSelectAllPsn.CheckedChanged += new System.EventHandler(this.chkSelectAllPsn_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(118, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "条记录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(4, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "共";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(27, 8);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Size = new System.Drawing.Size(83, 21);
            this.txtCountPsn.TabIndex = 4;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // pnlExpInfo
            // 
            this.pnlExpInfo.Controls.Add(this.tabCtlInfo);
            this.pnlExpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpInfo.Location = new System.Drawing.Point(0, 104);
            this.pnlExpInfo.Name = "pnlExpInfo";
            this.pnlExpInfo.Size = new System.Drawing.Size(783, 302);
            this.pnlExpInfo.TabIndex = 20;
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabCorp);
            this.tabCtlInfo.Controls.Add(this.tabPsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(783, 302);
            this.tabCtlInfo.TabIndex = 12;
            // 
            // tabCorp
            // 
            this.tabCorp.Controls.Add(this.panelCorpFlex);
            this.tabCorp.Location = new System.Drawing.Point(4, 22);
            this.tabCorp.Name = "tabCorp";
            this.tabCorp.Size = new System.Drawing.Size(775, 276);
            this.tabCorp.TabIndex = 0;
            this.tabCorp.Text = "单位基本信息";
            this.tabCorp.UseVisualStyleBackColor = true;
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.panel5);
            this.panelCorpFlex.Controls.Add(this.panel2);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(775, 276);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.c1FlexGridCorp);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(775, 242);
            this.panel5.TabIndex = 2;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 11;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(775, 242);
            this.c1FlexGridCorp.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSelectAllCorp);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.txtCountBUREAUS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 242);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(775, 34);
            this.panel2.TabIndex = 4;
            // 
            // chkSelectAllCorp
            // 
            this.chkSelectAllCorp.AutoSize = true;
            this.chkSelectAllCorp.Checked = true;
            this.chkSelectAllCorp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllCorp.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllCorp.Location = new System.Drawing.Point(605, 10);
            this.chkSelectAllCorp.Name = "chkSelectAllCorp";
            this.chkSelectAllCorp.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllCorp.TabIndex = 3;
            this.chkSelectAllCorp.Text = "全部选择";
            this.chkSelectAllCorp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSelectAllCorp.UseVisualStyleBackColor = true;
            this.chkSelectAllCorp.CheckStateChanged += new System.EventHandler(this.chkSelectAllCorp_CheckStateChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(118, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "条记录";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(4, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "共";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCountBUREAUS
            // 
            this.txtCountBUREAUS.ForeColor = System.Drawing.Color.Red;
            this.txtCountBUREAUS.Location = new System.Drawing.Point(27, 8);
            this.txtCountBUREAUS.Name = "txtCountBUREAUS";
            this.txtCountBUREAUS.Size = new System.Drawing.Size(83, 21);
            this.txtCountBUREAUS.TabIndex = 1;
            this.txtCountBUREAUS.Tag = null;
            this.txtCountBUREAUS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountBUREAUS.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.panelPsnFlex);
            this.tabPsn.Location = new System.Drawing.Point(4, 22);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Size = new System.Drawing.Size(775, 276);
            this.tabPsn.TabIndex = 1;
            this.tabPsn.Text = "个人基本信息（新参统）";
            this.tabPsn.UseVisualStyleBackColor = true;
            this.tabPsn.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtEndDate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.opNew);
            this.groupBox1.Controls.Add(this.txtExportDate);
            this.groupBox1.Controls.Add(this.opRepeat);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(783, 53);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报盘类型";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(533, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "至";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEndDate
            // 
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(570, 19);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(124, 21);
            this.txtEndDate.TabIndex = 11;
            this.txtEndDate.Tag = null;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(319, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "报盘时间";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opNew
            // 
            this.opNew.AutoSize = true;
            this.opNew.Location = new System.Drawing.Point(53, 21);
            this.opNew.Name = "opNew";
            this.opNew.Size = new System.Drawing.Size(59, 16);
            this.opNew.TabIndex = 6;
            this.opNew.Text = "新报盘";
            this.opNew.Click += new System.EventHandler(this.opNew_Click);
            // 
            // txtExportDate
            // 
            this.txtExportDate.CustomFormat = "yyyy-MM-dd";
            this.txtExportDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExportDate.Location = new System.Drawing.Point(388, 19);
            this.txtExportDate.Name = "txtExportDate";
            this.txtExportDate.Size = new System.Drawing.Size(124, 21);
            this.txtExportDate.TabIndex = 10;
            this.txtExportDate.Tag = null;
            this.txtExportDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // opRepeat
            // 
            this.opRepeat.AutoSize = true;
            this.opRepeat.Location = new System.Drawing.Point(137, 21);
            this.opRepeat.Name = "opRepeat";
            this.opRepeat.Size = new System.Drawing.Size(71, 16);
            this.opRepeat.TabIndex = 7;
            this.opRepeat.Text = "重复报盘";
            this.opRepeat.Click += new System.EventHandler(this.opRepeat_Click);
            // 
            // cboBUREAUS
            // 
            this.cboBUREAUS.AddItemSeparator = ';';
            this.cboBUREAUS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBUREAUS.Caption = "";
            this.cboBUREAUS.CaptionHeight = 17;
            this.cboBUREAUS.CaptionStyle = style2;
            this.cboBUREAUS.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboBUREAUS.ColumnCaptionHeight = 18;
            this.cboBUREAUS.ColumnFooterHeight = 18;
            this.cboBUREAUS.ColumnHeaders = false;
            this.cboBUREAUS.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboBUREAUS.ContentHeight = 16;
            this.cboBUREAUS.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboBUREAUS.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboBUREAUS.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboBUREAUS.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboBUREAUS.EditorHeight = 16;
            this.cboBUREAUS.EvenRowStyle = style3;
            this.cboBUREAUS.ExtendRightColumn = true;
            this.cboBUREAUS.FooterStyle = style4;
            this.cboBUREAUS.GapHeight = 2;
            this.cboBUREAUS.HeadingStyle = style5;
            this.cboBUREAUS.HighLightRowStyle = style6;
            this.cboBUREAUS.Images.Add(((System.Drawing.Image)(resources.GetObject("cboBUREAUS.Images"))));
            this.cboBUREAUS.ItemHeight = 15;
            this.cboBUREAUS.Location = new System.Drawing.Point(85, 18);
            this.cboBUREAUS.MatchEntryTimeout = ((long)(2000));
            this.cboBUREAUS.MaxDropDownItems = ((short)(5));
            this.cboBUREAUS.MaxLength = 32767;
            this.cboBUREAUS.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboBUREAUS.Name = "cboBUREAUS";
            this.cboBUREAUS.OddRowStyle = style7;
            this.cboBUREAUS.PartialRightColumn = false;
            this.cboBUREAUS.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboBUREAUS.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboBUREAUS.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboBUREAUS.SelectedStyle = style8;
            this.cboBUREAUS.Size = new System.Drawing.Size(297, 22);
            this.cboBUREAUS.Style = style9;
            this.cboBUREAUS.TabIndex = 1;
            this.cboBUREAUS.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboBUREAUS.PropBag = resources.GetString("cboBUREAUS.PropBag");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "所属委办局";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(783, 84);
            this.txtLog.TabIndex = 10;
            this.txtLog.Text = "";
            // 
            // pnlLog
            // 
            this.pnlLog.Controls.Add(this.txtLog);
            this.pnlLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLog.Location = new System.Drawing.Point(0, 406);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(783, 84);
            this.pnlLog.TabIndex = 17;
            // 
            // grpCorp
            // 
            this.grpCorp.Controls.Add(this.cboMedicalSubsidy);
            this.grpCorp.Controls.Add(this.label61);
            this.grpCorp.Controls.Add(this.label4);
            this.grpCorp.Controls.Add(this.cboBUREAUS);
            this.grpCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCorp.Location = new System.Drawing.Point(0, 0);
            this.grpCorp.Name = "grpCorp";
            this.grpCorp.Size = new System.Drawing.Size(783, 51);
            this.grpCorp.TabIndex = 16;
            this.grpCorp.TabStop = false;
            this.grpCorp.Text = "选择报盘单位";
            // 
            // cboMedicalSubsidy
            // 
            this.cboMedicalSubsidy.AddItemSeparator = ';';
            this.cboMedicalSubsidy.Caption = "";
            this.cboMedicalSubsidy.CaptionHeight = 17;
            this.cboMedicalSubsidy.CaptionStyle = style20;
            this.cboMedicalSubsidy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMedicalSubsidy.ColumnCaptionHeight = 17;
            this.cboMedicalSubsidy.ColumnFooterHeight = 17;
            this.cboMedicalSubsidy.ColumnHeaders = false;
            this.cboMedicalSubsidy.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboMedicalSubsidy.ContentHeight = 16;
            this.cboMedicalSubsidy.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMedicalSubsidy.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMedicalSubsidy.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMedicalSubsidy.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMedicalSubsidy.EditorHeight = 16;
            this.cboMedicalSubsidy.EvenRowStyle = style21;
            this.cboMedicalSubsidy.ExtendRightColumn = true;
            this.cboMedicalSubsidy.FooterStyle = style22;
            this.cboMedicalSubsidy.GapHeight = 2;
            this.cboMedicalSubsidy.HeadingStyle = style23;
            this.cboMedicalSubsidy.HighLightRowStyle = style24;
            this.cboMedicalSubsidy.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedicalSubsidy.Images"))));
            this.cboMedicalSubsidy.ItemHeight = 15;
            this.cboMedicalSubsidy.Location = new System.Drawing.Point(515, 17);
            this.cboMedicalSubsidy.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalSubsidy.MaxDropDownItems = ((short)(5));
            this.cboMedicalSubsidy.MaxLength = 32767;
            this.cboMedicalSubsidy.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalSubsidy.Name = "cboMedicalSubsidy";
            this.cboMedicalSubsidy.OddRowStyle = style25;
            this.cboMedicalSubsidy.PartialRightColumn = false;
            this.cboMedicalSubsidy.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalSubsidy.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalSubsidy.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalSubsidy.SelectedStyle = style26;
            this.cboMedicalSubsidy.Size = new System.Drawing.Size(218, 22);
            this.cboMedicalSubsidy.Style = style27;
            this.cboMedicalSubsidy.TabIndex = 3614;
            this.cboMedicalSubsidy.PropBag = resources.GetString("cboMedicalSubsidy.PropBag");
            // 
            // label61
            // 
            this.label61.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label61.Location = new System.Drawing.Point(384, 22);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(125, 12);
            this.label61.TabIndex = 225;
            this.label61.Text = "享受医疗财政补助标识";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnClear);
            this.panelBtn.Controls.Add(this.btnQuery);
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 490);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(783, 50);
            this.panelBtn.TabIndex = 18;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(402, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 30);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(495, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 30);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(681, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 30);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(588, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 30);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MJDataExportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(783, 540);
            this.Controls.Add(this.pnlExpInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlLog);
            this.Controls.Add(this.grpCorp);
            this.Controls.Add(this.panelBtn);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MJDataExportForm";
            this.Text = "数据交换——免缴人员个人信息报盘";
            this.Load += new System.EventHandler(this.DataExportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelPsnFlex.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.pnlExpInfo.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountBUREAUS)).EndInit();
            this.tabPsn.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBUREAUS)).EndInit();
            this.pnlLog.ResumeLayout(false);
            this.grpCorp.ResumeLayout(false);
            this.grpCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalSubsidy)).EndInit();
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
