/*
 * Lets an operator pick an employer and optional department, ID number, name and operation-date
 * filters, and query employer and person data into two grids whose rows can be ticked. Query fills
 * dsCorporation and dsPerson from corpFacade and replaces exportDs with an empty DataSet. Export
 * then copies only the rows that belong to ticked grid rows, from every related table, into
 * exportDs and adds a VERSION table. It writes the whole set with BinaryFormatter through a
 * compressing stream into the .sz file chosen with Browse. After an export the screen is cleared,
 * so another export needs a new query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using C1.C1Zip;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 数据交换——单位内数据导出
    /// </summary>
    public class InnerDataExportForm : System.Windows.Forms.Form
    {

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;

        private System.Windows.Forms.Button cmdBrowse;
        private C1.Win.C1Input.C1TextBox txtFile;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtIDCard;

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;

        private C1.Win.C1List.C1Combo cboCorp;

        /// <summary>
        /// Replaced by an empty DataSet on every query and filled with filtered copies on export.
        /// It stays null until the first query runs.
        /// </summary>
        DataSet exportDs = null;
        /// <summary>
        /// Holds every person table returned by the last query. Export reads its tables by name as
        /// the source for the rows it copies.
        /// </summary>
        DataSet dsPerson = null;
        /// <summary>
        /// Holds every employer table returned by the last query. The employer grid is filled from
        /// its M_CORPORATION_COMMON table, and export copies from all of its tables.
        /// </summary>
        DataSet dsCorporation = null;
        /// <summary>
        /// Both queries go through this one facade instance, first for employers and then for
        /// persons.
        /// </summary>
        CorpFacade corpFacade = new CorpFacade();
        /// <summary>
        /// One wait window is reused. Its message is changed with each Show call, and it is hidden
        /// before message boxes and at the end of each operation.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();

        private TabControl tabCtlInfo;
        private TabPage tabPageCorp;
        private Panel panelCorpFlex;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private Panel paneCountCorp;
        private Label label3;
        private C1.Win.C1Input.C1TextBox txtCountCorp;
        private Label label5;
        private TabPage tabPagePsn;
        private Panel panelPsnFlex;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private Panel panelCountPsn;
        private Label label2;
        private Label label1;
        private Button btnQuery;
        private Button btnExport;
        private Button btnExit;
        private C1.Win.C1Input.C1DropDownControl cboDept;
        private CheckBox chkSelectAllCorp;
        private CheckBox chkSelectAllPsn;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private RichTextBox lsvMsg;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private Label label9;
        private Label label10;
        private C1.Win.C1Input.C1DateEdit txtStartDate;


        private System.ComponentModel.IContainer components;

        public InnerDataExportForm()
        {

            InitializeComponent();
            // The tree drop-down is attached after InitializeComponent, because cboDept exists
            // only after that call.
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
        }

        /// <summary>
        /// Wired to the form's Load event. It starts the form with empty grids, zero counts, no
        /// date filter and the employer combo filled.
        /// </summary>
        private void InnerDataExportForm_Load(object sender, System.EventArgs e)
        {
            // With TextDetached off, Text follows Value, so a path set through Value can be read
            // back through txtFile.Text at export.
            txtFile.TextDetached = false;

            // Setting Count to Fixed removes all data rows and keeps the header rows.
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;

            // Setting both dates to null clears the designer default dates, so the first query has
            // no date range.
            txtStartDate.Value = null;
            txtEndDate.Value = txtStartDate.Value;

            // Both grids were just emptied, so both counts show 0.
            ShowCorpCount();
            ShowPsnCount();

            tabCtlInfo.SelectedTab = tabPageCorp;

            // The combo shows the Name column and returns CorpSN as its value, for the employers
            // available to the current operator.
            CorpBizLogicClass.GetOperatorCorpList(
                AppVersionInfo.App_info,
                OperatorInfo.CorpSn,
                cboCorp, 
                "Name",
                "CorpSN", 
                new string[] { "CorpSN" },
                true);
        }

        /// <summary>
        /// The chosen path is only stored here. Nothing is written until Export.
        /// </summary>
        private void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            // A new dialog is created on each click, so its settings and starting folder come from
            // the lines below and not from an earlier use.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // Only .sz files are offered. If the user types a name without an extension,
            // DefaultExt appends ".sz".
            saveFileDialog1.Filter = "xml压缩文件(*.sz)|*.sz";
            saveFileDialog1.DefaultExt = ".sz";
            // The target file does not need to exist yet. CheckPathExists is also off, so a
            // missing folder is only found when the FileStream is opened at export, and that
            // failure is shown by the export's catch block.
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.CheckPathExists = false;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so choosing a folder here does not change relative paths used elsewhere.
            saveFileDialog1.RestoreDirectory = true;
            // The user is asked before an existing file is chosen. This is why export can open the
            // file with FileMode.Create without asking again.
            saveFileDialog1.OverwritePrompt = true;

            DialogResult Result = saveFileDialog1.ShowDialog();
            // On Cancel the box keeps any path chosen earlier.
            if (Result == DialogResult.Cancel)
            {
                return;
            }
            txtFile.Value = saveFileDialog1.FileName;
        }

        /// <summary>
        /// Runs two queries in a fixed order: employers for the chosen employer, then persons
        /// filtered by employer, department, ID number, name and date range. Each result fills its
        /// grid, or empties it when there are no rows, and then ticks every row.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            string sError = "";
            // Creating a new exportDs here drops the tables added by any earlier export, so the
            // Contains checks in export only matter within one export.
            exportDs = new DataSet();


            try
            {
                // Empty strings are the defaults. The employer is required below, but the
                // department stays empty when no department is picked.
                string InnerOneCorpSN = "";
                string InnerPsnDeptSN = "";


                // Without a selected employer the query stops with a message before any facade
                // call, and the grids keep their current rows.
                if (cboCorp.SelectedIndex >= 0)
                {
                    // SelectedValue is the CorpSN column, because Load binds the combo with
                    // "CorpSN" as its value member.
                    InnerOneCorpSN = Convert.ToString(cboCorp.SelectedValue);
                }
                else
                {
                                                MessageBox.Show("请选择单位！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A department filter is sent only when the box has a value and visible text.
                // Otherwise the empty string asks for all departments.
                if (!cboDept.ValueIsDbNull&&!string.IsNullOrEmpty(cboDept.Text.Trim()))
                {
                    InnerPsnDeptSN = Convert.ToString(cboDept.Value);
                }


                // The finally block restores the cursor on every exit, including the early
                // returns.
                Cursor.Current = Cursors.WaitCursor;

                    // Shown before the facade call so the user sees progress during the wait. It
                    // is hidden again in the filled branch, in the catch block or in the finally
                    // block.
                    waitWindow.Show("正在查询单位数据......");

                    //3,导出单位信息
                    dsCorporation = corpFacade.GetExportCorp(InnerOneCorpSN);
                    if (sError.Length > 0)
                    {
                        waitWindow.Hide();
                        MessageBox.Show(this, sError, "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // The grid is refilled only when the common table has rows. With no match, the
                    // rows from the previous query are removed.
                    if (dsCorporation != null && dsCorporation.Tables.Count>0 &&
                        dsCorporation.Tables["M_CORPORATION_COMMON"].Rows.Count>0)
                    {
                        // Writes CORPSN, SSN and NAME into the grid. Export later uses the CORPSN
                        // cell of each ticked row to look rows up again in dsCorporation.
                        FillCorpFlex(c1FlexGridCorp,
                            dsCorporation.Tables["M_CORPORATION_COMMON"]);
                        ShowCorpCount();
                        waitWindow.Hide();
                    }
                    else
                    {
                        // Removing the old rows keeps the grid from showing employers that are not
                        // in the new dsCorporation, so export cannot look up stale keys.
                        c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
                        ShowCorpCount();
                    }

                    // Every row starts ticked after a query, which matches the checked state of
                    // the select-all boxes.
                    selectedAllCorp(true);
                    
                    // The employer grid is already filled at this point. If the person query
                    // throws, the catch block runs with the employer results still shown.
                    waitWindow.Show("正在查询人员数据......");

                    // The date boxes use the format yyyy-MM-dd, so removing the hyphens turns
                    // "2008-07-01" into "20080701". A cleared box gives "", which passes no date
                    // bound.
                    dsPerson = corpFacade.GetExportPerson(InnerOneCorpSN, InnerPsnDeptSN, this.txtIDCard.Text.Trim(),
                        this.txtName.Text.Trim(), this.txtStartDate.Text.Trim().Replace("-", ""), this.txtEndDate.Text.Trim().Replace("-",""));

                    if (sError.Length > 0)
                    {
                        waitWindow.Hide();

                        MessageBox.Show(this, sError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Same pattern as for employers: the person grid is refilled only when
                    // M_PERSON_COMMON has rows, and emptied otherwise.
                    if (dsPerson != null && dsPerson.Tables.Count > 0 &&
                        dsPerson.Tables["M_PERSON_COMMON"].Rows.Count > 0)
                    {
                        FillPsnFlex(c1FlexGridPsn,
                       dsPerson.Tables["M_PERSON_COMMON"]);
                        ShowPsnCount();
                        waitWindow.Hide();
                    }
                    else
                    {
                        c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
                        ShowPsnCount();
                    }
                    selectedAllPsn(true);

            }
            catch (Exception ex)
            {
                // Any exception from either facade call or from filling the grids ends up here,
                // and its message is shown. The grids keep whatever state they had reached when it
                // was thrown.
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Hide runs again here whatever path was taken, so the window does not stay open
                // after a return or an exception.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }

        }

        private void ShowCorpCount()
        {
            // Data rows are the total minus the fixed rows. For example, 1 header row and 5 data
            // rows show 5.
            txtCountCorp.Value = Convert.ToString(c1FlexGridCorp.Rows.Count - c1FlexGridCorp.Rows.Fixed);
        }

        /// <summary>
        /// Same computation as for employers, but over the person grid.
        /// </summary>
        private void ShowPsnCount()
        {
            txtCountPsn.Value = Convert.ToString(c1FlexGridPsn.Rows.Count - c1FlexGridPsn.Rows.Fixed);
        }

        /// <summary>
        /// Copies four columns of each table row into the cells of the matching grid row. Cells are
        /// addressed by column name, so these names must match the grid's column layout. The
        /// table's NAME column goes into the grid column PSN_NAME. Convert.ToString turns DBNull
        /// into "", so missing values show as blank cells.
        /// </summary>
        private void FillPsnFlex(C1.Win.C1FlexGrid.C1FlexGrid flex, DataTable dt)
        {
            // nRow is the index of the first data row. For example, with one header row, table row
            // 0 goes into grid row 1 and table row 4 into grid row 5.
            int nRow = flex.Rows.Fixed;

            // The grid is sized to the table before filling, so grid row i + Fixed holds table row
            // i.
            flex.Rows.Count = flex.Rows.Fixed + dt.Rows.Count;
            // Redraw stays off while cells are written, so the grid repaints once at the end
            // instead of after every cell.
            flex.Redraw = false;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                flex[i + nRow, "PSNSN"] = Convert.ToString(dt.Rows[i]["PSNSN"]);
                flex[i + nRow, "PSN_NAME"] = Convert.ToString(dt.Rows[i]["NAME"]);
                flex[i + nRow, "IDCARD"] = Convert.ToString(dt.Rows[i]["IDCARD"]);
                flex[i + nRow, "DEPT_NAME"] = Convert.ToString(dt.Rows[i]["DEPT_NAME"]);
            }

            // Turning Redraw back on lets the grid repaint once with all the new values.
            flex.Redraw = true;
        }

        /// <summary>
        /// Same shape as FillPsnFlex, with the columns CORPSN, SSN and NAME. The SELECTED cells are
        /// not set here, so the query ticks them afterwards through selectedAllCorp.
        /// </summary>
        private void FillCorpFlex(C1.Win.C1FlexGrid.C1FlexGrid flex, DataTable dt)
        {
            int nRow = flex.Rows.Fixed;

            // Setting Count also removes rows beyond the new total when the new result is shorter.
            // Rows that are kept still hold their old cell values until the loop overwrites them.
            flex.Rows.Count = flex.Rows.Fixed + dt.Rows.Count;
            flex.Redraw = false;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                flex[i + nRow, "CORPSN"] = Convert.ToString(dt.Rows[i]["CORPSN"]);
                flex[i + nRow, "SSN"] = Convert.ToString(dt.Rows[i]["SSN"]);
                flex[i + nRow, "NAME"] = Convert.ToString(dt.Rows[i]["NAME"]);
            }
            flex.Redraw = true;
        }

        /// <summary>
        /// 数据清零
        /// </summary>
        private void AllClear()
        {
            // The employer choice is cleared, so the next query asks for an employer again.
            ControlCommon.ClearCombo(cboCorp);
            // cboDept has TextDetached on, so Text and Value are separate. An empty Text alone is
            // enough for the next query to send no department filter.
            cboDept.Text = "";

            txtIDCard.Text = "";
            txtName.Text = "";

            // The counts are blanked rather than set to 0, unlike in Load.
            txtCountCorp.Value = "";
            txtCountPsn.Value = "";

            // Clearing the path means the next export asks for Browse again.
            txtFile.Value = "";

            // With both grids empty, CheckSelectedCorps returns false, so no export can run again
            // until a new query refills the grids and exportDs.
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
        }

        /// <summary>
        /// Checks selection, data and path first. It then builds filtered copies of every employer
        /// table and every person table, adds a VERSION table, and writes exportDs to the chosen
        /// file. The form is cleared at the end.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {

            // Selection is checked first. With an empty grid nothing can be ticked, so that
            // message appears before "no data".
            if (!CheckSelectedCorps())
            {
                MessageBox.Show(this, "没有选择的单位", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            if (c1FlexGridCorp.Rows.Count == c1FlexGridCorp.Rows.Fixed)
            {
                MessageBox.Show(this, "没有数据", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The path box is read-only and is set only by the browse dialog.
            if (txtFile.Text.Trim().Length == 0)
            {
                MessageBox.Show(this,
                    "请单击‘浏览’按钮，设定导出文件存放路径和名称！",
                    "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            // The target tables are built only after all three checks pass, so a rejected export
            // leaves exportDs unchanged.
            System.Data.DataTable dtCorpSN = dsCorporation.Tables["M_CORPORATION_COMMON"].Clone();
            // Clone copies only the schema of each source table, so these start empty and get only
            // the rows of ticked employers. Copying through ItemArray builds new rows, because a
            // DataRow cannot belong to two tables.
            System.Data.DataTable dtCorpMedical = dsCorporation.Tables["M_CORPORATION_MEDICAL"].Clone();
            System.Data.DataTable dtCorpSixian = dsCorporation.Tables["M_CORPORATION_SIXIAN"].Clone();
            System.Data.DataTable dtCorpSSinfo = dsCorporation.Tables["M_CORPSSINFO"].Clone();
            System.Data.DataTable dtDepartment = dsCorporation.Tables["M_DEPARTMENT"].Clone();
            System.Data.DataTable dtCorpOffi = dsCorporation.Tables["M_CORP_OFFI"].Clone();

            // Only data rows are scanned. Each ticked employer adds its own matching rows from
            // each of the employer tables.
            for (int i = c1FlexGridCorp.Rows.Fixed; i < c1FlexGridCorp.Rows.Count; i++)
            {
                // A SELECTED cell that was never set holds null, and Convert.ToBoolean(null) gives
                // false, so such a row counts as unticked.
                if (Convert.ToBoolean(c1FlexGridCorp.Rows[i]["SELECTED"]))
                {
                    // The CORPSN cell is put into the filter without quotes, so Select compares it
                    // as a number, and the grid value must be numeric text.
                    DataRow[] dr = dsCorporation.Tables["M_CORPORATION_COMMON"].Select(
                                       string.Format("CORPSN = {0}", c1FlexGridCorp.Rows[i]["CORPSN"])
                                       );
                    // The common, medical and sixian tables take only the first match for each
                    // employer. The SSinfo, department and offi tables below take every match.
                    if (dr.Length != 0)
                    {
                        // ItemArray gives the row's values in column order. This matches the clone
                        // because Clone keeps the column order. For example, a source row {101,
                        // "x", ...} becomes a new row {101, "x", ...} in dtCorpSN.
                        dtCorpSN.Rows.Add(dr[0].ItemArray);
                    }

                    // The medical and sixian tables are matched on CORPSN in the same way, and at
                    // most one row is copied per employer.
                    DataRow[] drMedical = dsCorporation.Tables["M_CORPORATION_MEDICAL"].Select(
                        string.Format("CORPSN = {0}", c1FlexGridCorp.Rows[i]["CORPSN"])
                        );
                    if (drMedical.Length != 0)
                    {
                        dtCorpMedical.Rows.Add(drMedical[0].ItemArray);
                    }

                    DataRow[] drSixian = dsCorporation.Tables["M_CORPORATION_SIXIAN"].Select(
                        string.Format("CORPSN = {0}", c1FlexGridCorp.Rows[i]["CORPSN"])
                        );
                    if (drSixian.Length != 0)
                    {
                        dtCorpSixian.Rows.Add(drSixian[0].ItemArray);
                    }

                    // SSinfo may have several rows per employer, so every match is copied.
                    DataRow[] drCorpSSinfo = dsCorporation.Tables["M_CORPSSINFO"].Select(
                        string.Format("CORPSN = {0}", c1FlexGridCorp.Rows[i]["CORPSN"])
                        );
                    for (int ii = 0; ii < drCorpSSinfo.Length; ii++)
                    {
                        dtCorpSSinfo.Rows.Add(drCorpSSinfo[ii].ItemArray);
                    }


                    // Departments are linked to their employer through CORP_BELONG, not CORPSN.
                    DataRow[] drDepartment = dsCorporation.Tables["M_DEPARTMENT"].Select(
                        string.Format("CORP_BELONG = {0}", c1FlexGridCorp.Rows[i]["CORPSN"])
                        );
                    for (int ii = 0; ii < drDepartment.Length; ii++)
                    {
                        dtDepartment.Rows.Add(drDepartment[ii].ItemArray);
                    }


                    DataRow[] drCorpOffi = dsCorporation.Tables["M_CORP_OFFI"].Select(
                        string.Format("CORPSN = {0}", c1FlexGridCorp.Rows[i]["CORPSN"])
                        );
                    for (int ii = 0; ii < drCorpOffi.Length; ii++)
                    {
                        dtCorpOffi.Rows.Add(drCorpOffi[ii].ItemArray);
                    }
                }

            }
            dtCorpSN.TableName = "M_CORPORATION_COMMON";

            // A DataSet throws if two tables share a name, so any table left from an earlier run
            // is removed before the new one is added.
            if (exportDs.Tables.Contains("M_CORPORATION_COMMON"))
            { exportDs.Tables.Remove("M_CORPORATION_COMMON"); }

            exportDs.Tables.Add(dtCorpSN);

            // The tables are added in a fixed order: the employer tables first, then the person
            // tables, then VERSION.
            dtCorpMedical.TableName = "M_CORPORATION_MEDICAL";
            if (exportDs.Tables.Contains("M_CORPORATION_MEDICAL"))
            { exportDs.Tables.Remove("M_CORPORATION_MEDICAL"); }
            exportDs.Tables.Add(dtCorpMedical);

            dtCorpSixian.TableName = "M_CORPORATION_SIXIAN";
            if (exportDs.Tables.Contains("M_CORPORATION_SIXIAN"))
            { exportDs.Tables.Remove("M_CORPORATION_SIXIAN"); }
            exportDs.Tables.Add(dtCorpSixian);

            dtCorpSSinfo.TableName = "M_CORPSSINFO";
            if (exportDs.Tables.Contains("M_CORPSSINFO"))
            { exportDs.Tables.Remove("M_CORPSSINFO"); }
            exportDs.Tables.Add(dtCorpSSinfo);

            dtDepartment.TableName = "M_DEPARTMENT";
            if (exportDs.Tables.Contains("M_DEPARTMENT"))
            { exportDs.Tables.Remove("M_DEPARTMENT"); }
            exportDs.Tables.Add(dtDepartment);

            dtCorpOffi.TableName = "M_CORP_OFFI";
            if (exportDs.Tables.Contains("M_CORP_OFFI"))
            { exportDs.Tables.Remove("M_CORP_OFFI"); }
            exportDs.Tables.Add(dtCorpOffi);

            // These lookups need dsPerson to have been filled by a query. The grids only have rows
            // after one, and the checks above stop the export when no employer row is ticked.
            System.Data.DataTable dtPersonCommon = dsPerson.Tables["M_PERSON_COMMON"].Clone();
            System.Data.DataTable dtPersonMedical = dsPerson.Tables["M_PERSON_MEDICAL"].Clone();
            System.Data.DataTable dtPersonSixian = dsPerson.Tables["M_PERSON_SIXIAN"].Clone();
            System.Data.DataTable dtPsnSSinfo = dsPerson.Tables["M_PSNSSINFO"].Clone();
            System.Data.DataTable dtAppointedHospital = dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Clone();
            System.Data.DataTable dtPsnOtherdealinfo = dsPerson.Tables["M_PSNOTHERDEALINFO"].Clone();
            System.Data.DataTable dtPsnOtherhospinfo = dsPerson.Tables["M_PSNOTHERHOSPINFO"].Clone();
            System.Data.DataTable dtPsnSalary = dsPerson.Tables["M_PSNSALARY"].Clone();
            System.Data.DataTable dtPsnYangLaoDangCi = dsPerson.Tables["M_PSNYANGLAODANGCI"].Clone();

            System.Data.DataTable dtPsnCorpOffi = dsPerson.Tables["M_PERSON_OFFI"].Clone();

            System.Data.DataTable dtBankAccountInfo = dsPerson.Tables["M_BANKACCOUNTINFO"].Clone();

            System.Data.DataTable dtPsnContractInfo = dsPerson.Tables["M_PSNCONTRACTINFO"].Clone();

            // People are chosen only by their own tick in the person grid. A ticked person is
            // copied even when their employer's row in the employer grid is not ticked.
            for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
            {
                if (Convert.ToBoolean(c1FlexGridPsn.Rows[i]["SELECTED"]))
                {
                    // PSNSN goes into the filter unquoted as well, so it is compared as a number.
                    DataRow[] drCommon = dsPerson.Tables["M_PERSON_COMMON"].Select(
                                      string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                                      );
                    // At most one row per person is copied from M_PERSON_COMMON, M_PERSON_MEDICAL,
                    // M_PERSON_SIXIAN, M_PSNAPPOINTEDHOSPITAL, M_PSNOTHERDEALINFO and
                    // M_PSNOTHERHOSPINFO. The other person tables copy every matching row.
                    if (drCommon.Length != 0)
                    {
                        dtPersonCommon.Rows.Add(drCommon[0].ItemArray);
                    }

                    DataRow[] drMedical = dsPerson.Tables["M_PERSON_MEDICAL"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    if (drMedical.Length != 0)
                    {
                        dtPersonMedical.Rows.Add(drMedical[0].ItemArray);
                    }

                    DataRow[] drSixian = dsPerson.Tables["M_PERSON_SIXIAN"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    if (drSixian.Length != 0)
                    {
                        dtPersonSixian.Rows.Add(drSixian[0].ItemArray);
                    }

                    DataRow[] drPsnSSinfo = dsPerson.Tables["M_PSNSSINFO"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    for (int ii = 0; ii < drPsnSSinfo.Length; ii++)
                    {
                        dtPsnSSinfo.Rows.Add(drPsnSSinfo[ii].ItemArray);
                    }

                    DataRow[] drAppointedHospital = dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    if (drAppointedHospital.Length != 0)
                    {
                        dtAppointedHospital.Rows.Add(drAppointedHospital[0].ItemArray);
                    }

                    DataRow[] drPsnOtherdealinfo = dsPerson.Tables["M_PSNOTHERDEALINFO"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    if (drPsnOtherdealinfo.Length != 0)
                    {
                        dtPsnOtherdealinfo.Rows.Add(drPsnOtherdealinfo[0].ItemArray);
                    }

                    DataRow[] drPsnOtherhospinfo = dsPerson.Tables["M_PSNOTHERHOSPINFO"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    if (drPsnOtherhospinfo.Length != 0)
                    {
                        dtPsnOtherhospinfo.Rows.Add(drPsnOtherhospinfo[0].ItemArray);
                    }

                    // Salary rows are kept in full, so a person with several salary rows exports
                    // all of them.
                    DataRow[] drPsnSalary = dsPerson.Tables["M_PSNSALARY"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    for (int ii = 0; ii < drPsnSalary.Length; ii++)
                    {
                        dtPsnSalary.Rows.Add((drPsnSalary[ii].ItemArray));
                    }


                    DataRow[] drPsnYangLaoDangCi = dsPerson.Tables["M_PSNYANGLAODANGCI"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    for (int ii = 0; ii < drPsnYangLaoDangCi.Length; ii++)
                    {
                        dtPsnYangLaoDangCi.Rows.Add((drPsnYangLaoDangCi[ii].ItemArray));
                    }

                    DataRow[] drCorpOffi = dsPerson.Tables["M_PERSON_OFFI"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    for (int ii = 0; ii < drCorpOffi.Length; ii++)
                    {
                        dtPsnCorpOffi.Rows.Add((drCorpOffi[ii].ItemArray));
                    }


                    DataRow[] drBankAccountInfo = dsPerson.Tables["M_BANKACCOUNTINFO"].Select(
                      string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                      );
                    for (int ii = 0; ii < drBankAccountInfo.Length; ii++)
                    {
                        dtBankAccountInfo.Rows.Add((drBankAccountInfo[ii].ItemArray));
                    }

                    DataRow[] drPsnContractInfo = dsPerson.Tables["M_PSNCONTRACTINFO"].Select(
                        string.Format("PSNSN = {0}", c1FlexGridPsn.Rows[i]["PSNSN"])
                        );
                    for (int ii = 0; ii < drPsnContractInfo.Length; ii++)
                    {
                        dtPsnContractInfo.Rows.Add((drPsnContractInfo[ii].ItemArray));
                    }
                }

            }

            // M_PSNCONTRACTINFO is added before M_PERSON_COMMON, so it comes first among the
            // person tables in exportDs.
            dtPsnContractInfo.TableName = "M_PSNCONTRACTINFO";

            if (exportDs.Tables.Contains("M_PSNCONTRACTINFO"))
            { exportDs.Tables.Remove("M_PSNCONTRACTINFO"); }

            exportDs.Tables.Add(dtPsnContractInfo);

            dtPersonCommon.TableName = "M_PERSON_COMMON";

            if (exportDs.Tables.Contains("M_PERSON_COMMON"))
            { exportDs.Tables.Remove("M_PERSON_COMMON"); }

            exportDs.Tables.Add(dtPersonCommon);

            dtPersonMedical.TableName = "M_PERSON_MEDICAL";
            if (exportDs.Tables.Contains("M_PERSON_MEDICAL"))
            { exportDs.Tables.Remove("M_PERSON_MEDICAL"); }
            exportDs.Tables.Add(dtPersonMedical);

            dtPersonSixian.TableName = "M_PERSON_SIXIAN";
            if (exportDs.Tables.Contains("M_PERSON_SIXIAN"))
            { exportDs.Tables.Remove("M_PERSON_SIXIAN"); }
            exportDs.Tables.Add(dtPersonSixian);

            dtPsnSSinfo.TableName = "M_PSNSSINFO";
            if (exportDs.Tables.Contains("M_PSNSSINFO"))
            { exportDs.Tables.Remove("M_PSNSSINFO"); }
            exportDs.Tables.Add(dtPsnSSinfo);

            dtAppointedHospital.TableName = "M_PSNAPPOINTEDHOSPITAL";
            if (exportDs.Tables.Contains("M_PSNAPPOINTEDHOSPITAL"))
            { exportDs.Tables.Remove("M_PSNAPPOINTEDHOSPITAL"); }
            exportDs.Tables.Add(dtAppointedHospital);

            dtPsnOtherdealinfo.TableName = "M_PSNOTHERDEALINFO";
            if (exportDs.Tables.Contains("M_PSNOTHERDEALINFO"))
            { exportDs.Tables.Remove("M_PSNOTHERDEALINFO"); }
            exportDs.Tables.Add(dtPsnOtherdealinfo);

            dtPsnOtherhospinfo.TableName = "M_PSNOTHERHOSPINFO";
            if (exportDs.Tables.Contains("M_PSNOTHERHOSPINFO"))
            { exportDs.Tables.Remove("M_PSNOTHERHOSPINFO"); }
            exportDs.Tables.Add(dtPsnOtherhospinfo);

            dtPsnSalary.TableName = "M_PSNSALARY";
            if (exportDs.Tables.Contains("M_PSNSALARY"))
            { exportDs.Tables.Remove("M_PSNSALARY"); }
            exportDs.Tables.Add(dtPsnSalary);

            dtPsnYangLaoDangCi.TableName = "M_PSNYANGLAODANGCI";
            if (exportDs.Tables.Contains("M_PSNYANGLAODANGCI"))
            { exportDs.Tables.Remove("M_PSNYANGLAODANGCI"); }
            exportDs.Tables.Add(dtPsnYangLaoDangCi);

            dtPsnCorpOffi.TableName = "M_PERSON_OFFI";
            if (exportDs.Tables.Contains("M_PERSON_OFFI"))
            { exportDs.Tables.Remove("M_PERSON_OFFI"); }
            exportDs.Tables.Add(dtPsnCorpOffi);

            dtBankAccountInfo.TableName = "M_BANKACCOUNTINFO";
            if (exportDs.Tables.Contains("M_BANKACCOUNTINFO"))
            { exportDs.Tables.Remove("M_BANKACCOUNTINFO"); }
            exportDs.Tables.Add(dtBankAccountInfo);

            // The VERSION table holds one row with the value from Global.GetVersion(), so the file
            // carries the version it was written with.
            System.Data.DataTable dtVersion = new DataTable("VERSION");
            // A column added with only a name has the type string.
            dtVersion.Columns.Add("Version");
            dtVersion.Rows.Add(new object[] { Global.GetVersion() });

            // AcceptChanges marks the version row as unchanged, so it is not serialized as a
            // pending insert.
            dtVersion.AcceptChanges();

            exportDs.Tables.Add(dtVersion);

            try
            {
                // Everything from opening the file to the success message is inside this try
                // block, so an open, compression or serialization error is shown as a message.
                waitWindow.Show("正在导出数据......");

                BinaryFormatter bFormatter = new BinaryFormatter();
                // FileMode.Create truncates an existing file. The save dialog has already asked
                // before overwriting.
                FileStream fileStream = new FileStream(txtFile.Text.Trim(), FileMode.Create);

                // Everything written to c1Z is compressed before it reaches fileStream.
                C1ZStreamWriter c1Z = new C1ZStreamWriter(fileStream);

                // With Binary remoting format the DataSet serializes its rows in binary form
                // rather than as XML inside the BinaryFormatter stream.
                exportDs.RemotingFormat = SerializationFormat.Binary;

                // The whole exportDs, with every table added above including VERSION, is written
                // as one object into the compressing writer.
                bFormatter.Serialize(c1Z, exportDs);
                // The compressing writer is closed before the file stream, so it can finish its
                // output while the file is still open.
                c1Z.Close();
                fileStream.Close();

                waitWindow.Hide();

                // The success box appears first. The log line with the count is added after the
                // user closes the box.
                MessageBox.Show(this, "单位内导出数据成功！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The count is the number of ticked people copied into M_PERSON_COMMON, not the
                // number of grid rows.
                ShowMessage("单位内导出数据结束！" + "共计" + dtPersonCommon.Rows.Count + "条信息！" + "\r");

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // The default cursor is set on both the success path and the failure path.
                this.Cursor = Cursors.Default;
            }
            // This runs after the try block, so the screen is cleared whether the write succeeded
            // or failed, and the user must query again before another export.
            AllClear();
        }

        /// <summary>
        /// Appends to the log box without clearing it. The caller adds "\r" to end each entry.
        /// </summary>
        private void ShowMessage(string message)
        {
            // Text is appended rather than replaced, so the log keeps the entries from earlier
            // exports during the form's lifetime.
            lsvMsg.Text += message;
        }

        /// <summary>
        /// Returns true as soon as one employer row is ticked, and false when the grid has no data
        /// rows.
        /// </summary>
        private bool CheckSelectedCorps()
        {
            // Starts as false, so a grid with no data rows, or with no ticked rows, returns false.
            bool ret = false;

            for (int i = c1FlexGridCorp.Rows.Fixed; i < c1FlexGridCorp.Rows.Count; i++)
            {
                if (Convert.ToBoolean(c1FlexGridCorp.Rows[i]["SELECTED"]))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Closing the form ends this screen. Unsaved query results are discarded with it.
            this.Close();
        }

        /// <summary>
        /// The field starts as null. The constructor body runs after field initializers, so its
        /// assignment replaces this null before Load runs.
        /// </summary>
        DropDownTreeViewForm treeViewForm = null;

        /// <summary>
        /// Keeps the department drop-down tied to the chosen employer. Choosing a new employer
        /// clears the department and reloads the tree for that employer.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is negative when nothing is chosen, for example after the list is
            // cleared, and then SelectedValue cannot be used.
            if (cboCorp.SelectedIndex < 0) { return; }


            // Clearing both Value and Text keeps a department of the previous employer from being
            // sent with the new one. The query checks both properties.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            // Reloads the department tree so it lists only departments of the chosen employer.
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
             
        }

        /// <summary>
        /// Toggling the box ticks or unticks every employer row at once. It does not change rows
        /// that a later query adds, because the query ticks them itself.
        /// </summary>
        private void chkSelectAllCorp_CheckStateChanged(object sender, EventArgs e)
        {
            selectedAllCorp(chkSelectAllCorp.Checked);
        }

        /// <summary>
        /// Same as for employers, applied to the person grid.
        /// </summary>
        private void chkSelectAllPsn_CheckStateChanged(object sender, EventArgs e)
        {
            selectedAllPsn(chkSelectAllPsn.Checked);
        }

        /// <summary>
        /// Sets the SELECTED cell of every data row. Header rows are skipped by starting at Fixed.
        /// </summary>
        private void selectedAllCorp(bool selectedFlag)
        {
            for (int i = c1FlexGridCorp.Rows.Fixed; i < c1FlexGridCorp.Rows.Count; i++)
            {
                c1FlexGridCorp.Rows[i]["SELECTED"] = selectedFlag;
            }
        }

        /// <summary>
        /// Same loop as selectedAllCorp over the person grid. With no data rows the loop body does
        /// not run.
        /// </summary>
        private void selectedAllPsn(bool selectedFlag)
        {
            for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
            {
                c1FlexGridPsn.Rows[i]["SELECTED"] = selectedFlag;
            }
        }



        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose() is called, and false from a finalizer, where
            // managed objects must not be touched. The components container is released only in
            // the first case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form then disposes the child controls and the window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerDataExportForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new C1.Win.C1Input.C1TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.cboDept = new C1.Win.C1Input.C1DropDownControl();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabPageCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.paneCountCorp = new System.Windows.Forms.Panel();
            this.chkSelectAllCorp = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCountCorp = new C1.Win.C1Input.C1TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPagePsn = new System.Windows.Forms.TabPage();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelCountPsn = new System.Windows.Forms.Panel();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.chkSelectAllPsn = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lsvMsg = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabPageCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.paneCountCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCorp)).BeginInit();
            this.tabPagePsn.SuspendLayout();
            this.panelPsnFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelCountPsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdBrowse);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(712, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择导出文件存放路径";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(599, 16);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(90, 30);
            this.cmdBrowse.TabIndex = 3;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.BackColor = System.Drawing.SystemColors.Info;
            this.txtFile.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFile.Location = new System.Drawing.Point(21, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(572, 22);
            this.txtFile.TabIndex = 2;
            this.txtFile.Tag = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtEndDate);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtStartDate);
            this.groupBox2.Controls.Add(this.cboDept);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.txtIDCard);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cboCorp);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(712, 96);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选择单位及部门";
            // 
            // txtEndDate
            // 
            this.txtEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.ClearText = "&Clear";
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 1, 0, 0, 0, 0);
            this.txtEndDate.Calendar.TodayText = "&Today";
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(248, 67);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(123, 21);
            this.txtEndDate.TabIndex = 19;
            this.txtEndDate.Tag = null;
            this.txtEndDate.Value = new System.DateTime(2005, 7, 20, 0, 0, 0, 0);
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(227, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "至";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(25, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "操作时间 从";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartDate
            // 
            this.txtStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.ClearText = "&Clear";
            this.txtStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 1, 0, 0, 0, 0);
            this.txtStartDate.Calendar.TodayText = "&Today";
            this.txtStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.Location = new System.Drawing.Point(100, 67);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(123, 21);
            this.txtStartDate.TabIndex = 18;
            this.txtStartDate.Tag = null;
            this.txtStartDate.Value = new System.DateTime(2005, 7, 20, 0, 0, 0, 0);
            this.txtStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboDept
            // 
            this.cboDept.Location = new System.Drawing.Point(548, 19);
            this.cboDept.Name = "cboDept";
            this.cboDept.Size = new System.Drawing.Size(141, 21);
            this.cboDept.TabIndex = 16;
            this.cboDept.Tag = null;
            this.cboDept.TextDetached = true;
            this.cboDept.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(548, 43);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(141, 21);
            this.txtName.TabIndex = 15;
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(100, 43);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(169, 21);
            this.txtIDCard.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(513, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "姓名";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "公民身份号码";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(489, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "部门名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "单位名称";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(102, 18);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(371, 22);
            this.cboCorp.TabIndex = 8;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 492);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 48);
            this.panel1.TabIndex = 2;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(412, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 30);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(505, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 30);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "导出[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(598, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 30);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 154);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabCtlInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lsvMsg);
            this.splitContainer1.Size = new System.Drawing.Size(712, 338);
            this.splitContainer1.SplitterDistance = 248;
            this.splitContainer1.TabIndex = 3;
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabPageCorp);
            this.tabCtlInfo.Controls.Add(this.tabPagePsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(712, 248);
            this.tabCtlInfo.TabIndex = 12;
            // 
            // tabPageCorp
            // 
            this.tabPageCorp.Controls.Add(this.panelCorpFlex);
            this.tabPageCorp.Controls.Add(this.paneCountCorp);
            this.tabPageCorp.Location = new System.Drawing.Point(4, 22);
            this.tabPageCorp.Name = "tabPageCorp";
            this.tabPageCorp.Size = new System.Drawing.Size(704, 222);
            this.tabPageCorp.TabIndex = 0;
            this.tabPageCorp.Text = "单位基本信息";
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.c1FlexGridCorp);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(704, 192);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 8;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(704, 192);
            this.c1FlexGridCorp.TabIndex = 0;
            // 
            // paneCountCorp
            // 
            this.paneCountCorp.Controls.Add(this.chkSelectAllCorp);
            this.paneCountCorp.Controls.Add(this.label3);
            this.paneCountCorp.Controls.Add(this.txtCountCorp);
            this.paneCountCorp.Controls.Add(this.label5);
            this.paneCountCorp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paneCountCorp.Location = new System.Drawing.Point(0, 192);
            this.paneCountCorp.Name = "paneCountCorp";
            this.paneCountCorp.Size = new System.Drawing.Size(704, 30);
            this.paneCountCorp.TabIndex = 8;
            // 
            // chkSelectAllCorp
            // 
            this.chkSelectAllCorp.AutoSize = true;
            this.chkSelectAllCorp.Checked = true;
            this.chkSelectAllCorp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllCorp.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllCorp.Location = new System.Drawing.Point(624, 8);
            this.chkSelectAllCorp.Name = "chkSelectAllCorp";
            this.chkSelectAllCorp.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllCorp.TabIndex = 8;
            this.chkSelectAllCorp.Text = "全部选择";
            this.chkSelectAllCorp.UseVisualStyleBackColor = true;
            this.chkSelectAllCorp.CheckStateChanged += new System.EventHandler(this.chkSelectAllCorp_CheckStateChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(98, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "个单位";
            // 
            // txtCountCorp
            // 
            this.txtCountCorp.ForeColor = System.Drawing.Color.Red;
            this.txtCountCorp.Location = new System.Drawing.Point(35, 5);
            this.txtCountCorp.Name = "txtCountCorp";
            this.txtCountCorp.Size = new System.Drawing.Size(57, 21);
            this.txtCountCorp.TabIndex = 6;
            this.txtCountCorp.Tag = null;
            this.txtCountCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountCorp.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(13, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "共";
            // 
            // tabPagePsn
            // 
            this.tabPagePsn.Controls.Add(this.panelPsnFlex);
            this.tabPagePsn.Controls.Add(this.panelCountPsn);
            this.tabPagePsn.Location = new System.Drawing.Point(4, 22);
            this.tabPagePsn.Name = "tabPagePsn";
            this.tabPagePsn.Size = new System.Drawing.Size(704, 222);
            this.tabPagePsn.TabIndex = 1;
            this.tabPagePsn.Text = "个人基本信息";
            this.tabPagePsn.Visible = false;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.c1FlexGridPsn);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(704, 192);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 8;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(704, 192);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panelCountPsn
            // 
            this.panelCountPsn.Controls.Add(this.txtCountPsn);
            this.panelCountPsn.Controls.Add(this.chkSelectAllPsn);
            this.panelCountPsn.Controls.Add(this.label2);
            this.panelCountPsn.Controls.Add(this.label1);
            this.panelCountPsn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCountPsn.Location = new System.Drawing.Point(0, 192);
            this.panelCountPsn.Name = "panelCountPsn";
            this.panelCountPsn.Size = new System.Drawing.Size(704, 30);
            this.panelCountPsn.TabIndex = 5;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(41, 6);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Size = new System.Drawing.Size(53, 21);
            this.txtCountPsn.TabIndex = 8;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // chkSelectAllPsn
            // 
            this.chkSelectAllPsn.AutoSize = true;
            this.chkSelectAllPsn.Checked = true;
            this.chkSelectAllPsn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllPsn.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllPsn.Location = new System.Drawing.Point(624, 8);
            this.chkSelectAllPsn.Name = "chkSelectAllPsn";
            this.chkSelectAllPsn.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllPsn.TabIndex = 6;
            this.chkSelectAllPsn.Text = "全部选择";
            this.chkSelectAllPsn.UseVisualStyleBackColor = true;
            this.chkSelectAllPsn.CheckStateChanged += new System.EventHandler(this.chkSelectAllPsn_CheckStateChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(98, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "共";
            // 
            // lsvMsg
            // 
            this.lsvMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvMsg.Location = new System.Drawing.Point(0, 0);
            this.lsvMsg.Name = "lsvMsg";
            this.lsvMsg.Size = new System.Drawing.Size(712, 86);
            this.lsvMsg.TabIndex = 0;
            this.lsvMsg.Text = "";
            // 
            // InnerDataExportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(712, 540);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InnerDataExportForm";
            this.Text = "数据交换——单位内数据导出";
            this.Load += new System.EventHandler(this.InnerDataExportForm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabPageCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.paneCountCorp.ResumeLayout(false);
            this.paneCountCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCorp)).EndInit();
            this.tabPagePsn.ResumeLayout(false);
            this.panelPsnFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelCountPsn.ResumeLayout(false);
            this.panelCountPsn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
