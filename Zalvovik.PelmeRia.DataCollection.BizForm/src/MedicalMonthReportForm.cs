/*
 * Generates, queries and prints a monthly medical-fee ledger for one chosen corporation and month,
 * at corporation, department and person level. The Load handler binds the corporation list,
 * defaults the month to the current one and builds the header rows of the three grids before any
 * data can arrive. Generate and Query both validate with CheckData, store the compact month and
 * corporation key in fields, and then call QueryAndDisplayMonthAccount. That method fetches three
 * DataSets from salaryFacade and fills the corporation and department grids by column name through
 * DisplayMonthAccount, and the person grid by column index. Print reuses the month, corporation
 * key and DataSets kept from the most recent query or generate, so one of those must run first;
 * waitWindow is shown during fetching, generating and print preparation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
	/// <summary>
	/// 基金收缴——医疗月报生成查询
	/// </summary>
	public partial class MedicalMonthReportForm : System.Windows.Forms.Form
	{
        #region 构造函数、私有成员变量
        /// <summary>
        /// Only the designer controls are built here. Columns, header captions and the corporation
        /// list are set up later in the Load handler, so the grids stay empty until the form is
        /// shown.
        /// </summary>
        public MedicalMonthReportForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
        #endregion  // 构造函数、私有成员变量结束
        
        #region 退出
        /// <summary>
        /// Exit button handler. It closes the form without a prompt, so any report on screen is
        /// discarded.
        /// </summary>
        private void cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();			
		}
		#endregion // 退出结束

        #region 清屏
        /// <summary>
        /// Clear button handler. It resets only what is on screen. The stored accountMonth, corpSN
        /// and DataSet fields keep their values, so Print still uses the last fetched report after
        /// a clear.
        /// </summary>
        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            // Blanking the text alone leaves the previous selection to be cleared by the combo
            // change handler, so CheckData then asks for a corporation again.
            cboCorp.Text = "";
            // Emptying the month means a new one must be entered before Generate or Query will
            // pass CheckData.
            txtAccountMonth.Value = null;
            // Resetting Count to Fixed removes the data rows and keeps the header rows built at
            // load time.
            grdPsn.Rows.Count = grdPsn.Rows.Fixed;
            grdCorp.Rows.Count = grdCorp.Rows.Fixed;
            grdDept.Rows.Count = grdDept.Rows.Fixed;
        }
        #endregion // 清屏结束

        #region 选择单位事件
        /// <summary>
        /// Runs on every edit of the combo text, including edits made in code such as the clear
        /// button's.
        /// </summary>
        private void cboCorp_Change(object sender, System.EventArgs e)
        {
            // Typing in the combo clears the selection, so CheckData rejects free text until a
            // list item is chosen.
            ControlCommon.ClearIndex(cboCorp);
        }
        #endregion // 选择单位事件结束

        #region 加载
        /// <summary>
        /// Runs once when the form opens. It sets the title, decides whether Generate is available,
        /// binds the corporation list, defaults the month and builds all three grid headers, so
        /// everything is ready before any query can run.
        /// </summary>
        private void MonthReportForm_Load(object sender, System.EventArgs e)
        {
            // The title is made from a fixed prefix, the AppVersionInfo.SyNote value and a fixed
            // suffix.
            this.Text = "基金收缴——医疗" + AppVersionInfo.SyNote + "月报生成";
			// 判断是否有权限进行月报生成
			if(!OperatorInfo.CorpSn.Equals("-1") && !OperatorInfo.FeeCorp.Equals(OperatorInfo.CorpSn))
			{                            
                // Generate stays enabled only when the operator's CorpSn is "-1" or equals
                // FeeCorp. For any other operator this code leaves Query and Print as they are, so
                // those users can view and print but not generate.
                cmdGenerate.Enabled=false;
			}
            // The combo shows every row of the first table in OperatorInfo.AllCorps. The CorpSN
            // column becomes SelectedValue, which Generate and Query copy into the corpSN field,
            // and Name is the text the user sees and that the prompts quote.
            cboCorp.DataSource = OperatorInfo.AllCorps.Tables[0];
            cboCorp.ValueMember = "CorpSN";
            cboCorp.DisplayMember = "Name";

            // A single selectable corporation is preselected so CheckData passes without the user
            // picking one.
            if (OperatorInfo.AllCorps.Tables[0].Rows.Count == 1)
            {
                cboCorp.SelectedIndex = 0;
            }
            // This hides the third list column and assumes the corporation table has at least
            // three columns.
            cboCorp.Splits[0].DisplayColumns[2].Visible = false;

            // The invariant culture keeps the month digits in Gregorian form whatever the UI
            // culture is.
            string tempTime =DateTime.Now.ToString("yyyy-MM",CultureInfo.InvariantCulture);
            txtAccountMonth.Text = tempTime;

            // The grids must be initialised before rows are trimmed to Fixed, because the fixed
            // row counts are set in the Init methods.
            InitCorpGrid();
            InitDeptGrid();
            InitPsnGrid();

            grdCorp.Rows.Count = grdCorp.Rows.Fixed;  
            grdDept.Rows.Count = grdDept.Rows.Fixed;
            grdPsn.Rows.Count = grdPsn.Rows.Fixed;

            // The corporation tab is brought to the front first, matching the first grid that a
            // query fills.
            tabInfo.SelectedTab = tabCorp;           
            
        }
        #endregion // 加载月报结束

        #region 查询月报
        /// <summary>
        /// 生成或查询单位月报
        /// </summary>
        /// <param name="accountMonth">台帐年月</param>
        /// <param name="corpSN">单位SN</param>
        /// <param name="includeSubCorp">是否包含下属单位？</param>
        private void QueryAndDisplayMonthAccount(string accountMonth, string corpSN, bool includeSubCorp)
        {      
            // The person, corporation and department grids are all cleared here, so an empty
            // result leaves only the header rows on screen.
            grdPsn.Rows.Count = grdPsn.Rows.Fixed;   
            grdCorp.Rows.Count = grdCorp.Rows.Fixed;          
            grdDept.Rows.Count = grdDept.Rows.Fixed;
            
            // The three fetches run in order: corporation, then department, then person. An
            // exception stops the later ones, which leaves those grids as they were, and the error
            // is shown instead of being rethrown.
            try
            {
                #region 创建月报数据
                // 生成或查询单位月报
                dsCorpFeeMonth = salaryFacade.GetMonthReport(accountMonth, corpSN, includeSubCorp, "corporation");
                // 显示
                waitWindow.Show("显示公司台帐");
                // The corporation result is kept in a field rather than a local because Print
                // reuses it later. The department result below is kept the same way, while the
                // person result is local and is not available to Print.
                DisplayMonthAccount(accountMonth, dsCorpFeeMonth, grdCorp);
                // 生成或查询部门月报
                dsDeptFeeMonth = salaryFacade.GetMonthReport(accountMonth, corpSN, includeSubCorp, "department");
                // 显示
                waitWindow.Show("显示部门台帐");
                // The department grid goes through the same DisplayMonthAccount path. Only the
                // report kind passed to GetMonthReport and the target grid differ.
                DisplayMonthAccount(accountMonth, dsDeptFeeMonth, grdDept);

                // 个人台帐
                // 生成或查询月报
                DataSet dsPersonFeeMonth = salaryFacade.GetPersonFeeMonth(accountMonth, corpSN, includeSubCorp);
                // 显示
                waitWindow.Show("显示个人台帐");

                // The person grid has a single fixed header row, so data starts at row 1. Its
                // cells are written by column index, which must match the column order in
                // InitPsnGrid.
                int fixRowsCount = grdPsn.Rows.Fixed;
                // If the DataSet is null, has no tables or has no rows, only the header row stays.
                // Unlike DisplayMonthAccount, AutoSizeCols is then skipped, so column widths stay
                // as they were.
                if (dsPersonFeeMonth != null && dsPersonFeeMonth.Tables.Count > 0 && dsPersonFeeMonth.Tables[0].Rows.Count > 0)
                {
                    int totalRows = dsPersonFeeMonth.Tables[0].Rows.Count;
                    // All rows are allocated at once before filling. For example, 3 people give
                    // Count 4, with table row i landing in grid row i + 1.
                    grdPsn.Rows.Count = totalRows + fixRowsCount;
                    for (int i = 0; i < totalRows; i++)
                    {
                        // The same integer percent as in DisplayMonthAccount. For example, 200
                        // people report 0 through 99 as the loop advances.
                        waitWindow.SetProcessPercent((i * 100 / totalRows));
                        // Rows are taken in the order the facade returns them. No sorting or
                        // filtering is done here.
                        DataRow dr = dsPersonFeeMonth.Tables[0].Rows[i];                        
                        // Column 0 is the fixed column and stays blank, so the first data value
                        // goes into column 1.
                        grdPsn.Rows[i + fixRowsCount][1] = Convert.ToString(dr["Psn_Name"]);
                        grdPsn.Rows[i + fixRowsCount][2] = Convert.ToString(dr["IDCard"]);
                        grdPsn.Rows[i + fixRowsCount][3] = Convert.ToString(dr["SSN"]);
                        grdPsn.Rows[i + fixRowsCount][4] = Convert.ToString(dr["Corp_Name"]);
                        // The month here comes from the data row itself, unlike the corporation
                        // and department grids, which show the month string passed in by the
                        // caller.
                        grdPsn.Rows[i + fixRowsCount][5] = Convert.ToString(dr["AccountMonth"]);
                        grdPsn.Rows[i + fixRowsCount][6] = Convert.ToString(dr["FeePsnType"]);
                        grdPsn.Rows[i + fixRowsCount][7] = Convert.ToString(dr["FeeKind"]);
                        // Null amount fields cause Convert.ToDecimal to throw, which aborts the
                        // whole person listing.
                        grdPsn.Rows[i + fixRowsCount][8] = Convert.ToDecimal(dr["FeeBase"]);
                        // Amounts are written as decimals so the #,##0.00 formats set in
                        // InitPsnGrid apply to them.
                        grdPsn.Rows[i + fixRowsCount][9] = Convert.ToDecimal(dr["Psn_Sum"]);
                        grdPsn.Rows[i + fixRowsCount][10] = Convert.ToDecimal(dr["Base_Corp"]);
                        grdPsn.Rows[i + fixRowsCount][11] = Convert.ToDecimal(dr["Base_Psn"]);
                        grdPsn.Rows[i + fixRowsCount][12] = Convert.ToDecimal(dr["Vast_Corp"]);
                        grdPsn.Rows[i + fixRowsCount][13] = Convert.ToDecimal(dr["Vast_Psn"]);
                        grdPsn.Rows[i + fixRowsCount][14] = Convert.ToDecimal(dr["Offi_Corp"]);
                        grdPsn.Rows[i + fixRowsCount][15] = Convert.ToDecimal(dr["SRet_Corp"]);
                    }
                    // Widths are fitted once, after all rows are written, so a single pass covers
                    // the widest value in each column.
                    grdPsn.AutoSizeCols();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The wait window is hidden before the error box so the box is not covered. The
                // finally block hides it again.
                waitWindow.Hide();
                // Only the exception message is shown. The method then returns normally, so the
                // calling Generate or Query handler carries on as if the refresh had finished.
                MessageBox.Show(this, ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }
        #endregion  // 查询月报结束

        #region 初始化单位网格
        /// <summary>
        /// 初始化单位网格
        /// </summary>
        private void InitCorpGrid()
        {
            // 多行表头
            grdCorp.Rows.Fixed = 2;
            // Column 0 is a fixed column with no caption, so every named column starts at index 1.
            grdCorp.Cols.Fixed = 1;

            // 设置最大列数
            grdCorp.Cols.Count = 42;

            // 水平、垂直都居中
            int i;
            // The loop includes the fixed column, so all 42 columns centre their header text and
            // allow merging.
            for (i = 0; i < grdCorp.Cols.Count; i++)
            {
                grdCorp.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                // 设置合并立柱
                grdCorp.Cols[i].AllowMerging = true;
            }

            // 只合并表头单元格
            grdCorp.AllowMerging = AllowMergingEnum.FixedOnly;

            // row and col walk the header cells. col is incremented before each write, so the
            // first caption lands in column 1.
            int row = 0;
            int col = 0;

            col++;
            // The caption goes into header row 0. The Name set beside it is the key
            // DisplayMonthAccount uses to write data, so captions can change freely but names
            // cannot.
            grdCorp[row, col] = "社会保险登记号";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            grdCorp.Cols[col].Name = "SSN";

            col++;
            grdCorp[row, col] = "单位名称";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            grdCorp.Cols[col].Name = "Corp_Name";

            col++;
            grdCorp[row, col] = "部门名称";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            grdCorp.Cols[col].Name = "Dept_Name";
            // The department name is hidden in the corporation ledger but stays as a named column,
            // because DisplayMonthAccount writes it for both grids.
            grdCorp.Cols[col].Visible = false;

            // Columns are matched by Name when data is written, so reordering blocks here changes
            // only the on-screen order. The row-1 captions below must move with them, or the two
            // header rows no longer line up.
            col++;
            grdCorp[row, col] = "台帐年月";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdCorp.Cols[col].Name = "Account_Month";

            col++;
            grdCorp[row, col] = "缴费人数合计";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            // Psn_Total is not read from the source. DisplayMonthAccount fills it with the sum of
            // the three headcount columns that follow it.
            grdCorp.Cols[col].Name = "Psn_Total";

            col++;
            grdCorp[row, col] = "在职人数";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdCorp.Cols[col].Name = "Act_Total";

            col++;
            grdCorp[row, col] = "退休人数";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdCorp.Cols[col].Name = "Ret_Total";

            col++;
            grdCorp[row, col] = "离休人数";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdCorp.Cols[col].Name = "SRet_Total";

            col++;
            grdCorp[row, col] = "缴费工资基数总额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            // This two-decimal thousands format is applied to the decimal values that
            // DisplayMonthAccount writes into the amount columns.
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "FeeBase_Sum";

            col++;
            grdCorp[row, col] = "实际应缴金额合计";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Fee_Sum";

            col++;
            grdCorp[row, col] = "应缴金额合计";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Due_Sum";

            col++;
            grdCorp[row, col] = "补缴金额合计";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Add_Sum";

            col++;
            grdCorp[row, col] = "退款金额合计";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Ref_Sum";

            // The three Base_Due columns repeat one caption in row 0 so it merges over the sum,
            // corporation and person sub-headers in row 1. The same pattern holds for each group
            // below.
            col++;
            grdCorp[row, col] = "基本医疗保险应缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Due_Sum";

            col++;
            grdCorp[row, col] = "基本医疗保险应缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Due_Corp";

            col++;
            grdCorp[row, col] = "基本医疗保险应缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Due_Psn";

            col++;
            grdCorp[row, col] = "基本医疗保险补缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Add_Sum";

            col++;
            grdCorp[row, col] = "基本医疗保险补缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Add_Corp";

            col++;
            grdCorp[row, col] = "基本医疗保险补缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Add_Psn";

            col++;
            grdCorp[row, col] = "基本医疗保险退款金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Ref_Sum";

            col++;
            grdCorp[row, col] = "基本医疗保险退款金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Ref_Corp";

            col++;
            grdCorp[row, col] = "基本医疗保险退款金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Base_Ref_Psn";

            col++;
            grdCorp[row, col] = "大额互助资金应缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Due_Sum";

            col++;
            grdCorp[row, col] = "大额互助资金应缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Due_Corp";

            col++;
            grdCorp[row, col] = "大额互助资金应缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Due_Psn";

            col++;
            grdCorp[row, col] = "大额互助资金补缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Add_Sum";

            col++;
            grdCorp[row, col] = "大额互助资金补缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Add_Corp";

            col++;
            grdCorp[row, col] = "大额互助资金补缴金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Add_Psn";

            col++;
            grdCorp[row, col] = "大额互助资金退款金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Ref_Sum";

            col++;
            grdCorp[row, col] = "大额互助资金退款金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Ref_Corp";

            col++;
            grdCorp[row, col] = "大额互助资金退款金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Vast_Ref_Psn";

            col++;
            // The headcount column is centred and left unformatted because an integer is written
            // into it.
            grdCorp[row, col] = "享受公费医疗补充医疗保险在职人数";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdCorp.Cols[col].Name = "Offi_Total";

            col++;
            grdCorp[row, col] = "享受公费医疗补充医疗保险缴费在职工资基数总额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Offi_FeeBase_Sum";

            col++;
            // The Offi group and the SRet group after it have four columns each: a sum, then due,
            // back-payment and refund amounts for the corporation side only, with no person share.
            grdCorp[row, col] = "公费医疗补充医疗保险金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Offi_Sum";

            col++;
            grdCorp[row, col] = "公费医疗补充医疗保险金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Offi_Due_Corp";

            col++;
            grdCorp[row, col] = "公费医疗补充医疗保险金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Offi_Add_Corp";

            col++;
            grdCorp[row, col] = "公费医疗补充医疗保险金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "Offi_Ref_Corp";

            col++;
            grdCorp[row, col] = "离休医疗统筹金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "SRet_Sum";

            col++;
            grdCorp[row, col] = "离休医疗统筹金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "SRet_Due_Corp";

            col++;
            grdCorp[row, col] = "离休医疗统筹金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            grdCorp.Cols[col].Name = "SRet_Add_Corp";

            col++;
            grdCorp[row, col] = "离休医疗统筹金额";
            grdCorp.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdCorp.Cols[col].Format = "#,##0.00";
            // This is column 41, the last of the 42 set by Cols.Count. Adding a column means
            // raising that count first, or the extra index falls outside the grid.
            grdCorp.Cols[col].Name = "SRet_Ref_Corp";

            // 第一行，表列名称
            row = 1;
            // Row 1 is written in the same column order. Columns 1 to 13 repeat their row-0
            // caption, so with column merging on, each one shows as a single header cell spanning
            // both rows.
            col = 0;

            col++;
            grdCorp[row, col] = "社会保险登记号";
            col++;
            grdCorp[row, col] = "单位名称";
            col++;
            grdCorp[row, col] = "部门名称";
            col++;
            grdCorp[row, col] = "台帐年月";
            col++;
            grdCorp[row, col] = "缴费人数合计";
            col++;
            grdCorp[row, col] = "在职人数";
            col++;
            grdCorp[row, col] = "退休人数";
            col++;
            grdCorp[row, col] = "离休人数";
            col++;
            grdCorp[row, col] = "缴费工资基数总额";
            col++;
            grdCorp[row, col] = "实际应缴金额合计";
            col++;
            grdCorp[row, col] = "应缴金额合计";
            col++;
            grdCorp[row, col] = "补缴金额合计";
            col++;
            grdCorp[row, col] = "退款金额合计";


            col++;
            // From column 14 onward, row 1 holds sub-captions that sit under the merged group
            // titles of row 0.
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位应缴";
            col++;
            grdCorp[row, col] = "个人应缴";

            col++;
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位补缴";
            col++;
            grdCorp[row, col] = "个人补缴";

            col++;
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位退款";
            col++;
            grdCorp[row, col] = "个人退款";

            // The Vast group, columns 23 to 31, reuses the same nine sub-captions as the basic
            // insurance group above it.
            col++;
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位应缴";
            col++;
            grdCorp[row, col] = "个人应缴";
            col++;
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位补缴";
            col++;
            grdCorp[row, col] = "个人补缴";
            col++;
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位退款";
            col++;
            grdCorp[row, col] = "个人退款";

            col++;
            // Column 32 repeats its row-0 caption, so it spans both header rows like columns 1 to
            // 13.
            grdCorp[row, col] = "享受公费医疗补充医疗保险在职人数";

            col++;
            grdCorp[row, col] = "享受公费医疗补充医疗保险在职缴费工资基数总额";
            col++;
            // Columns 34 to 37 take the four corporation-only sub-captions. Columns 38 to 41 below
            // repeat them.
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位应缴";
            col++;
            grdCorp[row, col] = "单位补缴";
            col++;
            grdCorp[row, col] = "单位退款";

            col++;
            grdCorp[row, col] = "合计";
            col++;
            grdCorp[row, col] = "单位应缴";
            col++;
            grdCorp[row, col] = "单位补缴";
            col++;
            grdCorp[row, col] = "单位退款";

            // Row merging is switched on for both header rows. Together with the column flags and
            // FixedOnly, equal neighbouring captions merge across and down, but data cells never
            // merge.
            grdCorp.Rows[0].AllowMerging = true;
            grdCorp.Rows[1].AllowMerging = true;

            // Widths are fitted to the header text at this point. DisplayMonthAccount fits them
            // again after each fill.
            grdCorp.AutoSizeCols();

        }
        #endregion // 初始化单位网格结束
        
        #region 初始化部门列表
        /// <summary>
        /// Builds the department grid header with the same 42 columns, names and captions as
        /// InitCorpGrid. DisplayMonthAccount fills both grids through these shared names, so a name
        /// changed in one builder must change in the other too.
        /// </summary>
        private void InitDeptGrid()
        {
            // 多行表头
            grdDept.Rows.Fixed = 2;
            grdDept.Cols.Fixed = 1;

            // 设置最大列数
            grdDept.Cols.Count = 42;

            // 水平、垂直都居中
            int i;
            for (i = 0; i < grdDept.Cols.Count; i++)
            {
                grdDept.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                // 设置合并立柱
                grdDept.Cols[i].AllowMerging = true;
            }

            // 只合并表头单元格
            grdDept.AllowMerging = AllowMergingEnum.FixedOnly;

            int row = 0;
            int col = 0;

            col++;
            grdDept[row, col] = "社会保险登记号";
            grdDept.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            grdDept.Cols[col].Name = "SSN";

            col++;
            grdDept[row, col] = "单位名称";
            grdDept.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            grdDept.Cols[col].Name = "Corp_Name";

            col++;
            grdDept[row, col] = "部门名称";
            grdDept.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            // Unlike the corporation grid, the department name column is left visible here.
            grdDept.Cols[col].Name = "Dept_Name";

            col++;
            grdDept[row, col] = "台帐年月";
            grdDept.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdDept.Cols[col].Name = "Account_Month";

            col++;
            grdDept[row, col] = "缴费人数合计";
            grdDept.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdDept.Cols[col].Name = "Psn_Total";

            col++;
            grdDept[row, col] = "在职人数";
            grdDept.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdDept.Cols[col].Name = "Act_Total";

            col++;
            grdDept[row, col] = "退休人数";
            grdDept.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdDept.Cols[col].Name = "Ret_Total";

            col++;
            grdDept[row, col] = "离休人数";
            grdDept.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdDept.Cols[col].Name = "SRet_Total";

            col++;
            grdDept[row, col] = "缴费工资基数总额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "FeeBase_Sum";

            col++;
            grdDept[row, col] = "实际应缴金额合计";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Fee_Sum";

            col++;
            grdDept[row, col] = "应缴金额合计";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Due_Sum";

            col++;
            grdDept[row, col] = "补缴金额合计";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Add_Sum";

            col++;
            grdDept[row, col] = "退款金额合计";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Ref_Sum";

            col++;
            grdDept[row, col] = "基本医疗保险应缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Due_Sum";

            col++;
            grdDept[row, col] = "基本医疗保险应缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Due_Corp";

            col++;
            grdDept[row, col] = "基本医疗保险应缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Due_Psn";

            col++;
            grdDept[row, col] = "基本医疗保险补缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Add_Sum";

            col++;
            grdDept[row, col] = "基本医疗保险补缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Add_Corp";

            col++;
            grdDept[row, col] = "基本医疗保险补缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Add_Psn";

            col++;
            grdDept[row, col] = "基本医疗保险退款金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Ref_Sum";

            col++;
            grdDept[row, col] = "基本医疗保险退款金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Ref_Corp";

            col++;
            grdDept[row, col] = "基本医疗保险退款金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Base_Ref_Psn";

            col++;
            grdDept[row, col] = "大额互助资金应缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Due_Sum";

            col++;
            grdDept[row, col] = "大额互助资金应缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Due_Corp";

            col++;
            grdDept[row, col] = "大额互助资金应缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Due_Psn";

            col++;
            grdDept[row, col] = "大额互助资金补缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Add_Sum";

            col++;
            grdDept[row, col] = "大额互助资金补缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Add_Corp";

            col++;
            grdDept[row, col] = "大额互助资金补缴金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Add_Psn";

            col++;
            grdDept[row, col] = "大额互助资金退款金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Ref_Sum";

            col++;
            grdDept[row, col] = "大额互助资金退款金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Ref_Corp";

            col++;
            grdDept[row, col] = "大额互助资金退款金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Vast_Ref_Psn";

            col++;
            grdDept[row, col] = "享受公费医疗补充医疗保险在职人数";
            grdDept.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            grdDept.Cols[col].Name = "Offi_Total";

            col++;
            // This caption matches the row-1 text below word for word, so the column spans both
            // header rows.
            grdDept[row, col] = "享受公费医疗补充医疗保险在职缴费工资基数总额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Offi_FeeBase_Sum";

            col++;
            grdDept[row, col] = "公费医疗补充医疗保险金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Offi_Sum";

            col++;
            grdDept[row, col] = "公费医疗补充医疗保险金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Offi_Due_Corp";

            col++;
            grdDept[row, col] = "公费医疗补充医疗保险金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Offi_Add_Corp";

            col++;
            grdDept[row, col] = "公费医疗补充医疗保险金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "Offi_Ref_Corp";

            col++;
            grdDept[row, col] = "离休医疗统筹金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "SRet_Sum";

            col++;
            grdDept[row, col] = "离休医疗统筹金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "SRet_Due_Corp";

            col++;
            grdDept[row, col] = "离休医疗统筹金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "SRet_Add_Corp";

            col++;
            grdDept[row, col] = "离休医疗统筹金额";
            grdDept.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdDept.Cols[col].Format = "#,##0.00";
            grdDept.Cols[col].Name = "SRet_Ref_Corp";

            // 第一行，表列名称
            row = 1;
            // Row 1 follows the same column order as in InitCorpGrid. The two header builders keep
            // their caption lists separately, with nothing shared between them.
            col = 0;

            col++;
            grdDept[row, col] = "社会保险登记号";
            col++;
            grdDept[row, col] = "单位名称";
            col++;
            grdDept[row, col] = "部门名称";
            col++;
            grdDept[row, col] = "台帐年月";
            col++;
            grdDept[row, col] = "缴费人数合计";
            col++;
            grdDept[row, col] = "在职人数";
            col++;
            grdDept[row, col] = "退休人数";
            col++;
            grdDept[row, col] = "离休人数";
            col++;
            grdDept[row, col] = "缴费工资基数总额";
            col++;
            grdDept[row, col] = "实际应缴金额合计";
            col++;
            grdDept[row, col] = "应缴金额合计";
            col++;
            grdDept[row, col] = "补缴金额合计";
            col++;
            grdDept[row, col] = "退款金额合计";


            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位应缴";
            col++;
            grdDept[row, col] = "个人应缴";

            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位补缴";
            col++;
            grdDept[row, col] = "个人补缴";

            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位退款";
            col++;
            grdDept[row, col] = "个人退款";

            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位应缴";
            col++;
            grdDept[row, col] = "个人应缴";
            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位补缴";
            col++;
            grdDept[row, col] = "个人补缴";
            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位退款";
            col++;
            grdDept[row, col] = "个人退款";

            col++;
            grdDept[row, col] = "享受公费医疗补充医疗保险在职人数";

            col++;
            grdDept[row, col] = "享受公费医疗补充医疗保险在职缴费工资基数总额";
            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位应缴";
            col++;
            grdDept[row, col] = "单位补缴";
            col++;
            grdDept[row, col] = "单位退款";

            col++;
            grdDept[row, col] = "合计";
            col++;
            grdDept[row, col] = "单位应缴";
            col++;
            grdDept[row, col] = "单位补缴";
            col++;
            grdDept[row, col] = "单位退款";

            // Both header rows allow merging, just as in the corporation grid.
            grdDept.Rows[0].AllowMerging = true;
            grdDept.Rows[1].AllowMerging = true;

            // Widths fit the headers now and are fitted again after data is written.
            grdDept.AutoSizeCols();
        }
        #endregion // 初始化部门列表结束

        #region 初始化个人列表
        /// <summary>
        /// Builds the person grid: one header row, plus 15 unnamed data columns after the fixed
        /// column. QueryAndDisplayMonthAccount writes cells by index 1 to 15, so inserting or
        /// reordering a column here shifts every value written there.
        /// </summary>
        private void InitPsnGrid()
        {
            // 单行表头
            grdPsn.Rows.Fixed = 1;
            grdPsn.Cols.Fixed = 1;

            // 设置最大列数
            grdPsn.Cols.Count = 16;

            // 水平、垂直都居中
            int i;
            for (i = 0; i < grdPsn.Cols.Count; i++)
            {
                grdPsn.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            int row = 0;
            int col = 0;
            // This repeats the centring loop above, so it does not change the result.
            for (int j = 0; j < this.grdPsn.Cols.Count; j++)
            {
                grdPsn.Cols[j].TextAlignFixed = TextAlignEnum.CenterCenter;
            }
            col++;
            // Column 1 gets no TextAlign, so it keeps the grid's default alignment. The columns
            // after it set theirs explicitly.
            grdPsn[row, col] = "姓名";
            col++;
            grdPsn[row, col] = "公民身份号码";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            col++;
            grdPsn[row, col] = "社会保险登记号";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            col++;
            grdPsn[row, col] = "单位名称";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
            col++;
            grdPsn[row, col] = "台帐年月";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            col++;
            grdPsn[row, col] = "缴费人员类别";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            col++;
            grdPsn[row, col] = "缴费类别";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.CenterCenter;
            col++;
            grdPsn[row, col] = "缴费工资基数";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "缴费金额合计";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "单位应缴基本医疗保险";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "个人应缴基本医疗保险";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "单位应缴大额互助资金";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "个人应缴大额互助资金";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "单位应缴公费医疗补充医疗保险补助";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            col++;
            grdPsn[row, col] = "单位应缴离休医疗统筹";
            grdPsn.Cols[col].TextAlign = TextAlignEnum.RightCenter;
            grdPsn.Cols[col].Format = "#,##0.00";
            // The SRet amount column is filled on every query but hidden from view.
            grdPsn.Cols[col].Visible = false;

            // No merging is set up for this grid, as its header is a single row.
            grdPsn.AutoSizeCols();

        }
        #endregion // 初始化个人列表结束
        #region 打印
        /// <summary>
        /// Print button handler. It hands the cached month report to a report template and opens a
        /// preview.
        /// </summary>
        private void cmdPrint_Click(object sender, System.EventArgs e)
        {
            // panDs is the DataSet bound to the report, and every path that reaches the template
            // load sets it.
            DataSet panDs = null;
            // Printing relies on state kept from the last query or generate, not on the current
            // selection. If the user changes the corporation or month afterwards, the earlier
            // report is still what gets printed.
            if (string.IsNullOrEmpty(accountMonth) || string.IsNullOrEmpty(corpSN)
                || dsCorpFeeMonth == null || dsDeptFeeMonth == null)
            {
                MessageBox.Show("请先查询或生成月报，然后再打印收缴月报表！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The subsidiary flag is read from the check box now rather than kept from the last
            // query, so it can differ from the one used to build the cached DataSets.
            bool includeSubCorp = this.chkIncludeSubCorp.Checked;

            // Department printing is offered only when the department set has more rows than the
            // corporation set. That means a single department matching one corporation row prints
            // the corporation ledger alone.
            if (dsDeptFeeMonth.Tables[0].Rows.Count > dsCorpFeeMonth.Tables[0].Rows.Count)
            {
                // The question is asked only in this branch. In the other branch, printing goes
                // ahead without a prompt.
                if (MessageBox.Show("是否同时打印部门月报？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The "all" report is fetched fresh from the facade, unlike the cached
                    // corporation set used in the other branch.
                    panDs = salaryFacade.GetMonthReport(accountMonth, corpSN, includeSubCorp, "all");
                }
                else
                {
                    // Answering No prints the cached corporation ledger only.
                    panDs = dsCorpFeeMonth;
                }
            }
            else
            {
                panDs = dsCorpFeeMonth;
            }
            waitWindow.Show("正在准备打印数据，请稍候......");

            PrintCommonForm pform = new PrintCommonForm();
            // The template file and its report name "T_13" must both exist under the startup
            // folder, or Load fails. The report binds only to the first table of the chosen
            // DataSet.
            string pathTemplet = System.Windows.Forms.Application.StartupPath + "\\Template\\T_13.xml";
            pform.Report.Load(pathTemplet, "T_13");
            pform.Report.DataSource.Recordset = panDs.Tables[0];
            // The preview control shows the document produced by the loaded report.
            pform.PrintPreview.Document = pform.Report.Document;
            waitWindow.Hide();
            // Show opens the preview without blocking, so this form stays usable while the preview
            // is open.
            pform.Show();
        }
        #endregion  // 打印结束

        #region 生成
        /// <summary>
        /// Generate button handler. It validates input, asks before regenerating an existing
        /// report, generates it through the facade and then refreshes all three grids.
        /// </summary>
        private void cmdGenerate_Click(object sender, System.EventArgs e)
        {
            // MakeMonthReport fills errMsg through its out parameter.
            string errMsg = "";
            if (!CheckData())
            {
                return;
            }
            // The month is stored without hyphens, for example "2008-07" becomes "200807". The
            // facade calls and the print check use this form, and the fields keep the last
            // successful selection for printing.
            accountMonth = this.txtAccountMonth.Text.Trim().Replace("-", "");
            bool includeSubCorp = chkIncludeSubCorp.Checked;
            // This runs after CheckData, so SelectedIndex is known to be non-negative. Even so,
            // SelectedValue comes from the CorpSN column of the bound table.
            corpSN = Convert.ToString(cboCorp.SelectedValue);
            try
            {
                // The existence check uses the same month, corporation and subsidiary flag as
                // generation, so a report made without subsidiaries does not count when
                // subsidiaries are requested. Only answering No stops regeneration.
                if (salaryFacade.MonthAccountHasBeenGenerated(accountMonth, corpSN, null, includeSubCorp, 0))
                {
                    // The prompt quotes the compact month, such as "200807", not the yyyy-MM text
                    // in the date box.
                    if (MessageBox.Show(this, "单位‘" + cboCorp.Text + "' " + accountMonth + "的月报已经生成，是否要重新生成月报？",
                        "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        // Returning here leaves the grids and the stored DataSets untouched, even
                        // though accountMonth and corpSN already hold the new selection.
                        this.txtAccountMonth.SelectAll();
                        this.txtAccountMonth.Focus();
                        return;
                    }
                }
                // Cursor.Current sets the wait cursor. The finally block restores the default
                // through this.Cursor.
                Cursor.Current = Cursors.WaitCursor;

                waitWindow.Show("正在生成月报......");
                // DoEvents lets the wait window paint before the blocking facade call runs on the
                // UI thread.
                System.Windows.Forms.Application.DoEvents();
                
                salaryFacade.MakeMonthReport(OperatorInfo.OperatorId, accountMonth, corpSN, includeSubCorp, out errMsg);
                // Generation reports failure through errMsg, not by throwing. Any non-empty text
                // stops the refresh, and the finally block still hides the wait window.
                if (!String.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, errMsg, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // The completion text replaces the earlier text in the same wait window, and
                // DoEvents paints it before the query starts.
                waitWindow.Show("月报生成完毕！");
                System.Windows.Forms.Application.DoEvents();
                
                // 刷新月报
                QueryAndDisplayMonthAccount(accountMonth, corpSN, includeSubCorp);

                // QueryAndDisplayMonthAccount hides the wait window in its own finally block, so
                // it is normally hidden already by this point.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
            finally
            {
                // Runs on every exit: the No answer, the error-message return, normal completion,
                // and an exception from the facade that has no catch in this handler and so
                // propagates out of it.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion  // 生成结束

        #region 检查条件
        /// <summary>
        /// 检查条件
        /// </summary>
        private bool CheckData()
        {
            // EmptyAsNull is set on the date box, so a cleared box shows as DbNull here.
            if (txtAccountMonth.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入台帐年月！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtAccountMonth.SelectAll();
                txtAccountMonth.Focus();
                return false;
            }

            // Typed text that matches no list item leaves SelectedIndex at -1 and is rejected
            // here. cboCorp_Change clears the index while the user edits.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Unlike the month check, this branch does not move the focus.
                return false;
            }
            // corpName is filled here as a side effect of validation.
            corpName = cboCorp.Text;
            // Returns true only when a month is present and a listed corporation is selected.
            return true;
        }
        #endregion

        #region 查询
        /// <summary>
        /// Query button handler. It shows an existing report without generating one, and refuses
        /// when the facade reports that none exists for the selection.
        /// </summary>
        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            // The same normalisation as in Generate. The fields are updated before the existence
            // check, so they change even when no report is found.
            accountMonth = this.txtAccountMonth.Text.Trim().Replace("-", "");
            bool includeSubCorp = this.chkIncludeSubCorp.Checked;
            // SelectedValue is taken from the CorpSN column of the bound corporation table.
            corpSN = Convert.ToString(cboCorp.SelectedValue);
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The wait window stays up through QueryAndDisplayMonthAccount, which updates its
                // text and progress.
                waitWindow.Show("正在查询数据......");

                // 查询指定月份的月报是否存在
                if (!salaryFacade.MonthAccountHasBeenGenerated(accountMonth, corpSN, null, includeSubCorp, 0))
                {
                    // The wait window and cursor are reset before the message box so the box does
                    // not sit behind the wait window. The finally block resets them again, which
                    // does no harm.
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;

                    MessageBox.Show(this, "单位‘" + cboCorp.Text + "' " + accountMonth + "的月报尚未生成！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtAccountMonth.SelectAll();
                    this.txtAccountMonth.Focus();
                    return;
                }

                // 刷新月报
                QueryAndDisplayMonthAccount(accountMonth, corpSN, includeSubCorp);
            }
            finally
            {
                // This runs after both the early return and a completed refresh.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion  // 查询结束

        #region 显示月报数据
        /// <summary>
        /// This fills a corporation or department grid from the first table of a month-report
        /// DataSet. The cells are addressed by column Name, so the grid must have been set up by
        /// InitCorpGrid or InitDeptGrid, and each source row must contain every field read here.
        /// </summary>
        private void DisplayMonthAccount(string accountMonth, DataSet ds, C1FlexGrid flexGrid)
        {
            // An empty or missing result leaves the grid with its fixed header rows only, because
            // the caller already cleared the data rows. Column widths are still re-fitted below.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The corporation and department grids both have two fixed rows, so the first data
                // row is row 2.
                int fixRowsCount = flexGrid.Rows.Fixed;
                int totalRows = ds.Tables[0].Rows.Count;
                // For example, 5 source rows with 2 header rows give Count 7, filling rows 2 to 6.
                flexGrid.Rows.Count = totalRows + fixRowsCount;
                for (int i = 0; i < totalRows; i++)
                {
                    // Integer percent is computed before the row is filled, so it runs from 0 up
                    // to (n-1)*100/n and never reaches 100. For example, 3 rows report 0, 33 and
                    // 66.
                    waitWindow.SetProcessPercent((i * 100 / totalRows));

                    // Each field below is read by name from this row. A missing column makes the
                    // DataRow indexer throw, which the caller's catch reports.
                    DataRow dr = ds.Tables[0].Rows[i];

                    // These named-column writes depend on the Name values set in the Init*Grid
                    // methods. If a Name is renamed there without changing it here, the write
                    // fails at run time.
                    flexGrid.Rows[i + fixRowsCount]["SSN"] = Convert.ToString(dr["SSN"]);
                    flexGrid.Rows[i + fixRowsCount]["Corp_Name"] = Convert.ToString(dr["Corp_Name"]);
                    // Dept_Name is also written into the corporation grid's hidden column, so even
                    // corporation results must carry a Dept_Name field.
                    flexGrid.Rows[i + fixRowsCount]["Dept_Name"] = Convert.ToString(dr["Dept_Name"]);
                    // The month cell shows the compact form passed in by the caller, such as
                    // "200807", not the "yyyy-MM" text from the date box.
                    flexGrid.Rows[i + fixRowsCount]["Account_Month"] = accountMonth;
                    // The headcount total is derived here as serving plus retired plus SRet
                    // counts. For example, 10 + 4 + 1 gives 15. Any null in these three fields
                    // makes Convert.ToInt32 throw, and the caller's catch turns that into an error
                    // dialog.
                    flexGrid.Rows[i + fixRowsCount]["Psn_Total"] = Convert.ToInt32(dr["Act_Total"]) + Convert.ToInt32(dr["Ret_Total"]) + Convert.ToInt32(dr["SRet_Total"]);
                    flexGrid.Rows[i + fixRowsCount]["Act_Total"] = Convert.ToInt32(dr["Act_Total"]);
                    flexGrid.Rows[i + fixRowsCount]["Ret_Total"] = Convert.ToInt32(dr["Ret_Total"]);
                    flexGrid.Rows[i + fixRowsCount]["SRet_Total"] = Convert.ToInt32(dr["SRet_Total"]);
                    flexGrid.Rows[i + fixRowsCount]["FeeBase_Sum"] = Convert.ToDecimal(dr["FeeBase_Sum"]);
                    // Fee_Sum adds all eighteen due, back-payment and refund fields, so refunds
                    // raise the total rather than lower it. Example: due 100, back payment 20,
                    // refund 5 gives Fee_Sum 125 and Due_Sum 100. The grid always recomputes these
                    // totals on the client from the detail fields and never reads a stored total.
                    flexGrid.Rows[i + fixRowsCount]["Fee_Sum"] = Convert.ToDecimal(dr["Base_Due_Corp"]) + Convert.ToDecimal(dr["Base_Due_Psn"]) + Convert.ToDecimal(dr["Vast_Due_Corp"]) + Convert.ToDecimal(dr["Vast_Due_Psn"]) + Convert.ToDecimal(dr["Offi_Due_Corp"]) + Convert.ToDecimal(dr["SRet_Due_Corp"]) + Convert.ToDecimal(dr["Base_Add_Corp"]) + Convert.ToDecimal(dr["Base_Add_Psn"]) + Convert.ToDecimal(dr["Vast_Add_Corp"]) + Convert.ToDecimal(dr["Vast_Add_Psn"]) + Convert.ToDecimal(dr["Offi_Add_Corp"]) + Convert.ToDecimal(dr["SRet_Add_Corp"]) + Convert.ToDecimal(dr["Base_Ref_Corp"]) + Convert.ToDecimal(dr["Base_Ref_Psn"]) + Convert.ToDecimal(dr["Vast_Ref_Corp"]) + Convert.ToDecimal(dr["Vast_Ref_Psn"]) + Convert.ToDecimal(dr["Offi_Ref_Corp"]) + Convert.ToDecimal(dr["SRet_Ref_Corp"]);
                    // Due_Sum covers only the six due fields: basic and Vast for corporation and
                    // person, plus Offi and SRet for the corporation. For example, 60 + 20 + 5 + 5
                    // + 6 + 4 gives 100.
                    flexGrid.Rows[i + fixRowsCount]["Due_Sum"] = Convert.ToDecimal(dr["Base_Due_Corp"]) + Convert.ToDecimal(dr["Base_Due_Psn"]) + Convert.ToDecimal(dr["Vast_Due_Corp"]) + Convert.ToDecimal(dr["Vast_Due_Psn"]) + Convert.ToDecimal(dr["Offi_Due_Corp"]) + Convert.ToDecimal(dr["SRet_Due_Corp"]);
                    // Add_Sum uses the same six-field pattern with the back-payment fields.
                    flexGrid.Rows[i + fixRowsCount]["Add_Sum"] = Convert.ToDecimal(dr["Base_Add_Corp"]) + Convert.ToDecimal(dr["Base_Add_Psn"]) + Convert.ToDecimal(dr["Vast_Add_Corp"]) + Convert.ToDecimal(dr["Vast_Add_Psn"]) + Convert.ToDecimal(dr["Offi_Add_Corp"]) + Convert.ToDecimal(dr["SRet_Add_Corp"]);
                    // Ref_Sum adds the six refund fields as stored. Together with Due_Sum and
                    // Add_Sum it makes up Fee_Sum.
                    flexGrid.Rows[i + fixRowsCount]["Ref_Sum"] = Convert.ToDecimal(dr["Base_Ref_Corp"]) + Convert.ToDecimal(dr["Base_Ref_Psn"]) + Convert.ToDecimal(dr["Vast_Ref_Corp"]) + Convert.ToDecimal(dr["Vast_Ref_Psn"]) + Convert.ToDecimal(dr["Offi_Ref_Corp"]) + Convert.ToDecimal(dr["SRet_Ref_Corp"]);
                    // Each per-scheme sum adds its corporation and person parts. For example,
                    // Base_Due_Corp 60 and Base_Due_Psn 20 give Base_Due_Sum 80.
                    flexGrid.Rows[i + fixRowsCount]["Base_Due_Sum"] = Convert.ToDecimal(dr["Base_Due_Corp"]) + Convert.ToDecimal(dr["Base_Due_Psn"]);
                    // The part columns repeat the source values unchanged beside their computed
                    // sum.
                    flexGrid.Rows[i + fixRowsCount]["Base_Due_Corp"] = Convert.ToDecimal(dr["Base_Due_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Due_Psn"] = Convert.ToDecimal(dr["Base_Due_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Add_Sum"] = Convert.ToDecimal(dr["Base_Add_Corp"]) + Convert.ToDecimal(dr["Base_Add_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Add_Corp"] = Convert.ToDecimal(dr["Base_Add_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Add_Psn"] = Convert.ToDecimal(dr["Base_Add_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Ref_Sum"] = Convert.ToDecimal(dr["Base_Ref_Corp"]) + Convert.ToDecimal(dr["Base_Ref_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Ref_Corp"] = Convert.ToDecimal(dr["Base_Ref_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Base_Ref_Psn"] = Convert.ToDecimal(dr["Base_Ref_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Due_Sum"] = Convert.ToDecimal(dr["Vast_Due_Corp"]) + Convert.ToDecimal(dr["Vast_Due_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Due_Corp"] = Convert.ToDecimal(dr["Vast_Due_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Due_Psn"] = Convert.ToDecimal(dr["Vast_Due_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Add_Sum"] = Convert.ToDecimal(dr["Vast_Add_Corp"]) + Convert.ToDecimal(dr["Vast_Add_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Add_Corp"] = Convert.ToDecimal(dr["Vast_Add_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Add_Psn"] = Convert.ToDecimal(dr["Vast_Add_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Ref_Sum"] = Convert.ToDecimal(dr["Vast_Ref_Corp"]) + Convert.ToDecimal(dr["Vast_Ref_Psn"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Ref_Corp"] = Convert.ToDecimal(dr["Vast_Ref_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Vast_Ref_Psn"] = Convert.ToDecimal(dr["Vast_Ref_Psn"]);
                    // Offi_Total is an integer headcount, matching the unformatted, centred column
                    // set up for it.
                    flexGrid.Rows[i + fixRowsCount]["Offi_Total"] = Convert.ToInt32(dr["Offi_Total"]);
                    flexGrid.Rows[i + fixRowsCount]["Offi_FeeBase_Sum"] = Convert.ToDecimal(dr["Offi_FeeBase_Sum"]);
                    // Offi_Sum, and SRet_Sum below, add due, back payment and refund on the
                    // corporation side only; the code reads no person fields for these. For
                    // example, 6 + 1 + 0.5 gives 7.5.
                    flexGrid.Rows[i + fixRowsCount]["Offi_Sum"] = Convert.ToDecimal(dr["Offi_Due_Corp"]) + Convert.ToDecimal(dr["Offi_Add_Corp"]) + Convert.ToDecimal(dr["Offi_Ref_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Offi_Due_Corp"] = Convert.ToDecimal(dr["Offi_Due_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Offi_Add_Corp"] = Convert.ToDecimal(dr["Offi_Add_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["Offi_Ref_Corp"] = Convert.ToDecimal(dr["Offi_Ref_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["SRet_Sum"] = Convert.ToDecimal(dr["SRet_Due_Corp"]) + Convert.ToDecimal(dr["SRet_Add_Corp"]) + Convert.ToDecimal(dr["SRet_Ref_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["SRet_Due_Corp"] = Convert.ToDecimal(dr["SRet_Due_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["SRet_Add_Corp"] = Convert.ToDecimal(dr["SRet_Add_Corp"]);
                    flexGrid.Rows[i + fixRowsCount]["SRet_Ref_Corp"] = Convert.ToDecimal(dr["SRet_Ref_Corp"]);
                }
            }

            flexGrid.AutoSizeCols();
        }
        #endregion // 显示月报数据结束        
    }
}
