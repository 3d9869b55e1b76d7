/*
 * Fills a unit list and a collected-or-not filter when the form loads, and refills the department
 * list each time the unit changes. The export button queries contract rows for the chosen unit,
 * department and filter. ExportPrjToExcel then loads the workbook template from the Template
 * folder with NPOI, writes one text-formatted row per record starting at the fourth sheet row,
 * widens the columns to fit, and saves to the path picked in a save dialog. DcExcel fills the same
 * template through Excel automation, asks for its own save path and releases each COM object
 * through NAR. All paths share one wait window and append their progress to the log box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using System.IO;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using C1.C1Excel;
using C1.Win.C1FlexGrid;
using System.Runtime.InteropServices;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 劳动合同Excel数据文件导出界面
    /// </summary>
    public partial class LaborContractExportForm : Form
    {
       
       /// <summary>
       /// P/Invoke for the User32 function that returns the id of the thread that created a window
       /// and writes the owning process id to ID.
       /// </summary>
       [DllImport("User32.dll", CharSet = CharSet.Auto)]   
        public static extern int GetWindowThreadProcessId(IntPtr hwnd,out int ID);   
        

        #region 字段属性区

        /// <summary>
        /// One wait window is shared by form loading and by both export methods; each of them hides
        /// it in a finally block.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Created in the constructor; cboCorp_TextChanged clears this form's tree nodes when the
        /// unit text is emptied.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;

        /// <summary>
        /// Each form instance gets its own facades: commonFacade loads dictionaries at startup,
        /// laborContractFacade supplies the export rows and salaryFacade supplies the department
        /// list.
        /// </summary>
        CommonFacade commonFacade = new CommonFacade();
        LaborContractFacade laborContractFacade = new LaborContractFacade();
        DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        PersonFacade personFacade = new PersonFacade();

        SalaryFacade salaryFacade = new SalaryFacade();

        private XlFileFormat version;

        #endregion

        #region 操作日志
        /// <summary>
        /// Matches ShowMessage, so ExportPrjToExcel can pass the log text through Control.Invoke.
        /// </summary>
        private delegate void edittxtlog(string Msg);
        #endregion

        #region 窗体加载

        public LaborContractExportForm()
        {
            InitializeComponent();
            // Must be set before the unit text can be cleared, because cboCorp_TextChanged
            // dereferences treeViewForm.DropDownTreeView.
            this.treeViewForm = new DropDownTreeViewForm();
        }
              
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void LaborContractExportForm_Load(object sender, EventArgs e)
        {
            // The wait window is shown before the dictionary and unit lookups and is hidden in
            // finally, whether or not they throw.
            waitWindow.Show("正在初始化窗体......");
            try
            {

                string Parameter = "D_SEX";
                // Builds one comma-separated code list,
                // "D_SEX,D_EMPLOYEETYPE,D_POST,D_LABORCONTRACTTYPE,D_CONTRACTCORPTYPE", so every
                // dictionary is requested in a single call; the return value is not kept here.
                Parameter = Parameter + ",D_EMPLOYEETYPE,D_POST,D_LABORCONTRACTTYPE,D_CONTRACTCORPTYPE";
                this.commonFacade.GetDictionaryExtension(Parameter);
                // Units bind by CorpSN and show Name, with the third display column hidden; the
                // department list is loaded by cboCorp_SelectedValueChanged, not here.
                this.cboCorp.DataSource = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.OperatorInfo.AllCorps.Tables[0];
                this.cboCorp.ValueMember = "CorpSN";
                this.cboCorp.DisplayMember = "Name";
                this.cboCorp.Splits[0].DisplayColumns[2].Visible = false;
                this.cboCorp.SelectedIndex = 0;

                // In-memory filter table. Code "" means all, "0" means not collected and "1" means
                // collected; the selected code becomes the third argument of QueryPsnContractInfo.
                System.Data.DataTable dt = new System.Data.DataTable("D_Gather");
                dt.Columns.Add("code");
                dt.Columns.Add("name");
                DataRow row = dt.NewRow();
                row.ItemArray = new object[] { "", "全部" };
                dt.Rows.Add(row);
                row = dt.NewRow();
                row.ItemArray = new object[] { "0", "未采集" };
                dt.Rows.Add(row);
                row = dt.NewRow();
                row.ItemArray = new object[] { "1", "已采集" };
                dt.Rows.Add(row);
                this.cboGather.DataSource = dt;
                this.cboGather.DisplayMember = "NAME";
                this.cboGather.ValueMember = "CODE";
                // Hides the code column so only the name shows, and sizes the name column to its
                // text.
                this.cboGather.Splits[0].DisplayColumns[0].Visible = false;
                cboGather.Splits[0].DisplayColumns[1].AutoSize();
                this.cboGather.SelectedValue = 0;
                
            }
            catch (Exception ex)
            {
                this.waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + ex.Message);
            }
            finally
            {
                this.waitWindow.Hide();
            }
        }
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtLog.Clear();
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                string pErrMsg = string.Empty;

                // A department is optional: with no value, an empty string is sent. A null unit or
                // filter value throws here, and the catch below reports it.
                DataSet ds = laborContractFacade.QueryPsnContractInfo(this.cboCorp.SelectedValue.ToString(), this.cboDept.Value == null ? string.Empty : this.cboDept.Value.ToString(), this.cboGather.SelectedValue.ToString());
                // Stops with a message before any dialog opens when the query returns nothing or
                // an empty first table.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                C1FlexGrid grid = new C1FlexGrid();
                grid.DataSource = ds.Tables[0];
                // Cancel returns before any file is touched; the chosen path is handed to
                // ExportPrjToExcel, which creates or overwrites that file.
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "xlsx";
                dialog.Filter = "Excel(*.xlsx)|*.xlsx";
                dialog.FileName = "劳动合同批量导入采集表.xlsx";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                // On failure ExportPrjToExcel returns false and puts the exception message in
                // pErrMsg, which is shown to the user.
                bool success = this.ExportPrjToExcel(ds, dialog.FileName, out pErrMsg);
                if (success)
                {
                    MessageBox.Show(this, "导出完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(this, "导出失败," + pErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "导出错误！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.waitWindow.Hide();
            }
            finally
            {
                this.waitWindow.Hide();
            }
        }
        /// <summary>
        /// 通过Excel模板导出劳动合同信息
        /// </summary>
        /// <param name="ds"></param>
        public bool DcExcel(DataSet ds)
        {
        
            // Starts an Excel instance through COM; it is released at the end of the try block.
            Application xApp = new Application();
            try
            {
                //打开模板
                string xlsPath = System.Windows.Forms.Application.StartupPath + "\\Template\\劳动合同批量导入采集表.xlsx";
                
                Microsoft.Office.Interop.Excel.Workbooks workbooks = xApp.Workbooks;
                
                // Workbooks.Add with a path creates a new workbook based on the template file, so
                // saving later writes only to the chosen path and leaves the template file as it
                // was.
                Microsoft.Office.Interop.Excel._Workbook xBook = workbooks.Add(xlsPath);
                
                Microsoft.Office.Interop.Excel.Sheets xSheets = xBook.Sheets;
                // COM sheet indexes start at 1, so this is the first sheet.
                Microsoft.Office.Interop.Excel._Worksheet xWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)xSheets[1];
                               
                // This local string hides the version field for the rest of the method.
                string version = xApp.Version;

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "xlsx";
                dialog.Filter = "Excel(*.xlsx)|*.xlsx";
                dialog.FileName = "劳动合同批量导入采集表.xlsx";
                // Returns false when the dialog is cancelled, the path is blank or the first table
                // has no rows.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                string path = dialog.FileName;
                if (string.IsNullOrEmpty(path.Trim()))
                {
                    return false;
                }
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                string strMsg = string.Empty;
                // COM rows are 1-based, so row 4 here is the same sheet row as NPOI's 0-based row
                // 3 in ExportPrjToExcel.
                int startnum = 4;
                int surecount = 0;
                this.waitWindow.Show("开始写入Excel信息......");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Sets the text format before each row is written, so numbers such as identity
                    // card numbers and social security numbers are kept as text and not turned
                    // into numbers or scientific notation. The whole row about to be written is
                    // formatted.
                    ((Microsoft.Office.Interop.Excel.Range)xWorksheet.Rows[startnum]).NumberFormatLocal = "@";
                    xWorksheet.Cells[startnum, 1] = ds.Tables[0].Rows[i]["SSN"].ToString();
                    xWorksheet.Cells[startnum, 2] = ds.Tables[0].Rows[i]["CORPNAME"].ToString();
                    xWorksheet.Cells[startnum, 3] = ds.Tables[0].Rows[i]["IDCard"].ToString();
                    xWorksheet.Cells[startnum, 4] = ds.Tables[0].Rows[i]["NAME"].ToString();
                    xWorksheet.Cells[startnum, 5] = ds.Tables[0].Rows[i]["EMPLOYEETYPENAME"].ToString();
                    xWorksheet.Cells[startnum, 6] = ds.Tables[0].Rows[i]["WORKPOSTNAME"].ToString();
                    xWorksheet.Cells[startnum, 7] = ds.Tables[0].Rows[i]["CONTRACTTYPENAME"].ToString();
                    xWorksheet.Cells[startnum, 8] = ds.Tables[0].Rows[i]["SIGNCONTRACTFLAG"].ToString();
                    xWorksheet.Cells[startnum, 9] = ds.Tables[0].Rows[i]["CONTRACTSALARY"].ToString();
                    string starttime = ds.Tables[0].Rows[i]["CONTRACTSTARTTIME"].ToString();
                    // Expects a yyyyMMdd string and inserts dots to give yyyy.MM.dd. An empty
                    // value gives an empty cell; a non-empty value shorter than 8 characters makes
                    // Substring throw, and the exception leaves the method.
                    xWorksheet.Cells[startnum, 10] = starttime != "" ? starttime.Substring(0, 4) + '.' + starttime.Substring(4, 2) + '.' + starttime.Substring(6, 2) : "";
                    string endtime = ds.Tables[0].Rows[i]["CONTRACTENDTIME"].ToString();
                    xWorksheet.Cells[startnum, 11] = endtime != "" ? endtime.Substring(0, 4) + '.' + endtime.Substring(4, 2) + '.' + endtime.Substring(6, 2) : "";
                    xWorksheet.Cells[startnum, 12] = ds.Tables[0].Rows[i]["EMPLOYERUSCC"].ToString();
                    xWorksheet.Cells[startnum, 13] = ds.Tables[0].Rows[i]["EMPLOYERNAME"].ToString();
                    startnum++; surecount++;
                    // Integer percent of rows done before this one: with 4 rows it reports 0, 25,
                    // 50 and 75, so the loop never reports 100.
                    this.waitWindow.SetProcessPercent(i * 100 / ds.Tables[0].Rows.Count);
                    // ShowMessage appends to the log box on every row, so the log grows with each
                    // exported person.
                    ShowMessage("公民身份号码为" + ds.Tables[0].Rows[i]["IDCard"].ToString() + "，姓名为" + ds.Tables[0].Rows[i]["NAME"].ToString() + "的人员信息导出成功！\r");
                }
                // surecount goes up once per loop pass, so the success count here always equals
                // the total row count.
                ShowMessage(string.Format("{0}人员劳动合同备案信息导出结束！共计{1}条信息！导出成功{2}条\r", cboCorp.SelectedText, ds.Tables[0].Rows.Count.ToString(), surecount.ToString()));
                xWorksheet.Columns.AutoFit();
                // A path ending in ".xls" is saved in the Excel 97-2003 format; any other path is
                // saved as an Open XML workbook.
                XlFileFormat xlFileFormat = path.EndsWith(".xls") ? XlFileFormat.xlExcel8 : XlFileFormat.xlOpenXMLWorkbook;
                xBook.SaveAs(path, xlFileFormat, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                // Releases worksheet, sheets, workbook and workbooks collection in that order,
                // then quits Excel and releases the application object.
                NAR(xWorksheet);
                NAR(xSheets);
                NAR(xBook);
                NAR(workbooks);
                xApp.Quit();
                NAR(xApp);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; the caller sees the Excel or file
                // exception itself.
                throw;
            }
            return true;
        }

        /// Decription: 将指定的对象从进程中移出
        /// <summary>
        /// 将指定的对象从进程中移出
        /// </summary>
        /// <param name="o"></param>
        public static void NAR(Object o)
        {
            try
            {
                // Decrements the runtime-callable wrapper's reference count. Any exception, such
                // as the ArgumentException raised for a non-COM object, is swallowed. Setting o to
                // null changes only this parameter copy; the caller's variable keeps its
                // reference.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch
            {
                o = null;
            }
            finally
            {
                o = null;
            }
        }


        private void ShowMessage(string message)
        {
            // Appends by rebuilding the whole Text value, so it must run on the UI thread that
            // owns txtLog.
            this.txtLog.Text = this.txtLog.Text + message;
        }

        #region 导出Excel（Npoi处理）
        /// <summary>
        /// 导出Excel（Npoi处理）
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="excelPath"></param>
        public bool ExportPrjToExcel(DataSet ds, string excelPath, out string sErrMsg)
        {
            bool result = false;
            sErrMsg = string.Empty;
            // The template name is fixed; the save path chosen by the user only affects where the
            // result is written.
            string xlsPath = System.Windows.Forms.Application.StartupPath + "\\Template\\劳动合同批量导入采集表.xlsx";
            NPOI.SS.UserModel.IWorkbook workbook = null;
            // Path.Combine returns its second argument when that argument is rooted, so with a
            // rooted StartupPath this is simply xlsPath.
            string templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xlsPath);
            // The extension selects the NPOI reader: ".xls" gives HSSF and anything else gives
            // XSSF. The fixed template name ends in ".xlsx", so XSSF is used.
            string fileExtension = Path.GetExtension(templatePath);
            try
            {
                using (FileStream FileStreamer = File.OpenRead(templatePath))
                {
                    if (fileExtension.Equals(".xls"))
                    {
                        workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(FileStreamer);
                    }
                    else
                    {
                        workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(FileStreamer);
                    }
                    // The workbook constructor has already read the template into memory, so the
                    // stream can be closed before any cells are written.
                    FileStreamer.Close();
                    //定义一个单元格格式
                    NPOI.SS.UserModel.IDataFormat df = workbook.CreateDataFormat();
                    // One style object is shared by every written cell. It uses text format "@"
                    // and thin borders on all sides, so long digit strings such as ID numbers stay
                    // text.
                    NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();
                    //这里指定为文本类型
                    cellStyle.DataFormat = df.GetFormat("@");
                    cellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                    cellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                    cellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                    cellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;

                    // The sheet is found by name; if the template has no such sheet, GetSheet
                    // returns null and the next line throws into the catch, which reports the
                    // message.
                    NPOI.SS.UserModel.ISheet sheet = workbook.GetSheet("劳动合同批量导入采集表");
                    // Tells Excel to recompute any template formulas when the file is opened.
                    sheet.ForceFormulaRecalculation = true;
                 
                    NPOI.SS.UserModel.IRow row;
                    NPOI.SS.UserModel.ICell cell = null;
                    int surecount = 0;
                    // Zero-based row 3 is the fourth sheet row; rows 0 to 2 of the template are
                    // left as they are.
                    int startnum = 3;
                    string strMsg = "";
                    this.waitWindow.Show("正在写入数据到Excel......");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Each record creates 14 cells in columns 0 to 13, all styled; column 13
                        // gets the style but no value.
                        row = sheet.CreateRow(startnum);
                        cell = row.CreateCell(0);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["SSN"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(1);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["CORPNAME"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(2);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["IDCARD"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(3);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["NAME"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(4);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["EMPLOYEETYPENAME"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(5);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["WORKPOSTNAME"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(6);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["CONTRACTTYPENAME"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(7);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["SIGNCONTRACTFLAG"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(8);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["CONTRACTSALARY"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(9);
                        string starttime = ds.Tables[0].Rows[i]["CONTRACTSTARTTIME"].ToString();
                        // Same yyyyMMdd-to-dotted conversion as in DcExcel; a short non-empty
                        // value throws, and the catch below turns it into sErrMsg.
                        starttime = starttime != "" ? starttime.Substring(0, 4) + '.' + starttime.Substring(4, 2) + '.' + starttime.Substring(6, 2) : "";
                        cell.SetCellValue(starttime);
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(10);
                        string endtime = ds.Tables[0].Rows[i]["CONTRACTENDTIME"].ToString();
                        endtime = endtime != "" ? endtime.Substring(0, 4) + '.' + endtime.Substring(4, 2) + '.' + endtime.Substring(6, 2) : "";
                        cell.SetCellValue(endtime);
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(11);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["EMPLOYERUSCC"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(12);
                        cell.SetCellValue(ds.Tables[0].Rows[i]["EMPLOYERNAME"].ToString());
                        cell.CellStyle = cellStyle;
                        cell = row.CreateCell(13);
                        cell.CellStyle = cellStyle;
                       
                        surecount++;
                        startnum++;
                        // Per-person lines are collected here and written to the log once, after
                        // the loop.
                        strMsg = strMsg + "公民身份号码为" + ds.Tables[0].Rows[i]["IDCard"].ToString() + "，姓名为" + ds.Tables[0].Rows[i]["NAME"].ToString() + "的人员信息导出成功！\r";
                        this.waitWindow.SetProcessPercent(i * 100 / ds.Tables[0].Rows.Count);
                    }
                    //自动调整列宽
                    try
                    {
                        // Widths are in 1/256 of a character. Each of columns 0 to 12 takes the
                        // larger of its current width and the longest cell's Encoding.Default byte
                        // count plus one. If that encoding uses two bytes per CJK character, a
                        // three-character name counts as 6 bytes, giving width 7 (stored as 1792).
                        // Row 0 is not measured. A missing row makes GetRow return null; the empty
                        // catch then ends the width pass but not the export.
                        for (int columnNum = 0; columnNum <= 12; columnNum++)
                        {
                            int columnWidth = sheet.GetColumnWidth(columnNum) / 256;
                            for (int rowNum = 1; rowNum <= sheet.LastRowNum; rowNum++)
                            {
                                NPOI.SS.UserModel.IRow currentRow = sheet.GetRow(rowNum);
                                NPOI.SS.UserModel.ICell currentCell = currentRow.GetCell(columnNum);
                                if (currentCell != null && currentCell.ToString() != "")
                                {
                                    int length = Encoding.Default.GetBytes(currentCell.ToString()).Length;
                                    if (columnWidth < length + 1)
                                    {
                                        columnWidth = length + 1;
                                    }
                                }
                            }
                            sheet.SetColumnWidth(columnNum, columnWidth * 256);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    //写入操作日志
                    this.Invoke(new edittxtlog(ShowMessage), new object[] { strMsg });
                    // The per-person log was written just above through Invoke, which runs
                    // ShowMessage directly when called on the UI thread; this summary line follows
                    // it.
                    ShowMessage(string.Format("{0}人员劳动合同备案信息导出结束！共计{1}条信息！导出成功{2}条\r", cboCorp.SelectedText, ds.Tables[0].Rows.Count.ToString(), surecount.ToString()));
                    //写入Excel
                    FileStream stream = File.Create(excelPath);
                    // File.Create creates the file or overwrites an existing one; the workbook is
                    // written there and the stream is flushed and closed.
                    workbook.Write(stream);
                    stream.Flush();
                    stream.Close();
                    // result is set before Close; if Close throws, the catch resets it to false.
                    result = true;
                    workbook.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing template, a missing sheet or a bad date string,
                // reaches the caller only as this message.
                sErrMsg = ex.Message.ToString();
                result = false;
            }
            finally
            {
                this.waitWindow.Hide();
            }
            return result;
        }
        #endregion

       
        #region 选择企业

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // A negative index means no unit is selected, so the department list is left
            // unchanged.
            if (this.cboCorp.SelectedIndex < 0)
            {
                return;
            }
            // Departments for the selected unit bind by Id and show Name, with display columns 1
            // and 2 hidden.
            DataSet dsDept = salaryFacade.GetDepartmentInfo(this.cboCorp.SelectedValue.ToString());
            this.cboDept.DataSource = dsDept.Tables[0];
            this.cboDept.ValueMember = "Id";
            this.cboDept.DisplayMember = "Name";
            int recordCount = dsDept.Tables[0].Rows.Count;
            this.cboDept.Splits[0].DisplayColumns[1].Visible = false;
            this.cboDept.Splits[0].DisplayColumns[2].Visible = false;
        }

        //单位名称清空时，同时清除部门控件内容
        private void cboCorp_TextChanged(object sender, EventArgs e)
        {
            // Runs only when the unit text is empty or whitespace; the unit combo, the department
            // text and the tree's nodes are all cleared together.
            if (String.IsNullOrEmpty(this.cboCorp.Text.Trim()))
            {
                ControlCommon.ClearCombo(this.cboCorp);
                this.cboDept.Text = "";
                this.treeViewForm.DropDownTreeView.Nodes.Clear(); //清除下拉树数据
            }
        }

        #endregion
    }
}
