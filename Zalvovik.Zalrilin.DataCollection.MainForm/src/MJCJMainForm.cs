/*
 * Hosts a single maximized MDI parent window with a menu whose items open data-entry, photo,
 * deletion and export screens as child windows. The static Instance method creates this window or
 * brings it back. Each screen-opening menu handler passes a form type to FormInstance.
 * FormInstance reuses an open child of exactly that type, or builds one by reflection, records the
 * operator's route through UserFacade, and attaches it as an MDI child. The wait cursor and error
 * reporting for all of these screens live in that one routine.
 */
#region namespaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm;
#endregion

namespace Zalvovik.Zalrilin.DataCollection.MainForm
{
    /// <summary>
    /// 数据录入主程序界面
    /// </summary>
    public class MJCJMainForm : Form
    {
        /// <summary>
        /// 单实例模式
        /// </summary>
        protected static MJCJMainForm dataCollectionForm;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the four top-level menus and is also set as the form's MainMenuStrip, which is the
        /// strip that MDI child menus merge into.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoMJPsnInput;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoMJPsnModify;
        private System.Windows.Forms.ToolStripMenuItem mnuModifyMJPhoto;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoMJPsnDel;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchange;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintT1T2;
        private System.Windows.Forms.ToolStripSeparator mnuPrintT3Sep;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintT3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintDue;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuMedicalSubsidy;
        private System.Windows.Forms.ToolStripSeparator mnuPrintActFeeSep;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintActFee;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPsnHospChg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintT6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem 参保告知书报表打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuPsnIncreasePrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPsnDecreasePrint;
        private System.Windows.Forms.ToolStripMenuItem mnuSysManUser;
        private System.Windows.Forms.ToolStripMenuItem mnuUserRoute;
        private System.Windows.Forms.ToolStripMenuItem mnuUserLogin;
        private System.Windows.Forms.ToolStripMenuItem mnuFundConfirm;
        private System.Windows.Forms.ToolStripMenuItem mnuFundConfirmExport;
        private System.Windows.Forms.ToolStripSeparator mnuSubsidyConfirmSep;
        private System.Windows.Forms.ToolStripMenuItem mnuSubsidyConfirm;
        private System.Windows.Forms.ToolStripMenuItem mnuSubsidyConfirmExport;
        private System.Windows.Forms.ToolStripSeparator mnuPaySameYearSep;
        private System.Windows.Forms.ToolStripMenuItem mnuPayLastYear;
        private System.Windows.Forms.ToolStripMenuItem mnuPaySameYear;
        private System.Windows.Forms.ToolStripMenuItem mnuPayExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuNextYearFeeStudentList;
        private System.Windows.Forms.ToolStripMenuItem mnuNextYearFeeStudentListExport;
        private System.Windows.Forms.ToolStripSeparator mnuFundExportSep;
        private System.Windows.Forms.ToolStripMenuItem mnuFundExport;
        private System.Windows.Forms.ToolStripMenuItem tmsiMJDataExport;

        #region /////所有/

        /// <summary>
        /// One facade per main window, used to record which screens each operator opens.
        /// </summary>
        private UserFacade userFacade = new UserFacade();

        /// <summary>
        /// Builds the menus and turns the form into an MDI container; FormInstance needs that
        /// setting when it assigns MdiParent to a new child.
        /// </summary>
        public MJCJMainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 单实例模式
        /// </summary>
        /// <param name="parentForm"></param>
        public static void Instance(Form parentForm)
        {
            // After the user closes the window, the static field still refers to the disposed
            // form, so a disposed instance is treated as absent and rebuilt.
            if (dataCollectionForm == null || dataCollectionForm.IsDisposed)
            {
                // The field is assigned before Show, so a second call made while the first window
                // is still open finds it instead of creating another.
                dataCollectionForm = new MJCJMainForm();
                // Show is modeless and is given no owner, so Instance returns at once and the new
                // window lives as its own top-level form.
                dataCollectionForm.Show();
                // The window is maximized only on first creation. A restored window comes back at
                // Normal size.
                dataCollectionForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // A minimized window is restored and shown again. Any other state only needs to be
                // brought to the front.
                if (dataCollectionForm.WindowState == FormWindowState.Minimized)
                {
                    dataCollectionForm.WindowState = FormWindowState.Normal;
                    dataCollectionForm.Show();
                }
                else
                {
                    // A Normal or Maximized window keeps its state; Activate only raises it and
                    // gives it focus.
                    dataCollectionForm.Activate();
                }
            }
        }

