/*
 * Shows a search screen for back-pay records. The operator picks a reporting corp, an export
 * status and, for statuses other than the first, a month range. btnQuery_Click loads the matching
 * rows through VeteransFacade into dtVeteransInfo and a checkbox grid. btnExport_Click writes the
 * ticked rows as XML, zips that into a .dat file, marks the rows as exported and queries again.
 * The export rows are taken from dtVeteransInfo, not from the grid cells, so a query has to come
 * first. The Clear, Export and Select buttons stay disabled from load until a query returns rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Veterans
{
    public partial class VeteransExportForm : Form
    {
        private Zalvovik.PelmeRia.DataCollection.Common.Data.CorpInfo corpInfo;

        private CommonFacade commonFacade = new CommonFacade();
        private VeteransFacade veteransFacade = new VeteransFacade();

        private ClientCommon.FormCommon.WaitWindowClass waitWindow = new ClientCommon.FormCommon.WaitWindowClass();

        /// <summary>
        /// Holds the last query result. The export looks rows up here by IDCARD. btnClear_Click
        /// sets it to null.
        /// </summary>
        private DataTable dtVeteransInfo = new DataTable();
        private string sIdCard = "";


        public VeteransExportForm()
        {
            InitializeComponent();
        }

        #region 初始化
        private void ClearCorpInfo()
        {
            this.txtSSN.Clear();
            this.txtCorpName.Clear();
            this.txtOrgCode.Clear();
            this.cboTransType.SelectedIndex = -1;
        }

        /// <summary>
        /// The date editors are set up with EmptyAsNull, so a null Value shows as blank text.
        /// btnQuery_Click tests that text against "" to find a missing month.
        /// </summary>
        private void ClearQueryCondition()
        {
            cboCorp.SelectedIndex = -1;
            this.txtQueryStartMonth.Value = null;
            this.txtQueryEndMonth.Value = null;
        }

        //清空Grid显示内容
        private void ClearGrid()
        {
            // Keeps only the fixed header rows. With one fixed row, the grid is reduced to its
            // header.
            this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed;
        }

        #endregion

        #region 事件处理
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //按钮控制
        private void btnif(bool x)
        {
            // Only Clear, Export and Select are toggled. Query and Exit stay usable, so a new
            // search is always possible.
            btnClear.Enabled = x;
            btnExport.Enabled = x;
            btnSelect.Enabled = x;
            btnClear.Enabled = x;
        }

        //cboCorp填充数据源
        private void cboCorps()
        {
            UserFacade getCPSet = new UserFacade();

            // Loads the corps that the current operator may act for. The filter below works on
            // table 0 of this set.
            DataSet corpSet = getCPSet.GetOperatorCorps(AppVersionInfo.App_info, OperatorInfo.CorpSn, false, false);
            string valueColumn = "CorpSN";
            string[] hidenColumns = new string[] { "CorpSN" };

            DataSet returnSet = corpSet;

            //数据过滤
            //datasource
            DataView dvCorp = new DataView();
            // The DataView wraps the table itself, so the deletions below change the table that
            // cboCorp binds to.
            dvCorp.Table = returnSet.Tables[0];
            for (int i = 0; i < dvCorp.Table.Rows.Count; i++)
            {
                // Rows whose ORGCODE does not start with "TYAZ" are removed. Rows still
                // in Unchanged state are only marked by Delete, so the loop's indices stay valid
                // until AcceptChanges removes them.
                if (!dvCorp.Table.Rows[i]["ORGCODE"].ToString().StartsWith("TYAZ", StringComparison.Ordinal))
                {
                    dvCorp.Table.Rows[i].Delete();
                }
            }
            // After AcceptChanges the deleted rows are gone for good, so the combo lists only the
            // corps whose ORGCODE starts with "TYAZ".
            dvCorp.Table.AcceptChanges();



            //bind
            this.cboCorp.DataSource = dvCorp;
            this.cboCorp.ValueMember = valueColumn;
            this.cboCorp.DisplayMember = "Name";
            //datafill
            if (returnSet.Tables[0].Rows.Count == 1)
            {
                // returnSet.Tables[0] is the table that was just filtered, so this count is taken
                // after filtering. For example, if an operator has three corps and only one is
                // TYAZ, that one is selected automatically.
                this.cboCorp.SelectedIndex = 0;
            }

            //hide
            if (hidenColumns != null)
            {
                for (int i = 0; i < hidenColumns.Length; i++)
                {
                    // CorpSN is only hidden, not removed. It is still the ValueMember, so
                    // SelectedValue gives the CorpSN that btnQuery_Click sends as the first
                    // parameter.
                    this.cboCorp.Splits[0].DisplayColumns[hidenColumns[i]].Visible = false;
                }
            }
            //列宽
            for (int i = 0; i < this.cboCorp.Splits[0].DisplayColumns.Count; i++)
            {
                this.cboCorp.Splits[0].DisplayColumns[i].AutoSize();
            }

            //下拉框显示模式
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ColumnFooters = false;
        }

        private void VeteransExportForm_Load(object sender, EventArgs e)
        {
            this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed;
            waitWindow.Show("正在初始化窗体......");
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //申报单位（含TYAZ判断）
                cboCorps();

                //报盘状态
                string dictCode = "D_EXP_STATUS";
                // Reads the export-status dictionary. Its Copy is edited below, so the table
                // returned by the facade is left as it was.
                DataSet returnFromFacade = this.commonFacade.GetDictionaryExtension(dictCode);
                DataTable dtsma = returnFromFacade.Tables["D_EXP_STATUS"].Copy();
                // The two RemoveAt(2) calls act on a shifted list. Rows 0,1,2,3,4 become 0,1,3,4
                // after the first call, then 0,1,4 after the second. The table needs at least four
                // rows, or the exception is reported by the catch below.
                dtsma.Rows.RemoveAt(2);//去掉简易报补缴的状态
                dtsma.Rows.RemoveAt(2);//去掉简易报中断的状态
                this.cboTransType.DataSource = dtsma;
                this.cboTransType.DisplayMember = "NAME";
                this.cboTransType.ValueMember = "CODE";
                this.cboTransType.Splits[0].DisplayColumns[0].Visible = false;
                // Index 0 is the special status. With it, the month editors are disabled and the
                // query is sent without a date range.
                this.cboTransType.SelectedIndex = 0;

                btnif(false);
                // A Tag of "1" means the next Select click ticks every row. "0" means it clears
                // them.
                btnSelect.Tag = "1";
            }
            catch (Exception exp)
            {
                waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + exp.Message);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void VeteransExportForm_KeyDown(object sender, KeyEventArgs e)
        {
            C1Extension.FormKeyDown(this, sender, e);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The handler is detached so that ticking every row does not run PsnCount once per
            // cell. The count is done once at the end and the handler is attached again.
            this.grdPsnList.CellChanged -= new C1.Win.C1FlexGrid.RowColEventHandler(grdPsnList_CellChanged);
            if (btnSelect.Tag.ToString() == "1")
            {
                ControlCommon.CheckedAllCheckBoxInGrid(grdPsnList, "chksel", true);
                btnSelect.Text = "全不选[&N]";
                btnSelect.Tag = "0";

            }
            else if (btnSelect.Tag.ToString() == "0")
            {
                ControlCommon.CheckedAllCheckBoxInGrid(grdPsnList, "chksel", false);
                btnSelect.Text = "全选[&A]";
                btnSelect.Tag = "1";
            }
            PsnCount();
            this.grdPsnList.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(grdPsnList_CellChanged);
        }

        private void grdPsnList_CellChanged(object sender, RowColEventArgs e)
        {
            PsnCount();
        }

        private void PsnCount()
        {
            // The total is the rows minus the fixed rows. With 1 fixed row and 4 rows in all, the
            // total is 3.
            this.txtCountPsn.Value = Convert.ToString(this.grdPsnList.Rows.Count - this.grdPsnList.Rows.Fixed);
            int chk = 0;
            for (int i = 0; i < this.grdPsnList.Rows.Count; i++)
            {
                // Skips row Fixed-1, the header when there is one fixed row. Convert.ToBoolean
                // gives false for a null cell, so empty checkboxes count as unticked.
                if (this.grdPsnList.Rows.Fixed - 1 != i)
                {
                    if (Convert.ToBoolean(this.grdPsnList[i, "chksel"]) == true)
                    {
                        chk++;
                    }
                }
            }
            this.txtCountSelect.Value = chk.ToString();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearQueryCondition();
            ClearCorpInfo();
            ClearGrid();
            btnSelect.Text = "全选[&A]";
            btnSelect.Tag = "1";
            // With the grid cleared, this shows 0 total and 0 selected.
            PsnCount();
            dtVeteransInfo = null;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (this.cboCorp.SelectedIndex == -1)
            {
                ControlCommon.Alert("请录入申报单位！", this.cboCorp);
                return;
            }
            // Any status other than index 0 needs both months, with the end not before the start.
            if (cboTransType.SelectedIndex != 0)
            {
                if (this.txtQueryStartMonth.Text == "" || this.txtQueryEndMonth.Text == "")
                {
                    ControlCommon.Alert("请录入补缴起止日期！", this.txtQueryStartMonth);
                    return;
                }
                else
                {
                    // Dashes are removed so that "yyyy-MM" turns into a fixed-length digit string.
                    // For example, "2023-01" becomes "202301", which sorts after "202212", so a
                    // start of 2022-12 and an end of 2023-01 pass.
                    if (this.txtQueryEndMonth.Text.Replace("-", "").CompareTo(this.txtQueryStartMonth.Text.Replace("-", "")) < 0)
                    {
                        ControlCommon.Alert("补缴止日期不能早于补缴起日期！", this.txtQueryEndMonth);
                        return;
                    }
                }
            }

            try
            {
                // The parameters go in a fixed order: corp SN, an empty person category, status,
                // start month, end month. A missing month is sent as "".
                List<string> paramList = new List<string>();
                paramList.Add(this.cboCorp.SelectedValue.ToString());//单位编号
                paramList.Add("");//人员类别,不作为条件
                if (cboTransType.SelectedIndex != 0)
                {
                    // For statuses other than index 0, the literal "1" is sent in place of the
                    // selected CODE.
                    paramList.Add("1");
                }
                else
                {
                    paramList.Add(this.cboTransType.SelectedValue.ToString());//人员状态
                }

                if (!string.IsNullOrEmpty(this.txtQueryStartMonth.Text))
                {
                    paramList.Add(this.txtQueryStartMonth.Text.Replace("-", ""));
                }
                else
                {
                    paramList.Add("");
                }

                if (!string.IsNullOrEmpty(this.txtQueryEndMonth.Text))
                {
                    paramList.Add(this.txtQueryEndMonth.Text.Replace("-", ""));
                }
                else
                {
                    paramList.Add("");
                }

                Cursor.Current = Cursors.WaitCursor;

                waitWindow.Show("正在查询数据......");
                this.dtVeteransInfo = this.veteransFacade.QueryInfo(paramList);
                if (dtVeteransInfo == null || dtVeteransInfo.Rows.Count <= 0)
                {
                    ClearGrid();
                    ControlCommon.Alert("没有查询到退役士兵人员的补缴信息！", null);
                }
                else
                {
                    this.grdPsnList.CellChanged -= new C1.Win.C1FlexGrid.RowColEventHandler(grdPsnList_CellChanged);
                    // Corp details are taken from the first row only.
                    DataRow dr = this.dtVeteransInfo.Rows[0];
                    this.txtSSN.Text = dr["SSN"].ToString();
                    this.txtCorpName.Text = dr["CORPNAME"].ToString();
                    this.txtOrgCode.Text = dr["ORGCODE"].ToString();
                    ControlCommon.FillGrid(this.grdPsnList, this.dtVeteransInfo);
                    // Buttons are enabled only in this branch. An empty result leaves them as they
                    // were.
                    btnif(true);
                    this.grdPsnList.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(grdPsnList_CellChanged);
                }
                // Runs in both branches, so the counters match the grid after an empty result as
                // well.
                PsnCount();


            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                ControlCommon.Alert(ex.Message, null);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Index 0 clears and disables both month editors, so its query carries empty months. Any
        /// other index, including -1, enables them.
        /// </summary>
        private void cboTransType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboTransType.SelectedIndex == 0)
            {
                this.txtQueryStartMonth.Value = "";
                this.txtQueryEndMonth.Value = "";
                this.txtQueryStartMonth.Enabled = false;
                this.txtQueryEndMonth.Enabled = false;
            }
            else
            {
                this.txtQueryStartMonth.Enabled = true;
                this.txtQueryEndMonth.Enabled = true;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The SSN from the last query goes into the default file name: "TYAZ", then the
                // SSN, then today as yyyyMMdd, with the extension .dat.
                string ssNo = this.txtSSN.Text.Trim();
                this.Cursor = Cursors.WaitCursor;

                //获得用户选择的参保人员的身份证号
                IList<string> IdCardList = ControlCommon.GetSelectKeyValueList("CHKSEL", "IDCARD", this.grdPsnList);
                // Returning here still runs the finally block, which resets the cursor and the
                // wait window.
                if (IdCardList.Count == 0)
                {
                    MessageBox.Show(this, "请选择要进行报盘的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                #region 选择要生成的文件名称和位置
                SaveFileDialog diag = new SaveFileDialog();
                diag.Filter = "压缩文件*.dat|*.dat";
                diag.RestoreDirectory = true;
                diag.InitialDirectory = CommandInfo.EXPORT_PATH;
                diag.FileName = string.Format("TYAZ{0}{1}.dat", ssNo, DateTime.Now.ToString("yyyyMMdd"));

                if (diag.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                #endregion

                waitWindow.Show("正在准备报盘，请稍候......");

                // The XML is written next to the chosen file with the same base name, so a.dat
                // gives a.xml.
                string fileName = Path.ChangeExtension(diag.FileName, "xml");
                // Single quotes are doubled so that the DataTable.Select filter stays well formed.
                // The IDs A and B'C give IDCARD IN ('A','B''C'). Null IDs become empty strings.
                string p_sIdCardQuery = string.Join("','", IdCardList.Select(id => (id ?? "").Replace("'", "''")).ToArray());
                DataRow[] drsTrans = dtVeteransInfo.Select(string.Format("IDCARD IN ('{0}')", p_sIdCardQuery));

                #region 生成XML文件
                // File.Create overwrites an existing .xml of the same name.
                using (FileStream fstream = File.Create(fileName))
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(fstream, Encoding.UTF8))
                    {
                        xmlWriter.Formatting = Formatting.Indented;
                        xmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\" ");
                        // DATASET is the root. WriteTransInfo adds one M_ADD_INFO child for each
                        // selected row.
                        xmlWriter.WriteStartElement("DATASET");
                        WriteTransInfo(xmlWriter, drsTrans);

                        xmlWriter.WriteEndElement();
                        xmlWriter.Flush();
                        xmlWriter.Close();
                    }
                    fstream.Close();
                }
                #endregion

                #region 压缩数据文件
                ZipClass zipClass = new ZipClass();
                // Zips the intermediate XML into the .dat path the user chose.
                zipClass.ZipFile(new string[] { fileName }, diag.FileName);
                #endregion

                // There is no catch, so an exception while writing or zipping skips this status
                // update and leaves the .xml on disk.
                veteransFacade.UpdatesExpStatus(IdCardList);

                ControlCommon.Alert("报盘成功！存盘位置在" + diag.FileName, null);

                File.Delete(fileName);
                // Queries again with the same conditions, so the grid shows the new export
                // statuses.
                btnQuery_Click(null, null);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 写交易信息
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="drsTrans"></param>
        private void WriteTransInfo(XmlTextWriter xmlWriter, DataRow[] drsTrans)
        {
            // Source columns map to the export tags as PAYWAGES→SALARY, SPAYSTARTTIME→STARTMONTH
            // and SPAYENDTIME→ENDMONTH. Convert.ToString turns DBNull into "", so missing values
            // become empty elements. ToUpper turns a lowercase "x" in an ID into "X".
            foreach (DataRow dr in drsTrans)
            {
                xmlWriter.WriteStartElement("M_ADD_INFO");
                xmlWriter.WriteElementString("SSN", Convert.ToString(dr["SSN"]).ToUpper());
                xmlWriter.WriteElementString("IDCARD", Convert.ToString(dr["IDCARD"]).ToUpper());
                xmlWriter.WriteElementString("NAME", Convert.ToString(dr["NAME"]).ToUpper());
                xmlWriter.WriteElementString("SALARY", Convert.ToString(dr["PAYWAGES"]).ToUpper());
                xmlWriter.WriteElementString("STARTMONTH", Convert.ToString(dr["SPAYSTARTTIME"]).ToUpper());
                xmlWriter.WriteElementString("ENDMONTH", Convert.ToString(dr["SPAYENDTIME"]).ToUpper());
                xmlWriter.WriteEndElement();
            }
        }
    }
}
