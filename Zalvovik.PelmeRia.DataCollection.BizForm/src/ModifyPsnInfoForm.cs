/*
 * Lets an operator search people by employer, ID card and name, pick one from a list grid, edit
 * that person's details and appointed hospitals in a PsnInfoUserControl, and save the edits
 * through PsnChgFacade. Load fills the employer combo, the dictionaries and the hospital list. A
 * query fills the grid and selects its first row, and AfterSelChange then loads the person's
 * tables into dsPerson, fills the editor and stores an XML snapshot of the controls in
 * oldControlValue. psnSN, corpSN, deptId, dsPerson and oldControlValue describe the loaded person;
 * they are set together on selection and cleared together by query and clear. Saving validates,
 * compares the snapshot, pushes the editor values into dsPerson, copies its tables into a new data
 * set and, for a person whose STATUS is not CBJF, adds change-detail rows and a change record
 * before sending everything to the server and querying again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.C1Zip;
using C1.Win.C1Report;
using C1.Win.C1Preview;

using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using System.Globalization;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 基本资料管理--个人信息管理--修改
    /// </summary>
    public class ModifyPsnInfoForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbQuery;
        /// <summary>
        /// Employer filter for the query; Load fills it with Name shown and CorpSN as the value,
        /// and the CorpSN is what the query sends.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1Input.C1TextBox txtQueryIdCard;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtQueryName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panButton;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox gbPsnList;
        /// <summary>
        /// Result list with one fixed header row; its columns, such as PsnSN, CorpSN, Dept_Id and
        /// CorpName, are defined by the ColumnInfo resource and addressed by name.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        private System.Windows.Forms.Panel palCount;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// The editor for one person. AfterSelChange writes its properties and SetNewValues reads
        /// them back into dsPerson.
        /// </summary>
        private PsnInfoUserControl psnInfoUserControl1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Read-only display of the employer name of the selected grid row.
        /// </summary>
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// Read-only display of the selected row's SSN column.
        /// </summary>
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Label label34;

        /// <summary>
        /// Shown around the longer server calls and hidden in each handler's finally block.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private MakeTableInfo makeTableInfo = new MakeTableInfo();

        /// <summary>
        /// Supplies table schemas, dictionaries and the hospital list.
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();
        private PersonFacade psnFacade = new PersonFacade();
        private QueryFacade queryFacade = new QueryFacade();
        /// <summary>
        /// Runs the list query, loads one person and saves the changes.
        /// </summary>
        private PsnChgFacade psnchgFacade = new PsnChgFacade();

        /// <summary>
        /// The loaded person's tables from GetPsnInfo. Row values keep their loaded Original
        /// version, and SetNewValues writes the Current version. Null when nobody is loaded.
        /// </summary>
        private DataSet dsPerson = null;

        /// <summary>
        /// Receives the output value of SavePsnChgInfo.
        /// </summary>
        private string psnChgSN= "";
        /// <summary>
        /// Identifies the loaded person; empty when none is loaded. corpSN and deptId go into the
        /// change record on save.
        /// </summary>
        private string psnSN = "";
        private string corpSN = "";
        private string deptId = "";

        /// <summary>
        /// XML snapshot of the editor's controls taken right after a person is loaded; an empty
        /// string means no person is loaded.
        /// </summary>
        private string oldControlValue = string.Empty;

        public ModifyPsnInfoForm()
        {
            // Only builds the controls and wires the events; data is loaded later in the Load
            // handler.
            InitializeComponent();
        }

        #region 界面相关事件以及方法
        /// <summary>
        /// 显示一共有多少人
        /// </summary>
        private void DisplayCount()
        {
            // Fixed header rows are excluded, so an empty grid shows 0.
            txtCountPsn.Text = Convert.ToString(grdPsnList.Rows.Count - grdPsnList.Rows.Fixed);
        }

        /// <summary>
        /// 检验数据是否发生修改
        /// </summary>
        /// <returns></returns>
        private bool CheckDataChanged()
        {
            // Stays false when no person is loaded.
            bool isChanged = false;

            // Without a loaded person there is nothing to compare, so this reports no change.
            if (psnSN.Length > 0)
            {
                // Current values are pushed into dsPerson first, so the change check sees the
                // editor's contents and not the last loaded ones.
                SetNewValues();

                // SetNewValues has just written into dsPerson, so this check is not read-only: the
                // pushed values stay in dsPerson as Current values.
                if (DataConvert.DataInRecordSetHasChanged(dsPerson))
                {
                    isChanged = true;
                }
            }
            return isChanged;
        }
        #endregion

        #region 保存数据相关代码
        /// <summary>
        /// 获取变化数据的集合
        /// </summary>
        private DataTable SaveChgDetailInfo()
        {
            // When any of the five hospital slots differs, every HOSP_ column is logged, including
            // unchanged ones. For example, if only HOSP_2 goes from A to B, rows for HOSP_1
            // through HOSP_5 are all written.
            bool isHospChanged = false;

            // An empty table with the server's M_PSNCHGDETAIL columns; one row is added for each
            // logged field.
            DataTable dt = commonFacade.GetTableSchame("M_PSNCHGDETAIL").Tables["M_PSNCHGDETAIL"];

            string oldValue;
            string newValue;

            #region 医院
            //医院
            if (!dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_1", DataRowVersion.Original].ToString().Equals(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_1", DataRowVersion.Current].ToString())
                    || !dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_2", DataRowVersion.Original].ToString().Equals(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_2", DataRowVersion.Current].ToString())
                    || !dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_3", DataRowVersion.Original].ToString().Equals(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_3", DataRowVersion.Current].ToString())
                    || !dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_4", DataRowVersion.Original].ToString().Equals(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_4", DataRowVersion.Current].ToString())
                    || !dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_5", DataRowVersion.Original].ToString().Equals(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_5", DataRowVersion.Current].ToString()))
            {
                isHospChanged = true;
            }
            #endregion
            // Every table in dsPerson is scanned, and only row 0 of each, so each table is
            // expected to hold exactly one loaded row for this person.
            for (int j = 0; j < dsPerson.Tables.Count; j++)
            {
                // The table names come from whatever GetPsnInfo returned, so tables other than the
                // person and hospital tables are scanned too.
                string strTableName = dsPerson.Tables[j].TableName;
                string dataFieldName;
                string oldDataValue = string.Empty;
                string newDataValue = string.Empty;
                for (int i = 0; i < dsPerson.Tables[strTableName].Columns.Count; i++)
                {
                    // The name is upper-cased, so the "HOSP_" prefix test matches whatever the
                    // column's casing is. The stored FIELDNAME is upper-case as well.
                    dataFieldName = dsPerson.Tables[strTableName].Columns[i].ColumnName.ToUpper();

                    // A DBNull cell is not null and its ToString yields an empty string, so DBNull
                    // and an empty string compare as equal below.
                    if (dsPerson.Tables[strTableName].Rows[0][i, DataRowVersion.Original] == null)
                    {
                        oldValue = "";
                    }
                    else
                    {
                        oldValue = dsPerson.Tables[strTableName].Rows[0][i, DataRowVersion.Original].ToString();
                    }

                    if (dsPerson.Tables[strTableName].Rows[0][i, DataRowVersion.Current] == null)
                    {
                        newValue = "";
                    }
                    else
                    {
                        newValue = dsPerson.Tables[strTableName].Rows[0][i, DataRowVersion.Current].ToString();
                    }

                    //如果该字段值发生变化,则需要记录变更明细表中
                    if (!oldValue.Trim().Equals(newValue.Trim()) || ((isHospChanged) && dataFieldName.StartsWith("HOSP_")))
                    {
                        // Fills oldDataValue and newDataValue, which are stored as the display
                        // values next to the raw ones.
                        psnchgFacade.GetDisplayValue(strTableName, dataFieldName, oldValue, newValue, out oldDataValue, out newDataValue);

                        DataRow dr = dt.NewRow();
                        dr["TABLENAME"] = strTableName;
                        dr["FIELDNAME"] = dataFieldName;
                        dr["OLDVALUE"] = oldValue;
                        dr["OLDDISPLAYVALUE"] = oldDataValue;
                        dr["NEWVALUE"] = newValue;
                        dr["NEWDISPLAYVALUE"] = newDataValue;
                        dt.Rows.Add(dr);
                    }
                }
            }

            // The rows are added but not accepted; the caller copies this table into the save set.
            return dt;
        }

        /// <summary>
        /// 设置新值
        /// </summary>
        /// <returns></returns>
        private void SetNewValues()
        {
            //人员信息
            DataRow drPerson = dsPerson.Tables["M_Person"].Rows[0];
            // Each assignment changes only the row's Current version. The Original version from
            // the load stays until AcceptChanges, and SaveChgDetailInfo compares against it.
            drPerson["IDCard"] = this.psnInfoUserControl1.IDCARD;
            drPerson["Name"] = this.psnInfoUserControl1.NAME;
            drPerson["Sex"] = this.psnInfoUserControl1.SEX;
            drPerson["COUNTRY"] = this.psnInfoUserControl1.COUNTRY;
            drPerson["MEDPSNTYPE"] = this.psnInfoUserControl1.MEDPSNTYPE;
            drPerson["RESIDENT"] = this.psnInfoUserControl1.RESIDENT;
            drPerson["RESIDENTADDR"] = this.psnInfoUserControl1.RESIDENTADDR;
            drPerson["RESIDENTZIP"] = this.psnInfoUserControl1.RESIDENTZIP;
            drPerson["ADDRESS"] = this.psnInfoUserControl1.ADDRESS;
            drPerson["ZIP"] = this.psnInfoUserControl1.ZIP;
            drPerson["SOCIALIZED_STREET"] = this.psnInfoUserControl1.SOCIALIZED_STREET;
            drPerson["SPECODE"] = this.psnInfoUserControl1.SPECODE;
            drPerson["SPEID"] = this.psnInfoUserControl1.SPEID;
            drPerson["TEL"] = this.psnInfoUserControl1.TEL;
            drPerson["CELLPHONE"] = this.psnInfoUserControl1.CELLPHONE;

            drPerson["LINKMAN"] = this.psnInfoUserControl1.LINKMAN;
            drPerson["LINKMANTEL"] = this.psnInfoUserControl1.LINKMANTEL;
            drPerson["DEPUTYBANK"] = this.psnInfoUserControl1.DEPUTYBANK;
            drPerson["DEPUTYBANKACCOUNT"] = this.psnInfoUserControl1.DEPUTYBANKACCOUNT;

            //生日
            if (this.psnInfoUserControl1.BIRTH == null)
            {
                // A null birth from the editor is stored as a database null.
                drPerson["Birth"] = DBNull.Value;
            }
            else
            {
                // The reverse of the display format: "1980-03-15" is stored as 19800315. Input
                // that is not digits once the dashes are removed makes Convert.ToInt32 throw; an
                // empty string is not treated as null here.
                drPerson["Birth"] = Convert.ToInt32(this.psnInfoUserControl1.BIRTH.Trim().Replace("-", ""));
            }

            drPerson["Nation"] = this.psnInfoUserControl1.NATION;

            //人员就诊医院信息
            dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["Hosp_1"] = this.psnInfoUserControl1.HOSP1;
            // Only the first hospital row is written, with the editor's five slots HOSP1 to HOSP5.
            dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["Hosp_2"] = this.psnInfoUserControl1.HOSP2;
            dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["Hosp_3"] = this.psnInfoUserControl1.HOSP3;
            dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["Hosp_4"] = this.psnInfoUserControl1.HOSP4;
            dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["Hosp_5"] = this.psnInfoUserControl1.HOSP5;

            // Writing the operator always changes the hospital row, so it is marked modified even
            // when no hospital was edited.
            dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["operator"] = OperatorInfo.OperatorId;
        }
        # endregion

        # region 界面按钮事件

        /// <summary>
        /// 清空界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // The identity fields are reset together, so a later save has no person to refer to.
            psnSN = "";
            corpSN = "";
            deptId = "";

            // Dropping dsPerson together with psnSN keeps CheckDataChanged from reading a stale
            // data set.
            dsPerson = null;

            ControlCommon.ClearC1FlexGrid(grdPsnList);
            // The whole form is cleared, including the query fields. A query clears only panel1.
            ControlCommon.ClearForm(this);

            // An empty snapshot suppresses the unsaved-change prompt in BeforeSelChange.
            oldControlValue = string.Empty;
        }

        /// <summary>
        /// 退出按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Closes without comparing the snapshot, so any unsaved edits are discarded.
            Close();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyPsnInfoForm_Load(object sender, System.EventArgs e)
        {
            ImeConverter.SetIme(this);

            // The wait window stays up through the three server calls below; finally hides it
            // whether they succeed or fail.
            this.waitWindow.Show("正在初始化窗体......");
            try
            {
                //加载单位名称
                string appinfo = AppVersionInfo.App_info; //读取操作员的应用权限
                string operatorCorpSn = OperatorInfo.CorpSn;
                // The employer list is limited by the operator's application rights and own corp.
                CorpBizLogicClass.GetOperatorCorpList(appinfo, operatorCorpSn, this.cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });

                //加载界面字典
                string dictionary = "D_SEX,D_NATION,D_COUNTRY,D_MEDPSNTYPE,D_MEDPSNTYPE,D_PSNSPECIAL,D_RESIDENT,D_STREET,D_DEPUTYBANK";
                // The dictionary set must be assigned before BindDropDownListControl, which binds
                // the editor's drop-downs from it.
                DataSet dsDictionary = this.commonFacade.GetDictionaryExtension(dictionary);
                this.psnInfoUserControl1.DataSource_Dictionary = dsDictionary;
                this.psnInfoUserControl1.BindDropDownListControl();

                //加载医院
                DataSet dsHospital;

                // Only hospitals in the AvailableItems status are offered in the hospital combos.
                dsHospital = commonFacade.GetAppointedHospitals(ItemStatus.AvailableItems.ToString());
                this.psnInfoUserControl1.DataSource_Hospital = dsHospital;//datasource代表数据集
                this.psnInfoUserControl1.BindDropDownListHosp();

                // The editor is opened for input here, but the save button stays disabled until a
                // person is selected.
                psnInfoUserControl1.SetReadOnly(false);
            }
            catch (Exception ex)
            {
                // Hiding here and again in finally is harmless; the wait window must be gone
                // before the message box appears.
                this.waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + ex.Message);
            }
            finally
            {
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // All per-person state is cleared first, so a failed or empty query leaves nothing
            // that a save could write back.
            psnSN = "";
            corpSN = "";
            deptId = "";

            this.dsPerson = null;
            oldControlValue = "";

            ControlCommon.ClearC1FlexGrid(this.grdPsnList);
            DisplayCount();

            ControlCommon.ClearForm(this.panel1);
            try
            {
                #region 构造查询条件参数
                // The order is positional: employer, department, ID card, name, then person type.
                List<string> sqlQueryParameters = new List<string>();

                // An empty employer text sends an empty string, which the query treats as no
                // employer filter; the value sent is the selected CorpSN, not the shown name.
                if (this.cboCorp.Text.Trim() != "")
                {
                    sqlQueryParameters.Add(this.cboCorp.SelectedValue.ToString()); 
                }
                else
                {
                    sqlQueryParameters.Add(""); 
                }

                // 单位、部门、公民身份号码、姓名、缴费人员类别；本界面不按部门、缴费人员类别查询
                sqlQueryParameters.Add("");
                sqlQueryParameters.Add(this.txtQueryIdCard.Text.Trim());
                sqlQueryParameters.Add(this.txtQueryName.Text.Trim());
                sqlQueryParameters.Add("");

                #endregion

                // The wait cursor is set before the server call and put back both after it and in
                // finally.
                Cursor.Current = Cursors.WaitCursor;

                this.waitWindow.Show("正在查询数据......");

                // The list is also restricted by the operator's application rights and own CorpSN,
                // the same inputs that limited the employer combo.
                DataSet ds = this.psnchgFacade.GetPsnListForModify(sqlQueryParameters
                    , AppVersionInfo.App_info
                    , OperatorInfo.CorpSn); 

                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;

                // A non-null result is expected to hold at least one table, because Tables[0] is
                // read.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的数据！", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    ControlCommon.ClearForm(this.panel1);

                    return;
                }
                // The selection handlers are detached while the grid is refilled so that resizing
                // and writing rows do not trigger the unsaved-change prompt or a load per row;
                // they are reattached before Select so the first row loads.
                this.grdPsnList.AfterSelChange -= new RangeEventHandler(this.grdPsnList_AfterSelChange);
                this.grdPsnList.BeforeSelChange -= new RangeEventHandler(this.grdPsnList_BeforeSelChange);

                #region 填充结果列表
                // The row count includes the fixed rows: for example, 3 results plus 1 header row
                // gives 4 grid rows.
                this.grdPsnList.Rows.Count = ds.Tables[0].Rows.Count + this.grdPsnList.Rows.Fixed;

                int nTempRow = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Result i goes to grid row Fixed + i, so i = 0 lands on row 1.
                    nTempRow = this.grdPsnList.Rows.Fixed + i;

                    // Some source columns have different names in the grid: Psn_Name goes to
                    // PsnName and Corp_Name goes to CorpName.
                    this.grdPsnList.Rows[nTempRow]["PsnSN"] = ds.Tables[0].Rows[i]["PsnSN"];
                    this.grdPsnList.Rows[nTempRow]["PsnName"] = ds.Tables[0].Rows[i]["Psn_Name"];
                    this.grdPsnList.Rows[nTempRow]["IDCard"] = ds.Tables[0].Rows[i]["IDCard"];
                    this.grdPsnList.Rows[nTempRow]["CorpSN"] = ds.Tables[0].Rows[i]["CorpSN"];
                    this.grdPsnList.Rows[nTempRow]["SSN"] = ds.Tables[0].Rows[i]["SSN"];
                    this.grdPsnList.Rows[nTempRow]["CorpName"] = ds.Tables[0].Rows[i]["Corp_Name"];
                    this.grdPsnList.Rows[nTempRow]["Dept_Id"] = ds.Tables[0].Rows[i]["Dept_Id"];
                    this.grdPsnList.Rows[nTempRow]["Dept_Name"] = ds.Tables[0].Rows[i]["Dept_Name"];
                }
                #endregion
                this.grdPsnList.AfterSelChange += new RangeEventHandler(this.grdPsnList_AfterSelChange);
                this.grdPsnList.BeforeSelChange += new RangeEventHandler(this.grdPsnList_BeforeSelChange);

                // Selects the first data row, assuming one fixed header row, which fires
                // AfterSelChange and loads that person.
                this.grdPsnList.Select(1, 1); 
                // The count is refreshed after the grid is filled; it was set to 0 before the
                // query ran.
                DisplayCount(); 
            }
            catch (Exception ex)
            {
                // Any failure in building the parameters, querying or filling the grid is shown as
                // a message box.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block also runs on the early return for an empty result, so the wait
                // window and the cursor are reset there too.
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs before the grid moves to another row. The offered save acts on the person who is
        /// still loaded, because psnSN and dsPerson have not changed yet.
        /// </summary>
        private void grdPsnList_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // oldControlValue is empty only when no person is loaded, so the save prompt appears
            // only after a person was shown and the editor's snapshot no longer matches it.
            if (oldControlValue != "" && oldControlValue != ControlCommon.GetControlValueToXMLString(this.psnInfoUserControl1))
            {
                // Answering No lets the selection move, and AfterSelChange then loads the next
                // person over the edits.
                if (MessageBox.Show(this, " 个人信息已经发生变更，是否保存？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The range event arguments are passed on as plain EventArgs, which
                    // btnSave_Click accepts.
                    btnSave_Click(btnSave, e);
                }
            }
        }
        /// <summary>
        /// 选择行发生改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPsnList_AfterSelChange(object sender, RangeEventArgs e)
        {
            // A grid with only the header row has no person to load.
            if (this.grdPsnList.Rows.Count == this.grdPsnList.Rows.Fixed) return;

            // In ListBox selection mode, RowSel is the row the user has just selected.
            int nCurrentRow = this.grdPsnList.RowSel;

            // Row 0 is the fixed header row, which holds no person.
            if (nCurrentRow == 0) return;

            // The grid row's keys become the form's identity state before the person's tables are
            // fetched.
            psnSN = Convert.ToString(this.grdPsnList.Rows[nCurrentRow]["PsnSN"]);
            corpSN = Convert.ToString(this.grdPsnList[nCurrentRow, "CorpSN"]);
            deptId = Convert.ToString(this.grdPsnList[nCurrentRow, "Dept_Id"]);
            txtCorpName.Text = Convert.ToString(this.grdPsnList[nCurrentRow, "CorpName"]);
            txtSSN.Text = Convert.ToString(this.grdPsnList[nCurrentRow, "SSN"]);

            // GetPsnInfo returns the person's tables; if the person is gone, the previous editor
            // contents stay on screen.
            dsPerson = this.psnchgFacade.GetPsnInfo(psnSN);  


            // Only the first table's row count is tested before the named tables are read below.
            if (dsPerson == null || dsPerson.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "该人员已经不存在了，可能已经删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
            this.psnInfoUserControl1.SetReadOnly(false);

            //人员基本信息
            DataRow drPerson = dsPerson.Tables["M_PERSON"].Rows[0];
            // A DBNull cell's ToString yields an empty string, so null columns show as empty
            // fields.
            this.psnInfoUserControl1.COUNTRY = drPerson["COUNTRY"].ToString();
            this.psnInfoUserControl1.IDCARD = drPerson["IDCard"].ToString();
            this.psnInfoUserControl1.NAME = drPerson["NAME"].ToString();

            // Expects an eight-digit yyyyMMdd value: 19800315 becomes "1980-03-15", the format
            // that SetNewValues reverses.
            string strBirth = drPerson["Birth"].ToString().Trim();
            this.psnInfoUserControl1.BIRTH = strBirth.Substring(0, 4) + "-" + strBirth.Substring(4, 2) + "-" + strBirth.Substring(6, 2);

            this.psnInfoUserControl1.SEX = drPerson["SEX"].ToString();
            this.psnInfoUserControl1.NATION = drPerson["NATION"].ToString();
            this.psnInfoUserControl1.MEDPSNTYPE = drPerson["MEDPSNTYPE"].ToString();

            this.psnInfoUserControl1.RESIDENT = drPerson["RESIDENT"].ToString();
            this.psnInfoUserControl1.RESIDENTADDR = drPerson["RESIDENTADDR"].ToString();
            this.psnInfoUserControl1.RESIDENTZIP = drPerson["RESIDENTZIP"].ToString();

            this.psnInfoUserControl1.ADDRESS = drPerson["ADDRESS"].ToString();
            this.psnInfoUserControl1.ZIP = drPerson["ZIP"].ToString();

            this.psnInfoUserControl1.SOCIALIZED_STREET = drPerson["SOCIALIZED_STREET"].ToString();
            this.psnInfoUserControl1.SPECODE  = drPerson["SPECODE"].ToString();

            this.psnInfoUserControl1.SPEID = drPerson["SPEID"].ToString();
            this.psnInfoUserControl1.TEL = drPerson["TEL"].ToString();
            this.psnInfoUserControl1.CELLPHONE = drPerson["CELLPHONE"].ToString();
            this.psnInfoUserControl1.LINKMAN = drPerson["LINKMAN"].ToString();
            this.psnInfoUserControl1.LINKMANTEL = drPerson["LINKMANTEL"].ToString();
            this.psnInfoUserControl1.DEPUTYBANK = drPerson["DEPUTYBANK"].ToString();
            this.psnInfoUserControl1.DEPUTYBANKACCOUNT = drPerson["DEPUTYBANKACCOUNT"].ToString();

            //医院
            if (dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows.Count > 0)
            {
                // Convert.ToString returns an empty string for DBNull, so an empty hospital slot
                // shows as blank.
                DataRow drHosp = dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0];
                this.psnInfoUserControl1.HOSP1 = Convert.ToString(drHosp["HOSP_1"]);
                this.psnInfoUserControl1.HOSP2 = Convert.ToString(drHosp["HOSP_2"]);
                this.psnInfoUserControl1.HOSP3 = Convert.ToString(drHosp["HOSP_3"]);
                this.psnInfoUserControl1.HOSP4 = Convert.ToString(drHosp["HOSP_4"]);
                this.psnInfoUserControl1.HOSP5 = Convert.ToString(drHosp["HOSP_5"]);
            }

            // Country, ID card and birth are editable only while the person's status is "insured";
            // the hospital combos are always enabled, and sex and medical person type are always
            // locked.
            ControlCommon.SetControlEnabled(this.psnInfoUserControl1,
                drPerson["STATUS"].ToString() == EnumHelper.GetEnumValueToString(D_PSNSSSTATE_Enums.CBJF), true,
                new string[] { "cboCountry", "txtIdCard", "txtBirth" });
            // The last argument, true, is passed in all three calls; the second argument decides
            // whether the listed controls are enabled.
            ControlCommon.SetControlEnabled(this.psnInfoUserControl1, true, true,
                new string[] { "cboHosp1", "cboHosp2", "cboHosp3", "cboHosp4" });
            ControlCommon.SetControlEnabled(this.psnInfoUserControl1, false, true,
                new string[] { "cboSex", "cboMedPsnType" });

            // Saving becomes possible only once a person has loaded successfully; the save button
            // starts disabled.
            this.btnPrint.Enabled = true;
            this.btnSave.Enabled = true;

            // The snapshot is taken after all fields are filled and enabled states set, so
            // programmatic filling never counts as a user edit.
            oldControlValue = ControlCommon.GetControlValueToXMLString(this.psnInfoUserControl1);
        }
        #endregion

        #region 界面检查

        /// <summary>
        /// 检查人员信息的录入是否合法。
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnData()
        {
            // The result is just the editor's own CheckData outcome.
            bool bCheckStatus = true;

            bCheckStatus = bCheckStatus && psnInfoUserControl1.CheckData();

            return bCheckStatus;
        }
        /// <summary>
        /// 保存按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The row of the current person is found before saving, because the requery afterwards
            // rebuilds the grid; reselecting it by index assumes the requery returns rows in the
            // same order.
            int nPsnRow = this.grdPsnList.FindRow(this.psnSN, 1, this.grdPsnList.Cols["PSNSN"].Index, true); 
            // Receives the server's failure reason from SavePsnChgInfo.
            string message = "";

            // Validation runs first, so invalid input is reported even when nothing has changed.
            if (!CheckPsnData())
            {
                return;
            }

            // The control-state snapshot is compared before SetNewValues runs, so an unchanged
            // form never touches dsPerson.
            if (oldControlValue == ControlCommon.GetControlValueToXMLString(this.psnInfoUserControl1))
            {
                MessageBox.Show(this, "数据没有发生变化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
            Cursor.Current = Cursors.WaitCursor;

            this.waitWindow.Show("正在保存数据......");

            DataSet dsSave = new DataSet();
            // The invariant locale keeps the data set's culture-dependent handling from following
            // the user's locale.
            dsSave.Locale = CultureInfo.InvariantCulture;
            // SetNewValues must run before the tables are copied, since the copies carry both
            // Original and Current versions that the server and SaveChgDetailInfo compare.
            SetNewValues();

            // The tables are copied because a DataTable can belong to only one DataSet; the
            // originals stay in dsPerson.
            dsSave.Tables.Add(dsPerson.Tables["M_Person"].Copy());
            dsSave.Tables.Add(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"].Copy());

            #region 如果在变化人员（非参保）中进行修改，则需要记录到变更人员当中
            //如果在变化人员（非参保）中进行修改，则需要记录到变更人员当中
            if (dsPerson.Tables["M_Person"].Rows[0]["STATUS"].ToString() !=
                EnumHelper.GetEnumValueToString(D_PSNSSSTATE_Enums.CBJF))
            {
                // Built after SetNewValues, so it logs the difference between the loaded values
                // and the edited ones.
                DataTable dtPsnChgDetail = SaveChgDetailInfo();
                dsSave.Tables.Add(dtPsnChgDetail.Copy());

                // The same schema approach as the detail table: an empty M_PSNCHGRECORD table that
                // receives a single record.
                DataTable dtPsnChgInfo = this.commonFacade.GetTableSchame("M_PSNCHGRECORD").Tables["M_PSNCHGRECORD"];
                DataRow drPsnInfo = dtPsnChgInfo.NewRow();

                drPsnInfo["PSNSN"] = this.psnSN;
                // The record is a change of type "C" that keeps the same employer and department,
                // so the old and new corp and department fields are equal.
                drPsnInfo["CHGTYPE"] = "C";
                drPsnInfo["CORPSN"] = this.corpSN;
                drPsnInfo["DEPTID"] = this.deptId;
                drPsnInfo["NEWCORPSN"] = this.corpSN;
                drPsnInfo["NEWDEPTID"] = this.deptId;
                drPsnInfo["APPROVEFLAG"] = "1";
                drPsnInfo["OPERATOR"] = OperatorInfo.OperatorId;
                // Change month is the local current month as yyyyMM, e.g. 202403, formatted with
                // the invariant culture so the digits do not depend on the user's locale.
                drPsnInfo["CHGMONTH"] = DateTime.Now.ToString("yyyyMM", CultureInfo.InvariantCulture);

                // After this, the save set holds four tables for a person whose status is not
                // CBJF, and two otherwise.
                dtPsnChgInfo.Rows.Add(drPsnInfo);

                dsSave.Tables.Add(dtPsnChgInfo.Copy());
            }
            #endregion
                // The whole save set goes to the server in one call. A false result returns the
                // reason in message and leaves the form as it is.
                bool blResult = psnchgFacade.SavePsnChgInfo(dsSave, out this.psnChgSN, out message);

                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;

                if (!blResult)
                {
                    MessageBox.Show(this, "人员数据修改失败，原因:" + message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The success message is shown before the requery, which clears and reloads the
                // editor.
                MessageBox.Show(this, "个人资料修改保存成功,将重新查询数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Requerying resets psnSN, dsPerson and the snapshot, so the saved values are
                // reloaded from the server rather than kept locally.
                btnQuery_Click(sender, e);
                // Reselects the row index found before the save. If the person was the third
                // result, row 3 is selected, which fires AfterSelChange and reloads the saved
                // values from the server.
                this.grdPsnList.Select(nPsnRow, 1);
            }
            catch (Exception infoex)
            {
                // The wait window and cursor are reset before the message box, so the box is not
                // hidden behind the wait window.
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;

                MessageBox.Show(this, infoex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 定义快捷键
        /// <summary> 
        /// 窗体按键事件，处理窗体快捷键
        /// </summary> 
        private void ModifyPsnInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set on the form, so it sees keys before the focused control and the
            // shared handler can act on shortcuts.
            ControlCommon.FormKeyDown(this, sender, e);
        }
        #endregion

        #region form执行过程中的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 使用 Windows 窗体设计器生成的代码 (InitializeComponent)

        /// <summary>
        /// Creates the controls, places them with docking and anchors, and wires the button clicks,
        /// both grid selection events, Load and KeyDown. The grid starts with only its header row,
        /// the save button starts disabled, and the print button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(ModifyPsnInfoForm));
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtQueryName = new C1.Win.C1Input.C1TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panButton = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbPsnList = new System.Windows.Forms.GroupBox();
            this.grdPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.palCount = new System.Windows.Forms.Panel();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.psnInfoUserControl1 = new Zalvovik.PelmeRia.DataCollection.BizForm.Person.PsnInfoUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryName)).BeginInit();
            this.panButton.SuspendLayout();
            this.gbPsnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).BeginInit();
            this.palCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.cboCorp);
            this.gbQuery.Controls.Add(this.txtQueryIdCard);
            this.gbQuery.Controls.Add(this.label2);
            this.gbQuery.Controls.Add(this.txtQueryName);
            this.gbQuery.Controls.Add(this.label9);
            this.gbQuery.Controls.Add(this.label6);
            this.gbQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbQuery.Location = new System.Drawing.Point(0, 0);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(926, 67);
            this.gbQuery.TabIndex = 0;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(90, 12);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(795, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryIdCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryIdCard.Location = new System.Drawing.Point(90, 37);
            this.txtQueryIdCard.MaxLength = 18;
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Size = new System.Drawing.Size(470, 21);
            this.txtQueryIdCard.TabIndex = 2;
            this.txtQueryIdCard.Tag = null;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(703, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "姓名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryName
            // 
            this.txtQueryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryName.Location = new System.Drawing.Point(738, 42);
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.Size = new System.Drawing.Size(147, 21);
            this.txtQueryName.TabIndex = 3;
            this.txtQueryName.Tag = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(31, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "单位名称";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(7, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "社会保障号码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panButton
            // 
            this.panButton.Controls.Add(this.label35);
            this.panButton.Controls.Add(this.btnPrint);
            this.panButton.Controls.Add(this.btnSave);
            this.panButton.Controls.Add(this.btnQuery);
            this.panButton.Controls.Add(this.btnClear);
            this.panButton.Controls.Add(this.btnExit);
            this.panButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panButton.Location = new System.Drawing.Point(0, 647);
            this.panButton.Name = "panButton";
            this.panButton.Size = new System.Drawing.Size(926, 53);
            this.panButton.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(11, 14);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(0, 12);
            this.label35.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(517, 14);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 29);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(760, 14);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(679, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 29);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(598, 14);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 29);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(840, 14);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gbPsnList
            // 
            this.gbPsnList.Controls.Add(this.grdPsnList);
            this.gbPsnList.Controls.Add(this.palCount);
            this.gbPsnList.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbPsnList.Location = new System.Drawing.Point(0, 67);
            this.gbPsnList.Name = "gbPsnList";
            this.gbPsnList.Size = new System.Drawing.Size(172, 580);
            this.gbPsnList.TabIndex = 1;
            this.gbPsnList.TabStop = false;
            this.gbPsnList.Text = "人员列表";
            // 
            // grdPsnList
            // 
            this.grdPsnList.ColumnInfo = resources.GetString("grdPsnList.ColumnInfo");
            this.grdPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdPsnList.Location = new System.Drawing.Point(3, 17);
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.Rows.Count = 1;
            this.grdPsnList.Rows.DefaultSize = 18;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPsnList.Size = new System.Drawing.Size(166, 530);
            this.grdPsnList.TabIndex = 0;
            this.grdPsnList.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdPsnList_BeforeSelChange);
            this.grdPsnList.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdPsnList_AfterSelChange);
            // 
            // palCount
            // 
            this.palCount.Controls.Add(this.txtCountPsn);
            this.palCount.Controls.Add(this.label30);
            this.palCount.Controls.Add(this.label29);
            this.palCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palCount.Location = new System.Drawing.Point(3, 547);
            this.palCount.Name = "palCount";
            this.palCount.Size = new System.Drawing.Size(166, 30);
            this.palCount.TabIndex = 0;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(30, 5);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Size = new System.Drawing.Size(90, 21);
            this.txtCountPsn.TabIndex = 6;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(137, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "人";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "共";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(172, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(754, 580);
            this.panel1.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.psnInfoUserControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(754, 517);
            this.panel3.TabIndex = 2;
            // 
            // psnInfoUserControl1
            // 
            this.psnInfoUserControl1.ADDRESS = "";
            this.psnInfoUserControl1.BIRTH = "";
            this.psnInfoUserControl1.CELLPHONE = "";
            this.psnInfoUserControl1.COUNTRY = "";
            this.psnInfoUserControl1.DataSource_Dictionary = null;
            this.psnInfoUserControl1.DataSource_Hospital = null;
            this.psnInfoUserControl1.DEPUTYBANK = "";
            this.psnInfoUserControl1.DEPUTYBANKACCOUNT = "";
            this.psnInfoUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.psnInfoUserControl1.HOSP1 = "";
            this.psnInfoUserControl1.HOSP2 = null;
            this.psnInfoUserControl1.HOSP3 = null;
            this.psnInfoUserControl1.HOSP4 = null;
            this.psnInfoUserControl1.HOSP5 = "";
            this.psnInfoUserControl1.IDCARD = "";
            this.psnInfoUserControl1.LINKMAN = "";
            this.psnInfoUserControl1.LINKMANTEL = "";
            this.psnInfoUserControl1.Location = new System.Drawing.Point(0, 0);
            this.psnInfoUserControl1.MEDPSNTYPE = "";
            this.psnInfoUserControl1.Name = "psnInfoUserControl1";
            this.psnInfoUserControl1.NAME = "";
            this.psnInfoUserControl1.NATION = "";
            this.psnInfoUserControl1.RESIDENT = "";
            this.psnInfoUserControl1.RESIDENTADDR = "";
            this.psnInfoUserControl1.RESIDENTZIP = "";
            this.psnInfoUserControl1.SEX = "";
            this.psnInfoUserControl1.Size = new System.Drawing.Size(754, 517);
            this.psnInfoUserControl1.SOCIALIZED_STREET = "";
            this.psnInfoUserControl1.SPECODE = "";
            this.psnInfoUserControl1.SPEID = "";
            this.psnInfoUserControl1.TabIndex = 0;
            this.psnInfoUserControl1.TEL = "";
            this.psnInfoUserControl1.ZIP = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtCorpName);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.txtSSN);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(754, 63);
            this.panel2.TabIndex = 1;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpName.BackColor = System.Drawing.SystemColors.Control;
            this.txtCorpName.Enabled = false;
            this.txtCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCorpName.Location = new System.Drawing.Point(125, 7);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(608, 21);
            this.txtCorpName.TabIndex = 355;
            this.txtCorpName.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Location = new System.Drawing.Point(10, 38);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(113, 12);
            this.label31.TabIndex = 358;
            this.label31.Text = "社会保险登记证编码";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSN
            // 
            this.txtSSN.BackColor = System.Drawing.SystemColors.Control;
            this.txtSSN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSSN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSSN.Location = new System.Drawing.Point(125, 34);
            this.txtSSN.MaxLength = 12;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(226, 21);
            this.txtSSN.TabIndex = 356;
            this.txtSSN.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(48, 11);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 357;
            this.label34.Text = "单位名称";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ModifyPsnInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 700);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbPsnList);
            this.Controls.Add(this.panButton);
            this.Controls.Add(this.gbQuery);
            this.KeyPreview = true;
            this.Name = "ModifyPsnInfoForm";
            this.Text = "基本资料管理——个人信息修改";
            this.Load += new System.EventHandler(this.ModifyPsnInfoForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifyPsnInfoForm_KeyDown);
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryName)).EndInit();
            this.panButton.ResumeLayout(false);
            this.panButton.PerformLayout();
            this.gbPsnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).EndInit();
            this.palCount.ResumeLayout(false);
            this.palCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
