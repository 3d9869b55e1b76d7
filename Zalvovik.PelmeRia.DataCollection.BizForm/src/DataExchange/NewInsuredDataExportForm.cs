/*
 * Exports new-insured data for one selected unit. The query step loads the unit's record and its
 * person rows into dsCorp and dsPerson, then binds them to two grids with every person
 * pre-selected. The export step checks the selected persons, writes them to an XML file,
 * compresses it to the chosen .dat path and sends the selected change keys to the export status
 * update. The export step depends on the state the query step leaves, so it stops with an alert
 * before any query, after Clear, or after switching between new and repeat mode, since all three
 * leave an empty grid or null dataset. Each check stops at the first failure and writes the
 * affected people to the log box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using System.Xml;
using System.Text;
using System.IO;
using System.Linq;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// Form that holds the whole query, validate, write, compress and print sequence; the designer
    /// code at the end wires every button, radio and grid event to the handlers above it.
    /// </summary>
    public class NewInsuredDataExportForm : Form
    {
        /// <summary>
        /// Used only by CheckPsnContract to fetch a person's contract records.
        /// </summary>
        private PersonFacade personFacade = new PersonFacade();
        /// <summary>
        /// Pad width for the counter inside each record's report id, so counter 3 becomes "00003".
        /// </summary>
        private const int SequendeIdMaxLength = 5;
        /// <summary>
        /// Source column names for the medical person record, passed as the second list when the
        /// medical export dictionary is built; it ends with '|', so splitting it yields a trailing
        /// empty entry.
        /// </summary>
        private readonly string ExportColumnNameInTable_PsnMedical = @"IDCARD|NAME|SEX|BIRTH|NATION|HOMEPLACE|MARRIAGE|RESIDENTTYPE|EDUCATION|PSNSTATUS|WORKDATE|RETIREDATE|RETIRETYPE|RESIDENT|RESIDENTADDR|ADDRESS|ZIP|TEL|LINKMAN|LINKMANTEL|FEEPSNTYPE|MEDPSNTYPE|PSNACCTMANAGESTATE|PSNOFFIFLAG|OFFIFEETYPE|PSNSRETFEETYPE|PSNDELEFEETYPE|RETFEETYPE|JINGCARD|FEEPERIOD|FEEFIRSTTIME|CASHMETHOD|POSTBANKACCOUNT|POSTOFFICENO|FEEPOSTOFFICE|FEELASTTIME|SPECDISEASE|CELLPHONE|PHOTO|TRANSTYPE|REALCORPNAME|JOBLESSTYPE|ENJOYBEGINTIME|CONTINUETIME|PREVIOUSIDENTITYENDDATE|SALARYYEAR|AVGSALARY|ZJLX|ZJHM|COUNTRY|WJZJLX|WJZJHM|WJJLZHM|CHGREASON|HOSP_1|HOSP_2|HOSP_3|HOSP_4|HOSP_5|SOCIALIZED_STREET|CONFDATE|AGEDMONTHS|DEPUTYBANK|DEPUTYBANKACCOUNT|ARRANGEWORKSTARTTIME|CONTRACTTYPE|EMPLOYEETYPE|CONTRACTSTARTTIME|CONTRACTENDTIME|WORKPOST|CONTRACTSALARY|EMPLOYERUSCC|EMPLOYERNAME|SIGNCONTRACTFLAG|SIGN_LABO_CONT|";
        /// <summary>
        /// Splits into 18 names plus a trailing empty entry, and is passed side by side with the
        /// display-name list below, so both lists must keep the same order and length.
        /// </summary>
        private readonly string NotNullExportFieldsInTable_PersonMedical = "IDCARD|NAME|SEX|BIRTH|EDUCATION|PSNSTATUS|WORKDATE|RESIDENTADDR|ADDRESS|ZIP|TEL|FEEPSNTYPE|MEDPSNTYPE|SPECDISEASE|ZJLX|ZJHM|HOSP_1|HOSP_2|";
        /// <summary>
        /// Display names matched by position to NotNullExportFieldsInTable_PersonMedical, 18
        /// entries each; the format string used with them places this name at {0}.
        /// </summary>
        private readonly string NotNullExportFieldsDisplayNameInTable_PersonMedical = "身份证号|姓名|性别|出生日期|文化程度|个人身份|参加工作日期|户口所在地地址|居住地地址|邮政编码|参保人电话|缴费人员类别|医疗参保人员类别|特殊病标识|证件类型|证件号码|定点医疗机构1|定点医疗机构2|";
        /// <summary>
        /// Source column names for the unit part of the medical record, used with dsCorp's first
        /// row.
        /// </summary>
        private readonly string ExportColumnNameInTable_CorpMedical = @"SSN|NAME|ORGCODE|FEEAREACODE|";
        /// <summary>
        /// Source column names for the person record of the other insurance types; its position
        /// order has to line up with the first list passed next to it when myDictSiXianInfo is
        /// built.
        /// </summary>
        private readonly string ExportColumnNameInTable_PsnSiXian = @"SSTYPE|NAME|IDCARD|SEX|BIRTH|NATION|AVGSALARY|WORKDATE|EDUCATION|FEEPSNTYPE|PSNSTATUS|RESIDENTTYPE|TEL|LINKMAN|LINKMANTEL|RESIDENT|RESIDENTADDR|RESIDENTZIP|ADDRESS|ZIP|TRANSTYPE|DEPUTYBANK|DEPUTYBANKACCOUNT|LISTADDR_CODE|HANGDICAPCERTCODE|SIDELINE|RESIDENTCODE|RESIDENTENDTIME|PSNSPECIALID|REGARDTIME|COUNTRY|CHGREASON_SIXIAN|CELLPHONE||PHOTO|GETBILLMETHOD|EMAIL|PSNDELEFEETYPE|PSNDELEFEEACCOUNT|ZJLX|ZJHM|WJZJLX|WJZJHM|WJJLZHM|FEEFIRSTTIME|FEELASTTIME|BASELEV|HOSP_1|HOSP_2|HOSP_3|HOSP_4|HOSP_5|HM_FLAG|HM_STARTDATE|HM_ENDDATE|POSTPRO|POSTDIS|POSTADDR|LISTZIP|ARRANGEWORKSTARTTIME|CONTRACTTYPE|EMPLOYEETYPE|CONTRACTSTARTTIME|CONTRACTENDTIME|WORKPOST|CONTRACTSALARY|EMPLOYERUSCC|EMPLOYERNAME|SIGNCONTRACTFLAG|";
        /// <summary>
        /// Display names matched by position to NotNullExportFieldsInTable_PersonSiXian below, 18
        /// entries each; the order differs from the medical lists and must follow the field list,
        /// not them.
        /// </summary>
        private readonly string NotNullExportFieldsDisplayNameInTable_PersonSiXian = "姓名|身份证号|性别|出生日期|民族|参加工作日期|缴费人员类别|个人身份|户口性质|参保人联系电话|户口所在地地址|户口所在地邮政编码|居住地（联系）地址|居住地（联系）邮政编码|特殊标识|国家地区|证件类型|证件号码|";
        /// <summary>
        /// Checked only when SSTYPE contains "10", "30" or "40".
        /// </summary>
        private readonly string NotNullExportFieldsInTable_PersonSiXian = "NAME|IDCARD|SEX|BIRTH|NATION|WORKDATE|FEEPSNTYPE|PSNSTATUS|RESIDENTTYPE|TEL|RESIDENTADDR|RESIDENTZIP|ADDRESS|ZIP|PSNSPECIALID|COUNTRY|ZJLX|ZJHM|";
        /// <summary>
        /// Source column names for the unit part of the non-medical record.
        /// </summary>
        private readonly string ExportColumnNameInTable_CorpSiXian = @"SSN|NAME|ORGCODE|FEEBELONGDEPT|";
        /// <summary>
        /// Shared by the export and print steps; every path that shows it also reaches a Hide,
        /// through a finally block or an explicit call.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        private CommonFacade commonFacade = new CommonFacade();

        /// <summary>
        /// Filled by btnQuery_Click; only its first table's first row is read, for CORPSN, ORGCODE,
        /// SSN and the unit export rows.
        /// </summary>
        private DataSet dsCorp;
        /// <summary>
        /// Holds the InsuredData table bound to the person grid; export code reads it both as
        /// Tables[0] and by name, so InsuredData must stay the first table.
        /// </summary>
        private DataSet dsPerson;
        private System.ComponentModel.IContainer components;
        private GroupBox grpCorp;
        private Label label4;
        private C1.Win.C1List.C1Combo cboCorp;
        private GroupBox groupBox1;
        private Label label9;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private Label label8;
        private RadioButton opNew;
        private C1.Win.C1Input.C1DateEdit txtExportDate;
        private RadioButton opRepeat;
        private Panel panelBtn;
        private Button btnClear;
        private Button btnQuery;
        private Button btnExit;
        private Button btnExport;
        private Panel panel1;
        private RichTextBox txtLog;
        private Label label18;
        private Label label17;
        private TabControl tabCtlInfo;
        private TabPage tabCorp;
        private Panel panelCorpFlex;
        private TextBox txtCountCorp;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private Label label1;
        private Label label2;
        private TabPage tabPsn;
        private Panel panelPsnFlex;
        private TextBox txtCountPsn;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private Label label15;
        private Label label16;
        private CheckBox chkSelectedAll;
        private TextBox txtSelectedPsn;
        private Label label3;

        public NewInsuredDataExportForm()
        {
            InitializeComponent();
        }
        
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nulling both datasets makes the export guard refuse until a new query runs.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.dsCorp = null;
            this.dsPerson = null;
            ControlCommon.ClearForm(this);            
        }

        /// <summary>
        /// Fills the unit combo with the units available to the current operator, then resets the
        /// form; in IsPtdw mode the change-reason column caption is rebuilt with
        /// AppVersionInfo.SyNote.
        /// </summary>
        private void NewInsuredDataExportForm_Load(object sender, EventArgs e)
        {
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, false);
            ControlCommon.ClearForm(this);
            if (AppVersionInfo.IsPtdw())
            {
                c1FlexGridPsn.Cols["CHGREASON_NAME"].Caption = "医疗" + AppVersionInfo.SyNote + "新参统原因";
            }
        }

        /// <summary>
        /// Queries the unit and its person rows, adds three grid-only columns, and fills them for
        /// each row before binding, so the grid shows the computed values at once.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //单位不能为空验证
            if (!ControlCommon.CheckControlValueNotNull(cboCorp, "单位", "不能为空！")) return;
            //重复报盘时增加报盘日期范围验证
            if (opRepeat.Checked)
            {
                // Both date fields are required only in repeat mode; in new mode
                // ChangeQueryCondition has emptied them and made them read-only.
                if (!ControlCommon.CheckControlValue(new ControlAndDiscription(txtExportDate, "报盘日期", Int32.MaxValue, 0, true,"不能为空！","数据长度超出范围！"),
                                                     new ControlAndDiscription(txtEndDate, "报盘日期", Int32.MaxValue, 0, true, "不能为空！", "数据长度超出范围！"))) return;
                // A start date after the end date, for example 2024-05-02 to 2024-05-01, is
                // rejected before any query runs.
                if (Convert.ToDateTime(txtExportDate.Value) > Convert.ToDateTime(txtEndDate.Value))
                {
                    ControlCommon.Alert("报盘开始日期不能大于结束日期！", txtExportDate);
                    return;
                }
            }
            //查询单位信息
            dsCorp = dataExchangeFacade.QueryCorpInfo(cboCorp.SelectedValue.ToString(), AppVersionInfo.App_info);
            // The unit grid shows the first table; export later reads CORPSN and ORGCODE from its
            // first row.
            this.c1FlexGridCorp.DataSource = dsCorp.Tables[0];
            //查询个人数据（新参保）
            dsPerson = dataExchangeFacade.QueryNewInsuredDataExportData(cboCorp.SelectedValue.ToString(), opNew.Checked, DataConvert.ToDigitalDate(txtExportDate.Text.ToString()).ToString(), DataConvert.ToDigitalDate(txtEndDate.Text.ToString()).ToString());
            // Display and selection columns are added on the client side and are not in the query
            // result, so they must be added before the loop below writes to them.
            dsPerson.Tables["InsuredData"].Columns.Add("SSTYPE_NAME");
            dsPerson.Tables["InsuredData"].Columns.Add("CHGMONTH_DISPLAY");
            dsPerson.Tables["InsuredData"].Columns.Add("SELECTEDCOLUMN");
            // Lookup from SSTYPE codes to names, built once per query and reused for every row.
            DataSet dsPsnSSType = commonFacade.GetDictionaryExtension("D_SSTYPE");
            Dictionary<string, string> dicPsnSSType = DataConvert.GetDicPsnSSType(dsPsnSSType);
            foreach (DataRow drPerson in dsPerson.Tables["InsuredData"].Rows)
            {          
                // Every row starts selected, matching the select-all box checked two lines below.
                drPerson["SELECTEDCOLUMN"] = true;
                bool isPtdw = AppVersionInfo.IsPtdw();
                drPerson["SSTYPE_NAME"] = DataConvert.ChangeSSTypeCodeToName(dicPsnSSType, drPerson["SSTYPE"].ToString(), isPtdw);
                drPerson["CHGMONTH_DISPLAY"] = DataConvert.GetDisplayDatetimeEx(drPerson["CHGMONTH"]);
            }
            // Binding happens after the loop so the grid shows the filled display columns.
            this.c1FlexGridPsn.DataSource = dsPerson.Tables["InsuredData"];
            // Setting Checked only raises CheckedChanged when the value changes, so the counts are
            // refreshed explicitly on the next line either way.
            this.chkSelectedAll.Checked = true;
            //更新各grid记录个数
            ComputeGridRowsCount();
        }

        /// <summary>
        /// Applies the select-all state to every row's SELECTEDCOLUMN and refreshes the counts.
        /// </summary>
        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            ControlCommon.CheckedAllCheckBoxInGrid(c1FlexGridPsn, "SELECTEDCOLUMN", this.chkSelectedAll.Checked);
            ComputeGridRowsCount();
        }
        /// <summary>
        /// Counts exclude fixed header rows: a grid with 11 rows, one of them fixed, shows 10. The
        /// selected count is the number of PSNCHGSN keys in rows whose SELECTEDCOLUMN is set.
        /// </summary>
        private void ComputeGridRowsCount()
        {
            this.txtCountCorp.Text = Convert.ToString(this.c1FlexGridCorp.Rows.Count - this.c1FlexGridCorp.Rows.Fixed);
            this.txtCountPsn.Text = Convert.ToString(this.c1FlexGridPsn.Rows.Count - this.c1FlexGridPsn.Rows.Fixed);
            // Recomputed from the grid each time, so it follows single checkbox edits via the
            // AfterEdit and CellChanged handlers.
            this.txtSelectedPsn.Text = ControlCommon.GetSelectKeyValueList("SELECTEDCOLUMN", "PSNCHGSN", this.c1FlexGridPsn).Count.ToString();
        }

        /// <summary>
        /// Switching radios raises both this handler and opRepeat_CheckedChanged; both pass the
        /// same value, so ChangeQueryCondition runs twice with one meaning.
        /// </summary>
        private void opNew_CheckedChanged(object sender, EventArgs e)
        {
            ChangeQueryCondition(opNew.Checked);
        }

        /// <summary>
        /// New mode empties and locks both dates; repeat mode unlocks them and sets both to today.
        /// Either way both grids are emptied, which leaves the export guard refusing until a new
        /// query runs.
        /// </summary>
        private void ChangeQueryCondition(bool isNew)
        {
            if (isNew)
            {
                txtExportDate.Value = DBNull.Value;
                txtExportDate.ReadOnly = true;
                txtEndDate.Value = DBNull.Value;
                txtEndDate.ReadOnly = true;
            }
            else
            {
                // Stored as an invariant-culture yyyy-MM-dd string, for example 2024-05-01, and
                // copied to the end date, so the default range is a single day.
                txtExportDate.Value = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                txtExportDate.ReadOnly = false;
                txtEndDate.Value = txtExportDate.Value;
                txtEndDate.ReadOnly = false;
            }
            ControlCommon.ClearC1FlexGrid(c1FlexGridPsn);
            ControlCommon.ClearC1FlexGrid(c1FlexGridCorp);
            ComputeGridRowsCount();
        }

        private void opRepeat_CheckedChanged(object sender, EventArgs e)
        {
            // Inverted, so the argument means "new mode" just as in opNew_CheckedChanged.
            ChangeQueryCondition(!opRepeat.Checked);
        }

        /// <summary>
        /// In IsPtdw mode it fetches contract records for every row of rc and appends one line per
        /// person with none; it returns false if any person lacks records. Outside that mode it
        /// returns true with an empty message.
        /// </summary>
        public bool CheckPsnContract(ref string sInfoMessage, C1.Win.C1FlexGrid.RowCollection rc)//检查人员必须有合同备案信息
        {
            sInfoMessage = string.Empty;
            bool retCheck = true;
            if (AppVersionInfo.IsPtdw())
            {
                for (int i = 0; i < rc.Count; i++)
                {
                    C1.Win.C1FlexGrid.Row rowNewPsn = rc[i];
                    string strPsnsn = rowNewPsn["PSNSN"].ToString();
                    string strIdcard = rowNewPsn["IDCARD"].ToString();
                    DataSet dsPsnContr = this.personFacade.GetPsnContractByPsnsn(strPsnsn);
                    // A null dataset, a dataset without tables and an empty first table all count
                    // as missing contract records.
                    if (dsPsnContr == null || dsPsnContr.Tables.Count <= 0 || dsPsnContr.Tables[0].Rows.Count <= 0)
                    {
                        sInfoMessage = sInfoMessage + "公民身份号码为" + strIdcard + "的人员没有合同备案信息！" + "\n\r";
                        retCheck = false;
                    }
                }
            }
            return retCheck;
        }
        /// <summary>
        /// Runs in two phases. First it validates the selected persons against freshly queried
        /// data. Then it asks for a target path, writes one XML record set per selected person,
        /// compresses the file and sends the change keys to the status update. Any failed check
        /// returns before a file is created.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Checking the grid row counts as well as the datasets blocks export after a mode
            // switch, which empties the grids but keeps the datasets.
            if (dsCorp == null || dsPerson == null || this.c1FlexGridCorp.Rows.Count == this.c1FlexGridCorp.Rows.Fixed || this.c1FlexGridPsn.Rows.Count == this.c1FlexGridPsn.Rows.Fixed)
            {
                ControlCommon.Alert("没有要报盘的人员数据，请查询后重试！", btnQuery);
                return;
            }
            // All exported persons belong to this single unit row.
            String nCorpSN = dsCorp.Tables[0].Rows[0]["CORPSN"].ToString();
            String sORGCODE = dsCorp.Tables[0].Rows[0]["ORGCODE"].ToString();
            //校验页面选中的人员数据
            //1.非空校验，1）校验选中的人员是否存在列表中 2）校验数据非空，根据遍历出的计入人员列表的人员SN匹配所有数据
            var selectedPsnsn = ControlCommon.GetSelectKeyValueList("SELECTEDCOLUMN", "PSNSN", c1FlexGridPsn);
            // The PSNCHGSN keys collected here, after comma splitting, are what the status update
            // receives once the export succeeds.
            var selectedPsnchgsn = ControlCommon.GetSelectKeyValueList("SELECTEDCOLUMN", "PSNCHGSN", c1FlexGridPsn);
            List<string> objSelectedPsnchgsn = new List<string>();
            for (int i = 0; i < selectedPsnchgsn.Count; i++)
            {
                // A key longer than one character is split on commas, so "12,15" adds "12" and
                // "15"; a one-character key is added as it is.
                if (selectedPsnchgsn[i].Length>1)
                {
                    var  strList = selectedPsnchgsn[i].ToString().Split(',');
                    for (int j = 0; j < strList.Length; j++)
                    {
                        objSelectedPsnchgsn.Add(strList[j].ToString());
                    }
                }
                else
                {
                    objSelectedPsnchgsn.Add(selectedPsnchgsn[i].ToString());
                }                
            }
            // Only the PSNSN list is tested for emptiness; the change-key list is built from the
            // same selected rows.
            if (selectedPsnsn.Count == 0)
            {
                ControlCommon.Alert("请选择要报盘的人员！", c1FlexGridPsn);
                return;
            }
            // The finally block below hides the wait window and restores the cursor on every
            // return inside the try, including failed checks.
            waitWindow.Show("正在查询报盘数据......");
            OutPutLog("正在查询报盘数据");
            this.Cursor = Cursors.WaitCursor;
            DataSet dsNewInsuredInfo;
            try
            {
                //根据主键查询人员报盘数据
                dsNewInsuredInfo = dataExchangeFacade.GetNewInsuredData(selectedPsnsn);
                OutPutLog("正在校验报盘数据");
                //先校验照片信息
                DataRow[] dataRows = dsNewInsuredInfo.Tables[0].Select("PHOTO IS NULL");
                if (dataRows.Length > 0)
                {
                    bool hasError = false;
                    //查询列表中当前选中的人员
                    foreach (DataRow drnInew in dataRows)
                    {
                        // PSNSN is inserted without quotes, so the filter relies on it being
                        // numeric; only rows still selected in the grid are considered.
                        DataRow[] drpersons = dsPerson.Tables[0].Select(string.Format("PSNSN = {0} AND SELECTEDCOLUMN = TRUE ", drnInew["PSNSN"]));
                        foreach (DataRow drPerson in drpersons)
                        {
                            if (drPerson["SSTYPE"].ToString().Contains("21"))
                            {
                                OutPutLog(string.Format("姓名为{0}身份证号码为{1}的人员没有采集照片信息！", drnInew["NAME"], drnInew["IDCARD"]));
                                hasError = true;
                            }
                        }
                    }
                    if (hasError)
                    {
                        OutPutLog("存在没有采集照片的人员，新参保人员必须先采集照片信息才能进行报盘。");
                        OutPutLog("报盘失败！");
                        ControlCommon.Alert("存在没有采集照片的人员，新参保人员必须先采集照片信息才能进行报盘。", btnQuery);
                        // Opens the photo form for this unit, preset to the ID card of the first
                        // record that lacks a photo.
                        FormCommon.FormInstance(this, typeof(ManagePersonPhotoForm), new string[] { "CORPSN", "IDCARD" }, new string[] { nCorpSN, dataRows[0]["IDCARD"].ToString() });
                        return;
                    }
                }
                string errInfo = string.Empty;

                // Checks run person by person in grid order, and the first failing check ends the
                // export, so later persons are not reported in that run.
                foreach (DataRow row in dsPerson.Tables[0].Select("SELECTEDCOLUMN = TRUE "))
                {
                    //验证入参个人工资信息是否填写，只有在职才需要验证工资信息
                    if (AppVersionInfo.IsPtdw())
                    {
                        // In IsPtdw mode a missing AVGSALARY fails the export unless FEEPSNTYPE is
                        // '12' or '13'.
                        DataRow[] drs = dsNewInsuredInfo.Tables[0].Select(string.Format("PSNSN = {0} AND AVGSALARY IS NULL AND FEEPSNTYPE NOT IN ('12','13') ", row["PSNSN"]));
                        if (drs.Length > 0)
                        {
                            foreach (DataRow dr in drs)
                            {
                                OutPutLog(string.Format("姓名为{0}身份证号码为{1}的人员没有采集工资信息！", dr["NAME"], dr["IDCARD"]));
                            }
                            OutPutLog("存在没有采集工资的人员，新参保人员必须先采集工资才能进行报盘。");
                            OutPutLog("报盘失败！");
                            ControlCommon.Alert("存在没有采集工资的人员，新参保人员必须先采集工资才能进行报盘。", btnQuery);
                            return;
                        }
                        // The start-time check applies only when the unit's ORGCODE begins with
                        // "TYAZ" (IndexOf returns 0).
                        if (sORGCODE.IndexOf("TYAZ") == 0)
                        {
                            DataRow[] drsArr = dsNewInsuredInfo.Tables[0].Select(string.Format("PSNSN = {0} AND ARRANGEWORKSTARTTIME IS NULL  ", row["PSNSN"]));
                            if (drsArr.Length > 0)
                            {
                                foreach (DataRow dr in drsArr)
                                {
                                    OutPutLog(string.Format("姓名为{0}身份证号码为{1}的人员没有采集待安排工作开始时间！", dr["NAME"], dr["IDCARD"]));
                                }
                                OutPutLog("存在没有采集待安排工作开始时间的人员，新参保人员必须先采集待安排工作开始时间才能进行报盘。");
                                OutPutLog("报盘失败！");
                                ControlCommon.Alert("存在没有采集待安排工作开始时间的人员，新参保人员必须先采集待安排工作开始时间才能进行报盘。", btnQuery);
                                return;
                            }
                        }
                    }

                    //如果个人医疗参保非空信息设计的填写
                    if (row["SSTYPE"].ToString().Contains("21"))
                    {
                        //校验非空字段是否存在空数据
                        if (!DataVerify.CheckTableColumnNotContainsNullValue(dsNewInsuredInfo.Tables[0], string.Format("PSNSN = {0}", row["PSNSN"]), NotNullExportFieldsInTable_PersonMedical.Split('|'),
                            NotNullExportFieldsDisplayNameInTable_PersonMedical.Split('|'), "姓名为{1}身份证号码为{2}的人员{0}的信息为空！", new string[] { "NAME", "IDCARD" }, out errInfo))
                        {
                            OutPutLog(errInfo);
                            OutPutLog("报盘失败！");
                            ControlCommon.Alert("报盘信息非空字段存在空数据，请补充完整后重试！", null);
                            return;
                        }
                    }
                    //如果个人身份，养老，失业，工伤，生育非空信息设计的填写
                    if (row["SSTYPE"].ToString().Contains("10") || row["SSTYPE"].ToString().Contains("30") || row["SSTYPE"].ToString().Contains("40"))
                    {
                        //校验非空字段是否存在空数据
                        if (!DataVerify.CheckTableColumnNotContainsNullValue(dsNewInsuredInfo.Tables[0], string.Format("PSNSN = {0}", row["PSNSN"]), NotNullExportFieldsInTable_PersonSiXian.Split('|'),
                            NotNullExportFieldsDisplayNameInTable_PersonSiXian.Split('|'), "姓名为{1}身份证号码为{2}的人员{0}的信息为空！", new string[] { "NAME", "IDCARD" }, out errInfo))
                        {
                            OutPutLog(errInfo);
                            OutPutLog("报盘失败！");
                            ControlCommon.Alert("报盘信息非空字段存在空数据，请补充完整后重试！", null);
                            return;
                        }
                        // Outside IsPtdw mode, a contribution base (BASELEV) is required, and a
                        // deduction account of type '3' may hold at most 19 characters.
                        if (!AppVersionInfo.IsPtdw())
                        {
                            //邮储验证缴费基数不能为空
                            DataRow[] drs = dsNewInsuredInfo.Tables[0].Select(string.Format("PSNSN = {0} AND BASELEV IS NULL", row["PSNSN"]));
                            if (drs.Length > 0)
                            {
                                foreach (DataRow dr in drs)
                                {
                                    OutPutLog(string.Format("姓名为{0}身份证号码为{1}的人员没有申报缴费基数信息！", dr["NAME"], dr["IDCARD"]));
                                }
                                OutPutLog("存在没有申报缴费基数的人员，新参保人员必须先申报缴费基数才能进行报盘。");
                                OutPutLog("报盘失败！");
                                ControlCommon.Alert("存在没有申报缴费基数的人员，新参保人员必须先申报缴费基数才能进行报盘。", btnQuery);
                                return;
                            }
                            //邮储验证邮储个人代扣卡号或账号长度不能大于19
                            DataRow[] drsBankErr = dsNewInsuredInfo.Tables[0].Select(string.Format("PSNSN = {0} AND PSNDELEFEETYPE = '3' AND LEN(PSNDELEFEEACCOUNT)>19", row["PSNSN"]));
                            if (drsBankErr.Length > 0)
                            {
                                foreach (DataRow dr in drsBankErr)
                                {
                                    OutPutLog(string.Format("姓名为{0}身份证号码为{1}的人员邮储个人代扣卡号或账号超过19位！", dr["NAME"], dr["IDCARD"]));
                                }
                                OutPutLog("存在邮储个人代扣卡号或账号超过为19位的人员。");
                                OutPutLog("报盘失败！");
                                ControlCommon.Alert("存在邮储个人代扣卡号或账号超过为19位的人员，新参保人员必须修改后才能进行报盘。", btnQuery);
                                return;
                            }
                        }
                    }
                    //验证委托代发银行信息必须填写
                    DataRow[] drBanks = dsNewInsuredInfo.Tables[0].Select(string.Format("PSNSN = {0} AND ( DEPUTYBANK IS NULL OR DEPUTYBANKACCOUNT IS NULL ) ", row["PSNSN"]));
                    if (drBanks.Length > 0)
                    {
                        foreach (DataRow dr in drBanks)
                        {
                            OutPutLog(string.Format("姓名为{0}身份证号码为{1}的人员没有采集委托代发银行信息！", dr["NAME"], dr["IDCARD"]));
                        }
                        OutPutLog("存在没有采集委托代发银行的人员，新参保人员必须先采集委托代发银行才能进行报盘。");
                        OutPutLog("报盘失败！");
                        ControlCommon.Alert("存在没有采集委托代发银行的人员，新参保人员必须先采集委托代发银行才能进行报盘。", btnQuery);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // A query or check exception is logged and shown, and the export stops before the
                // save dialog.
                ExceptionManager.OutPutLog(ex);
                ControlCommon.Alert(ex.Message, null);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }

            //初始化保存文件对话框
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "压缩文件*.dat|*.dat";
            sfd.RestoreDirectory = true;
            sfd.InitialDirectory = CommandInfo.EXPORT_PATH;
            // Suggested name is the unit SSN, a yyyyMMddHHmmss timestamp and a fixed suffix;
            // cancelling the dialog ends the export without changes.
            sfd.FileName = String.Format("{0}_{1}_xctxxbp.dat", dsCorp.Tables[0].Rows[0]["SSN"].ToString(), System.DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (sfd.ShowDialog() == DialogResult.Cancel) return;

            waitWindow.Show("正在导出数据......");
            OutPutLog("正在导出数据");
            this.Cursor = Cursors.WaitCursor;

            // The XML is written beside the chosen file with its extension changed, for example
            // "abc.dat" to "abc.xml", then compressed into the .dat and deleted.
            string fileName = Path.ChangeExtension(sfd.FileName, "xml");
            //生成报盘数据文件
            NewInsuredExportDataManager newInsuredExportDataManager = new NewInsuredExportDataManager();
            // Each call takes two pipe-separated name lists. The first holds names such as PHOTOS,
            // BATCHSN and PERSONINSUR that are later assigned on export rows; the second is the
            // matching constant of source columns. Both unit calls use the same first list.
            Dictionary<string, string> dicMedicalInfo = newInsuredExportDataManager.GenerateDictionary("SSN|NAME|ORGCODE|FEEAREACODE|", ExportColumnNameInTable_CorpMedical, '|');
            Dictionary<string, string> dicSiXianInfo = newInsuredExportDataManager.GenerateDictionary("SSN|NAME|ORGCODE|FEEAREACODE|", ExportColumnNameInTable_CorpSiXian, '|');
            Dictionary<string, string> myDictMedicalInfo = newInsuredExportDataManager.GenerateDictionary("IDCARD|NAME|SEX|BIRTH|NATION|HOMEPLACE|MARRIAGE|RESIDENTTYPE|EDUCATION|PSNSTATUS|WORKDATE|RETIREDATE|RETIRETYPE|RESIDENT|RESIDENTADDR|ADDRESS|ZIP|TEL|LINKMAN|LINKMANTEL|FEEPSNTYPE|MEDPSNTYPE|PSNACCTMANAGESTATE|PSNOFFIFLAG|OFFIFEETYPE|PSNSRETFEETYPE|PSNDELEFEETYPE|RETFEETYPE|JINGCARD|FEEPERIOD|FEEFIRSTTIME|CASHMETHOD|POSTBANKACCOUNT|POSTOFFICENO|FEEPOSTOFFICE|FEELASTTIME|SPECDISEASE|CELLPHONE|PHOTOS|TRANSTYPE|REALCORPNAME|JOBLESSTYPE|ENJOYBEGINTIME|CONTINUETIME|PREVIOUSIDENTITYENDDATE|SLARYYEAR|SALARY|CARDTYPE|CARDNO|COUNTRYREGION|WJZJLX|WJZJHM|WJJLZHM|CHG_REASON|HOSP_1|HOSP_2|HOSP_3|HOSP_4|HOSP_5|SOCIALIZED_STREET|CONFDATE|AGEDMONTHS|DEPUTYBANK|DEPUTYBANKACCOUNT|ARRANGEWORKSTARTTIME|CONTRACTTYPE|EMPLOYEETYPE|CONTRACTSTARTTIME|CONTRACTENDTIME|WORKPOST|CONTRACTSALARY|EMPLOYERUSCC|EMPLOYERNAME|SIGNCONTRACTFLAG|SIGN_LABO_CONT|", ExportColumnNameInTable_PsnMedical, '|');
            Dictionary<string, string> myDictSiXianInfo = newInsuredExportDataManager.GenerateDictionary("PERSONINSUR|NAME|IDCARD|SEX|BIRTH|NATION|SALARY|WORKDATE|EDUCATION|FEEPSNTYPE|PSNSTATUS|RESIDENTTYPE|TEL|LINKMAN|LINKMANTEL|RESIDENT|RESIDENTADDR|RESIDENTZIP|ADDRESS|ZIP|TRANSTYPE|DEPUTYBANK|DEPUTYBANKACCOUNT|LISTADDR|HANGDICAPCERTCODE|SIDELINE|RESIDENTCODE|RESIDENTENDTIME|PSNSPECIALID|REGARDTIME|COUNTRYREGION|CHG_REASON|CELLPHONE|BATCHSN|PHOTOS|GETBILLMETHOD|EMAIL|PSNDELEFEETYPE|PSNDELEFEEACCOUNT|CARDTYPE|ZJHM|WJZJLX|WJZJHM|WJJLZHM|FEEFIRSTTIME|FEELASTTIME|BASELEV|HOSP_1|HOSP_2|HOSP_3|HOSP_4|HOSP_5|HM_FLAG|HM_STARTDATE|HM_ENDDATE|POSTPRO|POSTDIS|POSTADDR|LISTZIP|ARRANGEWORKSTARTTIME|CONTRACTTYPE|EMPLOYEETYPE|CONTRACTSTARTTIME|CONTRACTENDTIME|WORKPOST|CONTRACTSALARY|EMPLOYERUSCC|EMPLOYERNAME|SIGNCONTRACTFLAG|", ExportColumnNameInTable_PsnSiXian, '|');
            //报盘预留5位报盘批次号，单位不超过999999999个人的情况
            DataSet myExportDataSet = newInsuredExportDataManager.CreateDataSet();
            // From here on, any exception is logged and alerted; a file written before the failure
            // stays on disk.
            try
            {
                OutPutLog("正在生成文件");
                using (FileStream fs = File.Create(fileName))
                {
                    // The XML declaration is written by hand as a processing instruction, and the
                    // writer is disposed before the FileStream that wraps it.
                    using (XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8))
                    {
                        writer.Formatting = Formatting.Indented;
                        writer.WriteProcessingInstruction("xml", @"version=""1.0"" encoding=""UTF-8"" ");
                        writer.WriteStartElement("DATASET");
                        //循环写入人员数据
                        int intSequendId = 0;
                        // One DATASET document holds one block per selected person; each block is
                        // written right after its rows are filled.
                        foreach (DataRow drPerson in dsPerson.Tables["InsuredData"].Rows)
                        {
                            // Clearing runs before the selection test, so each written block holds
                            // only the current person's rows.
                            newInsuredExportDataManager.ClearData(myExportDataSet);
                            if (!Convert.ToBoolean(drPerson["SELECTEDCOLUMN"])) continue;
                            //查找人员报盘数据
                            DataRow drNewInsuredData = dsNewInsuredInfo.Tables[0].Rows.Find(drPerson["PSNSN"]);
                            if (drNewInsuredData == null)
                            {
                                OutPutLog("人员信息不存在");
                                ControlCommon.Alert("人员信息不存在，请查询后重试！", btnQuery);
                                return;
                            }
                            OutPutLog(string.Format("正在写入姓名为{0}身份证号码为{1}的人员信息！", drPerson["NAME"], drPerson["IDCARD"]));
                            // The counter grows only for written persons: the first becomes
                            // "P_ID_00000", followed by the ID card number and a 17-digit
                            // millisecond timestamp. The same id goes into BATCHSN and REPORT_ID.
                            string sequendId = string.Concat("P_ID_",
                                Convert.ToString(intSequendId++).PadLeft(SequendeIdMaxLength, '0'),//报盘批次号
                                drPerson["IDCARD"],//身份证号
                                System.DateTime.Now.ToString("yyyyMMddHHmmssfff")    //报盘时间
                            );

                            // SSTYPE is a comma-separated code list, and the two predicates below
                            // match whole codes, so "21" matches but "210" does not.
                            string[] psnInputSsType = drPerson["SSTYPE"].ToString().Split(',');

                            #region 相同数据表写数据
                            // All four rows are added for every person, even when only one
                            // insurance group applies; the unused pair stays empty.
                            DataRow drPMedical = myExportDataSet.Tables["M_PERSON_MEDICAL"].NewRow();
                            myExportDataSet.Tables["M_PERSON_MEDICAL"].Rows.Add(drPMedical);

                            DataRow drCMedical = myExportDataSet.Tables["M_CORPORATION_MEDICAL"].NewRow();
                            myExportDataSet.Tables["M_CORPORATION_MEDICAL"].Rows.Add(drCMedical);


                            DataRow drPFour = myExportDataSet.Tables["M_PERSON_FOUR"].NewRow();
                            myExportDataSet.Tables["M_PERSON_FOUR"].Rows.Add(drPFour);

                            DataRow drCFour = myExportDataSet.Tables["M_CORPORATION_FOUR"].NewRow();
                            myExportDataSet.Tables["M_CORPORATION_FOUR"].Rows.Add(drCFour);

                            // The grid row fills the medical record first and the detailed record
                            // second. PSNACCTMANAGESTATE and PSNOFFIFLAG are then forced to fixed
                            // values regardless of source data.
                            if (Array.Exists(psnInputSsType, IsInsuredSSTypeContainsMedical))
                            {
                                newInsuredExportDataManager.FillDataToRow(ref drPMedical, drPerson, myDictMedicalInfo);
                                newInsuredExportDataManager.FillDataToRow(ref drPMedical, drNewInsuredData, myDictMedicalInfo);

                                drPMedical["PSNACCTMANAGESTATE"] = "2";
                                drPMedical["PSNOFFIFLAG"] = "0";

                                // A missing photo reads as DBNull, whose ToString is empty, so it
                                // is exported as an empty string; otherwise the bytes are
                                // Base64-encoded.
                                if (string.IsNullOrEmpty(drNewInsuredData["PHOTO"].ToString()))
                                {
                                    drPMedical["PHOTOS"] = string.Empty;
                                }
                                else
                                {
                                    drPMedical["PHOTOS"] = Convert.ToBase64String((byte[])drNewInsuredData["PHOTO"]);
                                }
                                newInsuredExportDataManager.FillDataToRow(ref drCMedical, dsCorp.Tables[0].Rows[0], dicMedicalInfo);

                            }
                            // This block runs after the medical one, so the BASELEV to AVGSALARY
                            // swap below changes only what the non-medical record receives.
                            if (Array.Exists(psnInputSsType, IsInsuredSSTypeContainsSiXian))
                            {
                                if (!AppVersionInfo.IsPtdw())
                                {
                                    // Outside IsPtdw mode, the contribution base is moved into the
                                    // AVGSALARY column and BASELEV is blanked in the queried row
                                    // itself before filling.
                                    drNewInsuredData["AVGSALARY"] = drNewInsuredData["BASELEV"];
                                    drNewInsuredData["BASELEV"] = "";
                                }
                                newInsuredExportDataManager.FillDataToRow(ref drPFour, drPerson, myDictSiXianInfo);
                                newInsuredExportDataManager.FillDataToRow(ref drPFour, drNewInsuredData, myDictSiXianInfo);
                                drPFour["BATCHSN"] = sequendId;
                                if (string.IsNullOrEmpty(drNewInsuredData["PHOTO"].ToString()))
                                {
                                    drPFour["PHOTOS"] = string.Empty;
                                }
                                else
                                {
                                    drPFour["PHOTOS"] = Convert.ToBase64String((byte[])drNewInsuredData["PHOTO"]);
                                }
                                // Removes the medical code from the insurance list and tidies the
                                // commas: "10,21,30" becomes "10,,30" and then "10,30"; "21,40"
                                // becomes ",40" and then "40".
                                drPFour["PERSONINSUR"] = drPFour["PERSONINSUR"].ToString().Replace("21", "").Replace(" ", "").Trim(',').Replace(",,", ",");
                                newInsuredExportDataManager.FillDataToRow(ref drCFour, dsCorp.Tables[0].Rows[0], dicSiXianInfo);
                        }


                            //重复信息表信息
                            DataRow drMisc = myExportDataSet.Tables["M_BASE_INFO"].NewRow();
                            drMisc["REPORT_ID"] = sequendId;
                            drMisc["DATASOURCES"] = "1";
                            drMisc["RESUBMIT_FLAG"] = "0";
                            drMisc["VERSION"] = "7.3.0";
                            myExportDataSet.Tables["M_BASE_INFO"].Rows.Add(drMisc);
                            //确定报盘表种类1医疗，2司险，0全部
                            if (Array.Exists(psnInputSsType, IsInsuredSSTypeContainsMedical) && Array.Exists(psnInputSsType, IsInsuredSSTypeContainsSiXian))
                            {
                                drMisc["INSURANCEKIND"] = "0";
                            }
                            else
                            {
                                if (Array.Exists(psnInputSsType, IsInsuredSSTypeContainsMedical))
                                {
                                    drMisc["INSURANCEKIND"] = "1";
                                }
                                if (Array.Exists(psnInputSsType, IsInsuredSSTypeContainsSiXian))
                                {
                                    drMisc["INSURANCEKIND"] = "2";
                                }
                            }

                            #endregion
                            newInsuredExportDataManager.WriteDataSetToXml(myExportDataSet, writer);
                        }
                        writer.WriteEndElement();
                        writer.Flush();
                        writer.Close();
                    }
                    fs.Close();
                }
                OutPutLog("正在压缩文件");
                //压缩文件
                ZipClass zc = new ZipClass();
                // Compresses the single XML file into the path chosen in the dialog.
                zc.ZipFile(new string[] { fileName }, sfd.FileName);
                OutPutLog("文件写入成功！存盘位置在" + sfd.FileName);
                OutPutLog("写入报盘标志");
                // The status update runs only after compression succeeds and receives the
                // comma-split change keys built before validation.
                dataExchangeFacade.UpdateNewInsuredExportStatus(objSelectedPsnchgsn);
                OutPutLog("报盘成功！");
                File.Delete(fileName);
                // The print choice comes after the export is complete; choosing No returns here
                // and skips the grid refresh.
                DialogResult dialogResult = MessageBox.Show(this, "是否要报表打印？\n\r -选择“是”报表打印；\n\r -选择“否”退出打印；", "报表打印方式选择", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                DataSet dsPrint = new DataSet();
                QueryFacade myFacdeQueryFacde = new QueryFacade();
                // The print query takes the grid's unsplit PSNCHGSN values rather than the split
                // list used for the status update.
                IList<string> selectedPrintPsnchgsns = ControlCommon.GetSelectKeyValueList("SELECTEDCOLUMN", "PSNCHGSN", this.c1FlexGridPsn);
                String bizYear = commonFacade.GetBizYear("");
                if (dialogResult == DialogResult.Yes)
                {
                    dsPrint = myFacdeQueryFacde.GetPsnIncreaseOrDecreaseRecordForOneReport("1", selectedPrintPsnchgsns, bizYear);
                }
                else
                {
                    return;
                }
                this.InitReport(dsPrint);
                // Re-runs the query with the current unit and mode so the grids reflect the
                // completed export.
                btnQuery_Click(null, null);
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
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
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加载打印数据
        /// </summary>
        /// <param name="dsPrint">打印数据</param>
        private void InitReport(DataSet dsPrint)
        {
            // An empty or missing print dataset only shows a notice; otherwise the PSN_INCR.xml
            // template under the startup folder is rendered into a preview dialog.
            if (dsPrint == null || dsPrint.Tables.Count == 0 || dsPrint.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                waitWindow.Show("正在准备打印数据，请稍候......");
                try
                {
                    if (dsPrint != null && dsPrint.Tables[0].Rows.Count > 0)
                    {
                        PrintCommonForm printForm = new PrintCommonForm();
                        string sTempFile = System.Windows.Forms.Application.StartupPath + "\\Template\\PSN_INCR.xml";
                        // The report section loaded from the template depends on IsPtdw mode.
                        printForm.Report.Load(sTempFile, AppVersionInfo.IsPtdw() ? "PSN_INCR_ZAIZHI" : "PSN_INCR_LHJY");
                        printForm.Report.DataSource.Recordset = dsPrint.Tables[0];
                        printForm.Report.Render();
                        printForm.PrintPreview.Document = printForm.Report.Document;
                        // The wait window is hidden before the modal preview opens, so it does not
                        // remain over the dialog.
                        waitWindow.Hide();
                        printForm.ShowDialog(this);
                    }
                    else
                    {
                        waitWindow.Hide();
                        MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception exc)
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, exc.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        /// <summary>
        /// ssType是否表示医疗险种
        /// </summary>
        /// <param name="ssType">险种</param>
        /// <returns>布尔</returns>
        private static bool IsInsuredSSTypeContainsMedical(string ssType)
        {
            // Exact comparison on one code from the split SSTYPE list; Array.Exists applies it to
            // each code.
            return ssType == "21";
        }
        /// <summary>
        /// ssType是否表示司险险种
        /// </summary>
        /// <param name="ssType">险种</param>
        /// <returns>布尔</returns>
        private static bool IsInsuredSSTypeContainsSiXian(string ssType)
        {
            // Four codes count here, including "50", while the required-field check in
            // btnExport_Click tests only "10", "30" and "40".
            return ssType == "10" || ssType == "30" || ssType == "40" || ssType == "50";
        }
        private void OutPutLog(string message)
        {
            // Appends one line per message, so the log accumulates across queries and exports
            // until the form is cleared.
            this.txtLog.AppendText(message + Environment.NewLine);
        }

        /// <summary>
        /// Keeps the selected count in step with checkbox edits made directly in the person grid.
        /// </summary>
        private void c1FlexGridPsn_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //更新各窗口记录数量
            ComputeGridRowsCount();
        }

        private void c1FlexGridPsn_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //更新各窗口记录数量
            ComputeGridRowsCount();
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both date fields start read-only with opNew checked, which matches the
        /// state ChangeQueryCondition(true) sets. The unit grid defines a hidden CORPSN column plus
        /// SSN, NAME and ORGCODE. The event subscriptions here connect Load, the four buttons, both
        /// radios, the select-all box and both person-grid events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewInsuredDataExportForm));
            this.grpCorp = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.opNew = new System.Windows.Forms.RadioButton();
            this.txtExportDate = new C1.Win.C1Input.C1DateEdit();
            this.opRepeat = new System.Windows.Forms.RadioButton();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtCountCorp = new System.Windows.Forms.TextBox();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.txtSelectedPsn = new System.Windows.Forms.TextBox();
            this.txtCountPsn = new System.Windows.Forms.TextBox();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grpCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).BeginInit();
            this.panelBtn.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.tabCtlInfo.SuspendLayout();
            this.tabCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            this.tabPsn.SuspendLayout();
            this.panelPsnFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCorp
            // 
            this.grpCorp.Controls.Add(this.label4);
            this.grpCorp.Controls.Add(this.cboCorp);
            this.grpCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCorp.Location = new System.Drawing.Point(0, 0);
            this.grpCorp.Name = "grpCorp";
            this.grpCorp.Size = new System.Drawing.Size(722, 51);
            this.grpCorp.TabIndex = 1;
            this.grpCorp.TabStop = false;
            this.grpCorp.Text = "选择报盘单位";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(21, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "单位名称";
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
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.AddRange(new System.Drawing.Image[] {
            ((System.Drawing.Image)(resources.GetObject("cboCorp.Images")))});
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(82, 18);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(622, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtEndDate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.opNew);
            this.groupBox1.Controls.Add(this.txtExportDate);
            this.groupBox1.Controls.Add(this.opRepeat);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(722, 53);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报盘类型";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(533, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "至";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEndDate
            // 
            this.txtEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.ClearText = "&Clear";
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtEndDate.Calendar.TodayText = "&Today";
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(570, 19);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.ReadOnly = true;
            this.txtEndDate.Size = new System.Drawing.Size(124, 21);
            this.txtEndDate.TabIndex = 3;
            this.txtEndDate.Tag = null;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(319, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "报盘时间";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opNew
            // 
            this.opNew.AutoSize = true;
            this.opNew.Checked = true;
            this.opNew.Location = new System.Drawing.Point(53, 21);
            this.opNew.Name = "opNew";
            this.opNew.Size = new System.Drawing.Size(59, 16);
            this.opNew.TabIndex = 0;
            this.opNew.TabStop = true;
            this.opNew.Text = "新报盘";
            this.opNew.CheckedChanged += new System.EventHandler(this.opNew_CheckedChanged);
            // 
            // txtExportDate
            // 
            this.txtExportDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtExportDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtExportDate.Calendar.ClearText = "&Clear";
            this.txtExportDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExportDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtExportDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtExportDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtExportDate.Calendar.TodayText = "&Today";
            this.txtExportDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2003;
            this.txtExportDate.CustomFormat = "yyyy-MM-dd";
            this.txtExportDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExportDate.Location = new System.Drawing.Point(388, 19);
            this.txtExportDate.Name = "txtExportDate";
            this.txtExportDate.ReadOnly = true;
            this.txtExportDate.Size = new System.Drawing.Size(124, 21);
            this.txtExportDate.TabIndex = 2;
            this.txtExportDate.Tag = null;
            this.txtExportDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // opRepeat
            // 
            this.opRepeat.AutoSize = true;
            this.opRepeat.Location = new System.Drawing.Point(137, 21);
            this.opRepeat.Name = "opRepeat";
            this.opRepeat.Size = new System.Drawing.Size(71, 16);
            this.opRepeat.TabIndex = 1;
            this.opRepeat.Text = "重复报盘";
            this.opRepeat.CheckedChanged += new System.EventHandler(this.opRepeat_CheckedChanged);
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnClear);
            this.panelBtn.Controls.Add(this.btnQuery);
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 490);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(722, 41);
            this.panelBtn.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(387, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 26);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(466, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(79, 26);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(624, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 26);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(545, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 26);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtLog);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 380);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(722, 110);
            this.panel1.TabIndex = 11;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(722, 110);
            this.txtLog.TabIndex = 11;
            this.txtLog.Text = "";
          
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(8, 227);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 0;
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(105, 227);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 2;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.AllowEditing = false;
            this.c1FlexGridCorp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridCorp.AutoGenerateColumns = false;
            this.c1FlexGridCorp.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:25;}\t1{Name:\"CORPSN\";Caption:\"CORPSN\";Visible:False;}\t2{Name:\"SSN\";Caption:\"社会保险登记号\";}\t3{Name:\"NAME\";Caption:\"单位名称\";}\t4{Name:\"ORGCODE" +
    "\";Caption:\"统一社会信用代码（组织机构代码）\";}\t";
            this.c1FlexGridCorp.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(708, 214);
            this.c1FlexGridCorp.StyleInfo = resources.GetString("c1FlexGridCorp.StyleInfo");
            this.c1FlexGridCorp.TabIndex = 0;
            // 
            // txtCountCorp
            // 
            this.txtCountCorp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCountCorp.BackColor = System.Drawing.SystemColors.Window;
            this.txtCountCorp.ForeColor = System.Drawing.Color.Red;
            this.txtCountCorp.Location = new System.Drawing.Point(25, 223);
            this.txtCountCorp.Name = "txtCountCorp";
            this.txtCountCorp.ReadOnly = true;
            this.txtCountCorp.Size = new System.Drawing.Size(80, 21);
            this.txtCountCorp.TabIndex = 4;
            this.txtCountCorp.TabStop = false;
            this.txtCountCorp.Text = "0";
            this.txtCountCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabCorp);
            this.tabCtlInfo.Controls.Add(this.tabPsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 104);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(722, 276);
            this.tabCtlInfo.TabIndex = 12;
            // 
            // tabCorp
            // 
            this.tabCorp.Controls.Add(this.panelCorpFlex);
            this.tabCorp.Location = new System.Drawing.Point(4, 22);
            this.tabCorp.Name = "tabCorp";
            this.tabCorp.Size = new System.Drawing.Size(714, 250);
            this.tabCorp.TabIndex = 0;
            this.tabCorp.Text = "单位基本信息";
            this.tabCorp.UseVisualStyleBackColor = true;
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.txtCountCorp);
            this.panelCorpFlex.Controls.Add(this.c1FlexGridCorp);
            this.panelCorpFlex.Controls.Add(this.label1);
            this.panelCorpFlex.Controls.Add(this.label2);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(714, 250);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(105, 227);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "条记录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(8, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "共";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.panelPsnFlex);
            this.tabPsn.Location = new System.Drawing.Point(4, 22);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Size = new System.Drawing.Size(714, 250);
            this.tabPsn.TabIndex = 1;
            this.tabPsn.Text = "个人基本信息（新参统）";
            this.tabPsn.UseVisualStyleBackColor = true;
            this.tabPsn.Visible = false;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.chkSelectedAll);
            this.panelPsnFlex.Controls.Add(this.txtSelectedPsn);
            this.panelPsnFlex.Controls.Add(this.txtCountPsn);
            this.panelPsnFlex.Controls.Add(this.c1FlexGridPsn);
            this.panelPsnFlex.Controls.Add(this.label3);
            this.panelPsnFlex.Controls.Add(this.label15);
            this.panelPsnFlex.Controls.Add(this.label16);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(714, 250);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(651, 223);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 8;
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.UseVisualStyleBackColor = true;
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            // 
            // txtSelectedPsn
            // 
            this.txtSelectedPsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSelectedPsn.BackColor = System.Drawing.SystemColors.Window;
            this.txtSelectedPsn.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedPsn.Location = new System.Drawing.Point(182, 223);
            this.txtSelectedPsn.Name = "txtSelectedPsn";
            this.txtSelectedPsn.ReadOnly = true;
            this.txtSelectedPsn.Size = new System.Drawing.Size(80, 21);
            this.txtSelectedPsn.TabIndex = 7;
            this.txtSelectedPsn.TabStop = false;
            this.txtSelectedPsn.Text = "0";
            this.txtSelectedPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCountPsn.BackColor = System.Drawing.SystemColors.Window;
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(25, 223);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.Size = new System.Drawing.Size(80, 21);
            this.txtCountPsn.TabIndex = 7;
            this.txtCountPsn.TabStop = false;
            this.txtCountPsn.Text = "0";
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridPsn.AutoGenerateColumns = false;
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(708, 214);
            this.c1FlexGridPsn.StyleInfo = resources.GetString("c1FlexGridPsn.StyleInfo");
            this.c1FlexGridPsn.TabIndex = 6;
            this.c1FlexGridPsn.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridPsn_AfterEdit);
            this.c1FlexGridPsn.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridPsn_CellChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(268, 227);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "条";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(105, 227);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 12);
            this.label15.TabIndex = 5;
            this.label15.Text = "条记录,选中";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(8, 227);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "共";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NewInsuredDataExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 531);
            this.Controls.Add(this.tabCtlInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpCorp);
            this.Name = "NewInsuredDataExportForm";
            this.Text = "个人新参保信息报盘";
            this.Load += new System.EventHandler(this.NewInsuredDataExportForm_Load);
            this.grpCorp.ResumeLayout(false);
            this.grpCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).EndInit();
            this.panelBtn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.tabCtlInfo.ResumeLayout(false);
            this.tabCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            this.panelCorpFlex.PerformLayout();
            this.tabPsn.ResumeLayout(false);
            this.panelPsnFlex.ResumeLayout(false);
            this.panelPsnFlex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
