/*
 * Runs the data-collection application's MDI main window: a menu bar whose items each open a
 * business form as an MDI child, a toolbar that turns a 15-digit citizen ID number into an
 * 18-digit one, and a status bar. The static Instance method keeps one main window in a static
 * field and builds a new one once the old one is disposed. Menu handlers go through two
 * FormInstance overloads, which search MdiChildren for a matching child before creating one by
 * reflection. The three-argument overload also matches on the string value of a named property, so
 * one form type can have several windows. InitializeComponent, called from the constructor,
 * creates the controls, wires every Click handler and sets IsMdiContainer, all of which the
 * handlers rely on.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.MainForm
{
    /// <summary>
    /// 数据采集主窗口
    /// </summary>
    public class SjcjMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 用于标识当前Form的实例
        /// </summary>
        protected static SjcjMainForm dataCollectionForm;

        /// <summary>
        /// The constructor only builds the controls and does not register the window in the static
        /// field. Callers that want the single-window behaviour go through Instance instead of
        /// using new.
        /// </summary>
        public SjcjMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps one main window per process. A null or disposed instance is replaced by a new one.
        /// Otherwise the existing window is restored or brought to the front.
        /// </summary>
        public static void Instance(Form parentForm)
        {
            // Closing a shown, non-modal form disposes it while the static field still points at
            // it. Checking IsDisposed lets a closed window be replaced by a new one instead of
            // being shown again.
            if (dataCollectionForm == null || dataCollectionForm.IsDisposed)
            {
                dataCollectionForm = new SjcjMainForm();
                dataCollectionForm.Show();
                // A new window opens maximized. The minimized branch below restores an existing
                // window to Normal instead.
                dataCollectionForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // A minimized window is restored to Normal and shown. Any other window is only
                // activated, which brings it to the front.
                if (dataCollectionForm.WindowState == FormWindowState.Minimized)
                {
                    dataCollectionForm.WindowState = FormWindowState.Normal;
                    dataCollectionForm.Show();
                }
                else
                {
                    dataCollectionForm.Activate();
                }
            }
        }

        /// <summary>
        /// 页面打开：每种窗体只开一个MDI子窗口，已打开的还原并激活。
        /// </summary>
        private void FormInstance(Type type)
        {
            // The wait cursor is set inside try and reset in finally. The cursor is therefore
            // restored after the early return on a match and after a failed creation.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The loop stops at the first child of exactly this type and activates it, so each
                // form type opened this way has at most one MDI child. Because of the exact type
                // check, a subclass of the requested type does not count as a match.
                foreach (Form f in this.MdiChildren)
                {
                    if (f.GetType().Equals(type))
                    {
                        if (f.WindowState == FormWindowState.Minimized)
                        {
                            f.WindowState = FormWindowState.Normal;
                        }
                        f.Activate();
                        return;
                    }
                }

                // The form is created by the assembly and type names through the current
                // AppDomain, which uses the type's parameterless constructor. If construction or
                // the Form cast fails, the exception only reaches the console through the catch
                // below, and no message is shown to the user.
                Form f1 = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                // MdiParent is set before Show so the form opens inside this container and not as
                // a separate top-level window. Setting it requires IsMdiContainer to be true,
                // which InitializeComponent sets.
                f1.MdiParent = this;
                f1.Show();
            }
            catch (Exception cEx)
            {
                Console.WriteLine(cEx.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 页面实例化，传参数：同一种窗体按属性值各开一个MDI子窗口。
        /// </summary>
        private void FormInstance(Type type, string propertyName, string propertyValue)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A child counts as a match only when both its type and the string form of the
                // named property agree. For example, suppose an ImportLossPeeForm with FLAG "0" is
                // open and the user asks for FLAG "1". The type matches, "0" != "1", the loop
                // finds no other match, and a second ImportLossPeeForm opens. Asking for FLAG "0"
                // again would activate the first one.
                foreach (Form f in this.MdiChildren)
                {
                    if (f.GetType().Equals(type))
                    {
                        // The property is read by name through reflection, and its value is
                        // compared with propertyValue by ordinal string equality after ToString.
                        // If the name does not resolve, an exception is thrown and the catch shows
                        // the error box.
                        object value = type.InvokeMember(propertyName, BindingFlags.GetProperty, null, f, null);
                        if (value.ToString() == propertyValue)
                        {
                            if (f.WindowState == FormWindowState.Minimized)
                            {
                                f.WindowState = FormWindowState.Normal;
                            }
                            f.Activate();
                            return;
                        }
                    }
                }

                Form f1 = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                f1.MdiParent = this;
                // The property is set after MdiParent and before Show. The value is therefore in
                // place before the new form's Load event runs on its first Show. The value is
                // passed as a string, so the target property must accept one.
                type.InvokeMember(propertyName, BindingFlags.SetProperty, null, f1, new object[] { propertyValue });
                f1.Show();
            }
            catch (Exception cEx)
            {
                Console.WriteLine(cEx.Message);
                // Unlike the one-argument overload, a failure here also tells the user through a
                // message box, besides writing to the console.
                MessageBox.Show(this, "调用页面错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 文件>>退出
        /// </summary>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 身份证升位隐藏按钮
        /// </summary>
        private void hideToolStripButton_Click(object sender, EventArgs e)
        {
            // Hiding the toolbar from its own close button bypasses the menu item. Copying Visible
            // back to Checked keeps the View menu's check mark in step.
            transIdCardToolStrip.Hide();
            mnuViewIdCardTrans.Checked = transIdCardToolStrip.Visible;
        }

        /// <summary>
        /// 视图>>公民身份号码升位
        /// </summary>
        private void mnuViewIdCardTrans_Click(object sender, EventArgs e)
        {
            // The menu item uses CheckOnClick, so Checked has already been toggled when this
            // handler runs. The handler shows or hides the toolbar to match the new value.
            if (mnuViewIdCardTrans.Checked)
            {
                transIdCardToolStrip.Show();
                // The existing text is selected before focusing, so typing a new number replaces
                // the previous one.
                idCard15ToolStripTextBox.SelectAll();
                idCard15ToolStripTextBox.Focus();
            }
            else
            {
                transIdCardToolStrip.Hide();
            }
        }

        /// <summary>
        /// 升位按钮
        /// </summary>
        private void transToolStripButton_Click(object sender, EventArgs e)
        {
            string idCard, resultMsg;
            // The entered text goes to DataVerify.VerifyIdCardNo. On success, its idCard output
            // fills the read-only 18-digit box and is selected, ready to copy. On failure, its
            // resultMsg is shown and the output box is left unchanged.
            if (DataVerify.VerifyIdCardNo(idCard15ToolStripTextBox.Text, out idCard, out resultMsg))
            {
                idCard18ToolStripTextBox.Text = idCard;
                idCard18ToolStripTextBox.SelectAll();
                idCard18ToolStripTextBox.Focus();
            }
            else
            {
                MessageBox.Show(resultMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 视图>>状态栏
        /// </summary>
        private void mnuViewStatusBar_Click(object sender, EventArgs e)
        {
            // Visibility is flipped directly and Checked is never read. The check mark stays in
            // step only because Load starts both as true and CheckOnClick flips Checked on every
            // click.
            infoStatusStrip.Visible = !infoStatusStrip.Visible;
        }

        /// <summary>
        /// 基本资料核定>>单位资料录入
        /// </summary>
        private void mnuBasicInfoCorpInput_Click(object sender, EventArgs e)
        {
            // Like most menu handlers here, this opens its form through the one-argument overload,
            // so repeated clicks reuse the same child window.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.InputCorpInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>单位资料修改
        /// </summary>
        private void mnuBasicInfoCorpModify_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.ChangeCorpInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>企业补充医疗保险信息管理
        /// </summary>
        private void mnuBasicInfoCorpSup_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.InputCorpSupInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>公费医疗补充医疗保险单位资格认定变更
        /// </summary>
        private void mnuBasicInfoCorpOffi_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Corporation.CorpOffiQualificationAuthForm));
        }

        /// <summary>
        /// 基本资料核定>>预登记单位信息录入
        /// </summary>
        private void mnuBasicInfoPrereg_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.ManagePreregistrationCorpInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>个人资料录入
        /// </summary>
        private void mnuBasicInfoPsnInput_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Person.InputPersonInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>个人资料修改
        /// </summary>
        private void mnuBasicInfoPsnModify_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.ModifyPsnInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>个人资料变更
        /// </summary>
        private void mnuBasicInfoPsnChange_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Person.ModifyPsnInfo));
        }

        /// <summary>
        /// 基本资料核定>>异地安置备案
        /// </summary>
        private void mnuBasicInfoPsnOutHosp_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Person.NewOutHospForm));
        }

        /// <summary>
        /// 基本资料核定>>退休人员定点医疗机构变更
        /// </summary>
        private void mnuBasicInfoPsnHospChg_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit.RetireAppointedHosForm));
        }

        /// <summary>
        /// 基本资料核定>>移交社会化人员管理
        /// </summary>
        private void mnuBasicInfoTCWDY_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ManageTCWDYForm));
        }

        /// <summary>
        /// 基本资料核定>>供养人数据管理
        /// </summary>
        private void mnuBasicInfoPCPerson_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ManagePCPersonForm));
        }

        /// <summary>
        /// 基金收缴>>医疗月报生成
        /// </summary>
        private void mnuFundMedicalReport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.MedicalMonthReportForm));
        }

        /// <summary>
        /// 基金收缴>>三险月报生成
        /// </summary>
        private void mnuFundSixianReport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.SixianMonthReportForm));
        }

        /// <summary>
        /// 基金收缴>>欠费月补录
        /// </summary>
        private void mnuFundLateFee_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.ManageLateFeeDataForm));
        }

        /// <summary>
        /// 基金收缴>>农转非延迟补缴信息申报
        /// </summary>
        private void mnuFundTransPeasants_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.TransPeasantsCollectionForm));
        }

        /// <summary>
        /// 数据交换>>单位内数据导入
        /// </summary>
        private void mnuDataExchangeInnerImport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.InnerDataImportForm));
        }

        /// <summary>
        /// 数据交换>>单位内数据导出
        /// </summary>
        private void mnuDataExchangeInnerExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.InnerDataExportForm));
        }

        /// <summary>
        /// 数据交换>>三险基础数据导入
        /// </summary>
        private void mnuDataExchangeSXImport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.SXDataImportForm));
        }

        /// <summary>
        /// 数据交换>>欠费参数导入
        /// </summary>
        private void mnuDataExchangeLateFeeImport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.Import.ImportBaseTemplate));
        }

        /// <summary>
        /// 数据交换>>社会化移交人员导入
        /// </summary>
        private void mnuDataExchangeTCWDYImport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ImportTCWDYForm));
        }

        /// <summary>
        /// 数据交换>>支付失败回盘
        /// </summary>
        private void mnuDataExchangeLossPeeImport_Click(object sender, EventArgs e)
        {
            // Both this item and the next open ImportLossPeeForm, with FLAG "0" and "1"
            // respectively. The property match keeps them as two separate child windows.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ImportLossPeeForm), "FLAG", "0");
        }

        /// <summary>
        /// 数据交换>>不可支付回盘
        /// </summary>
        private void mnuDataExchangeNoPeeImport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ImportLossPeeForm), "FLAG", "1");
        }

        /// <summary>
        /// 数据交换>>信息报盘
        /// </summary>
        private void mnuDataExchangeExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange.DataExportForm));
        }

        /// <summary>
        /// 数据交换>>个人新参保信息报盘
        /// </summary>
        private void mnuDataExchangeNewInsuredExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange.NewInsuredDataExportForm));
        }

        /// <summary>
        /// 数据交换>>劳动合同备案批量采集报盘
        /// </summary>
        private void mnuDataExchangeLaborContract_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange.LaborContractForm));
        }

        /// <summary>
        /// 数据交换>>劳动合同备案Excel数据文件导出
        /// </summary>
        private void mnuDataExchangeLaborContractExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange.LaborContractExportForm));
        }

        /// <summary>
        /// 数据交换>>退役士兵待安置期补缴报盘
        /// </summary>
        private void mnuDataExchangeVeteransExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Veterans.VeteransExportForm));
        }

        /// <summary>
        /// 数据交换>>退休人员定点医疗机构变更报盘
        /// </summary>
        private void mnuDataExchangeRetireHospChgExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit.RetireHospChgExportForm));
        }

        /// <summary>
        /// 综合查询>>预登记单位信息查询
        /// </summary>
        private void mnuQueryPrereg_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.QueryPreregistrationCorpInfoForm));
        }

        /// <summary>
        /// 综合查询>>支付失败信息查询
        /// </summary>
        private void mnuQueryLossFee_Click(object sender, EventArgs e)
        {
            // As with the import pair above, QueryLossFeeForm is opened once per FLAG value. "0"
            // here and "1" in the next handler give two independent query windows.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.QueryLossFeeForm), "FLAG", "0");
        }

        /// <summary>
        /// 综合查询>>不可支付信息查询
        /// </summary>
        private void mnuQueryNoPee_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.QueryLossFeeForm), "FLAG", "1");
        }

        /// <summary>
        /// 综合查询>>手工报销审核单历史信息查询
        /// </summary>
        private void mnuQueryApproveHistory_Click(object sender, EventArgs e)
        {
            // The enum member is cast to its integer and passed as a string. Matching against open
            // windows compares that string with the ToString of the form's DataSource property.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryApproveTableHistoryForm), "DataSource", ((int)HandCraftDataSource.Input).ToString());
        }

        /// <summary>
        /// 综合查询>>查询历史报盘文件
        /// </summary>
        private void mnuQueryInfoFormFile_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.SGBX.Query.QueryInfoFormFileForm));
        }

        /// <summary>
        /// 系统管理>>公费医疗补充缴费比例
        /// </summary>
        private void mnuSysManOffiLateFeeRate_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.BizForm.ParameterSet.ParamOffiCorpLateFeeRateForm));
        }

        /// <summary>
        /// 帮助>>关于
        /// </summary>
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // The About box is created on every click and shown modally. It is not tracked as an
            // MDI child and does not go through FormInstance.
            new AboutBoxForm().ShowDialog();
        }

        /// <summary>
        /// 页面加载处理
        /// </summary>
        private void SjcjMainForm_Load(object sender, EventArgs e)
        {
            // The window title from the designer is replaced at load time by
            // AppVersionInfo.AppDescription.
            this.Text = AppVersionInfo.AppDescription;

            // The ID toolbar starts hidden and the status bar starts visible. Each menu check mark
            // is copied from the actual visibility, so both toggles begin in step with what is
            // shown.
            transIdCardToolStrip.Hide();
            mnuViewIdCardTrans.Checked = transIdCardToolStrip.Visible;

            infoStatusStrip.Visible = true;
            mnuViewStatusBar.Checked = infoStatusStrip.Visible;
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This is the standard designer disposal pattern: the components container is released
            // only on an explicit dispose and only when it exists, and then the base form cleans
            // up its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Holds designer-created components that need disposal. Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the eight top-level menus and their items, wires each item's Click to its
        /// handler, and lays out the ID toolbar and status bar. It also sets IsMdiContainer and
        /// MainMenuStrip. The 15-digit box is limited to 15 characters, and the 18-digit box is
        /// read-only and limited to 18.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewIdCardTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpSup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpOffi = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPrereg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBasicInfoPsnInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPsnModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPsnChange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBasicInfoPsnOutHosp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPsnHospChg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBasicInfoTCWDY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPCPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundMedicalReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundSixianReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFundLateFee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundTransPeasants = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFund = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeInnerImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeInnerExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataExchangeSXImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeLateFeeImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeTCWDYImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeLossPeeImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeNoPeeImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataExchangeExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeNewInsuredExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeLaborContract = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeLaborContractExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeVeteransExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeRetireHospChgExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryPrereg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryLossFee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryNoPee = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryApproveHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryInfoFormFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysManOffiLateFeeRate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysMan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.transIdCardToolStrip = new System.Windows.Forms.ToolStrip();
            this.idCard15ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.idCard15ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.transToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.idCard18ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.hideToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.infoStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mainMenuStrip.SuspendLayout();
            this.transIdCardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuBasicInfo,
            this.mnuFund,
            this.mnuDataExchange,
            this.mnuQuery,
            this.mnuSysMan,
            this.mnuHelp});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(899, 24);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Text = "退出";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "文件";
            // 
            // mnuViewIdCardTrans
            // 
            this.mnuViewIdCardTrans.CheckOnClick = true;
            this.mnuViewIdCardTrans.Name = "mnuViewIdCardTrans";
            this.mnuViewIdCardTrans.Text = "公民身份号码升位";
            this.mnuViewIdCardTrans.Click += new System.EventHandler(this.mnuViewIdCardTrans_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuViewStatusBar
            // 
            this.mnuViewStatusBar.CheckOnClick = true;
            this.mnuViewStatusBar.Name = "mnuViewStatusBar";
            this.mnuViewStatusBar.Text = "状态栏";
            this.mnuViewStatusBar.Click += new System.EventHandler(this.mnuViewStatusBar_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewIdCardTrans,
            this.toolStripSeparator1,
            this.mnuViewStatusBar});
            this.mnuView.Name = "mnuView";
            this.mnuView.Text = "视图";
            // 
            // mnuBasicInfoCorpInput
            // 
            this.mnuBasicInfoCorpInput.Name = "mnuBasicInfoCorpInput";
            this.mnuBasicInfoCorpInput.Text = "单位资料录入";
            this.mnuBasicInfoCorpInput.Click += new System.EventHandler(this.mnuBasicInfoCorpInput_Click);
            // 
            // mnuBasicInfoCorpModify
            // 
            this.mnuBasicInfoCorpModify.Name = "mnuBasicInfoCorpModify";
            this.mnuBasicInfoCorpModify.Text = "单位资料修改";
            this.mnuBasicInfoCorpModify.Click += new System.EventHandler(this.mnuBasicInfoCorpModify_Click);
            // 
            // mnuBasicInfoCorpSup
            // 
            this.mnuBasicInfoCorpSup.Name = "mnuBasicInfoCorpSup";
            this.mnuBasicInfoCorpSup.Text = "企业补充医疗保险信息管理";
            this.mnuBasicInfoCorpSup.Click += new System.EventHandler(this.mnuBasicInfoCorpSup_Click);
            // 
            // mnuBasicInfoCorpOffi
            // 
            this.mnuBasicInfoCorpOffi.Name = "mnuBasicInfoCorpOffi";
            this.mnuBasicInfoCorpOffi.Text = "公费医疗补充医疗保险单位资格认定变更";
            this.mnuBasicInfoCorpOffi.Click += new System.EventHandler(this.mnuBasicInfoCorpOffi_Click);
            // 
            // mnuBasicInfoPrereg
            // 
            this.mnuBasicInfoPrereg.Name = "mnuBasicInfoPrereg";
            this.mnuBasicInfoPrereg.Text = "预登记单位信息录入";
            this.mnuBasicInfoPrereg.Click += new System.EventHandler(this.mnuBasicInfoPrereg_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnuBasicInfoPsnInput
            // 
            this.mnuBasicInfoPsnInput.Name = "mnuBasicInfoPsnInput";
            this.mnuBasicInfoPsnInput.Text = "个人资料录入";
            this.mnuBasicInfoPsnInput.Click += new System.EventHandler(this.mnuBasicInfoPsnInput_Click);
            // 
            // mnuBasicInfoPsnModify
            // 
            this.mnuBasicInfoPsnModify.Name = "mnuBasicInfoPsnModify";
            this.mnuBasicInfoPsnModify.Text = "个人资料修改";
            this.mnuBasicInfoPsnModify.Click += new System.EventHandler(this.mnuBasicInfoPsnModify_Click);
            // 
            // mnuBasicInfoPsnChange
            // 
            this.mnuBasicInfoPsnChange.Name = "mnuBasicInfoPsnChange";
            this.mnuBasicInfoPsnChange.Text = "个人资料变更";
            this.mnuBasicInfoPsnChange.Click += new System.EventHandler(this.mnuBasicInfoPsnChange_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // mnuBasicInfoPsnOutHosp
            // 
            this.mnuBasicInfoPsnOutHosp.Name = "mnuBasicInfoPsnOutHosp";
            this.mnuBasicInfoPsnOutHosp.Text = "异地安置备案";
            this.mnuBasicInfoPsnOutHosp.Click += new System.EventHandler(this.mnuBasicInfoPsnOutHosp_Click);
            // 
            // mnuBasicInfoPsnHospChg
            // 
            this.mnuBasicInfoPsnHospChg.Name = "mnuBasicInfoPsnHospChg";
            this.mnuBasicInfoPsnHospChg.Text = "退休人员定点医疗机构变更";
            this.mnuBasicInfoPsnHospChg.Click += new System.EventHandler(this.mnuBasicInfoPsnHospChg_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // mnuBasicInfoTCWDY
            // 
            this.mnuBasicInfoTCWDY.Name = "mnuBasicInfoTCWDY";
            this.mnuBasicInfoTCWDY.Text = "移交社会化人员管理";
            this.mnuBasicInfoTCWDY.Click += new System.EventHandler(this.mnuBasicInfoTCWDY_Click);
            // 
            // mnuBasicInfoPCPerson
            // 
            this.mnuBasicInfoPCPerson.Name = "mnuBasicInfoPCPerson";
            this.mnuBasicInfoPCPerson.Text = "供养人数据管理";
            this.mnuBasicInfoPCPerson.Click += new System.EventHandler(this.mnuBasicInfoPCPerson_Click);
            // 
            // mnuBasicInfo
            // 
            this.mnuBasicInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBasicInfoCorpInput,
            this.mnuBasicInfoCorpModify,
            this.mnuBasicInfoCorpSup,
            this.mnuBasicInfoCorpOffi,
            this.mnuBasicInfoPrereg,
            this.toolStripSeparator2,
            this.mnuBasicInfoPsnInput,
            this.mnuBasicInfoPsnModify,
            this.mnuBasicInfoPsnChange,
            this.toolStripSeparator3,
            this.mnuBasicInfoPsnOutHosp,
            this.mnuBasicInfoPsnHospChg,
            this.toolStripSeparator4,
            this.mnuBasicInfoTCWDY,
            this.mnuBasicInfoPCPerson});
            this.mnuBasicInfo.Name = "mnuBasicInfo";
            this.mnuBasicInfo.Text = "基本资料核定";
            // 
            // mnuFundMedicalReport
            // 
            this.mnuFundMedicalReport.Name = "mnuFundMedicalReport";
            this.mnuFundMedicalReport.Text = "医疗月报生成";
            this.mnuFundMedicalReport.Click += new System.EventHandler(this.mnuFundMedicalReport_Click);
            // 
            // mnuFundSixianReport
            // 
            this.mnuFundSixianReport.Name = "mnuFundSixianReport";
            this.mnuFundSixianReport.Text = "三险月报生成";
            this.mnuFundSixianReport.Click += new System.EventHandler(this.mnuFundSixianReport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // mnuFundLateFee
            // 
            this.mnuFundLateFee.Name = "mnuFundLateFee";
            this.mnuFundLateFee.Text = "欠费月补录";
            this.mnuFundLateFee.Click += new System.EventHandler(this.mnuFundLateFee_Click);
            // 
            // mnuFundTransPeasants
            // 
            this.mnuFundTransPeasants.Name = "mnuFundTransPeasants";
            this.mnuFundTransPeasants.Text = "农转非延迟补缴信息申报";
            this.mnuFundTransPeasants.Click += new System.EventHandler(this.mnuFundTransPeasants_Click);
            // 
            // mnuFund
            // 
            this.mnuFund.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFundMedicalReport,
            this.mnuFundSixianReport,
            this.toolStripSeparator5,
            this.mnuFundLateFee,
            this.mnuFundTransPeasants});
            this.mnuFund.Name = "mnuFund";
            this.mnuFund.Text = "基金收缴";
            // 
            // mnuDataExchangeInnerImport
            // 
            this.mnuDataExchangeInnerImport.Name = "mnuDataExchangeInnerImport";
            this.mnuDataExchangeInnerImport.Text = "单位内数据导入";
            this.mnuDataExchangeInnerImport.Click += new System.EventHandler(this.mnuDataExchangeInnerImport_Click);
            // 
            // mnuDataExchangeInnerExport
            // 
            this.mnuDataExchangeInnerExport.Name = "mnuDataExchangeInnerExport";
            this.mnuDataExchangeInnerExport.Text = "单位内数据导出";
            this.mnuDataExchangeInnerExport.Click += new System.EventHandler(this.mnuDataExchangeInnerExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // mnuDataExchangeSXImport
            // 
            this.mnuDataExchangeSXImport.Name = "mnuDataExchangeSXImport";
            this.mnuDataExchangeSXImport.Text = "三险基础数据导入";
            this.mnuDataExchangeSXImport.Click += new System.EventHandler(this.mnuDataExchangeSXImport_Click);
            // 
            // mnuDataExchangeLateFeeImport
            // 
            this.mnuDataExchangeLateFeeImport.Name = "mnuDataExchangeLateFeeImport";
            this.mnuDataExchangeLateFeeImport.Text = "欠费参数导入";
            this.mnuDataExchangeLateFeeImport.Click += new System.EventHandler(this.mnuDataExchangeLateFeeImport_Click);
            // 
            // mnuDataExchangeTCWDYImport
            // 
            this.mnuDataExchangeTCWDYImport.Name = "mnuDataExchangeTCWDYImport";
            this.mnuDataExchangeTCWDYImport.Text = "社会化移交人员导入";
            this.mnuDataExchangeTCWDYImport.Click += new System.EventHandler(this.mnuDataExchangeTCWDYImport_Click);
            // 
            // mnuDataExchangeLossPeeImport
            // 
            this.mnuDataExchangeLossPeeImport.Name = "mnuDataExchangeLossPeeImport";
            this.mnuDataExchangeLossPeeImport.Text = "支付失败回盘";
            this.mnuDataExchangeLossPeeImport.Click += new System.EventHandler(this.mnuDataExchangeLossPeeImport_Click);
            // 
            // mnuDataExchangeNoPeeImport
            // 
            this.mnuDataExchangeNoPeeImport.Name = "mnuDataExchangeNoPeeImport";
            this.mnuDataExchangeNoPeeImport.Text = "不可支付回盘";
            this.mnuDataExchangeNoPeeImport.Click += new System.EventHandler(this.mnuDataExchangeNoPeeImport_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // mnuDataExchangeExport
            // 
            this.mnuDataExchangeExport.Name = "mnuDataExchangeExport";
            this.mnuDataExchangeExport.Text = "信息报盘";
            this.mnuDataExchangeExport.Click += new System.EventHandler(this.mnuDataExchangeExport_Click);
            // 
            // mnuDataExchangeNewInsuredExport
            // 
            this.mnuDataExchangeNewInsuredExport.Name = "mnuDataExchangeNewInsuredExport";
            this.mnuDataExchangeNewInsuredExport.Text = "个人新参保信息报盘";
            this.mnuDataExchangeNewInsuredExport.Click += new System.EventHandler(this.mnuDataExchangeNewInsuredExport_Click);
            // 
            // mnuDataExchangeLaborContract
            // 
            this.mnuDataExchangeLaborContract.Name = "mnuDataExchangeLaborContract";
            this.mnuDataExchangeLaborContract.Text = "劳动合同备案批量采集报盘";
            this.mnuDataExchangeLaborContract.Click += new System.EventHandler(this.mnuDataExchangeLaborContract_Click);
            // 
            // mnuDataExchangeLaborContractExport
            // 
            this.mnuDataExchangeLaborContractExport.Name = "mnuDataExchangeLaborContractExport";
            this.mnuDataExchangeLaborContractExport.Text = "劳动合同备案Excel数据文件导出";
            this.mnuDataExchangeLaborContractExport.Click += new System.EventHandler(this.mnuDataExchangeLaborContractExport_Click);
            // 
            // mnuDataExchangeVeteransExport
            // 
            this.mnuDataExchangeVeteransExport.Name = "mnuDataExchangeVeteransExport";
            this.mnuDataExchangeVeteransExport.Text = "退役士兵待安置期补缴报盘";
            this.mnuDataExchangeVeteransExport.Click += new System.EventHandler(this.mnuDataExchangeVeteransExport_Click);
            // 
            // mnuDataExchangeRetireHospChgExport
            // 
            this.mnuDataExchangeRetireHospChgExport.Name = "mnuDataExchangeRetireHospChgExport";
            this.mnuDataExchangeRetireHospChgExport.Text = "退休人员定点医疗机构变更报盘";
            this.mnuDataExchangeRetireHospChgExport.Click += new System.EventHandler(this.mnuDataExchangeRetireHospChgExport_Click);
            // 
            // mnuDataExchange
            // 
            this.mnuDataExchange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDataExchangeInnerImport,
            this.mnuDataExchangeInnerExport,
            this.toolStripSeparator6,
            this.mnuDataExchangeSXImport,
            this.mnuDataExchangeLateFeeImport,
            this.mnuDataExchangeTCWDYImport,
            this.mnuDataExchangeLossPeeImport,
            this.mnuDataExchangeNoPeeImport,
            this.toolStripSeparator7,
            this.mnuDataExchangeExport,
            this.mnuDataExchangeNewInsuredExport,
            this.mnuDataExchangeLaborContract,
            this.mnuDataExchangeLaborContractExport,
            this.mnuDataExchangeVeteransExport,
            this.mnuDataExchangeRetireHospChgExport});
            this.mnuDataExchange.Name = "mnuDataExchange";
            this.mnuDataExchange.Text = "数据交换";
            // 
            // mnuQueryPrereg
            // 
            this.mnuQueryPrereg.Name = "mnuQueryPrereg";
            this.mnuQueryPrereg.Text = "预登记单位信息查询";
            this.mnuQueryPrereg.Click += new System.EventHandler(this.mnuQueryPrereg_Click);
            // 
            // mnuQueryLossFee
            // 
            this.mnuQueryLossFee.Name = "mnuQueryLossFee";
            this.mnuQueryLossFee.Text = "支付失败信息查询";
            this.mnuQueryLossFee.Click += new System.EventHandler(this.mnuQueryLossFee_Click);
            // 
            // mnuQueryNoPee
            // 
            this.mnuQueryNoPee.Name = "mnuQueryNoPee";
            this.mnuQueryNoPee.Text = "不可支付信息查询";
            this.mnuQueryNoPee.Click += new System.EventHandler(this.mnuQueryNoPee_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // mnuQueryApproveHistory
            // 
            this.mnuQueryApproveHistory.Name = "mnuQueryApproveHistory";
            this.mnuQueryApproveHistory.Text = "手工报销审核单历史信息查询";
            this.mnuQueryApproveHistory.Click += new System.EventHandler(this.mnuQueryApproveHistory_Click);
            // 
            // mnuQueryInfoFormFile
            // 
            this.mnuQueryInfoFormFile.Name = "mnuQueryInfoFormFile";
            this.mnuQueryInfoFormFile.Text = "查询历史报盘文件";
            this.mnuQueryInfoFormFile.Click += new System.EventHandler(this.mnuQueryInfoFormFile_Click);
            // 
            // mnuQuery
            // 
            this.mnuQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQueryPrereg,
            this.mnuQueryLossFee,
            this.mnuQueryNoPee,
            this.toolStripSeparator8,
            this.mnuQueryApproveHistory,
            this.mnuQueryInfoFormFile});
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Text = "综合查询";
            // 
            // mnuSysManOffiLateFeeRate
            // 
            this.mnuSysManOffiLateFeeRate.Name = "mnuSysManOffiLateFeeRate";
            this.mnuSysManOffiLateFeeRate.Text = "公费医疗补充缴费比例";
            this.mnuSysManOffiLateFeeRate.Click += new System.EventHandler(this.mnuSysManOffiLateFeeRate_Click);
            // 
            // mnuSysMan
            // 
            this.mnuSysMan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSysManOffiLateFeeRate});
            this.mnuSysMan.Name = "mnuSysMan";
            this.mnuSysMan.Text = "系统管理";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Text = "关于...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "帮助";
            // 
            // transIdCardToolStrip
            // 
            this.transIdCardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.idCard15ToolStripLabel,
            this.idCard15ToolStripTextBox,
            this.transToolStripButton,
            this.idCard18ToolStripTextBox,
            this.hideToolStripButton});
            this.transIdCardToolStrip.Location = new System.Drawing.Point(0, 24);
            this.transIdCardToolStrip.Name = "transIdCardToolStrip";
            this.transIdCardToolStrip.Size = new System.Drawing.Size(899, 25);
            // 
            // idCard15ToolStripLabel
            // 
            this.idCard15ToolStripLabel.Name = "idCard15ToolStripLabel";
            this.idCard15ToolStripLabel.Text = "15位公民身份号码";
            // 
            // idCard15ToolStripTextBox
            // 
            this.idCard15ToolStripTextBox.MaxLength = 15;
            this.idCard15ToolStripTextBox.Name = "idCard15ToolStripTextBox";
            this.idCard15ToolStripTextBox.Size = new System.Drawing.Size(200, 25);
            // 
            // transToolStripButton
            // 
            this.transToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.transToolStripButton.Name = "transToolStripButton";
            this.transToolStripButton.Text = ">>>18位公民身份号码>>>";
            this.transToolStripButton.Click += new System.EventHandler(this.transToolStripButton_Click);
            // 
            // idCard18ToolStripTextBox
            // 
            this.idCard18ToolStripTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.idCard18ToolStripTextBox.MaxLength = 18;
            this.idCard18ToolStripTextBox.Name = "idCard18ToolStripTextBox";
            this.idCard18ToolStripTextBox.ReadOnly = true;
            this.idCard18ToolStripTextBox.Size = new System.Drawing.Size(200, 25);
            // 
            // hideToolStripButton
            // 
            this.hideToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.hideToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.hideToolStripButton.Name = "hideToolStripButton";
            this.hideToolStripButton.Text = "×";
            this.hideToolStripButton.Click += new System.EventHandler(this.hideToolStripButton_Click);
            // 
            // infoStatusStrip
            // 
            this.infoStatusStrip.Location = new System.Drawing.Point(0, 501);
            this.infoStatusStrip.Name = "infoStatusStrip";
            this.infoStatusStrip.Size = new System.Drawing.Size(899, 22);
            // 
            // SjcjMainForm
            // 
            this.ClientSize = new System.Drawing.Size(899, 523);
            this.Controls.Add(this.infoStatusStrip);
            this.Controls.Add(this.transIdCardToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "SjcjMainForm";
            this.Text = "数据采集";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SjcjMainForm_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.transIdCardToolStrip.ResumeLayout(false);
            this.transIdCardToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Also assigned as the form's MainMenuStrip, so this is the menu strip the form treats as
        /// its main menu.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        /// <summary>
        /// Uses CheckOnClick, and its Checked state is kept equal to the ID toolbar's visibility by
        /// Load, by its own handler and by the toolbar's close button.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuViewIdCardTrans;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Uses CheckOnClick, and its Checked state is paired with infoStatusStrip.Visible.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuViewStatusBar;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpInput;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpModify;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpSup;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpOffi;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPrereg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnInput;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnModify;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnChange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnOutHosp;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnHospChg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoTCWDY;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPCPerson;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuFundMedicalReport;
        private System.Windows.Forms.ToolStripMenuItem mnuFundSixianReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuFundLateFee;
        private System.Windows.Forms.ToolStripMenuItem mnuFundTransPeasants;
        private System.Windows.Forms.ToolStripMenuItem mnuFund;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeInnerImport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeInnerExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeSXImport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeLateFeeImport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeTCWDYImport;
        /// <summary>
        /// Opens ImportLossPeeForm with FLAG "0".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeLossPeeImport;
        /// <summary>
        /// Opens the same form type as the item above but with FLAG "1", so the two items never
        /// reuse each other's window.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeNoPeeImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeExport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeNewInsuredExport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeLaborContract;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeLaborContractExport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeVeteransExport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeRetireHospChgExport;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchange;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryPrereg;
        /// <summary>
        /// Opens QueryLossFeeForm with FLAG "0". The item below opens it with FLAG "1".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuQueryLossFee;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryNoPee;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryApproveHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryInfoFormFile;
        private System.Windows.Forms.ToolStripMenuItem mnuQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuSysManOffiLateFeeRate;
        private System.Windows.Forms.ToolStripMenuItem mnuSysMan;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        /// <summary>
        /// Hidden at load. Shown only through the View menu item, and hidden again by that item or
        /// by hideToolStripButton.
        /// </summary>
        private System.Windows.Forms.ToolStrip transIdCardToolStrip;
        private System.Windows.Forms.ToolStripLabel idCard15ToolStripLabel;
        /// <summary>
        /// Input box for the 15-digit number, limited to 15 characters. Its text is read only when
        /// the conversion button is clicked.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox idCard15ToolStripTextBox;
        private System.Windows.Forms.ToolStripButton transToolStripButton;
        /// <summary>
        /// Read-only output box, filled only after VerifyIdCardNo succeeds.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox idCard18ToolStripTextBox;
        private System.Windows.Forms.ToolStripButton hideToolStripButton;
        /// <summary>
        /// Visible at load and toggled by the View menu's status bar item.
        /// </summary>
        private System.Windows.Forms.StatusStrip infoStatusStrip;
        #endregion
    }
}
