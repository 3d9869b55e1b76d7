/*
 * Runs the MDI main window and sends each menu item to a business form. Instance keeps one main
 * window in a static field. Its Load handler sets menu visibility from the street or school scope,
 * syncs the ID-card toolbar and status bar with their View check marks, and asks for login while
 * OperatorInfo.CorpSn is empty. Most handlers call one of two FormInstance overloads, which reuse
 * an open MDI child of the same type, or of the same type and property value, before creating one
 * by reflection. The two data-export items track their windows in fields, and the ID-card toolbar
 * converts 15-digit numbers to 18 through DataVerify.VerifyIdCardNo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.MainForm
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class SjcjMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 用于标识当前Form的实例
        /// </summary>
        protected static SjcjMainForm dataCollectionForm;

        /// <summary>
        /// Backs the new-participant export menu; it is replaced by a fresh instance whenever the
        /// previous one is not Created.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.BizForm.DataExportForm frmDataExportForm = new Zalvovik.Zalrilin.DataCollection.BizForm.DataExportForm();

        /// <summary>
        /// Backs the renewal add/remove export; kept apart from frmDataExportForm so both can be
        /// open together.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.BizForm.DataExportForm frmDataExportFormNew = new Zalvovik.Zalrilin.DataCollection.BizForm.DataExportForm();

        /// <summary>
        /// Records which form each operator opens.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.Facade.UserFacade userFacade = new Zalvovik.Zalrilin.DataCollection.Facade.UserFacade();

        /// <summary>
        /// Only builds the controls; the window is neither shown nor stored in dataCollectionForm,
        /// so a window made here directly is not the one Instance reuses. Load is wired inside
        /// InitializeComponent, so SjcjMainForm_Load runs on the first Show.
        /// </summary>
        public SjcjMainForm()
        {
            // Must run before any handler, since every menu item, tool strip and the status strip
            // that the handlers below touch are created here; until then those fields are null.
            InitializeComponent();
        }

        /// <summary>
        /// Keeps one main window per process. A null or disposed instance is replaced by a new one.
        /// Otherwise the existing window is restored or brought to the front.
        /// </summary>
        public static void Instance(Form parentForm)
        {
            // Closing a modeless form disposes it but leaves this reference in place, so
            // IsDisposed, not only null, decides whether a new window is needed. Example: the
            // window is closed and Instance is called again; the old object is disposed, and a
            // fresh SjcjMainForm replaces it.
            if (dataCollectionForm == null || dataCollectionForm.IsDisposed)
            {
                dataCollectionForm = new SjcjMainForm();
                // Show raises Load, so the street and school menu setup and any login dialog run
                // before Show returns.
                dataCollectionForm.Show();
                // Maximized is set after Show, so a new window always opens maximized.
                dataCollectionForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Only a minimized window changes state; a normal or maximized one keeps its size
                // and is just activated.
                if (dataCollectionForm.WindowState == FormWindowState.Minimized)
                {
                    // A minimized window comes back Normal, not maximized.
                    dataCollectionForm.WindowState = FormWindowState.Normal;
                    // Show keeps the restored window visible and has no further effect on a form
                    // that is already shown.
                    dataCollectionForm.Show();
                }
                else
                {
                    // Activate brings the existing window to the front and gives it focus without
                    // changing its WindowState.
                    dataCollectionForm.Activate();
                }
            }
        }
        /// <summary>
        /// 页面打开
        /// </summary>
        /// <param name="type"></param>
        private void FormInstance(Type type)
        {
            // Keeps at most one MDI child per form type. A second request restores and activates
            // the open one instead of creating another. Any exception, including a failing
            // constructor or insertRoute, is reported to the user, and no form is shown.
            try
            {
                // Reflective creation and the child's constructor may take a while, so the wait
                // cursor covers both; the finally block below resets it.
                this.Cursor = Cursors.WaitCursor;

                // MdiChildren holds only the children currently parented to this window. A child
                // that was closed is no longer listed, so a new one gets created for it.
                foreach (Form f in this.MdiChildren)
                {
                    // Type.Equals compares exact runtime types, so a form derived from the
                    // requested type counts as different and gets its own window.
                    if (f.GetType().Equals(type))
                    {
                        if (f.WindowState == FormWindowState.Minimized)
                        {
                            // Only minimized children are restored; a maximized child stays
                            // maximized when it is activated.
                            f.WindowState = FormWindowState.Normal;
                        }
                        f.Activate();
                        return;
                    }
                }

                // Creating the form by type name needs a public parameterless constructor on that
                // form.
                Form f1 = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);

                // 用户访问页面记录
                userFacade.insertRoute(Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.OperatorInfo.OperatorId, f1.Text);

                // MdiParent must be set before Show, or the form opens as a separate top-level
                // window.
                f1.MdiParent = this;
                // The visit was recorded above with f1.Text as the child's constructor left it,
                // before Show raises the child's Load handler, so a title set during Load is not
                // the one recorded.
                f1.Show();
            }
            catch (Exception cEx)
            {
                // Only the message reaches the console; the user sees the fixed text below,
                // whatever the exception was.
                Console.WriteLine(cEx.Message);
                // Passing this as owner keeps the message box modal over the main window.
                System.Windows.Forms.MessageBox.Show(this, "调用页面错误", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs on the early return above as well, so the wait cursor is always cleared.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 页面实例化，传参数
        /// </summary>
        /// <param name="type"></param>
        /// <param name="medicalTypePropertyName"></param>
        /// <param name="medicalTypeValue"></param>
        private void FormInstance(Type type, string medicalTypePropertyName, string medicalTypeValue)
        {
            // Looks up an open MDI child by both type and the text of one property. A child of the
            // same type with a different value does not match, so each value gets its own window.
            // For FeeExportForm that means OpenType "0" to "3" can each be open at once.
            try
            {
                // Uses the same wait-cursor handling as the one-argument overload, reset in the
                // finally block on every path.
                this.Cursor = Cursors.WaitCursor;
                // Holds the property value of the child being checked; it is overwritten for each
                // child of the matching type and read only right after.
                object medicalType = null;
                foreach (Form f in this.MdiChildren)
                {
                    // Only children of the exact requested type are asked for the property, so a
                    // form of another type without that property never reaches InvokeMember.
                    if (f.GetType().Equals(type))
                    {
                        // The property must be public and readable on the child form. If it
                        // returns null, ToString throws, and the catch below reports it as a page
                        // error.
                        medicalType = type.InvokeMember(medicalTypePropertyName, BindingFlags.GetProperty, null, f, null);
                        //判定是否是相同的医保类型
                        if (medicalType.ToString() == medicalTypeValue)
                        {
                            // A matching child is restored only from minimized; its other window
                            // states are kept.
                            if (f.WindowState == FormWindowState.Minimized)
                            {
                                f.WindowState = FormWindowState.Normal;
                            }
                            f.Activate();
                            return;
                        }
                    }
                }

                // Reached when no open child has both the type and the value. Example: a
                // FeeExportForm with OpenType "1" is open and "2" is requested; the value test
                // fails, and a second FeeExportForm is created here.
                Form f1 = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                // Parenting first makes the new form an MDI child of this window before its
                // property setter runs.
                f1.MdiParent = this;
                // The value is set after MdiParent and before Show, so the form's Load handler
                // already sees it. Unlike the one-argument overload, this path records no visit
                // through insertRoute.
                type.InvokeMember(medicalTypePropertyName, BindingFlags.SetProperty, null, f1, new object[] { medicalTypeValue });
                f1.Show();
            }
            catch (Exception cEx)
            {
                // Exceptions from InvokeMember, including a missing property, land here along with
                // creation failures, and all show the same fixed message.
                Console.WriteLine(cEx.Message);
                System.Windows.Forms.MessageBox.Show(this, "调用页面错误", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Reached after the return at the match above as well, so the wait cursor set at
                // the top is cleared whether a window was reused, created or failed.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 文件>>退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            // Closing the MDI parent first closes its open children; if any child cancels its own
            // closing, this window stays open.
            Close();
        }

        /// <summary>
        /// 身份证升位隐藏按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hideToolStripButton_Click(object sender, EventArgs e)
        {
            // Hide sets Visible to false, and the next line copies that into the menu check mark.
            transIdCardToolStrip.Hide();
            // Keeps the View menu check mark matching the toolbar after it is hidden from its own
            // button.
            mnuViewIdCardTrans.Checked = transIdCardToolStrip.Visible;
        }

        /// <summary>
        /// 视图>>公民身份号码升位>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuViewIdCardTrans_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, Checked has already been toggled when Click fires. So true here
            // means the user just asked to show the toolbar.
            if (mnuViewIdCardTrans.Checked)
            {
                // The strip docks below the menu and takes its height from the MDI client area
                // while shown.
                transIdCardToolStrip.Show();
                // Selects any earlier input so a new number overwrites it.
                idCard15ToolStripTextBox.SelectAll();
                // Focus goes to the 15-digit box so the user can type at once; pressing Enter
                // there runs the conversion through idCard15ToolStripTextBox_KeyDown.
                idCard15ToolStripTextBox.Focus();
            }
            else
            {
                // Hiding leaves both text boxes unchanged, so their contents return when the
                // toolbar is shown again.
                transIdCardToolStrip.Hide();
            }
        }

        /// <summary>
        /// 升位按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void transToolStripButton_Click(object sender, EventArgs e)
        {
            string idCard = string.Empty;
            string resultMsg = string.Empty;
            // Only on success is the converted number written to the 18-digit box. On failure the
            // message from VerifyIdCardNo is shown, and the box keeps its previous value. Input
            // length is capped at 15 by MaxLength.
            if (Zalvovik.Zalrilin.DataCollection.Common.DataVerify.VerifyIdCardNo(idCard15ToolStripTextBox.Text, out idCard, out resultMsg))
            {
                // The 18-digit box is read-only in the designer, so the user cannot type into it;
                // this assignment fills it.
                idCard18ToolStripTextBox.Text = idCard;
                // Selecting and focusing the result lets the user copy it straight away.
                idCard18ToolStripTextBox.SelectAll();
                idCard18ToolStripTextBox.Focus();
            }
            else
            {
                // Shown without an owner window, unlike the FormInstance error messages, and with
                // the Stop icon.
                MessageBox.Show(resultMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// 视图>>状态栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuViewStatusBar_Click(object sender, EventArgs e)
        {
            // Flips visibility without reading mnuViewStatusBar.Checked. Menu and bar stay in step
            // only because CheckOnClick flips the check on the same click and both start true.
            infoStatusStrip.Visible = !infoStatusStrip.Visible;
        }

        /// <summary>
        /// 基本资料核定>>单位资料录入>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoCorpInput_Click(object sender, EventArgs e)
        {
            // Like most handlers here, this passes only a type, so a second click on this item
            // activates the open corporation input window.
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.InputCorpInfoFormNew));
        }

        /// <summary>
        /// 基本资料核定>>单位资料修改>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoCorpModify_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Corporation.ChangeCorpInfoFormNew));
        }

        /// <summary>
        /// 基本资料核定>>单位资料删除>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoCorpDel_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.DeleteCorpForm));
        }

        /// <summary>
        /// 基本资料核定>>部门管理>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoDeptMan_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.DeptListForm));
        }

        /// <summary>
        /// 基本资料核定>>个人资料录入>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoPsnInput_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Person.InputPersonInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>个人资料修改>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoPsnModify_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.ModiPsnInfoForm));
        }

        /// <summary>
        /// 基本资料核定>>个人资料删除>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuBasicInfoPsnDel_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.DeletePsnForm));
        }

        /// <summary>
        /// 个人变更登记>>增员>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPsnChangeIncrease_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PSNIncreaseForm));
        }

        /// <summary>
        /// 个人变更登记>>减员>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPsnChangeDecrease_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PSNDecreaseForm));
        }

        /// <summary>
        /// 个人变更登记>>内部调动>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPsnChangeMoveInside_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PSNMoveInsideForm));
        }

        /// <summary>
        /// 数据交换>>单位内数据导入>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDataExchangeInnerImport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.InnerDataImportForm));
        }

        /// <summary>
        /// 数据交换>>单位内数据导出>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDataExchangeInnerExport_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.InnerDataExportForm));
        }

        /// <summary>
        /// 数据交换>>个人新参统信息报盘>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDataExchangeExport_Click(object sender, EventArgs e)
        {
            // This export form is tracked by a field rather than found among MdiChildren. Created
            // is false until the form is shown and again once it has been closed and disposed. In
            // both cases a new instance is built.
            if (frmDataExportForm.Created)
            {
                // Restores to Normal even when the window was maximized.
                frmDataExportForm.WindowState = FormWindowState.Normal;
                // Activating after the state change brings the export window to the front inside
                // the MDI area.
                frmDataExportForm.Activate();
            }
            else
            {
                // A closed form is disposed and cannot be shown again, so a new instance is built
                // and the field now points at it.
                frmDataExportForm = new BizForm.DataExportForm();

                // 用户访问页面记录
                userFacade.insertRoute(Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.OperatorInfo.OperatorId, this.frmDataExportForm.Text);

                frmDataExportForm.MdiParent = this;

                // Show creates the window handle and Created becomes true, so the next click takes
                // the Activate branch above.
                frmDataExportForm.Show();
            }
            
        }

        /// <summary>
        /// 报表打印>>单位报表>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPrintT1T2_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintCorpBasicInfoForm));
        }

        /// <summary>
        /// 报表打印>>个人报表>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPrintT3_Click(object sender, EventArgs e)
        {
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintPsnBasicInfoForm));
        }

        /// <summary>
        /// 综合查询>>单位基本信息查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuQueryCorpInfo_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryCorpInfoForm));
        }

        /// <summary>
        /// 综合查询>>个人基本信息查询>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuQueryPsnInfo_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryPsnInfoForm));
        }

        /// <summary>
        /// 帮助>>关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // Opens as a modal dialog outside the MDI area and is not recorded as a visit.
            new AboutBoxForm().ShowDialog();
        }

        /// <summary>
        /// 页面加载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SjcjMainForm_Load(object sender, EventArgs e)
        {
            // 范围判定，设置菜单可见性
            // 判定是否是街道的范围
            if (Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.AppVersionInfo.IsStreet())
            {
                // 对应医保类型
                参保告知书报表打印ToolStripMenuItem.Visible = true;
                // The three CBGZS items sit in different menus: person change registration, data
                // exchange, and the same print menu as the report item above. All four follow
                // IsStreet together.
                CBGZSToolStripMenuItem.Visible = true;
                CBGZSImportToolStripMenuItem.Visible = true;
                CBGZSExportToolStripMenuItem.Visible = true;

            }
            else
            {
                // 对应医保类型
                参保告知书报表打印ToolStripMenuItem.Visible = false;
                // Set false explicitly because the designer leaves these items visible.
                CBGZSToolStripMenuItem.Visible = false;
                CBGZSImportToolStripMenuItem.Visible = false;
                CBGZSExportToolStripMenuItem.Visible = false;

            }

            // 判定是否是学校的范围
            if (Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.AppVersionInfo.IsSchool())
            {
                // 对应医保类型
                mnuFundExportSep.Visible = true;
                // With IsSchool true, the fund menu shows these three entries. mnuFundExport and
                // the other payment items stay hidden as the designer set them.
                mnuNextYearFeeStudentList.Visible = true;
                mnuNextYearFeeStudentListExport.Visible = true;

                // 对应功能范围
                mnuFund.Visible = true;
            }
            else
            {
                // 对应医保类型
                mnuFundExportSep.Visible = false;
                // mnuFund is also hidden in this branch, which takes its whole dropdown out of the
                // menu bar.
                mnuNextYearFeeStudentList.Visible = false;
                mnuNextYearFeeStudentListExport.Visible = false;

                // 对应功能范围
                mnuFund.Visible = false;
            }

            // Replaces the designer title with the one from AppVersionInfo.
            this.Text = Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.AppVersionInfo.AppDescription;

            // The toolbar starts hidden on each load, whatever the designer layout, and appears
            // only through the View menu.
            transIdCardToolStrip.Hide();
            // The designer starts this item checked, but the toolbar is hidden on load. This line
            // brings the check mark back in line with the hidden toolbar.
            mnuViewIdCardTrans.Checked = transIdCardToolStrip.Visible;
            
            // Set visible here so the toggle in mnuViewStatusBar_Click starts from a known state.
            infoStatusStrip.Visible = true;
            // Pairs with mnuViewStatusBar_Click, which only toggles. Both must start equal for the
            // check mark to keep matching the bar.
            mnuViewStatusBar.Checked = infoStatusStrip.Visible;
            
            // The login dialog appears only when no CorpSn is held yet.
            if (string.IsNullOrEmpty(Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.OperatorInfo.CorpSn))
            {
                // Built only in the branch where no CorpSn is held, so a load with a CorpSn
                // already set goes straight on to the main window.
                Zalvovik.Zalrilin.DataCollection.BizForm.LoginForm login = new Zalvovik.Zalrilin.DataCollection.BizForm.LoginForm();

                // ShowDialog with this as owner blocks Load until the dialog closes; the main
                // window is not yet visible at this point.
                DialogResult dr = login.ShowDialog(this);

                // Closing the login dialog with its close box also gives Cancel and exits.
                // Application.Exit returns to this method, so the method returns right after it.
                if (dr == DialogResult.Cancel)
                {
                    // 客户端为空，退出
                    this.Cursor = Cursors.Default;
                    Application.Exit();
                    return;
                }
            }

            // Reached when a CorpSn was already held or when the login dialog closed with any
            // result other than Cancel.
            base.Show();
        }

        /// <summary>
        /// 输入框键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void idCard15ToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys fall through to normal text entry. The KeyEventArgs is passed on as the
            // click handler's EventArgs, which that handler does not read.
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the 15-digit box runs the same conversion as the button.
                transToolStripButton_Click(sender, e);
            }
        }

        /// <summary>
        /// 报表打印>>享受医疗财政补助人员定点医院登记表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMedicalSubsidy_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintPsnListWithMedicalSubsidyForm));
        }

        /// <summary>
        /// 系统管理>>用户管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSysManUser_Click(object sender, EventArgs e)
        {
            // CorpSn "-1" is the only value allowed into user management. CorpSn must be non-null
            // here, or Equals throws.
            if (!Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.OperatorInfo.CorpSn.Equals("-1"))
            {
                // Any other CorpSn, including an ordinary logged-in one, gets only this message
                // and no form.
                System.Windows.Forms.MessageBox.Show(this, "用户管理需要管理员权限！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Reached only for CorpSn "-1"; the form then opens through the usual type-only
            // lookup.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.UserManagerForm));
        }

        /// <summary>
        /// 基金收缴>>缴费确认>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFundConfirm_Click(object sender, EventArgs e)
        {
            // mnuFundConfirm starts hidden in the designer and Load leaves it so; this handler
            // runs only after the item is made visible.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeConfirmForm));
        }

        /// <summary>
        /// 基金收缴>>缴费报盘>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFundExport_Click(object sender, EventArgs e)
        {
            // The one-argument overload matches by type only. If any FeeExportForm is already
            // open, whatever its OpenType, this item activates that one instead of opening a new
            // window.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm));
        }

        /// <summary>
        /// 报表打印>>应缴情况表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPrintDue_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Report.PrintDueFeePsnListForm));
        }

        /// <summary>
        /// 基金收缴>>享受医疗财政补助确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSubsidyConfirm_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.MedicalSubsidyConfirmForm));
        }

        /// <summary>
        /// 基金收缴>>预缴期补缴当年基金确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPaySameYear_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.PaySameYearForm));
        }
        /// <summary>
        /// 报表打印>>基金实收清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPrintActFee_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Report.PrintActFeeConfirmInfoForm));
        }

        /// <summary>
        /// 数据交换>>基础数据导入>>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDataExchangeImport_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.DataExchange.DataImportForm));
        }

        private void mnuBasicInfoPsnHospChg_Click(object sender, EventArgs e)
        {
            // Type-only lookup, so a repeat click reuses the open appointed-hospital change
            // window.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.ModifyAppointedHospitalForm));
        }

        private void mnuPrintPsnHospChg_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintAppointedHospitalForm));
        }

        private void mnuPrintT6_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintPsnChgInfoForm));
        }

        private void mnuPSNInfoExport_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.ExportPsnChgInfoForm));
        }

        private void 定点医疗机构信息导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.AppointedHospitalImportForm));
        }

        /// <summary>
        /// 参保告知书报表打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 参保告知书报表打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item behind this handler is shown only when AppVersionInfo.IsStreet is
            // true, as set in Load.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS.CBGZSReportForm));
        }

        /// <summary>
        /// Shown only in street scope, together with the CBGZS import and management items.
        /// </summary>
        private void CBGZSExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS.CBGZSExportForm));
        }

        private void CBGZSImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS.CBGZSImportForm));
        }

        /// <summary>
        /// CBGZSToolStripMenuItem sits in the person change menu and follows the same street scope
        /// as the other CBGZS items.
        /// </summary>
        private void CBGZSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS.PsnCBGZSForm));
        }

        /// <summary>
        /// mnuPayLastYear starts hidden in the designer, and Load does not change it.
        /// </summary>
        private void mnuPayLastYear_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.PayLastYearForm));
        }

        /// <summary>
        /// Reachable when the school scope in Load makes both this item and the fund menu visible.
        /// </summary>
        private void mnuNextYearFeeStudentList_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.NextYearFeeStudentList));
        }

        /// <summary>
        /// Uses its own field, separate from frmDataExportForm. So this export and the
        /// new-participant export can be open at the same time as two windows.
        /// </summary>
        private void AddAndDelDataExchangeExport_Click(object sender, EventArgs e)
        {

            // Uses the same Created test as the new-participant export but on
            // frmDataExportFormNew, so the two windows are found independently.
            if (frmDataExportFormNew.Created)
            {
                frmDataExportFormNew.WindowState = FormWindowState.Normal;
                frmDataExportFormNew.Activate();
            }
            else
            {
                // Each reopen builds a new DataExportForm, so IsCorp has to be set again on every
                // new instance, as done next.
                frmDataExportFormNew = new BizForm.DataExportForm();

                // IsCorp is set before Show so the form starts in this mode. The instance opened
                // from mnuDataExchangeExport leaves IsCorp at its default.
                frmDataExportFormNew.IsCorp = "0";

                // 用户访问页面记录
                userFacade.insertRoute(Zalvovik.Zalrilin.DataCollection.ClientCommon.Common.OperatorInfo.OperatorId, this.frmDataExportFormNew.Text);

                frmDataExportFormNew.MdiParent = this;

                // After Show, Created is true, so the next click activates this window instead of
                // building another.
                frmDataExportFormNew.Show();
            }
        }

        private void mnuPsnIncreasePrint_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintPsnIncreaseForm));
        }

        private void mnuPsnDecreasePrint_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.PrintPsnDecreaseForm));
        }

        private void mnuDataExchange_Click(object sender, EventArgs e)
        {

        }

        // 现金缴费报盘
        private void mnuFundConfirmExport_Click(object sender, EventArgs e)
        {
            // OpenType "0" to "3" select which export FeeExportForm runs. The value is compared as
            // text when looking for an open window, so it must match what the OpenType property
            // returns through ToString.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm), "OpenType", "0");
        }

        // 享受补助报盘
        private void mnuSubsidyConfirmExport_Click(object sender, EventArgs e)
        {
            // mnuSubsidyConfirmExport starts hidden in the designer and Load leaves it hidden, so
            // this path runs only after the item is made visible.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm), "OpenType", "1");
        }

        // 补缴报盘
        private void mnuPayExport_Click(object sender, EventArgs e)
        {
            // mnuPayExport is also hidden by the designer and untouched by Load.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm), "OpenType", "2");
        }

        // '下年度缴费名单'报盘
        private void mnuNextYearFeeStudentListExport_Click(object sender, EventArgs e)
        {
            // Of the four OpenType values, only "3" has a menu item that Load makes visible, and
            // only in school scope.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm), "OpenType", "3");
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            // toolStripMenuItem9 is the personal photo change item in the basic information menu.
            this.FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.Person.PSNModifyPicForm));
        }

        /// <summary>
        /// 系统管理>>用户路径查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuUserRoute_Click(object sender, EventArgs e)
        {
            // mnuUserRoute starts hidden in the designer, and Load does not show it.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryUserRouteFrom));
        }

        /// <summary>
        /// 系统管理>>用户登录查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuUserLogin_Click(object sender, EventArgs e)
        {
            // mnuUserLogin starts hidden in the designer, and Load does not show it.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryUserLoginForm));
        }
    }

    partial class SjcjMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the form's controls, including the menu strip, toolbar
            // and status strip added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SjcjMainForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewIdCardTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoCorpDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoDeptManSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBasicInfoDeptMan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBasicInfoPsnInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPsnModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfoPsnDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBasicInfoPsnHospChg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnChange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnChangeIncrease = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPsnChangeDecrease = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnChangeMoveInsideSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPsnChangeMoveInside = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.CBGZSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFund = new System.Windows.Forms.ToolStripMenuItem();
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
            this.mnuDataExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeInnerImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataExchangeInnerExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataExchangeExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.AddAndDelDataExchangeExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataExchangeImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPSNInfoExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHospitalImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.CBGZSExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CBGZSImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintT1T2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintT3Sep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintT3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintDue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMedicalSubsidy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintActFeeSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintPsnHospChg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintT6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.参保告知书报表打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnIncreasePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPsnDecreasePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryCorpInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryPsnInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysMan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysManUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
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
            this.mainMenuStrip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuBasicInfo,
            this.mnuPsnChange,
            this.mnuFund,
            this.mnuDataExchange,
            this.mnuPrint,
            this.mnuQuery,
            this.mnuSysMan,
            this.mnuHelp});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(899, 24);
            this.mainMenuStrip.TabIndex = 16;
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
            this.mnuFileExit.Size = new System.Drawing.Size(94, 22);
            this.mnuFileExit.Text = "退出";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewIdCardTrans,
            this.toolStripMenuItem2,
            this.mnuViewStatusBar});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(41, 20);
            this.mnuView.Text = "视图";
            // 
            // mnuViewIdCardTrans
            // 
            this.mnuViewIdCardTrans.Checked = true;
            this.mnuViewIdCardTrans.CheckOnClick = true;
            this.mnuViewIdCardTrans.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewIdCardTrans.Name = "mnuViewIdCardTrans";
            this.mnuViewIdCardTrans.Size = new System.Drawing.Size(166, 22);
            this.mnuViewIdCardTrans.Text = "公民身份号码升位";
            this.mnuViewIdCardTrans.Click += new System.EventHandler(this.mnuViewIdCardTrans_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuViewStatusBar
            // 
            this.mnuViewStatusBar.Checked = true;
            this.mnuViewStatusBar.CheckOnClick = true;
            this.mnuViewStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewStatusBar.Name = "mnuViewStatusBar";
            this.mnuViewStatusBar.Size = new System.Drawing.Size(166, 22);
            this.mnuViewStatusBar.Text = "状态栏";
            this.mnuViewStatusBar.Click += new System.EventHandler(this.mnuViewStatusBar_Click);
            // 
            // mnuBasicInfo
            // 
            this.mnuBasicInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBasicInfoCorpInput,
            this.mnuBasicInfoCorpModify,
            this.mnuBasicInfoCorpDel,
            this.mnuBasicInfoDeptManSep,
            this.mnuBasicInfoDeptMan,
            this.toolStripMenuItem3,
            this.mnuBasicInfoPsnInput,
            this.mnuBasicInfoPsnModify,
            this.toolStripMenuItem9,
            this.mnuBasicInfoPsnDel,
            this.toolStripSeparator1,
            this.mnuBasicInfoPsnHospChg});
            this.mnuBasicInfo.Name = "mnuBasicInfo";
            this.mnuBasicInfo.Size = new System.Drawing.Size(89, 20);
            this.mnuBasicInfo.Text = "基本资料核定";
            // 
            // mnuBasicInfoCorpInput
            // 
            this.mnuBasicInfoCorpInput.Name = "mnuBasicInfoCorpInput";
            this.mnuBasicInfoCorpInput.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoCorpInput.Text = "单位资料录入";
            this.mnuBasicInfoCorpInput.Click += new System.EventHandler(this.mnuBasicInfoCorpInput_Click);
            // 
            // mnuBasicInfoCorpModify
            // 
            this.mnuBasicInfoCorpModify.Name = "mnuBasicInfoCorpModify";
            this.mnuBasicInfoCorpModify.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoCorpModify.Text = "单位资料修改";
            this.mnuBasicInfoCorpModify.Click += new System.EventHandler(this.mnuBasicInfoCorpModify_Click);
            // 
            // mnuBasicInfoCorpDel
            // 
            this.mnuBasicInfoCorpDel.Name = "mnuBasicInfoCorpDel";
            this.mnuBasicInfoCorpDel.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoCorpDel.Text = "单位资料删除";
            this.mnuBasicInfoCorpDel.Click += new System.EventHandler(this.mnuBasicInfoCorpDel_Click);
            // 
            // mnuBasicInfoDeptManSep
            // 
            this.mnuBasicInfoDeptManSep.Name = "mnuBasicInfoDeptManSep";
            this.mnuBasicInfoDeptManSep.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuBasicInfoDeptMan
            // 
            this.mnuBasicInfoDeptMan.Name = "mnuBasicInfoDeptMan";
            this.mnuBasicInfoDeptMan.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoDeptMan.Text = "部门管理";
            this.mnuBasicInfoDeptMan.Click += new System.EventHandler(this.mnuBasicInfoDeptMan_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuBasicInfoPsnInput
            // 
            this.mnuBasicInfoPsnInput.Name = "mnuBasicInfoPsnInput";
            this.mnuBasicInfoPsnInput.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoPsnInput.Text = "个人资料录入";
            this.mnuBasicInfoPsnInput.Click += new System.EventHandler(this.mnuBasicInfoPsnInput_Click);
            // 
            // mnuBasicInfoPsnModify
            // 
            this.mnuBasicInfoPsnModify.Name = "mnuBasicInfoPsnModify";
            this.mnuBasicInfoPsnModify.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoPsnModify.Text = "个人资料修改";
            this.mnuBasicInfoPsnModify.Click += new System.EventHandler(this.mnuBasicInfoPsnModify_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem9.Text = "个人照片修改";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // mnuBasicInfoPsnDel
            // 
            this.mnuBasicInfoPsnDel.Name = "mnuBasicInfoPsnDel";
            this.mnuBasicInfoPsnDel.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoPsnDel.Text = "个人资料删除";
            this.mnuBasicInfoPsnDel.Click += new System.EventHandler(this.mnuBasicInfoPsnDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuBasicInfoPsnHospChg
            // 
            this.mnuBasicInfoPsnHospChg.Name = "mnuBasicInfoPsnHospChg";
            this.mnuBasicInfoPsnHospChg.Size = new System.Drawing.Size(166, 22);
            this.mnuBasicInfoPsnHospChg.Text = "定点医疗机构变更";
            this.mnuBasicInfoPsnHospChg.Click += new System.EventHandler(this.mnuBasicInfoPsnHospChg_Click);
            // 
            // mnuPsnChange
            // 
            this.mnuPsnChange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPsnChangeIncrease,
            this.toolStripMenuItem8,
            this.mnuPsnChangeDecrease,
            this.mnuPsnChangeMoveInsideSep,
            this.mnuPsnChangeMoveInside,
            this.toolStripMenuItem10,
            this.CBGZSToolStripMenuItem});
            this.mnuPsnChange.Name = "mnuPsnChange";
            this.mnuPsnChange.Size = new System.Drawing.Size(89, 20);
            this.mnuPsnChange.Text = "个人变更登记";
            // 
            // mnuPsnChangeIncrease
            // 
            this.mnuPsnChangeIncrease.Name = "mnuPsnChangeIncrease";
            this.mnuPsnChangeIncrease.Size = new System.Drawing.Size(154, 22);
            this.mnuPsnChangeIncrease.Text = "增员";
            this.mnuPsnChangeIncrease.Click += new System.EventHandler(this.mnuPsnChangeIncrease_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(151, 6);
            // 
            // mnuPsnChangeDecrease
            // 
            this.mnuPsnChangeDecrease.Name = "mnuPsnChangeDecrease";
            this.mnuPsnChangeDecrease.Size = new System.Drawing.Size(154, 22);
            this.mnuPsnChangeDecrease.Text = "减员";
            this.mnuPsnChangeDecrease.Click += new System.EventHandler(this.mnuPsnChangeDecrease_Click);
            // 
            // mnuPsnChangeMoveInsideSep
            // 
            this.mnuPsnChangeMoveInsideSep.Name = "mnuPsnChangeMoveInsideSep";
            this.mnuPsnChangeMoveInsideSep.Size = new System.Drawing.Size(151, 6);
            // 
            // mnuPsnChangeMoveInside
            // 
            this.mnuPsnChangeMoveInside.Name = "mnuPsnChangeMoveInside";
            this.mnuPsnChangeMoveInside.Size = new System.Drawing.Size(154, 22);
            this.mnuPsnChangeMoveInside.Text = "内部调动";
            this.mnuPsnChangeMoveInside.Click += new System.EventHandler(this.mnuPsnChangeMoveInside_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(151, 6);
            // 
            // CBGZSToolStripMenuItem
            // 
            this.CBGZSToolStripMenuItem.Name = "CBGZSToolStripMenuItem";
            this.CBGZSToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.CBGZSToolStripMenuItem.Text = "参保告知书管理";
            this.CBGZSToolStripMenuItem.Click += new System.EventHandler(this.CBGZSToolStripMenuItem_Click);
            // 
            // mnuFund
            // 
            this.mnuFund.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFundConfirm,
            this.mnuFundConfirmExport,
            this.mnuSubsidyConfirmSep,
            this.mnuSubsidyConfirm,
            this.mnuSubsidyConfirmExport,
            this.mnuPaySameYearSep,
            this.mnuPayLastYear,
            this.mnuPaySameYear,
            this.mnuPayExport,
            this.toolStripSeparator5,
            this.mnuNextYearFeeStudentList,
            this.mnuNextYearFeeStudentListExport,
            this.mnuFundExportSep,
            this.mnuFundExport});
            this.mnuFund.Name = "mnuFund";
            this.mnuFund.Size = new System.Drawing.Size(65, 20);
            this.mnuFund.Text = "基金收缴";
            // 
            // mnuFundConfirm
            // 
            this.mnuFundConfirm.Name = "mnuFundConfirm";
            this.mnuFundConfirm.Size = new System.Drawing.Size(238, 22);
            this.mnuFundConfirm.Text = "现金缴费确认";
            this.mnuFundConfirm.Visible = false;
            this.mnuFundConfirm.Click += new System.EventHandler(this.mnuFundConfirm_Click);
            // 
            // mnuFundConfirmExport
            // 
            this.mnuFundConfirmExport.Name = "mnuFundConfirmExport";
            this.mnuFundConfirmExport.Size = new System.Drawing.Size(238, 22);
            this.mnuFundConfirmExport.Text = "现金缴费报盘";
            this.mnuFundConfirmExport.Visible = false;
            this.mnuFundConfirmExport.Click += new System.EventHandler(this.mnuFundConfirmExport_Click);
            // 
            // mnuSubsidyConfirmSep
            // 
            this.mnuSubsidyConfirmSep.Name = "mnuSubsidyConfirmSep";
            this.mnuSubsidyConfirmSep.Size = new System.Drawing.Size(235, 6);
            this.mnuSubsidyConfirmSep.Visible = false;
            // 
            // mnuSubsidyConfirm
            // 
            this.mnuSubsidyConfirm.Name = "mnuSubsidyConfirm";
            this.mnuSubsidyConfirm.Size = new System.Drawing.Size(238, 22);
            this.mnuSubsidyConfirm.Text = "享受医疗财政补助确认";
            this.mnuSubsidyConfirm.Visible = false;
            this.mnuSubsidyConfirm.Click += new System.EventHandler(this.mnuSubsidyConfirm_Click);
            // 
            // mnuSubsidyConfirmExport
            // 
            this.mnuSubsidyConfirmExport.Name = "mnuSubsidyConfirmExport";
            this.mnuSubsidyConfirmExport.Size = new System.Drawing.Size(238, 22);
            this.mnuSubsidyConfirmExport.Text = "享受医疗财政补助人员名单报盘";
            this.mnuSubsidyConfirmExport.Visible = false;
            this.mnuSubsidyConfirmExport.Click += new System.EventHandler(this.mnuSubsidyConfirmExport_Click);
            // 
            // mnuPaySameYearSep
            // 
            this.mnuPaySameYearSep.Name = "mnuPaySameYearSep";
            this.mnuPaySameYearSep.Size = new System.Drawing.Size(235, 6);
            this.mnuPaySameYearSep.Visible = false;
            // 
            // mnuPayLastYear
            // 
            this.mnuPayLastYear.Name = "mnuPayLastYear";
            this.mnuPayLastYear.Size = new System.Drawing.Size(238, 22);
            this.mnuPayLastYear.Text = "补缴上年基金确认";
            this.mnuPayLastYear.Visible = false;
            this.mnuPayLastYear.Click += new System.EventHandler(this.mnuPayLastYear_Click);
            // 
            // mnuPaySameYear
            // 
            this.mnuPaySameYear.Name = "mnuPaySameYear";
            this.mnuPaySameYear.Size = new System.Drawing.Size(238, 22);
            this.mnuPaySameYear.Text = "预缴期补缴当年基金确认";
            this.mnuPaySameYear.Visible = false;
            this.mnuPaySameYear.Click += new System.EventHandler(this.mnuPaySameYear_Click);
            // 
            // mnuPayExport
            // 
            this.mnuPayExport.Name = "mnuPayExport";
            this.mnuPayExport.Size = new System.Drawing.Size(238, 22);
            this.mnuPayExport.Text = "补缴基金银行扣款报盘";
            this.mnuPayExport.Visible = false;
            this.mnuPayExport.Click += new System.EventHandler(this.mnuPayExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(235, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // mnuNextYearFeeStudentList
            // 
            this.mnuNextYearFeeStudentList.Name = "mnuNextYearFeeStudentList";
            this.mnuNextYearFeeStudentList.Size = new System.Drawing.Size(238, 22);
            this.mnuNextYearFeeStudentList.Text = "下年度学生参保缴费名单确认";
            this.mnuNextYearFeeStudentList.Click += new System.EventHandler(this.mnuNextYearFeeStudentList_Click);
            // 
            // mnuNextYearFeeStudentListExport
            // 
            this.mnuNextYearFeeStudentListExport.Name = "mnuNextYearFeeStudentListExport";
            this.mnuNextYearFeeStudentListExport.Size = new System.Drawing.Size(238, 22);
            this.mnuNextYearFeeStudentListExport.Text = "下年度学生缴费人员名单报盘";
            this.mnuNextYearFeeStudentListExport.Click += new System.EventHandler(this.mnuNextYearFeeStudentListExport_Click);
            // 
            // mnuFundExportSep
            // 
            this.mnuFundExportSep.Name = "mnuFundExportSep";
            this.mnuFundExportSep.Size = new System.Drawing.Size(235, 6);
            // 
            // mnuFundExport
            // 
            this.mnuFundExport.Name = "mnuFundExport";
            this.mnuFundExport.Size = new System.Drawing.Size(238, 22);
            this.mnuFundExport.Text = "收缴报盘";
            this.mnuFundExport.Visible = false;
            this.mnuFundExport.Click += new System.EventHandler(this.mnuFundExport_Click);
            // 
            // mnuDataExchange
            // 
            this.mnuDataExchange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDataExchangeInnerImport,
            this.toolStripMenuItem17,
            this.mnuDataExchangeInnerExport,
            this.toolStripMenuItem19,
            this.mnuDataExchangeExport,
            this.toolStripMenuItem4,
            this.AddAndDelDataExchangeExport,
            this.mnuDataExchangeImport,
            this.toolStripSeparator3,
            this.mnuPSNInfoExport,
            this.toolStripSeparator4,
            this.mnuHospitalImport,
            this.toolStripMenuItem7,
            this.CBGZSExportToolStripMenuItem,
            this.CBGZSImportToolStripMenuItem});
            this.mnuDataExchange.Name = "mnuDataExchange";
            this.mnuDataExchange.Size = new System.Drawing.Size(65, 20);
            this.mnuDataExchange.Text = "数据交换";
            this.mnuDataExchange.Click += new System.EventHandler(this.mnuDataExchange_Click);
            // 
            // mnuDataExchangeInnerImport
            // 
            this.mnuDataExchangeInnerImport.Name = "mnuDataExchangeInnerImport";
            this.mnuDataExchangeInnerImport.Size = new System.Drawing.Size(226, 22);
            this.mnuDataExchangeInnerImport.Text = "单位内数据导入";
            this.mnuDataExchangeInnerImport.Click += new System.EventHandler(this.mnuDataExchangeInnerImport_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(223, 6);
            // 
            // mnuDataExchangeInnerExport
            // 
            this.mnuDataExchangeInnerExport.Name = "mnuDataExchangeInnerExport";
            this.mnuDataExchangeInnerExport.Size = new System.Drawing.Size(226, 22);
            this.mnuDataExchangeInnerExport.Text = "单位内数据导出";
            this.mnuDataExchangeInnerExport.Click += new System.EventHandler(this.mnuDataExchangeInnerExport_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(223, 6);
            // 
            // mnuDataExchangeExport
            // 
            this.mnuDataExchangeExport.Name = "mnuDataExchangeExport";
            this.mnuDataExchangeExport.Size = new System.Drawing.Size(226, 22);
            this.mnuDataExchangeExport.Text = "个人新参统信息报盘";
            this.mnuDataExchangeExport.Click += new System.EventHandler(this.mnuDataExchangeExport_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(223, 6);
            // 
            // AddAndDelDataExchangeExport
            // 
            this.AddAndDelDataExchangeExport.Name = "AddAndDelDataExchangeExport";
            this.AddAndDelDataExchangeExport.Size = new System.Drawing.Size(226, 22);
            this.AddAndDelDataExchangeExport.Text = "个人续保增员、减员信息报盘";
            this.AddAndDelDataExchangeExport.Click += new System.EventHandler(this.AddAndDelDataExchangeExport_Click);
            // 
            // mnuDataExchangeImport
            // 
            this.mnuDataExchangeImport.Name = "mnuDataExchangeImport";
            this.mnuDataExchangeImport.Size = new System.Drawing.Size(226, 22);
            this.mnuDataExchangeImport.Text = "基础数据导入";
            this.mnuDataExchangeImport.Click += new System.EventHandler(this.mnuDataExchangeImport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(223, 6);
            // 
            // mnuPSNInfoExport
            // 
            this.mnuPSNInfoExport.Name = "mnuPSNInfoExport";
            this.mnuPSNInfoExport.Size = new System.Drawing.Size(226, 22);
            this.mnuPSNInfoExport.Text = "个人变更信息报盘";
            this.mnuPSNInfoExport.Click += new System.EventHandler(this.mnuPSNInfoExport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(223, 6);
            // 
            // mnuHospitalImport
            // 
            this.mnuHospitalImport.Name = "mnuHospitalImport";
            this.mnuHospitalImport.Size = new System.Drawing.Size(226, 22);
            this.mnuHospitalImport.Text = "定点医疗机构信息导入";
            this.mnuHospitalImport.Click += new System.EventHandler(this.定点医疗机构信息导入ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(223, 6);
            // 
            // CBGZSExportToolStripMenuItem
            // 
            this.CBGZSExportToolStripMenuItem.Name = "CBGZSExportToolStripMenuItem";
            this.CBGZSExportToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.CBGZSExportToolStripMenuItem.Text = "参保告知书报盘";
            this.CBGZSExportToolStripMenuItem.Click += new System.EventHandler(this.CBGZSExportToolStripMenuItem_Click);
            // 
            // CBGZSImportToolStripMenuItem
            // 
            this.CBGZSImportToolStripMenuItem.Name = "CBGZSImportToolStripMenuItem";
            this.CBGZSImportToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.CBGZSImportToolStripMenuItem.Text = "参保告知书导入";
            this.CBGZSImportToolStripMenuItem.Click += new System.EventHandler(this.CBGZSImportToolStripMenuItem_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintT1T2,
            this.mnuPrintT3Sep,
            this.mnuPrintT3,
            this.toolStripMenuItem1,
            this.mnuPrintDue,
            this.toolStripMenuItem5,
            this.mnuMedicalSubsidy,
            this.mnuPrintActFeeSep,
            this.mnuPrintPsnHospChg,
            this.toolStripSeparator2,
            this.mnuPrintT6,
            this.toolStripMenuItem6,
            this.参保告知书报表打印ToolStripMenuItem,
            this.mnuPsnIncreasePrint,
            this.mnuPsnDecreasePrint});
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(65, 20);
            this.mnuPrint.Text = "报表打印";
            // 
            // mnuPrintT1T2
            // 
            this.mnuPrintT1T2.Name = "mnuPrintT1T2";
            this.mnuPrintT1T2.Size = new System.Drawing.Size(310, 22);
            this.mnuPrintT1T2.Text = "单位参加城乡居民基本医疗保险信息登记表";
            this.mnuPrintT1T2.Click += new System.EventHandler(this.mnuPrintT1T2_Click);
            // 
            // mnuPrintT3Sep
            // 
            this.mnuPrintT3Sep.Name = "mnuPrintT3Sep";
            this.mnuPrintT3Sep.Size = new System.Drawing.Size(307, 6);
            // 
            // mnuPrintT3
            // 
            this.mnuPrintT3.Name = "mnuPrintT3";
            this.mnuPrintT3.Size = new System.Drawing.Size(310, 22);
            this.mnuPrintT3.Text = "个人参加城乡居民基本医疗保险信息登记表";
            this.mnuPrintT3.Click += new System.EventHandler(this.mnuPrintT3_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(307, 6);
            // 
            // mnuPrintDue
            // 
            this.mnuPrintDue.Name = "mnuPrintDue";
            this.mnuPrintDue.Size = new System.Drawing.Size(310, 22);
            this.mnuPrintDue.Text = "城乡居民基本医疗保险费应缴情况表";
            this.mnuPrintDue.Click += new System.EventHandler(this.mnuPrintDue_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(307, 6);
            // 
            // mnuMedicalSubsidy
            // 
            this.mnuMedicalSubsidy.Name = "mnuMedicalSubsidy";
            this.mnuMedicalSubsidy.Size = new System.Drawing.Size(310, 22);
            this.mnuMedicalSubsidy.Text = "享受城乡居民基本医疗保险财政补助人员名册";
            this.mnuMedicalSubsidy.Click += new System.EventHandler(this.mnuMedicalSubsidy_Click);
            // 
            // mnuPrintActFeeSep
            // 
            this.mnuPrintActFeeSep.Name = "mnuPrintActFeeSep";
            this.mnuPrintActFeeSep.Size = new System.Drawing.Size(307, 6);
            // 
            // mnuPrintPsnHospChg
            // 
            this.mnuPrintPsnHospChg.Name = "mnuPrintPsnHospChg";
            this.mnuPrintPsnHospChg.Size = new System.Drawing.Size(310, 22);
            this.mnuPrintPsnHospChg.Text = "定点医疗机构变更打印";
            this.mnuPrintPsnHospChg.Click += new System.EventHandler(this.mnuPrintPsnHospChg_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(307, 6);
            // 
            // mnuPrintT6
            // 
            this.mnuPrintT6.Name = "mnuPrintT6";
            this.mnuPrintT6.Size = new System.Drawing.Size(310, 22);
            this.mnuPrintT6.Text = "城乡居民基本医疗保险参保人员变更表";
            this.mnuPrintT6.Click += new System.EventHandler(this.mnuPrintT6_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(307, 6);
            // 
            // 参保告知书报表打印ToolStripMenuItem
            // 
            this.参保告知书报表打印ToolStripMenuItem.Name = "参保告知书报表打印ToolStripMenuItem";
            this.参保告知书报表打印ToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.参保告知书报表打印ToolStripMenuItem.Text = "参保告知书报表打印";
            this.参保告知书报表打印ToolStripMenuItem.Click += new System.EventHandler(this.参保告知书报表打印ToolStripMenuItem_Click);
            // 
            // mnuPsnIncreasePrint
            // 
            this.mnuPsnIncreasePrint.Name = "mnuPsnIncreasePrint";
            this.mnuPsnIncreasePrint.Size = new System.Drawing.Size(310, 22);
            this.mnuPsnIncreasePrint.Text = "城乡居民医疗保险增员表";
            this.mnuPsnIncreasePrint.Click += new System.EventHandler(this.mnuPsnIncreasePrint_Click);
            // 
            // mnuPsnDecreasePrint
            // 
            this.mnuPsnDecreasePrint.Name = "mnuPsnDecreasePrint";
            this.mnuPsnDecreasePrint.Size = new System.Drawing.Size(310, 22);
            this.mnuPsnDecreasePrint.Text = "城乡居民医疗保险减员表";
            this.mnuPsnDecreasePrint.Click += new System.EventHandler(this.mnuPsnDecreasePrint_Click);
            // 
            // mnuQuery
            // 
            this.mnuQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQueryCorpInfo,
            this.toolStripMenuItem33,
            this.mnuQueryPsnInfo});
            this.mnuQuery.Name = "mnuQuery";
            this.mnuQuery.Size = new System.Drawing.Size(65, 20);
            this.mnuQuery.Text = "综合查询";
            // 
            // mnuQueryCorpInfo
            // 
            this.mnuQueryCorpInfo.Name = "mnuQueryCorpInfo";
            this.mnuQueryCorpInfo.Size = new System.Drawing.Size(166, 22);
            this.mnuQueryCorpInfo.Text = "单位基本信息查询";
            this.mnuQueryCorpInfo.Click += new System.EventHandler(this.mnuQueryCorpInfo_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuQueryPsnInfo
            // 
            this.mnuQueryPsnInfo.Name = "mnuQueryPsnInfo";
            this.mnuQueryPsnInfo.Size = new System.Drawing.Size(166, 22);
            this.mnuQueryPsnInfo.Text = "个人基本信息查询";
            this.mnuQueryPsnInfo.Click += new System.EventHandler(this.mnuQueryPsnInfo_Click);
            // 
            // mnuSysMan
            // 
            this.mnuSysMan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSysManUser,
            this.mnuUserRoute,
            this.mnuUserLogin});
            this.mnuSysMan.Name = "mnuSysMan";
            this.mnuSysMan.Size = new System.Drawing.Size(65, 20);
            this.mnuSysMan.Text = "系统管理";
            // 
            // mnuSysManUser
            // 
            this.mnuSysManUser.Name = "mnuSysManUser";
            this.mnuSysManUser.Size = new System.Drawing.Size(142, 22);
            this.mnuSysManUser.Text = "用户管理";
            this.mnuSysManUser.Click += new System.EventHandler(this.mnuSysManUser_Click);
            // 
            // mnuUserRoute
            // 
            this.mnuUserRoute.Name = "mnuUserRoute";
            this.mnuUserRoute.Size = new System.Drawing.Size(142, 22);
            this.mnuUserRoute.Text = "用户路径查询";
            this.mnuUserRoute.Visible = false;
            this.mnuUserRoute.Click += new System.EventHandler(this.mnuUserRoute_Click);
            // 
            // mnuUserLogin
            // 
            this.mnuUserLogin.Name = "mnuUserLogin";
            this.mnuUserLogin.Size = new System.Drawing.Size(142, 22);
            this.mnuUserLogin.Text = "用户登录查询";
            this.mnuUserLogin.Visible = false;
            this.mnuUserLogin.Click += new System.EventHandler(this.mnuUserLogin_Click);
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
            this.mnuHelpAbout.Size = new System.Drawing.Size(112, 22);
            this.mnuHelpAbout.Text = "关于...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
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
            this.transIdCardToolStrip.Location = new System.Drawing.Point(0, 24);
            this.transIdCardToolStrip.Name = "transIdCardToolStrip";
            this.transIdCardToolStrip.Size = new System.Drawing.Size(899, 25);
            this.transIdCardToolStrip.TabIndex = 26;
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
            this.idCard15ToolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.idCard15ToolStripTextBox_KeyDown);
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
            this.hideToolStripButton.Click += new System.EventHandler(this.hideToolStripButton_Click);
            // 
            // infoStatusStrip
            // 
            this.infoStatusStrip.Location = new System.Drawing.Point(0, 501);
            this.infoStatusStrip.Name = "infoStatusStrip";
            this.infoStatusStrip.Size = new System.Drawing.Size(899, 22);
            this.infoStatusStrip.TabIndex = 27;
            // 
            // SjcjMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 523);
            this.Controls.Add(this.infoStatusStrip);
            this.Controls.Add(this.transIdCardToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "SjcjMainForm";
            this.Text = "示例市基本医疗保险信息系统数据采集软件";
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
        /// Assigned to the form's MainMenuStrip in InitializeComponent, which makes it the strip
        /// that MDI child menus merge into.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenuStrip;

        /// <summary>
        /// query
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuQuery;

        /// <summary>
        /// queryPsnInfo
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuQueryPsnInfo;

        /// <summary>
        /// dataImport
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchange;

        private System.Windows.Forms.ToolStripMenuItem mnuHelp;

        private System.Windows.Forms.ToolStripMenuItem mnuFile;

        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfo;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpInput;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpModify;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoCorpDel;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnInput;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnModify;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnHospChg;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoPsnDel;

        private System.Windows.Forms.ToolStripMenuItem mnuPsnChange;

        private System.Windows.Forms.ToolStripMenuItem mnuPsnChangeIncrease;

        private System.Windows.Forms.ToolStripMenuItem mnuPsnChangeDecrease;

        private System.Windows.Forms.ToolStripMenuItem mnuPsnChangeMoveInside;

        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeInnerImport;

        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeInnerExport;

        /// <summary>
        /// Opens the DataExportForm tracked in frmDataExportForm rather than going through
        /// FormInstance.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeExport;

        private System.Windows.Forms.ToolStripMenuItem mnuPrint;

        private System.Windows.Forms.ToolStripMenuItem mnuPrintT1T2;

        private System.Windows.Forms.ToolStripMenuItem mnuPrintT3;

        private System.Windows.Forms.ToolStripMenuItem mnuQueryCorpInfo;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem33;

        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;

        /// <summary>
        /// Hidden in Load on each start; mnuViewIdCardTrans and hideToolStripButton show or hide
        /// it.
        /// </summary>
        private System.Windows.Forms.ToolStrip transIdCardToolStrip;

        /// <summary>
        /// The designer adds no items to it; mnuViewStatusBar only toggles its Visible.
        /// </summary>
        private System.Windows.Forms.StatusStrip infoStatusStrip;

        private System.Windows.Forms.ToolStripLabel idCard15ToolStripLabel;

        /// <summary>
        /// MaxLength 15 caps typed input, and its KeyDown handler runs the conversion on Enter.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox idCard15ToolStripTextBox;

        private System.Windows.Forms.ToolStripButton transToolStripButton;

        /// <summary>
        /// Read-only with MaxLength 18; transToolStripButton_Click fills it after a successful
        /// conversion.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox idCard18ToolStripTextBox;

        private System.Windows.Forms.ToolStripButton hideToolStripButton;

        private System.Windows.Forms.ToolStripMenuItem mnuView;

        private System.Windows.Forms.ToolStripMenuItem mnuViewIdCardTrans;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

        private System.Windows.Forms.ToolStripMenuItem mnuViewStatusBar;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        private System.Windows.Forms.ToolStripMenuItem mnuMedicalSubsidy;

        private System.Windows.Forms.ToolStripMenuItem mnuSysMan;

        /// <summary>
        /// Visible in every scope; access is decided inside its handler by CorpSn "-1".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSysManUser;

        /// <summary>
        /// Hidden in the designer; Load does not change it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFundConfirm;

        private System.Windows.Forms.ToolStripMenuItem mnuPrintDue;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;

        /// <summary>
        /// Load shows it only in school scope, unlike the other fund separators, which stay hidden
        /// as the designer set them.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mnuFundExportSep;
        /// <summary>
        /// Hidden in the designer and not touched by Load, so the fund menu's type-only
        /// FeeExportForm entry stays out of view.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFundExport;

        private System.Windows.Forms.ToolStripMenuItem mnuSubsidyConfirm;

        /// <summary>
        /// The whole fund menu; Load shows it only when AppVersionInfo.IsSchool is true.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFund;

        private System.Windows.Forms.ToolStripMenuItem mnuPaySameYear;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator mnuPsnChangeMoveInsideSep;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuDataExchangeImport;

        private System.Windows.Forms.ToolStripSeparator mnuBasicInfoDeptManSep;

        private System.Windows.Forms.ToolStripSeparator mnuPrintT3Sep;

        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfoDeptMan;

        private System.Windows.Forms.ToolStripSeparator mnuSubsidyConfirmSep;

        private System.Windows.Forms.ToolStripSeparator mnuPaySameYearSep;

        private System.Windows.Forms.ToolStripSeparator mnuPrintActFeeSep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem mnuPrintPsnHospChg;
        private System.Windows.Forms.ToolStripMenuItem mnuFundConfirmExport;


        private System.Windows.Forms.ToolStripMenuItem mnuPrintT6;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        private System.Windows.Forms.ToolStripMenuItem mnuPSNInfoExport;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        private System.Windows.Forms.ToolStripMenuItem mnuHospitalImport;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Street-scope item in the print menu, toggled in Load together with the three CBGZS
        /// items.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 参保告知书报表打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem CBGZSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem CBGZSExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CBGZSImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuPayLastYear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Visible only in school scope, as set in Load.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuNextYearFeeStudentList;
        /// <summary>
        /// Opens the DataExportForm held in frmDataExportFormNew, with IsCorp set to "0".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem AddAndDelDataExchangeExport;
        private System.Windows.Forms.ToolStripMenuItem mnuPsnIncreasePrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPsnDecreasePrint;
        /// <summary>
        /// Visible only in school scope; opens FeeExportForm with OpenType "3".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuNextYearFeeStudentListExport;
        private System.Windows.Forms.ToolStripMenuItem mnuSubsidyConfirmExport;
        private System.Windows.Forms.ToolStripMenuItem mnuPayExport;
        /// <summary>
        /// Hidden in the designer; Load does not show it.
        /// </summary>
        private ToolStripMenuItem mnuUserRoute;
        /// <summary>
        /// Hidden in the designer; Load does not show it.
        /// </summary>
        private ToolStripMenuItem mnuUserLogin;
        #endregion
    }
}
