/*
 * Lets an operator pick one of their units, optionally narrow the search by ID number and name,
 * query payment records through BankInfoFacade into a read-only grid, and export that grid to an
 * .xls file through Excel automation. FLAG chooses between two modes. "1" shows non-payable
 * records, and any other value, including null, shows payment-failure records. The mode changes
 * the window titles, which grid columns are visible, the export file name and the export's column
 * layout. The load handler applies the mode once, so FLAG must be set before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    public partial class QueryLossFeeForm : Form
    {
        /// <summary>
        /// Mode switch read by the load, query and export code; only the exact string "1" selects
        /// non-payable mode.
        /// </summary>
        private string flag;
        public string FLAG
        {
            get { return flag; }
            set
            {
                flag= value;
            }
        }
        /// <summary>
        /// One facade instance serves every query the form runs during its lifetime.
        /// </summary>
        private BankInfoFacade bankinfoFacade = new BankInfoFacade();

        public QueryLossFeeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no unit is selected, so a query needs a selected unit.
            if (cboCorp.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "请选择单位！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

  
            // The grid is cleared before the query, so rows from an earlier search are not shown
            // alongside the new results.
            ControlCommon.ClearC1FlexGrid(c1FlexGridPsn);
            // The ID number and name are trimmed, and blank fields are passed as empty strings;
            // FLAG is passed as well, so the same facade call serves both modes.
            DataSet ds = bankinfoFacade.GetZfBackInfoBy(cboCorp.SelectedValue.ToString(),txtQueryIdCard.Text.Trim(),txtQueryName.Text.Trim(),FLAG);
            // Only the first table is used, and only when it has at least one row; a null DataSet,
            // no tables or an empty table all lead to the "no data" message.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ControlCommon.FillGrid(c1FlexGridPsn, ds.Tables[0]);

                // Starts at Rows.Fixed to skip the header rows, and converts each BBRQ cell in
                // place into its display date-time text.
                for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
                {
                    c1FlexGridPsn[i, "BBRQ"] = DataConvert.GetDisplayDatetimeEx(c1FlexGridPsn[i, "BBRQ"]);
                }

                // Autosizing runs after the BBRQ conversion, so column widths fit the converted
                // text rather than the raw values.
                c1FlexGridPsn.AutoSizeCols();
            }
            else
            {
                MessageBox.Show(this, "没有找到符合条件的数据！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Runs on both branches, so the counter always matches what the grid holds after this
            // query.
            SetGridCount();

        }
        private void SetGridCount()
        {
            // Counts data rows only; for example, 11 grid rows with 1 fixed row gives "10".
            txtPsnCount.Text = Convert.ToString(c1FlexGridPsn.Rows.Count - c1FlexGridPsn.Rows.Fixed);
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 清屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            // The form itself is passed, so ClearForm decides which controls are reset.
            ControlCommon.ClearForm(this);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryLossFeeForm_Load(object sender, EventArgs e)
        {
            // Fills cboCorp with the units available to the current operator, showing "Name" and
            // keeping "CorpSN" as the selected value that cmdQuery_Click later passes to the
            // facade.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[]{"CorpSN"},false);
            // In mode "1" the reason column is retitled and the mailing address and postal code
            // columns are hidden; any other FLAG shows them again, matching the 14- versus
            // 16-column layouts that SaveSheet writes.
            if (FLAG == "1")
            {
                this.Text = "不可支付信息查询";
                c1FlexGridPsn.Cols["RZBZNAME"].Caption = "不可支付原因";
                grpInfo.Text = "不可支付信息";
                c1FlexGridPsn.Cols["YJDZ"].Visible = false;
                c1FlexGridPsn.Cols["YZBM"].Visible = false;
            }
            else
            {
                this.Text = "支付失败信息查询";
                c1FlexGridPsn.Cols["RZBZNAME"].Caption = "支付失败原因";
                grpInfo.Text = "支付失败信息";
                c1FlexGridPsn.Cols["YJDZ"].Visible = true;
                c1FlexGridPsn.Cols["YZBM"].Visible = true;
            }
           
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdExport_Click(object sender, EventArgs e)
        {
      
            // When the grid holds only fixed rows, the export stops before Excel is started.
            if (c1FlexGridPsn.Rows.Count == c1FlexGridPsn.Rows.Fixed)
            {
                MessageBox.Show(this, "没有需要导出的数据！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The first column of the unit combo's current row becomes the file name prefix.
            string isdzbm = Convert.ToString(cboCorp.Columns[0].Value);
            // The 14-digit timestamp uses the invariant culture, so the digits do not depend on
            // the machine's locale.
            string currentTime = DateTime.Now.ToString("yyyyMMddHHmmss",
                                             System.Globalization.CultureInfo.InvariantCulture);
            string filename = "";
            if (FLAG == "1")
            {
                 filename = isdzbm + "_不可支付信息_" + currentTime + ".xls";
            }
            else
            {
                 filename = isdzbm + "_支付失败信息_" + currentTime + ".xls";
            }
     
            //设置保存路径
            SaveFileDialog save_dlg = new SaveFileDialog();
            save_dlg.Filter = "数据文件(*.xls)|*.xls";
            save_dlg.FileName = filename;
            // The dialog opens in the configured export folder, and RestoreDirectory puts the
            // process's current directory back after the dialog closes.
            save_dlg.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
            save_dlg.RestoreDirectory = true;
            if (save_dlg.ShowDialog() != DialogResult.OK)
                return;
            //创建excel实例

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // Excel is started here, before the overwrite check, so each early return after this
            // point calls CloseExcel to close the workbook and end the process.
            Microsoft.Office.Interop.Excel.Workbook book = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            //创建sheets实例
            Microsoft.Office.Interop.Excel.Sheets sheets = book.Worksheets;
            //创建sheet实例
            Microsoft.Office.Interop.Excel._Worksheet sheet = (Microsoft.Office.Interop.Excel._Worksheet)sheets.get_Item(1);

            System.IO.FileInfo finfo = new System.IO.FileInfo(save_dlg.FileName);

            // An existing file is deleted first, so SaveAs never meets a file already at that
            // path.
            if (finfo.Exists == true)
            {
                if (MessageBox.Show(this, "文件已经存在，要覆盖吗？", "提示",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    CloseExcel(book, excel);
                    return;
                }
                try
                {
                    // Deleting fails if the file is locked, for example while it is open
                    // elsewhere; the user is then asked to close it.
                    finfo.Delete();
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "请先关闭要保存的文件！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CloseExcel(book, excel);
                    return;
                }
            }

            // SaveSheet writes the header row and every data row; false means an exception stopped
            // it partway.
            bool isExpTable = SaveSheet(c1FlexGridPsn, sheet);
            if (isExpTable)
            {
                try
                {
                    //保存文件
                    Microsoft.Office.Interop.Excel.XlFileFormat xl;
                    double excelVersion;
                    // Excel reports its version as a string such as "14.0", which parses to 14 and
                    // selects xlExcel8; a version below 12, or one that does not parse, selects
                    // xlWorkbookNormal.
                    if (double.TryParse(excel.Version, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out excelVersion) && excelVersion >= 12.0) xl = Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel8; else xl = Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal;
                    book.SaveAs(save_dlg.FileName, xl, null, null, null, null, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
                    MessageBox.Show(this, "导出信息成功！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
             
                }
                catch (Exception)
                {
                    // Any SaveAs failure, locked file or not, is reported as the file still being
                    // open.
                    MessageBox.Show(this, "请先关闭要保存的文件！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
             
                }
                finally
                {
                    //释放资源
                    if (book != null)
                    {
                        // Closes without saving, because the file was already written by SaveAs,
                        // then drops the COM reference.
                        book.Close(false, Type.Missing, Type.Missing);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(book);
                        book = null;
                    }
                  if (excel != null)
                    {
                        // Ends the whole Excel process that owns the window rather than relying on
                        // COM release alone.
                        Kill(excel);
                    }
                }

            }
            else
            {
                MessageBox.Show(this, "导出信息失败！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                 
            }

        }
        /// <summary>
        /// Shared cleanup for the early exits: closes the workbook unsaved, releases its COM
        /// reference, then ends Excel's process.
        /// </summary>
        private static void CloseExcel(Microsoft.Office.Interop.Excel.Workbook book, Microsoft.Office.Interop.Excel.Application excel)
        {
            book.Close(false, Type.Missing, Type.Missing);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(book);
            Kill(excel);
        }
        /// <summary>
        /// Win32 call that returns the thread ID and writes the ID of the process that created the
        /// window into its out parameter.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)] 
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID); 
        /// <summary>
        /// Ends the process behind an Excel Application object. The application's window handle is
        /// mapped to a process ID, and that process is looked up and killed.
        /// </summary>
        public static void Kill(Microsoft.Office.Interop.Excel.Application excel) 
        {  
            //得到EXCEL句柄 IntPtr  
            IntPtr t = new IntPtr(excel.Hwnd);
            // Receives the process ID written by GetWindowThreadProcessId.
            int k = 0; 
            //获取这个EXCEL进程ID
            GetWindowThreadProcessId(t, out k);
            //通过GetProcessById获得进程，然后kill掉这个进程
            System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);
            // Kill is immediate, so any unsaved workbook in that Excel process is discarded;
            // callers save or close their workbook first.
            p.Kill();
        }  
        /// <summary>
        /// 导出EXCEL表格
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private bool SaveSheet(C1.Win.C1FlexGrid.C1FlexGrid flex, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            // Stays true unless any exception is thrown while writing, including one from a row
            // column lookup.
            bool isYes = true;
            try
            {
                C1.Win.C1FlexGrid.RowCollection rows = flex.Rows;
                int f = flex.Cols.Fixed;
                int count = flex.Cols.Count;


                #region 表头

                // Row 1 is the header. Columns 1 to 11 are the same in both modes, and the columns
                // from 12 on depend on FLAG.
                sheet.Cells[1, 1] = "身份证号码";
                sheet.Cells[1, 2] = "姓名";
                sheet.Cells[1, 3] = "证件类型";
                sheet.Cells[1, 4] = "证件号码";
                sheet.Cells[1, 5] = "发放方式";
                sheet.Cells[1, 6] = "代开户银行行号";
                sheet.Cells[1, 7] = "卡折类型";
                sheet.Cells[1, 8] = "代发帐号";
                sheet.Cells[1, 9] = "邮寄方式";
                sheet.Cells[1, 10] = "邮储存折号";
                sheet.Cells[1, 11] = "报表日期";
                // Mode "1" ends at column 14 with the payment amount.
                if (FLAG == "1")
                { 
                    sheet.Cells[1, 12] = "不可支付原因";
                    sheet.Cells[1, 13] = "附言";
                    sheet.Cells[1, 14] = "支付金额";
                }
                else
                {
                    // Other modes add the postal code and address before the amount, ending at
                    // column 16.
                    sheet.Cells[1, 12] = "支付失败原因";
                    sheet.Cells[1, 13] = "附言";
                    sheet.Cells[1, 14] = "邮政编码";
                    sheet.Cells[1, 15] = "邮寄地址";
                    sheet.Cells[1, 16] = "支付金额";
                }
                #endregion

                #region 表体

                // Starts at the header row and is incremented before each write, so the first data
                // row lands on sheet row 2.
                int rowIndex = 1;

                if (FLAG == "1")
                {
                    for (int i = 0; i < flex.Rows.Count - flex.Rows.Fixed; i++)
                    {
                        // The offset of one means sheet data starts at grid row 1, directly under
                        // a single header row.
                        C1.Win.C1FlexGrid.Row row = rows[i + 1];
                        rowIndex++;
                        for (int j = 0; j < count - f; j++)
                        {
                            // Applies Excel's text format "@" to the range written so far, so
                            // values such as long ID numbers stay as text instead of being
                            // converted to numbers.
                            sheet.UsedRange.NumberFormatLocal = "@";
                            sheet.Cells[rowIndex, 1] = row["BZHM"].ToString();
                            sheet.Cells[rowIndex, 2] = row["XM"].ToString();
                            sheet.Cells[rowIndex, 3] = row["ZJLX_NAME"].ToString();
                            sheet.Cells[rowIndex, 4] = row["ZSHM"].ToString();
                            sheet.Cells[rowIndex, 5] = row["FFDD"].ToString();
                            sheet.Cells[rowIndex, 6] = row["KHYH"].ToString();
                            sheet.Cells[rowIndex, 7] = row["KZLX"].ToString();
                            sheet.Cells[rowIndex, 8] = row["KHZH"].ToString();
                            sheet.Cells[rowIndex, 9] = row["YJFS"].ToString();
                            sheet.Cells[rowIndex, 10] = row["YCZH"].ToString();
                            sheet.Cells[rowIndex, 11] = row["BBRQ"].ToString();
                            sheet.Cells[rowIndex, 12] = row["RZBZNAME"].ToString();
                            sheet.Cells[rowIndex, 13] = row["FY"].ToString();
                            sheet.Cells[rowIndex, 14] = row["ZFJE"].ToString();
                     
            

                        }
                    }
                }
                else 
                {
                    // Same loop as mode "1", but it also writes YZBM and YJDZ into columns 14 and
                    // 15.
                    for (int i = 0; i < flex.Rows.Count - flex.Rows.Fixed; i++)
                    {
                        C1.Win.C1FlexGrid.Row row = rows[i + 1];
                        rowIndex++;
                        for (int j = 0; j < count - f; j++)
                        {
                            sheet.UsedRange.NumberFormatLocal = "@";
                            sheet.Cells[rowIndex, 1] = row["BZHM"].ToString();
                            sheet.Cells[rowIndex, 2] = row["XM"].ToString();
                            sheet.Cells[rowIndex, 3] = row["ZJLX_NAME"].ToString();
                            sheet.Cells[rowIndex, 4] = row["ZSHM"].ToString();
                            sheet.Cells[rowIndex, 5] = row["FFDD"].ToString();
                            sheet.Cells[rowIndex, 6] = row["KHYH"].ToString();
                            sheet.Cells[rowIndex, 7] = row["KZLX"].ToString();
                            sheet.Cells[rowIndex, 8] = row["KHZH"].ToString();
                            sheet.Cells[rowIndex, 9] = row["YJFS"].ToString();
                            sheet.Cells[rowIndex, 10] = row["YCZH"].ToString();
                            sheet.Cells[rowIndex, 11] = row["BBRQ"].ToString();
                            sheet.Cells[rowIndex, 12] = row["RZBZNAME"].ToString();
                            sheet.Cells[rowIndex, 13] = row["FY"].ToString();
                            sheet.Cells[rowIndex, 14] = row["YZBM"].ToString();
                            sheet.Cells[rowIndex, 15] = row["YJDZ"].ToString();
                            sheet.Cells[rowIndex, 16] = row["ZFJE"].ToString();

                        }
                    }
                }
                #endregion
            }
            catch
            {
                // Any exception, for example an Excel COM error, makes the method report failure,
                // and the rows already written stay on the sheet.
                isYes = false;
            }
            return isYes;
        }
    }


}
