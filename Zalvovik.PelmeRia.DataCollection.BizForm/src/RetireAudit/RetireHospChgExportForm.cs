/*
 * Lets the operator pick a corporation, search its retiree hospital-change records in either new
 * or repeat export mode, and write them to a compressed binary file. The dtSearch table holds the
 * last search result and is shared by search, export and every reset path, so an export always
 * needs a preceding search. The isNew flag tracks the mode the result was loaded under, and the
 * radio handlers clear the grid only when the mode actually changes. In repeat mode, the
 * corporation and both dates drive the batch-number list that the search and export then use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.IO;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    public partial class RetireHospChgExportForm : Form
    {
        /// <summary>
        /// Facade used for batch-number lookup, loading export records and marking records as
        /// exported.
        /// </summary>
        RetireAuditFacade retireAudit = new RetireAuditFacade();
        /// <summary>
        /// Last search result; null means there is nothing to export, and it is nulled whenever the
        /// corporation, mode or screen is reset.
        /// </summary>
        DataTable dtSearch;
        bool isNew = true;
        /// <summary>
        /// Every path that shows this window after validation also hides it, including the catch
        /// blocks.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();

        public RetireHospChgExportForm()
        {
            InitializeComponent();

            // Grid columns must exist before FillFlex runs, because it writes only into columns
            // whose names match the data columns.
            InitPsnListGrid();
        }

        private void InitPsnListGrid()
        {
            // Replaces the designer's 11 rows with a single fixed header row and removes all
            // columns before they are rebuilt.
            grdPsnList.Rows.Count = 1;
            grdPsnList.Rows.Fixed = 1;
            grdPsnList.Cols.Count = 0;
            grdPsnList.Cols.Fixed = 0;
            // The code columns and SSN are hidden, so only the name, ID card and four
            // hospital-name columns are visible.
            AddColumnToFlexGrid(grdPsnList, "PSN_NAME", "姓名", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), true);
            AddColumnToFlexGrid(grdPsnList, "IDCARD", "公民身份证号码", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), true);
            AddColumnToFlexGrid(grdPsnList, "SSN", "社保登记证号", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), false);
            AddColumnToFlexGrid(grdPsnList, "HOSP_1_CODE", "定点医疗机构编码1", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), false);
            AddColumnToFlexGrid(grdPsnList, "HOSP_1_NAME", "定点医疗机构1", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), true);
            AddColumnToFlexGrid(grdPsnList, "HOSP_2_CODE", "定点医疗机构编码2", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), false);
            AddColumnToFlexGrid(grdPsnList, "HOSP_2_NAME", "定点医疗机构2", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), true);
            AddColumnToFlexGrid(grdPsnList, "HOSP_3_CODE", "定点医疗机构编码3", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), false);
            AddColumnToFlexGrid(grdPsnList, "HOSP_3_NAME", "定点医疗机构3", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), true);
            AddColumnToFlexGrid(grdPsnList, "HOSP_4_CODE", "定点医疗机构编码4", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), false);
            AddColumnToFlexGrid(grdPsnList, "HOSP_4_NAME", "定点医疗机构4", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), true);
            grdPsnList.AutoSizeCols();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RetireHospChgExportForm_Load(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise Click, so the handler is called directly to
            // disable the date and batch inputs.
            rdNew.Checked = true;
            rdNew_Click(null, null);
            // The export later casts this combo's DataSource to a DataView and reads its ssn
            // column, so this list must carry that column.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, false);
            txtRecords.Text = "0";
        }

        /// <summary>
        /// Fills the grid row by row below the fixed rows; for example, with one fixed row and
        /// three data rows, Rows.Count becomes 4 and data row 0 lands in grid row 1. Data columns
        /// with no grid column of the same name are skipped.
        /// </summary>
        private void FillFlex(C1FlexGrid flex, DataTable dt)
        {
            // Redraw is off during the fill so the grid repaints only once.
            flex.Redraw = false;
            flex.Rows.Count = flex.Rows.Fixed + dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (flex.Cols.Contains(dt.Columns[j].ColumnName))
                        flex[i + flex.Rows.Fixed, dt.Columns[j].ColumnName] = Convert.ToString(dt.Rows[i][j]);
                }
            }
            flex.AutoSizeCols();
            flex.Redraw = true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets every input to the state it has after loading, in new mode with an empty
            // result.
            cboCorp.SelectedIndex = -1;
            cboBatchNo.DataSource = null;
            txtStartDate.Value = null;
            txtEndDate.Value = null;
            rdNew.Checked = true;
            txtRecords.Text = "0";
            grdPsnList.Rows.Count = 1;
            dtSearch = null;
            // Runs the new-mode handler to disable and empty the date and batch inputs and to set
            // isNew.
            rdNew_Click(null, null);
        }

        /// <summary>
        /// Both date edits share this handler.
        /// </summary>
        private void expDateEdit_ValueChanged(object sender, EventArgs e)
        {
            DisplayBatchNo();
        }

        /// <summary>
        /// Refreshes the batch list only in repeat mode, and only once both dates and a corporation
        /// are set; otherwise the list is left as it is.
        /// </summary>
        private void DisplayBatchNo()
        {
            if (rdRepeat.Checked)
            {
                // Comparing the index text with "-1" is the same test as SelectedIndex == -1.
                if (txtStartDate.ValueIsDbNull || txtEndDate.ValueIsDbNull || cboCorp.SelectedIndex.ToString().Equals("-1"))
                {
                    return;
                }
                string startDate;
                string endDate;
                cboBatchNo.DataSource = null;
                // Both dates go through DataConvert.ToDigitalDate and are passed to the facade as
                // the text of the resulting integers.
                int i = DataConvert.ToDigitalDate(this.txtStartDate.Text);
                startDate = i.ToString();
                endDate = DataConvert.ToDigitalDate(this.txtEndDate.Text).ToString();
                IList<string> ExpNoList = retireAudit.GetExpNoListByDate(cboCorp.SelectedValue.ToString(), startDate, endDate);

                // Binds a List copy of the returned numbers as the combo source.
                cboBatchNo.DataSource = ExpNoList.ToList<string>();
            }
        }

        /// <summary>
        /// Clears the result only when switching from new mode, so clicking an already checked
        /// Repeat keeps the loaded records. The batch list stays empty until a date or the
        /// corporation changes.
        /// </summary>
        private void rdRepeat_Click(object sender, EventArgs e)
        {
            cboBatchNo.DataSource = null;
            if (rdRepeat.Checked)
            {
                txtStartDate.Enabled = true;
                txtEndDate.Enabled = true;
                cboBatchNo.Enabled = true;

                if (isNew)
                {
                    txtRecords.Text = "0";
                    grdPsnList.Rows.Count = 1;
                    dtSearch = null;
                }
                isNew = false;
            }
            else
            {
                txtStartDate.Enabled = false;
                txtEndDate.Enabled = false;
                cboBatchNo.Enabled = false;
            }
        }

        /// <summary>
        /// Appends one column; its Name is the key that FillFlex and the export use to match data
        /// columns.
        /// </summary>
        private void AddColumnToFlexGrid(C1FlexGrid c1FlextGrid, string colName, string colCaption,
                                TextAlignEnum textAlign, TextAlignEnum textAlignFixed, Type dataType, bool visible)
        {
            Column col = c1FlextGrid.Cols.Add();
            col.Name = colName;
            col.Caption = colCaption;
            col.TextAlign = textAlign;
            col.TextAlignFixed = textAlignFixed;
            col.DataType = dataType;
            col.Visible = visible;
            col.AllowResizing = true;
        }

        /// <summary>
        /// dtSearch is nulled first, so a failed check or query leaves nothing to export.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                dtSearch = null;
                if (cboCorp.SelectedIndex == -1)
                {
                    MessageBox.Show("请先选择单位！");
                    return;
                }
                if (rdRepeat.Checked && cboBatchNo.SelectedIndex == -1)
                {
                    MessageBox.Show("请先选择批次号！");
                    return;
                }
                waitWindow.Show("正在处理，请稍等......");

                // In new mode no batch is selected, so an empty batch number is passed to the
                // facade.
                dtSearch = retireAudit.GetExpRecords(cboCorp.SelectedValue.ToString(), cboBatchNo.SelectedValue == null ? "" : cboBatchNo.SelectedValue.ToString());
                FillFlex(grdPsnList, dtSearch);
                this.txtRecords.Text = dtSearch.Rows.Count.ToString();
                waitWindow.Hide();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show("操作报错。" + ex.Message);
            }
        }

        #region 报盘
        /// <summary>
        /// Writes the searched records plus corporation and version tables into one DataSet file.
        /// In new mode it also marks the records on the server.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet();

                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请先选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dtSearch == null || dtSearch.Rows.Count <= 0)
                {
                    MessageBox.Show(this, "当前没有要导出的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                // The default folder is created so the dialog can open on it.
                if (!Directory.Exists(CommandInfo.EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.EXPORT_PATH);
                }
                dialog.Description = "选择退休人员定点医疗机构变更报盘的文件目录";
                dialog.ShowNewFolderButton = true;
                dialog.SelectedPath = CommandInfo.EXPORT_PATH;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                waitWindow.Show("正在处理，请稍等......");
                string ssn = string.Empty;
                // Copies only these seven columns, in this order; ToTable throws if dtSearch lacks
                // any of them, which the outer catch reports.
                DataTable dt = dtSearch.DefaultView.ToTable(false, new string[] { "PSN_NAME", "IDCARD", "HOSP_1_CODE", "HOSP_2_CODE", "HOSP_3_CODE", "HOSP_4_CODE", "HOSP_5_CODE" });
                // The table names M_RetireHos, M_Corporation and VERINFO are part of the file
                // layout.
                dt.TableName = "M_RetireHos";
                ds.Tables.Add(dt);
                // Reads the corporation's ssn from the combo's own rows; if no row matches, ssn
                // stays empty.
                DataView dv = (DataView)cboCorp.DataSource;
                DataRow[] drs = dv.Table.Select("corpsn=" + cboCorp.SelectedValue.ToString());
                if (drs != null && drs.Length > 0)
                {
                    ssn = drs[0]["ssn"].ToString();
                }
                // New mode builds the batch number as ssn, an underscore, and the current time as
                // yyyyMMddHHmmss. Repeat mode reuses the selected batch, so the file keeps the
                // earlier name.
                string batchNo = cboBatchNo.SelectedValue == null ? ssn + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") : cboBatchNo.SelectedValue.ToString();
                DataTable corptable = new DataTable();
                DataColumn column1 = new DataColumn("SSN", typeof(string));
                DataColumn column2 = new DataColumn("BATCHNO", typeof(string));
                corptable.Columns.Add(column1);
                corptable.Columns.Add(column2);

                DataRow row = corptable.NewRow();
                row[0] = ssn;
                row[1] = batchNo;
                corptable.Rows.Add(row);
                corptable.TableName = "M_Corporation";
                ds.Tables.Add(corptable);
                // An existing file is refused here because BinSerialize opens with
                // FileMode.Create, which would overwrite it.
                string path = dialog.SelectedPath + "\\" + batchNo + ".sz";
                if (File.Exists(path))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "退休人员定点医疗机构变更报盘文件在该目录下存在同名文件，请重新选择报盘文件目录！ ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Fixed version row written with every file.
                DataTable verTable = new DataTable();
                DataColumn column0 = new DataColumn("VER", typeof(string));
                DataColumn column11 = new DataColumn("Type", typeof(string));
                verTable.Columns.Add(column0);
                verTable.Columns.Add(column11);

                DataRow row0 = verTable.NewRow();
                row0[0] = "v6.8.0";
                row0[1] = "10";
                verTable.Rows.Add(row0);
                verTable.TableName = "VERINFO";
                ds.Tables.Add(verTable);
                // A failed write returns before any records are marked, so the server state is
                // unchanged.
                try
                {
                    BinSerialize(ds, path);
                }
                catch (Exception ex)
                {
                    waitWindow.Hide();
                    MessageBox.Show("报盘发生错误！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //如果是首次则更新标志和状态
                if (cboBatchNo.SelectedValue == null)
                {
                    // Collects the SN of every searched row so the facade can stamp them with the
                    // new batch number.
                    List<string> snList = new List<string>();
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        snList.Add(dtSearch.Rows[i]["SN"].ToString());
                    }
                    bool isSuc = retireAudit.RetireHospChgExport(snList, batchNo);
                    waitWindow.Hide();
                    if (isSuc)
                    {
                        MessageBox.Show("报盘成功，文件保存位置：" + path);
                        // Re-running the search with the current selections refreshes the grid
                        // after marking.
                        btnSearch_Click(null, null);
                    }
                    else
                    {
                        MessageBox.Show("报盘失败!");
                    }
                }
                else
                {
                    // Repeat export only rewrites the file and changes no server state.
                    waitWindow.Hide();
                    MessageBox.Show("报盘成功，文件保存位置：" + path);
                    btnSearch_Click(null, null);
                }
            }
            catch (Exception ee)
            {
                waitWindow.Hide();
                MessageBox.Show("操作报错。" + ee.Message);
            }
        }
        /// <summary>  
        /// 将DataSet对象序列化并压缩保存到文件  
        /// </summary>  
        /// <param name="path">保存到文件的路径</param>  
        static void BinSerialize(DataSet info, string path)
        {
            //创建二进制化对象  
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            //创建要保存信息的文件流;  
            FileStream fsObject = new FileStream(path, FileMode.Create);
            // The DataSet is serialized through the compressing stream, so a reader must
            // decompress before deserializing.
            C1.C1Zip.C1ZStreamWriter zStream = new C1.C1Zip.C1ZStreamWriter(fsObject);

            // Binary remoting format makes the DataSet serialize its rows in binary rather than
            // XML.
            info.RemotingFormat = SerializationFormat.Binary;
            //开始序列化  
            bFormatter.Serialize(zStream, info);
            //关闭文件  
            zStream.Close();
            // The compressing stream is closed first so its remaining output reaches the file
            // before the file stream closes.
            fsObject.Close();
        }
        #endregion
        /// <summary>
        /// Clears the dates and batch list and disables them, and clears the result only when
        /// leaving repeat mode.
        /// </summary>
        private void rdNew_Click(object sender, EventArgs e)
        {
            if (rdNew.Checked)
            {
                cboBatchNo.DataSource = null;
                txtStartDate.Value = null;
                txtEndDate.Value = null;
                txtStartDate.Enabled = false;
                txtEndDate.Enabled = false;
                cboBatchNo.Enabled = false;
                if (!isNew)
                {
                    txtRecords.Text = "0";
                    grdPsnList.Rows.Count = 1;
                    dtSearch = null;
                }
                isNew = true;
            }
        }

        /// <summary>
        /// A corporation change invalidates the loaded result and, in repeat mode, reloads that
        /// corporation's batch numbers.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            txtRecords.Text = "0";
            grdPsnList.Rows.Count = 1;
            dtSearch = null;
            DisplayBatchNo();
        }
    }
}
