/*
 * An MDI main window whose menu items each open a child form through one of two helpers.
 * FormInstance keeps at most one child per exact form type. SGBXFormInstance keeps one child per
 * form type and per string value, which it reads from and writes to a named property through
 * reflection. The static Instance method keeps a single main window in a static field. Load hides
 * the ID-number strip and shows or hides menus according to the edition text in
 * AppVersionInfo.App_info. The ID strip passes the 15-digit box to DataVerify.VerifyIdCardNo and
 * writes its output into the read-only 18-digit box.
 */
using System;
using System.Reflection;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.BizForm;
using Zalvovik.PelmeRia.DataCollection.BizForm.Query;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.LateFeeBizForm;





namespace Zalvovik.PelmeRia.DataCollection.MainForm
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public class SgbxMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the single main window shared by Instance. It is null before first use and may
        /// refer to a disposed form after closing.
        /// </summary>
        protected static SgbxMainForm dataCollectionForm = null;

        /// <summary>
        /// 门诊按固定比例支付药品的医疗类别（HandCraftTypeEnum 无此成员）
        /// </summary>
        private const string MedicalTypeMZAGDBL = "61";
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set as the form's MainMenuStrip and holds every top-level menu, including the
        /// edition-dependent ones that Load hides.
        /// </summary>
        private System.Windows.Forms.MenuStrip SgbxMainMenuStrip;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuInput;
        private ToolStripMenuItem mnuDataExport;
        private ToolStripMenuItem mnuDataImport;
        private ToolStripMenuItem mnuQuery;
        private ToolStripMenuItem mnuHelp;
        /// <summary>
        /// CheckOnClick item whose Checked value decides in its Click handler whether the ID strip
        /// is shown or hidden.
        /// </summary>
        private ToolStripMenuItem mnuViewIdCardTrans;
        /// <summary>
        /// CheckOnClick tick for the status bar, though its handler flips Visible directly instead
        /// of reading this value.
        /// </summary>
        private ToolStripMenuItem mnuViewStatusBar;
        private ToolStripMenuItem mnuFileExit;
        /// <summary>
        /// Shown at startup by Load and toggled by the View menu, and the designer adds no items to
        /// it.
        /// </summary>
        private StatusStrip infoStatusStrip;
        /// <summary>
        /// Docked under the menu bar and holds the 15-digit box, the convert button, the read-only
        /// 18-digit box and a hide button.
        /// </summary>
        private ToolStrip transIdCardToolStrip;
        private ToolStripLabel idCard15ToolStripLabel;
        /// <summary>
        /// Input to VerifyIdCardNo, limited to 15 characters by the designer.
        /// </summary>
        private ToolStripTextBox idCard15ToolStripTextBox;
        private ToolStripButton transToolStripButton;
        /// <summary>
        /// Read-only and limited to 18 characters, so it can only be changed by the convert
        /// button's handler.
        /// </summary>
        private ToolStripTextBox idCard18ToolStripTextBox;
        private ToolStripButton hideToolStripButton;     
        private ToolStripMenuItem mnuInput_QR_LR;
        private ToolStripMenuItem mnuInput_MZTSB_LR;
        private ToolStripMenuItem mnuInput_ZY_LR;
        private ToolStripSeparator mnuInput_Sep_1;                      
        private ToolStripSeparator mnuView_Sep_1;
        private ToolStripMenuItem mnuExportDataInh;
        private ToolStripMenuItem mnuDataImportYB;                
        private ToolStripMenuItem mnuQueryCorpInfo;
        private ToolStripSeparator mnuQuery_Sep_1;
        private ToolStripMenuItem mnuQueryPsnInfo;
        private ToolStripSeparator mnuQuery_Sep_2;
        private ToolStripMenuItem mnuQueryPayInfo;
        private ToolStripSeparator mnuQuery_Sep_3;
        private ToolStripMenuItem mnuQueryAppTab;
        private ToolStripSeparator mnuQuery_Sep_4;
        private ToolStripMenuItem mnuQueryExportHistory_Inh;
        private ToolStripSeparator mnuQuery_Sep_5;
        private ToolStripMenuItem mnuQueryInputHand;
        private ToolStripMenuItem mnuHelpAbout;
        private ToolStripMenuItem mnuViewLinkManManage;
        private ToolStripSeparator mnuView_Sep_2;
        private ToolStripMenuItem mnuInput_PTMZ_LR;
        private ToolStripMenuItem mnuExportCommonDiag;
        private ToolStripSeparator mnuDataExport_Sep_1;
        private ToolStripMenuItem mnuRetSocialize;
        private ToolStripMenuItem mnuDataRedList;
        private ToolStripMenuItem mnuTransInfoManager;
        private ToolStripMenuItem mnuInput_SCFY_LR;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuExportTransDiag;
        private ToolStripMenuItem mnuQueryAppTabShangChuan;
        private ToolStripMenuItem mnuQueryExportHistory_ShangChuan;
        private ToolStripMenuItem mnuQueryInputHandShangchuan;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuQueryExportHistory_Diag;
        private ToolStripMenuItem mnuQueryHandExpStatistic;
        /// <summary>
        /// Hidden or shown together with the JD-only query items so the query menu keeps no stray
        /// separator.
        /// </summary>
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnu_InputDiagnosisAndTreatExchangeInfo;
        private ToolStripMenuItem mnuExportDataTreat;
        /// <summary>
        /// Opens the approval-table history form with the Treat data source.
        /// </summary>
        private ToolStripMenuItem toolQueryThreatApproveHistory;
        /// <summary>
        /// Opens the export-history form with the Treat data source.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem mnuQueryTreatInputInfo;
        /// <summary>
        /// Holds the MDI layout commands and Close All.
        /// </summary>
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private ToolStripMenuItem mnuExportDataJZLG;
        private ToolStripMenuItem mnuQueryExportHistory_JZLG;
        /// <summary>
        /// Hidden by Load in every edition, so none of its work-injury items can be reached from
        /// the menu bar.
        /// </summary>
        private ToolStripMenuItem mnuGS;
        private ToolStripMenuItem mmuGSDiagInput;
        /// <summary>
        /// Hidden only in the ZJRC edition and shown in all others.
        /// </summary>
        private ToolStripMenuItem mnuSY;
        private ToolStripMenuItem mnuDataImportSY;
        private ToolStripMenuItem mnuDataImportGS;
        /// <summary>
        /// Hidden by Load in every edition, as is mnuGS.
        /// </summary>
        private ToolStripMenuItem mnuGSQuery;
        private ToolStripMenuItem mnuGSPayInfoQuery;
        private ToolStripMenuItem munSYQuery;
        private ToolStripMenuItem mnuSYPayInfoQuery;
        private ToolStripMenuItem mmuGSInHInput;
        private ToolStripMenuItem mnuDiagInput;
        private ToolStripMenuItem mnuInHInput;
        private ToolStripMenuItem munGSExport;
        private ToolStripMenuItem munQueryExchange;
        private ToolStripMenuItem mnuNormalExportForm;
        private ToolStripMenuItem munSYQueryExchange;
        private ToolStripMenuItem munGSQueryApprove;
        private ToolStripMenuItem munSYQueryApprove;
        private ToolStripMenuItem mnuGSInHExport;
        private ToolStripMenuItem mnuSYInHExportForm;
        private ToolStripMenuItem mnuGSNormalQueryExportHistory;
        private ToolStripMenuItem mnuGSInhQueryExportHistory;
        private ToolStripMenuItem mnuSYNormalQueryExportHistory;
        private ToolStripMenuItem mnuSYInhQueryExportHistory;
        private ToolStripMenuItem mmuGSDiagInputLocal;
        private ToolStripMenuItem mnuOutPersonChgCorp;
        private ToolStripMenuItem mnuLinkCorpSet;
        /// <summary>
        /// Left visible by Load in every edition.
        /// </summary>
        private ToolStripMenuItem mnuCorpExtraInsurance;
        private ToolStripMenuItem mnuCorpExtraInsuranceInput;
        private ToolStripMenuItem mnuCorpExtraInsuranceExport;
        private ToolStripMenuItem mnuCorpExtraInsuranceQuery;
        /// <summary>
        /// Input, export and export-history items that pass MedicalTypeMZAGDBL as the key for
        /// SGBXFormInstance.
        /// </summary>
        private ToolStripMenuItem mnuInput_MZAGDBL;
        private ToolStripMenuItem mnuExportDataMZAGDBL;
        private ToolStripMenuItem mnuQueryExportHistory_MZAGDBL;

        /// <summary>
        /// Builds all menus and wires their Click handlers and the Load handler, and Load runs
        /// later when the window is first shown.
        /// </summary>
        public SgbxMainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a single main window per process in the static field. A new one is created only
        /// when none exists or the previous one was disposed.
        /// </summary>
        public static void Instance(Form parentForm)
        {
            // Closing a shown modeless form disposes it while the static field still refers to it,
            // so IsDisposed is checked as well as null.
            if (dataCollectionForm == null || dataCollectionForm.IsDisposed)
            {
                // The new main window gets no owner or MDI parent here and stands on its own.
                dataCollectionForm = new Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm();
                // The first Show raises Load, so the edition-dependent menus are set before the
                // window is maximized.
                dataCollectionForm.Show();
                // The window is maximized only on first creation. Later calls keep whatever size
                // the user chose.
                dataCollectionForm.WindowState = FormWindowState.Maximized;
                // Returns so the restore and activate branches below apply only to an existing
                // window.
                return;
            }

            // A minimized window is restored to Normal, not Maximized, even if it was first opened
            // maximized.
            if (dataCollectionForm.WindowState == FormWindowState.Minimized)
            {
                dataCollectionForm.WindowState = FormWindowState.Normal;
                // Show also makes the window visible again if it had been hidden.
                dataCollectionForm.Show();
                return;
            }

            // A window in the Normal or Maximized state is only brought to the front, and its size
            // is left as it is.
            dataCollectionForm.Activate();
            return;
        }

        /// <summary>
        /// Opens at most one child window per exact form type. A subclass of the requested type
        /// does not count as a match. If a matching window exists, it is restored when minimized
        /// and activated instead of a new one being created.
        /// </summary>
        private void FormInstance(Type type)
        {
            // Every failure while searching or creating is caught below, so a menu click never
            // throws out of the handler.
            try
            {
                // The wait cursor is set on the main form for the search and the possible
                // creation.
                Cursor = Cursors.WaitCursor;
                bool isExist = false;
                // MdiChildren lists every open child of this window, so a child opened from any
                // menu item is found.
                foreach (Form childForm in this.MdiChildren)
                {
                    // GetType gives the runtime type, so two forms that share a base class still
                    // count as different.
                    if (childForm.GetType().Equals(type))
                    {
                        isExist = true;
                        if (childForm.WindowState == FormWindowState.Minimized)
                        {
                            childForm.WindowState = FormWindowState.Normal;
                        }
                        childForm.Activate();
                        // Stops at the first match, and through FormInstance alone no second
                        // window of a type is ever created.
                        break;
                    }
                }

                // Reached only when no open child has exactly this type.
                if (!isExist)
                {
                    // The child is built from the type's assembly and full name in the current
                    // AppDomain, which requires a public parameterless constructor. Any exception
                    // is written to the console only, with no message to the user.
                    Form childForm = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                    // MdiParent is set before Show so the child opens inside this window's client
                    // area.
                    childForm.MdiParent = this;
                    // Show returns at once, so the child stays modeless next to the other
                    // children.
                    childForm.Show();
                }
            }
            catch (Exception exp)
            {
                // The failure is only written to the console, and the cursor is reset in finally.
                Console.WriteLine(exp.Message);
            }
            finally
            {
                // The cursor is reset in finally so it never stays as a wait cursor after a failed
                // creation.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens or brings forward a child window keyed by both its type and the value of one of
        /// its properties, so one form type can have one window per value. For example,
        /// DiagExchangeInfoInputForm for the Normal and the SevenDays medical types
        /// are two separate windows.
        /// </summary>
        private void SGBXFormInstance(Type type, string medicalTypePropertyName, string medicalTypeValue)
        {
            try
            {
                // The wait cursor covers the reflective property reads and the possible creation.
                Cursor = Cursors.WaitCursor;
                bool isExist = false;
                // Holds the property value of the child being tested, and is overwritten for each
                // child of the right type.
                object obj = null;

                foreach (Form childForm in this.MdiChildren)
                {
                    // The type is checked before the property is read, so InvokeMember runs only
                    // on forms that are expected to have that property.
                    if (childForm.GetType().Equals(type))
                    {
                        // Reads the named property from the child through reflection. A form
                        // without it throws, and the catch shows the error box.
                        obj = type.InvokeMember(medicalTypePropertyName, BindingFlags.GetProperty, null, childForm, null);

                        // The match is an exact string comparison against the property's
                        // ToString(), so callers must pass the value in the same text form, here
                        // the enum's int written in decimal. If the getter returns null, ToString
                        // throws, the catch below shows the error box, and no window opens.
                        if (obj.ToString() == medicalTypeValue)
                        {
                            // A child of the same type with another key value is passed over, so
                            // windows for other values stay as they are.
                            isExist = true;
                            if (childForm.WindowState == FormWindowState.Minimized)
                            {
                                childForm.WindowState = FormWindowState.Normal;
                            }
                            childForm.Activate();
                            // The first child whose value matches is reused, and later ones are
                            // not examined.
                            break;
                        }
                    }
                }

                // Reached when no open child of this type carries the requested value, including
                // when children of the type exist with other values.
                if (!isExist)
                {

                    // Created the same way as in FormInstance, so the type needs a public
                    // parameterless constructor.
                    Form childForm = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                    // Attached to this MDI container before the key property is set and before the
                    // window is shown.
                    childForm.MdiParent = this;
                    // The value is set before Show, so the form's Load handler already sees it.
                    // The value is passed as a string, so the target property must accept a
                    // string.
                    type.InvokeMember(medicalTypePropertyName, BindingFlags.SetProperty, null, childForm, new object[] { medicalTypeValue });
                    // Shown only after the key is set, so the new window is found by its value on
                    // the next click.
                    childForm.Show();
                }
            }
            catch (Exception exp)
            {
                // The exception message goes to the console, and the message box below is what the
                // user sees.
                Console.WriteLine(exp.Message);
                // Any failure lands here, including a missing property or a type that cannot be
                // created. The user sees only this generic message, and the details go to the
                // console.
                MessageBox.Show(this, "调用页面错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs after both success and failure, so the cursor never stays a wait cursor.
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {            
            // Closing the MDI parent also closes its children, and a child that cancels its
            // closing keeps the main window open.
            Close();
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // A new About dialog is built on each click.
            AboutBoxForm aboutBoxForm = new AboutBoxForm();
            // ShowDialog blocks until the user closes the dialog.
            aboutBoxForm.ShowDialog();
        }

        private void mnuViewIdCardTrans_Click(object sender, EventArgs e)
        {
            // CheckOnClick is set, so Checked already holds the new state when Click fires.
            if (! mnuViewIdCardTrans.Checked)
            {
                // Returns early so the text box is neither selected nor focused while the strip is
                // hidden.
                this.transIdCardToolStrip.Hide();
                return;
            }

            this.transIdCardToolStrip.Show();
            // Selecting the text means the next number typed replaces the previous one.
            this.idCard15ToolStripTextBox.SelectAll();
            // Focus goes to the 15-digit box so the user can type at once.
            this.idCard15ToolStripTextBox.Focus();
        }

        private void transToolStripButton_Click(object sender, EventArgs e)
        {
            // date receives the converted number and errorMessage the reason for a rejection.
            string date, errorMessage;
            // On failure the error text comes back through the out parameter and the 18-digit box
            // is left unchanged.
            if (!DataVerify.VerifyIdCardNo(idCard15ToolStripTextBox.Text, out date, out errorMessage))
            {
                // The error box has no owner window and uses the error icon.
                MessageBox.Show(errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The 18-digit box is read-only, so it is filled only here, from the date out value.
            idCard18ToolStripTextBox.Text = date;
            // Selecting and focusing the result lets the user copy it at once.
            idCard18ToolStripTextBox.SelectAll();
            idCard18ToolStripTextBox.Focus();
        }

        /// <summary>
        /// Toggles Visible itself rather than reading Checked. The two agree only because Load
        /// synchronises them first.
        /// </summary>
        private void mnuViewStatusBar_Click(object sender, EventArgs e)
        {
            // Flipping Visible keeps the strip in step with the CheckOnClick tick only while both
            // start equal, which Load ensures.
            this.infoStatusStrip.Visible = ! this.infoStatusStrip.Visible;
        }

        private void mnuQueryCorpInfo_Click(object sender, EventArgs e)
        {
            // Company information query, one window at most.
            this.FormInstance(typeof(QueryCorpInfoForm));
        }

        private void mnuQueryPsnInfo_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(QueryPsnInfoForm));
        }

        private void mnuDataImportYB_Click(object sender, EventArgs e)
        {                        
            // The import form is named through its SGBX namespace, so this item opens the SGBX
            // import form.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.ImportPayResultForm));
        }

        /// <summary>
        /// Sets the startup menu state from the edition string, overriding the designer defaults.
        /// </summary>
        private void SgbxMainForm_Load(object sender, EventArgs e)
        {
            // The designer leaves the ID strip checked and visible. Hiding it first and then
            // copying Visible into Checked keeps the menu tick and the strip in step.
            this.transIdCardToolStrip.Hide();            
            // The strip was just hidden, so Visible is false here and the menu tick starts
            // cleared.
            this.mnuViewIdCardTrans.Checked = this.transIdCardToolStrip.Visible;            
            this.infoStatusStrip.Visible = true;            
            // The status bar is forced visible and its tick is set from it, so both start checked.
            this.mnuViewStatusBar.Checked = this.infoStatusStrip.Visible;

            // Replaces the designer caption with the edition's description.
            this.Text = AppVersionInfo.AppDescription;

            // Show is called from within Load, so the edition-specific menu changes below are made
            // while the window is already visible.
            this.Show();

            // The supplementary-insurance menu ends up visible in every edition.
            this.mnuCorpExtraInsurance.Visible = true;

            // Edition checks are case-insensitive through ToUpper. A null App_info would throw
            // here, during Load.
            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
            {
               
                this.mnuCorpExtraInsurance.Visible = true;
            }

            // Only the JD edition shows the retirement menu and the statistics item. The separator
            // is toggled with them so no stray separator is left in the query menu.
            if (AppVersionInfo.App_info.ToUpper().Equals("JD"))
            {                
                // The JD edition shows the retirement menu, whose only item is red-list
                // management.
                this.mnuRetSocialize.Visible = true;
                this.mnuQueryHandExpStatistic.Visible = true;
                this.toolStripSeparator4.Visible = true;
            }
            else
            {                
                this.mnuRetSocialize.Visible = false;
                this.mnuQueryHandExpStatistic.Visible = false;
                this.toolStripSeparator4.Visible = false;
            }
            //如果为政机软件
            if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
            {
                // ZJRC hides the maternity and work-injury menus, their query menus and both of
                // their import items.
                this.mnuSY.Visible = false;
                this.mnuGS.Visible = false;
                this.mnuGSQuery.Visible = false;
                this.munSYQuery.Visible = false;
                this.mnuDataImportSY.Visible = false;
                this.mnuDataImportGS.Visible = false;


            }
            else
            {
                // Other editions show the maternity menus and import but keep the work-injury ones
                // hidden, so mnuGS, mnuGSQuery and mnuDataImportGS end up hidden in every edition.
                this.mnuSY.Visible = true;
                this.mnuGS.Visible = false;
                this.mnuGSQuery.Visible = false;
                this.munSYQuery.Visible = true;
                this.mnuDataImportSY.Visible = true;
                this.mnuDataImportGS.Visible = false;
                
            }
          
        }

        private void mnuQueryPayInfo_Click(object sender, EventArgs e)
        {
            // Pay information query from the SGBX query namespace, one window at most.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryPayInfoForm));
        }

        private void mnuInput_PTMZ_LR_Click(object sender, EventArgs e)
        {
            // DiagExchangeInfoInputForm is shared by four input items, Normal here plus SevenDays,
            // Special and MedicalTypeMZAGDBL, and each opens its own window.
            this.SGBXFormInstance(typeof(DiagExchangeInfoInputForm), "MedicalType", ((int)HandCraftTypeEnum.Normal).ToString());
        }

        private void mnuInput_QR_LR_Click(object sender, EventArgs e)
        {
            // Emergency-observation input, a second window of the same input form, kept apart from
            // Normal by its MedicalType text.
            this.SGBXFormInstance(typeof(DiagExchangeInfoInputForm), "MedicalType", ((int)HandCraftTypeEnum.SevenDays).ToString());
        }

        private void mnuInput_MZTSB_LR_Click(object sender, EventArgs e)
        {
            // Outpatient special-disease input, a third window of the same form.
            this.SGBXFormInstance(typeof(DiagExchangeInfoInputForm), "MedicalType", ((int)HandCraftTypeEnum.Special).ToString());
        }

        private void mnuInput_ZY_LR_Click(object sender, EventArgs e)
        {
            // Inpatient input has its own form type, so FormInstance alone keeps it to one window.
            this.FormInstance(typeof(InhExchangeInfoInputForm));
        }

        private void mnuExportCommonDiag_Click(object sender, EventArgs e)
        {            
            // ExportHandcraftDataForm is keyed by DataSource. Input, Import and
            // Treat each open their own window of this form.
            this.SGBXFormInstance(typeof(ExportHandcraftDataForm), "DataSource", ((int)HandCraftDataSource.Input).ToString());
        }       

        /// <summary>
        /// The InHospital value is written in decimal, to match the text form the reuse check
        /// compares.
        /// </summary>
        private void mnuExportDataInh_Click(object sender, EventArgs e)
        {
            // ExportHandcraftData_InhForm is keyed by MedicalType, so the InHospital and MZAGDBL
            // exports can be open at the same time.
            this.SGBXFormInstance(typeof(ExportHandcraftData_InhForm), "MedicalType", ((int)HandCraftTypeEnum.InHospital).ToString());
        }

        private void mnuQueryExportHistory_Diag_Click(object sender, EventArgs e)
        {            
            // Export history for the Input source, and the Import and Treat items below open other
            // windows of this form.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryHandExportHistoryForm), "DataSource", ((int)HandCraftDataSource.Input).ToString());
        }      

        private void mnuQueryAppTab_Click(object sender, EventArgs e)
        {
            // Approval-table history for the Input source, and the Import and Treat items below
            // reuse the same form with other values.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryApproveTableHistoryForm), "DataSource", ((int)HandCraftDataSource.Input).ToString());
        }

        private void mnuViewLinkManManage_Click(object sender, EventArgs e)
        {
            // Link-person management, one window at most.
            this.FormInstance(typeof(MedicalLinkManageForm));
        }

        private void mnuInput_SCFY_LR_Click(object sender, EventArgs e)
        {
            // Uploaded-cost input, one window at most.
            this.FormInstance(typeof(TransferInfoInputForm));
        }

        private void mnuDataRedList_Click(object sender, EventArgs e)
        {
            // Red-list management, reachable only while Load has left the retirement menu visible,
            // which happens in the JD edition.
            this.FormInstance(typeof(RedListForm));
        }      

        private void mnuQueryHandExpStatistic_Click(object sender, EventArgs e)
        {
            // Statistics form, whose menu item Load shows only in the JD edition.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.HandExpStatisticForm));
        }

        private void mnuQueryAppTabShangChuan_Click(object sender, EventArgs e)
        {
            // Import-source approval history, kept apart from the Input and Treat windows of the
            // same form.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryApproveTableHistoryForm), "DataSource", ((int)HandCraftDataSource.Import).ToString());
        }

        private void mnuQueryExportHistory_ShangChuan_Click(object sender, EventArgs e)
        {
            // Import-source export history, kept apart from the Input and Treat windows.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryHandExportHistoryForm), "DataSource", ((int)HandCraftDataSource.Import).ToString());
        }

        private void mnuExportTransDiag_Click(object sender, EventArgs e)
        {
            // Export for the Import source, a separate window from the Input and Treat exports of
            // ExportHandcraftDataForm.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.ExportHandcraftDataForm), "DataSource", ((int)HandCraftDataSource.Import).ToString());
        }

        private void mnuQueryInputHand_Click(object sender, EventArgs e)
        {
            // Charge-input query for the Input source.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryChargeInputForm), "DataSource", ((int)HandCraftDataSource.Input).ToString());
        }

        private void mnuQueryInputHandShangchuan_Click(object sender, EventArgs e)
        {
            // Charge-input query for the Import source, separate from the Input and Treat windows.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryChargeInputForm), "DataSource", ((int)HandCraftDataSource.Import).ToString());
        }

        private void mnu_InputDiagnosisAndTreatExchangeInfo_Click(object sender, EventArgs e)
        {
            // Treatment-cost input, one window at most.
            this.FormInstance(typeof(DiagnosisAndTreatExchangeInfoInputForm));
        }

        private void mnuExportDataTreat_Click(object sender, EventArgs e)
        {
             // Export for the Treat source, the third ExportHandcraftDataForm window.
             this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.ExportHandcraftDataForm), "DataSource", ((int)HandCraftDataSource.Treat).ToString());
        }

        private void toolQueryThreatApproveHistory_Click(object sender, EventArgs e)
        {
            // Treat-source approval history.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryApproveTableHistoryForm), "DataSource", ((int)HandCraftDataSource.Treat).ToString());
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Treat-source export history.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryHandExportHistoryForm), "DataSource", ((int)HandCraftDataSource.Treat).ToString());
        }

        private void mnuQueryTreatInputInfo_Click(object sender, EventArgs e)
        {
            // Treat-source charge-input query.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryChargeInputForm), "DataSource", ((int)HandCraftDataSource.Treat).ToString());
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cascades all current MDI children of this window.
            LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tiles the children side by side.
            LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tiles the children one above another.
            LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lines up the icons of minimized children.
            LayoutMdi(System.Windows.Forms.MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns a fresh array, so closing children while iterating is allowed. A
            // child that cancels its close stays open.
            foreach (Form childForm in MdiChildren)
            {
                // Each Close raises that child's closing events, so a child can refuse.
                childForm.Close();
            }
        }

        private void mnuExportDataJZLG_Click(object sender, EventArgs e)
        {
            // The emergency-observation export uses FormInstance, so only one window of it exists
            // at a time.
            this.FormInstance(typeof(ExportHandcraftData_JZLGForm));
        }

        private void mnuQueryExportHistory_Inh_Click(object sender, EventArgs e)
        {
            // Inpatient export history, keyed by MedicalType so it can be open beside the
            // SevenDays and MZAGDBL windows.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryHandExportHistory_InhForm), "MedicalType", ((int)HandCraftTypeEnum.InHospital).ToString());
        }

        private void mnuQueryExportHistory_JZLG_Click(object sender, EventArgs e)
        {
            // The emergency-observation history reuses the inpatient history form with a different
            // MedicalType. Its export item, by contrast, opens a dedicated form through
            // FormInstance.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryHandExportHistory_InhForm), "MedicalType", ((int)HandCraftTypeEnum.SevenDays).ToString());
        }

        private void mmuGSDiagInput_Click(object sender, EventArgs e)
        {
            // Local and Other open separate windows of the same work-injury input form.
            this.SGBXFormInstance(typeof(GSDiagExchangeInfoInputForm), "LocalOrOther", ((int)LOCAL_OR_OTHER_CITIES_Enums.WB).ToString());
        }

        private void mnuDataImportGS_Click(object sender, EventArgs e)
        {
            // Work-injury import keyed by VALLENORType, and its menu item is hidden in every
            // edition by Load.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.ImportVALLENORPayResultForm), "VALLENORType", ((int)VALLENORTypeEnum.GS).ToString());
        }        

        private void mnuDataImportSY_Click(object sender, EventArgs e)
        {
            // Maternity import, a separate window of the same import form, hidden only in the ZJRC
            // edition.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.ImportVALLENORPayResultForm), "VALLENORType", ((int)VALLENORTypeEnum.SY).ToString());
        }

        private void mnuGSPayInfoQuery_Click(object sender, EventArgs e)
        {
            // Work-injury pay query, whose parent menu Load hides in every edition.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.QueryVALLENORPayInfoForm), "VALLENORType", ((int)VALLENORTypeEnum.GS).ToString());
        }

        private void mnuSYPayInfoQuery_Click(object sender, EventArgs e)
        {
            // Maternity pay query, a second window of the same query form.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.QueryVALLENORPayInfoForm), "VALLENORType", ((int)VALLENORTypeEnum.SY).ToString());
        }

        private void mmuGSInHInput_Click(object sender, EventArgs e)
        {
            // Work-injury inpatient input uses FormInstance, so local and other-city cases are not
            // split here.
            this.FormInstance(typeof(GSInhExchangeInfoInputForm));
        }

        private void mnuInHInput_Click(object sender, EventArgs e)
        {
            // Maternity inpatient input, one window at most.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.SYInhExchangeInfoInputForm));
        }

        private void mnuDiagInput_Click(object sender, EventArgs e)
        {
            // Maternity outpatient input, one window at most.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.SYDiagExchangeInfoInputForm));
        }

        private void munQueryExchange_Click(object sender, EventArgs e)
        {
            // IsGS receives a VALLENORTypeEnum value as a string, GS here and SY in the maternity
            // handler, so each gets its own window.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.GSQueryExchangeForm), "IsGS", ((int)VALLENORTypeEnum.GS).ToString());
        }

        private void munSYQueryExchange_Click(object sender, EventArgs e)
        {
            // Maternity exchange query, the second window of GSQueryExchangeForm.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.GSQueryExchangeForm), "IsGS", ((int)VALLENORTypeEnum.SY).ToString());
        }

        private void munGSQueryApprove_Click(object sender, EventArgs e)
        {
            // Work-injury approval history keyed by IsGS.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.GSQueryApproveForm), "IsGS", ((int)VALLENORTypeEnum.GS).ToString());
        }

        private void munSYQueryApprove_Click(object sender, EventArgs e)
        {
            // Maternity approval history, a separate window of the same form.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.GSQueryApproveForm), "IsGS", ((int)VALLENORTypeEnum.SY).ToString());
        }

        private void munGSExport_Click(object sender, EventArgs e)
        {
            // The FROM_type literals come in pairs with the history forms below. 1 is passed by
            // the work-injury outpatient item, 2 by work-injury inpatient, 3 by maternity
            // outpatient and 4 by maternity inpatient. The export and history handlers must keep
            // the same mapping.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORExportHandcraftDataForm), "FROM_type", "1");
        }

        private void mnuNormalExportForm_Click(object sender, EventArgs e)
        {
            // FROM_type 3 is maternity outpatient export.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORExportHandcraftDataForm), "FROM_type", "3");
        }

        private void mnuGSInHExport_Click(object sender, EventArgs e)
        {
            // FROM_type 2 is work-injury inpatient export.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORExportHandcraftDataForm), "FROM_type", "2");
        }

        private void mnuSYInHExportForm_Click(object sender, EventArgs e)
        {
            // FROM_type 4 is maternity inpatient export.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORExportHandcraftDataForm), "FROM_type", "4");
        }

        /// <summary>
        /// Uses the same FROM_type numbers as the matching export items above.
        /// </summary>
        private void mnuGSNormalQueryExportHistory_Click(object sender, EventArgs e)
        {
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORQueryHandExportHistoryForm), "FROM_type", "1");
        }

        private void mnuGSInhQueryExportHistory_Click(object sender, EventArgs e)
        {
            // FROM_type 2, matching the work-injury inpatient export.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORQueryHandExportHistoryForm), "FROM_type", "2");
        }

        private void mnuSYNormalQueryExportHistory_Click(object sender, EventArgs e)
        {
            // FROM_type 3, matching the maternity outpatient export.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORQueryHandExportHistoryForm), "FROM_type", "3");
        }

        private void mnuSYInhQueryExportHistory_Click(object sender, EventArgs e)
        {
            // FROM_type 4, matching the maternity inpatient export.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORQueryHandExportHistoryForm), "FROM_type", "4");
        }

        private void mmuGSDiagInputLocal_Click(object sender, EventArgs e)
        {
            // The local item passes BB, while mmuGSDiagInput passes WB for the other-city window
            // of the same form.
            this.SGBXFormInstance(typeof(GSDiagExchangeInfoInputForm), "LocalOrOther", ((int)LOCAL_OR_OTHER_CITIES_Enums.BB).ToString());
        }

        private void mnuOutPersonChgCorp_Click(object sender, EventArgs e)
        {
            // Change-of-company form for outside persons, listed under the maternity menu, one
            // window at most.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.OutPsnChgCorp));
        }

        private void mnuLinkCorpSet_Click(object sender, EventArgs e)
        {
            // Link-person multi-company settings, one window at most.
            this.FormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.MedicalLinkManSetForm));
        }

        private void mnuCorpExtraInsuranceInput_Click(object sender, EventArgs e)
        {
            // Supplementary-insurance input, one window at most.
            this.FormInstance(typeof(CorpExtraInsuranceInputFrom));
        }

        private void mnuCorpExtraInsuranceExport_Click(object sender, EventArgs e)
        {
            // Supplementary-insurance export, one window at most.
            this.FormInstance(typeof(CorpExtraInsuranceExportFrom));
        }

        private void mnuCorpExtraInsuranceQuery_Click(object sender, EventArgs e)
        {
            // Supplementary-insurance file query, one window at most.
            this.FormInstance(typeof(QueryCorpExtraInsuranceFrom));
        }

        private void mnuInput_MZAGDBL_Click(object sender, EventArgs e)
        {
            // The constant is already decimal text, so it is passed as is and keys a fourth input
            // window beside Normal, SevenDays and Special.
            this.SGBXFormInstance(typeof(DiagExchangeInfoInputForm), "MedicalType", MedicalTypeMZAGDBL);
        }

        private void mnuExportDataMZAGDBL_Click(object sender, EventArgs e)
        {
            // Shares ExportHandcraftData_InhForm with the inpatient export and differs from it
            // only by MedicalType.
            this.SGBXFormInstance(typeof(ExportHandcraftData_InhForm), "MedicalType", MedicalTypeMZAGDBL);
        }

        private void mnuQueryExportHistory_MZAGDBL_Click(object sender, EventArgs e)
        {
            // Shares the inpatient history form with the InHospital and SevenDays history items.
            this.SGBXFormInstance(typeof(Zalvovik.PelmeRia.DataCollection.SGBX.Query.QueryHandExportHistory_InhForm), "MedicalType", MedicalTypeMZAGDBL);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, never from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {                                                        
                    // Releases the designer components when the container exists.
                    components.Dispose();
                }
            }
            // The base call runs on both paths and releases the form's own controls and handle.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SgbxMainForm));
            this.SgbxMainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewIdCardTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewLinkManManage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLinkCorpSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView_Sep_2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorpExtraInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorpExtraInsuranceInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorpExtraInsuranceExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorpExtraInsuranceQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput_PTMZ_LR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput_QR_LR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput_MZTSB_LR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput_MZAGDBL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInput_ZY_LR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_InputDiagnosisAndTreatExchangeInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGS = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuGSDiagInputLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuGSDiagInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuGSInHInput = new System.Windows.Forms.ToolStripMenuItem();
            this.munGSExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGSInHExport = new System.Windows.Forms.ToolStripMenuItem();
            this.munQueryExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.munGSQueryApprove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGSNormalQueryExportHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGSInhQueryExportHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiagInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInHInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNormalExportForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSYInHExportForm = new System.Windows.Forms.ToolStripMenuItem();
            this.munSYQueryExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.munSYQueryApprove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSYNormalQueryExportHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSYInhQueryExportHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutPersonChgCorp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportCommonDiag = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExport_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportDataInh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportDataJZLG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportDataTreat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataImportYB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataImportGS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataImportSY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRetSocialize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataRedList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransInfoManager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInput_SCFY_LR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportTransDiag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryAppTabShangChuan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryExportHistory_ShangChuan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryInputHandShangchuan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryCorpInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryPsnInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery_Sep_2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryPayInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery_Sep_3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryAppTab = new System.Windows.Forms.ToolStripMenuItem();
            this.toolQueryThreatApproveHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery_Sep_4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryExportHistory_Diag = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryExportHistory_Inh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryExportHistory_JZLG = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery_Sep_5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryInputHand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryTreatInputInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryHandExpStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGSQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGSPayInfoQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.munSYQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSYPayInfoQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoStatusStrip = new System.Windows.Forms.StatusStrip();
            this.transIdCardToolStrip = new System.Windows.Forms.ToolStrip();
            this.idCard15ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.idCard15ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.transToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.idCard18ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.hideToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mnuExportDataMZAGDBL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryExportHistory_MZAGDBL = new System.Windows.Forms.ToolStripMenuItem();
            this.SgbxMainMenuStrip.SuspendLayout();
            this.transIdCardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // SgbxMainMenuStrip
            // 
            this.SgbxMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuCorpExtraInsurance,
            this.mnuInput,
            this.mnuGS,
            this.mnuSY,
            this.mnuDataExport,
            this.mnuDataImport,
            this.mnuRetSocialize,
            this.mnuTransInfoManager,
            this.mnuQuery,
            this.mnuGSQuery,
            this.munSYQuery,
            this.mnuHelp,
            this.windowsMenu});
            this.SgbxMainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.SgbxMainMenuStrip.Name = "SgbxMainMenuStrip";
            this.SgbxMainMenuStrip.Size = new System.Drawing.Size(956, 25);
            this.SgbxMainMenuStrip.TabIndex = 0;
            this.SgbxMainMenuStrip.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(44, 21);
            this.mnuFile.Text = "文件";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(100, 22);
            this.mnuFileExit.Text = "退出";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewIdCardTrans,
            this.mnuView_Sep_1,
            this.mnuViewLinkManManage,
            this.mnuLinkCorpSet,
            this.mnuView_Sep_2,
            this.mnuViewStatusBar});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 21);
            this.mnuView.Text = "视图";
            // 
            // mnuViewIdCardTrans
            // 
            this.mnuViewIdCardTrans.Checked = true;
            this.mnuViewIdCardTrans.CheckOnClick = true;
            this.mnuViewIdCardTrans.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewIdCardTrans.Name = "mnuViewIdCardTrans";
            this.mnuViewIdCardTrans.Size = new System.Drawing.Size(196, 22);
            this.mnuViewIdCardTrans.Text = "公民身份号码升位";
            this.mnuViewIdCardTrans.Click += new System.EventHandler(this.mnuViewIdCardTrans_Click);
            // 
            // mnuView_Sep_1
            // 
            this.mnuView_Sep_1.Name = "mnuView_Sep_1";
            this.mnuView_Sep_1.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuViewLinkManManage
            // 
            this.mnuViewLinkManManage.Name = "mnuViewLinkManManage";
            this.mnuViewLinkManManage.Size = new System.Drawing.Size(196, 22);
            this.mnuViewLinkManManage.Text = "医保联系人管理";
            this.mnuViewLinkManManage.Click += new System.EventHandler(this.mnuViewLinkManManage_Click);
            // 
            // mnuLinkCorpSet
            // 
            this.mnuLinkCorpSet.Name = "mnuLinkCorpSet";
            this.mnuLinkCorpSet.Size = new System.Drawing.Size(196, 22);
            this.mnuLinkCorpSet.Text = "医保联系人设置多单位";
            this.mnuLinkCorpSet.Click += new System.EventHandler(this.mnuLinkCorpSet_Click);
            // 
            // mnuView_Sep_2
            // 
            this.mnuView_Sep_2.Name = "mnuView_Sep_2";
            this.mnuView_Sep_2.Size = new System.Drawing.Size(193, 6);
            // 
            // mnuViewStatusBar
            // 
            this.mnuViewStatusBar.Checked = true;
            this.mnuViewStatusBar.CheckOnClick = true;
            this.mnuViewStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewStatusBar.Name = "mnuViewStatusBar";
            this.mnuViewStatusBar.Size = new System.Drawing.Size(196, 22);
            this.mnuViewStatusBar.Text = "状态栏";
            this.mnuViewStatusBar.Click += new System.EventHandler(this.mnuViewStatusBar_Click);
            // 
            // mnuCorpExtraInsurance
            // 
            this.mnuCorpExtraInsurance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCorpExtraInsuranceInput,
            this.mnuCorpExtraInsuranceExport,
            this.mnuCorpExtraInsuranceQuery});
            this.mnuCorpExtraInsurance.Name = "mnuCorpExtraInsurance";
            this.mnuCorpExtraInsurance.Size = new System.Drawing.Size(92, 21);
            this.mnuCorpExtraInsurance.Text = "单位补充保险";
            // 
            // mnuCorpExtraInsuranceInput
            // 
            this.mnuCorpExtraInsuranceInput.Name = "mnuCorpExtraInsuranceInput";
            this.mnuCorpExtraInsuranceInput.Size = new System.Drawing.Size(220, 22);
            this.mnuCorpExtraInsuranceInput.Text = "单位补充保险录入";
            this.mnuCorpExtraInsuranceInput.Click += new System.EventHandler(this.mnuCorpExtraInsuranceInput_Click);
            // 
            // mnuCorpExtraInsuranceExport
            // 
            this.mnuCorpExtraInsuranceExport.Name = "mnuCorpExtraInsuranceExport";
            this.mnuCorpExtraInsuranceExport.Size = new System.Drawing.Size(220, 22);
            this.mnuCorpExtraInsuranceExport.Text = "生成单位补充保险报盘文件";
            this.mnuCorpExtraInsuranceExport.Click += new System.EventHandler(this.mnuCorpExtraInsuranceExport_Click);
            // 
            // mnuCorpExtraInsuranceQuery
            // 
            this.mnuCorpExtraInsuranceQuery.Name = "mnuCorpExtraInsuranceQuery";
            this.mnuCorpExtraInsuranceQuery.Size = new System.Drawing.Size(220, 22);
            this.mnuCorpExtraInsuranceQuery.Text = "单位补充保险报盘文件查询";
            this.mnuCorpExtraInsuranceQuery.Click += new System.EventHandler(this.mnuCorpExtraInsuranceQuery_Click);
            // 
            // mnuInput
            // 
            this.mnuInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInput_PTMZ_LR,
            this.mnuInput_QR_LR,
            this.mnuInput_MZTSB_LR,
            this.mnuInput_MZAGDBL,
            this.mnuInput_Sep_1,
            this.mnuInput_ZY_LR,
            this.mnu_InputDiagnosisAndTreatExchangeInfo});
            this.mnuInput.Name = "mnuInput";
            this.mnuInput.Size = new System.Drawing.Size(92, 21);
            this.mnuInput.Text = "医疗费用录入";
            // 
            // mnuInput_PTMZ_LR
            // 
            this.mnuInput_PTMZ_LR.Name = "mnuInput_PTMZ_LR";
            this.mnuInput_PTMZ_LR.Size = new System.Drawing.Size(256, 22);
            this.mnuInput_PTMZ_LR.Text = "普通门（急）诊费用录入";
            this.mnuInput_PTMZ_LR.Click += new System.EventHandler(this.mnuInput_PTMZ_LR_Click);
            // 
            // mnuInput_QR_LR
            // 
            this.mnuInput_QR_LR.Name = "mnuInput_QR_LR";
            this.mnuInput_QR_LR.Size = new System.Drawing.Size(256, 22);
            this.mnuInput_QR_LR.Text = "急诊留观费用录入";
            this.mnuInput_QR_LR.Click += new System.EventHandler(this.mnuInput_QR_LR_Click);
            // 
            // mnuInput_MZTSB_LR
            // 
            this.mnuInput_MZTSB_LR.Name = "mnuInput_MZTSB_LR";
            this.mnuInput_MZTSB_LR.Size = new System.Drawing.Size(256, 22);
            this.mnuInput_MZTSB_LR.Text = "门诊特殊病费用录入";
            this.mnuInput_MZTSB_LR.Click += new System.EventHandler(this.mnuInput_MZTSB_LR_Click);
            // 
            // mnuInput_MZAGDBL
            // 
            this.mnuInput_MZAGDBL.Name = "mnuInput_MZAGDBL";
            this.mnuInput_MZAGDBL.Size = new System.Drawing.Size(256, 22);
            this.mnuInput_MZAGDBL.Text = "门诊按固定比例支付药品费用录入";
            this.mnuInput_MZAGDBL.Click += new System.EventHandler(this.mnuInput_MZAGDBL_Click);
            // 
            // mnuInput_Sep_1
            // 
            this.mnuInput_Sep_1.Name = "mnuInput_Sep_1";
            this.mnuInput_Sep_1.Size = new System.Drawing.Size(253, 6);
            // 
            // mnuInput_ZY_LR
            // 
            this.mnuInput_ZY_LR.Name = "mnuInput_ZY_LR";
            this.mnuInput_ZY_LR.Size = new System.Drawing.Size(256, 22);
            this.mnuInput_ZY_LR.Text = "住院费用录入";
            this.mnuInput_ZY_LR.Click += new System.EventHandler(this.mnuInput_ZY_LR_Click);
            // 
            // mnu_InputDiagnosisAndTreatExchangeInfo
            // 
            this.mnu_InputDiagnosisAndTreatExchangeInfo.Name = "mnu_InputDiagnosisAndTreatExchangeInfo";
            this.mnu_InputDiagnosisAndTreatExchangeInfo.Size = new System.Drawing.Size(256, 22);
            this.mnu_InputDiagnosisAndTreatExchangeInfo.Text = "外埠门诊诊疗费用录入";
            this.mnu_InputDiagnosisAndTreatExchangeInfo.Click += new System.EventHandler(this.mnu_InputDiagnosisAndTreatExchangeInfo_Click);
            // 
            // mnuGS
            // 
            this.mnuGS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuGSDiagInputLocal,
            this.mmuGSDiagInput,
            this.mmuGSInHInput,
            this.munGSExport,
            this.mnuGSInHExport,
            this.munQueryExchange,
            this.munGSQueryApprove,
            this.mnuGSNormalQueryExportHistory,
            this.mnuGSInhQueryExportHistory});
            this.mnuGS.Name = "mnuGS";
            this.mnuGS.Size = new System.Drawing.Size(116, 21);
            this.mnuGS.Text = "工伤费用录入报盘";
            // 
            // mmuGSDiagInputLocal
            // 
            this.mmuGSDiagInputLocal.Name = "mmuGSDiagInputLocal";
            this.mmuGSDiagInputLocal.Size = new System.Drawing.Size(220, 22);
            this.mmuGSDiagInputLocal.Text = "门急诊费用录入(本埠)";
            this.mmuGSDiagInputLocal.Click += new System.EventHandler(this.mmuGSDiagInputLocal_Click);
            // 
            // mmuGSDiagInput
            // 
            this.mmuGSDiagInput.Name = "mmuGSDiagInput";
            this.mmuGSDiagInput.Size = new System.Drawing.Size(220, 22);
            this.mmuGSDiagInput.Text = "门急诊费用录入(外埠)";
            this.mmuGSDiagInput.Click += new System.EventHandler(this.mmuGSDiagInput_Click);
            // 
            // mmuGSInHInput
            // 
            this.mmuGSInHInput.Name = "mmuGSInHInput";
            this.mmuGSInHInput.Size = new System.Drawing.Size(220, 22);
            this.mmuGSInHInput.Text = "住院费用录入";
            this.mmuGSInHInput.Click += new System.EventHandler(this.mmuGSInHInput_Click);
            // 
            // munGSExport
            // 
            this.munGSExport.Name = "munGSExport";
            this.munGSExport.Size = new System.Drawing.Size(220, 22);
            this.munGSExport.Text = "生成门诊报盘";
            this.munGSExport.Click += new System.EventHandler(this.munGSExport_Click);
            // 
            // mnuGSInHExport
            // 
            this.mnuGSInHExport.Name = "mnuGSInHExport";
            this.mnuGSInHExport.Size = new System.Drawing.Size(220, 22);
            this.mnuGSInHExport.Text = "生成住院报盘";
            this.mnuGSInHExport.Click += new System.EventHandler(this.mnuGSInHExport_Click);
            // 
            // munQueryExchange
            // 
            this.munQueryExchange.Name = "munQueryExchange";
            this.munQueryExchange.Size = new System.Drawing.Size(220, 22);
            this.munQueryExchange.Text = "录入费用查询";
            this.munQueryExchange.Click += new System.EventHandler(this.munQueryExchange_Click);
            // 
            // munGSQueryApprove
            // 
            this.munGSQueryApprove.Name = "munGSQueryApprove";
            this.munGSQueryApprove.Size = new System.Drawing.Size(220, 22);
            this.munGSQueryApprove.Text = "手工报销申报表历史查询";
            this.munGSQueryApprove.Click += new System.EventHandler(this.munGSQueryApprove_Click);
            // 
            // mnuGSNormalQueryExportHistory
            // 
            this.mnuGSNormalQueryExportHistory.Name = "mnuGSNormalQueryExportHistory";
            this.mnuGSNormalQueryExportHistory.Size = new System.Drawing.Size(220, 22);
            this.mnuGSNormalQueryExportHistory.Text = "手工报销门诊报盘历史查询";
            this.mnuGSNormalQueryExportHistory.Click += new System.EventHandler(this.mnuGSNormalQueryExportHistory_Click);
            // 
            // mnuGSInhQueryExportHistory
            // 
            this.mnuGSInhQueryExportHistory.Name = "mnuGSInhQueryExportHistory";
            this.mnuGSInhQueryExportHistory.Size = new System.Drawing.Size(220, 22);
            this.mnuGSInhQueryExportHistory.Text = "手工报销住院报盘历史查询";
            this.mnuGSInhQueryExportHistory.Click += new System.EventHandler(this.mnuGSInhQueryExportHistory_Click);
            // 
            // mnuSY
            // 
            this.mnuSY.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDiagInput,
            this.mnuInHInput,
            this.mnuNormalExportForm,
            this.mnuSYInHExportForm,
            this.munSYQueryExchange,
            this.munSYQueryApprove,
            this.mnuSYNormalQueryExportHistory,
            this.mnuSYInhQueryExportHistory,
            this.mnuOutPersonChgCorp});
            this.mnuSY.Name = "mnuSY";
            this.mnuSY.Size = new System.Drawing.Size(116, 21);
            this.mnuSY.Text = "生育费用录入报盘";
            // 
            // mnuDiagInput
            // 
            this.mnuDiagInput.Name = "mnuDiagInput";
            this.mnuDiagInput.Size = new System.Drawing.Size(220, 22);
            this.mnuDiagInput.Text = "门诊费用录入";
            this.mnuDiagInput.Click += new System.EventHandler(this.mnuDiagInput_Click);
            // 
            // mnuInHInput
            // 
            this.mnuInHInput.Name = "mnuInHInput";
            this.mnuInHInput.Size = new System.Drawing.Size(220, 22);
            this.mnuInHInput.Text = "住院费用录入";
            this.mnuInHInput.Click += new System.EventHandler(this.mnuInHInput_Click);
            // 
            // mnuNormalExportForm
            // 
            this.mnuNormalExportForm.Name = "mnuNormalExportForm";
            this.mnuNormalExportForm.Size = new System.Drawing.Size(220, 22);
            this.mnuNormalExportForm.Text = "生成门诊报盘";
            this.mnuNormalExportForm.Click += new System.EventHandler(this.mnuNormalExportForm_Click);
            // 
            // mnuSYInHExportForm
            // 
            this.mnuSYInHExportForm.Name = "mnuSYInHExportForm";
            this.mnuSYInHExportForm.Size = new System.Drawing.Size(220, 22);
            this.mnuSYInHExportForm.Text = "生成住院报盘";
            this.mnuSYInHExportForm.Click += new System.EventHandler(this.mnuSYInHExportForm_Click);
            // 
            // munSYQueryExchange
            // 
            this.munSYQueryExchange.Name = "munSYQueryExchange";
            this.munSYQueryExchange.Size = new System.Drawing.Size(220, 22);
            this.munSYQueryExchange.Text = "录入费用查询";
            this.munSYQueryExchange.Click += new System.EventHandler(this.munSYQueryExchange_Click);
            // 
            // munSYQueryApprove
            // 
            this.munSYQueryApprove.Name = "munSYQueryApprove";
            this.munSYQueryApprove.Size = new System.Drawing.Size(220, 22);
            this.munSYQueryApprove.Text = "手工报销申报表历史查询";
            this.munSYQueryApprove.Click += new System.EventHandler(this.munSYQueryApprove_Click);
            // 
            // mnuSYNormalQueryExportHistory
            // 
            this.mnuSYNormalQueryExportHistory.Name = "mnuSYNormalQueryExportHistory";
            this.mnuSYNormalQueryExportHistory.Size = new System.Drawing.Size(220, 22);
            this.mnuSYNormalQueryExportHistory.Text = "手工报销门诊报盘历史查询";
            this.mnuSYNormalQueryExportHistory.Click += new System.EventHandler(this.mnuSYNormalQueryExportHistory_Click);
            // 
            // mnuSYInhQueryExportHistory
            // 
            this.mnuSYInhQueryExportHistory.Name = "mnuSYInhQueryExportHistory";
            this.mnuSYInhQueryExportHistory.Size = new System.Drawing.Size(220, 22);
            this.mnuSYInhQueryExportHistory.Text = "手工报销住院报盘历史查询";
            this.mnuSYInhQueryExportHistory.Click += new System.EventHandler(this.mnuSYInhQueryExportHistory_Click);
            // 
            // mnuOutPersonChgCorp
            // 
            this.mnuOutPersonChgCorp.Name = "mnuOutPersonChgCorp";
            this.mnuOutPersonChgCorp.Size = new System.Drawing.Size(220, 22);
            this.mnuOutPersonChgCorp.Text = "系统外人员单位变更";
            this.mnuOutPersonChgCorp.Click += new System.EventHandler(this.mnuOutPersonChgCorp_Click);
            // 
            // mnuDataExport
            // 
            this.mnuDataExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportCommonDiag,
            this.mnuExportDataMZAGDBL,
            this.mnuDataExport_Sep_1,
            this.mnuExportDataInh,
            this.mnuExportDataJZLG,
            this.mnuExportDataTreat});
            this.mnuDataExport.Name = "mnuDataExport";
            this.mnuDataExport.Size = new System.Drawing.Size(68, 21);
            this.mnuDataExport.Text = "数据报盘";
            // 
            // mnuExportCommonDiag
            // 
            this.mnuExportCommonDiag.Name = "mnuExportCommonDiag";
            this.mnuExportCommonDiag.Size = new System.Drawing.Size(280, 22);
            this.mnuExportCommonDiag.Text = "生成普通门诊报盘文件";
            this.mnuExportCommonDiag.Click += new System.EventHandler(this.mnuExportCommonDiag_Click);
            // 
            // mnuDataExport_Sep_1
            // 
            this.mnuDataExport_Sep_1.Name = "mnuDataExport_Sep_1";
            this.mnuDataExport_Sep_1.Size = new System.Drawing.Size(277, 6);
            // 
            // mnuExportDataInh
            // 
            this.mnuExportDataInh.Name = "mnuExportDataInh";
            this.mnuExportDataInh.Size = new System.Drawing.Size(280, 22);
            this.mnuExportDataInh.Text = "生成住院、门诊特殊病报盘文件";
            this.mnuExportDataInh.Click += new System.EventHandler(this.mnuExportDataInh_Click);
            // 
            // mnuExportDataJZLG
            // 
            this.mnuExportDataJZLG.Name = "mnuExportDataJZLG";
            this.mnuExportDataJZLG.Size = new System.Drawing.Size(280, 22);
            this.mnuExportDataJZLG.Text = "生成急诊留观报盘文件";
            this.mnuExportDataJZLG.Click += new System.EventHandler(this.mnuExportDataJZLG_Click);
            // 
            // mnuExportDataTreat
            // 
            this.mnuExportDataTreat.Name = "mnuExportDataTreat";
            this.mnuExportDataTreat.Size = new System.Drawing.Size(280, 22);
            this.mnuExportDataTreat.Text = "生成外埠门诊诊疗费用数据报盘文件";
            this.mnuExportDataTreat.Click += new System.EventHandler(this.mnuExportDataTreat_Click);
            // 
            // mnuDataImport
            // 
            this.mnuDataImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDataImportYB,
            this.mnuDataImportGS,
            this.mnuDataImportSY});
            this.mnuDataImport.Name = "mnuDataImport";
            this.mnuDataImport.Size = new System.Drawing.Size(68, 21);
            this.mnuDataImport.Text = "数据回盘";
            // 
            // mnuDataImportYB
            // 
            this.mnuDataImportYB.Name = "mnuDataImportYB";
            this.mnuDataImportYB.Size = new System.Drawing.Size(172, 22);
            this.mnuDataImportYB.Text = "医保支付信息回盘";
            this.mnuDataImportYB.Click += new System.EventHandler(this.mnuDataImportYB_Click);
            // 
            // mnuDataImportGS
            // 
            this.mnuDataImportGS.Name = "mnuDataImportGS";
            this.mnuDataImportGS.Size = new System.Drawing.Size(172, 22);
            this.mnuDataImportGS.Text = "工伤支付信息回盘";
            this.mnuDataImportGS.Click += new System.EventHandler(this.mnuDataImportGS_Click);
            // 
            // mnuDataImportSY
            // 
            this.mnuDataImportSY.Name = "mnuDataImportSY";
            this.mnuDataImportSY.Size = new System.Drawing.Size(172, 22);
            this.mnuDataImportSY.Text = "生育支付信息回盘";
            this.mnuDataImportSY.Click += new System.EventHandler(this.mnuDataImportSY_Click);
            // 
            // mnuRetSocialize
            // 
            this.mnuRetSocialize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDataRedList});
            this.mnuRetSocialize.Name = "mnuRetSocialize";
            this.mnuRetSocialize.Size = new System.Drawing.Size(104, 21);
            this.mnuRetSocialize.Text = "退休社会化管理";
            // 
            // mnuDataRedList
            // 
            this.mnuDataRedList.Name = "mnuDataRedList";
            this.mnuDataRedList.Size = new System.Drawing.Size(136, 22);
            this.mnuDataRedList.Text = "红名单管理";
            this.mnuDataRedList.Click += new System.EventHandler(this.mnuDataRedList_Click);
            // 
            // mnuTransInfoManager
            // 
            this.mnuTransInfoManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInput_SCFY_LR,
            this.toolStripSeparator1,
            this.mnuExportTransDiag,
            this.toolStripSeparator2,
            this.mnuQueryAppTabShangChuan,
            this.mnuQueryExportHistory_ShangChuan,
            this.mnuQueryInputHandShangchuan});
            this.mnuTransInfoManager.Name = "mnuTransInfoManager";
            this.mnuTransInfoManager.Size = new System.Drawing.Size(128, 21);
            this.mnuTransInfoManager.Text = "已上传费用信息管理";
            // 
            // mnuInput_SCFY_LR
            // 
            this.mnuInput_SCFY_LR.Name = "mnuInput_SCFY_LR";
            this.mnuInput_SCFY_LR.Size = new System.Drawing.Size(244, 22);
            this.mnuInput_SCFY_LR.Text = "已上传费用录入";
            this.mnuInput_SCFY_LR.Click += new System.EventHandler(this.mnuInput_SCFY_LR_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // mnuExportTransDiag
            // 
            this.mnuExportTransDiag.Name = "mnuExportTransDiag";
            this.mnuExportTransDiag.Size = new System.Drawing.Size(244, 22);
            this.mnuExportTransDiag.Text = "生成上传费用手工报盘文件";
            this.mnuExportTransDiag.Click += new System.EventHandler(this.mnuExportTransDiag_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(241, 6);
            // 
            // mnuQueryAppTabShangChuan
            // 
            this.mnuQueryAppTabShangChuan.Name = "mnuQueryAppTabShangChuan";
            this.mnuQueryAppTabShangChuan.Size = new System.Drawing.Size(244, 22);
            this.mnuQueryAppTabShangChuan.Text = "已上传费用审核表查询";
            this.mnuQueryAppTabShangChuan.Click += new System.EventHandler(this.mnuQueryAppTabShangChuan_Click);
            // 
            // mnuQueryExportHistory_ShangChuan
            // 
            this.mnuQueryExportHistory_ShangChuan.Name = "mnuQueryExportHistory_ShangChuan";
            this.mnuQueryExportHistory_ShangChuan.Size = new System.Drawing.Size(244, 22);
            this.mnuQueryExportHistory_ShangChuan.Text = "上传数据手工报销报盘历史查询";
            this.mnuQueryExportHistory_ShangChuan.Click += new System.EventHandler(this.mnuQueryExportHistory_ShangChuan_Click);
            // 
            // mnuQueryInputHandShangchuan
            // 
            this.mnuQueryInputHandShangchuan.Name = "mnuQueryInputHandShangchuan";
            this.mnuQueryInputHandShangchuan.Size = new System.Drawing.Size(244, 22);
            this.mnuQueryInputHandShangchuan.Text = "上传费用录入信息查询";
            this.mnuQueryInputHandShangchuan.Click += new System.EventHandler(this.mnuQueryInputHandShangchuan_Click);
            // 
            // mnuQuery
            // 
            this.mnuQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQueryCorpInfo,
            this.mnuQuery_Sep_1,
            this.mnuQueryPsnInfo,
            this.mnuQuery_Sep_2,
            this.mnuQueryPayInfo,
            this.mnuQuery_Sep_3,
            this.mnuQueryAppTab,
            this.toolQueryThreatApproveHistory,
            this.mnuQuery_Sep_4,
            this.mnuQueryExportHistory_Diag,
            this.mnuQueryExportHistory_Inh,
            this.mnuQueryExportHistory_JZLG,
            this.mnuQueryExportHistory_MZAGDBL,
            this.toolStripMenuItem1,
            this.mnuQuery_Sep_5,
            this.mnuQueryInputHand,
            this.mnuQueryTreatInputInfo,
            this.toolStripSeparator4,
            this.mnuQueryHandExpStatistic});
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Size = new System.Drawing.Size(68, 21);
            this.mnuQuery.Text = "综合查询";
            // 
            // mnuQueryCorpInfo
            // 
            this.mnuQueryCorpInfo.Name = "mnuQueryCorpInfo";
            this.mnuQueryCorpInfo.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryCorpInfo.Text = "单位基本信息查询";
            this.mnuQueryCorpInfo.Click += new System.EventHandler(this.mnuQueryCorpInfo_Click);
            // 
            // mnuQuery_Sep_1
            // 
            this.mnuQuery_Sep_1.Name = "mnuQuery_Sep_1";
            this.mnuQuery_Sep_1.Size = new System.Drawing.Size(349, 6);
            // 
            // mnuQueryPsnInfo
            // 
            this.mnuQueryPsnInfo.Name = "mnuQueryPsnInfo";
            this.mnuQueryPsnInfo.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryPsnInfo.Text = "个人基本信息查询";
            this.mnuQueryPsnInfo.Click += new System.EventHandler(this.mnuQueryPsnInfo_Click);
            // 
            // mnuQuery_Sep_2
            // 
            this.mnuQuery_Sep_2.Name = "mnuQuery_Sep_2";
            this.mnuQuery_Sep_2.Size = new System.Drawing.Size(349, 6);
            // 
            // mnuQueryPayInfo
            // 
            this.mnuQueryPayInfo.Name = "mnuQueryPayInfo";
            this.mnuQueryPayInfo.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryPayInfo.Text = "医保支付信息查询";
            this.mnuQueryPayInfo.Click += new System.EventHandler(this.mnuQueryPayInfo_Click);
            // 
            // mnuQuery_Sep_3
            // 
            this.mnuQuery_Sep_3.Name = "mnuQuery_Sep_3";
            this.mnuQuery_Sep_3.Size = new System.Drawing.Size(349, 6);
            // 
            // mnuQueryAppTab
            // 
            this.mnuQueryAppTab.Name = "mnuQueryAppTab";
            this.mnuQueryAppTab.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryAppTab.Text = "手工报销审核单历史查询";
            this.mnuQueryAppTab.Click += new System.EventHandler(this.mnuQueryAppTab_Click);
            // 
            // toolQueryThreatApproveHistory
            // 
            this.toolQueryThreatApproveHistory.Name = "toolQueryThreatApproveHistory";
            this.toolQueryThreatApproveHistory.Size = new System.Drawing.Size(352, 22);
            this.toolQueryThreatApproveHistory.Text = "外埠门诊诊疗费用审核单历史查询";
            this.toolQueryThreatApproveHistory.Click += new System.EventHandler(this.toolQueryThreatApproveHistory_Click);
            // 
            // mnuQuery_Sep_4
            // 
            this.mnuQuery_Sep_4.Name = "mnuQuery_Sep_4";
            this.mnuQuery_Sep_4.Size = new System.Drawing.Size(349, 6);
            // 
            // mnuQueryExportHistory_Diag
            // 
            this.mnuQueryExportHistory_Diag.Name = "mnuQueryExportHistory_Diag";
            this.mnuQueryExportHistory_Diag.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryExportHistory_Diag.Text = "手工报销报盘历史查询（普通门诊）";
            this.mnuQueryExportHistory_Diag.Click += new System.EventHandler(this.mnuQueryExportHistory_Diag_Click);
            // 
            // mnuQueryExportHistory_Inh
            // 
            this.mnuQueryExportHistory_Inh.Name = "mnuQueryExportHistory_Inh";
            this.mnuQueryExportHistory_Inh.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryExportHistory_Inh.Text = "手工报销报盘历史查询（住院、门诊特殊病）";
            this.mnuQueryExportHistory_Inh.Click += new System.EventHandler(this.mnuQueryExportHistory_Inh_Click);
            // 
            // mnuQueryExportHistory_JZLG
            // 
            this.mnuQueryExportHistory_JZLG.Name = "mnuQueryExportHistory_JZLG";
            this.mnuQueryExportHistory_JZLG.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryExportHistory_JZLG.Text = "手工报销报盘历史查询（急诊留观）";
            this.mnuQueryExportHistory_JZLG.Click += new System.EventHandler(this.mnuQueryExportHistory_JZLG_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(352, 22);
            this.toolStripMenuItem1.Text = "外埠门诊诊疗费用报盘历史查询";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // mnuQuery_Sep_5
            // 
            this.mnuQuery_Sep_5.Name = "mnuQuery_Sep_5";
            this.mnuQuery_Sep_5.Size = new System.Drawing.Size(349, 6);
            // 
            // mnuQueryInputHand
            // 
            this.mnuQueryInputHand.Name = "mnuQueryInputHand";
            this.mnuQueryInputHand.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryInputHand.Text = "手工报销费用录入信息查询";
            this.mnuQueryInputHand.Click += new System.EventHandler(this.mnuQueryInputHand_Click);
            // 
            // mnuQueryTreatInputInfo
            // 
            this.mnuQueryTreatInputInfo.Name = "mnuQueryTreatInputInfo";
            this.mnuQueryTreatInputInfo.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryTreatInputInfo.Text = "外埠门诊诊疗费用录入查询";
            this.mnuQueryTreatInputInfo.Click += new System.EventHandler(this.mnuQueryTreatInputInfo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(349, 6);
            // 
            // mnuQueryHandExpStatistic
            // 
            this.mnuQueryHandExpStatistic.Name = "mnuQueryHandExpStatistic";
            this.mnuQueryHandExpStatistic.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryHandExpStatistic.Text = "手工报销报盘情况统计（街道版）";
            this.mnuQueryHandExpStatistic.Click += new System.EventHandler(this.mnuQueryHandExpStatistic_Click);
            // 
            // mnuGSQuery
            // 
            this.mnuGSQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGSPayInfoQuery});
            this.mnuGSQuery.Name = "mnuGSQuery";
            this.mnuGSQuery.Size = new System.Drawing.Size(116, 21);
            this.mnuGSQuery.Text = "工伤费用综合查询";
            // 
            // mnuGSPayInfoQuery
            // 
            this.mnuGSPayInfoQuery.Name = "mnuGSPayInfoQuery";
            this.mnuGSPayInfoQuery.Size = new System.Drawing.Size(172, 22);
            this.mnuGSPayInfoQuery.Text = "工伤支付信息查询";
            this.mnuGSPayInfoQuery.Click += new System.EventHandler(this.mnuGSPayInfoQuery_Click);
            // 
            // munSYQuery
            // 
            this.munSYQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSYPayInfoQuery});
            this.munSYQuery.Name = "munSYQuery";
            this.munSYQuery.Size = new System.Drawing.Size(116, 21);
            this.munSYQuery.Text = "生育费用综合查询";
            // 
            // mnuSYPayInfoQuery
            // 
            this.mnuSYPayInfoQuery.Name = "mnuSYPayInfoQuery";
            this.mnuSYPayInfoQuery.Size = new System.Drawing.Size(172, 22);
            this.mnuSYPayInfoQuery.Text = "生育支付信息查询";
            this.mnuSYPayInfoQuery.Click += new System.EventHandler(this.mnuSYPayInfoQuery_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 21);
            this.mnuHelp.Text = "帮助";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(109, 22);
            this.mnuHelpAbout.Text = "关于...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem,
            this.closeAllToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(64, 21);
            this.windowsMenu.Text = "窗口(&W)";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.cascadeToolStripMenuItem.Text = "层叠(&C)";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.tileVerticalToolStripMenuItem.Text = "垂直平铺(&V)";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.tileHorizontalToolStripMenuItem.Text = "水平平铺(&H)";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            this.arrangeIconsToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.arrangeIconsToolStripMenuItem.Text = "排列图标(&A)";
            this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.closeAllToolStripMenuItem.Text = "全部关闭(&L)";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // infoStatusStrip
            // 
            this.infoStatusStrip.Location = new System.Drawing.Point(0, 316);
            this.infoStatusStrip.Name = "infoStatusStrip";
            this.infoStatusStrip.Size = new System.Drawing.Size(956, 22);
            this.infoStatusStrip.TabIndex = 29;
            // 
            // transIdCardToolStrip
            // 
            this.transIdCardToolStrip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.transIdCardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.idCard15ToolStripLabel,
            this.idCard15ToolStripTextBox,
            this.transToolStripButton,
            this.idCard18ToolStripTextBox,
            this.hideToolStripButton});
            this.transIdCardToolStrip.Location = new System.Drawing.Point(0, 25);
            this.transIdCardToolStrip.Name = "transIdCardToolStrip";
            this.transIdCardToolStrip.Size = new System.Drawing.Size(956, 25);
            this.transIdCardToolStrip.TabIndex = 28;
            // 
            // idCard15ToolStripLabel
            // 
            this.idCard15ToolStripLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.idCard15ToolStripLabel.Name = "idCard15ToolStripLabel";
            this.idCard15ToolStripLabel.Size = new System.Drawing.Size(110, 22);
            this.idCard15ToolStripLabel.Text = "15位公民身份号码";
            // 
            // idCard15ToolStripTextBox
            // 
            this.idCard15ToolStripTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.idCard15ToolStripTextBox.MaxLength = 15;
            this.idCard15ToolStripTextBox.Name = "idCard15ToolStripTextBox";
            this.idCard15ToolStripTextBox.Size = new System.Drawing.Size(200, 25);
            // 
            // transToolStripButton
            // 
            this.transToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.transToolStripButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.transToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("transToolStripButton.Image")));
            this.transToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.transToolStripButton.Name = "transToolStripButton";
            this.transToolStripButton.Size = new System.Drawing.Size(156, 22);
            this.transToolStripButton.Text = ">>>18位公民身份号码>>>";
            this.transToolStripButton.Click += new System.EventHandler(this.transToolStripButton_Click);
            // 
            // idCard18ToolStripTextBox
            // 
            this.idCard18ToolStripTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.idCard18ToolStripTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.idCard18ToolStripTextBox.MaxLength = 18;
            this.idCard18ToolStripTextBox.Name = "idCard18ToolStripTextBox";
            this.idCard18ToolStripTextBox.ReadOnly = true;
            this.idCard18ToolStripTextBox.Size = new System.Drawing.Size(200, 25);
            // 
            // hideToolStripButton
            // 
            this.hideToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.hideToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.hideToolStripButton.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hideToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("hideToolStripButton.Image")));
            this.hideToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hideToolStripButton.Name = "hideToolStripButton";
            this.hideToolStripButton.Size = new System.Drawing.Size(25, 22);
            this.hideToolStripButton.Text = "×";
            // 
            // mnuExportDataMZAGDBL
            // 
            this.mnuExportDataMZAGDBL.Name = "mnuExportDataMZAGDBL";
            this.mnuExportDataMZAGDBL.Size = new System.Drawing.Size(280, 22);
            this.mnuExportDataMZAGDBL.Text = "生成门诊按固定比例支付药品报盘文件";
            this.mnuExportDataMZAGDBL.Click += new System.EventHandler(this.mnuExportDataMZAGDBL_Click);
            // 
            // mnuQueryExportHistory_MZAGDBL
            // 
            this.mnuQueryExportHistory_MZAGDBL.Name = "mnuQueryExportHistory_MZAGDBL";
            this.mnuQueryExportHistory_MZAGDBL.Size = new System.Drawing.Size(352, 22);
            this.mnuQueryExportHistory_MZAGDBL.Text = "手工报销报盘历史查询（门诊按固定比例支付药品）";
            this.mnuQueryExportHistory_MZAGDBL.Click += new System.EventHandler(this.mnuQueryExportHistory_MZAGDBL_Click);
            // 
            // SgbxMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 338);
            this.Controls.Add(this.infoStatusStrip);
            this.Controls.Add(this.transIdCardToolStrip);
            this.Controls.Add(this.SgbxMainMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.SgbxMainMenuStrip;
            this.Name = "SgbxMainForm";
            this.Text = "北京市基本医疗保险信息系统手工报销软件";
            this.Load += new System.EventHandler(this.SgbxMainForm_Load);
            this.SgbxMainMenuStrip.ResumeLayout(false);
            this.SgbxMainMenuStrip.PerformLayout();
            this.transIdCardToolStrip.ResumeLayout(false);
            this.transIdCardToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
