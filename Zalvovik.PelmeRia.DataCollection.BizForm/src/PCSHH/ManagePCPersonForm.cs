/*
 * Shows and edits one corporation's imported person records: a person grid, a dependant grid for
 * the selected person, fee-item controls, and single-person detail fields, all read from and
 * written back to the tables of dsImportInfo (DWXX, GRYLXX, GYR, plus an item table passed in by
 * callers). The constructor loads every dictionary table once into dsDict; Load then clears the
 * form and binds the combos from dsDict and the corporation list. The grid fill methods detach
 * their BeforeSelChange handlers while rebinding and reattach them afterwards. The Set* methods
 * copy a DataRow into controls, and FillGYRInfoToRow and GetItemNumberToTable copy controls back
 * into rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;
using C1Extension = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.C1Extension;
using DataConvert = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    public partial class ManagePCPersonForm : Form
    {
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Source of the dictionary tables that are loaded once in the constructor.
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();
        /// <summary>
        /// Supplies the corporation list bound to cboCorp in BindDropCorp.
        /// </summary>
        private TCRetireFacade tcRetireFacade = new TCRetireFacade();
        /// <summary>
        /// 导入的数据集
        /// </summary>
        private DataSet dsImportInfo = null;

        private int gyrStatusFlag;//供养人状态(-1全部,0在职,1退休)

        //职业群体字典
        private Dictionary<string, string> dicZYQX;
        //供养关系字典
        private Dictionary<string, string> dicGYGX;
        //性别
        private Dictionary<string, string> dicSEX;
        //街道字典
        private Dictionary<string, string> dicSTREET;
        //区字典
        private Dictionary<string, string> dicAREA;

        /// <summary>
        /// Holds one DataTable per dictionary name requested in the constructor. The code-to-name
        /// dictionaries and the combo bindings in BindDropList both read these tables, so it must
        /// be filled before Load runs.
        /// </summary>
        private DataSet dsDict;

        private string oldPsnBaseValue;
        private string oldPsnGYRValue;
        private string oldPsnSingleValue;

        //切换Tab页操作时，保存上次编辑tab页；
        private TabPage curTabPage = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label76;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label25;
        private C1.Win.C1Input.C1TextBox c1TextBox9;
        private C1.Win.C1Input.C1TextBox c1TextBox12;
        private System.Windows.Forms.Label label34;
        private C1.Win.C1Input.C1TextBox c1TextBox14;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private C1.Win.C1Input.C1TextBox c1TextBox8;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label36;
        private C1.Win.C1List.C1Combo cboPsnStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        private C1.Win.C1Input.C1TextBox txtCorpName;
        private C1.Win.C1Input.C1TextBox txtOrgCode;
        private C1.Win.C1Input.C1TextBox txtSSN;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabControl tabPsnInfo;
        private System.Windows.Forms.TabPage tabPsn;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TabPage tabGYR;
        private System.Windows.Forms.GroupBox groupBox5;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridGYR;
        private System.Windows.Forms.GroupBox grpGYRInfo;
        private C1.Win.C1Input.C1DateEdit cDateBirthday;
        private C1.Win.C1Input.C1DateEdit cDateGYEndDate;
        private C1.Win.C1Input.C1TextBox txtGYRBZHM;
        private System.Windows.Forms.Label lblGYEndDate;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1TextBox txtLXDH;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private C1.Win.C1Input.C1TextBox txtGYRXM;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnSetGYR;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnResetGYR;
        private C1.Win.C1List.C1Combo cboHosp1;
        private C1.Win.C1List.C1Combo cboHosp2;
        private C1.Win.C1List.C1Combo cboGYGX;
        private C1.Win.C1List.C1Combo cboSex;
        private System.Windows.Forms.Label label45;
        private C1.Win.C1Input.C1TextBox txtJZDYB;
        private C1.Win.C1Input.C1TextBox txtHKYB;
        private C1.Win.C1Input.C1TextBox txtJZDDZ;
        private System.Windows.Forms.Label label52;
        private C1.Win.C1Input.C1TextBox txtHKDZ;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label49;
        private C1.Win.C1List.C1Combo cboNation;
        private System.Windows.Forms.Label label46;
        /// <summary>
        /// Holds the fee-item controls. SetItemNumber finds them by name ("num" or "cbo" plus the
        /// upper-cased ITEM code), and GetItemNumberToTable writes each one back using its Tag.
        /// </summary>
        private System.Windows.Forms.GroupBox grpItem;
        /// <summary>
        /// Bound to the yes/no table, where code 1 is "是" and code 2 is "否". ResetNumber defaults
        /// it to 2.
        /// </summary>
        private C1.Win.C1List.C1Combo cboYLF;
        private C1.Win.C1List.C1Combo cboFXJ;
        private C1.Win.C1Input.C1NumericEdit numYYBZ;
        private C1.Win.C1Input.C1NumericEdit numTCWBT;
        private C1.Win.C1Input.C1NumericEdit numQYBT;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private C1.Win.C1Input.C1NumericEdit numGNF;
        private C1.Win.C1Input.C1NumericEdit numSFBZ;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1Input.C1NumericEdit numWJBT;
        private C1.Win.C1Input.C1NumericEdit numHLF;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1NumericEdit numZFBT;
        /// <summary>
        /// Loaded from the person's HJ column in SetPsnBaseSingleInfo. It is skipped by both the
        /// empty check and the item export, so it never becomes an ITEM row.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit numHJ;
        private C1.Win.C1Input.C1NumericEdit numLMJT;
        private C1.Win.C1Input.C1NumericEdit numGLBT;
        private System.Windows.Forms.Label label23;
        private C1.Win.C1Input.C1NumericEdit numSBF;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1NumericEdit numFSBT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private C1.Win.C1Input.C1NumericEdit numXLF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox7;
        private C1.Win.C1List.C1Combo cboJDDM;
        private C1.Win.C1List.C1Combo cboZYQX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label63;
        private C1.Win.C1Input.C1TextBox txtQueryBXH;
        private System.Windows.Forms.Label label74;
        private C1.Win.C1Input.C1TextBox txtQueryIdCard;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private System.Windows.Forms.TabPage tabPsnSingle;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtBZ;
        private System.Windows.Forms.Label label53;
        private C1.Win.C1Input.C1TextBox txtYZBM;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtJZDZ;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSetSingle;
        private System.Windows.Forms.Button btnResetSingle;
        /// <summary>
        /// Bound to a two-row table with codes 1 and 2. ResetNumber defaults it to 1.
        /// </summary>
        private C1.Win.C1List.C1Combo cboQNF;
        private C1.Win.C1Input.C1TextBox txtDHHM;
        private System.Windows.Forms.Label label24;
        private C1.Win.C1Input.C1TextBox txtHJDZ;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Filled from the person's GYRS column, and shows 0 when that column is empty.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit numGYRS;

        /// <summary>
        /// Fetches all dictionaries in one call, passing the names as a single comma-separated
        /// string, then builds CODE-to-NAME lookups from some of the returned tables.
        /// </summary>
        public ManagePCPersonForm()
        {
            this.InitializeComponent();
            this.dsDict = this.commonFacade.GetDictionaryExtension(
                "D_TC_GYGX,D_SEX,D_TC_ZCQX,D_YH_STREET,D_YH_AREA,TC_VIEW_AREA,D_SBDYFFTYPE,D_DFBANK,D_TC_ZJLX,D_YOUJITYPE,D_YH_CARDTYPE,D_TS_NATION");

            // Each lookup maps the table's CODE column to its NAME column; the table name passed
            // in decides which dictionary it reflects.
            this.dicZYQX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_YH_AREA"], "CODE", "NAME");
            this.dicGYGX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_TC_GYGX"], "CODE", "NAME");
            this.dicSEX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_SEX"], "CODE", "NAME");
            this.dicSTREET = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_YH_STREET"], "CODE", "NAME");
            this.dicAREA = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["TC_VIEW_AREA"], "CODE", "NAME");
            
        }
       
        #region 窗体事件

        /// <summary>
        /// ClearForm runs before the combos are bound, so the imported data and the grids start
        /// empty. The last edited tab starts as the person tab.
        /// </summary>
        private void ManagePCPersonForm_Load(object sender, EventArgs e)
        {
            this.ClearForm();
            this.BindDropCorp();
            this.BindDropList();

            curTabPage = tabPsn;
        }
        /// <summary>
        /// Enter behaves like Tab. A focused date editor first gets its own Enter handling through
        /// the extension call, and focus then moves to the next control.
        /// </summary>
        private void ManagePCPersonForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ActiveControl is C1.Win.C1Input.C1DateEdit)
                {
                    (ActiveControl as C1.Win.C1Input.C1DateEdit).Form_KeyDown_c1DateEdit();
                }
                SendKeys.Send("{TAB}");
            }
        }
        #endregion
        #region Bind
        /// <summary>
        /// Each combo gets its own DataView, even when two combos share a table. Each then has its
        /// own binding position, so choosing a value in one does not move the other.
        /// </summary>
        private void BindDropList()
        {
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_TC_GYGX"]), cboGYGX);
            // The RowFilter limits the sex list to codes '1' and '2', so other codes in D_SEX are
            // never offered.
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_SEX"]) { RowFilter = "CODE IN ('1','2')" }, cboSex);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_YH_AREA"]), cboZYQX);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_YH_STREET"]), cboJDDM);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["TC_VIEW_AREA"]), cboHosp1);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["TC_VIEW_AREA"]), cboHosp2);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_TS_NATION"]), cboNation);
            // This table is built in code: CODE 1 is "是" and CODE 2 is "否". cboYLF and cboFXJ
            // share it through separate views.
            DataTable tb = new DataTable();
            tb.Columns.Add("CODE"); tb.Columns.Add("NAME");
            tb.Rows.Add(1, "是"); tb.Rows.Add(2, "否");
            ControlCommon.BindingDataViewToComboBox(new DataView(tb), cboYLF);
            ControlCommon.BindingDataViewToComboBox(new DataView(tb), cboFXJ);
            ControlCommon.BindingDataViewToComboBox(new DataView(new DataTable() { Columns = { "CODE", "NAME" }, Rows = { { 1,"长城以南" }, { 2,"长城以北" } } }), cboQNF);

            // The detail tabs start disabled, so nothing can be edited before a person is loaded.
            this.tabPsnInfo.Enabled = false;
        }
        /// <summary>
        /// Binds corporations with DJZH as the value and DWMC as the display text. When the list
        /// has exactly one row, that corporation is selected automatically so the user need not
        /// pick it.
        /// </summary>
        private void BindDropCorp()
        {
            DataSet dsCorp = this.tcRetireFacade.GetAllRetireCorpInfo();
            cboCorp.DataSource = dsCorp.Tables[0].DefaultView;
            cboCorp.ValueMember = "DJZH";
            cboCorp.DisplayMember = "DWMC";
            if (dsCorp.Tables[0].Rows.Count == 1)
            {
                cboCorp.SelectedIndex = 0;
            }

            // Each display column is auto-sized to its contents, and the last column is stretched
            // to fill the drop-down. Headers and footers are hidden.
            for (int i = 0; i < cboCorp.Splits[0].DisplayColumns.Count; i++)
            {
                cboCorp.Splits[0].DisplayColumns[i].AutoSize();
            }
            cboCorp.ExtendRightColumn = true;
            cboCorp.ColumnHeaders = false;
            cboCorp.ColumnFooters = false;
        }
        #endregion
        #region 单位事件
        /// <summary>
        /// Every text change on the corporation combo goes through ControlCommon.ClearIndex.
        /// </summary>
        private void cboCorp_Change(object sender, EventArgs e)
        {
            ControlCommon.ClearIndex(cboCorp);
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the registration number, code and name columns, so the
            // user can find a corporation by any of the three.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "DJZH,DWDM,DWMC");
        }
        #endregion
        #region Clear
        /// <summary>
        /// Sets dsImportInfo to null. Until it is assigned again, SetCorpInfo, FillPersonDataGrid
        /// and FillGYRDataGrid cannot be called without a NullReferenceException. Both grids and
        /// all controls are cleared, and the counters are recomputed.
        /// </summary>
        private void ClearForm()
        {
            this.dsImportInfo = null;

            this.ClearGrid();

            ControlCommon.ClearForm(this);
            this.SetGridCountInfo();
        }
        private void ClearGrid()
        {
            this.ClearPsnGrid();
            this.ClearGYRGrid();
        }
        private void ClearGYRGrid()
        {
            ControlCommon.ClearC1FlexGrid(this.c1FlexGridGYR);
            this.SetGridCountInfo();
        }

        private void ClearPsnGrid()
        {
            ControlCommon.ClearC1FlexGrid(this.c1FlexGridPsn);
            this.SetGridCountInfo();
        }
        #endregion
        #region set,get & fill
        /// <summary>
        /// Shows the first DWXX row in the corporation fields. If the table is empty, the fields
        /// keep their current values. The table must exist in dsImportInfo.
        /// </summary>
        private void SetCorpInfo()
        {
            if (this.dsImportInfo.Tables["DWXX"].Rows.Count > 0)
            {
                DataRow corp = dsImportInfo.Tables["DWXX"].Rows[0];
                this.txtCorpName.Value = corp["DWMC"].ToString();
                this.txtSSN.Value = corp["DJZH"].ToString();
                this.txtOrgCode.Value = corp["DWDM"].ToString();
            }
        }

        /// <summary>
        /// Rows.Find needs a primary key on the table, and dwdm must match a row; the fields are
        /// written with no null check. Unlike SetCorpInfo, this sets Text rather than Value.
        /// </summary>
        private void GetCorpBaseInfo(DataTable table, string dwdm)
        {
            DataRow corp = table.Rows.Find(dwdm);
            this.txtCorpName.Text = corp["DWMC"].ToString();
            this.txtSSN.Text = corp["DJZH"].ToString();
            this.txtOrgCode.Text = corp["DWDM"].ToString();
        }
       
        /// <summary>
        /// The selection handler is detached so that clearing and rebinding do not fire
        /// BeforeSelChange. If the handler ran during the rebind, it would act on a half-bound
        /// grid.
        /// </summary>
        private void FillPersonDataGrid()
        {
            this.c1FlexGridPsn.BeforeSelChange -= c1FlexGridPsn_BeforeSelChange;
            ControlCommon.ClearC1FlexGrid(this.c1FlexGridPsn);
            if (this.dsImportInfo.Tables["GRYLXX"] != null)
            {
                // The checkbox column is added only once, and every row is then reset to false.
                // After each fill the selected count is 0, and the total equals the number of
                // GRYLXX rows.
                if (!this.dsImportInfo.Tables["GRYLXX"].Columns.Contains("SelectedColumn"))
                {
                    this.dsImportInfo.Tables["GRYLXX"].Columns.Add("SelectedColumn", typeof(bool));
                }
                foreach (DataRow row in this.dsImportInfo.Tables["GRYLXX"].Rows)
                {
                    row["SelectedColumn"] = false;
                }
                this.c1FlexGridPsn.DataSource = this.dsImportInfo.Tables["GRYLXX"];
                this.c1FlexGridPsn.AutoSizeCols();
            }
            this.c1FlexGridPsn.BeforeSelChange += c1FlexGridPsn_BeforeSelChange;
            this.SetGridCountInfo();
        }

        /// <summary>
        /// The filter puts psnsn into the expression without quotes, so it is compared as a number.
        /// For example, "1001" gives "PSNSN = 1001". The filter is set on the table's shared
        /// DefaultView, so any other binding to that view sees the same filtered rows.
        /// </summary>
        private void FillGYRDataGrid(string psnsn)
        {
            this.c1FlexGridGYR.BeforeSelChange -= c1FlexGridGYR_BeforeSelChange;
            ControlCommon.ClearC1FlexGrid(this.c1FlexGridGYR);
            if (this.dsImportInfo.Tables["GYR"] != null)
            {
                DataView dv = dsImportInfo.Tables["GYR"].DefaultView;
                dv.RowFilter = string.Format("PSNSN = {0}", psnsn);
                this.c1FlexGridGYR.DataSource = dv;
                // The first data cell is selected only when there are rows beyond the fixed ones.
                // With 1 header row and 2 dependants, Rows.Count is 3, which is more than 1, so
                // row 1 is selected.
                if (this.c1FlexGridGYR.Rows.Count > this.c1FlexGridGYR.Rows.Fixed)
                {
                    this.c1FlexGridGYR.Select(1, 1);
                }
                this.c1FlexGridGYR.AutoSizeCols();
                cDateBirthday.Text.ToString();
            }
            this.c1FlexGridGYR.BeforeSelChange += c1FlexGridGYR_BeforeSelChange;
            this.SetGridCountInfo();
            // The dependant fields are left read-only after every refill, with Edit, Insert and
            // Delete enabled.
            this.SetGYREditEnabled(false);
        }

        /// <summary>
        /// Writes the dependant fields into row and links it to the person selected in
        /// c1FlexGridPsn. When no data row is selected (Row is below Fixed, for example -1), the
        /// method returns and the row is left unchanged.
        /// </summary>
        private void FillGYRInfoToRow(DataRow row)
        {
            if (this.c1FlexGridPsn.Row < this.c1FlexGridPsn.Rows.Fixed)
            {
                return;
            }
            row["PSNSN"] = this.c1FlexGridPsn[this.c1FlexGridPsn.Row, "PSNSN"].ToString();
            // Both the hospital code and its display text are stored, so the grid can show names
            // without a lookup.
            row["DDYL1"] = this.cboHosp1.SelectedValue;
            row["DDYL2"] = this.cboHosp2.SelectedValue;
            row["DDYL1_NAME"] = this.cboHosp1.Text;
            row["DDYL2_NAME"] = this.cboHosp2.Text;
            row["GYRXM"] = (this.txtGYRXM.Text).Trim();
            row["GYRBZHM"] = (this.txtGYRBZHM.Text).Trim();
            // Dates are converted from the editors' text to the stored digit form through
            // DataConvert.ToDigitalDate.
            row["CSRQ"] = DataConvert.ToDigitalDate(this.cDateBirthday.Text);
            row["ZZRQ"] = DataConvert.ToDigitalDate(this.cDateGYEndDate.Text);
            row["XB"] = this.cboSex.SelectedValue;
            row["GYGX"] = this.cboGYGX.SelectedValue;
            row["LXDH"] = (this.txtLXDH.Text).Trim();
        }

        /// <summary>
        /// The total counts data rows only. For example, 11 rows with 1 fixed row gives 10. The
        /// selected count is the number of PSNSN keys whose SelectedColumn is checked.
        /// </summary>
        private void SetGridCountInfo()
        {
            this.txtCountPsn.Value = (this.c1FlexGridPsn.Rows.Count - this.c1FlexGridPsn.Rows.Fixed).ToString();
            this.txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "PSNSN", this.c1FlexGridPsn).Count;
        }
        /// <summary>
        /// Only the direct children of grpItem are reset: numeric editors go to 0 and combos are
        /// cleared. After that, cboFXJ and cboYLF default to 2 ("否") and cboQNF defaults to 1.
        /// </summary>
        private void ResetNumber()
        {
            foreach (Control item in this.grpItem.Controls)
            {
                if (item is C1.Win.C1Input.C1NumericEdit)
                {
                    ((C1.Win.C1Input.C1NumericEdit)item).Value = 0;
                }
                if (item is C1.Win.C1List.C1Combo)
                {
                    ControlCommon.ClearCombo(item as C1.Win.C1List.C1Combo);
                }
            }
            this.cboFXJ.SelectedValue = 2;
            this.cboYLF.SelectedValue = 2;
            this.cboQNF.SelectedValue = 1;
        }

        /// <summary>
        /// Resets all items first, then applies each ITEM row for the person. For example, ITEM
        /// "ylf" finds cboYLF, and its FEE is converted to an int code. An ITEM is applied only
        /// when the recursive search returns exactly one control of the expected type; other items
        /// are ignored.
        /// </summary>
        private void SetItemNumber(DataTable table, string psnsn)
        {
            ResetNumber();
            foreach (DataRow row in table.Select(string.Format("PSNSN = {0}", psnsn)))
            {
                Control[] ctls = grpItem.Controls.Find("num" + row["ITEM"].ToString().ToUpper(), true);
                if (ctls.Length == 1 && ctls[0] is C1.Win.C1Input.C1NumericEdit)
                {
                    var ctl = ctls[0] as C1.Win.C1Input.C1NumericEdit;
                    ctl.Value = row["FEE"];
                }
                ctls = grpItem.Controls.Find("cbo" + row["ITEM"].ToString().ToUpper(), true);
                if (ctls.Length == 1 && ctls[0] is C1.Win.C1List.C1Combo)
                {
                    var ctl = ctls[0] as C1.Win.C1List.C1Combo;
                    ctl.SelectedValue = Convert.ToInt32(row["FEE"]);
                }
            }
        }
        /// <summary>
        /// Returns false, and focuses the control, at the first numeric editor (other than numHJ)
        /// that has no value or combo that has no selection. It returns true only when every item
        /// is filled. Controls are checked in the order of grpItem's collection.
        /// </summary>
        private bool CheckItemNumberHasNull()
        {
            foreach (Control item in this.grpItem.Controls)
            {
                if (item is C1.Win.C1Input.C1NumericEdit && item.Name != numHJ.Name)
                {
                    var ctl = item as C1.Win.C1Input.C1NumericEdit;
                    if (ctl.ValueIsDbNull || ctl.Value == null)
                    {
                        ctl.Focus();
                        return false;
                    }
                }
                if (item is C1.Win.C1List.C1Combo)
                {
                    var ctl = item as C1.Win.C1List.C1Combo;
                    if (ctl.SelectedIndex == -1)
                    {
                        ctl.Focus();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Removes the person's existing item rows before adding new ones, so saving twice does not
        /// create duplicates. Select returns an array, so rows can be removed while it is being
        /// iterated.
        /// </summary>
        private void GetItemNumberToTable(DataTable table, string psnsn)
        {
            foreach (DataRow r in table.Select(string.Format("PSNSN = {0}", psnsn)))
            {
                table.Rows.Remove(r);
            }
            // Adds one row per numeric editor (except numHJ) and one per combo, using the
            // control's Tag as ITEM. The round trip through SetItemNumber works only when each Tag
            // matches the control name after its num/cbo prefix.
            foreach (Control item in this.grpItem.Controls)
            {
                if (item is C1.Win.C1Input.C1NumericEdit && item.Name != numHJ.Name)
                {
                    var ctl = item as C1.Win.C1Input.C1NumericEdit;
                    DataRow r = table.NewRow();
                    r["ITEM"] = ctl.Tag;
                    r["FEE"] = ctl.Value;
                    r["PSNSN"] = psnsn;
                    table.Rows.Add(r);
                }
                if (item is C1.Win.C1List.C1Combo)
                {
                    var ctl = item as C1.Win.C1List.C1Combo;
                    DataRow r = table.NewRow();
                    r["ITEM"] = ctl.Tag;
                    r["FEE"] = ctl.SelectedValue;
                    r["PSNSN"] = psnsn;
                    table.Rows.Add(r);
                }
            }
        }

        /// <summary>
        /// Looks the person up by primary key. If no row matches, the controls keep their previous
        /// values, because this method does not clear first.
        /// </summary>
        private void SetPsnBaseInfo(DataTable dataTable, string psnsn)
        {
            DataRow psn = dataTable.Rows.Find(psnsn);
            if (psn != null)
            {
                cboZYQX.SelectedValue = psn["ZYQX"].ToString();
                cboJDDM.SelectedValue = psn["JDDM"].ToString();
                // An empty GYRS value, such as DBNull whose ToString gives "", is shown as 0.
                numGYRS.Value = string.IsNullOrEmpty(psn["GYRS"].ToString()) ? 0 : psn["GYRS"];
            }
        }

        /// <summary>
        /// The tab is cleared first, so a person who is not found leaves blank fields instead of
        /// the previous person's data.
        /// </summary>
        private void SetPsnBaseSingleInfo(DataTable dataTable, string psnsn)
        {
            ControlCommon.ClearForm(this.tabPsnSingle);
            DataRow psn = dataTable.Rows.Find(psnsn);
            if (psn != null)
            {
                txtYZBM.Value = psn["JZDYZBM"].ToString();
                txtJZDZ.Value = psn["JZDZ"].ToString();
                txtBZ.Text = psn["BZ"].ToString();
                numHJ.Value = psn["HJ"];
                txtDHHM.Value = psn["DHHM"];
                txtHJDZ.Value = psn["HJDZ"];
            }
        }

        /// <summary>
        /// The GYR table's primary key must be the two columns (PSNSN, GYRBZHM) in that order, or
        /// Find will not match. The group is cleared first, so a missing dependant leaves blank
        /// fields.
        /// </summary>
        private void SetPsnGYRInfo(DataTable dataTable, string psnsn, string gyrbzhm)
        {
            ControlCommon.ClearForm(this.grpGYRInfo);
            DataRow gyr = dataTable.Rows.Find(new object[] { psnsn, gyrbzhm });
            if (gyr != null)
            {
                txtGYRBZHM.Value = gyr["GYRBZHM"].ToString();
                txtGYRXM.Value = gyr["GYRXM"].ToString();
                txtLXDH.Value = gyr["LXDH"].ToString();
                cboHosp1.SelectedValue = gyr["DDYL1"];
                cboHosp2.SelectedValue = gyr["DDYL2"];
                cDateBirthday.Value = DataConvert.GetDisplayDatetimeEx(gyr["CSRQ"]);
                cDateGYEndDate.Value = DataConvert.GetDisplayDatetimeEx(gyr["ZZRQ"]);
                cboGYGX.SelectedValue = gyr["GYGX"];
                cboSex.SelectedValue = gyr["XB"];
                cboNation.SelectedValue = gyr["MZ"];
                txtJZDDZ.Value = gyr["JZDZ"];
                txtJZDYB.Value = gyr["JZYB"];
                txtHKDZ.Value = gyr["HKDZ"];
                txtHKYB.Value = gyr["HKYB"];
            }
        }

        /// <summary>
        /// true makes the dependant fields editable and disables Edit, Insert and Delete. false
        /// locks the fields and re-enables those buttons, which is the state FillGYRDataGrid
        /// leaves.
        /// </summary>
        private void SetGYREditEnabled(bool p)
        {
            this.txtGYRBZHM.Enabled = p;
            this.txtGYRXM.Enabled = p;
            this.txtLXDH.Enabled = p;
            this.cboHosp1.Enabled = p;
            this.cboHosp2.Enabled = p;
            this.cDateBirthday.Enabled = p;
            this.cDateGYEndDate.Enabled = p;
            this.cboGYGX.Enabled = p;
            this.cboSex.Enabled = p;
            //这两个按钮逻辑颠倒，这样写当使用btnEdit时开启编辑功能。
            this.btnEdit.Enabled = !p;
            this.btnInsert.Enabled = !p;
            this.btnDelete.Enabled = !p;
            this.cboNation.Enabled = p;
            this.txtHKDZ.Enabled = p;
            this.txtHKYB.Enabled = p;
            this.txtJZDDZ.Enabled = p;
            this.txtJZDYB.Enabled = p;
        }
        #endregion

    }
}
