/*
 * Lets an operator pick a unit, list its people, apply one set of labor contract filing values to
 * the checked grid rows, save or delete those records through LaborContractFacade, and export
 * gathered records as a zipped XML file. Load fills dsDict and binds the combos, choosing a unit
 * refreshes its departments, and btnQuery_Click fills dsCorp and the grid; save, delete and export
 * each rerun the query to reload the grid. btnSet_Click copies the entry panel into grid cells
 * only after CheckPsnContractData passes. SetSaveData then reads those cells by column position,
 * and btnExport_Click fetches stored contract rows by PSNSN and writes one XML block per person.
 * The unit-type and employee-type combos narrow each other's choices by setting RowFilter on the
 * shared DataViews, and most binding, validation and enabling of the contract fields happens only
 * when AppVersionInfo.IsPtdw() is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using C1.Win.C1FlexGrid;
using DataConvert = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using System.IO;
using System.Xml;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 劳动合同备案批量采集报盘窗体
    /// </summary>
    public class LaborContractForm : Form
    {
        /// <summary>
        /// 数据上报接口：单位基本信息表
        /// </summary>
        public const string CORPORATION_MEDICAL_TableNameInExportTable = "M_CORPORATION";
        /// <summary>
        /// 数据上报接口：人员劳动合同信息表
        /// </summary>
        public const string PERSON_MEDICAL_BaseTableNameInExportTable = "M_PERSON_CONTRACT";
        /// <summary>
        /// Shown around each slow facade or file step. Every handler that shows it hides it in a
        /// finally block, so an exception does not leave it on screen.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Supplies the dictionary tables, the unit info and the minimum salary used by the checks.
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();
        /// <summary>
        /// Queries, saves, deletes and exports the contract records. Every contract read and write
        /// in this form goes through it.
        /// </summary>
        private LaborContractFacade laborContractFacade = new LaborContractFacade();
        private DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        private PersonFacade personFacade = new PersonFacade();
        private SalaryFacade salaryFacade = new SalaryFacade();
        private CorpFacade corpFacade = new CorpFacade();
        private CorpInfo corpInfo = null;
        /// <summary>
        /// Filled once in Load with one table per dictionary name. DisplayInfo reads display names
        /// from it, so a query depends on Load having filled it.
        /// </summary>
        private DataSet dsDict;
        /// <summary>
        /// Null until the first query. btnExport_Click refuses to run while it is null, and it
        /// reads SSN from the first row for the file name and the unit fields of each exported
        /// block.
        /// </summary>
        private DataSet dsCorp;
        /// <summary>
        /// Under IsPtdw the combos bind to these views, so a RowFilter set on a view narrows that
        /// combo's list. Because they start as empty views, the RowFilter assignments in the type
        /// handlers always have an object to act on, even when Load did not rebind them.
        /// </summary>
        private DataView dvEMPLOYEETYPE = new DataView();
        private DataView dvPOST = new DataView();
        private DataView dvLABORCONTRACTTYPE = new DataView();
        private DataView dvCONTRACTCORPTYPE = new DataView();
        /// <summary>
        /// Rebuilt from MakeTableInfo on each SetSaveData call and then added to a fresh DataSet.
        /// </summary>
        DataTable dtSaveData;
        private const int SequendeIdMaxLength = 5;
        /// <summary>
        /// 劳动合同备案导出文件中单位表字段命名，用于比对导出数据定义用
        /// </summary>
        private readonly string ExportColumnNameInTable_CorpInfo = "SSN|NAME|ORGCODE|FEEAREACODE|";
        /// <summary>
        /// 劳动合同备案导出文件中员工表字段命名，用于比对导出数据定义用
        /// </summary>
        private readonly string ExportColumnNameInTable_PsnContract = "IDCARD|NAME|CONTRACTTYPE|EMPLOYEETYPE|CONTRACTSTARTTIME|CONTRACTENDTIME|WORKPOST|CONTRACTSALARY|EMPLOYERUSCC|EMPLOYERNAME|SIGNCONTRACTFLAG|";

        //树状
        DropDownTreeViewForm treeViewForm;
        /// <summary>
        /// The tree view form is created here so that cboCorp_TextChanged can clear its nodes
        /// whenever the unit text is emptied.
        /// </summary>
        public LaborContractForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            //树
            treeViewForm = new DropDownTreeViewForm();
        }

        /// <summary>
        /// Loads the dictionaries, binds the unit, contract and gather combos, disables the action
        /// buttons and resets the panel. A failure is reported in one message, the binding steps
        /// after the failing one are skipped, and the form stays open.
        /// </summary>
        private void LaborContractForm_Load(object sender, EventArgs e)
        {
            waitWindow.Show("正在初始化窗体......");
            try
            {
                //加载字典表数据
                string strDicNames = "";
                strDicNames += "D_EMPLOYEETYPE,"; //员工类型
                strDicNames += "D_POST,";//岗位
                strDicNames += "D_LABORCONTRACTTYPE,";//劳动合同类型
                strDicNames += "D_CONTRACTCORPTYPE";//劳动合同备案企业类型
                // The names are joined with commas into
                // "D_EMPLOYEETYPE,D_POST,D_LABORCONTRACTTYPE,D_CONTRACTCORPTYPE". Each becomes a
                // table in dsDict, looked up below by the same name.
                dsDict = commonFacade.GetDictionaryExtension(strDicNames);
                //加载单位名称
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, this.cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, false);
                // The contract combos are bound only under IsPtdw. Elsewhere they stay empty, and
                // the checks that use them are skipped too.
                if (AppVersionInfo.IsPtdw())
                {
                    //劳动合同备案企业类型
                    dvCONTRACTCORPTYPE = dsDict.Tables["D_CONTRACTCORPTYPE"].DefaultView;
                    // Each dictionary combo displays NAME and returns CODE. The checks, the grid
                    // cells and the save all work with the CODE values.
                    cboContractCorpType.DataSource = dvCONTRACTCORPTYPE;
                    cboContractCorpType.DisplayMember = "NAME";
                    cboContractCorpType.ValueMember = "CODE";
                    cboContractCorpType.Splits[0].DisplayColumns[0].Visible = false;

                    //员工类型
                    dvEMPLOYEETYPE = dsDict.Tables["D_EMPLOYEETYPE"].DefaultView;
                    // cboContractCorpType_SelectedValueChanged filters this view by unit type, so
                    // the employee types offered follow the chosen unit type.
                    cboEmployeeType.DataSource = dvEMPLOYEETYPE;
                    cboEmployeeType.DisplayMember = "NAME";
                    cboEmployeeType.ValueMember = "CODE";
                    cboEmployeeType.Splits[0].DisplayColumns[0].Visible = false;
                    //岗位
                    dvPOST = dsDict.Tables["D_POST"].DefaultView;
                    cboWorkPost.DataSource = dvPOST;
                    cboWorkPost.DisplayMember = "NAME";
                    cboWorkPost.ValueMember = "CODE";
                    cboWorkPost.Splits[0].DisplayColumns[0].Visible = false;
                    //劳动合同类型
                    dvLABORCONTRACTTYPE = dsDict.Tables["D_LABORCONTRACTTYPE"].DefaultView;
                    // This is the view that the employee-type handler filters when a dispatched
                    // worker is chosen.
                    cboContractType.DataSource = dvLABORCONTRACTTYPE;
                    cboContractType.DisplayMember = "NAME";
                    cboContractType.ValueMember = "CODE";
                    cboContractType.Splits[0].DisplayColumns[0].Visible = false;

                    // Contract type "1" is the default choice on load.
                    cboContractType.SelectedValue = "1";
                }
                // The gather filter list is built in code rather than loaded from a dictionary. It
                // has three rows, and their codes are passed to the query as text.
                DataTable dtGarther = new DataTable("D_Gather");
                dtGarther.Columns.Add("code");
                dtGarther.Columns.Add("name");
                DataRow dr = dtGarther.NewRow();
                // The empty code stands for no gather filter. "0" means not gathered and "1" means
                // gathered.
                dr.ItemArray = new object[] { string.Empty, "全部" };
                dtGarther.Rows.Add(dr);
                dr = dtGarther.NewRow();
                dr.ItemArray = new object[] { "0", "未采集" };
                dtGarther.Rows.Add(dr);
                dr = dtGarther.NewRow();
                dr.ItemArray = new object[] { "1", "已采集" };
                dtGarther.Rows.Add(dr);
                cboGather.DataSource = dtGarther;
                cboGather.DisplayMember = "NAME";
                cboGather.ValueMember = "CODE";
                cboGather.Splits[0].DisplayColumns[0].Visible = false;
                // Sizes the visible name column to fit its content.
                cboGather.Splits[0].DisplayColumns[1].AutoSize();
                // The screen opens filtered to not-gathered people.
                cboGather.SelectedValue = 0;

                // Action buttons stay off until a query returns rows.
                btnEnabled(false);
                // Also clears the grid and updates the count, so the form opens with an empty list
                // and a count of 0.
                ClearUIDate();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + ex.Message);
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// Runs on every text change of the unit combo, but only an emptied text does anything.
        /// </summary>
        private void cboCorp_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cboCorp.Text.Trim()))
            {
                // An emptied unit text resets the combo and the department choices, so no stale
                // unit stays selected.
                ControlCommon.ClearCombo(this.cboCorp);
                //部门信息
                this.cboDept.Text = "";
                this.treeViewForm.DropDownTreeView.Nodes.Clear();
            }
        }

        /// <summary>
        /// Ignores a cleared selection. Otherwise it reloads corpInfo from the facade and rebinds
        /// the department combo to the new unit's departments, with Id as the value and Name as the
        /// display.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            //单位--更新企业字段对象
            if (this.cboCorp.SelectedIndex < 0)
                return;
            //单位信息
            DataSet dsCorpInfo = this.commonFacade.GetCorpinfo(this.cboCorp.SelectedValue.ToString());
            // Unit info is refreshed on every unit change, before the department list is rebound.
            corpInfo = CorpCommon.setCorpInfo(dsCorpInfo);
            if (cboCorp.SelectedIndex < 0)
                return;
            //部门信息
            DataSet Dept = this.salaryFacade.GetDepartmentInfo(this.cboCorp.SelectedValue.ToString());
            // The departments come from SalaryFacade, and the first table of the result is used.
            this.cboDept.DataSource = Dept.Tables[0];
            this.cboDept.ValueMember = "Id";
            this.cboDept.DisplayMember = "Name";
            // Only the name column of the department list is shown.
            this.cboDept.Splits[0].DisplayColumns[1].Visible = false;
            this.cboDept.Splits[0].DisplayColumns[2].Visible = false;
        }

        /// <summary>
        /// Also called with null arguments after save, delete and export to reload the grid. It
        /// stops early without a unit, reads unit info into dsCorp, sets the unit contract type
        /// from stored data if there is any, and then lists people matching the department, ID
        /// card, name and gather filters.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Cursor.Current gives the wait cursor while the handler runs. The finally block
                // resets this.Cursor.
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // The grid is cleared only when neither ID card nor name is given. With either
                // filter the old rows stay until the new result overwrites them.
                if (!(this.txtQueryIdCard.Text.Trim() != "" || this.txtQueryName.Text.Trim() != ""))
                {
                    ClearGrid();
                }
                // Unit info is kept in dsCorp for export. Export refuses to run until a query has
                // filled it.
                dsCorp = this.dataExchangeFacade.QueryCorpInfo(this.cboCorp.SelectedValue.ToString(), AppVersionInfo.App_info);
                string conditionStartTime = string.Empty;
                if (!this.datContractStartDate.ValueIsDbNull)
                {
                    conditionStartTime = DataConvert.ToDigitalDate(this.datContractStartDate.Text.ToString()).ToString();
                }
                string conditionEndTime = string.Empty;
                if (!this.datContractEndDate.ValueIsDbNull)
                {
                    conditionEndTime = DataConvert.ToDigitalDate(this.datContractEndDate.Text.ToString()).ToString();
                }

                waitWindow.Show("正在查询数据......");
                string corpsn = string.Empty;
                // The earlier return for an empty unit selection means corpsn is always set when
                // this line runs.
                if (this.cboCorp.SelectedIndex > -1) corpsn = this.cboCorp.SelectedValue.ToString();
                //查询合同企业类型
                string contractCorpType = laborContractFacade.QueryPsnContractInfo(corpsn);
                if (!string.IsNullOrEmpty(contractCorpType))
                {
                    // When the value changes, cboContractCorpType_SelectedValueChanged runs. Under
                    // IsPtdw it clears the entry panel and refilters the employee types.
                    this.cboContractCorpType.SelectedValue = contractCorpType;
                }
                // An empty department combo passes an empty string to the query.
                string dept = this.cboDept.Value == null ? string.Empty : this.cboDept.Value.ToString();
                // Passes the gather code to the query as text.
                string gherFlag = this.cboGather.SelectedValue.ToString() == null ? string.Empty : this.cboGather.SelectedValue.ToString();
                // The five-argument overload returns the person list. Its first table supplies the
                // grid rows, and when it has more than four columns it also supplies the contract
                // fields.
                DataSet PsnContractInfo = laborContractFacade.QueryPsnContractInfo(corpsn, dept, this.txtQueryIdCard.Text.Trim(), this.txtQueryName.Text.Trim(), gherFlag);

                // An empty result leaves the previous grid contents and button states as they
                // were.
                if (PsnContractInfo == null || PsnContractInfo.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有找到符合条件的人员，请重新查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The grid is resized to the header rows plus one row per result, so DisplayInfo
                // can write by index without adding rows.
                this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed + PsnContractInfo.Tables[0].Rows.Count;
                // Data row i goes to grid row i + Rows.Fixed. With one fixed row, data row 0 lands
                // on grid row 1 and the last data row lands on the last grid row, because line 231
                // sized the grid to exactly Fixed + data rows.
                for (int i = this.grdPsnList.Rows.Fixed - 1; i < PsnContractInfo.Tables[0].Rows.Count; i++)
                {
                    DisplayInfo(PsnContractInfo, this.grdPsnList, i + this.grdPsnList.Rows.Fixed, i);
                }
                // Moving the cursor onto the header row and then onto the first data row leaves
                // the first person current.
                grdPsnList.Select(0, 1);
                grdPsnList.Select(1, 1);
                // All action buttons come on after a successful query. Export is then turned off
                // again unless the gather filter is "1".
                btnEnabled(true);
                DisplayCount();
                //如果查询未采集数据则隐藏报盘按钮
                if (this.cboGather.SelectedValue.ToString() != "1")
                {
                    this.btnExport.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "查询出错！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                waitWindow.Hide();
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Copies data row idx of the result into grid row p_iRow by column name. Each code is
        /// stored alongside its dictionary display name, so the grid carries both, for example
        /// CONTRACTTYPE and CONTRACTTYPENAME.
        /// </summary>
        private void DisplayInfo(DataSet dsPsnList, C1.Win.C1FlexGrid.C1FlexGrid p_oGrid, int p_iRow, int idx)
        {
            p_oGrid[p_iRow, "PSNSN"] = dsPsnList.Tables[0].Rows[idx]["PSNSN"].ToString();
            p_oGrid[p_iRow, "IDCARD"] = dsPsnList.Tables[0].Rows[idx]["IDCARD"].ToString();
            p_oGrid[p_iRow, "NAME"] = dsPsnList.Tables[0].Rows[idx]["NAME"].ToString();
            // Contract fields are filled only when the result has more than four columns and a
            // contract type. Rows for people with no saved contract show just PSNSN, ID card and
            // name.
            if (dsPsnList.Tables[0].Columns.Count > 4
                && !string.IsNullOrEmpty(dsPsnList.Tables[0].Rows[idx]["CONTRACTTYPE"].ToString()))
            {
                DataRow[] dr = null;
                DataTable dt = dsDict.Tables["D_LABORCONTRACTTYPE"];
                if (dt != null)
                {
                    // Looks up the display name by code in the dictionary table. Column 1 of the
                    // match is taken as the name.
                    dr = dt.Select("CODE='" + dsPsnList.Tables[0].Rows[idx]["CONTRACTTYPE"].ToString() + "'");
                    p_oGrid[p_iRow, "CONTRACTTYPENAME"] = dr[0].ItemArray[1].ToString();
                    p_oGrid[p_iRow, "CONTRACTTYPE"] = dsPsnList.Tables[0].Rows[idx]["CONTRACTTYPE"].ToString();
                }
                dt = dsDict.Tables["D_EMPLOYEETYPE"];
                if (dt != null)
                {
                    dr = dt.Select("CODE='" + dsPsnList.Tables[0].Rows[idx]["EMPLOYEETYPE"].ToString() + "'");
                    p_oGrid[p_iRow, "EMPLOYEETYPENAME"] = dr[0].ItemArray[1].ToString();
                    p_oGrid[p_iRow, "EMPLOYEETYPE"] = dsPsnList.Tables[0].Rows[idx]["EMPLOYEETYPE"].ToString();
                }
                dt = dsDict.Tables["D_POST"];
                if (dt != null)
                {
                    dr = dt.Select("CODE='" + dsPsnList.Tables[0].Rows[idx]["WORKPOST"].ToString() + "'");
                    p_oGrid[p_iRow, "WORKPOSTNAME"] = dr[0].ItemArray[1].ToString();
                    p_oGrid[p_iRow, "WORKPOST"] = dsPsnList.Tables[0].Rows[idx]["WORKPOST"].ToString();
                }
                if (!string.IsNullOrEmpty(dsPsnList.Tables[0].Rows[idx]["CONTRACTSTARTTIME"].ToString()))
                {
                    // GetDisplayDatetimeEx converts the stored value for display. The start date
                    // cell is left untouched when the value is empty.
                    p_oGrid[p_iRow, "CONTRACTSTARTTIME"] = DataConvert.GetDisplayDatetimeEx(dsPsnList.Tables[0].Rows[idx]["CONTRACTSTARTTIME"]);
                }
                if (!string.IsNullOrEmpty(dsPsnList.Tables[0].Rows[idx]["CONTRACTENDTIME"].ToString()))
                {
                    p_oGrid[p_iRow, "CONTRACTENDTIME"] = DataConvert.GetDisplayDatetimeEx(dsPsnList.Tables[0].Rows[idx]["CONTRACTENDTIME"]);
                }
                else
                {
                    // An empty end date nulls the cell. A value left in this grid row by an
                    // earlier query therefore does not remain, which matters because the grid is
                    // not cleared when an ID card or name is given.
                    p_oGrid[p_iRow, "CONTRACTENDTIME"] = null;
                }
                p_oGrid[p_iRow, "CONTRACTSALARY"] = dsPsnList.Tables[0].Rows[idx]["CONTRACTSALARY"].ToString();
                p_oGrid[p_iRow, "EMPLOYERUSCC"] = dsPsnList.Tables[0].Rows[idx]["EMPLOYERUSCC"].ToString();
                p_oGrid[p_iRow, "EMPLOYERNAME"] = dsPsnList.Tables[0].Rows[idx]["EMPLOYERNAME"].ToString();
                // The raw flag is kept for saving, while ISSIGNCONTRACTFLAG holds the displayed
                // text.
                p_oGrid[p_iRow, "SIGNCONTRACTFLAG"] = dsPsnList.Tables[0].Rows[idx]["SIGNCONTRACTFLAG"].ToString();
                // A sign flag of "0" shows as blank. Any other stored value shows as "是".
                p_oGrid[p_iRow, "ISSIGNCONTRACTFLAG"] = dsPsnList.Tables[0].Rows[idx]["SIGNCONTRACTFLAG"].ToString() == "0" ? "" : "是";
                p_oGrid[p_iRow, "Operator"] = dsPsnList.Tables[0].Rows[idx]["Operator"].ToString();
                // Operator and Opdate are shown as stored, with no date formatting.
                p_oGrid[p_iRow, "Opdate"] = dsPsnList.Tables[0].Rows[idx]["Opdate"].ToString();
                dt = null;
                dr = null;
            }
        }

        /// <summary>
        /// Drops all data rows, keeps the header rows and refreshes the count, which then reads 0.
        /// </summary>
        private void ClearGrid()
        {
            this.grdPsnList.Rows.Count = this.grdPsnList.Rows.Fixed;
            DisplayCount();
        }

        /// <summary>
        /// For example, with one fixed row and 26 grid rows the box shows 25.
        /// </summary>
        private void DisplayCount()
        {
            // The count excludes header rows.
            this.txtCountPsn.Value = Convert.ToString(this.grdPsnList.Rows.Count - this.grdPsnList.Rows.Fixed);
        }

        /// <summary>
        /// Validates the entry panel once and then writes its values into every checked data row.
        /// Nothing is sent to the server here; btnSave_Click saves the grid cells later.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The code and its display text are computed once and reused for every checked
                // row.
                string signContractFlag = chkSignContractFlag.Checked ? "1" : "0";
                string signContractFlagName = chkSignContractFlag.Checked ? "是" : "否";
                //检查填写内容
                if (!CheckPsnContractData()) return;
                // Starts below the header rows, so only data rows are considered.
                for (int i = this.grdPsnList.Rows.Fixed; i < this.grdPsnList.Rows.Count; i++)
                {
                    // Convert.ToBoolean returns false for a null cell, so rows that were never
                    // ticked are skipped.
                    if (Convert.ToBoolean(grdPsnList.Rows[i]["CheckColumn"]))
                    {
                        // Every contract cell of a checked row is nulled first. A combo with no
                        // selection then leaves the cell empty instead of keeping the row's
                        // earlier value.
                        grdPsnList.Rows[i]["WORKPOST"] = null;
                        grdPsnList.Rows[i]["WORKPOSTNAME"] = null;
                        grdPsnList.Rows[i]["CONTRACTTYPE"] = null;
                        grdPsnList.Rows[i]["CONTRACTTYPENAME"] = null;
                        grdPsnList.Rows[i]["EMPLOYEETYPE"] = null;
                        grdPsnList.Rows[i]["EMPLOYEETYPENAME"] = null;
                        grdPsnList.Rows[i]["SIGNCONTRACTFLAG"] = null;
                        grdPsnList.Rows[i]["ISSIGNCONTRACTFLAG"] = null;
                        grdPsnList.Rows[i]["CONTRACTSALARY"] = null;
                        grdPsnList.Rows[i]["EMPLOYERUSCC"] = null;
                        grdPsnList.Rows[i]["EMPLOYERNAME"] = null;
                        grdPsnList.Rows[i]["CONTRACTSTARTTIME"] = null;
                        grdPsnList.Rows[i]["CONTRACTENDTIME"] = null;

                        if (cboWorkPost.SelectedIndex != -1)
                        {
                            grdPsnList.Rows[i]["WORKPOST"] = this.cboWorkPost.SelectedValue.ToString();
                            // SelectedText is stored as the display name beside the code.
                            grdPsnList.Rows[i]["WORKPOSTNAME"] = this.cboWorkPost.SelectedText.ToString();
                        }
                        if (cboContractType.SelectedIndex != -1)
                        {
                            grdPsnList.Rows[i]["CONTRACTTYPE"] = this.cboContractType.SelectedValue.ToString();
                            grdPsnList.Rows[i]["CONTRACTTYPENAME"] = this.cboContractType.SelectedText.ToString();
                        }
                        if (cboEmployeeType.SelectedIndex != -1)
                        {
                            grdPsnList.Rows[i]["EMPLOYEETYPE"] = this.cboEmployeeType.SelectedValue.ToString();
                            grdPsnList.Rows[i]["EMPLOYEETYPENAME"] = this.cboEmployeeType.SelectedText.ToString();
                        }
                        // The flag, salary, employer and date values are written even when empty.
                        // Setting applies the whole panel, not only the filled fields.
                        grdPsnList.Rows[i]["SIGNCONTRACTFLAG"] = signContractFlag;
                        grdPsnList.Rows[i]["ISSIGNCONTRACTFLAG"] = signContractFlagName;
                        // The salary box turns empty input into null, so an unfilled salary writes
                        // a null cell that SetSaveData later skips.
                        grdPsnList.Rows[i]["CONTRACTSALARY"] = this.txtContractSalary.Value;
                        grdPsnList.Rows[i]["EMPLOYERUSCC"] = this.txtEmployerUSCC.Text;
                        grdPsnList.Rows[i]["EMPLOYERNAME"] = this.txtEmployerName.Text;
                        // The date edits hand over their Value directly. SetSaveData later turns
                        // these values into yyyyMMdd text.
                        grdPsnList.Rows[i]["CONTRACTSTARTTIME"] = this.datContractStartDate.Value;
                        grdPsnList.Rows[i]["CONTRACTENDTIME"] = this.datContractEndDate.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's raw message is shown. Rows already written before the exception
                // keep their new values.
                MessageBox.Show(ex.Message);
            }
        }
        //检查填写内容
        private bool CheckPsnContractData()
        {
            // Returns true when the entry panel may be applied. On the first failed rule it shows
            // a message, moves focus to the field concerned and returns false. The checks run in
            // this order: unit type chosen, then employee type for the listed unit types, then,
            // once an employee type is chosen, salary floor, post, contract type, start date, end
            // date rules, dispatch term and employer fields.
            string strMessage = "";
            // Outside IsPtdw every entry passes unchecked.
            if (AppVersionInfo.IsPtdw())
            {
                //保存前对企业类型，员工类型等进行检查
                if (this.cboContractCorpType.SelectedIndex > -1)
                {
                    // Types 1, 2, 3, 4 and 0 require an employee type. For other types an empty
                    // employee type passes all checks.
                    if (cboContractCorpType.SelectedValue.ToString() == "1"
                        || cboContractCorpType.SelectedValue.ToString() == "2"
                        || cboContractCorpType.SelectedValue.ToString() == "3"
                        || cboContractCorpType.SelectedValue.ToString() == "4"
                        || cboContractCorpType.SelectedValue.ToString() == "0")
                    {
                        //除生育生育和公疗单位下公疗区人员可以不用填报劳动合同备案信息之外 其他人要补充劳动合同备案信息
                        if (this.cboEmployeeType.SelectedIndex < 0)
                        {
                            // Type "3" gets the proxy-payment message. All other listed types get
                            // the dispatch message.
                            strMessage = this.cboContractCorpType.SelectedValue.ToString() == "3" ? "您单位存在“代缴”社会保险违规行为，请填报员工劳动合同相关信息。" : "您单位属于劳务派遣、人力资源服务企业，增员时需填报员工劳动合同（劳务派遣协议）。";
                            MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.cboEmployeeType.Focus();
                            return false;
                        }
                    }
                    if (this.cboEmployeeType.SelectedIndex >= 0)
                    {
                        // The salary floor comes from the server on every check. An empty salary
                        // is allowed.
                        decimal bottomSalary = commonFacade.GetBottomSalary();
                        // The salary text is parsed with Convert.ToDecimal. For example, with a
                        // floor of 2000 an entry of 1999.99 is refused and 2000 passes.
                        if (!string.IsNullOrEmpty(this.txtContractSalary.Text.Trim())
                            && Convert.ToDecimal(this.txtContractSalary.Text.ToString().Trim()) < bottomSalary)
                        {
                            MessageBox.Show(this, "录入的劳动合同约定工资不能小于社会最低工资！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtContractSalary.Focus();
                            this.txtContractSalary.SelectAll();
                            return false;
                        }
                        if (this.cboWorkPost.SelectedIndex < 0)
                        {
                            MessageBox.Show(this, "请选择岗位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.cboWorkPost.Focus();
                            return false;
                        }
                        if (this.cboContractType.SelectedIndex < 0)
                        {
                            MessageBox.Show(this, "请选择劳动合同类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.cboContractType.Focus();
                            return false;
                        }
                        if (this.datContractStartDate.ValueIsDbNull || string.IsNullOrEmpty(this.datContractStartDate.Text.Trim()))
                        {
                            ControlCommon.Alert("请输入劳动合同起始日期！", this.datContractStartDate);
                            return false;
                        }
                        //若劳动合同类型为固定期限合同
                        if (this.cboContractType.SelectedValue.ToString() == "1")
                        {
                            if (this.datContractEndDate.ValueIsDbNull || string.IsNullOrEmpty(this.datContractEndDate.Text.Trim()))
                            {
                                ControlCommon.Alert("请输入劳动合同截止日期！", this.datContractEndDate);
                                return false;
                            }
                        }
                        // Convert.ToDateTime reads the start date Value, which the check above has
                        // ensured is present.
                        DateTime dtStrat = Convert.ToDateTime(this.datContractStartDate.Value);
                        // Dates become yyyyMMdd integers, so integer order is date order. For
                        // example, 2024-03-05 becomes 20240305, which is less than 20241231.
                        int iStartDate = Convert.ToInt32(dtStrat.ToString("yyyyMMdd"));
                        // Stays 0 when no end date is entered. The two-year check below then runs
                        // with an end of 0.
                        int iEndDate = 0;
                        // The end date is compared only when one is entered. Contract types other
                        // than "1" may leave it empty.
                        if (!string.IsNullOrEmpty(this.datContractEndDate.Text.Trim()))
                        {
                            DateTime dtEnd = Convert.ToDateTime(this.datContractEndDate.Value);
                            iEndDate = Convert.ToInt32(dtEnd.ToString("yyyyMMdd"));
                            // The end date must not precede the start date and must not be before
                            // today.
                            if (iStartDate > iEndDate)
                            {
                                ControlCommon.Alert("劳动合同截止日期不能晚于劳动合同起始日期！", this.datContractStartDate);
                                return false;
                            }
                            else if (iEndDate < Convert.ToInt32(DateTime.Today.ToString("yyyyMMdd")))
                            {
                                ControlCommon.Alert("劳动合同截止日期不能早于当前日期！", this.datContractEndDate);
                                return false;
                            }
                        }
                        //若劳务派遣单位且合同类型是劳动合同，则劳动合同期限不能小于2年
                        if (this.cboEmployeeType.SelectedValue.ToString() == "2" && this.cboContractType.SelectedValue.ToString() == "1" && DataConvert.ComputeTotalDaysForInhospital(iStartDate, iEndDate) + 1 < 730)
                        {
                            // Shown when the employee type is "2", the contract type is "1", and
                            // the day count from ComputeTotalDaysForInhospital plus one is under
                            // 730.
                            MessageBox.Show("劳务派遣单位应当与劳动者签定2年及以上的固定期劳动合同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        //若员工类型为非劳动用工
                        if (this.cboEmployeeType.SelectedValue.ToString() != "1")
                        {
                            // Any employee type other than "1" needs the actual employer's code
                            // and name.
                            if (string.IsNullOrEmpty(this.txtEmployerUSCC.Text.Trim()))
                            {
                                MessageBox.Show("请录入实际用工单位统一社会信用代码（组织机构代码）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.txtEmployerUSCC.Focus();
                                return false;
                            }
                            // The code must be at least 8 long. Together with the field's
                            // MaxLength of 18 this gives the 8 to 18 range named in the messages.
                            if (DataVerify.GetStringLength(this.txtEmployerUSCC.Text) < 8)
                            {
                                strMessage = "“实际用工单位统一信用代码”最短为8位，请重新输入。";
                                MessageBox.Show(strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.txtEmployerUSCC.Focus();
                                this.txtEmployerUSCC.SelectAll();
                                return false;
                            }
                            // The length check runs first, so a short code gets the length message
                            // rather than the format message.
                            if (!DataVerify.VerifyUniOrgCode(this.txtEmployerUSCC.Text))
                            {
                                strMessage = "“实际用工单位统一信用代码”最长为18位连续输入的大写字母和数字，请重新输入。";
                                MessageBox.Show(strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.txtEmployerUSCC.Focus();
                                this.txtEmployerUSCC.SelectAll();
                                return false;
                            }
                            if (string.IsNullOrEmpty(this.txtEmployerName.Text.Trim()))
                            {
                                MessageBox.Show("请录入实际用工单位名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.txtEmployerName.Focus();
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // A unit type must be chosen before any other field is checked.
                    MessageBox.Show(this, "请选择劳动合同备案企业类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboContractCorpType.Focus();
                    return false;
                }
            }
            // Also reached when IsPtdw is false, in which case the panel is applied with no
            // checks.
            return true;
        }
        /// <summary>
        /// Runs on each tick change and writes the box state into CheckColumn of the rows.
        /// </summary>
        private void chkSelectAllPsn_CheckedChanged(object sender, EventArgs e)
        {
            // With no data rows there is nothing to tick.
            if (this.grdPsnList.Rows.Count == this.grdPsnList.Rows.Fixed)
                return;
            // Every row except the last header row is toggled. With one fixed row that is every
            // data row.
            for (int l_iRow = 0; l_iRow < this.grdPsnList.Rows.Count; l_iRow++)
            {
                if (this.grdPsnList.Rows.Fixed - 1 != l_iRow)
                {
                    this.grdPsnList[l_iRow, "CheckColumn"] = this.chkSelectAllPsn.Checked;
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearUIDate();
        }
        /// <summary>
        /// Resets the entry panel and query fields and empties the grid. The gather filter goes
        /// back to "not gathered".
        /// </summary>
        private void ClearUIDate()
        {
            ControlCommon.ClearCombo(cboContractType);
            ControlCommon.ClearCombo(cboContractCorpType);
            ControlCommon.ClearCombo(cboEmployeeType);
            ControlCommon.ClearCombo(cboWorkPost);
            txtEmployerName.Clear();
            txtEmployerUSCC.Clear();
            txtQueryIdCard.Clear();
            txtQueryName.Clear();
            chkSignContractFlag.Checked = false;
            //清空表格数据
            ClearGrid();
            cboGather.SelectedValue = 0;
            datContractEndDate.Value = null;
            datContractStartDate.Value = null;
            txtContractSalary.Value = null;
        }
        /// <summary>
        /// Turns the buttons that act on the grid on or off together. Load passes false, and a
        /// successful query passes true.
        /// </summary>
        private void btnEnabled(bool Enabled)
        {
            this.btnDelete.Enabled = Enabled;
            this.btnSet.Enabled = Enabled;
            this.chkSelectAllPsn.Enabled = Enabled;
            this.btnSave.Enabled = Enabled;
            this.btnExport.Enabled = Enabled;
        }
        /// <summary>
        /// Collects the checked rows, asks for confirmation with the row count, saves the rows
        /// through the facade and reloads the grid on success. A failure keeps the grid as it was,
        /// so the user can correct the entries and retry.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Built before the checks so that its row count can be tested and shown in the prompt.
            DataSet dsSaveData = SetSaveData(this.grdPsnList);
            // Row 0 is the header row. A cursor still there, or no checked rows, means nothing is
            // ready to save.
            if (dsSaveData == null || this.grdPsnList.Row == 0 || dsSaveData.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "请选择要已设置完劳动合同备案信息的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The count shown is the number of checked rows that will be sent.
            DialogResult result = MessageBox.Show(this, "当前选中数据有" + dsSaveData.Tables[0].Rows.Count.ToString() + "条，是否继续操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes cancels the save.
            if (result != DialogResult.Yes)
            {
                return;
            }

            try
            {
                waitWindow.Show("正在保存劳动合同备案数据，请稍候......");
                string iMessage = "";
                // The operator id is saved with the rows. On failure the facade returns false and
                // puts the reason in iMessage.
                if (this.laborContractFacade.SavePSNContratInfo(dsSaveData, OperatorInfo.OperatorId, out iMessage))
                {
                    MessageBox.Show("劳动合同备案信息保存成功");
                    // Re-running the query reloads the grid from stored data, so it shows what was
                    // actually saved.
                    btnQuery_Click(null, null);
                    this.DisplayCount();
                }
                else
                {
                    MessageBox.Show(this, "劳动合同备案信息保存发生错误！" + iMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, "劳动合同备案信息保存发生错误！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }
        /// <summary>
        /// Builds one save row per checked grid row. The unit contract type comes from the combo
        /// and is the same for all rows.
        /// </summary>
        private DataSet SetSaveData(C1.Win.C1FlexGrid.C1FlexGrid grdPsnList)
        {
            // The returned DataSet holds only the table built below, with one row per checked grid
            // row. It can have no rows.
            DataSet ds = new System.Data.DataSet();

            //获取数据集结构
            MakeTableInfo dtBuilder = new MakeTableInfo();
            // The column set comes from MakeTableInfo, so every column name written below must
            // exist in that table.
            dtSaveData = dtBuilder.PsnContractInfoDataTable();
            DataRow dr;
            for (int i = this.grdPsnList.Rows.Fixed; i < this.grdPsnList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.grdPsnList.Rows[i]["CheckColumn"]))
                {
                    dr = dtSaveData.NewRow();
                    dr["PSNSN"] = grdPsnList.Rows[i]["PSNSN"];
                    dr["CONTRACTCORPTYPE"] = this.cboContractCorpType.SelectedValue;
                    // Save data is read from the grid by column position: 5 employee type, 7 post,
                    // 9 sign flag, 11 contract type, 13/14 start/end date, 15 salary, 16/17
                    // employer code/name. These positions must match the grid's ColumnInfo layout.
                    // Moving a column there changes what gets saved.
                    if (grdPsnList.Rows[i][5] != null)
                    {
                        dr["EMPLOYEETYPE"] = grdPsnList.Rows[i][5];
                    }
                    if (grdPsnList.Rows[i][7] != null)
                    {
                        dr["WORKPOST"] = grdPsnList.Rows[i][7];
                    }
                    if (grdPsnList.Rows[i][9] != null)
                    {
                        dr["SIGNCONTRACTFLAG"] = grdPsnList.Rows[i][9];
                    }
                    if (grdPsnList.Rows[i][11] != null)
                    {
                        dr["CONTRACTTYPE"] = grdPsnList.Rows[i][11];
                    }
                    if (grdPsnList.Rows[i][13] != null)
                    {
                        // Dates are stored as yyyyMMdd text. For example, 2024-03-05 is saved as
                        // "20240305".
                        dr["CONTRACTSTARTTIME"] = Convert.ToDateTime(grdPsnList.Rows[i][13]).ToString("yyyyMMdd");
                    }
                    if (grdPsnList.Rows[i][14] != null)
                    {
                        dr["CONTRACTENDTIME"] = Convert.ToDateTime(grdPsnList.Rows[i][14]).ToString("yyyyMMdd");
                    }
                    // An empty salary cell is skipped, so the column keeps its default instead of
                    // an empty string.
                    if (grdPsnList.Rows[i][15] != null && grdPsnList.Rows[i][15].ToString() != "")
                    {
                        dr["CONTRACTSALARY"] = grdPsnList.Rows[i][15];
                    }
                    if (grdPsnList.Rows[i][16] != null)
                    {
                        dr["EMPLOYERUSCC"] = grdPsnList.Rows[i][16];
                    }
                    if (grdPsnList.Rows[i][17] != null)
                    {
                        dr["EMPLOYERNAME"] = grdPsnList.Rows[i][17];
                    }
                    // A checked row is added even when none of its contract cells were set,
                    // carrying only PSNSN and the unit type.
                    dtSaveData.Rows.Add(dr);
                }
            }
            ds.Tables.Add(dtSaveData);
            return ds;
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes the stored contract records of the checked rows after a confirmation, then
        /// reloads the grid. An exception from the facade passes out of the handler after the
        /// finally block hides the wait window and resets the cursor.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Collects the PSNSN of every row whose CheckColumn is ticked.
            IList<string> psnSNList = ControlCommon.GetSelectKeyValueList("CheckColumn", "PSNSN", this.grdPsnList);

            if (psnSNList.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的劳动合同备案信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult result = MessageBox.Show(this, "劳动合同备案信息删除后将不能恢复，是否确认删除？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only No cancels. Closing the box any other way proceeds with the delete.
            if (result == DialogResult.No) { return; }
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                waitWindow.Show("正在删除数据......");
                string iMessage = string.Empty;
                // The return value is not read. Success is judged only by iMessage below.
                this.laborContractFacade.DelPSNContratInfo(psnSNList, out iMessage);
                // A non-empty message from the facade means the delete failed. The grid is then
                // not refreshed.
                if (!string.IsNullOrEmpty(iMessage))
                {
                    MessageBox.Show(this, iMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "删除成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The requery shows the rows without their deleted contract data and resets the
                // buttons according to the gather filter.
                btnQuery_Click(null, null);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the PSNSN of each row in rc as text, in collection order.
        /// </summary>
        private List<string> GetPsnSNList(RowCollection rc)
        {
            List<string> psnsnList = new List<string>();
            for (int r = 0; r < rc.Count; r++)
            {
                Row row = rc[r];
                string psnsn = row["PSNSN"].ToString();
                psnsnList.Add(psnsn);
            }
            return psnsnList;
        }

        private void grdPsnList_AfterEdit(object sender, RowColEventArgs e)
        {
        }

        private void grdPsnList_BeforeEdit(object sender, RowColEventArgs e)
        {
        }
        private void grdPsnList_SelChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports the checked people who have stored contract data into a zipped XML file. It
        /// first checks that a query filled dsCorp and the grid and fetches contract data by PSNSN.
        /// Under IsPtdw it warns about selected people with no contract. It then asks for a target
        /// path, writes the XML, zips it into the chosen .dat file and deletes the XML.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dsCorp == null || this.grdPsnList.Rows.Count == this.grdPsnList.Rows.Fixed)
            {
                // dsCorp is null when no query has run. A grid with only header rows means the
                // last query or clear left no people.
                ControlCommon.Alert("没有要报盘的人员数据，请选择已采集劳动合同备案信息的数据后重试！", this.btnQuery);
                return;
            }
            string corpsn = this.dsCorp.Tables[0].Rows[0]["CORPSN"].ToString();
            string orgcode = this.dsCorp.Tables[0].Rows[0]["ORGCODE"].ToString();
            // The export is based on checked rows, not on highlighted rows.
            IList<string> psnsnList = ControlCommon.GetSelectKeyValueList("CheckColumn", "PSNSN", this.grdPsnList);
            if (psnsnList.Count == 0)
            {
                ControlCommon.Alert("请选择要报盘的人员！", this.grdPsnList);
                return;
            }
            DataSet dsData = null;
            this.waitWindow.Show("正在查询报盘数据......");
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Only records that have stored contract data come back. An empty result means
                // none of the checked people has been gathered.
                dsData = this.laborContractFacade.GetInsuredContratData(psnsnList);
                if (dsData.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "请选择已采集完成的劳动合同备案数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (AppVersionInfo.IsPtdw())
                {
                    // CheckPsnContract receives the grid's selected rows, which in ListBox mode
                    // are the highlighted rows. These can differ from the checked rows sent to the
                    // facade above.
                    string infoMessage = string.Empty;
                    //获取选中行
                    RowCollection rc = this.grdPsnList.Rows.Selected;
                    //判断所选中的人员是否包含劳动合同数据
                    if (!CheckPsnContract(ref infoMessage, rc))
                    {
                        // Missing contracts only warn. Choosing Yes continues with the export.
                        infoMessage = "   除公疗单位下公疗人员或央属单位的员工外其他人员均需要填报劳动合同备案信息。\n" + infoMessage + "\n是否继续操作？";
                        DialogResult dialogr = MessageBox.Show(this, infoMessage, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dialogr == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and shown, and the export stops before the file dialog
                // opens.
                ExceptionManager.OutPutLog(ex);
                ControlCommon.Alert(ex.Message, null);
                return;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                waitWindow.Hide();
            }


            SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "压缩文件*.dat|*.dat";
            dlg.RestoreDirectory = true;
            // The dialog opens in the configured export folder. RestoreDirectory puts the
            // process's current directory back after the dialog closes.
            dlg.InitialDirectory = CommandInfo.EXPORT_PATH;

            //单位编号_导出日期_报盘标记
            dlg.FileName = string.Format("{0}_{1}_ldhtplbp.dat", this.dsCorp.Tables[0].Rows[0]["SSN"].ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"));
            // Cancelling writes nothing.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            waitWindow.Show("正在导出数据......");
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The XML is first written beside the chosen .dat path, for example a.dat becomes
            // a.xml. It is zipped into the .dat and then deleted.
            string fileName = Path.ChangeExtension(dlg.FileName, "xml");
            // Supplies the column mapping, the empty export tables and the writer helpers used
            // below.
            NewInsuredExportDataManager exportManager = new NewInsuredExportDataManager();

            // Source and target column names are the same list, so each field maps to itself. A
            // name added to the constant must exist both in the query result and in the export
            // table.
            Dictionary<string, string> CorpExportDefine = exportManager.GenerateDictionary(ExportColumnNameInTable_CorpInfo, ExportColumnNameInTable_CorpInfo, '|');
            Dictionary<string, string> PsnExportDefine = exportManager.GenerateDictionary(ExportColumnNameInTable_PsnContract, ExportColumnNameInTable_PsnContract, '|');

            // Holds the three tables filled for each person: M_CORPORATION, M_PERSON_CONTRACT and
            // M_BASE_INFO.
            DataSet ds = exportManager.CreateContractDataSet();

            try
            {
                // File.Create replaces any XML file of the same name beside the target.
                using (FileStream fs = File.Create(fileName))
                {
                    using
                       (XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8))
                    {
                        writer.Formatting = Formatting.Indented;
                        // The declaration is written by hand as a processing instruction,
                        // declaring UTF-8 to match the writer's encoding.
                        writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\" ");
                        // Every person block is written inside this single root element, which is
                        // closed after the loop.
                        writer.WriteStartElement("DATASET");
                        // Starts at the minimum, so the first person's timestamp is used as is.
                        DateTime lastReportTime = DateTime.MinValue;

                        // Iterates the rows the facade returned, so people with no stored data are
                        // not written.
                        foreach (DataRow drPsn in dsData.Tables[0].Rows)
                        {
                            // The export tables are emptied for each person. Each written block
                            // therefore holds exactly one unit row, one person row and one
                            // base-info row.
                            exportManager.ClearData(ds);
                            // Rows.Find needs a primary key on the PSNSN column of the returned
                            // table. A miss stops the whole export with the file left partly
                            // written.
                            DataRow drPsnContract = dsData.Tables[0].Rows.Find(drPsn["PSNSN"]);
                            if (drPsnContract == null)
                            {
                                ControlCommon.Alert("人员信息不存在，请查询后重试！", this.btnQuery);
                                return;
                            }

                            // Millisecond timestamp used as the report id, for example
                            // "20240305143012123".
                            DateTime reportTime = DateTime.Now;
                            // Drops the sub-millisecond ticks. For example, 14:30:12.1234567
                            // becomes 14:30:12.123.
                            reportTime = reportTime.AddTicks(-(reportTime.Ticks % TimeSpan.TicksPerMillisecond));
                            // Two people handled within the same millisecond would share an id, so
                            // the later one is moved 1 ms past the previous one. A previous .123
                            // and a current .123 give .124. This keeps the ids unique and
                            // increasing within one export.
                            if (reportTime <= lastReportTime)
                            {
                                reportTime = lastReportTime.AddMilliseconds(1);
                            }
                            lastReportTime = reportTime;
                            string report_id = reportTime.ToString("yyyyMMddHHmmssfff");

                            // Each export row is added empty first and filled by FillDataToRow
                            // further down.
                            DataRow dr_corp_medical = ds.Tables[CORPORATION_MEDICAL_TableNameInExportTable].NewRow();
                            ds.Tables[CORPORATION_MEDICAL_TableNameInExportTable].Rows.Add(dr_corp_medical);

                            DataRow dr_person_medical = ds.Tables[PERSON_MEDICAL_BaseTableNameInExportTable].NewRow();
                            ds.Tables[PERSON_MEDICAL_BaseTableNameInExportTable].Rows.Add(dr_person_medical);

                            DataRow dr_base_info = ds.Tables["M_BASE_INFO"].NewRow();
                            dr_base_info["REPORT_ID"] = report_id;
                            dr_base_info["DATASOURCES"] = "1"; //数据来源
                            dr_base_info["RESUBMIT_FLAG"] = "0"; //是否补报
                            // Every block carries the version from Global.GetVersion.
                            dr_base_info["VERSION"] = Global.GetVersion();
                            ds.Tables["M_BASE_INFO"].Rows.Add(dr_base_info);

                            //单位信息
                            exportManager.FillDataToRow(ref dr_corp_medical, this.dsCorp.Tables[0].Rows[0], CorpExportDefine);
                            exportManager.FillDataToRow(ref dr_person_medical, drPsnContract, PsnExportDefine);
                            // Writes the current contents of the three tables under the root.
                            // ClearData at the start of the next iteration begins the next block
                            // empty.
                            exportManager.WriteDataSetToXml(ds, writer);

                        }
                        // Closes DATASET, after which the writer and the stream are flushed and
                        // closed.
                        writer.WriteEndElement();
                        writer.Flush();
                        writer.Close();
                    }
                    fs.Close();
                }
                // The XML is already closed at this point, and the zip step reads it from disk.
                ZipClass zip = new ZipClass();

                //压缩文件
                zip.ZipFile(new string[] { fileName }, dlg.FileName);
                MessageBox.Show("报盘成功！存盘位置在" + dlg.FileName);

                // The XML is removed only after the zip step and the success message have
                // completed.
                File.Delete(fileName);

                // The requery refreshes the grid after the export.
                this.btnQuery_Click(null, null);

            }
            catch (Exception ex)
            {
                ExceptionManager.OutPutLog(ex);
                ControlCommon.Alert(ex.Message, this.btnQuery);
                return;
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 判断所选中的人员是否包含劳动合同备案数据
        /// </summary>
        /// <param name="sInfoMessage">返回人员缺少信息</param>
        /// <param name="rc">需要判断的人员（选中行）</param>
        public bool CheckPsnContract(ref string sInfoMessage, RowCollection rc)
        {
            // Returns true when every given row has a stored contract. Otherwise the message lists
            // each missing ID card.
            sInfoMessage = string.Empty;
            // When IsPtdw is false the loop is skipped, and the method returns true with an empty
            // message.
            bool bRsResult = true;
            if (AppVersionInfo.IsPtdw())
            {
                // Each row costs one database lookup by PSNSN. The ID card number is collected
                // only for the message.
                for (int r = 0; r < rc.Count; r++)
                {
                    Row row = rc[r];
                    string psnsn = row["PSNSN"].ToString();
                    string idcard = row["IDCARD"].ToString();
                    // A null result, a result with no tables and a table with no rows all count as
                    // no stored contract.
                    DataSet ds = personFacade.GetPsnContractByPsnsn(psnsn);
                    if (!(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
                    {
                        // Each missing person adds one line, so the message grows with the number
                        // of rows that lack a contract.
                        sInfoMessage += "公民身份号码为" + idcard + "的人员没有合同备案信息！\n\r";
                        bRsResult = false;
                    }
                }
            }
            return bRsResult;
        }

        private void grpCorp_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reacts only to a left click on a grid row below the header that holds a PSNSN, then
        /// hit-tests the click point. Any exception is caught and ignored.
        /// </summary>
        private void grdPsnList_Click(object sender, EventArgs e)
        {
            try
            {

                MouseEventArgs me = e as MouseEventArgs;
                if (MouseButtons.Left == me.Button
                    && null != grdPsnList.Rows && null != grdPsnList.Rows[grdPsnList.RowSel]["PSNSN"]
                    && grdPsnList.RowSel > 0)
                {
                    HitTestInfo htInfo = grdPsnList.HitTest(me.Location);

                    int r = htInfo.Row;
                    int c = htInfo.Column;
                    if (r > 0 && c > 0 && r < grdPsnList.Rows.Count)
                    {

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fires on every text change of the employer code box, so the lookup runs once per
        /// keystroke while the text is non-empty. Emptying the box leaves the name as it is.
        /// </summary>
        private void txtORG_TextChanged(object sender, EventArgs e)
        {
            if (this.txtEmployerUSCC.Text.Trim() != "")
            {
                // Each change of the code looks the employer up. A match fills the name, and a
                // miss clears it.
                DataSet employerInfo = corpFacade.GetCorpInfoByOrgCode(this.txtEmployerUSCC.Text.Trim());
                if (employerInfo != null && employerInfo.Tables.Count > 0 && employerInfo.Tables[0].Rows.Count > 0)
                {
                    this.txtEmployerName.Text = employerInfo.Tables[0].Rows[0]["NAME"].ToString();
                }
                else
                {
                    this.txtEmployerName.Text = "";
                }
            }
        }

        /// <summary>
        /// Enables or locks the contract fields according to the employee type and narrows the
        /// contract types offered.
        /// </summary>
        private void cboEmployeeType_SelectedValueChanged(object sender, EventArgs e)
        {
            //若员工类型不为空 所有相关合同栏位为“必录”
            if (cboEmployeeType.SelectedIndex > -1)
            {
                // Any chosen employee type unlocks the detail fields.
                this.SetContractEnableOrNot(true);
                //本单位员工
                if (cboEmployeeType.SelectedValue.ToString() == "1")
                {
                    // Type "1" is the unit's own staff. There is no separate employer, so those
                    // fields are blanked and locked.
                    txtEmployerName.Enabled = false;
                    txtEmployerUSCC.Enabled = false;

                    this.txtEmployerName.Text = string.Empty;
                    this.txtEmployerUSCC.Text = string.Empty;
                    // Removing the filter restores every contract type after an earlier dispatch
                    // choice narrowed the list.
                    dvLABORCONTRACTTYPE.RowFilter = "";
                }
                //劳务派遣工
                else if (cboEmployeeType.SelectedValue.ToString() == "2")
                {
                    // Dispatched workers may only take contract types "1" and "2".
                    dvLABORCONTRACTTYPE.RowFilter = "code in ('1','2')";
                    txtEmployerName.Enabled = true;
                    txtEmployerUSCC.Enabled = true;
                }
                else//人力资源服务
                {
                    dvLABORCONTRACTTYPE.RowFilter = "";
                    txtEmployerName.Enabled = true;
                    txtEmployerUSCC.Enabled = true;
                }
            }
            else
            {
                //否则有关合同栏位为“不可填”
                this.SetContractEnableOrNot(false);
                // With no employee type the details stay locked. The two type combos are reopened
                // so a choice can still be made.
                cboEmployeeType.Enabled = true;
                cboContractCorpType.Enabled = true;
            }
        }

        private void cboEmployeeType_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the unit type changes, including a change made by btnQuery_Click. It locks the
        /// details, narrows the employee types and, under IsPtdw, clears the entry panel.
        /// </summary>
        private void cboContractCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboContractCorpType.SelectedIndex < 0)
                return;
            // A new unit type locks the details until an employee type is picked again.
            this.SetContractEnableOrNot(false);
            cboEmployeeType.Enabled = true;
            cboContractCorpType.Enabled = true;
            //本单位用工
            if (cboContractCorpType.SelectedValue.ToString() == "1")
            {
                // Each unit type limits the employee types offered. "1" allows 1 and 2, "2" and
                // "3" allow 1 and 3, "0" and "9" allow only 1, and "4" allows all.
                dvEMPLOYEETYPE.RowFilter = "code in ('1','2')";
            }
            //劳动力资源
            else if (cboContractCorpType.SelectedValue.ToString() == "2" || cboContractCorpType.SelectedValue.ToString() == "3")
            {
                dvEMPLOYEETYPE.RowFilter = "code in ('1','3')";
            }
            //“重点防控”或“其他”
            else if (cboContractCorpType.SelectedValue.ToString() == "0" || cboContractCorpType.SelectedValue.ToString() == "9")//重点防控企业或其他
            {
                dvEMPLOYEETYPE.RowFilter = "code in ('1')";
            }
            else if (cboContractCorpType.SelectedValue.ToString() == "4")//非企业用工
            {
                // Type "4" removes the filter. Any value not listed here leaves the previous
                // filter in place.
                dvEMPLOYEETYPE.RowFilter = "";
            }
            //选择劳动合同备案企业类型之后， 其他栏位为空
            if (AppVersionInfo.IsPtdw())
            {
                // Earlier entries are cleared, because they may no longer fit the new type's
                // allowed employee and contract types.
                ControlCommon.ClearCombo(cboContractType);
                ControlCommon.ClearCombo(cboEmployeeType);
                ControlCommon.ClearCombo(cboWorkPost);
                this.datContractEndDate.Value = null;
                this.datContractStartDate.Value = null;
                this.txtContractSalary.Value = null;
                this.chkSignContractFlag.Checked = false;
                this.txtEmployerUSCC.Text = "";
                this.txtEmployerName.Text = "";
            }
        }
        /// <summary>
        /// 根据选择的员工类型判断相应栏位是否置灰
        /// </summary>
        public void SetContractEnableOrNot(bool flag)
        {
            // Outside IsPtdw the enable state of these fields is never changed here.
            if (AppVersionInfo.IsPtdw())
            {
                // The unit type and employee type combos are switched along with the rest, so
                // callers that lock the fields re-enable those two afterwards.
                cboContractCorpType.Enabled = flag;
                chkSignContractFlag.Enabled = flag;
                cboEmployeeType.Enabled = flag;
                cboContractType.Enabled = flag;
                cboWorkPost.Enabled = flag;
                datContractEndDate.Enabled = flag;
                datContractStartDate.Enabled = flag;
                txtContractSalary.Enabled = flag;
                txtEmployerUSCC.Enabled = flag;
                txtEmployerName.Enabled = flag;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpCorp;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Uses drop-down list style and is filled in Load from the operator's unit list, with Name
        /// shown and CorpSN as the value. Its selection drives the departments, the unit info and
        /// the query.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private C1.Win.C1Input.C1TextBox txtQueryName;
        private C1.Win.C1Input.C1TextBox txtQueryIdCard;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both date edits display yyyy-MM-dd. The checks and btnSet_Click read their Value.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit datContractEndDate;
        private System.Windows.Forms.Label label78;
        private C1.Win.C1Input.C1DateEdit datContractStartDate;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// Set with EmptyAsNull, so an empty box gives a null Value. The custom format shows two
        /// decimals, and MaxLength limits input to 8 characters.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtContractSalary;
        private System.Windows.Forms.Label label76;
        private C1.Win.C1List.C1Combo cboContractType;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1List.C1Combo cboWorkPost;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1List.C1Combo cboEmployeeType;
        private System.Windows.Forms.Label label68;
        private C1.Win.C1List.C1Combo cboContractCorpType;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// Its checked state becomes the sign flag "1" or "0" in btnSet_Click.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSignContractFlag;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupPsn;
        /// <summary>
        /// Read-only. DisplayCount writes the number of data rows into it.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label82;
        private C1.Win.C1Input.C1TextBox txtEmployerName;
        private System.Windows.Forms.Label label80;
        /// <summary>
        /// MaxLength 18 caps the code, and CheckPsnContractData adds the lower limit of 8.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtEmployerUSCC;
        private System.Windows.Forms.Label label79;
        /// <summary>
        /// Its columns come from the ColumnInfo resource. DisplayInfo and btnSet_Click address
        /// cells by name while SetSaveData uses positions, so both must stay in step with that
        /// layout.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        /// <summary>
        /// Uses drop-down list style and is bound in Load to the three-row gather table. Its value
        /// filters the query and decides whether export stays enabled.
        /// </summary>
        private C1.Win.C1List.C1Combo cboGather;
        private System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// Rebound for each unit in cboCorp_SelectedValueChanged. Its Value is passed to the query
        /// as the department filter.
        /// </summary>
        private C1.Win.C1List.C1Combo cboDept;
        private System.Windows.Forms.CheckBox chkSelectAllPsn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only when called with disposing set, then lets the
            // base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the handlers: the unit and type combo
        /// changes, the employer code text change, the grid events, the buttons and the form Load.
        /// The unit, gather and contract combos use drop-down list style, and the grid uses ListBox
        /// selection, so Rows.Selected returns the highlighted rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaborContractForm));
            this.grpCorp = new System.Windows.Forms.GroupBox();
            this.cboDept = new C1.Win.C1List.C1Combo();
            this.cboGather = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.txtQueryName = new C1.Win.C1Input.C1TextBox();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.chkSelectAllPsn = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtEmployerName = new C1.Win.C1Input.C1TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtEmployerUSCC = new C1.Win.C1Input.C1TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.chkSignContractFlag = new System.Windows.Forms.CheckBox();
            this.txtContractSalary = new C1.Win.C1Input.C1NumericEdit();
            this.label76 = new System.Windows.Forms.Label();
            this.cboContractType = new C1.Win.C1List.C1Combo();
            this.label2 = new System.Windows.Forms.Label();
            this.cboWorkPost = new C1.Win.C1List.C1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.cboEmployeeType = new C1.Win.C1List.C1Combo();
            this.label68 = new System.Windows.Forms.Label();
            this.cboContractCorpType = new C1.Win.C1List.C1Combo();
            this.label65 = new System.Windows.Forms.Label();
            this.datContractEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label78 = new System.Windows.Forms.Label();
            this.datContractStartDate = new C1.Win.C1Input.C1DateEdit();
            this.label77 = new System.Windows.Forms.Label();
            this.groupPsn = new System.Windows.Forms.GroupBox();
            this.grdPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grpCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerUSCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWorkPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmployeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractCorpType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractStartDate)).BeginInit();
            this.groupPsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCorp
            // 
            this.grpCorp.Controls.Add(this.cboDept);
            this.grpCorp.Controls.Add(this.cboGather);
            this.grpCorp.Controls.Add(this.label1);
            this.grpCorp.Controls.Add(this.btnQuery);
            this.grpCorp.Controls.Add(this.label73);
            this.grpCorp.Controls.Add(this.label74);
            this.grpCorp.Controls.Add(this.label75);
            this.grpCorp.Controls.Add(this.txtQueryName);
            this.grpCorp.Controls.Add(this.txtQueryIdCard);
            this.grpCorp.Controls.Add(this.label4);
            this.grpCorp.Controls.Add(this.cboCorp);
            this.grpCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCorp.Location = new System.Drawing.Point(0, 0);
            this.grpCorp.Name = "grpCorp";
            this.grpCorp.Size = new System.Drawing.Size(1086, 78);
            this.grpCorp.TabIndex = 2;
            this.grpCorp.TabStop = false;
            this.grpCorp.Text = "选择信息";
            this.grpCorp.Enter += new System.EventHandler(this.grpCorp_Enter);
            // 
            // cboDept
            // 
            this.cboDept.AddItemSeparator = ';';
            this.cboDept.Caption = "";
            this.cboDept.CaptionHeight = 17;
            this.cboDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboDept.ColumnCaptionHeight = 18;
            this.cboDept.ColumnFooterHeight = 18;
            this.cboDept.ColumnHeaders = false;
            this.cboDept.ContentHeight = 16;
            this.cboDept.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboDept.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboDept.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDept.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDept.EditorHeight = 16;
            this.cboDept.ExtendRightColumn = true;
            this.cboDept.Images.Add(((System.Drawing.Image)(resources.GetObject("cboDept.Images"))));
            this.cboDept.ItemHeight = 15;
            this.cboDept.Location = new System.Drawing.Point(548, 20);
            this.cboDept.MatchEntryTimeout = ((long)(2000));
            this.cboDept.MaxDropDownItems = ((short)(5));
            this.cboDept.MaxLength = 32767;
            this.cboDept.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboDept.Name = "cboDept";
            this.cboDept.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboDept.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboDept.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboDept.Size = new System.Drawing.Size(375, 22);
            this.cboDept.TabIndex = 332;
            this.cboDept.PropBag = resources.GetString("cboDept.PropBag");
            // 
            // cboGather
            // 
            this.cboGather.AddItemSeparator = ';';
            this.cboGather.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboGather.Caption = "";
            this.cboGather.CaptionHeight = 17;
            this.cboGather.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboGather.ColumnCaptionHeight = 18;
            this.cboGather.ColumnFooterHeight = 18;
            this.cboGather.ColumnHeaders = false;
            this.cboGather.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboGather.ContentHeight = 16;
            this.cboGather.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboGather.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboGather.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboGather.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboGather.EditorHeight = 16;
            this.cboGather.ExtendRightColumn = true;
            this.cboGather.Images.Add(((System.Drawing.Image)(resources.GetObject("cboGather.Images"))));
            this.cboGather.ItemHeight = 15;
            this.cboGather.Location = new System.Drawing.Point(789, 47);
            this.cboGather.MatchEntryTimeout = ((long)(2000));
            this.cboGather.MaxDropDownItems = ((short)(5));
            this.cboGather.MaxLength = 32767;
            this.cboGather.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboGather.Name = "cboGather";
            this.cboGather.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboGather.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboGather.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboGather.Size = new System.Drawing.Size(134, 22);
            this.cboGather.TabIndex = 53;
            this.cboGather.PropBag = resources.GetString("cboGather.PropBag");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(722, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "是否已采集";
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(948, 43);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(79, 26);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label73
            // 
            this.label73.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(511, 51);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(29, 12);
            this.label73.TabIndex = 10;
            this.label73.Text = "姓名";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(26, 52);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(77, 12);
            this.label74.TabIndex = 12;
            this.label74.Text = "公民身份号码";
            // 
            // label75
            // 
            this.label75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(489, 24);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(53, 12);
            this.label75.TabIndex = 8;
            this.label75.Text = "部门名称";
            // 
            // txtQueryName
            // 
            this.txtQueryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryName.Location = new System.Drawing.Point(548, 47);
            this.txtQueryName.MaxLength = 20;
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.Size = new System.Drawing.Size(154, 21);
            this.txtQueryName.TabIndex = 11;
            this.txtQueryName.Tag = null;
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryIdCard.Location = new System.Drawing.Point(108, 48);
            this.txtQueryIdCard.MaxLength = 18;
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Size = new System.Drawing.Size(375, 21);
            this.txtQueryIdCard.TabIndex = 13;
            this.txtQueryIdCard.Tag = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "单位名称";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(108, 20);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(375, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.TextChanged += new System.EventHandler(this.cboCorp_TextChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.chkSelectAllPsn);
            this.panelBtn.Controls.Add(this.btnClear);
            this.panelBtn.Controls.Add(this.btnDelete);
            this.panelBtn.Controls.Add(this.txtCountPsn);
            this.panelBtn.Controls.Add(this.label28);
            this.panelBtn.Controls.Add(this.label29);
            this.panelBtn.Controls.Add(this.btnSave);
            this.panelBtn.Controls.Add(this.label81);
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 531);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(1086, 76);
            this.panelBtn.TabIndex = 11;
            // 
            // chkSelectAllPsn
            // 
            this.chkSelectAllPsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSelectAllPsn.AutoSize = true;
            this.chkSelectAllPsn.ForeColor = System.Drawing.Color.Black;
            this.chkSelectAllPsn.Location = new System.Drawing.Point(35, 44);
            this.chkSelectAllPsn.Name = "chkSelectAllPsn";
            this.chkSelectAllPsn.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllPsn.TabIndex = 45;
            this.chkSelectAllPsn.Text = "全部选择";
            this.chkSelectAllPsn.UseVisualStyleBackColor = true;
            this.chkSelectAllPsn.CheckedChanged += new System.EventHandler(this.chkSelectAllPsn_CheckedChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(658, 38);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 26);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(827, 38);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(79, 26);
            this.btnDelete.TabIndex = 44;
            this.btnDelete.Text = "删除[&D]";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(35, 12);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.Size = new System.Drawing.Size(85, 21);
            this.txtCountPsn.TabIndex = 42;
            this.txtCountPsn.Tag = null;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(126, 16);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 43;
            this.label28.Text = "个人员";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Blue;
            this.label29.Location = new System.Drawing.Point(12, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 41;
            this.label29.Text = "共";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(742, 38);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(79, 26);
            this.btnSave.TabIndex = 39;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Red;
            this.label81.Location = new System.Drawing.Point(215, 9);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(509, 36);
            this.label81.TabIndex = 38;
            this.label81.Text = "请根据本单位合同备案企业类型（劳务派遣、人力资源、重点防控企业、其他企业及非企业），\r\n填报员工劳动合同（劳务派遣协议）备案信息。\r\n公疗单位下公疗人员或央属单位的员工，劳动合同备案信息可自愿采集。";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(997, 38);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 26);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(912, 38);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 26);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label82);
            this.groupBox1.Controls.Add(this.txtEmployerName);
            this.groupBox1.Controls.Add(this.label80);
            this.groupBox1.Controls.Add(this.txtEmployerUSCC);
            this.groupBox1.Controls.Add(this.label79);
            this.groupBox1.Controls.Add(this.btnSet);
            this.groupBox1.Controls.Add(this.chkSignContractFlag);
            this.groupBox1.Controls.Add(this.txtContractSalary);
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.cboContractType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboWorkPost);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboEmployeeType);
            this.groupBox1.Controls.Add(this.label68);
            this.groupBox1.Controls.Add(this.cboContractCorpType);
            this.groupBox1.Controls.Add(this.label65);
            this.groupBox1.Controls.Add(this.datContractEndDate);
            this.groupBox1.Controls.Add(this.label78);
            this.groupBox1.Controls.Add(this.datContractStartDate);
            this.groupBox1.Controls.Add(this.label77);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1086, 170);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "填报信息";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(47, 123);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(101, 12);
            this.label82.TabIndex = 52;
            this.label82.Text = "(北京市注册单位)";
            // 
            // txtEmployerName
            // 
            this.txtEmployerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmployerName.Location = new System.Drawing.Point(166, 134);
            this.txtEmployerName.MaxLength = 150;
            this.txtEmployerName.Name = "txtEmployerName";
            this.txtEmployerName.Size = new System.Drawing.Size(242, 21);
            this.txtEmployerName.TabIndex = 51;
            this.txtEmployerName.Tag = null;
            this.txtEmployerName.TextDetached = true;
            this.txtEmployerName.TrimStart = true;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(57, 140);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(101, 12);
            this.label80.TabIndex = 50;
            this.label80.Text = "实际用工单位名称";
            // 
            // txtEmployerUSCC
            // 
            this.txtEmployerUSCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmployerUSCC.Location = new System.Drawing.Point(166, 107);
            this.txtEmployerUSCC.MaxLength = 18;
            this.txtEmployerUSCC.Name = "txtEmployerUSCC";
            this.txtEmployerUSCC.Size = new System.Drawing.Size(242, 21);
            this.txtEmployerUSCC.TabIndex = 49;
            this.txtEmployerUSCC.Tag = null;
            this.txtEmployerUSCC.TextDetached = true;
            this.txtEmployerUSCC.TrimStart = true;
            this.txtEmployerUSCC.TextChanged += new System.EventHandler(this.txtORG_TextChanged);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(12, 107);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(149, 12);
            this.label79.TabIndex = 48;
            this.label79.Text = "实际用工单位统一信用代码";
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(948, 98);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(79, 26);
            this.btnSet.TabIndex = 11;
            this.btnSet.Text = "设置[&I]";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // chkSignContractFlag
            // 
            this.chkSignContractFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSignContractFlag.AutoSize = true;
            this.chkSignContractFlag.Location = new System.Drawing.Point(548, 127);
            this.chkSignContractFlag.Name = "chkSignContractFlag";
            this.chkSignContractFlag.Size = new System.Drawing.Size(336, 28);
            this.chkSignContractFlag.TabIndex = 47;
            this.chkSignContractFlag.Text = "  电子劳动合同\r\n（已签订电子劳动合同请√，非电子劳动合同不需要选择）";
            this.chkSignContractFlag.UseVisualStyleBackColor = true;
            // 
            // txtContractSalary
            // 
            this.txtContractSalary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContractSalary.CustomFormat = "#######0.00";
            this.txtContractSalary.EmptyAsNull = true;
            this.txtContractSalary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtContractSalary.Location = new System.Drawing.Point(548, 47);
            this.txtContractSalary.MaxLength = 8;
            this.txtContractSalary.Name = "txtContractSalary";
            this.txtContractSalary.Size = new System.Drawing.Size(242, 21);
            this.txtContractSalary.TabIndex = 46;
            this.txtContractSalary.Tag = null;
            this.txtContractSalary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtContractSalary.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtContractSalary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label76
            // 
            this.label76.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(421, 50);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(125, 12);
            this.label76.TabIndex = 45;
            this.label76.Text = "劳动合同约定工资薪金";
            // 
            // cboContractType
            // 
            this.cboContractType.AddItemSeparator = ';';
            this.cboContractType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboContractType.Caption = "";
            this.cboContractType.CaptionHeight = 17;
            this.cboContractType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboContractType.ColumnCaptionHeight = 18;
            this.cboContractType.ColumnFooterHeight = 18;
            this.cboContractType.ColumnHeaders = false;
            this.cboContractType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboContractType.ContentHeight = 16;
            this.cboContractType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboContractType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboContractType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboContractType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboContractType.EditorHeight = 16;
            this.cboContractType.ExtendRightColumn = true;
            this.cboContractType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboContractType.Images"))));
            this.cboContractType.ItemHeight = 15;
            this.cboContractType.Location = new System.Drawing.Point(166, 47);
            this.cboContractType.MatchEntryTimeout = ((long)(2000));
            this.cboContractType.MaxDropDownItems = ((short)(5));
            this.cboContractType.MaxLength = 32767;
            this.cboContractType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboContractType.Name = "cboContractType";
            this.cboContractType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboContractType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboContractType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboContractType.Size = new System.Drawing.Size(242, 22);
            this.cboContractType.TabIndex = 44;
            this.cboContractType.PropBag = resources.GetString("cboContractType.PropBag");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(79, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 43;
            this.label2.Text = "劳动合同类型";
            // 
            // cboWorkPost
            // 
            this.cboWorkPost.AddItemSeparator = ';';
            this.cboWorkPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboWorkPost.Caption = "";
            this.cboWorkPost.CaptionHeight = 17;
            this.cboWorkPost.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboWorkPost.ColumnCaptionHeight = 18;
            this.cboWorkPost.ColumnFooterHeight = 18;
            this.cboWorkPost.ColumnHeaders = false;
            this.cboWorkPost.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboWorkPost.ContentHeight = 16;
            this.cboWorkPost.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboWorkPost.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboWorkPost.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboWorkPost.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWorkPost.EditorHeight = 16;
            this.cboWorkPost.ExtendRightColumn = true;
            this.cboWorkPost.Images.Add(((System.Drawing.Image)(resources.GetObject("cboWorkPost.Images"))));
            this.cboWorkPost.ItemHeight = 15;
            this.cboWorkPost.Location = new System.Drawing.Point(166, 76);
            this.cboWorkPost.MatchEntryTimeout = ((long)(2000));
            this.cboWorkPost.MaxDropDownItems = ((short)(5));
            this.cboWorkPost.MaxLength = 32767;
            this.cboWorkPost.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboWorkPost.Name = "cboWorkPost";
            this.cboWorkPost.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboWorkPost.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboWorkPost.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboWorkPost.Size = new System.Drawing.Size(242, 22);
            this.cboWorkPost.TabIndex = 42;
            this.cboWorkPost.PropBag = resources.GetString("cboWorkPost.PropBag");
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 41;
            this.label3.Text = "岗位";
            // 
            // cboEmployeeType
            // 
            this.cboEmployeeType.AddItemSeparator = ';';
            this.cboEmployeeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEmployeeType.Caption = "";
            this.cboEmployeeType.CaptionHeight = 17;
            this.cboEmployeeType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboEmployeeType.ColumnCaptionHeight = 18;
            this.cboEmployeeType.ColumnFooterHeight = 18;
            this.cboEmployeeType.ColumnHeaders = false;
            this.cboEmployeeType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboEmployeeType.ContentHeight = 16;
            this.cboEmployeeType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboEmployeeType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboEmployeeType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboEmployeeType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboEmployeeType.EditorHeight = 16;
            this.cboEmployeeType.ExtendRightColumn = true;
            this.cboEmployeeType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboEmployeeType.Images"))));
            this.cboEmployeeType.ItemHeight = 15;
            this.cboEmployeeType.Location = new System.Drawing.Point(546, 19);
            this.cboEmployeeType.MatchEntryTimeout = ((long)(2000));
            this.cboEmployeeType.MaxDropDownItems = ((short)(5));
            this.cboEmployeeType.MaxLength = 32767;
            this.cboEmployeeType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboEmployeeType.Name = "cboEmployeeType";
            this.cboEmployeeType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboEmployeeType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboEmployeeType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboEmployeeType.Size = new System.Drawing.Size(242, 22);
            this.cboEmployeeType.TabIndex = 40;
            this.cboEmployeeType.SelectedValueChanged += new System.EventHandler(this.cboEmployeeType_SelectedValueChanged);
            this.cboEmployeeType.TextChanged += new System.EventHandler(this.cboEmployeeType_TextChanged);
            this.cboEmployeeType.PropBag = resources.GetString("cboEmployeeType.PropBag");
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(483, 24);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(53, 12);
            this.label68.TabIndex = 39;
            this.label68.Text = "员工类型";
            // 
            // cboContractCorpType
            // 
            this.cboContractCorpType.AddItemSeparator = ';';
            this.cboContractCorpType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboContractCorpType.Caption = "";
            this.cboContractCorpType.CaptionHeight = 17;
            this.cboContractCorpType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboContractCorpType.ColumnCaptionHeight = 18;
            this.cboContractCorpType.ColumnFooterHeight = 18;
            this.cboContractCorpType.ColumnHeaders = false;
            this.cboContractCorpType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboContractCorpType.ContentHeight = 16;
            this.cboContractCorpType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboContractCorpType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboContractCorpType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboContractCorpType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboContractCorpType.EditorHeight = 16;
            this.cboContractCorpType.ExtendRightColumn = true;
            this.cboContractCorpType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboContractCorpType.Images"))));
            this.cboContractCorpType.ItemHeight = 15;
            this.cboContractCorpType.Location = new System.Drawing.Point(166, 19);
            this.cboContractCorpType.MatchEntryTimeout = ((long)(2000));
            this.cboContractCorpType.MaxDropDownItems = ((short)(5));
            this.cboContractCorpType.MaxLength = 32767;
            this.cboContractCorpType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboContractCorpType.Name = "cboContractCorpType";
            this.cboContractCorpType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboContractCorpType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboContractCorpType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboContractCorpType.Size = new System.Drawing.Size(242, 22);
            this.cboContractCorpType.TabIndex = 38;
            this.cboContractCorpType.SelectedValueChanged += new System.EventHandler(this.cboContractCorpType_SelectedValueChanged);
            this.cboContractCorpType.PropBag = resources.GetString("cboContractCorpType.PropBag");
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(33, 24);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(125, 12);
            this.label65.TabIndex = 37;
            this.label65.Text = "劳动合同备案企业类型";
            // 
            // datContractEndDate
            // 
            this.datContractEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.datContractEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.datContractEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.datContractEndDate.Calendar.ClearText = "&Clear";
            this.datContractEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datContractEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.datContractEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.datContractEndDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.datContractEndDate.Calendar.TodayText = "&Today";
            this.datContractEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.datContractEndDate.CustomFormat = "yyyy-MM-dd";
            this.datContractEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datContractEndDate.Location = new System.Drawing.Point(548, 105);
            this.datContractEndDate.Name = "datContractEndDate";
            this.datContractEndDate.Size = new System.Drawing.Size(244, 21);
            this.datContractEndDate.TabIndex = 36;
            this.datContractEndDate.Tag = null;
            this.datContractEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label78
            // 
            this.label78.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(441, 108);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(101, 12);
            this.label78.TabIndex = 35;
            this.label78.Text = "劳动合同截至日期";
            // 
            // datContractStartDate
            // 
            this.datContractStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.datContractStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.datContractStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.datContractStartDate.Calendar.ClearText = "&Clear";
            this.datContractStartDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datContractStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.datContractStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.datContractStartDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.datContractStartDate.Calendar.TodayText = "&Today";
            this.datContractStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.datContractStartDate.CustomFormat = "yyyy-MM-dd";
            this.datContractStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datContractStartDate.Location = new System.Drawing.Point(548, 77);
            this.datContractStartDate.Name = "datContractStartDate";
            this.datContractStartDate.Size = new System.Drawing.Size(244, 21);
            this.datContractStartDate.TabIndex = 34;
            this.datContractStartDate.Tag = null;
            this.datContractStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label77
            // 
            this.label77.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(441, 80);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(101, 12);
            this.label77.TabIndex = 33;
            this.label77.Text = "劳动合同起始日期";
            // 
            // groupPsn
            // 
            this.groupPsn.Controls.Add(this.grdPsnList);
            this.groupPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPsn.Location = new System.Drawing.Point(0, 248);
            this.groupPsn.Name = "groupPsn";
            this.groupPsn.Size = new System.Drawing.Size(1086, 283);
            this.groupPsn.TabIndex = 13;
            this.groupPsn.TabStop = false;
            this.groupPsn.Text = "人员列表";
            // 
            // grdPsnList
            // 
            this.grdPsnList.ColumnInfo = resources.GetString("grdPsnList.ColumnInfo");
            this.grdPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdPsnList.Location = new System.Drawing.Point(3, 17);
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.Rows.DefaultSize = 18;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPsnList.Size = new System.Drawing.Size(1080, 263);
            this.grdPsnList.TabIndex = 10;
            this.grdPsnList.SelChange += new System.EventHandler(this.grdPsnList_SelChange);
            this.grdPsnList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdPsnList_BeforeEdit);
            this.grdPsnList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdPsnList_AfterEdit);
            this.grdPsnList.Click += new System.EventHandler(this.grdPsnList_Click);
            // 
            // LaborContractForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1086, 607);
            this.Controls.Add(this.groupPsn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelBtn);
            this.Controls.Add(this.grpCorp);
            this.Name = "LaborContractForm";
            this.Text = "劳动合同备案批量采集报盘";
            this.Load += new System.EventHandler(this.LaborContractForm_Load);
            this.grpCorp.ResumeLayout(false);
            this.grpCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerUSCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWorkPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmployeeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractCorpType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractStartDate)).EndInit();
            this.groupPsn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
