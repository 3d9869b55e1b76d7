/*
 * Records outpatient treatment bills that one insured person ran up at out-of-town hospitals, and
 * turns them into hand-reimbursement approval tables. Query checks the ID card number, loads the
 * person through ExchangeFacade.GetPersonByIdCard, keeps the unit and person keys in sCorpSN and
 * sPsnSN, and lists that person's bills; picking a grid row copies it into the input fields and
 * sets sExchangeSN. opStatus drives a small state machine: New and Edit switch the form into input
 * mode and turn their own button into Cancel, Save sends one ExchangeInfo row to
 * AddOrUpdateExchangeInfo, and each successful change reloads the list. Generating the approval
 * table groups the bills by hospital and out-of-town type, asks ConfirmApproveTableForm for
 * confirmation, saves and can print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 门诊诊疗费用录入：按公民身份号码查询人员，录入、修改、删除其在外埠医疗机构发生的门诊诊疗费用单据，并生成手工报销审核表
    /// </summary>
    public class DiagnosisAndTreatExchangeInfoInputForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();

        //医疗类别：普通门诊；数据来源：门诊诊疗
        private readonly string medicalType = ((int)HandCraftTypeEnum.Normal).ToString();
        private readonly string dataSource = ((int)HandCraftDataSource.Treat).ToString();

        /// <summary>
        /// opNone means browsing; opAddNew and opEdit mean input mode, in which grid selection
        /// changes no longer overwrite the fields.
        /// </summary>
        private enumOpStatus opStatus = enumOpStatus.opNone;
        private string sCorpSN = "";        //单位顺序号
        private string sPsnSN = "";         //个人顺序号
        /// <summary>
        /// Key of the bill shown in the fields; ClearExchangeInfoData empties it, so a new bill is
        /// saved with an empty SN.
        /// </summary>
        private string sExchangeSN = "";    //交易顺序号
        /// <summary>
        /// Filled in Load; DictionaryName reads it, so a query only works after the form has
        /// loaded.
        /// </summary>
        private DataSet dsDic;              //性别、医疗参保人员类别字典

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpPerson, grpInput;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10;
        private TextBox txtIDCard, txtName, txtSex, txtMedPsnType;
        private TextBox txtDanJuHao, txtBillCount, txtSum;
        private C1Combo cboHospital, cboOtherCitiesType;
        private C1DateEdit txtOccurDate;
        private Button cmdQuery, cmdNew, cmdEdit, cmdSave, cmdDelete, cmdClear, cmdGenApproveTab, cmdExit;
        private C1FlexGrid grdExchangeInfo;

        /// <summary>
        /// 其他窗体打开本窗体时传入的公民身份号码，由CallQuery查询
        /// </summary>
        public string sIDCard { get; set; }

        /// <summary>
        /// 查询sIDCard所指人员的门诊诊疗费用
        /// </summary>
        public void CallQuery()
        {
            // Runs the same handler as the button, with all its checks; call it after the form has
            // loaded, because the handler reads dsDic.
            this.txtIDCard.Text = sIDCard;
            this.cmdQuery_Click(null, null);
        }

        public DiagnosisAndTreatExchangeInfoInputForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.grpPerson = new GroupBox();
            this.grpInput = new GroupBox();
            this.cboHospital = new C1Combo();
            this.txtOccurDate = new C1DateEdit();
            this.grdExchangeInfo = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.SuspendLayout();

            // 
            // grpPerson: 人员信息
            // 
            this.grpPerson.Text = "人员信息";
            this.grpPerson.Dock = DockStyle.Top;
            this.grpPerson.Height = 85;
            this.txtIDCard = FormLayout.AddTextBox(this.grpPerson, out this.label1, "公民身份号码", 0, 0);
            this.txtName = FormLayout.AddTextBox(this.grpPerson, out this.label2, "姓名", 1, 0);
            this.txtSex = FormLayout.AddTextBox(this.grpPerson, out this.label3, "性别", 2, 0);
            this.txtMedPsnType = FormLayout.AddTextBox(this.grpPerson, out this.label4, "医疗参保人员类别", 0, 1);
            this.txtName.ReadOnly = true;
            this.txtSex.ReadOnly = true;
            this.txtMedPsnType.ReadOnly = true;
            this.cmdQuery = FormLayout.AddButton(this.grpPerson, "查询[&Q]", 820, 18);
            this.cmdClear = FormLayout.AddButton(this.grpPerson, "清屏[&C]", 920, 18);

            // 
            // grpInput: 费用单据
            // 
            this.grpInput.Text = "费用单据";
            this.grpInput.Dock = DockStyle.Top;
            this.grpInput.Height = 115;
            this.cboHospital.Size = new Size(250, 21);
            this.cboHospital.ColumnHeaders = false;
            this.cboHospital.ExtendRightColumn = true;
            FormLayout.AddField(this.grpInput, out this.label5, "外埠医疗机构", this.cboHospital, 0, 0);
            this.cboOtherCitiesType = FormLayout.AddCombo(this.grpInput, out this.label10, "外埠类别", 2, 1);
            this.txtDanJuHao = FormLayout.AddTextBox(this.grpInput, out this.label6, "单据号", 0, 1);
            this.txtOccurDate.Size = new Size(140, 21);
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.FormatType = FormatTypeEnum.CustomFormat;
            FormLayout.AddField(this.grpInput, out this.label7, "费用发生日期", this.txtOccurDate, 1, 1);
            this.txtBillCount = FormLayout.AddTextBox(this.grpInput, out this.label8, "单据张数", 0, 2);
            this.txtSum = FormLayout.AddTextBox(this.grpInput, out this.label9, "费用总金额", 1, 2);
            this.cmdNew = FormLayout.AddButton(this.grpInput, "新增[&N]", 820, 18);
            this.cmdEdit = FormLayout.AddButton(this.grpInput, "编辑[&E]", 920, 18);
            this.cmdSave = FormLayout.AddButton(this.grpInput, "保存[&S]", 820, 50);
            this.cmdDelete = FormLayout.AddButton(this.grpInput, "删除[&D]", 920, 50);
            this.cmdGenApproveTab = FormLayout.AddButton(this.grpInput, "生成审核表[&G]", 820, 82);
            this.cmdExit = FormLayout.AddButton(this.grpInput, "退出[&X]", 920, 82);

            // 
            // grdExchangeInfo: 费用单据列表
            // 
            this.grdExchangeInfo.Dock = DockStyle.Fill;
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.AllowEditing = true;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdExchangeInfo.ColumnInfo = "12,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"SN\";Caption:\"交易流水号\";Visible:False;}\t3{Name:\"Medi_Org_Code\";Caption:\"医疗机构代码\";Visible:False;}\t"
                + "4{Name:\"Medi_Org\";Caption:\"定点医疗机构\";Width:180;AllowEditing:False;}\t5{Name:\"Charge_No\";Caption:\"单据号\";Width:120;AllowEditing:False;}\t"
                + "6{Name:\"Fee_Date\";Caption:\"费用发生日期\";AllowEditing:False;}\t7{Name:\"Bill_Count\";Caption:\"单据张数\";AllowEditing:False;}\t"
                + "8{Name:\"Fee_Amnt\";Caption:\"费用总金额\";AllowEditing:False;}\t9{Name:\"Medical_Type\";Caption:\"医疗类别\";AllowEditing:False;}\t"
                + "10{Name:\"Other_City_Type\";Caption:\"外埠类别\";AllowEditing:False;}\t11{Name:\"Other_City_Type_Code\";Caption:\"外埠类别代码\";Visible:False;}\t";
            this.grdExchangeInfo.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.DiagnosisAndTreatExchangeInfoInputForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdClear.Click += new EventHandler(this.cmdClear_Click);
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            this.cmdEdit.Click += new EventHandler(this.cmdEdit_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdGenApproveTab.Click += new EventHandler(this.cmdGenApproveTab_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.grdExchangeInfo.SelChange += new EventHandler(this.grdExchangeInfo_SelChange);

            // 
            // DiagnosisAndTreatExchangeInfoInputForm
            // 
            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.grdExchangeInfo);
            this.Controls.Add(this.grpInput);
            this.Controls.Add(this.grpPerson);
            this.Name = "DiagnosisAndTreatExchangeInfoInputForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "门诊诊疗费用录入";
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void DiagnosisAndTreatExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            try
            {
                // One call returns the three dictionaries as tables named after them.
                dsDic = exchangeFacade.GetDictionaryExtension("D_Sex,D_MEDPSNTYPE,D_Other_Cities_Type");
                //有效的外埠医疗机构
                ControlCommon.BindingDataTableToComboBox(exchangeFacade.GetWaiBuHospitals("1").Tables[0], cboHospital, "NAME", "MI_CODE");
                ControlCommon.BindingDataTableToComboBox(dsDic.Tables["D_Other_Cities_Type"], cboOtherCitiesType, "NAME", "CODE");
                this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
                // Inputs and every person-dependent button stay disabled until a person is found.
                ChangeInputStatus(false);
                SetButtons(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 查询
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            string sIdCard18 = "";
            string sErrMsg = "";
            string sInputIDCard = txtIDCard.Text.Trim();
            if (string.IsNullOrEmpty(sInputIDCard))
            {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtIDCard.Focus();
                return;
            }
            // More than 18 characters is rejected before any format check.
            if (sInputIDCard.Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // A number passes if it is a foreign ID or a valid citizen ID, and in both cases it
            // must also pass IsAllNormalLetter.
            if ((!DataVerify.IsForeignIdCard(sInputIDCard) && !DataVerify.VerifyIdCardNo(sInputIDCard, out sIdCard18, out sErrMsg))
                || !DataVerify.IsAllNormalLetter(sInputIDCard))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // The lookup uses the number exactly as typed, trimmed.
                DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
                waitWindow.Hide();
                // Only the first returned row is used.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
                DataRow drPerson = ds.Tables[0].Rows[0];
                // STATUS "0" blocks the person, and the keys and fields from the previous person
                // stay as they were.
                if (Convert.ToString(drPerson["STATUS"]).Equals("0"))
                {
                    MessageBox.Show(this, "公民身份号码为" + sInputIDCard + "的人员" + drPerson["PSN_NAME"] + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
                sCorpSN = Convert.ToString(drPerson["CORPSN"]);
                sPsnSN = Convert.ToString(drPerson["PSNSN"]);
                txtName.Text = Convert.ToString(drPerson["PSN_NAME"]);
                // Codes missing from the dictionary are shown as the raw code.
                txtSex.Text = DictionaryName("D_Sex", drPerson["SEX"]);
                txtMedPsnType.Text = DictionaryName("D_MEDPSNTYPE", drPerson["MEDPSNTYPE"]);

                // The list is loaded before opStatus is reset, so a query run during input mode
                // leaves the fields untouched until the reset and the next selection.
                QueryAndDisplayExchangeInfo();
                opStatus = enumOpStatus.opNone;
                ChangeInputStatus(false);
                SetButtons(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private string DictionaryName(string dicName, object code)
        {
            // Quotes are doubled for the Select literal, so code O'1 becomes 'O''1'; with no match
            // the raw code is returned, and a null code becomes "".
            DataRow[] rows = dsDic.Tables[dicName].Select("CODE = '" + Convert.ToString(code).Replace("'", "''") + "'");
            return rows.Length > 0 ? Convert.ToString(rows[0]["NAME"]) : Convert.ToString(code);
        }

        /// <summary>
        /// 显示人员未生成审核表的上传费用单据
        /// </summary>
        private void QueryAndDisplayExchangeInfo()
        {
            // The handler is detached during filling, so SelChange, which parses Fee_Date, only
            // ever sees the converted display values.
            this.grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
            DataSet ds = exchangeFacade.GetExchangeInfo(sPsnSN, medicalType, dataSource);
            ControlCommon.FillGrid(this.grdExchangeInfo, ds.Tables[0]);
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                // Converts the stored date to display form; SelChange parses it back with the
                // invariant culture.
                this.grdExchangeInfo[i, "Fee_Date"] = DataConvert.GetDisplayDatetimeEx(this.grdExchangeInfo[i, "Fee_Date"]);
            }
            this.grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
            if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
            {
                // Selecting the first row programmatically and calling the handler directly fills
                // the fields even while the handler is detached or the row was already selected.
                this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
                grdExchangeInfo_SelChange(null, null);
            }
            else
            {
                // With no bills, the fields and sExchangeSN are cleared.
                ClearExchangeInfoData();
            }
        }

        //交易信息选中发生变化时，显示相应单据信息
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            int iRow = this.grdExchangeInfo.Row;
            // Ignored in input mode and on the header row, so typed values are kept.
            if (opStatus != enumOpStatus.opNone || iRow < this.grdExchangeInfo.Rows.Fixed)
                return;
            sExchangeSN = Convert.ToString(this.grdExchangeInfo[iRow, "SN"]);
            cboHospital.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRow, "Medi_Org_Code"]);
            cboOtherCitiesType.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRow, "Other_City_Type_Code"]);
            txtDanJuHao.Text = Convert.ToString(this.grdExchangeInfo[iRow, "Charge_No"]);
            txtOccurDate.Value = DateTime.Parse(Convert.ToString(this.grdExchangeInfo[iRow, "Fee_Date"]), CultureInfo.InvariantCulture);
            txtBillCount.Text = Convert.ToString(this.grdExchangeInfo[iRow, "Bill_Count"]);
            // The amount is shown with two decimals.
            txtSum.Text = Convert.ToDecimal(this.grdExchangeInfo[iRow, "Fee_Amnt"]).ToString("0.00");
        }
        #endregion

        #region 界面状态
        /// <summary>
        /// flag true means input mode: fields and Save enabled, grid and Query disabled, so the
        /// person and the selected bill cannot change during an edit.
        /// </summary>
        private void ChangeInputStatus(bool flag)
        {
            cboHospital.Enabled = flag;
            cboOtherCitiesType.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtBillCount.Enabled = flag;
            txtSum.Enabled = flag;
            cmdSave.Enabled = flag;
            grdExchangeInfo.Enabled = !flag;
            cmdQuery.Enabled = !flag;
        }

        /// <summary>
        /// Enabled only while a person is loaded.
        /// </summary>
        private void SetButtons(bool hasPerson)
        {
            cmdNew.Enabled = hasPerson;
            cmdEdit.Enabled = hasPerson;
            cmdDelete.Enabled = hasPerson;
            cmdGenApproveTab.Enabled = hasPerson;
        }

        private void ClearExchangeInfoData()
        {
            sExchangeSN = "";
            cboHospital.SelectedIndex = -1;
            cboOtherCitiesType.SelectedIndex = -1;
            txtDanJuHao.Text = "";
            txtOccurDate.Value = DBNull.Value;
            // A new bill defaults to count 1 and amount 0.00; Save rejects 0.00, so an amount must
            // be typed.
            txtBillCount.Text = "1";
            txtSum.Text = "0.00";
        }

        #endregion

        #region 新增、编辑、保存、删除
        private void cmdNew_Click(object sender, EventArgs e)
        {
            // The button toggles: a second click while adding cancels.
            if (opStatus == enumOpStatus.opAddNew)
            {
                //取消新增
                opStatus = enumOpStatus.opNone;
                cmdNew.Text = "新增[&N]";
                cmdEdit.Enabled = true;
                ChangeInputStatus(false);
                // opStatus was reset above, so the reload's SelChange call can refill the fields
                // from the first row.
                QueryAndDisplayExchangeInfo();
                return;
            }
            opStatus = enumOpStatus.opAddNew;
            cmdNew.Text = "取消[&C]";
            // Edit is locked while adding, just as New is locked while editing.
            cmdEdit.Enabled = false;
            ChangeInputStatus(true);
            ClearExchangeInfoData();
            // Set after ClearExchangeInfoData, which empties the date.
            txtOccurDate.Value = DateTime.Today;
            txtDanJuHao.Focus();
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (opStatus == enumOpStatus.opEdit)
            {
                //取消编辑
                opStatus = enumOpStatus.opNone;
                cmdEdit.Text = "编辑[&E]";
                cmdNew.Enabled = true;
                ChangeInputStatus(false);
                // Cancelling restores the fields from the current grid row, discarding the edits.
                grdExchangeInfo_SelChange(null, null);
                return;
            }
            // Editing needs a selected bill; an empty list leaves sExchangeSN empty.
            if (sExchangeSN.Length == 0)
            {
                MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            opStatus = enumOpStatus.opEdit;
            cmdEdit.Text = "取消[&C]";
            cmdNew.Enabled = false;
            ChangeInputStatus(true);
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            decimal billCount, sum;
            if (this.cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择外埠医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboHospital.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
            {
                MessageBox.Show(this, "单据号不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtDanJuHao.Focus();
                return;
            }
            // The number is checked through the facade, together with the current sExchangeSN,
            // which is empty when adding.
            if (this.exchangeFacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
            {
                MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtDanJuHao);
                return;
            }
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOccurDate.Focus();
                return;
            }
            // Today is allowed; only later dates are refused.
            if (Convert.ToDateTime(this.txtOccurDate.Value) > DateTime.Today)
            {
                MessageBox.Show(this, "费用发生日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOccurDate.Focus();
                return;
            }
            // Parsed as decimal and must be above zero, so "1.5" passes while "0" or "abc" does
            // not.
            if (!decimal.TryParse(this.txtBillCount.Text.Trim(), out billCount) || billCount <= 0)
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }
            if (!decimal.TryParse(this.txtSum.Text.Trim(), out sum))
            {
                MessageBox.Show(this, "费用金额必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtSum);
                return;
            }
            // Zero and negative amounts are both refused.
            if (sum <= 0)
            {
                MessageBox.Show(this, "费用总金额为零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtSum);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                ExchangeInfo info = new ExchangeInfo();
                // The setters run between setNewRow and addNewRow, and the table is read only
                // after addNewRow.
                info.setNewRow();
                info.setSN(sExchangeSN);
                info.setDECLARE_CORP(sCorpSN);
                info.setPSNSN(sPsnSN);
                info.setMEDICAL_TYPE(medicalType);
                // Every bill saved here gets AREA_FLAG "2".
                info.setAREA_FLAG("2");
                //未选择外埠类别时记为"0"
                info.setOTHER_CITY_TYPE(this.cboOtherCitiesType.SelectedIndex >= 0 ? this.cboOtherCitiesType.SelectedValue.ToString() : "0");
                info.setMEDI_ORG(this.cboHospital.SelectedValue.ToString());
                info.setCHARGE_NO(this.txtDanJuHao.Text.Trim());
                // The date is stored as yyyyMMdd, and count and amount use invariant formatting,
                // so the decimal separator is always '.'.
                info.setFEE_DATE(Convert.ToDateTime(this.txtOccurDate.Value).ToString("yyyyMMdd"));
                info.setBILL_COUNT(billCount.ToString(CultureInfo.InvariantCulture));
                info.setFEE_AMNT(sum.ToString(CultureInfo.InvariantCulture));
                info.setOPERATOR(OperatorInfo.OperatorId);
                info.setDataSource(dataSource);
                info.setWaiGouFlag("0");
                info.addNewRow();
                DataSet dsInfo = new DataSet();
                dsInfo.Locale = CultureInfo.InvariantCulture;
                dsInfo.Tables.Add(info.getDataTable());

                string errorMsg;
                exchangeFacade.AddOrUpdateExchangeInfo(dsInfo, out errorMsg);
                waitWindow.Hide();
                // Failure is reported through errorMsg; a non-empty message keeps the form in
                // input mode so the entry can be corrected.
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    MessageBox.Show(this, errorMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                opStatus = enumOpStatus.opNone;
                cmdNew.Text = "新增[&N]";
                cmdEdit.Text = "编辑[&E]";
                ChangeInputStatus(false);
                SetButtons(true);
                // Reloading also refills the fields from the first row now that opStatus is
                // opNone.
                QueryAndDisplayExchangeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Deletion uses the ticked SEL boxes, not the highlighted row.
            List<string> selectedRows = ControlCommon.GetSelectKeyValueList("SEL", "SN", this.grdExchangeInfo);
            if (selectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                exchangeFacade.DeleteExchangeInfo(selectedRows.ToArray());
                MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // If no bills remain, the reload clears the fields and sExchangeSN.
                QueryAndDisplayExchangeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            opStatus = enumOpStatus.opNone;
            cmdNew.Text = "新增[&N]";
            cmdEdit.Text = "编辑[&E]";
            // Person keys are cleared too, and the person-dependent buttons stay disabled until
            // the next query.
            sCorpSN = "";
            sPsnSN = "";
            txtIDCard.Text = "";
            txtName.Text = "";
            txtSex.Text = "";
            txtMedPsnType.Text = "";
            ClearExchangeInfoData();
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
            ChangeInputStatus(false);
            SetButtons(false);
            txtIDCard.Focus();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 生成审核表
        private void cmdGenApproveTab_Click(object sender, EventArgs e)
        {
            // Only checks that the grid has rows; the bills that are grouped come from
            // MakeTreatApproveInfo, not from the grid.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报销审核表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show(this, "生成审核表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            try
            {
                DataTable dtApprove = null;
                // The bill rows come back in ds and the approval table through the ref parameter;
                // AddApproveRow adds to that table.
                DataSet ds = exchangeFacade.MakeTreatApproveInfo(sPsnSN, sCorpSN, ref dtApprove);
                //每个外埠医疗机构、外埠类别一张审核表
                foreach (IGrouping<string, DataRow> group in ds.Tables[0].Rows.Cast<DataRow>()
                    .GroupBy(r => Convert.ToString(r["MEDI_ORG_CODE"]) + "|" + Convert.ToString(r["OTHER_CITY_TYPE_CODE"])))
                {
                    // The key joins hospital code and type, such as "H1|2"; three bills at H1 with
                    // type 2 and one at H2 with type 2 give two approval rows.
                    AddApproveRow(dtApprove, group.ToArray());
                }
                ConfirmApproveTableForm confirmForm = new ConfirmApproveTableForm(medicalType) { ApproveTable = dtApprove };
                // Nothing is saved unless the dialog returns OK; the list is reloaded either way.
                if (confirmForm.ShowDialog() == DialogResult.OK)
                {
                    exchangeFacade.AddInHospitalApprove(OperatorInfo.OperatorId, dtApprove);
                    if (MessageBox.Show(this, "手工报销审核表生成完毕! 共生成了" + dtApprove.Rows.Count + "张审核表，是否打印？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        PrintCommonForm print = new PrintCommonForm();
                        // The report template is loaded from the Template folder under the
                        // application start-up directory.
                        print.Report.Load(Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE.xml", "HAND_APPROVE_TABLE");
                        print.Report.DataSource.Recordset = dtApprove;
                        print.PrintPreview.Document = print.Report.Document;
                        print.Show();
                    }
                }
                QueryAndDisplayExchangeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 由同一医疗机构、外埠类别的单据生成一行审核表：单据张数、金额合计，日期取最早、最晚的费用发生日期
        /// </summary>
        private void AddApproveRow(DataTable dtApprove, DataRow[] rows)
        {
            // GroupBy never yields an empty group, so rows[0] always exists.
            DataRow first = rows[0];
            DataRow newRow = dtApprove.NewRow();
            string idCard = Convert.ToString(first["IDCARD"]);
            string sex = Convert.ToString(first["SEX"]);
            int age = 0;
            string sIdCard18, sErrMsg;
            // A valid ID card gives sex and age from the number; otherwise age comes from BIRTH
            // when present, and else age stays 0 with sex taken from the SEX column.
            if (DataVerify.VerifyIdCardNo(idCard, out sIdCard18, out sErrMsg))
            {
                BussinessLogicCommon.GetSexAndAgeFromIDCard(idCard, ref sex, ref age);
            }
            else if (!string.IsNullOrEmpty(Convert.ToString(first["BIRTH"])))
            {
                BussinessLogicCommon.GetAgeFromBirth(Convert.ToString(first["BIRTH"]), ref age);
            }
            // The dates are compared as strings, which matches date order for fixed-width yyyyMMdd
            // values such as those cmdSave stores.
            string startDate = rows.Min(r => Convert.ToString(r["FEE_DATE"]));
            string endDate = rows.Max(r => Convert.ToString(r["FEE_DATE"]));

            // SN is taken from the group's last row and ALLExchangeSN lists every bill, so SNs 5,
            // 7 and 9 give SN 9 and "5,7,9".
            newRow["SN"] = rows[rows.Length - 1]["SN"];
            newRow["ALLExchangeSN"] = string.Join(",", rows.Select(r => Convert.ToString(r["SN"])));
            newRow["PsnSN"] = Convert.ToDecimal(sPsnSN);
            newRow["IDCard"] = idCard;
            newRow["Psn_Name"] = first["PSN_NAME"];
            newRow["Sex"] = sex;
            newRow["Age"] = age;
            newRow["MedPsnType"] = first["MEDPSNTYPE"];
            newRow["CorpSN"] = Convert.ToDecimal(sCorpSN);
            newRow["SSN"] = first["SSN"];
            newRow["Corp_Name"] = first["CORP_NAME"];
            newRow["Link_Man"] = first["LINKMAN"];
            newRow["Link_Tel"] = first["LINKTEL"];
            newRow["Medi_Org"] = first["MEDI_ORG_CODE"];
            newRow["Medi_Org_Name"] = first["MEDI_ORG_NAME"];
            newRow["Medical_Type_Code"] = first["MEDICAL_TYPE_CODE"];
            newRow["Medical_Type_Name"] = first["MEDICAL_TYPE_NAME"];
            newRow["Area_Flag"] = first["AREA_FLAG_CODE"];
            newRow["Area_Flag_Name"] = first["AREA_FLAG_NAME"];
            newRow["Other_Cities_Type_Code"] = first["OTHER_CITY_TYPE_CODE"];
            newRow["Other_Cities_Type_Name"] = first["OTHER_CITY_TYPE_NAME"];
            // The diagnosis and ordinary-outpatient periods both span the earliest to latest fee
            // date.
            newRow["Diag_Start_Date"] = DataConvert.GetDisplayDatetimeEx(startDate);
            newRow["Diag_End_Date"] = DataConvert.GetDisplayDatetimeEx(endDate);
            newRow["Putong_Start_Date"] = DataConvert.GetDisplayDatetimeEx(startDate);
            newRow["Putong_End_Date"] = DataConvert.GetDisplayDatetimeEx(endDate);
            // Counts and amounts are summed, so bills of 1 and 2 sheets at 100.50 and 20.00 give 3
            // and 120.50.
            newRow["Bill_Count"] = rows.Sum(r => Convert.ToDecimal(r["BILL_COUNT"]));
            newRow["Summary"] = rows.Sum(r => Convert.ToDecimal(r["FEE_AMNT"]));
            newRow["DataSource"] = dataSource;
            newRow["WAIGOUFLAG"] = "0";
            dtApprove.Rows.Add(newRow);
        }
        #endregion
    }
}
