/*
 * Lets an operator pick a corporation, load its pending handcraft claim records for one of four
 * modes, view them in grdExport, write them to a pipe-delimited text file, print them, or roll
 * selected records back. The caller sets FROM_type, or IsGS and Medical_Type, before the form
 * loads; Load compares IsGS and medical_Type at once, so leaving them null makes it throw. Query
 * saves ssn, corpSN and dtExport, and export and print then read those fields. Export and print
 * also check the grid for data rows first, and rollback re-runs the query so the grid shows what
 * is still pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using System.Globalization;

using C1.Win.C1Report;

using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class VALLENORExportHandcraftDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// SSN of the corporation chosen at the last query, read from the combo's "ssn" column;
        /// export uses it in the default file name and the batch id.
        /// </summary>
        private string ssn;
        /// <summary>
        /// Selected value of cboCorp at the last query; export passes it to UpdateExportStatus to
        /// mark the records of that corporation.
        /// </summary>
        private string corpSN;
        /// <summary>
        /// Built and filled by btnQuery_Click and kept in memory; export writes its rows and print
        /// binds its DefaultView, so both see the dates as reformatted by the query.
        /// </summary>
        private DataTable dtExport;
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();
        /// <summary>
        /// One wait window is shared by every handler; each handler that shows it hides it again,
        /// in a finally block or before returning.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Each list is written as-is as the second line of the export file and is split by
        /// GetFieldList, which drops the last character, so every list must end with a trailing
        /// '|'.
        /// </summary>
        private readonly string DIAG_GS_NORMAL_FIELD_LIST = VALLENORExportFieldInfo.GSDIAG_EXP_FILE_FIELD_LIST;
        private readonly string DIAG_GS_INH_FIELD_LIST = VALLENORExportFieldInfo.GSINH_EXP_FILE_FIELD_LIST;
        private readonly string DIAG_SY_NORMAL_FIELD_LIST = VALLENORExportFieldInfo.SYDIAG_TREAT_FILE_FIELD_LIST;
        private readonly string DIAG_SY_INH_FIELD_LIST = VALLENORExportFieldInfo.SYINH_EXP_FILE_FIELD_LIST;
        /// <summary>
        /// Backing field for FROM_type; the setter also derives isGS and medical_Type from it.
        /// </summary>
        private string fROM_type;
        /// <summary>
        /// 0：生育 1：工伤
        /// </summary>
        private string isGS;
        /// <summary>
        /// 类型 11：门诊 21：住院 31：五城市就医住院
        /// </summary>
        private string medical_Type;

        /// <summary>
        /// Only builds the controls; the mode fields stay unset until the caller assigns FROM_type
        /// or IsGS and Medical_Type.
        /// </summary>
        public VALLENORExportHandcraftDataForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
            /// <summary> 
        /// 页面类型
        /// </summary>
        public string FROM_type
        {
            get { return fROM_type; }
            set
            {
                // Codes 1 to 4 each set both isGS and medical_Type and the window title; any other
                // value changes only fROM_type and leaves the other two fields as they were.
                fROM_type = value;
                // For example, FROM_type "2" gives isGS "1" and medical_Type "21"; "3" gives isGS
                // "0" and medical_Type "11".
                if (fROM_type == "1")
                {
                    isGS = "1";
                    medical_Type = "11";
                    this.Text = "工伤门诊报盘";
                }
                else if (fROM_type == "2")
                {
                    isGS = "1";
                    medical_Type = "21";
                    this.Text = "工伤住院报盘";
                }
                else if (fROM_type == "3")
                {
                    isGS = "0";
                    medical_Type = "11";
                    this.Text = "生育门诊报盘";
                }
                else if (fROM_type == "4")
                {
                    isGS = "0";
                    medical_Type = "21";
                    this.Text = "生育住院报盘";
                }
            }
        }
        /// <summary>
        /// 0：生育 1：工伤
        /// </summary>
        public string IsGS
        {
            get { return isGS; }
            set { isGS = value;
            }
        }
        /// <summary>
        /// 类型 11：门诊 21：住院 31：五城市就医住院
        /// </summary>
        public string Medical_Type
        {
            get { return medical_Type; }
            set { medical_Type = value; }
        }
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Only the controls are reset; ssn, corpSN and dtExport keep the values of the last
            // query.
            ControlCommon.ClearCombo(cboCorp);
            cboCorp.Text = "";
            txtNum.Text = "0";
            ControlCommon.ClearC1FlexGrid(grdExport);
            cboCorp.Focus();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportHandcraftDataForm_GS_Load(object sender, EventArgs e)
        {
            // The grid is emptied and the count set to zero before the combo and the dictionaries
            // are loaded.
            ControlCommon.ClearC1FlexGrid(grdExport);
            txtNum.Value = "0";

            // Fills cboCorp with the corporations available to the current operator, passing Name
            // and CorpSN as the column names the combo uses.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            cboCorp.Focus();

            // GetDictionaryExtension takes a comma-separated list of dictionary names, and the
            // result is then indexed by those same names as table names.
            string strExt = "D_INH_TYPE,D_INH_MODE";
            DataSet ds = vallenor_exchangeFacade.GetDictionaryExtension(strExt);
            // The DataMap turns each stored CODE in the column into its NAME for display;
            // SortedList.Add throws on a duplicate key, so a repeated CODE in the dictionary makes
            // Load fail.
            grdExport.Cols["Inh_Type"].DataMap = new SortedList();
            foreach (DataRow dr in ds.Tables["D_INH_TYPE"].Rows)
            {
                grdExport.Cols["Inh_Type"].DataMap.Add(dr["CODE"], dr["NAME"]);
            }
            grdExport.Cols["Inh_Mode"].DataMap = new SortedList();
            foreach (DataRow dr in ds.Tables["D_INH_MODE"].Rows)
            {
                grdExport.Cols["Inh_Mode"].DataMap.Add(dr["CODE"], dr["NAME"]);
            }

            // Each enum is cast to int and then to text, so a branch matches only when that text
            // equals the string stored in isGS or medical_Type.
            if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
            {
                // Work-injury outpatient mode hides the four inpatient columns, and work-injury
                // inpatient mode keeps every column visible.
                if (medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    grdExport.Cols["Inh_In_Date"].Visible = false;
                    grdExport.Cols["Inh_Out_Date"].Visible = false;
                    grdExport.Cols["Inh_Type"].Visible = false;
                    grdExport.Cols["Inh_Mode"].Visible = false;
                }
            }
            // Maternity outpatient mode hides both the fee breakdown columns and all four
            // inpatient columns.
            if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
            {
                grdExport.Cols["WEST_FEE_AMNT"].Visible = false;
                grdExport.Cols["CHINESE_FEE_AMNT"].Visible = false;
                grdExport.Cols["CHECK_FEE_AMNT"].Visible = false;
                grdExport.Cols["CURE_FEE_AMNT"].Visible = false;
                grdExport.Cols["TEST_FEE_AMNT"].Visible = false;
                grdExport.Cols["MATERIAL_FEE_AMNT"].Visible = false;
                grdExport.Cols["OTHER_FEE_AMNT"].Visible = false;
                grdExport.Cols["OTHER_CITY_TYPE_NAME"].Visible = false;
                grdExport.Cols["Inh_In_Date"].Visible = false;
                grdExport.Cols["Inh_Out_Date"].Visible = false;
                grdExport.Cols["Inh_Type"].Visible = false;
                grdExport.Cols["Inh_Mode"].Visible = false;
            }
            // Maternity inpatient mode hides the fee breakdown and Inh_Type but keeps the
            // admission and discharge dates and Inh_Mode.
            if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && !medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
            {
                grdExport.Cols["WEST_FEE_AMNT"].Visible = false;
                grdExport.Cols["CHINESE_FEE_AMNT"].Visible = false;
                grdExport.Cols["CHECK_FEE_AMNT"].Visible = false;
                grdExport.Cols["CURE_FEE_AMNT"].Visible = false;
                grdExport.Cols["TEST_FEE_AMNT"].Visible = false;
                grdExport.Cols["MATERIAL_FEE_AMNT"].Visible = false;
                grdExport.Cols["OTHER_FEE_AMNT"].Visible = false;
                grdExport.Cols["OTHER_CITY_TYPE_NAME"].Visible = false;
                grdExport.Cols["Inh_Type"].Visible = false;
            }

            // Only SelectedColumn stays editable; it is the checkbox column that chkSelectedAll
            // sets and btnCancel_Click reads.
            for (int i = 0; i < grdExport.Cols.Count; i++)
            {
                if (grdExport.Cols[i].Name == "SelectedColumn")
                {
                    grdExport.Cols[i].AllowEditing = true;
                }
                else
                {
                    grdExport.Cols[i].AllowEditing = false;
                }
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string result = "";
            // The count is reset first, so a failed query never leaves the previous total on
            // screen.
            txtNum.Text = "0";
            try
            {
                // A corporation has to be selected, because the "ssn" column and SelectedValue
                // read below come from the selected row.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择报盘单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }

                // Both values are saved in fields so that a later export uses the corporation of
                // this query, even if the combo has changed since.
                ssn = Convert.ToString(cboCorp.Columns["ssn"].Value);
                corpSN = cboCorp.SelectedValue.ToString();

                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                #region 导出表结构查询
                // The four conditions exclude each other, so when isGS holds one of the two enum
                // values exactly one of them builds the empty table for that mode.
                if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    dtExport = new VALLENORHandcraftDataTableInfo().CreateGSNormalHandcraftExportDataTable();
                }
                if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && !medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    dtExport = new VALLENORHandcraftDataTableInfo().CreateGSInHHandcraftExportDataTable();
                }
                if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    dtExport = new VALLENORHandcraftDataTableInfo().CreateSYNormalHandcraftExportDataTable();
                }
                if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && !medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    dtExport = new VALLENORHandcraftDataTableInfo().CreateSYInHHandcraftExportDataTable();
                }
                #endregion

                // Outpatient passes medical_Type itself; any other mode passes the InHospital and
                // FamilyBed codes joined by a comma, so an inpatient query covers both kinds.
                string med_type = medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()) ? medical_Type : System.Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString() + "," +
                System.Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString(); ;
                // This call fills the table built above through its ref parameter.
                vallenor_exchangeFacade.MakeDialogHandcraftExportData(string.Empty, cboCorp.SelectedValue.ToString(), OperatorInfo.CorpSn, AppVersionInfo.App_info, IsGS, med_type, ref dtExport);

                if (!string.IsNullOrEmpty(result))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // After the message the method goes on: the loop does nothing, FillGrid gets the
                // empty table, and the count shows 0.
                if (dtExport.Rows.Count == 0)
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有查询到需要报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.ClearC1FlexGrid(grdExport);
                    cboCorp.Focus();
                }

                // Each row's date columns are rewritten in place for display; inpatient rows also
                // convert the admission and discharge dates, and work-injury inpatient rows
                // convert First_IN_DATE too.
                for (int i = 0; i < dtExport.Rows.Count; i++)
                {
                    if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
                    {
                        if (medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                        {
                            dtExport.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["REPORT_DATE"]);
                            dtExport.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["INPUT_DATE"]);
                            dtExport.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["FEE_DATE"]);
                        }
                        else
                        {
                            dtExport.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["REPORT_DATE"]);
                            dtExport.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["INPUT_DATE"]);
                            dtExport.Rows[i]["Inh_In_Date"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["Inh_In_Date"]);
                            dtExport.Rows[i]["Inh_Out_Date"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["Inh_Out_Date"]);
                            dtExport.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["FEE_DATE"]);
                            dtExport.Rows[i]["First_IN_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["First_IN_DATE"]);
                        }
                    }
                    else
                    {
                        if (medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                        {
                            dtExport.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["REPORT_DATE"]);
                            dtExport.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["INPUT_DATE"]);
                            dtExport.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["FEE_DATE"]);
                        }
                        else
                        {
                            dtExport.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["REPORT_DATE"]);
                            dtExport.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["INPUT_DATE"]);
                            dtExport.Rows[i]["Inh_In_Date"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["Inh_In_Date"]);
                            dtExport.Rows[i]["Inh_Out_Date"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["Inh_Out_Date"]);
                            dtExport.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(dtExport.Rows[i]["FEE_DATE"]);
                        }
                    }
                }

                // The grid shows dtExport as it stands after the date rewrite, and the count is
                // its number of rows.
                ControlCommon.FillGrid(grdExport, dtExport);
                txtNum.Text = Convert.ToString(dtExport.Rows.Count);
            }
            catch (Exception ex)
            {
                // Any failure, such as a facade call or a missing column, is shown as a message,
                // and the grid keeps whatever it held before.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early returns inside the try, so the wait
                // window and the cursor are always restored.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 报盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            string result = "";
            // A grid whose row count equals its fixed header rows holds no data, so nothing is
            // exported.
            if ((grdExport.Rows.Count == grdExport.Rows.Fixed))
            {
                MessageBox.Show(this, "没有需要报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The invariant culture keeps the digits plain and the calendar Gregorian;
                // exportDate is also passed to UpdateExportStatus later.
                string exportDate = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                string exportTime = DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture);
                string defaultFileName = string.Empty;
                // Server time, used only in the batch id, so every row of one file carries the
                // same server-based batch value.
                string serverDateTime = new CommonFacade().GetSysdate();

                //门诊
                if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    // File names take the form ssn_yyyyMMdd_HHmmss plus a suffix for the mode; for
                    // example, ssn "A1" gives "A1_<date>_<time>GSMZSGBX.txt".
                    defaultFileName = ssn + "_" + exportDate + "_" + exportTime + "GSMZSGBX.txt";
                }
                if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()))
                {
                    defaultFileName = ssn + "_" + exportDate + "_" + exportTime + "GSZYSGBX.txt";
                }
                if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                {
                    defaultFileName = ssn + "_" + exportDate + "_" + exportTime + "SYMZSGBX.txt";
                }
                if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()))
                {
                    defaultFileName = ssn + "_" + exportDate + "_" + exportTime + "SYZYSGBX.txt";
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;

                // Creates the export folder if it does not exist, so the dialog can open in it.
                if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
                }

                saveFileDialog.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
                saveFileDialog.FileName = defaultFileName;

                // If the user cancels, no file is written and the status is not updated; the
                // finally block still restores the UI.
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    waitWindow.Show("正在导出数据......");

                    FileStream fileStream;
                    // SaveFileDialog.OpenFile opens the file the user chose for writing, and the
                    // result is cast to FileStream for ExportFileManager.
                    fileStream = (FileStream)saveFileDialog.OpenFile();

                    #region 导出报盘数据
                    string[] arrFields;
                    // The header is two lines: "rowCount,fieldCount" and then the raw field list.
                    // For example, 12 rows and 30 fields give "12,30".
                    if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))////工伤门诊诊断结算信息数据导出
                    {
                        arrFields = GetFieldList(DIAG_GS_NORMAL_FIELD_LIST);
                        ExportFileManager.AddText(fileStream, dtExport.Rows.Count + "," + arrFields.Length);
                        ExportFileManager.AddText(fileStream, "\r\n");
                        ExportFileManager.AddText(fileStream, DIAG_GS_NORMAL_FIELD_LIST);
                    }
                    else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()))////工伤住院诊断结算信息数据导出
                    {
                        arrFields = GetFieldList(DIAG_GS_INH_FIELD_LIST);
                        ExportFileManager.AddText(fileStream, dtExport.Rows.Count + "," + arrFields.Length);
                        ExportFileManager.AddText(fileStream, "\r\n");
                        ExportFileManager.AddText(fileStream, DIAG_GS_INH_FIELD_LIST);
                    }
                    else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(System.Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))///生育门诊诊断结算信息数据导出
                    {
                        arrFields = GetFieldList(DIAG_SY_NORMAL_FIELD_LIST);
                        ExportFileManager.AddText(fileStream, dtExport.Rows.Count + "," + arrFields.Length);
                        ExportFileManager.AddText(fileStream, "\r\n");
                        ExportFileManager.AddText(fileStream, DIAG_SY_NORMAL_FIELD_LIST);
                    }
                    else /////生育住院诊断结算信息数据导出
                    {
                        // The else branch takes any mode the three checks above did not match.
                        arrFields = GetFieldList(DIAG_SY_INH_FIELD_LIST);
                        ExportFileManager.AddText(fileStream, dtExport.Rows.Count + "," + arrFields.Length);
                        ExportFileManager.AddText(fileStream, "\r\n");
                        ExportFileManager.AddText(fileStream, DIAG_SY_INH_FIELD_LIST);
                    }

                    // The batch id is the SSN and the server time string joined with no separator.
                    string exportBatchId = string.Format("{0}{1}", ssn, serverDateTime);

                    // One builder is reused for every row and emptied after each write.
                    StringBuilder line = new StringBuilder();
                    foreach (DataRow r in dtExport.Rows)
                    {
                        // Each row starts with a line break, so the last line of the file has no
                        // newline after it.
                        ExportFileManager.AddText(fileStream, "\r\n");
                        for (int col = 0; col < arrFields.Length; col++)
                        {
                            // VER_ID and BP_ID are matched without regard to case and filled with
                            // the version constant and the batch id; any other field comes from
                            // the row, or is left empty if dtExport has no such column.
                            if (arrFields[col].ToUpper() == "VER_ID")
                            {
                                line.Append(VALLENORExportFieldInfo.VER_ID).Append("|");
                            }
                            else if (arrFields[col].ToUpper() == "BP_ID")
                            {
                                line.Append(exportBatchId).Append("|");
                            }
                            else
                            {
                                // Every value is followed by '|', so fields [VER_ID, BP_ID, NAME]
                                // produce "<ver>|<batch>|<name>|", the same trailing form the
                                // header uses.
                                line.Append(r.Table.Columns.Contains(arrFields[col]) ? r[arrFields[col]] : string.Empty).Append("|");
                            }
                        }
                        ExportFileManager.AddText(fileStream, line.ToString());
                        line.Remove(0, line.Length);
                    }
                    // The file is closed before the status update, so the data is on disk before
                    // the records are marked as exported.
                    fileStream.Close();
                    #endregion

                    //更新报盘状态
                    vallenor_exchangeFacade.UpdateExportStatus((List<string>)null,
                    corpSN, exportDate, medical_Type, isGS);

                    if (!string.IsNullOrEmpty(result))
                    {
                        waitWindow.Hide();
                        MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Printing is offered here while the grid still holds the rows, because
                    // btnPrint_Click refuses to run on a grid with no data rows.
                    if (MessageBox.Show(this, "报盘成功！是否打印《北京市基本医疗保险手工报销费用明细表》？",
                        "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        btnPrint_Click(sender, e);
                    }

                    // The grid is cleared only after the optional print, so the export, print and
                    // rollback checks need a new query before they run again.
                    ControlCommon.ClearC1FlexGrid(this.grdExport);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 切分字符串
        /// </summary>
        /// <param name="p_sFields"></param>
        /// <returns></returns>
        private string[] GetFieldList(string p_sFields)
        {
            // Drops the trailing separator and splits the rest; "A|B|C|" gives ["A","B","C"]. An
            // empty input makes Substring throw, and a list with no trailing '|' loses its last
            // character.
            string sFieldList = p_sFields.Substring(0, p_sFields.Length - 1);
            return sFieldList.Split('|');
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The same data-row check as export; the printed data is dtExport, not the grid.
            if ((grdExport.Rows.Count == grdExport.Rows.Fixed))
            {
                MessageBox.Show(this, "没有需要打印的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            waitWindow.Show("正在准备打印数据，请稍候......");

            PrintCommonForm client_Form = null;
            // The template is read from the Template folder under the program's startup path.
            string templateFileName = System.Windows.Forms.Application.StartupPath + "\\Template\\HAND_DETAIL_VALLENOR.xml";
            string sectionName = string.Empty;
            // Only isGS picks the section, so outpatient and inpatient records of one type share
            // the same report section.
            if (IsGS.Equals(System.Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
            {
                sectionName = "HAND_DETAIL_GS";
            }
            else
            {
                sectionName = "HAND_DETAIL_SY";
            }

            client_Form = new PrintCommonForm();
            client_Form.Report.Load(templateFileName, sectionName);

            // Binds the whole table through its default view, so every queried row is printed
            // whether or not its checkbox is ticked.
            client_Form.Report.DataSource.Recordset = dtExport.DefaultView;

            client_Form.PrintPreview.Document = client_Form.Report.Document;
            waitWindow.Hide();
            // Shows a non-modal preview, so this handler returns at once and the export handler
            // goes on to clear the grid.
            client_Form.Show();
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Matches the typed text against the SSN, Name and OrgCode columns of the combo on
            // each key release.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // Starts at Rows.Fixed to skip the header rows and sets the checkbox of every data row
            // to the state of chkSelectedAll.
            for (int i = grdExport.Rows.Fixed; i < grdExport.Rows.Count; i++)
            {
                grdExport[i, "SelectedColumn"] = chkSelectedAll.Checked;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (grdExport.Rows.Count == grdExport.Rows.Fixed)
            {
                MessageBox.Show(this, "没有单据，请先进行查询", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Collects the SN value of each row whose SelectedColumn checkbox is ticked.
            List<string> refSnList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExport);

            if (refSnList.Count == 0)
            {
                MessageBox.Show(this, "请选择回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string result = "";

            // Answering No returns before the try block, so nothing is changed and no re-query
            // runs.
            if (MessageBox.Show(this, "是否确认将选中的审批单进行回退操作？", "提示", MessageBoxButtons.YesNo
                , MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在操作数据......");

                // Sends only the collected SN values to MakeApproveBack.
                vallenor_exchangeFacade.MakeApproveBack(refSnList);////保存数据库

                if (!string.IsNullOrEmpty(result))
                {
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show(this, "回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Re-queries the corporation in the combo on every path after the try, including
                // when MakeApproveBack throws; with no catch here, that exception still leaves
                // this handler once the re-query is done. btnQuery_Click does not use its
                // arguments, so passing null is harmless.
                btnQuery_Click(null, null);

                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

    }
}
