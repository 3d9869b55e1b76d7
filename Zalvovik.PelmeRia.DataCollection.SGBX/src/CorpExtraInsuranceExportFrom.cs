/*
 * Lets the user pick a corporation and a year, loads that corporation's unexported supplementary
 * insurance records into a grid, writes them to a pipe-delimited text file, marks them exported
 * and can print them through a report template. The Load handler must run first: it fills the
 * corporation combo and creates dtExport, which the query refills and the export and print
 * handlers read. The query also stores ssn, corpSN and queryYear, so the file name and the status
 * update use the values from the last query, not what the combo shows when Export is pressed.
 * Export and Print both refuse to run while the grid holds only its fixed header row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using System.IO;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class CorpExtraInsuranceExportFrom : Form
    {
        /// <summary>
        /// One wait window is shared by the handlers; the query and export handlers hide it in
        /// their finally blocks, so it also closes on an early return or an exception.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        CorpExtraInsuranceFacade corpExtra = new CorpExtraInsuranceFacade();
        private string ssn;
        private string corpSN;
        private string queryYear;
        /// <summary>
        /// Written as-is as the second line of the export file; its content comes from
        /// ExportFieldInfo.
        /// </summary>
        string CorpExtraInsurance_FILE_FIELD_LIST = ExportFieldInfo.CorpExtraInsurance_FILE_FIELD_LIST;
        /// <summary>
        /// Column names read from each DataRow, in this order; every entry ends with '|', and
        /// GetFieldList drops the last one before splitting, which gives six names.
        /// </summary>
        string CorpExtraInsurance_DATATABLE_FIELD_LIST = "UNIT_CODE|MEDIGAP_YEAR|ID_CARD|PER_NAME|FEE_AMNT|REMARK|";
        private DataTable dtExport;

        //**********************************************************************
        //* 函数名   : CorpExtraInsuranceExportFrom
        //* 功能   : 生成单位补充保险报盘文件窗口
        //* 输入参数 :无
        //*返回值 : 生成单位补充保险报盘文件窗口
        //**********************************************************************
        public CorpExtraInsuranceExportFrom()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {           
            txtNum.Text = "0";
            try
            {
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择报盘单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtYear.Text.Trim()))
                {
                    MessageBox.Show(this, "请选择单位补充保险年度!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtYear.Focus();
                    return;
                }
                // Only the text length is checked, so four characters are required, which matches
                // the four-digit year the Load handler puts here.
                if (txtYear.Text.ToString().Length != 4)
                {
                    MessageBox.Show(this, "请录入正确单位补充保险年度。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(txtYear);
                    return;
                }


                // Captured before the query runs and read later by btnExport for the file name and
                // the status update.
                ssn = Convert.ToString(cboCorp.Columns["ssn"].Value);

                corpSN = cboCorp.SelectedValue.ToString();

                queryYear = txtYear.Text;

                // Needs the table created in Load; it is then passed by ref, so the facade can
                // fill it or assign a new table.
                dtExport.Rows.Clear();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");               

                corpExtra.GetCorpExtraExport(cboCorp.SelectedValue.ToString(), txtYear.Text, ref dtExport);
                          
                // With no rows the grid is cleared as well, which keeps Export and Print blocked
                // by their row-count check.
                if (dtExport.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到需要报盘单位补充保险信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.ClearC1FlexGrid(grdExport);
                    cboCorp.Focus();
                    return;
                }
                else
                {
                    ControlCommon.FillGrid(grdExport, dtExport);
                }

                txtNum.Text = Convert.ToString(dtExport.Rows.Count);
               
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        //**********************************************************************
        //* 函数名  : CorpExtraInsuranceExportFrom_Load
        //* 功能   : 生成单位补充保险报盘文件窗口加载方法
        //* 输入参数 : 窗体
        //* 返回值：无
        //**********************************************************************
        private void CorpExtraInsuranceExportFrom_Load(object sender, EventArgs e)
        {
            // Defaults to the year before the current one, four digits long, so btnQuery's length
            // check passes without typing.
            txtYear.Text = (DateTime.Now.Year - 1).ToString();
            // One fixed header row and no data rows is the empty state that Export and Print test
            // for.
            grdExport.Rows.Fixed = 1;
            grdExport.Rows.Count = 1;
            txtNum.Text = "0";            
            // With seven arguments ending in a bool, C# prefers the overload that needs no default
            // filled in, so this binds to the seven-parameter version: true becomes Is9000, and
            // onlyNormal is set to true there.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" },true);
            dtExport = new CorpExtraInsuranceTableInfo().CreateCorpExtraDataTable();
            cboCorp.Focus();
        }
        /// <summary>
        /// Drops the last character, expected to be a trailing '|', then splits on '|'; "A|B|"
        /// becomes "A|B" and then {"A","B"}. An empty input makes Substring throw.
        /// </summary>
        private string[] GetFieldList(string p_sFields)
        {
            string s_temp = p_sFields.Substring(0, p_sFields.Length - 1);
            string[] s_fieldList = s_temp.Split('|');
            return s_fieldList;
        }

        //**********************************************************************
        //*函数名  :btnExport_Click
        //* 功能: 生成单位补充保险报盘方法
        //*输入参数:对象
        //* 返回值:
        //***********************************************************************
        private void btnExport_Click(object sender, EventArgs e)
        {
            string partfile = "";

            // Rows.Count equal to Rows.Fixed means only the header row is left: before any query,
            // after an empty query, or after an export has reset the grid.
            if (this.grdExport.Rows.Count == this.grdExport.Rows.Fixed)
            {
                MessageBox.Show(this, "没有需要报盘的单位补充保险信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            try
            {
                string strCurDate = DateTime.Now.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture);
                string strCurTime = DateTime.Now.ToString("HHmmss",
                                System.Globalization.CultureInfo.InvariantCulture);
                string sfilename;

                // The name has the form ssn_yyyyMMdd_HHmmssdwbc.txt, using the ssn column of the
                // corporation chosen at the last query; the same date string is passed to the
                // status update.
                sfilename = ssn + "_" + strCurDate + "_" + strCurTime + "dwbc.txt";

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
                }
                saveFileDialog.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
                saveFileDialog.FileName = sfilename;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    waitWindow.Show("正在导出数据......");

                   
                    FileStream dbfFile = (FileStream)saveFileDialog.OpenFile();

                    //字段列表
                    string[] sFieldList;
                    sFieldList = GetFieldList(CorpExtraInsurance_DATATABLE_FIELD_LIST);
                    // First line is the record count and the field count; three rows with the six
                    // data fields give "3,6".
                    ExportFileManager.AddText(dbfFile, dtExport.Rows.Count + "," + sFieldList.Length);
                    ExportFileManager.AddText(dbfFile, "\r\n");

                    ExportFileManager.AddText(dbfFile, CorpExtraInsurance_FILE_FIELD_LIST);
                    System.Text.StringBuilder strLine = new System.Text.StringBuilder();
                    // Each record is preceded by a line break rather than followed by one, so the
                    // file ends without a newline; every value, the last included, is followed by
                    // '|', so a six-field row holds six pipes.
                    foreach (DataRow dr in dtExport.Rows)
                    {
                        ExportFileManager.AddText(dbfFile, "\r\n");
                        for (int j = 0; j < sFieldList.Length; j++)
                        {
                            strLine.Append(dr[sFieldList[j]]).Append("|");
                        }
                        ExportFileManager.AddText(dbfFile, strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                    }

                    dbfFile.Close();

                    //更新报盘标识
                    corpExtra.UpdateExportStatus(null, corpSN, queryYear, strCurDate);

                    if (!string.IsNullOrEmpty(partfile))
                    {
                        waitWindow.Hide();
                        MessageBox.Show(this, partfile, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // Printing is offered before the grid is reset below, because btnPrint
                        // refuses to run once only the fixed row remains.
                        if (MessageBox.Show(this, "报盘成功！是否打印《城镇职工单位补充医疗保险统计表》？", "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                        
                            btnPrint_Click(sender, e);
                        }
                    }
                    // Resetting to the header row blocks a second export or print of the same data
                    // until another query runs.
                    grdExport.Rows.Count = grdExport.Rows.Fixed;
                }
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        //btnPrint_Click
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.grdExport.Rows.Count == grdExport.Rows.Fixed)
            {
                MessageBox.Show(this, "没有需要打印的单位补充保险信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            //输出打印
            waitWindow.Show("正在准备打印数据，请稍候......");
            PrintCommonForm frmPrintForm = new PrintCommonForm();
            // The template is read from a Template folder under the application's startup path,
            // and the report of that name is bound to dtExport, the rows of the last query.
            string strPrintFile = Application.StartupPath + @"\Template\" + "CORPEXTRAINSURANCE_DETAIL" + ".xml";                       
            frmPrintForm.Report.Load(strPrintFile, "CORPEXTRAINSURANCE_DETAIL");
            frmPrintForm.Report.DataSource.Recordset = dtExport;
            frmPrintForm.PrintPreview.Document = frmPrintForm.Report.Document;
            waitWindow.Hide();
            frmPrintForm.Show();
        }
    }
}
