/*
 * Holds the state and controls of a Windows Forms window for changing a person's basic
 * information. Its fields include datasets and data views for lookup lists, facade objects for
 * data access, and strings for the identifiers of the selected change record, person, company and
 * department. The constructor first lets InitializeComponent build the designer controls, then
 * gives the department picker a tree-view drop-down. Dispose releases the designer component
 * container and then defers to the base form.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 个人基本信息变更窗口
    /// </summary>
    public partial class ModiPsnInfoForm : System.Windows.Forms.Form
    {
        #region 字段定义

        /// <summary>
        /// dsHospital, dsAllPerson and dsPerson have no initializer, so they stay null until
        /// assigned; code reading them must not assume a loaded dataset.
        /// </summary>
        System.Data.DataSet dsHospital;
        CorpInfo corpInfo;
        private System.Data.DataSet dsAllPerson;
        private System.Data.DataSet dsPerson;
        /// <summary>
        /// Each DataView is created empty along with the form, so these fields are never null;
        /// until a Table is assigned a view has no rows, so a combo bound to it shows an empty list
        /// rather than throwing.
        /// </summary>
        DataView dvHosp_1 = new DataView();
        DataView dvHosp_2 = new DataView();
        DataView dvHosp_3 = new DataView();
        DataView dvHosp_4 = new DataView();
        DataView dvFeePsnType = new DataView();
        DataView dvMedPsnType = new DataView();
        DataView dvResidentDistrict = new DataView();
        DataView dvResident = new DataView();
        DataView dvMedicalSubsidy = new DataView();
        DataView dvFeeMan = new DataView();
        DataView dvFeeMethod = new DataView();
        DataView dvSex = new DataView();
        DataView dvKinfolksSex = new DataView();
        DataView dvLXBS = new DataView();
        DataView dvOutsideStudentSign = new DataView();
        DataView dvSpecialMedPsnSign = new DataView();
        /// <summary>
        /// The identifier strings start as empty rather than null, so comparisons and concatenation
        /// on them work before any company or person has been picked.
        /// </summary>
        private string psnChgSN = "";
        private string psnSN = "";
        private string corpSN = "";
        private string deptId = "";
        /// <summary>
        /// Field initializers run before the constructor body, so these helpers already exist when
        /// InitializeComponent runs and can be used from any event it wires up.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private ControlMessageBox msgBox = new ControlMessageBox();
        private PersonFacade pf = new PersonFacade();
        private CommonFacade commonFacade = new CommonFacade();

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCorpType;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.GroupBox groupBox3;

        private C1.Win.C1FlexGrid.C1FlexGrid gridPsnList;
        private System.Windows.Forms.TextBox txtDept;
        private System.Windows.Forms.TextBox txtQueryName;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtQueryIdCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdSave;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1List.C1Combo cboSex;
        private C1.Win.C1List.C1Combo cboMedicalSubsidy;
        private C1.Win.C1List.C1Combo cboResidentProvince;
        private System.Windows.Forms.TextBox txtDeductCreditCardNo;
        private C1.Win.C1List.C1Combo cboDeductMode;
        private C1.Win.C1List.C1Combo cboFeeMan;
        private C1.Win.C1List.C1Combo cboKinfolksRelation;
        private C1.Win.C1List.C1Combo cboKinfolksSex;
        private System.Windows.Forms.TextBox txtKinfolksZipCode;
        private System.Windows.Forms.TextBox txtKinfolksAddr;
        private System.Windows.Forms.TextBox txtKinfolksTel;
        private System.Windows.Forms.TextBox txtKinfolksIDCard;
        private System.Windows.Forms.TextBox txtKinfolksName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label hosp2Label;
        private System.Windows.Forms.Label lblHosp_1;
        private System.Windows.Forms.Label lblResidentProvince;
        private System.Windows.Forms.Label lblMedPsnType;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label hosp3Label;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblFeePsnType;
        private DateTimeEditControl txtBirth;
        private C1.Win.C1List.C1Combo cboMedPsnType;
        private System.Windows.Forms.Label lblFeeMan;
        private System.Windows.Forms.Label lblResidentDistrict;
        private System.Windows.Forms.TextBox txtIdCard;
        private System.Windows.Forms.Label label15;
        private C1.Win.C1List.C1Combo cboResidentType;
        private C1.Win.C1List.C1Combo cboHosp_3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblNation;
        private C1.Win.C1List.C1Combo cboResidentDistrict;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblResidentType;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label21;
        private C1.Win.C1List.C1Combo cboNation;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtResidentAddr;
        private System.Windows.Forms.Label lblHomePlace;
        private C1.Win.C1List.C1Combo cboHosp_1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblBirth;
        private C1.Win.C1List.C1Combo cboHosp_2;
        private System.Windows.Forms.TextBox txtHomePlace;
        private C1.Win.C1Input.C1DropDownControl cboDept;
        /// <summary>
        /// Unlike the other controls this one is built by the constructor, not by
        /// InitializeComponent, and is handed to cboDept as its drop-down content.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.TreeViewComboBox.DropDownTreeViewForm treeViewForm;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFeeMethod;
        private System.Windows.Forms.Label lblResident;
        private C1.Win.C1List.C1Combo cboResident;
        private System.Windows.Forms.Label lblLSBS;
        private C1.Win.C1List.C1Combo cboLSBS;
        private System.Windows.Forms.Label label28;
        private C1.Win.C1List.C1Combo cboJoinMethod;
        private System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1List.C1Combo cboHosp_4;
        private System.Windows.Forms.TextBox txtKINFOLKSMOBILE;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1List.C1Combo cboKINFOLKSCARDTYPE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkFLAG90DAY;
        private C1.Win.C1List.C1Combo cboDEPUTYBANK;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label40;
        private C1.Win.C1Input.C1TextBox txtDEPUTYBANKACCOUNT;
        private System.Windows.Forms.ComboBox cboFeePsnType;
        private System.Windows.Forms.ComboBox cboFeeMethod;

        /// <summary>
        /// These three fields default to false and empty strings, so before any record is loaded a
        /// comparison with them sees the "unset" values.
        /// </summary>
        bool oldFlag90Days = false; //入院未满90天
        private string oldFeePsntype = "";//存储原始 参保人员类型
        private string oldBirth = "";//存储原始 出生日期
        private System.Windows.Forms.CheckBox chkCurrentYearIns;
        private System.Windows.Forms.TextBox txtZJHM;
        private System.Windows.Forms.Label label14;
        private C1.Win.C1List.C1Combo cboZJLX;
        private C1.Win.C1List.C1Combo cboCountry;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;

        #endregion

        #region 窗体构造函数

        /// <summary>
        /// Construction order matters: controls first, then the department drop-down that depends
        /// on them.
        /// </summary>
        public ModiPsnInfoForm()
        {
            // Must stay first: cboDept has no field initializer, so the lines below depend on this
            // call having created it, and moving them above it would raise a
            // NullReferenceException.
            InitializeComponent();
            // A fresh tree-view form is built for each window instance, so two open windows never
            // share one department drop-down.
            treeViewForm = new Zalvovik.Zalrilin.DataCollection.TreeViewComboBox.DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // Detaches the shown text from the control's value, so the text can be set on its own,
            // for example to a department name while the value holds something else.
            cboDept.TextDetached = true;
        }

        #endregion

        #region 窗体加载

        /// <summary>
        /// Standard disposal pattern: disposing is true when called through Dispose() and false
        /// from the finalizer, where managed components must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null when no container-backed component was created, hence the
            // check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases, also when disposing is false, so the form releases
            // its own window resources whichever path reached here.
            base.Dispose(disposing);
        }
        #endregion
    }
}
