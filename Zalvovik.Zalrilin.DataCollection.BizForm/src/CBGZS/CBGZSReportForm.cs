/*
 * Runs a query-and-print screen: the operator picks a corporation (required), optionally a fee
 * person type, an 18-character ID number and a name, then queries signed notice records into the
 * grid. Rows are ticked through the "SelectedColumn" grid column, and printing fetches full
 * records for the ticked IDCARD values, maps each fee person type code to a category name and
 * shows them in a preview built from an XML report template. The total and ticked counts below the
 * grid are recomputed by ComputeGridRowsCount after every change, and Load must run first, since
 * it binds both combos before ClearForm resets them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS
{
    public partial class CBGZSReportForm : Form
    {
        /// <summary>
        /// 等待窗口
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// One facade instance serves both the query and the print handler for the life of the
        /// form.
        /// </summary>
        CBGZSFacade cbgzsFacard = new CBGZSFacade();

        public CBGZSReportForm()
        {
            InitializeComponent();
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
        /// 清屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearForm();
        }

        /// <summary>
        /// 清屏方法，供Load事件和btnClear_Click方法同步调用
        /// </summary>
        private void ClearForm() 
        {
            // Shrinking the row count to Rows.Fixed drops every data row but keeps the header
            // rows, so column definitions survive.
            grdCBGZSInfo.Rows.Count = grdCBGZSInfo.Rows.Fixed;
            // An index of -1 means no selection, which btnQuery_Click treats as a missing
            // corporation.
            this.cboCorp.SelectedIndex = -1;
            this.cboFeePsnType.SelectedIndex = -1;
            txtPsnCount.Text = string.Empty;
            this.txtIDCard.Text = string.Empty;
            this.txtName.Text = string.Empty;
            this.cboCorp.Focus();
            // Although txtPsnCount was just emptied, this call writes "0" into both counters
            // because the grid now has no data rows.
            ComputeGridRowsCount();
        }

        /// <summary>
        /// 统计Grid显示的行数
        /// </summary>
        private void ComputeGridRowsCount() 
        {
            // Data rows are total rows minus fixed rows; for example, 11 rows with 1 fixed row
            // gives "10".
            txtPsnCount.Value = Convert.ToString(grdCBGZSInfo.Rows.Count - grdCBGZSInfo.Rows.Fixed);
            // Uses the same call with the same column names as btnPrint_Click, so the ticked count
            // shown here equals the number of ID values that printing would send.
            txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "IDCARD", grdCBGZSInfo).Count.ToString();
        }

        /// <summary>
        /// 窗口Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBGZSReportForm_Load(object sender, EventArgs e)
        {
            DataSet ds = null;
            string[] dictionaryIds = new []{"D_FEEPSNTYPE"} ;
            CommonFacade facad = new CommonFacade();
            // Only the D_FEEPSNTYPE dictionary is requested, and only available items are asked
            // for.
            ds = facad.GetDictionaries(dictionaryIds, DictionaryItemStatus.Available);

            //初始化单位信息
            Zalvovik.Zalrilin.DataCollection.BizForm.Corporation.CorpBizLogicClass.GetOperatorCorpList(DataCollection.ClientCommon.Common.AppVersionInfo.App_info, OperatorInfo.CorpSn, this.cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });

            //初始化人员类别下拉框
            DataView dvFeePsnType = new DataView();
            dvFeePsnType.Table = ds.Tables["D_FeePsnType"];
            this.cboFeePsnType.DataSource = dvFeePsnType;
            this.cboFeePsnType.DisplayMember = "NAME";
            this.cboFeePsnType.ValueMember = "CODE"; ;
            // Hides the columns at positions 0 and 2 of the dropdown, so the layout depends on the
            // column order of the dictionary table.
            this.cboFeePsnType.Splits[0].DisplayColumns[0].Visible = false;
            this.cboFeePsnType.Splits[0].DisplayColumns[2].Visible = false;

            // Runs after both combos are bound so that any selection set by binding is reset to -1
            // and focus starts on cboCorp.
            ClearForm();
        }

        /// <summary>
        /// 窗口KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBGZSReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab to move to the next field; the form sees the key first
            // because KeyPreview is set in the designer.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A corporation is mandatory; the other criteria may stay empty.
            if (this.cboCorp.SelectedIndex == -1)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboCorp.Focus();
                return;
            }

            string errMsg = string.Empty;
            string sex = string.Empty;

            //身份证号码的合法性效验
            if (!string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
            {
                // A non-empty ID must be exactly 18 characters after trimming before the content
                // check runs; an empty ID skips both checks and is passed on as an empty string.
                if (this.txtIDCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }

                // Only the pass/fail result is used here; the error text and sex outputs are
                // discarded.
                if (!DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out errMsg, out sex))
                {
                    MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }

            try
            {
                waitWindow.Show("正在查询单位信息 ......");
                Cursor.Current = Cursors.WaitCursor;

                // The grid is emptied before the query, so a failed query leaves no stale rows
                // behind.
                grdCBGZSInfo.Rows.Count = grdCBGZSInfo.Rows.Fixed;
                string[] paramName = new string[7];				//查询条件数组
                paramName[0] = cboCorp.SelectedValue.ToString();	//单位信息
                paramName[2] = this.txtIDCard.Text.Trim();			//公民身份号码
                paramName[3] = this.txtName.Text.Trim();			//姓名
                if (cboFeePsnType.SelectedIndex > -1)
                {
                    paramName[6] = this.cboFeePsnType.SelectedValue.ToString();//缴费人员类别
                }

                //查询签订参保告知书的参保人员类别（学生儿童，无业居民、无医疗保障老年人）
                DataSet dsSigned = cbgzsFacard.QuerySignedCBGZSInfoForReport(this.txtIDCard.Text.Trim(), cboCorp.SelectedValue.ToString()
                    , txtName.Text.Trim(), cboFeePsnType.SelectedValue == null ? string.Empty : cboFeePsnType.SelectedValue.ToString());

                // Only the first table of the result is shown; grid columns are matched to its
                // columns by name.
                FillGrid(grdCBGZSInfo, dsSigned.Tables[0]);
                for (int i = grdCBGZSInfo.Rows.Fixed; i < grdCBGZSInfo.Rows.Count; i++)
                {
                    // The date cell is rewritten in place with its display form.
                    grdCBGZSInfo[i, "SignDate"] = DataConvert.GetDisplayDatetimeEx(grdCBGZSInfo[i, "SignDate"]);
                    // Overwrites the display category from the code column; any code not listed in
                    // GetCBGZSFeePsnTypeName yields an empty cell.
                    grdCBGZSInfo[i, "FEEPSNTYPE"] = GetCBGZSFeePsnTypeName(grdCBGZSInfo[i, "FEEPSNTYPECODE"].ToString());//加入缴费人员类别为参保学生和无业居民标记
                }
                // Sized again because the date and category rewrites changed cell widths after
                // FillGrid sized the columns.
                grdCBGZSInfo.AutoSizeCols();

                ComputeGridRowsCount();
            }
            catch (Exception ex)
            {
                // After the message the finally block still hides the wait window and restores the
                // cursor.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally 
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
           
        }

        /// <summary>
        /// FlexGrid拼数据方法，不支持拆分表头Grid
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="dt"></param>
        public void FillGrid(C1FlexGrid grid, DataTable dt)
        {
            //清空表格
            grid.Rows.Count = grid.Rows.Fixed;

            //绑定数据
            for (int i = grid.Rows.Fixed; i < dt.Rows.Count + grid.Rows.Fixed; i++)
            {
                // Grid row i maps to table row i - Rows.Fixed; with 1 fixed row and 3 table rows,
                // grid rows 1, 2 and 3 take table rows 0, 1 and 2.
                grid.Rows.Add();
                for (int j = 0; j < grid.Cols.Count; j++)
                {
                    string strColumnName = grid.Cols[j].Name;//Grid列名称(映射DataTable的column)
                    // Grid columns with no same-named table column, such as a checkbox column
                    // absent from the table, are left empty.
                    if (dt.Columns.Contains(strColumnName))
                    {
                        grid[i, strColumnName] = dt.Rows[i - grid.Rows.Fixed][strColumnName];
                    }
                }
            }

            grid.AutoSizeCols();
        }

        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Only header rows remain, so nothing has been queried yet.
            if (grdCBGZSInfo.Rows.Count == grdCBGZSInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要打印的数据，请查询后重试", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                //获取人员ID号
                List<string> lstSelectedItemIdcard = ControlCommon.GetSelectKeyValueList("SelectedColumn", "IDCARD", grdCBGZSInfo);
                // Rows exist but none is ticked.
                if (lstSelectedItemIdcard.Count == 0)
                {
                    MessageBox.Show(this, "请选择要打印的数据", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }

                // Full records are fetched again by ID number rather than taken from the grid, so
                // the report can carry fields the grid does not show.
                DataSet dsCBGZSInfo = cbgzsFacard.GetCBGZSInfoByIDCard(lstSelectedItemIdcard);
                
                PrintCommonForm printPreview = new PrintCommonForm();
                // Previews only when a first table exists and holds at least one row; otherwise
                // the user is told there is nothing to print.
                if (dsCBGZSInfo.Tables.Count != 0 && dsCBGZSInfo.Tables[0].Rows.Count > 0)
                {
                    //加入缴费人员类别为参保学生和无业居民标记
                    for (int i = 0; i < dsCBGZSInfo.Tables[0].Rows.Count; i++)
                    {
                        // Applies the same code-to-category mapping used in the grid, so report
                        // and grid agree.
                        dsCBGZSInfo.Tables[0].Rows[i]["FEEPSNTYPE"] = GetCBGZSFeePsnTypeName(dsCBGZSInfo.Tables[0].Rows[i]["FEEPSNTYPECODE"].ToString());
                    }

                    // The template is looked up beside the executable, and "CBGZSReport" names the
                    // report to load from that file.
                    string reportPath = Application.StartupPath;
                    reportPath += "\\Template\\CBGZS_Request.xml";
                    printPreview.Report.Load(reportPath, "CBGZSReport");
                    printPreview.Report.DataSource.Recordset = dsCBGZSInfo.Tables[0];
                    printPreview.PrintPreview.Document = printPreview.Report.Document;
                    this.waitWindow.Hide();
                    // Shown modally, so this handler returns only after the preview closes.
                    printPreview.ShowDialog(this);
                }
                else
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                this.waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// 全选复选框Change事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // Detached so that ticking each row does not recompute the counters once per row; a
            // single recompute follows at the end. Removing a newly created delegate works because
            // delegates compare equal by target and method.
            grdCBGZSInfo.CellChanged -= new RowColEventHandler(grdCBGZSInfo_CellChanged);

            for (int i = grdCBGZSInfo.Rows.Fixed; i < grdCBGZSInfo.Rows.Count; i++)
            {
                grdCBGZSInfo[i, "SelectedColumn"] = chkSelectedAll.Checked;
            }

            // Reattached so that later single-cell edits keep the counters current.
            grdCBGZSInfo.CellChanged += new RowColEventHandler(grdCBGZSInfo_CellChanged);
            ComputeGridRowsCount();
        }

        /// <summary>
        /// 单位Change事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_Change(object sender, EventArgs e)
        {
            ControlCommon.ClearIndex(this.cboCorp);
        }

        /// <summary>
        /// 单位KeyUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the NAME, SSN and ORGCODE columns of the corporation
            // list.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "NAME,SSN,ORGCODE");
        }

        /// <summary>
        /// 个人信息Grid的CellChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdCBGZSInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Any cell edit, including ticking a row, refreshes both counters.
            ComputeGridRowsCount();
        }

        /// <summary>
        /// 获取参保告知书缴费人员类别 ，学生儿童、无业居民或无医疗保障老年人
        /// </summary>
        /// <param name="feePsnTypeCode">人员缴费人员类别代码</param>
        private string GetCBGZSFeePsnTypeName(string feePsnTypeCode) 
        {
            string feePsnTypeName = string.Empty;

            // Several codes share one category: 23 and 25 share one, 26 has its own, and 28, 29
            // and 30 share a third.
            switch (feePsnTypeCode)
            {
                case "23": //大学生
                case "25": //中小学生
                    feePsnTypeName = "学生儿童";
                    break;
                case "26": //原老职为参加新医疗保险老年人在新政策执行后的称谓
                    feePsnTypeName = "无医疗保障老年人";
                    break;
                case "28": //大学生子女
                case "29": //老职子女
                case "30": //其它灵活就业人员子女
                    feePsnTypeName = "无业居民";
                    break;
                // Unlisted codes return an empty string, which leaves the category blank in both
                // the grid and the report.
                default:
                    feePsnTypeName = string.Empty;
                    break;
            }

            return feePsnTypeName;
        }
    }
}