        #endregion

        #region /////明细录入/

        private void mnuBasicInfoMJPsnInput_Click(object sender, EventArgs e)
        {
            // Each menu handler passes only the concrete screen type. Lookup, logging and showing
            // are all done in FormInstance.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.InputmMJPersonInfoForm));
        }

        /// <summary>
        /// Opens or reuses a single MDI child of the given form type and shows a wait cursor while
        /// it works.
        /// </summary>
        private void FormInstance(Type type)
        {
            // The try covers the search, the reflection, the logging and the Show, so a failure in
            // any of them ends in the same error box and cursor reset.
            try
            {
                // The cursor is set on the parent form while reflection and the route write run,
                // which can take noticeable time before the child appears.
                this.Cursor = Cursors.WaitCursor;

                //遍历所有打开的MDI子窗体，看是否存在要打打开窗体的实例，如果有的话显示该窗体
                foreach (Form form in this.MdiChildren)
                {
                    // The type must match exactly, so only one instance of each screen type is
                    // open at a time. A derived form type counts as a different screen.
                    if (form.GetType().Equals(type))
                    {
                        // Restore first, since Activate on its own leaves a minimized child
                        // minimized.
                        if (form.WindowState == FormWindowState.Minimized)
                        {
                            form.WindowState = FormWindowState.Normal;
                        }
                        form.Activate();
                        // Leaving here still runs the finally block, so the wait cursor is reset
                        // on this path too.
                        return;
                    }
                }

                // The child screen is built by type name with its public parameterless
                // constructor, so every type passed here needs one. It is created in the current
                // application domain, so the cast gets the form itself.
                Form childForm = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);

                // Logged only when a new screen is created, never when an existing one is brought
                // back. The entry uses the title the child sets in its own constructor.
                this.userFacade.insertRoute(ClientCommon.Common.OperatorInfo.OperatorId, childForm.Text);

                // Reached only after insertRoute returns. If logging throws, attaching and showing
                // are skipped and the catch reports the error, so that call leaves no child open.
                childForm.MdiParent = this;
                // Because MdiParent is set first, the child opens inside this window's client area
                // rather than as a separate top-level window.
                childForm.Show();
            }
            catch (Exception ex)
            {
                // The message goes both to the console and to a modal box owned by this window and
                // titled with the main window's caption, so the user sees which program reported
                // it.
                Console.WriteLine(ex.Message);
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path: early return, normal show, or caught exception.
                this.Cursor = Cursors.Default; //修改光标
            }
        }
        private void mnuModifyMJPhoto_Click(object sender, EventArgs e)
        {
            // Same path as the other screens: a second click on this item only restores and
            // activates the open photo screen.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.PSNMJModifyPicForm));
        }

