/*
 * Imports corporation, department and person records from a compressed binary file into the local
 * system through the corporation and person facades. Browsing reads the file into sourceDs, and
 * QueryData previews its corporations and people in two grids; import is enabled only after that.
 * The import first checks the corporation type, the export version and each person's status. It
 * then writes in a fixed order: corporations (fee corporation first), the department tree, a remap
 * of each person's DEPT_ID to local department ids, and finally the people. localDs holds the
 * matching local data and is reloaded by SSN after each stage, so later steps can find rows that
 * earlier ones created. Source and local keys differ, so rows are paired by SSN, department name
 * or IDCARD rather than by id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using C1.C1Zip;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public partial class InnerDataImportForm : Form
    {
        public InnerDataImportForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set by cmdBrowse_Click from the chosen file and set to null when the file cannot be
        /// read. The import rewrites some of its values in place (FEECORP, SUPERIORCORP_CORPSN,
        /// person DEPT_ID) so that later steps see local keys.
        /// </summary>
        private DataSet sourceDs = null;  //待导入的数据集
        /// <summary>
        /// Replaced as a whole by GetLocalDataSet before and after each import stage, so it
        /// reflects the server state for the source SSNs as of the last reload.
        /// </summary>
        private DataSet localDs = null;   //本地单位及人员数据集

        private CorpFacade corpFacade = new CorpFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private PersonFacade pf = new PersonFacade();

        /// <summary>
        /// Starts with empty grids, zero counts and import disabled; import is enabled only after a
        /// file has been read and previewed.
        /// </summary>
        private void InnerDataImportForm_Load(object sender, EventArgs e)
        {
            // Setting the row count to the fixed row count drops every data row while keeping the
            // header rows.
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            txtCountCorp.Value = "0";
            txtCountPsn.Value = "0";
            btnImport.Enabled = false;
        }

        //浏览
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            lsvMsg.Text = string.Empty;
            // A new dialog is created on each browse, filtered to .sz files with an all-files
            // fallback.
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog1.Filter = "XML压缩文件(*.sz)|*.sz|所有文件(*.*)|*.*";
            this.openFileDialog1.DefaultExt = ".sz";
            this.openFileDialog1.RestoreDirectory = true;
            BinaryFormatter forMate = null;
            FileStream fstream = null;
            C1ZStreamReader zr = null;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFile.Value = openFileDialog1.FileName;
                // Import stays disabled from here until QueryData finishes without an exception,
                // so a failed read does not leave the previous import button active.
                btnImport.Enabled = false;
            }
            else
                return;

            if (txtFile.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请选择要导入的文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The file is read as a BinaryFormatter-serialized DataSet compressed with C1Zip:
                // C1ZStreamReader decompresses the stream, and the Binder assigned here resolves
                // the serialized types.
                forMate = new BinaryFormatter();
                forMate.Binder = new DataSetFileBinder();
                fstream = new FileStream(openFileDialog1.FileName, FileMode.Open);
                zr = new C1ZStreamReader(fstream);
                // A read, decompression or cast failure goes to the catch block, which clears
                // sourceDs and the grids.
                this.sourceDs = (DataSet)forMate.Deserialize(zr);
                if (this.sourceDs != null)
                {
                    this.QueryData();
                }
                else
                {
                    MessageBox.Show(this, "无导入的数据，请重新选择文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this, "选择文件格式不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.sourceDs = null;
                this.SetEmpty();
                return;
            }
            finally
            {
                // The file stream is closed on every path, including the early return after a null
                // result and the catch.
                if (fstream != null)
                {
                    fstream.Close();
                    fstream.Dispose();
                }
            }
        }

        private void SetEmpty()
        {
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            txtCountCorp.Value = "0";
            txtCountPsn.Value = "0";
        }

        //查询
        private void QueryData()
        {
            // Both grids and the corporation count are reset before filling, so a second browse
            // does not append to the first preview.
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            txtCountCorp.Value = "0";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataTable dtCorp = this.sourceDs.Tables["M_CORPORATION_COMMON"];
                // A missing or empty table leaves its grid empty and its count at "0" rather than
                // failing.
                if (dtCorp != null && dtCorp.Rows.Count > 0)
                {
                    this.FillCorpFlex(c1FlexGridCorp, dtCorp);
                    txtCountCorp.Value = Convert.ToString(dtCorp.Rows.Count);
                }
                DataTable dtPsn = this.sourceDs.Tables["M_PERSON_COMMON"];
                this.tabCtlInfo.SelectedTab = this.tabPage2;
                txtCountPsn.Value = "0";
                if (dtPsn != null && dtPsn.Rows.Count > 0)
                {
                    this.FillPsnFlex(dtPsn);
                    txtCountPsn.Value = Convert.ToString(dtPsn.Rows.Count);
                }
                this.tabCtlInfo.SelectedTab = this.tabPage1;

                // Reached only when both tables were shown without an exception; on an exception
                // the button stays disabled.
                btnImport.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "异常错误！\n\r错误描述：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Also runs on the return from the catch, so the wait window is hidden on every
                // path.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        //人员名单列表
        private void FillPsnFlex(DataTable dt)
        {
            // iCount is the index of the first data row below the fixed header rows, and the grid
            // is sized once for all rows. For example, 1 fixed row and 3 people give 4 rows, with
            // the people at rows 1 to 3.
            int iCount = c1FlexGridPsn.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed + dt.Rows.Count;
            // Redraw is off while cells are written and back on afterwards, so the grid repaints
            // once rather than per cell.
            c1FlexGridPsn.Redraw = false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Grid columns are addressed by key, and Convert.ToString turns DBNull values into
                // empty strings. The source column DEPT_NAME feeds the grid column DEPTNAME.
                c1FlexGridPsn[i + iCount, "NAME"] = Convert.ToString(dt.Rows[i]["NAME"]);
                c1FlexGridPsn[i + iCount, "IDCARD"] = Convert.ToString(dt.Rows[i]["IDCARD"]);
                c1FlexGridPsn[i + iCount, "DEPTNAME"] = Convert.ToString(dt.Rows[i]["DEPT_NAME"]);
            }
            c1FlexGridPsn.Redraw = true;
        }
        
        //单位名单列表
        private void FillCorpFlex(C1.Win.C1FlexGrid.C1FlexGrid flex, DataTable dt)
        {
            // Uses the same sizing scheme as FillPsnFlex, but the grid is passed in and the source
            // NAME column is shown under the grid key CORPNAME.
            int iCount = flex.Rows.Fixed;
            flex.Rows.Count =flex.Rows.Fixed + dt.Rows.Count;
            flex.Redraw = false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                flex[i + iCount, "SSN"] = Convert.ToString(dt.Rows[i]["SSN"]);
                flex[i + iCount, "CORPNAME"] = Convert.ToString(dt.Rows[i]["NAME"]);
            }
            flex.Redraw = true;
        }

        //导入动作
        private void btnImport_Click(object sender, EventArgs e)
        {
            // There is no catch here, so an exception from the checks or the facades leaves the
            // method after the finally block hides the wait window.
            try
            {
                // The corporation table must exist in the file; only its row count is tested here.
                if (this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count == 0)
                {
                    MessageBox.Show(this, "请查询要导入的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only the first corporation's CORPTYPE is tested against the running application
                // version; the other rows are not checked.
                string CorpType = this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPTYPE"].ToString();
                if (!CorpBizLogicClass.IsSameVersion(AppVersionInfo.AppVersion, CorpType))
                {
                    MessageBox.Show(this, "要导入的数据中，单位类型与当前软件版本不匹配，无法导入基础数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //提示企业版历史版本导出的数据不能导入到当前版本
                var exportVersion = string.Empty;
                // The file must carry a VERSION table with at least one row. A missing table is
                // treated the same as an older export and stops the import.
                if (this.sourceDs.Tables.Contains("VERSION") && this.sourceDs.Tables["VERSION"].Rows.Count > 0)
                {
                    exportVersion = this.sourceDs.Tables["VERSION"].Rows[0]["VERSION"].ToString();
                    // A negative result means the exported version sorts before
                    // Global.GetVersion(), for example "2.9" against "2.10".
                    if (ComparisonVersion(exportVersion, Global.GetVersion()) < 0)
                    {
                        MessageBox.Show(this, "要导入的数据是从企业版历史版本导出，请将导出数据的企业版升级后重新导出后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "要导入的数据是从企业版历史版本导出，请将导出数据的企业版升级后重新导出后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                #region 信息判断
                //报盘
                foreach (DataRow row in this.sourceDs.Tables["M_PERSON_COMMON"].Rows)
                {
                    // Every person must have a trimmed psnstatus of "4" or "1". A single other
                    // value stops the whole import before anything is written.
                    if (row["psnstatus"].ToString().Trim() != "4" && row["psnstatus"].ToString().Trim() != "1")
                    {
                        MessageBox.Show(this, "报盘文件与导入的系统版本不一致，请升级系统后重新报盘！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                #endregion

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导入数据......");
                //数据导入步骤
                string[] sSSN = new string[this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count];
                for (int i = 0; i < this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count; i++)
                {
                    sSSN[i] = this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["SSN"].ToString();
                }
                // Loaded before corporations are written so operaCorpInfo can tell new
                // corporations (no local row with that SSN) from existing ones.
                localDs = this.GetLocalDataSet(sSSN);//获取本地单位
                if (!this.operaCorpInfo())
                    return;
                // Reloaded so corporations just added by operaCorpInfo have local rows and CORPSN
                // values for the department step.
                localDs = this.GetLocalDataSet(sSSN);//重新获取本地单位
                //保存部门信息
                for (int i = 0; i < this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count; i++)
                {
                    // Each source corporation is paired with its local row by SSN. The source and
                    // local CORPSN can differ, which is why both are passed to operateDept.
                    DataRow[] drl = this.localDs.Tables["M_CORPORATION_COMMON"].Select(string.Format("SSN = '{0}'", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["SSN"].ToString()));
                    if (drl.Length == 0)
                    {
                        MessageBox.Show(this, "单位信息错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // A corporation whose FEECORP equals its own CORPSN starts the department walk
                    // from the top level "-1" on both sides. Any other corporation starts from its
                    // FEECORP value, source and local, used as the parent department id.
                    if (this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["FEECORP"].ToString().Equals(
                            this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["CORPSN"].ToString()))
                    {
                        if (!operateDept("-1", "-1", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["CORPSN"].ToString(),
                            drl[0]["CORPSN"].ToString()))
                        { return; }
                    }
                    else
                    {
                        if (!operateDept(this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["FEECORP"].ToString(), drl[0]["FEECORP"].ToString(),
                            this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["CORPSN"].ToString(),
                            drl[0]["CORPSN"].ToString()))
                        { return; }
                    }
                }
                // Reloaded so departments inserted by operateDept are present when ChangeDeptId
                // matches them by name.
                localDs = this.GetLocalDataSet(sSSN);//刷新本地信息
                // Must run before operaPsn, because it rewrites DEPT_ID in the source person rows,
                // and operaPsn hands the whole sourceDs to the person facade.
                this.ChangeDeptId();
                //保存个人信息
                if (!this.operaPsn())
                    return;
                localDs = this.GetLocalDataSet(sSSN);//刷新本地信息
                // Clears the preview grids and counts after a successful run.
                SetEmpty();
                // Bug #7008 导入完数据后个人帐户查询不显示数据。
                // 重新组织
                CorpBizLogicClass.SetOperatorCorps();
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 版本号比较，企业版历史版本导出的数据不能导入到当前版本
        /// </summary>
        /// <param name="versionA"></param>
        /// <param name="versionB"></param>
        /// <returns></returns>
        private int ComparisonVersion(string versionA, string versionB)
        {
            // Segment-wise comparison applies only when both strings contain a dot and split into
            // the same number of segments; otherwise the plain string comparison at the end
            // decides.
            if (versionA.Contains(".") && versionB.Contains("."))
            {
                string[] a1 = versionA.Split(".".ToCharArray());
                string[] b1 = versionB.Split(".".ToCharArray());
                if (a1.Length == b1.Length)
                {
                    for (int i = 0; i < a1.Length; i++)
                    {
                        // Shorter segments are left-padded with zeros so that text comparison
                        // follows numeric order. For example, "9" and "10" become "09" and "10",
                        // which gives a negative result for 2.9 against 2.10.
                        if (a1[i].Length != b1[i].Length)
                        {
                            int iLength = a1[i].Length > b1[i].Length ? a1[i].Length : b1[i].Length;
                            a1[i] = a1[i].PadLeft(iLength, '0');
                            b1[i] = b1[i].PadLeft(iLength, '0');
                        }
                        int t = a1[i].CompareTo(b1[i]);
                        // The first differing segment decides; the caller uses only the sign of
                        // the result.
                        if (t != 0)
                            return t;
                    }
                }
            }
            // Reached when the formats differ or all padded segments are equal. string.CompareTo
            // is culture-sensitive, so a case such as "1.2" against "1.2.0" is decided as text.
            return versionA.CompareTo(versionB);
        }

        /// <summary> 
        /// 在消息框中追加一行信息
        /// </summary> 
        /// <param name="message"></param> 
        private void ShowMessage(string message)//这里的message 就是要输出的字符串 
        {
            // Appends a line to lsvMsg, which cmdBrowse_Click clears at each browse.
            lsvMsg.Text += message + Environment.NewLine;
        }

        /// <summary>
        /// 操作单位
        /// </summary>
        private bool operaCorpInfo()
        {
            //处理单位
            string corpsn = "";
            // With a single corporation, index 0 is used directly as the fee corporation row.
            int iCorpOrder = 0;
            // With several rows, the fee corporation is the one whose CORPSN appears as another
            // row's FEECORP. For example, A (CORPSN 10, FEECORP 10) and B (CORPSN 11, FEECORP 10)
            // give corpsn "10" and iCorpOrder 0 at ii 0, jj 1.
            if (this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count > 1)
            {
                bool bTrue = false;
                for (int ii = 0; ii < this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count; ii++)
                {
                    // bTrue stops the outer loop once the inner loop has found a match, so the
                    // first match in row order wins.
                    if (bTrue)
                        break;
                    for (int jj = 0; jj < this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count; jj++)
                    {
                        if (!this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[ii]["CORPSN"].ToString().Equals(
                            this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[jj]["CORPSN"].ToString())
                            )
                        {
                            if (this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[ii]["CORPSN"].ToString().Equals(
                                 this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[jj]["FEECORP"].ToString()))
                            {
                                corpsn = this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[ii]["CORPSN"].ToString();
                                bTrue = true;
                                break;
                            }
                        }
                    }
                }

                // If no row is named by another as its fee corporation, no parent can be chosen
                // and the import stops.
                if (bTrue)
                {
                    DataRow[] corpdr = this.sourceDs.Tables["M_CORPORATION_COMMON"].Select(string.Format("CORPSN = {0}", corpsn));
                    iCorpOrder = this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.IndexOf(corpdr[0]);
                }
                else
                {
                    MessageBox.Show(this, "导入信息中单位信息有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // Looks up the fee corporation locally by the source's FEECORPSSN; the result is used
            // only when this row is not its own fee corporation.
            DataSet ds = corpFacade.GetCorpInfoBySsn(this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["FEECORPSSN"].ToString());
            if (!this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["CORPSN"].ToString().Equals(
                this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["FEECORP"].ToString())
                )
            {
                // The fee corporation must already exist locally. Its local CORPSN then replaces
                // FEECORP and SUPERIORCORP_CORPSN in the source row, so the saved row points to
                // local keys.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "导入的单位中社会保险登记号为" +
                       this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["SSN"].ToString() +
                       "单位的集中缴费单位不存在，" + Environment.NewLine + "请先录入或导入集中缴费单位信息后再导入信息！",
                       "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//当前导入的数据源为单位内
                    return false;
                }
                else
                {
                    this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["FEECORP"] = ds.Tables[0].Rows[0]["CORPSN"];
                    this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["SUPERIORCORP_CORPSN"] = ds.Tables[0].Rows[0]["CORPSN"];
                }
            }
            string corpSN;
            DataRow[] dr = localDs.Tables["M_CORPORATION_COMMON"].Select(string.Format("SSN = '{0}'", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["SSN"].ToString()));
            // New corporations are saved through SaveCorpInfo, which returns the local CORPSN they
            // receive.
            if (dr.Length == 0)//新增单位
            {
                if (!this.SaveCorpInfo(iCorpOrder, out corpSN))
                    return false;
            }
            else
            {
                // For an existing corporation, its local record is fetched again by SSN to compare
                // names; a different name stops the import.
                ds = corpFacade.GetCorpInfoBySsn(this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["SSN"].ToString());
                if (this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iCorpOrder]["NAME"].ToString() != ds.Tables[0].Rows[0]["NAME"].ToString())
                {
                    MessageBox.Show(this, "要导入到单位名称与系统中相同社会保险登记号的单位名称不一致，请核对后重试！",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//当前导入的数据源为单位内
                    return false;
                }
                // When the file has M_CORP_OFFI rows, the local corporation must already have
                // CORPOFFIFLAG_NEW set, and its three _NEW fields must equal the first M_CORP_OFFI
                // row; otherwise the import stops.
                if (this.sourceDs.Tables.Contains("M_CORP_OFFI") && this.sourceDs.Tables["M_CORP_OFFI"].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"] != null && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].ToString()))
                    {
                        if (ds.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].ToString() != this.sourceDs.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFLAG"].ToString() ||
                            ds.Tables[0].Rows[0]["CORPOFFIFEETYPE_NEW"].ToString() != this.sourceDs.Tables["M_CORP_OFFI"].Rows[0]["CORPOFFIFEETYPE"].ToString() ||
                            ds.Tables[0].Rows[0]["OFFICORPTYPE_NEW"].ToString() != this.sourceDs.Tables["M_CORP_OFFI"].Rows[0]["OFFICORPTYPE"].ToString())
                        {
                            MessageBox.Show(this, "单位公务员信息与导入信息不一致，请先核对后再导入信息！",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//当前导入的数据源为单位内
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "单位公务员信息不存在，请先录入再导入信息！",
                       "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//当前导入的数据源为单位内
                        return false;
                    }
                }
                // An existing corporation keeps its local CORPSN, which becomes the fee
                // corporation key for the other rows.
                corpSN = dr[0]["CORPSN"].ToString();
            }
            // Each other source corporation with no local row by SSN is attached to the fee
            // corporation's local CORPSN and saved. Corporations already present locally are left
            // unchanged.
            if (this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count > 1)
            {
                for (int i = 0; i < this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows.Count; i++)
                {
                    if (i != iCorpOrder)
                    {
                        DataRow[] drS = localDs.Tables["M_CORPORATION_COMMON"].Select(string.Format("SSN = '{0}'",
                            this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["SSN"].ToString()));
                        if (drS.Length == 0)
                        {
                            this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["FEECORP"] = corpSN;
                            this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[i]["SUPERIORCORP_CORPSN"] = corpSN;
                            string childCorpSN;
                            if (!this.SaveCorpInfo(i, out childCorpSN))
                                return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 操作人员
        /// </summary>
        private bool operaPsn()
        {
            // Filled by the facade calls and shown when one of them fails.
            string message = null;
            DataTable ldt = localDs.Tables["M_PERSON_COMMON"];
            // When bUpdateAll is set, the last answer applies to all later existing persons
            // without asking, and bUpdate holds whether those are overwritten.
            bool bUpdateAll = false;
            bool bUpdate = false;
            int icount = 0;
            //处理个人
            foreach (DataRow row in this.sourceDs.Tables["M_PERSON_COMMON"].Rows)
            {
                // Persons are matched to local ones by IDCARD only, among the people loaded for
                // the source SSNs.
                DataRow[] psnlist = ldt.Select(string.Format("IDCARD = '{0}'", row["IDCARD"]));

                if (psnlist.Length > 0) //存在该人员
                {
                    if (!bUpdateAll)
                    {

                        // Yes and No apply to this person only, while AllYes and AllNo apply to
                        // all remaining duplicates. A choice other than these four leaves both
                        // flags as they were.
                        UserChoose uc = QuestionWindowClass.Show("提示", "“" + row["Name"].ToString() + "”用户信息已经存在是否覆盖？");
                        if (uc == UserChoose.Yes)
                        {
                            bUpdateAll = false;
                            bUpdate = true;
                        }
                        else if (uc == UserChoose.AllYes)
                        {
                            bUpdateAll = true;
                            bUpdate = true;
                        }
                        else if (uc == UserChoose.No)
                        {
                            bUpdateAll = false;
                            bUpdate = false;
                            continue;
                        }
                        else if (uc == UserChoose.AllNo)
                        {
                            bUpdateAll = true;
                            bUpdate = false;
                            continue;
                        }
                    }
                    if (bUpdate)//需要覆盖
                    {
                        // Overwrite passes the source PSNSN, the whole source DataSet and the
                        // local PSNSN. A failure shows the facade message and stops, and persons
                        // already handled in this loop stay imported.
                        if (!this.pf.UpdatePersonInnerImport(row["PSNSN"].ToString(), sourceDs, psnlist[0]["PSNSN"].ToString(), OperatorInfo.OperatorId, out message))
                        {
                            MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        this.ShowMessage("身份证号为" + row["IDCARD"].ToString() + "姓名为" + row["Name"].ToString() + "的用户信息已经导入成功!");
                        icount++;
                    }
                }
                else//新增人员
                {
                    // Add passes the source PSNSN and the whole source DataSet; a failure likewise
                    // stops the loop.
                    if (!this.pf.AddPersonInnerImport(row["PSNSN"].ToString(), sourceDs, OperatorInfo.OperatorId, out message))
                    {
                        MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    this.ShowMessage("身份证号为" + row["IDCARD"].ToString() + "姓名为" + row["Name"].ToString() + "的用户信息已经导入成功!");
                    icount++;
                }
            }
            // Shown whenever the loop completes, including when every duplicate was skipped and
            // icount is 0.
            MessageBox.Show(this, "数据导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.ShowMessage("单位内导导入数据结束！共计" + icount.ToString() + "条信息！" + "\r");
            return true;
        }

        /// <summary>
        /// Recursively copies the source department tree one level per call: children of sDeptId in
        /// sCorpSN are matched by NAME against children of localDeptId in localCorpSN. For example,
        /// source "Sales" (ID 5) and local "Sales" (ID 42), both under "-1", lead to a call with 5
        /// and 42 for their children.
        /// </summary>
        private bool operateDept(string sDeptId, string localDeptId, string sCorpSN, string localCorpSN)
        {
            DataTable sDt = sourceDs.Tables["M_DEPARTMENT"];
            DataTable lDt = localDs.Tables["M_DEPARTMENT"];
            List<DataRow> dataRows = new List<DataRow>(sDt.Select(string.Format("DEPT_BELONG = {0} AND CORP_BELONG = {1}", sDeptId, sCorpSN)));
            List<DataRow> localDataRows = new List<DataRow>(lDt.Select(string.Format("DEPT_BELONG = {0} AND CORP_BELONG = {1}", localDeptId, localCorpSN)));
            for (int i = 0; i < dataRows.Count; i++)
            {
                bool isExist = false;
                string locDeptID = "";
                for (int j = 0; j < localDataRows.Count; j++)
                {
                    // The first local department with the same name is reused; no other column is
                    // compared.
                    if (dataRows[i]["NAME"].ToString() == localDataRows[j]["NAME"].ToString())
                    {
                        isExist = true;
                        locDeptID = localDataRows[j]["ID"].ToString();
                        break;
                    }
                }
                if (!isExist)
                {
                    // A missing department is inserted under the local parent and added to
                    // localDataRows, so a later source sibling with the same name matches it
                    // instead of creating a second one.
                    if (!this.AddNewRow(localDataRows, dataRows[i], localCorpSN, localDeptId, out locDeptID))
                        return false;
                }
                // Recurses with the source id and the local id just found or created, so each
                // subtree is processed depth first.
                operateDept(dataRows[i]["ID"].ToString(), locDeptID, sCorpSN, localCorpSN);
            }
            return true;
        }
        /// <summary>
        /// Follows each source person's DEPT_ID to the source department, its CORP_BELONG to the
        /// source corporation, that SSN to the local corporation, and the department NAME to a
        /// local department in that corporation. The local ID then replaces DEPT_ID in the source
        /// row.
        /// </summary>
        private void ChangeDeptId()
        {
            DataTable sDt = this.sourceDs.Tables["M_DEPARTMENT"];
            DataTable lDt = this.localDs.Tables["M_DEPARTMENT"];
            for (int i = 0; i < this.sourceDs.Tables["M_PERSON_COMMON"].Rows.Count; i++)
            {
                List<DataRow> dataRows = new List<DataRow>(sDt.Select(string.Format("ID={0}", this.sourceDs.Tables["M_PERSON_COMMON"].Rows[i]["DEPT_ID"])));
                if (dataRows.Count > 0)
                {
                    DataRow[] sCorp = this.sourceDs.Tables["M_CORPORATION_COMMON"].Select(string.Format("CORPSN = '{0}'", dataRows[0]["CORP_BELONG"].ToString()));
                    DataRow[] lCorp = sCorp.Length > 0 ? this.localDs.Tables["M_CORPORATION_COMMON"].Select(string.Format("SSN = '{0}'", sCorp[0]["SSN"].ToString())) : new DataRow[0];
                    List<DataRow> localDataRows = new List<DataRow>();
                    // Matching is by name within the local corporation, not by position in the
                    // tree, so the first local department with that name is taken.
                    if (lCorp.Length > 0)
                        localDataRows.AddRange(lDt.Select(string.Format("NAME='{0}' AND CORP_BELONG = {1}", dataRows[0]["NAME"].ToString(), lCorp[0]["CORPSN"].ToString())));
                    // A person with no match at any step keeps the DEPT_ID from the file.
                    if (localDataRows.Count > 0)
                        this.sourceDs.Tables["M_PERSON_COMMON"].Rows[i]["DEPT_ID"] = localDataRows[0]["ID"].ToString();
                }
            }
        }
        /// <summary>
        /// Builds a department row through DepartmentInfo with the source name and status, the
        /// local corporation and the local parent id. It inserts the row through
        /// corpFacade.InsertDept and records the returned ID.
        /// </summary>
        private bool AddNewRow(List<DataRow> lRows, DataRow sRow, string localCorpSN, string localDeptId, out string locDeptID)
        {
            string ID = "";
            locDeptID = "";
            DepartmentInfo df = new DepartmentInfo();
            df.setNewRow();
            df.setNAME(sRow["NAME"].ToString());
            df.setCORP_BELONG(localCorpSN);
            df.setDEPT_BELONG(localDeptId);
            // CUSTOM_ID and DEPT_TYPE are set only when the source value is not DBNull; STATUS is
            // always copied as text.
            if (!Convert.IsDBNull(sRow["CUSTOM_ID"]))
                df.setCUSTOM_ID(sRow["CUSTOM_ID"].ToString());
            if (!Convert.IsDBNull(sRow["DEPT_TYPE"]))
                df.setDEPT_TYPE(sRow["DEPT_TYPE"].ToString());
            df.setSTATUS(sRow["STATUS"].ToString());
            DataRow newRow = df.GetNewRow();
            string message = null;
            if (!this.corpFacade.InsertDept(newRow, out ID, out message))
            {
                MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The new ID is written into the row, and the row is appended to the caller's list;
            // this is how operateDept sees departments added in this run.
            newRow["ID"] = ID;
            locDeptID = ID;
            lRows.Add(newRow);
            return true;
        }
        //获取当前单位及人员数据
        private DataSet GetLocalDataSet(string[] Ssn)
        {
            // Each caller reads M_CORPORATION_COMMON, M_DEPARTMENT and M_PERSON_COMMON from the
            // returned DataSet for the given SSNs.
            return this.corpFacade.GetCorpDeptPsnBySsn(Ssn);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Assembles a new corporation from source row iOrder and its related rows, then saves it
        /// with AddCorporation, which returns the new local CORPSN in corpSN.
        /// </summary>
        private bool SaveCorpInfo(int iOrder, out string corpSN)
        {
            string message = "";
            try
            {
                DataSet ds = corpFacade.GetEmptyCorp();
                // One empty row is added to the schema from GetEmptyCorp, and every column of that
                // schema is copied by name from the source row, so the source must have each of
                // those columns.
                ds.Tables["M_CORPORATION_COMMON"].Rows.Add(ds.Tables["M_CORPORATION_COMMON"].NewRow());
                for (int i = 0; i < ds.Tables["M_CORPORATION_COMMON"].Columns.Count; i++)
                {
                    ds.Tables["M_CORPORATION_COMMON"].Rows[0][ds.Tables["M_CORPORATION_COMMON"].Columns[i].ColumnName] =
                        this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iOrder][ds.Tables["M_CORPORATION_COMMON"].Columns[i].ColumnName];
                }
                // Operator columns are set to the current operator instead of the values from the
                // file.
                ds.Tables["M_CORPORATION_COMMON"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
                ds.Tables["M_CORPORATION_COMMON"].Rows[0]["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                // Only the first matching M_CORPORATION_MEDICAL, M_CORPORATION_SIXIAN and
                // M_CORP_OFFI rows are copied, but all matching M_CORPSSINFO rows are. ItemArray
                // copies values by position, so column order must match between the file and the
                // empty schema.
                DataRow[] medCorpRows = this.sourceDs.Tables["M_CORPORATION_MEDICAL"].Select(
                    string.Format("CORPSN = '{0}'", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iOrder]["CORPSN"].ToString()));
                if (medCorpRows.Length > 0)
                {
                    ds.Tables["M_CORPORATION_MEDICAL"].Rows.Add(medCorpRows[0].ItemArray);
                    // Rows[0] and, below, Rows[i] address the rows just added, which holds only
                    // while the tables from GetEmptyCorp start with no rows.
                    ds.Tables["M_CORPORATION_MEDICAL"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
                    ds.Tables["M_CORPORATION_MEDICAL"].Rows[0]["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                }
                DataRow[] sixCorpRows = this.sourceDs.Tables["M_CORPORATION_SIXIAN"].Select(
                    string.Format("CORPSN = '{0}'", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iOrder]["CORPSN"].ToString()));
                if (sixCorpRows.Length > 0)
                {
                    ds.Tables["M_CORPORATION_SIXIAN"].Rows.Add(sixCorpRows[0].ItemArray);
                    ds.Tables["M_CORPORATION_SIXIAN"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
                    ds.Tables["M_CORPORATION_SIXIAN"].Rows[0]["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                }
                DataRow[] corpoffiRows = this.sourceDs.Tables["M_CORP_OFFI"].Select(
                   string.Format("CORPSN = '{0}'", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iOrder]["CORPSN"].ToString()));
                if (corpoffiRows.Length > 0)
                {
                    ds.Tables["M_CORP_OFFI"].Rows.Add(corpoffiRows[0].ItemArray);
                    ds.Tables["M_CORP_OFFI"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
                }
                DataRow[] ssinfoRows = this.sourceDs.Tables["M_CORPSSINFO"].Select(
                   string.Format("CORPSN = '{0}'", this.sourceDs.Tables["M_CORPORATION_COMMON"].Rows[iOrder]["CORPSN"].ToString()));
                if (ssinfoRows.Length > 0)
                {
                    for (int i = 0; i < ssinfoRows.Length; i++)
                    {
                        ds.Tables["M_CORPSSINFO"].Rows.Add(ssinfoRows[i].ItemArray);
                        ds.Tables["M_CORPSSINFO"].Rows[i]["OPERATOR"] = OperatorInfo.OperatorId;
                    }
                }
                // On failure the facade's message is shown and false is returned, and the caller
                // then stops the corporation step.
                if (!this.corpFacade.AddCorporation(
                    ds, out corpSN, out message))
                {
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                return true;
            }
            finally
            {
                // Runs on both paths, so the wait window is hidden and the cursor reset after
                // every corporation save.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

    }
}
