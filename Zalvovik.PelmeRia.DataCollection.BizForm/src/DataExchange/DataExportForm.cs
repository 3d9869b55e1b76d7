/*
 * Lets an operator pick a reporting unit, query the records waiting to be exported (new, or a
 * repeat within a date range), and tick rows in four grids: unit, new persons, increases and
 * decreases. Export then writes the ticked rows as XML, packs that XML into the chosen .dat file
 * and deletes the XML. In new mode it also stamps the exported records and drops them from the
 * grids. btnQuery_Click fills expRecordInfoDataSet, which btnExport_Click reads, so a query must
 * come first; Export and Print stay disabled until a query returns rows. Changing the unit or the
 * mode clears the grids and disables Export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using C1.Win.C1FlexGrid;
using C1.Win.C1Preview;
using C1.Win.C1Report;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using System.Xml;
using System.IO;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 数据报盘窗体
    /// </summary>
    public partial class DataExportForm : Form
    {
        #region 全局变量
        CorpFacade corpFacade = new CorpFacade();
        CommonFacade commonFacade = new CommonFacade();
        PersonFacade personFacade = new PersonFacade();
        /// <summary>
        /// Serves the query, the server-side hospital check, the record stamping and the report
        /// data used by Print.
        /// </summary>
        DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        /// <summary>
        /// Shown during query, export and report preparation; each of those paths hides it again in
        /// a finally block.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Both hold dates as yyyyMMdd, built by stripping the dashes from the "yyyy-MM-dd" text of
        /// the date pickers. They are assigned only when a query runs in repeat mode, and are never
        /// reset, so a later new-mode query or print passes on whatever the last repeat query
        /// stored (empty if there was none).
        /// </summary>
        string beginDate = string.Empty;
        string endDate = string.Empty;

        /// <summary>
        /// 报盘单位表字段
        /// </summary>
       private readonly string[] sExportFieldCorp = new string[] { "SSN", "NAME", "ORGCODE", "FEEAREACODE", "ADDRESS", "ZIP", "SHORTNAME", "DELEGATENAME", "FEEMANAGER", "FEEMANAGERDEPT", "FEEMANAGERTEL", "FAX", "URL", "EMAIL", "CORPTYPE", "BELONG", "LICENSEDDATE" };

        /// <summary>
        /// 报盘人员表字段
        /// </summary>
        private readonly string[] sExportFieldPerson = new string[] { "BATCHSN","IDCARD", "NAME", "SEX",
                                                        "BIRTH", "NATION",
                                                        "RESIDENT", 
                                                        "RESIDENTADDR",
                                                        "RESIDENTZIP", 
                                                        "ADDRESS", 
                                                        "ZIP", "TEL", 
                                                        "CELLPHONE", 
                                                        "LINKMAN", 
                                                        "LINKMANTEL",
                                                        "FEEPSNTYPE", 
                                                        "MEDPSNTYPE", 
                                                        "COUNTRYREGION", 
                                                        "SPEID", 
                                                        "SPECODE", 
                                                        "PSNFEEREASON", 
                                                        "HOSP_1", 
                                                        "HOSP_2", 
                                                        "HOSP_3", 
                                                        "HOSP_4", 
                                                        "HOSP_5", 
                                                        "SOCIALIZED_STREET", 
                                                        "PHOTO",
                                                        "DEPUTYBANK",
                                                        "DEPUTYBANKACCOUNT"};

        /// <summary>
        /// Matches sExportFieldPerson entry by entry (30 names each) and differs only where the
        /// table column has another name: COUNTRY for COUNTRYREGION and CHGREASON for PSNFEEREASON.
        /// The two arrays are passed together to ExportFileManager.WriteElementXmlString, so an
        /// edit to one must keep position and length in step with the other.
        /// </summary>
        private readonly string[] sExportFieldPersonInDataTable = new string[] {"BATCHSN", "IDCARD", "NAME", "SEX",
                                                       "BIRTH", "NATION",
                                                       "RESIDENT",
                                                       "RESIDENTADDR",
                                                       "RESIDENTZIP",
                                                       "ADDRESS",
                                                       "ZIP", "TEL",
                                                       "CELLPHONE",
                                                       "LINKMAN",
                                                       "LINKMANTEL",
                                                       "FEEPSNTYPE",
                                                       "MEDPSNTYPE",
                                                       "COUNTRY",
                                                       "SPEID",
                                                       "SPECODE",
                                                       "CHGREASON",
                                                       "HOSP_1",
                                                       "HOSP_2",
                                                       "HOSP_3",
                                                       "HOSP_4",
                                                       "HOSP_5",
                                                       "SOCIALIZED_STREET",
                                                       "PHOTO",
                                                       "DEPUTYBANK",
                                                       "DEPUTYBANKACCOUNT"};
        /// <summary>
        /// 报盘人员增加字段
        /// </summary>
        private readonly string[] sExoprtFieldPersonIncrease = new string[] { "IDCARD", "NAME", "SEX",
                                                                    "BIRTH", "NATION",
                                                                    "CHGTYPE",
                                                                    "PSNFEEREASON",
                                                                    "MEDPSNTYPE"};
        /// <summary>
        /// Pairs with sExoprtFieldPersonIncrease position by position; CHG_TYPE and CHGREASON are
        /// the table names behind CHGTYPE and PSNFEEREASON.
        /// </summary>
        private readonly string[] sExoprtFieldPersonIncreaseInDataTable = new string[] {"IDCARD", "NAME", "SEX",
                                                                    "BIRTH", "NATION",
                                                                    "CHG_TYPE",
                                                                    "CHGREASON",
                                                                    "MEDPSNTYPE"};

        /// <summary>
        /// 报盘人员减员字段
        /// </summary>
        private readonly string[] sExoprtFieldPersonDecrease = new string[] { "IDCARD", "NAME", "SEX",
                                                                    "BIRTH", "NATION",
                                                                    "CHGTYPE",
                                                                    "PSNFEEREASON",
                                                                    "MEDPSNTYPE"};

        /// <summary>
        /// Same pairing as the increase arrays; decreases are written with the same eight fields.
        /// </summary>
        private readonly string[] sExoprtFieldPersonDecreaseInDataTable = new string[] {"IDCARD", "NAME", "SEX",
                                                                    "BIRTH", "NATION",
                                                                    "CHG_TYPE",
                                                                    "CHGREASON",
                                                                    "MEDPSNTYPE"};
        /// <summary>
        /// 查找选择，导出前的数据集信息
        /// </summary>
        DataSet expRecordInfoDataSet = null;
        #endregion
        private const int SequendeIdMaxLength = 5;

        public DataExportForm()
        {
            // Creates the controls and wires every event handler named in the designer part,
            // including Load and KeyDown.
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form for a first query: fills the unit list, picks new-mode defaults and
        /// keeps Export and Print disabled until data exists.
        /// </summary>
        private void DataExportForm_Load(object sender, EventArgs e)
        {
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
            // Auto-selects only when the operator's unit set holds exactly one row; the test reads
            // OperatorInfo.AllCorps, not the combo's own item count.
            if (OperatorInfo.AllCorps.Tables[0].Rows.Count == 1)
            {
                cboCorp.SelectedIndex = 0;
            }
            // Hides the third display column of the combo's first split, so the bound list must
            // expose at least three columns or this line throws.
            cboCorp.Splits[0].DisplayColumns[2].Visible = false;
            //禁用导出按钮
            this.btnExport.Enabled = false;
            // Export and Print are enabled only by btnQuery_Click, and only when it finds rows.
            this.btnPrint.Enabled = false;
            // The date pickers apply only to repeat mode, so they start disabled together with new
            // mode.
            opNew.Checked = true;   
            this.opRepeat.Checked = false;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Enabled = false;
            this.tabCtlInfo.SelectedTab = tabCorp;
        }

        /// <summary>
        /// Clears every control on the tab pages and then recomputes the footers so their counts
        /// match the emptied grids. It leaves expRecordInfoDataSet untouched.
        /// </summary>
        void ClearAllDataInGrid()
        {
            ControlCommon.ClearForm(this.tabCtlInfo);
            ComputeGridRowsInfo();
        }

        /// <summary>
        /// 统计合计行各种人员信息
        /// </summary>
        private void ComputeGridRowsInfo()
        {
            // Each footer control is bound to its grid in the designer part (BindGridControl) and
            // recounts that grid's rows.
            uC_GridRowsInfo_Corp.ComputeGridRowsInfo();
            uC_GridRowsInfo_Increase.ComputeGridRowsInfo();
            uC_GridRowsInfo_Person.ComputeGridRowsInfo();
            uC_GridRowsInfo_Decrease.ComputeGridRowsInfo();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        /// <summary>
        /// 查询报盘数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Clears the grids before validating, so rows from an earlier query never stay on
            // screen, even when this query stops at the unit check.
            ClearAllDataInGrid();
            try
            {
                // A negative index means no unit is chosen. This return happens before the wait
                // window is shown; the finally block still calls Hide.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string corpSn = Convert.ToString(cboCorp.SelectedValue);
                waitWindow.Show("正在查询数据，请稍候......");
                // Reset before the call, so that if GetExportData throws, Export finds null and
                // refuses to run.
                expRecordInfoDataSet = null;
                if (opRepeat.Checked)
                {
                    // The pickers use the custom format yyyy-MM-dd (set in the designer part), so
                    // removing the dashes yields yyyyMMdd.
                    beginDate = this.txtExportDate.Text.Replace("-", "");
                    endDate = this.txtEndDate.Text.Replace("-", "");
                }

                // opNew.Checked tells the facade which mode to query. In new mode the date fields
                // sent are whatever they held before, as they are refreshed only in the branch
                // above.
                expRecordInfoDataSet = dataExchangeFacade.GetExportData(corpSn, opNew.Checked, beginDate, endDate);
                // Checks tables by position 0, 1 and 2, while the grids below read tables by name;
                // which tables sit at those positions is decided by GetExportData. A result with
                // fewer than three tables throws here, and the catch below shows the message.
                if (expRecordInfoDataSet.Tables[0].Rows.Count > 0 || expRecordInfoDataSet.Tables[1].Rows.Count > 0 || expRecordInfoDataSet.Tables[2].Rows.Count > 0)
                {
                    btnExport.Enabled = true;
                    btnPrint.Enabled = true;
                }
                else
                {
                    btnExport.Enabled = false;
                    btnPrint.Enabled = false;
                    MessageBox.Show(this, "没有查询到要报盘的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //填充单位变更信息gridview
                if (expRecordInfoDataSet != null)
                {
                    if (expRecordInfoDataSet.Tables.Count > 0)
                    {
                        // DataTableCollection returns null for a missing name, so each of the four
                        // named tables must be present, or .Rows throws and the catch reports it.
                        if (expRecordInfoDataSet.Tables["M_CORPORATION"].Rows.Count > 0)
                        {
                            // After filling, the footer's check-all state is set to true and
                            // applied to the freshly loaded rows.
                            ControlCommon.FillGrid(c1FlexGridCorp, expRecordInfoDataSet.Tables["M_CORPORATION"]);
                            uC_GridRowsInfo_Corp.CheckAllStatus = true;
                            uC_GridRowsInfo_Corp.UpdateCheckStatus();
                        }

                        //填充人员新报盘信息gridview
                        if (expRecordInfoDataSet.Tables["M_PERSON"].Rows.Count > 0)
                        {
                            ControlCommon.FillGrid(c1FlexGridPsn, expRecordInfoDataSet.Tables["M_PERSON"]);
                            uC_GridRowsInfo_Person.CheckAllStatus = true;
                            uC_GridRowsInfo_Person.UpdateCheckStatus();
                        }

                        //填充人员增加信息gridview
                        if (expRecordInfoDataSet.Tables["M_INCREASE"].Rows.Count > 0)
                        {
                            ControlCommon.FillGrid(c1FlexGridIncrease, expRecordInfoDataSet.Tables["M_INCREASE"]);
                            uC_GridRowsInfo_Increase.CheckAllStatus = true;
                            uC_GridRowsInfo_Increase.UpdateCheckStatus();
                           
                        }

                        //填充人员变更信息gridview
                        if (expRecordInfoDataSet.Tables["M_DECREASE"].Rows.Count > 0)
                        {
                            ControlCommon.FillGrid(c1FlexGridDecrease, expRecordInfoDataSet.Tables["M_DECREASE"]);
                            uC_GridRowsInfo_Decrease.CheckAllStatus = true;
                            uC_GridRowsInfo_Decrease.UpdateCheckStatus();
                           
                        }
                    }
                }
                // Recounts all four footers after filling; grids whose table was empty stay
                // cleared from the start of this method.
                ComputeGridRowsInfo();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early return when no unit is selected.
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 导出数据文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Both guards run before any dialog opens; the dataset check catches an Export click
            // after btnClear_Click has set the dataset to null.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请先选择公司！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((null == expRecordInfoDataSet) || (expRecordInfoDataSet.Tables.Count == 0))
            {
                MessageBox.Show(this, "请先查询报盘信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The directory created here is EXPORT_PATH, while the dialog starts in
            // SHOUJIAO_EXPORT_PATH; the file goes wherever the user confirms.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (!System.IO.Directory.Exists(CommandInfo.EXPORT_PATH))
            {
                System.IO.Directory.CreateDirectory(CommandInfo.EXPORT_PATH);
            }


            List<string> listNewPersonPSNSN = new List<string>();
            List<string> listIncPersonPSNSN = new List<string>();
            List<string> listDecPersonPSNSN = new List<string>();

            // Each list holds the PSNSN of the rows whose SELECTED cell is ticked in that grid.
            // The unit grid's ticks are not read: every row of M_CORPORATION is written later.
            listNewPersonPSNSN = ControlCommon.GetSelectKeyValueList("SELECTED", "PSNSN", this.c1FlexGridPsn);
            listIncPersonPSNSN = ControlCommon.GetSelectKeyValueList("SELECTED", "PSNSN", this.c1FlexGridIncrease);
            listDecPersonPSNSN = ControlCommon.GetSelectKeyValueList("SELECTED", "PSNSN", this.c1FlexGridDecrease);

            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Filter = "数据文件|*.dat";
            saveFileDialog.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;

            // Default name is the current combo row's first column, an underscore, a 14-digit
            // invariant-culture timestamp and "_CZ.dat", for example A123_<timestamp>_CZ.dat when
            // column 0 holds A123.
            saveFileDialog.FileName = string.Format("{0}_{1}_CZ.dat", Convert.ToString(cboCorp.Columns[0].Value), DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture));

            // Cancelling the dialog ends the method with nothing written and nothing stamped.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导出数据......");
                try
                {
                    #region 应该规范性检查
                    // PSNSN values go into the filter without quotes: selecting 101 and 102 gives
                    // "PSNSN IN (101,102) AND (DEPUTYBANK IS NULL OR DEPUTYBANKACCOUNT IS NULL)".
                    // Only NULL counts as missing, so an empty string passes.
                    if (listNewPersonPSNSN.Count > 0)
                    {
                        //检查新报盘、增加上报中银行信息不全
                        DataRow[] drs = expRecordInfoDataSet.Tables["M_PERSON"].Select(string.Format("PSNSN IN (" + string.Join(",", listNewPersonPSNSN.ToArray()) + ")  AND (DEPUTYBANK IS NULL OR DEPUTYBANKACCOUNT IS NULL) "));
                        if (drs.Length > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (DataRow item in drs)
                            {
                                sb.AppendFormat("身份证号为{0,18}姓名为{1}的人员没有委托代发银行信息不能报盘！", item["IDCard"].ToString(), item["Name"].ToString()).AppendLine();
                            }
                            // The offending people are appended to the log and the export stops
                            // before any file is created; the finally block restores the cursor
                            // and hides the wait window.
                            ShowMessage(sb.ToString());
                            return;
                        }

                    }
                    
                    // Same bank test, run against M_PERSON rows whose PSNSN was ticked in the
                    // increase grid.
                    if (listIncPersonPSNSN.Count > 0)
                    {
                        DataRow[] drs = expRecordInfoDataSet.Tables["M_PERSON"].Select(string.Format("PSNSN IN (" + string.Join(",", listIncPersonPSNSN.ToArray()) + ")  AND (DEPUTYBANK IS NULL OR DEPUTYBANKACCOUNT IS NULL) "));
                        if (drs.Length > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (DataRow item in drs)
                            {
                                sb.AppendFormat("身份证号为{0,18}姓名为{1}的人员没有委托代发银行信息不能报盘！", item["IDCard"].ToString(), item["Name"].ToString()).AppendLine();
                            }
                            ShowMessage(sb.ToString());
                            return;
                        }

                    }
                    // Same bank test again, run against M_PERSON for the PSNSN values ticked in
                    // the decrease grid.
                    if (listDecPersonPSNSN.Count > 0)
                    {
                        DataRow[] drs = expRecordInfoDataSet.Tables["M_PERSON"].Select(string.Format("PSNSN IN (" + string.Join(",", listDecPersonPSNSN.ToArray()) + ")  AND (DEPUTYBANK IS NULL OR DEPUTYBANKACCOUNT IS NULL) "));
                        if (drs.Length > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (DataRow item in drs)
                            {
                                sb.AppendFormat("身份证号为{0,18}姓名为{1}的人员没有委托代发银行信息不能报盘！", item["IDCard"].ToString(), item["Name"].ToString()).AppendLine();
                            }
                            ShowMessage(sb.ToString());
                            return;
                        }

                    }
                    #endregion

                    #region 验证是否存在没有定点医疗机构的人员
                    // The hospital check covers new and increase selections together; decreases
                    // are not sent.
                    List<string> allPsn = new List<string>(listNewPersonPSNSN);
                    allPsn.AddRange(listIncPersonPSNSN);
                    DataTable dt = dataExchangeFacade.ContainsPsnHasNoAppHos(allPsn);
                    // Any row returned blocks the whole export. The message box gives the count,
                    // and the log lists each person by ID card and name.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        MessageBox.Show(this, "存在" + dt.Rows.Count + "个没有定点医疗机构信息的人员，不能报盘！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            sb.AppendFormat("身份证号为{0,18}姓名为{1}的人员没有定点医疗机构信息不能报盘！", dt.Rows[i]["IDCard"].ToString(), dt.Rows[i]["Name"].ToString()).AppendLine();
                        }
                        ShowMessage(sb.ToString());
                        return;
                    }
                    #endregion

                    // The XML goes next to the chosen file with its extension swapped:
                    // A123_<timestamp>_CZ.dat becomes A123_<timestamp>_CZ.xml. It is packed into
                    // the .dat below and then deleted.
                    string zipFile = Path.ChangeExtension(saveFileDialog.FileName, "xml");
                    XmlWriter writer ;
                    // The using block disposes the writer even if writing throws; a failure at
                    // that point leaves the partial XML on disk, and the catch shows the message.
                    using ( writer =XmlWriter.Create(zipFile))
                    {
                        // The declaration is written as a processing instruction and must come
                        // before any element.
                        writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\" ");
                        // Layout under DATASET: M_BASE_INFO with Version, then the unit data, then
                        // one M_PERSON per new person, then M_PERSON_JOIN_QUIT elements for
                        // increases followed by decreases.
                        writer.WriteStartElement("DATASET");//1 总行1个元素 [start]
                        //写入版本号
                        writer.WriteStartElement("M_BASE_INFO");//1.1 版本号 
                        // The same fixed version text is written into every file.
                        writer.WriteElementString("Version", "6.0.0");
                        writer.WriteEndElement();//1.1 版本号 [end]
                        //写单位信息
                        Zalvovik.PelmeRia.DataCollection.Common.ExportFileManager.WriteElementXmlString(writer, (expRecordInfoDataSet.Tables["M_CORPORATION"]),sExportFieldCorp);

                        // The new-person loop writes BATCHSN into each row, and
                        // sExportFieldPersonInDataTable starts with that column, so it is added
                        // when the query result lacks it. The column stays on the in-memory table
                        // for later exports.
                        if (!expRecordInfoDataSet.Tables["M_PERSON"].Columns.Contains("BATCHSN"))
                        {
                            expRecordInfoDataSet.Tables["M_PERSON"].Columns.Add("BATCHSN");
                        }

                        //写人员新报盘信息
                        if (listNewPersonPSNSN.Count > 0)
                        {
                            // Rows come back in table order rather than grid order, and only those
                            // whose PSNSN was ticked.
                            DataRow[] drs = expRecordInfoDataSet.Tables["M_PERSON"].Select("PSNSN IN (" + string.Join(",", listNewPersonPSNSN.ToArray()) + ")");
                            // Starts at 0 on each export, so the first person's serial begins
                            // P_ID_00000 and the third P_ID_00002. PadLeft never truncates, so
                            // counts past 99999 produce six digits.
                            int batchCount = 0;
                            foreach (DataRow dr in drs)
                            {
                                writer.WriteStartElement("M_PERSON");
                                //person batchsn set sep : PIDX00000 IDCARD  yyyyMMddHHmissmls
                                string batchSN = "P_ID_" + Convert.ToString(batchCount++).PadLeft(5, '0') + dr["IDCARD"] + DateTime.Now.ToString("yyyyMMddHHmissfff");

                                // Stored on the row before writing so the field writer picks it up
                                // from the BATCHSN column; the value built above is "P_ID_", the
                                // padded counter, the ID card and a timestamp.
                                dr["BATCHSN"] = batchSN;

                                Zalvovik.PelmeRia.DataCollection.Common.ExportFileManager.WriteElementXmlString(writer, dr, sExportFieldPerson, sExportFieldPersonInDataTable);
                                writer.WriteEndElement();
                            }
                        }

                        //写人员增加信息
                        if (listIncPersonPSNSN.Count > 0)
                        {
                            // Increase rows come from M_INCREASE. Increases and decreases share
                            // the element name M_PERSON_JOIN_QUIT, and the written CHGTYPE value
                            // comes from each row's CHG_TYPE column.
                            DataRow[] drs = expRecordInfoDataSet.Tables["M_INCREASE"].Select("PSNSN IN (" + string.Join(",", listIncPersonPSNSN.ToArray()) + ")");
                            foreach (DataRow dr in drs)
                            {
                                writer.WriteStartElement("M_PERSON_JOIN_QUIT");

                                Zalvovik.PelmeRia.DataCollection.Common.ExportFileManager.WriteElementXmlString(writer, dr, sExoprtFieldPersonIncrease, sExoprtFieldPersonIncreaseInDataTable);
                                writer.WriteEndElement();
                            }
                        }

                        //写人员减员信息
                        if (listDecPersonPSNSN.Count > 0)
                        {
                            // Decrease rows are read from M_DECREASE with the same unquoted IN
                            // filter used for the other selections.
                            DataRow[] drs = expRecordInfoDataSet.Tables["M_DECREASE"].Select("PSNSN IN (" + string.Join(",", listDecPersonPSNSN.ToArray()) + ")");
                            foreach (DataRow dr in drs)
                            {
                                writer.WriteStartElement("M_PERSON_JOIN_QUIT");

                                Zalvovik.PelmeRia.DataCollection.Common.ExportFileManager.WriteElementXmlString(writer, dr, sExoprtFieldPersonDecrease, sExoprtFieldPersonDecreaseInDataTable);
                                writer.WriteEndElement();
                            }
                        }
                        // Closes the root; Flush and Close complete the file before it is zipped
                        // below.
                        writer.WriteEndElement();//1 总行1个元素 [end]
                        writer.Flush();
                        writer.Close();
                    }

                    // Packs only the XML into the .dat path the user chose; the XML is deleted
                    // only after zipping returns.
                    ZipClass zip = new ZipClass();
                    zip.ZipFile(new string[] { zipFile }, saveFileDialog.FileName);
                    File.Delete(zipFile);
                    // Replaces the log, which also removes any validation messages from earlier
                    // attempts.
                    this.txtLog.Text = "";
                    this.txtLog.AppendText("单位信息导出结束！\r");
                    // The reported count is the new-person selection only; increases and decreases
                    // are not counted here.
                    this.txtLog.AppendText("个人基本信息导出结束！共计" + listNewPersonPSNSN.Count + "条信息！\r");
                    this.txtLog.AppendText("报盘成功，存盘位置在" + saveFileDialog.FileName + "\r");

                    // From here on the list holds all three selections, used for stamping.
                    listNewPersonPSNSN.AddRange(listIncPersonPSNSN);
                    listNewPersonPSNSN.AddRange(listDecPersonPSNSN);

                    // Only new mode stamps records and removes rows, so a repeat export leaves the
                    // data as it was and the same records can be exported again.
                    if (opNew.Checked)
                    {
                        DataExchangeFacade myDataFacade = new DataExchangeFacade();
                        // Sends the combined PSNSN list with the literal filter text "'1','2'".
                        myDataFacade.UpdatePsnChgRecordExportBatchNo(listNewPersonPSNSN, "'1','2'");

                        // Removes the ticked rows so that this session cannot export them again;
                        // the unit grid is left as it is.
                        this.c1FlexGridPsn.RemoveSelectedRowFromGrid("SELECTED", true);
                        this.c1FlexGridIncrease.RemoveSelectedRowFromGrid("SELECTED", true);
                        this.c1FlexGridDecrease.RemoveSelectedRowFromGrid("SELECTED", true);
                    }
                    Cursor.Current = Cursors.Default;
                    waitWindow.Hide();

                    // Shown after the wait window is hidden, so the alert is not covered by it.
                    ControlCommon.Alert("报盘成功!");
                }
                catch (Exception ex)
                {
                    waitWindow.Hide();
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Restores the form's cursor whether the export succeeded, failed or returned
                    // early after validation.
                    Cursor = Cursors.Default;
                    waitWindow.Hide();
                }
            }
        }


        /// <summary>
        /// 导出人员信息
        /// </summary>
        /// <param name="drSource"></param>
        /// <param name="drDesti"></param>
        private void ExportPsnInfo(DataRow drSource, ref DataRow drDesti)
        {
            // Copies ten fixed columns from one row to another. Both rows must contain every
            // listed column, or the DataRow indexer throws ArgumentException.
            string fieldInfo;
            string[] sarrayValue = {"PSNSN" ,	
                                    "SSN",		
                                    "CARDTYPE",	
                                    "CARDNO",		
                                    "IDCARD",	
                                    "NAME",		
                                    "SEX",		
                                    "BIRTH",	
                                    "NATION",	
                                    "MEDPSNTYPE"};
            //使用字段数组命令
            foreach (string str in sarrayValue)
            {
                fieldInfo = str.ToString();
                if (fieldInfo == "IDCARD")
                {
                    // ID cards are upper-cased, so a trailing x becomes X; a DBNull source turns
                    // into an empty string, because DBNull.ToString() returns "".
                    drDesti[fieldInfo] = drSource[fieldInfo].ToString().ToUpper();
                }
                else
                {
                    drDesti[fieldInfo] = drSource[fieldInfo];
                }
            }
        }

        /// <summary>
        /// 导出增加减员的信息
        /// </summary>
        /// <param name="drSource"></param>
        /// <param name="drDesti"></param>
        private void ExportIncrOrDecr(DataRow drSource, ref DataRow drDesti)
        {
            // Same copy as ExportPsnInfo, plus CHG_REASON and CHG_TYPE: twelve columns in all,
            // with the same missing-column and ID-card rules.
            string fieldInfo;
            string[] sarrayValue = {"PSNSN" ,	
                                    "SSN",		
                                    "CARDTYPE",	
                                    "CARDNO",		
                                    "IDCARD",	
                                    "NAME",		
                                    "SEX",		
                                    "BIRTH",	
                                    "NATION",	
                                    "MEDPSNTYPE",
                                    "CHG_REASON",
                                    "CHG_TYPE"};
            //使用字段数组命令
            foreach (string str in sarrayValue)
            {
                fieldInfo = str.ToString();
                if (fieldInfo == "IDCARD")
                {
                    drDesti[fieldInfo] = drSource[fieldInfo].ToString().ToUpper();
                }
                else
                {
                    drDesti[fieldInfo] = drSource[fieldInfo];
                }
            }
        }

        /// <summary>
        /// Copies PSNSN, the upper-cased IDCARD and a set of hospital columns chosen by person
        /// type. Retirees get HOSP_1; COL gets HOSP_1, 3 and 4; STAFF gets HOSP_1 to 4. HOSP_5 is
        /// never copied.
        /// </summary>
        private void ExportHosp(DataRow drSource, ref DataRow drDesti)
        {
            // The birth value is converted to display form before GetPsnTypeByAgeAndMed uses it
            // together with MEDPSNTYPE to derive the type.
            string birth = DataConvert.GetDisplayDatetimeEx(drSource["BIRTH"].ToString());
            PsnType_Enum psnType = Common.Global.GetPsnTypeByAgeAndMed(drSource["MEDPSNTYPE"].ToString(), birth);
            string[] hostArr = null;
            switch (psnType)
            {
                case PsnType_Enum.RETIREE: //离退休人员
                    hostArr = new string[] { "PSNSN" ,	
                                    "IDCARD",	
                                    "HOSP_1"};
                    break;
                case PsnType_Enum.COL: //集体账户人员
                    hostArr = new string[] { "PSNSN" ,	
                                    "IDCARD",	
                                    "HOSP_1",	
                                    "HOSP_3",	
                                    "HOSP_4"};
                    break;
                case PsnType_Enum.STAFF: //在职人员
                    hostArr = new string[] { "PSNSN" ,	
                                    "IDCARD",	
                                    "HOSP_1",
                                    "HOSP_2",	
                                    "HOSP_3",	
                                    "HOSP_4"};
                    break;
            }
            // A type not listed in the switch leaves hostArr null, and nothing at all is copied.
            if (hostArr != null && hostArr.Length > 0)
            {
                for (int i = 0; i < hostArr.Length; i++)
                {
                    string fieldInfo = hostArr[i].ToString();//得到数组值
                    if (fieldInfo == "IDCARD")
                    {
                        drDesti[fieldInfo] = drSource[fieldInfo].ToString().ToUpper();
                    }
                    else
                    {
                        drDesti[fieldInfo] = drSource[fieldInfo];
                    }
                }
            }
        }

        /// <summary>
        /// Setting the dataset to null makes Export refuse to run until a new query. The whole form
        /// is cleared, not just the tabs.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            expRecordInfoDataSet = null;
            ControlCommon.ClearForm(this);
            DataView dv = new DataView();
            // Clears any RowFilter left on the combo's data by typed matching. If the source is
            // neither a DataTable nor a DataView, the filter is set on a new empty view and has no
            // effect.
            if (this.cboCorp.DataSource is System.Data.DataTable)
            {
                dv = (this.cboCorp.DataSource as DataTable).DefaultView;
            }
            else if (this.cboCorp.DataSource is System.Data.DataView)
            {
                dv = this.cboCorp.DataSource as DataView;
            }
            dv.RowFilter = string.Empty;
        }

        /// <summary>
        /// Switching to new mode empties the date pickers and disables them and Export, then
        /// discards displayed rows so they cannot be exported under the wrong mode.
        /// </summary>
        private void opNew_Click(object sender, EventArgs e)
        {
            this.opRepeat.Checked = false;
            this.opNew.Checked = true;
            this.txtExportDate.Value = DBNull.Value;
            this.txtExportDate.Enabled = false;

            this.txtEndDate.Value = DBNull.Value;
            this.txtEndDate.Enabled = false;

            this.btnExport.Enabled = false;
            ClearAllDataInGrid();
        }

        /// <summary>
        /// 设置上报起始日期禁用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opRepeat_Click(object sender, EventArgs e)
        {
            this.opRepeat.Checked = true;
            this.opNew.Checked = false;
            this.txtExportDate.Enabled = true;
            this.txtEndDate.Enabled=true;
            this.btnExport.Enabled = false;
            // Both pickers default to today in invariant yyyy-MM-dd form, so the initial repeat
            // range covers one day.
            this.txtExportDate.Value = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            this.txtEndDate.Value = this.txtExportDate.Value;
            ClearAllDataInGrid();

        }

        /// <summary>
        /// Any change of unit discards the rows on display; Export stays off until the next query.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            ClearAllDataInGrid();
            this.btnExport.Enabled = false;
        }

        private void ShowMessage(string message)
        {
            // Appends with no separator; the callers build their text with AppendLine, so each
            // message already ends with a line break.
            txtLog.Text += message ;
        }

        /// <summary>
        /// 快捷键设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataExportForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus as Tab would; KeyPreview is set in the designer part, so the form
            // sees the key before the focused control.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 通过在输入框输入的内容自动匹配下拉框的类容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            C1.Win.C1List.C1Combo cbo = sender as C1.Win.C1List.C1Combo;
            // Matches the typed text against the SSN, Name and OrgCode columns of the combo's
            // list.
            C1Extension.MatchCboByTextOnKeyUp(cbo, e, "SSN, Name,OrgCode", true);
        }

        //增加新报盘打印功能
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<string> printPerson = new List<string>();
            string psnsn = "";
            // Starts at Rows.Fixed to skip header rows, and takes the PSNSN only of person-grid
            // rows whose SELECTED cell is non-null and true; the increase and decrease grids are
            // not read.
            for (int i = ((C1FlexGrid)this.c1FlexGridPsn).Rows.Fixed; i < ((C1FlexGrid)this.c1FlexGridPsn).Rows.Count; i++)
            {
                if (((C1FlexGrid)this.c1FlexGridPsn).Rows[i]["SELECTED"] != DBNull.Value &&
                            Convert.ToBoolean(((C1FlexGrid)this.c1FlexGridPsn).Rows[i]["SELECTED"]))
                {
                    psnsn = Convert.ToString(((C1FlexGrid)this.c1FlexGridPsn).Rows[i]["PSNSN"]);
                    printPerson.Add(psnsn);
                }
            }


            if (printPerson.Count == 0)
            {
                ControlCommon.Alert("请选择要打印的人员数据！");
                return;
            }
            // Reuses the current mode flag and the stored date range, which btnQuery_Click last
            // set.
            DataSet printPersonDs = dataExchangeFacade.GetExportDataForReport(printPerson,opNew.Checked,beginDate,endDate);

            InitReport(printPersonDs);
        }

        private void InitReport(DataSet dsPrint)
        {
            try
            {
                // Report preparation shows the wait cursor and wait window until the preview form
                // is shown or an error is reported.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在准备打印数据，请稍候......");
                // With no data set, no tables or an empty first table, nothing is shown and no
                // message appears.
                if (dsPrint != null && dsPrint.Tables.Count > 0 && dsPrint.Tables[0].Rows.Count > 0)
                {
                    ClientCommon.FormCommon.PrintCommonForm printWin = new ClientCommon.FormCommon.PrintCommonForm();
                    string path = "";
                    //个人打印单统一以运行目录
                    path = System.Windows.Forms.Application.StartupPath + "\\Template\\PSN_BASICINFO.xml";
                    // The template is loaded from Template\PSN_BASICINFO.xml under the startup
                    // folder; a missing file throws, and the catch shows the message.
                    printWin.Report.Load(path, "PSN_BASICINFO");
                    // The report is bound to the first table of the returned set, rendered, and
                    // its document handed to the preview.
                    printWin.Report.DataSource.Recordset = dsPrint.Tables[0];
                    printWin.Report.Render();
                    printWin.PrintPreview.Document = printWin.Report.Document;
                    // Show is non-modal, so the export form stays usable while the preview is
                    // open.
                    printWin.Show();
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        private void btnSelectReverseNew_Click(object sender, EventArgs e)
        {
            // Inverts the ticks in the person grid through the Selected column.
            ControlCommon.SelectReverseInGrid(c1FlexGridPsn, "Selected");
        }

        private void btnSelectDecr_Click(object sender, EventArgs e)
        {
            // Inverts the ticks in the decrease grid through the same column.
            ControlCommon.SelectReverseInGrid(c1FlexGridDecrease, "Selected");
        }

        private void btnSelectIncrease_Click(object sender, EventArgs e)
        {
            // Inverts the ticks in the increase grid through the same column.
            ControlCommon.SelectReverseInGrid(c1FlexGridIncrease, "Selected");
        }
    }
}