        /// <summary>
        /// The deletion screen is opened by the same FormInstance path, so it is created by
        /// reflection once and then reused while it stays open.
        /// </summary>
        private void mnuBasicInfoMJPsnDel_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.DeleteMJPsnForm));
        }

        private void mnuBasicInfoMJPsnModify_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.ModiMJPsnInfoForm));
        }
        #endregion

        #region /////信息报盘/
        /// <summary>
        /// The export screen also goes through FormInstance, so its first opening writes a route
        /// entry with the operator id and its title.
        /// </summary>
        private void tmsiMJDataExport_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.MJDataExportForm));
        }

        #endregion

        #region/////Help////

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // The about box bypasses FormInstance. It is created fresh on each click, is not an
            // MDI child, and writes no route entry.
            AboutBoxForm form = new AboutBoxForm();
            // ShowDialog blocks this handler until the box is closed, and the main window accepts
            // no input meanwhile.
            form.ShowDialog();
        }

        #endregion

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            // Closing this modeless window disposes it and closes its MDI children with it; the
            // next Instance call sees IsDisposed and builds a new window.
            this.Close();
        }

        private void MJCJMainForm_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components, so the check
            // is required.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all menu items, but the strip receives only the File, basic-info, data-exchange
        /// and Help menus with their drop-downs. SuspendLayout and ResumeLayout bracket the setup,
        /// so layout is computed once at the end. The method also sets IsMdiContainer, the
        /// Maximized start state and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoMJPsnInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoMJPsnModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyMJPhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoMJPsnDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsiMJDataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintT1T2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintT3Sep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintT3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintDue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMedicalSubsidy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintActFeeSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintActFee = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintPsnHospChg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintT6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.参保告知书报表打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnIncreasePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnDecreasePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysManUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundConfirm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundConfirmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSubsidyConfirmSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubsidyConfirm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSubsidyConfirmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaySameYearSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPayLastYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaySameYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNextYearFeeStudentList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextYearFeeStudentListExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundExportSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFundExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuBasicInfo,
            this.mnuDataExchange,
            this.mnuHelp});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(897, 24);
            this.mainMenuStrip.TabIndex = 17;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(41, 20);
            this.mnuFile.Text = "文件";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(152, 22);
            this.mnuFileExit.Text = "退出";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuBasicInfo
            // 
            this.mnuBasicInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBasicInfoMJPsnInput,
            this.mnuBasicInfoMJPsnModify,
            this.mnuModifyMJPhoto,
            this.mnuBasicInfoMJPsnDel});
            this.mnuBasicInfo.Name = "mnuBasicInfo";
            this.mnuBasicInfo.Size = new System.Drawing.Size(89, 20);
            this.mnuBasicInfo.Text = "基本资料核定";
            // 
            // mnuBasicInfoMJPsnInput
            // 
            this.mnuBasicInfoMJPsnInput.Name = "mnuBasicInfoMJPsnInput";
            this.mnuBasicInfoMJPsnInput.Size = new System.Drawing.Size(190, 22);
            this.mnuBasicInfoMJPsnInput.Text = "免缴人员个人资料录入";
            this.mnuBasicInfoMJPsnInput.Click += new System.EventHandler(this.mnuBasicInfoMJPsnInput_Click);
            // 
            // mnuBasicInfoMJPsnModify
            // 
            this.mnuBasicInfoMJPsnModify.Name = "mnuBasicInfoMJPsnModify";
            this.mnuBasicInfoMJPsnModify.Size = new System.Drawing.Size(190, 22);
            this.mnuBasicInfoMJPsnModify.Text = "免缴人员个人资料修改";
            this.mnuBasicInfoMJPsnModify.Click += new System.EventHandler(this.mnuBasicInfoMJPsnModify_Click);
            // 
            // mnuModifyMJPhoto
            // 
            this.mnuModifyMJPhoto.Name = "mnuModifyMJPhoto";
            this.mnuModifyMJPhoto.Size = new System.Drawing.Size(190, 22);
            this.mnuModifyMJPhoto.Text = "免缴人员个人照片修改";
            this.mnuModifyMJPhoto.Click += new System.EventHandler(this.mnuModifyMJPhoto_Click);
            // 
            // mnuBasicInfoMJPsnDel
            // 
            this.mnuBasicInfoMJPsnDel.Name = "mnuBasicInfoMJPsnDel";
            this.mnuBasicInfoMJPsnDel.Size = new System.Drawing.Size(190, 22);
            this.mnuBasicInfoMJPsnDel.Text = "免缴人员个人资料删除";
            this.mnuBasicInfoMJPsnDel.Click += new System.EventHandler(this.mnuBasicInfoMJPsnDel_Click);
            // 
            // mnuDataExchange
            // 
            this.mnuDataExchange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmsiMJDataExport});
            this.mnuDataExchange.Name = "mnuDataExchange";
            this.mnuDataExchange.Size = new System.Drawing.Size(65, 20);
            this.mnuDataExchange.Text = "数据交换";
            // 
            // tmsiMJDataExport
            // 
            this.tmsiMJDataExport.Name = "tmsiMJDataExport";
            this.tmsiMJDataExport.Size = new System.Drawing.Size(190, 22);
            this.tmsiMJDataExport.Text = "免缴人员个人信息报盘";
            this.tmsiMJDataExport.Click += new System.EventHandler(this.tmsiMJDataExport_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(41, 20);
            this.mnuHelp.Text = "帮助";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(152, 22);
            this.mnuHelpAbout.Text = "关于...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuPrintT1T2
            // 
            this.mnuPrintT1T2.Name = "mnuPrintT1T2";
            this.mnuPrintT1T2.Size = new System.Drawing.Size(316, 22);
            this.mnuPrintT1T2.Text = "单位参加城乡居民基本医疗保险信息登记表";
            // 
            // mnuPrintT3Sep
            // 
            this.mnuPrintT3Sep.Name = "mnuPrintT3Sep";
            this.mnuPrintT3Sep.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuPrintT3
            // 
            this.mnuPrintT3.Name = "mnuPrintT3";
            this.mnuPrintT3.Size = new System.Drawing.Size(316, 22);
            this.mnuPrintT3.Text = "个人参加城乡居民基本医疗保险信息登记表";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuPrintDue
            // 
            this.mnuPrintDue.Name = "mnuPrintDue";
            this.mnuPrintDue.Size = new System.Drawing.Size(316, 22);
            this.mnuPrintDue.Text = "城乡居民基本医疗保险费应缴情况表";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuMedicalSubsidy
            // 
            this.mnuMedicalSubsidy.Name = "mnuMedicalSubsidy";
            this.mnuMedicalSubsidy.Size = new System.Drawing.Size(316, 22);
            this.mnuMedicalSubsidy.Text = "享受城乡居民基本医疗保险财政补助人员名册";
            // 
            // mnuPrintActFeeSep
            // 
            this.mnuPrintActFeeSep.Name = "mnuPrintActFeeSep";
            this.mnuPrintActFeeSep.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuPrintActFee
            // 
            this.mnuPrintActFee.Name = "mnuPrintActFee";
            this.mnuPrintActFee.Size = new System.Drawing.Size(316, 22);
            this.mnuPrintActFee.Text = "现金缴费明细表";
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuPrintPsnHospChg
            // 
            this.mnuPrintPsnHospChg.Name = "mnuPrintPsnHospChg";
            this.mnuPrintPsnHospChg.Size = new System.Drawing.Size(316, 22);
            this.mnuPrintPsnHospChg.Text = "定点医疗机构变更打印";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuPrintT6
            // 
            this.mnuPrintT6.Name = "mnuPrintT6";
            this.mnuPrintT6.Size = new System.Drawing.Size(316, 22);
            this.mnuPrintT6.Text = "城乡居民基本医疗保险参保人员变更表";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(313, 6);
            // 
            // 参保告知书报表打印ToolStripMenuItem
            // 
            this.参保告知书报表打印ToolStripMenuItem.Name = "参保告知书报表打印ToolStripMenuItem";
            this.参保告知书报表打印ToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.参保告知书报表打印ToolStripMenuItem.Text = "参保告知书报表打印";
            // 
            // mnuPsnIncreasePrint
            // 
            this.mnuPsnIncreasePrint.Name = "mnuPsnIncreasePrint";
            this.mnuPsnIncreasePrint.Size = new System.Drawing.Size(316, 22);
            this.mnuPsnIncreasePrint.Text = "城乡居民医疗保险增员表";
            // 
            // mnuPsnDecreasePrint
            // 
            this.mnuPsnDecreasePrint.Name = "mnuPsnDecreasePrint";
            this.mnuPsnDecreasePrint.Size = new System.Drawing.Size(316, 22);
            this.mnuPsnDecreasePrint.Text = "城乡居民医疗保险减员表";
            // 
            // mnuSysManUser
            // 
            this.mnuSysManUser.Name = "mnuSysManUser";
            this.mnuSysManUser.Size = new System.Drawing.Size(152, 22);
            this.mnuSysManUser.Text = "用户管理";
            // 
            // mnuUserRoute
            // 
            this.mnuUserRoute.Name = "mnuUserRoute";
            this.mnuUserRoute.Size = new System.Drawing.Size(152, 22);
            this.mnuUserRoute.Text = "用户路径查询";
            this.mnuUserRoute.Visible = false;
            // 
            // mnuUserLogin
            // 
            this.mnuUserLogin.Name = "mnuUserLogin";
            this.mnuUserLogin.Size = new System.Drawing.Size(152, 22);
            this.mnuUserLogin.Text = "用户登录查询";
            this.mnuUserLogin.Visible = false;
            // 
            // mnuFundConfirm
            // 
            this.mnuFundConfirm.Name = "mnuFundConfirm";
            this.mnuFundConfirm.Size = new System.Drawing.Size(244, 22);
            this.mnuFundConfirm.Text = "现金缴费确认";
            this.mnuFundConfirm.Visible = false;
            // 
            // mnuFundConfirmExport
            // 
            this.mnuFundConfirmExport.Name = "mnuFundConfirmExport";
            this.mnuFundConfirmExport.Size = new System.Drawing.Size(244, 22);
            this.mnuFundConfirmExport.Text = "现金缴费报盘";
            this.mnuFundConfirmExport.Visible = false;
            // 
            // mnuSubsidyConfirmSep
            // 
            this.mnuSubsidyConfirmSep.Name = "mnuSubsidyConfirmSep";
            this.mnuSubsidyConfirmSep.Size = new System.Drawing.Size(241, 6);
            this.mnuSubsidyConfirmSep.Visible = false;
            // 
            // mnuSubsidyConfirm
            // 
            this.mnuSubsidyConfirm.Name = "mnuSubsidyConfirm";
            this.mnuSubsidyConfirm.Size = new System.Drawing.Size(244, 22);
            this.mnuSubsidyConfirm.Text = "享受医疗财政补助确认";
            this.mnuSubsidyConfirm.Visible = false;
            // 
            // mnuSubsidyConfirmExport
            // 
            this.mnuSubsidyConfirmExport.Name = "mnuSubsidyConfirmExport";
            this.mnuSubsidyConfirmExport.Size = new System.Drawing.Size(244, 22);
            this.mnuSubsidyConfirmExport.Text = "享受医疗财政补助人员名单报盘";
            this.mnuSubsidyConfirmExport.Visible = false;
            // 
            // mnuPaySameYearSep
            // 
            this.mnuPaySameYearSep.Name = "mnuPaySameYearSep";
            this.mnuPaySameYearSep.Size = new System.Drawing.Size(241, 6);
            this.mnuPaySameYearSep.Visible = false;
            // 
            // mnuPayLastYear
            // 
            this.mnuPayLastYear.Name = "mnuPayLastYear";
            this.mnuPayLastYear.Size = new System.Drawing.Size(244, 22);
            this.mnuPayLastYear.Text = "补缴上年基金确认";
            this.mnuPayLastYear.Visible = false;
            // 
            // mnuPaySameYear
            // 
            this.mnuPaySameYear.Name = "mnuPaySameYear";
            this.mnuPaySameYear.Size = new System.Drawing.Size(244, 22);
            this.mnuPaySameYear.Text = "预缴期补缴当年基金确认";
            this.mnuPaySameYear.Visible = false;
            // 
            // mnuPayExport
            // 
            this.mnuPayExport.Name = "mnuPayExport";
            this.mnuPayExport.Size = new System.Drawing.Size(244, 22);
            this.mnuPayExport.Text = "补缴基金银行扣款报盘";
            this.mnuPayExport.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(241, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // mnuNextYearFeeStudentList
            // 
            this.mnuNextYearFeeStudentList.Name = "mnuNextYearFeeStudentList";
            this.mnuNextYearFeeStudentList.Size = new System.Drawing.Size(244, 22);
            this.mnuNextYearFeeStudentList.Text = "下年度学生参保缴费名单确认";
            // 
            // mnuNextYearFeeStudentListExport
            // 
            this.mnuNextYearFeeStudentListExport.Name = "mnuNextYearFeeStudentListExport";
            this.mnuNextYearFeeStudentListExport.Size = new System.Drawing.Size(244, 22);
            this.mnuNextYearFeeStudentListExport.Text = "下年度学生缴费人员名单报盘";
            // 
            // mnuFundExportSep
            // 
            this.mnuFundExportSep.Name = "mnuFundExportSep";
            this.mnuFundExportSep.Size = new System.Drawing.Size(241, 6);
            // 
            // mnuFundExport
            // 
            this.mnuFundExport.Name = "mnuFundExport";
            this.mnuFundExport.Size = new System.Drawing.Size(244, 22);
            this.mnuFundExport.Text = "收缴报盘";
            this.mnuFundExport.Visible = false;
            // 
            // MJCJMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 333);
            this.Controls.Add(this.mainMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MJCJMainForm";
            this.Text = "示例市基本医疗保险信息系统免缴人员采集软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MJCJMainForm_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
