/*
 * MDI main window of the claim client, opened once through the static Instance. Menu handlers open
 * child windows in three ways. FormInstance keeps one child per form type, and SGBXFormInstance
 * keeps one per type and property value, using reflection. Most input, export and query items keep
 * their own form field, rebuilt with a claim code and a DataSource whenever the old window is
 * gone. Before a new child is shown, its title is logged against OperatorInfo.OperatorId through
 * UserFacade.insertRoute. A toolbar converts 15-digit ID numbers to 18 digits through DataVerify,
 * and Load sets the starting state of that toolbar and of the status bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm;

namespace Zalvovik.Zalrilin.DataCollection.MainForm
{
	/// <summary>
	/// MDI container for every claim window. Each menu item opens at most one child for its claim
	/// kind, and later clicks bring that window back instead of opening a second one.
	/// </summary>
	public class SgbxMainForm : System.Windows.Forms.Form
	{
		#region  窗体实例
		/// <summary>
		/// One field per menu item that opens a non-reflected child. The click handler replaces the
		/// field with a new form whenever the current one is not created, so the field always
		/// refers to the latest window for that item.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.InputMZAGDBLExchangeInfoForm frmInputMZAGDBL = new Zalvovik.Zalrilin.DataCollection.BizForm.InputMZAGDBLExchangeInfoForm();
		/// <summary>
		/// The string passed to the constructor is the claim code. Input, export and query forms of
		/// the same claim kind are built with the same code ("16", "31", "61"), so the code must
		/// stay in step across all three.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm frmInputMenZhenQiRi = new InputQiRiExchangeInfoForm("16");
        /// <summary>
        /// Ordinary outpatient input, built with code 11. Like the code 81 family-planning input
        /// below it, no export or query field carries this code.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm frmInputPuTongMenZhen = new InputQiRiExchangeInfoForm("11");
        private Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm frmInputMenZhenPlan = new InputQiRiExchangeInfoForm("81");
        /// <summary>
        /// Family-bed input with code 31. It is paired with frmExportHandcraftDataJTBC and
        /// frmQueryExportHandcraftDataJTBC.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm frmInputFamilyBed = new InputQiRiExchangeInfoForm("31");
		/// <summary>
		/// Emergency-observation export with code 16; its handler also sets DataSource to Input.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.ExportHandcraftData_InhForm frmExportHandcraftDataJZLG = new ExportHandcraftData_InhForm("16");
		private Zalvovik.Zalrilin.DataCollection.BizForm.ExportHandcraftData_InhForm frmExportHandcraftDataJTBC = new ExportHandcraftData_InhForm("31");
		/// <summary>
		/// The three export fields built with an empty code differ only in the DataSource their
		/// handlers set: Input for this one, Treat for the next, and Import for
		/// frmExportHandcraftData_InhForm.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.ExportHandcraftData_InhForm frmExportHandcraftData = new ExportHandcraftData_InhForm("");
		private Zalvovik.Zalrilin.DataCollection.BizForm.ExportHandcraftData_InhForm frmExportHandcraftDataTreat = new ExportHandcraftData_InhForm("");
		private Zalvovik.Zalrilin.DataCollection.BizForm.ExportHandcraftData_InhForm frmExportHandcraftData_InhForm = new ExportHandcraftData_InhForm("");
		/// <summary>
		/// Export for fixed-ratio outpatient drug claims, code 61. Its handler sets no DataSource,
		/// unlike every other export handler.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.ExportHandcraftData_InhForm frmExportHandcraftData_MZAGDBL = new ExportHandcraftData_InhForm("61");
		/// <summary>
		/// The query fields mirror the export fields above, one query per export, each built with
		/// the same code.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.QueryHandcraftData_InhForm frmQueryExportHandcraftDataJZLG = new QueryHandcraftData_InhForm("16");
		private Zalvovik.Zalrilin.DataCollection.BizForm.QueryHandcraftData_InhForm frmQueryExportHandcraftDataJTBC = new QueryHandcraftData_InhForm("31");
		/// <summary>
		/// The empty-code queries are split by DataSource in the same way as the exports: Input for
		/// this one, then Treat, then Import.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.QueryHandcraftData_InhForm frmQueryExportHandcraftData = new QueryHandcraftData_InhForm("");
		private Zalvovik.Zalrilin.DataCollection.BizForm.QueryHandcraftData_InhForm frmQueryExportHandcraftDataTreat = new QueryHandcraftData_InhForm("");
		private Zalvovik.Zalrilin.DataCollection.BizForm.QueryHandcraftData_InhForm frmQueryExportHandcraftDataTrans = new QueryHandcraftData_InhForm("");
		/// <summary>
		/// Code 61 query. Its handler sets DataSource to Input, although the matching export
		/// handler sets none.
		/// </summary>
		private Zalvovik.Zalrilin.DataCollection.BizForm.QueryHandcraftData_InhForm frmQueryExportHandcraftData_MZAGDBL = new QueryHandcraftData_InhForm("61");
		#endregion

        /// <summary>
        /// Used to record each opened window title against the current operator before the window
        /// is shown.
        /// </summary>
        UserFacade userFacade = new UserFacade();

		/// <summary>
		/// The single main window shared across calls to Instance. It is rebuilt once the previous
		/// one has been disposed.
		/// </summary>
		protected static SgbxMainForm dataCollectionForm=null;

		#region 自动生成代码
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip SgbxMainMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuInput;
		private System.Windows.Forms.ToolStripMenuItem mnuDataExport;
    	private System.Windows.Forms.ToolStripMenuItem mnuDataImport;
		private System.Windows.Forms.ToolStripMenuItem mnuQuery;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuViewIdCardTrans;
		private System.Windows.Forms.ToolStripMenuItem mnuViewStatusBar;
		private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.StatusStrip infoStatusStrip;
        private System.Windows.Forms.ToolStrip transIdCardToolStrip;
        private System.Windows.Forms.ToolStripLabel idCard15ToolStripLabel;
        /// <summary>
        /// InitializeComponent sets MaxLength to 15, so longer input cannot be typed.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox idCard15ToolStripTextBox;
        private System.Windows.Forms.ToolStripButton transToolStripButton;
        /// <summary>
        /// Read-only with MaxLength 18; only transToolStripButton_Click fills it.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox idCard18ToolStripTextBox;
        private System.Windows.Forms.ToolStripButton hideToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem mnuInput_QR_LR;
        private System.Windows.Forms.ToolStripMenuItem mnuInput_MZTSB_LR;
        private System.Windows.Forms.ToolStripMenuItem mnuInput_ZY_LR;
        private System.Windows.Forms.ToolStripSeparator mnuInput_Sep_1;
        private System.Windows.Forms.ToolStripSeparator mnuView_Sep_1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportDataInh;
        private System.Windows.Forms.ToolStripMenuItem mnuDataImportYB;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryCorpInfo;
        private System.Windows.Forms.ToolStripSeparator mnuQuery_Sep_1;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryPsnInfo;
        private System.Windows.Forms.ToolStripSeparator mnuQuery_Sep_2;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryPayInfo;
        private System.Windows.Forms.ToolStripSeparator mnuQuery_Sep_3;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryAppTab;
        private System.Windows.Forms.ToolStripSeparator mnuQuery_Sep_4;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryExportHistory_Inh;
        private System.Windows.Forms.ToolStripSeparator mnuQuery_Sep_5;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryInputHand;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuViewLinkManManage;
        private System.Windows.Forms.ToolStripSeparator mnuView_Sep_2;
        private System.Windows.Forms.ToolStripMenuItem mnuInput_PTMZ_LR;
        private System.Windows.Forms.ToolStripMenuItem mnuTransInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuInputTransInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportTransDiag;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryAppTabTansInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryExportHistory_Trans;
        private System.Windows.Forms.ToolStripMenuItem mnuDiagnosisAndTreatExchangeInfoInput;
        private System.Windows.Forms.ToolStripMenuItem mnuTreatApproveTable;
        private System.Windows.Forms.ToolStripMenuItem mnuTreatExportHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuExportTreat;
		private System.Windows.Forms.ToolStripMenuItem mnuInput_MenZhenPlan;
        private System.Windows.Forms.ToolStripMenuItem mnuInput_ZY_Plan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuJZLG;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryExportHistory_JZLG;
        /// <summary>
        /// Designer-named item that opens the family-bed input window through
        /// ToolStripMenuItem_Click.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItem;
        /// <summary>
        /// Family-bed export item, handled by the method with the matching name.
        /// </summary>
        private ToolStripMenuItem 生成家庭病床报盘文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryExportHistory_JTBC;
        private System.Windows.Forms.ToolStripMenuItem mnuInput_MZAGDBL;
        private System.Windows.Forms.ToolStripMenuItem mnuExportForm_MZAGDBL;
        /// <summary>
        /// Created last in InitializeComponent but placed among the query history items of the
        /// Query menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuQueryExportHistory_MZAGDBL;
        #endregion

		/// <summary>
		/// Builds the menus and wires every Click handler. The visibility of the toolbars is
		/// settled later, in SgbxMainForm_Load.
		/// </summary>
		public SgbxMainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the main window or brings it back. A minimized window is restored to Normal, not
		/// maximized, and an open one is only activated.
		/// </summary>
		public static void Instance(Form parentForm)
		{
            // Closing a non-modal form disposes it, and showing a disposed form throws
            // ObjectDisposedException, so a disposed instance counts as absent.
            if (dataCollectionForm == null || dataCollectionForm.IsDisposed)
            {
                // A fresh form also has fresh child-form fields and an empty MdiChildren list. No
                // child window carries over from a closed main window, since closing an MDI parent
                // closes its children.
                dataCollectionForm = new SgbxMainForm();
				// Load runs during this first Show, setting the title and the toolbar states
				// before the window is maximized.
				dataCollectionForm.Show();
                // Maximized after Show, so the first appearance fills the screen.
                dataCollectionForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                if (dataCollectionForm.WindowState == FormWindowState.Minimized)
                {
                    dataCollectionForm.WindowState = FormWindowState.Normal;
                    // Show after the state change also makes the window visible again if it had
                    // been hidden.
                    dataCollectionForm.Show();
                }
                else
                {
                    dataCollectionForm.Activate();
                }
            }
		}

		/// <summary>
		/// Opens one child per form type. A second request for the same type activates the existing
		/// child, restoring it if minimized. The type needs a public parameterless constructor. Any
		/// failure is reported to the user.
		/// </summary>
		private void FormInstance(Type type)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				//根据类型判断窗体是否已打开
				foreach (Form childform in MdiChildren)
				{
					// Matches on the exact runtime type, so two menu items that share a type
					// cannot get separate windows through this method.
					if (childform.GetType().Equals(type))
					{
						// A minimized child is set back to Normal before it is activated, so it
						// reappears at its normal size.
						if (childform.WindowState == FormWindowState.Minimized)
						{
							childform.WindowState = FormWindowState.Normal;
						}
						childform.Activate();
						return;
					}
				}
                // Created in the current AppDomain, so the unwrapped object is the form itself and
                // no proxy is involved.
                Form f = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                // The route is logged before the form is attached and shown. If logging throws,
                // the catch below reports it and no window appears.
                userFacade.insertRoute(OperatorInfo.OperatorId, f.Text);
				// Assigning MdiParent needs IsMdiContainer, which InitializeComponent sets.
				// Without it the assignment throws, and the catch shows the generic message.
				f.MdiParent = this;
                f.Show();
			}
			catch (Exception e1)
			{
				// The exception text goes only to the console. The user sees one fixed message for
				// every failure, whether it came from construction, logging or showing.
				Console.WriteLine(e1.Message);
				MessageBox.Show(this,"调用页面错误","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			finally
			{
				// Runs on the early return as well, so the wait cursor never stays on after an
				// existing child is activated.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Like FormInstance, but a window matches only when its type and the string form of the
		/// named property both agree. This lets one form type serve several menu items, one window
		/// per property value. The property must be public and both readable and writable.
		/// </summary>
		private void SGBXFormInstance(Type type, string medicalTypePropertyName, string medicalTypeValue)
		{
			// Several windows of one type may be open here at once, one per property value. The
			// loop checks them in MdiChildren order and stops at the first match.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				//根据类型判断窗体是否已打开
				object medicalType = null;
				foreach (Form childform in MdiChildren)
				{
					// Children of other types are passed over without reading the property, so the
					// property only needs to exist on the requested type.
					if (childform.GetType().Equals(type))
					{
						// If an existing child of this type returns null for the property,
						// ToString throws. The catch turns that into the generic error message.
						medicalType = type.InvokeMember(medicalTypePropertyName, BindingFlags.GetProperty, null, childform, null);
						// Plain string equality, so the value passed in must match the property's
						// text exactly. Callers pass Convert.ToInt32(enum).ToString(), so the
						// property must report that same integer text for an open window to be
						// found. Otherwise every click opens another window.
						if (medicalType.ToString() == medicalTypeValue)
						{
							if (childform.WindowState == FormWindowState.Minimized)
							{
								childform.WindowState = FormWindowState.Normal;
							}
							childform.Activate();
							return;
						}
					}
				}
				
				// Built with the parameterless constructor, as in FormInstance. The property value
				// is applied only afterwards.
				Form form = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
				form.MdiParent = this;
				// The property is set after MdiParent and before Show. The route is logged after
				// the set, so it records the title as it stands once the property is in place.
				type.InvokeMember(medicalTypePropertyName, BindingFlags.SetProperty, null, form, new object[]{medicalTypeValue});
                userFacade.insertRoute(OperatorInfo.OperatorId, form.Text);
				form.Show();
			}
			catch(Exception e1)
			{
                // Failures are reported the same way as in FormInstance: console text plus a fixed
                // message box.
                Console.WriteLine(e1.Message);
				MessageBox.Show(this,"调用页面错误","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Closing the MDI parent also closes every open child window.
		/// </summary>
		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ShowDialog blocks the main window until the About box is closed.
		/// </summary>
		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			AboutBoxForm dialog = new AboutBoxForm();
			dialog.ShowDialog();
		}

		private void mnuViewIdCardTrans_Click(object sender, System.EventArgs e)
		{   
            // CheckOnClick is on for this item, so Checked already holds the new state when Click
            // runs.
            if (mnuViewIdCardTrans.Checked == false)
            {
                this.transIdCardToolStrip.Hide();
            }
            else
            {
                this.transIdCardToolStrip.Show();
                // Selects the old text so the next entry replaces it.
                this.idCard15ToolStripTextBox.SelectAll();
                this.idCard15ToolStripTextBox.Focus();
            }
		}

		/// <summary>
		/// VerifyIdCardNo both checks the 15-digit text and produces the 18-digit number, through
		/// its out parameters.
		/// </summary>
		private void transToolStripButton_Click(object sender, System.EventArgs e)
		{
			string newIdCard;
			string strErrMsg;

			// On failure the message from VerifyIdCardNo is shown, and the 18-digit box keeps
			// whatever it held before.
			if(DataVerify.VerifyIdCardNo(this.idCard15ToolStripTextBox.Text, out newIdCard, out strErrMsg)==false)
			{
				MessageBox.Show(strErrMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// The 18-digit box is read-only. Selecting and focusing it lets the result be copied
			// at once.
			this.idCard18ToolStripTextBox.Text = newIdCard;
			this.idCard18ToolStripTextBox.SelectAll();
			this.idCard18ToolStripTextBox.Focus();
		}

		private void mnuViewStatusBar_Click(object sender, System.EventArgs e)
		{
            // Toggles the strip directly instead of reading the menu check, so the two stay in
            // step only while this item is the sole way to change the strip.
            this.infoStatusStrip.Visible = !this.infoStatusStrip.Visible;
		}

		private void mnuInput_QR_LR_Click(object sender, System.EventArgs e)
		{
            // Created is false both before the first Show and after the child is closed. A closed
            // form cannot be shown again, so a new one is built in that case. An open child is set
            // to Normal, which also un-maximizes it.
            if (this.frmInputMenZhenQiRi.Created)
			{
                this.frmInputMenZhenQiRi.WindowState = FormWindowState.Normal;
                this.frmInputMenZhenQiRi.Activate();
			}
			else
			{
                // The title is set after construction, so it replaces any title the constructor
                // gave. The route logs this title.
                this.frmInputMenZhenQiRi = new Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm("16");
                this.frmInputMenZhenQiRi.Text = "医疗费用录入——急诊留观费用录入";
                userFacade.insertRoute(OperatorInfo.OperatorId, this.frmInputMenZhenQiRi.Text);
                this.frmInputMenZhenQiRi.MdiParent = this;
                this.frmInputMenZhenQiRi.Show();
			}		
		}

		/// <summary>
		/// The query items handled through FormInstance each get one window per form type, and
		/// later clicks reuse it.
		/// </summary>
		private void mnuQueryCorpInfo_Click(object sender, System.EventArgs e)
		{
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryCorpInfoForm));
		}

		private void mnuQueryPsnInfo_Click(object sender, System.EventArgs e)
		{
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryPsnInfoForm));
		}

		/// <summary>
		/// Payment-result import, the only item under the import menu.
		/// </summary>
		private void mnuDataImportYB_Click(object sender, System.EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.ImportPayResultForm));
        }

        private void mnuInput_ZY_LR_Click(object sender, System.EventArgs e)
        {
            // The enum is passed as its integer text because SGBXFormInstance compares property
            // values as strings. This keeps the ordinary and family-planning inpatient windows
            // apart even though they share one form type.
            SGBXFormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.InhExchangeInfoInputForm), "MedicalType", Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString());
        }

        private void SgbxMainForm_Load(object sender, System.EventArgs e)
        {
            // The strip is hidden first so that the menu check, read from Visible just after,
            // starts unchecked. This overrides the checked state set in the designer.
            this.transIdCardToolStrip.Hide();
            this.mnuViewIdCardTrans.Checked = this.transIdCardToolStrip.Visible;
            this.infoStatusStrip.Visible = true;
            // Read back from Visible right after it is set, so the status item starts checked and
            // mnuViewStatusBar_Click starts in step with the strip.
            this.mnuViewStatusBar.Checked = this.infoStatusStrip.Visible;
            // The window title comes from AppVersionInfo at load, replacing the designer text.
            this.Text = AppVersionInfo.AppDescription;
            this.Show();
        }

        /// <summary>
        /// Outpatient special-disease input has its own form type and goes through FormInstance, so
        /// no claim code is passed.
        /// </summary>
        private void mnuInput_MZTSB_LR_Click(object sender, System.EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.InputDiagExchangeInfoForm));
        }

        private void mnuQueryPayInfo_Click(object sender, System.EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryPayInfoForm));
        }

        private void mnuQueryAppTab_Click(object sender, System.EventArgs e)
        {
            // The same approval-history form type serves three menu items. Each DataSource value
            // below gets its own window.
            SGBXFormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryApproveHistoryForm), "DataSource", Convert.ToInt32(HandCraftDataSource.Input).ToString());
        }

        private void mnuQueryInputHand_Click(object sender, System.EventArgs e)
        {
            // QueryExchangeInputInfo serves only this item, so matching by type alone is enough.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryExchangeInputInfo));
        }
        #region 视图
        private void mnuViewLinkManManage_Click(object sender, System.EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.MedicalLinkManageForm));
        }
        #endregion

        #region 医疗费用录入
        /// <summary>
        /// Same pattern as the emergency-observation input handler, with code 11 and its own title.
        /// </summary>
        private void mnuInput_PTMZ_LR_Click(object sender, EventArgs e)
        {
            if (this.frmInputPuTongMenZhen.Created)
			{
                this.frmInputPuTongMenZhen.WindowState = FormWindowState.Normal;
                this.frmInputPuTongMenZhen.Activate();
			}
			else
			{
                this.frmInputPuTongMenZhen = new Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm("11");
                this.frmInputPuTongMenZhen.Text = "医疗费用录入－－普通门诊费用录入";
                userFacade.insertRoute(OperatorInfo.OperatorId, this.frmInputPuTongMenZhen.Text);
                this.frmInputPuTongMenZhen.MdiParent = this;
                this.frmInputPuTongMenZhen.Show();
			}		
        }

        /// <summary>
        /// Upload-data input goes through FormInstance. The upload export, approval and history
        /// items all use DataSource Import.
        /// </summary>
        private void mnuInputTransInfo_Click(object sender, EventArgs e)
        {
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.TransferInfoInputForm));
        }

        private void mnuDiagnosisAndTreatExchangeInfoInput_Click(object sender, EventArgs e)
        {
            // Outpatient treatment input. Its export, approval and history items all use
            // DataSource Treat.
            FormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.DiagnosisAndTreatExchangeInfoInputForm));
        }

        private void mnuQueryAppTabTansInfo_Click(object sender, EventArgs e)
        {
            // DataSource Import gives the upload approval history its own QueryApproveHistoryForm
            // window, separate from the Input and Treat windows.
            SGBXFormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryApproveHistoryForm), "DataSource", Convert.ToInt32(HandCraftDataSource.Import).ToString());
        }

        private void mnuTreatApproveTable_Click(object sender, EventArgs e)
        {
            // DataSource Treat makes this the third QueryApproveHistoryForm window, next to the
            // Input and Import ones.
            SGBXFormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.QueryApproveHistoryForm), "DataSource", Convert.ToInt32(HandCraftDataSource.Treat).ToString());
        }

        private void mnuExportTreat_Click(object sender, EventArgs e)
        {
            if (this.frmExportHandcraftDataTreat.Created)
            {
                this.frmExportHandcraftDataTreat.WindowState = FormWindowState.Normal;
                this.frmExportHandcraftDataTreat.Activate();
            }
            else
            {
                this.frmExportHandcraftDataTreat = new ExportHandcraftData_InhForm("");
                // DataSource is set before Show, so it is in place before the form first appears.
                // This export window shares the empty claim code with two others and is told apart
                // from them only by this value.
                frmExportHandcraftDataTreat.DataSource = Convert.ToInt32(HandCraftDataSource.Treat).ToString();
                userFacade.insertRoute(OperatorInfo.OperatorId, this.frmExportHandcraftDataTreat.Text);
                this.frmExportHandcraftDataTreat.MdiParent = this;
                this.frmExportHandcraftDataTreat.Show();
            }		
        }


		private void mnuInput_MenZhenPlan_Click(object sender, System.EventArgs e)
		{
			if (this.frmInputMenZhenPlan.Created)
			{
				this.frmInputMenZhenPlan.WindowState = FormWindowState.Normal;
				this.frmInputMenZhenPlan.Activate();
			}
			else
			{
				// Built with "81". The value is used only by this input item.
				this.frmInputMenZhenPlan = new InputQiRiExchangeInfoForm("81");
				this.frmInputMenZhenPlan.Text = "医疗费用录入－－计划生育门诊费用录入";
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmInputMenZhenPlan.Text);
				this.frmInputMenZhenPlan.MdiParent = this;
				this.frmInputMenZhenPlan.Show();
			}

		}

		private void mnuInput_ZY_Plan_Click(object sender, System.EventArgs e)
		{
			// Shares InhExchangeInfoInputForm with the ordinary inpatient item and differs only in
			// MedicalType.
			SGBXFormInstance(typeof(Zalvovik.Zalrilin.DataCollection.BizForm.InhExchangeInfoInputForm), "MedicalType", Convert.ToInt32(HandCraftTypeEnum.InHosp_Plan).ToString());
		}
		#endregion

		#region 医疗费用查询（医保手工报销费用报盘）
		private void mnuExportDataInh_Click(object sender, EventArgs e)
		{
			if (this.frmExportHandcraftData.Created)
			{
				this.frmExportHandcraftData.WindowState = FormWindowState.Normal;
				this.frmExportHandcraftData.Activate();
			}
			else
			{
				this.frmExportHandcraftData = new ExportHandcraftData_InhForm("");
				// DataSource separates this window from the treatment and upload export windows,
				// which are also built with an empty claim code.
				frmExportHandcraftData.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmExportHandcraftData.Text);
				this.frmExportHandcraftData.MdiParent = this;
				this.frmExportHandcraftData.Show();
			}
		}
		#endregion
		
		#region 急诊留观
		private void toolStripMenuJZLG_Click(object sender, EventArgs e)
		{
			if (this.frmExportHandcraftDataJZLG.Created)
			{
				this.frmExportHandcraftDataJZLG.WindowState = FormWindowState.Normal;
				this.frmExportHandcraftDataJZLG.Activate();
			}
			else
			{
				// Built with "16", the same code as the emergency-observation input and query
				// forms.
				this.frmExportHandcraftDataJZLG = new ExportHandcraftData_InhForm("16");
				frmExportHandcraftDataJZLG.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmExportHandcraftDataJZLG.Text);
				this.frmExportHandcraftDataJZLG.MdiParent = this;
				this.frmExportHandcraftDataJZLG.Show();
			}
		}
		#endregion

		#region 上传费用信息
		private void mnuExportTransDiag_Click(object sender, EventArgs e)
		{
			// Upload export: empty code and DataSource Import, matching the upload history query.
			if (this.frmExportHandcraftData_InhForm.Created)
			{
				this.frmExportHandcraftData_InhForm.WindowState = FormWindowState.Normal;
				this.frmExportHandcraftData_InhForm.Activate();
			}
			else
			{
				this.frmExportHandcraftData_InhForm = new ExportHandcraftData_InhForm("");
				frmExportHandcraftData_InhForm.DataSource = Convert.ToInt32(HandCraftDataSource.Import).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmExportHandcraftData_InhForm.Text);
				this.frmExportHandcraftData_InhForm.MdiParent = this;
				this.frmExportHandcraftData_InhForm.Show();
			}
		}
		#endregion

		#region 手工报销查询（医保手工报销查询）
        private void mnuQueryExportHistory_Inh_Click(object sender, EventArgs e)
		{
			if (this.frmQueryExportHandcraftData.Created)
			{
				this.frmQueryExportHandcraftData.WindowState = FormWindowState.Normal;
				this.frmQueryExportHandcraftData.Activate();
			}
			else
			{
				this.frmQueryExportHandcraftData = new QueryHandcraftData_InhForm("");
				// The query windows mirror the export windows: the same claim code and the same
				// DataSource for each kind of claim.
				frmQueryExportHandcraftData.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmQueryExportHandcraftData.Text);
				this.frmQueryExportHandcraftData.MdiParent = this;
				this.frmQueryExportHandcraftData.Show();
			}
        }
		#endregion

		#region 急诊留观
		private void mnuQueryExportHistory_JZLG_Click(object sender, EventArgs e)
		{
			// Mirrors the emergency-observation export: code 16 and DataSource Input.
			if (this.frmQueryExportHandcraftDataJZLG.Created)
			{
				this.frmQueryExportHandcraftDataJZLG.WindowState = FormWindowState.Normal;
				this.frmQueryExportHandcraftDataJZLG.Activate();
			}
			else
			{
				this.frmQueryExportHandcraftDataJZLG = new QueryHandcraftData_InhForm("16");
				frmQueryExportHandcraftDataJZLG.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmQueryExportHandcraftDataJZLG.Text);
				this.frmQueryExportHandcraftDataJZLG.MdiParent = this;
				this.frmQueryExportHandcraftDataJZLG.Show();
			}
		}
		#endregion

		#region 门诊诊疗
        private void mnuTreatExportHistory_Click(object sender, EventArgs e)
        {
            // Treatment history query: empty code and DataSource Treat, the same pair used by
            // mnuExportTreat.
            if (this.frmQueryExportHandcraftDataTreat.Created)
            {
                this.frmQueryExportHandcraftDataTreat.WindowState = FormWindowState.Normal;
                this.frmQueryExportHandcraftDataTreat.Activate();
            }
            else
            {
                this.frmQueryExportHandcraftDataTreat = new QueryHandcraftData_InhForm("");
                frmQueryExportHandcraftDataTreat.DataSource = Convert.ToInt32(HandCraftDataSource.Treat).ToString();
                userFacade.insertRoute(OperatorInfo.OperatorId, this.frmQueryExportHandcraftDataTreat.Text);
                this.frmQueryExportHandcraftDataTreat.MdiParent = this;
                this.frmQueryExportHandcraftDataTreat.Show();
            }
        }
		#endregion

		#region 上传费用
        private void mnuQueryExportHistory_Trans_Click(object sender, EventArgs e)
        {
            // Upload history query: empty code and DataSource Import, the same pair used by the
            // upload export.
            if (this.frmQueryExportHandcraftDataTrans.Created)
            {
                this.frmQueryExportHandcraftDataTrans.WindowState = FormWindowState.Normal;
                this.frmQueryExportHandcraftDataTrans.Activate();
            }
            else
            {
                this.frmQueryExportHandcraftDataTrans = new QueryHandcraftData_InhForm("");
                frmQueryExportHandcraftDataTrans.DataSource = Convert.ToInt32(HandCraftDataSource.Import).ToString();
                userFacade.insertRoute(OperatorInfo.OperatorId, this.frmQueryExportHandcraftDataTrans.Text);
                this.frmQueryExportHandcraftDataTrans.MdiParent = this;
                this.frmQueryExportHandcraftDataTrans.Show();
            }
        }
        #endregion

		private void mnuDataExport_Click(object sender, EventArgs e)
		{

		}

		private void ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Family-bed input with code 31. As in the other input handlers, the title is set
			// after construction and then logged.
			if (this.frmInputFamilyBed.Created)
			{
				this.frmInputFamilyBed.WindowState = FormWindowState.Normal;
				this.frmInputFamilyBed.Activate();
			}
			else
			{
				this.frmInputFamilyBed = new Zalvovik.Zalrilin.DataCollection.BizForm.InputQiRiExchangeInfoForm("31");
				this.frmInputFamilyBed.Text = "医疗费用录入——家庭病床费用录入";
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmInputFamilyBed.Text);
				this.frmInputFamilyBed.MdiParent = this;
				this.frmInputFamilyBed.Show();
			}
		}

		private void 生成家庭病床报盘文件ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			if (this.frmExportHandcraftDataJTBC.Created)
			{
				this.frmExportHandcraftDataJTBC.WindowState = FormWindowState.Normal;
				this.frmExportHandcraftDataJTBC.Activate();
			}
			else
			{
				// Built with "31", the same code as the family-bed input and query forms.
				this.frmExportHandcraftDataJTBC = new ExportHandcraftData_InhForm("31");
				frmExportHandcraftDataJTBC.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmExportHandcraftDataJTBC.Text);
				this.frmExportHandcraftDataJTBC.MdiParent = this;
				this.frmExportHandcraftDataJTBC.Show();
			}
		}

		private void mnuQueryExportHistory_JTBC_Click(object sender, EventArgs e)
		{
			// Family-bed history query: code 31 and DataSource Input, like the family-bed export.
			if (this.frmQueryExportHandcraftDataJTBC.Created)
			{
				this.frmQueryExportHandcraftDataJTBC.WindowState = FormWindowState.Normal;
				this.frmQueryExportHandcraftDataJTBC.Activate();
			}
			else
			{
				this.frmQueryExportHandcraftDataJTBC = new QueryHandcraftData_InhForm("31");
				frmQueryExportHandcraftDataJTBC.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmQueryExportHandcraftDataJTBC.Text);
				this.frmQueryExportHandcraftDataJTBC.MdiParent = this;
				this.frmQueryExportHandcraftDataJTBC.Show();
			}
		}

		private void mnuInput_MZAGDBL_Click(object sender, EventArgs e)
		{
			if (this.frmInputMZAGDBL.Created)
			{
				this.frmInputMZAGDBL.WindowState = FormWindowState.Normal;
				this.frmInputMZAGDBL.Activate();
			}
			else
			{
				// Takes no claim code, unlike the other input forms. The matching export and query
				// forms carry "61".
				this.frmInputMZAGDBL = new Zalvovik.Zalrilin.DataCollection.BizForm.InputMZAGDBLExchangeInfoForm();
				this.frmInputMZAGDBL.Text = "医疗费用录入－－门诊按固定比例支付药品费用录入";
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmInputMZAGDBL.Text);
				this.frmInputMZAGDBL.MdiParent = this;
				this.frmInputMZAGDBL.Show();
			}
		}

		private void mnuExportForm_MZAGDBL_Click(object sender, EventArgs e)
		{
			// Code 61 export. No DataSource and no title are set here, so the form keeps whatever
			// its constructor gives, and that title is what gets logged.
			if (this.frmExportHandcraftData_MZAGDBL.Created)
			{
				this.frmExportHandcraftData_MZAGDBL.WindowState = FormWindowState.Normal;
				this.frmExportHandcraftData_MZAGDBL.Activate();
			}
			else
			{
				this.frmExportHandcraftData_MZAGDBL = new ExportHandcraftData_InhForm("61");
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmExportHandcraftData_MZAGDBL.Text);
				this.frmExportHandcraftData_MZAGDBL.MdiParent = this;
				this.frmExportHandcraftData_MZAGDBL.Show();
			}
		}

		private void mnuQueryExportHistory_MZAGDBL_Click(object sender, EventArgs e)
		{
			// Code 61 history query with DataSource Input.
			if (this.frmQueryExportHandcraftData_MZAGDBL.Created)
			{
				this.frmQueryExportHandcraftData_MZAGDBL.WindowState = FormWindowState.Normal;
				this.frmQueryExportHandcraftData_MZAGDBL.Activate();
			}
			else
			{
				this.frmQueryExportHandcraftData_MZAGDBL = new QueryHandcraftData_InhForm("61");
				frmQueryExportHandcraftData_MZAGDBL.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
				userFacade.insertRoute(OperatorInfo.OperatorId, this.frmQueryExportHandcraftData_MZAGDBL.Text);
				this.frmQueryExportHandcraftData_MZAGDBL.MdiParent = this;
				this.frmQueryExportHandcraftData_MZAGDBL.Show();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is only created when the designer adds container-owned components, hence
			// the null check.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout of the menu strip, the ID-card toolbar and the status strip.
		/// IsMdiContainer is set true here, which every MdiParent assignment in the handlers needs.
		/// The check states set here for the ID-card and status items are replaced in
		/// SgbxMainForm_Load.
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
			this.mnuView_Sep_2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_PTMZ_LR = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_MenZhenPlan = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_QR_LR = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_MZTSB_LR = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_MZAGDBL = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuInput_ZY_LR = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInput_ZY_Plan = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDiagnosisAndTreatExchangeInfoInput = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDataExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExportDataInh = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuJZLG = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExportTreat = new System.Windows.Forms.ToolStripMenuItem();
			this.生成家庭病床报盘文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExportForm_MZAGDBL = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTransInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInputTransInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExportTransDiag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQueryAppTabTansInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQueryExportHistory_Trans = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDataImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDataImportYB = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuery = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQueryCorpInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuery_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQueryPsnInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuery_Sep_2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQueryPayInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuery_Sep_3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQueryAppTab = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTreatApproveTable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuery_Sep_4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQueryExportHistory_Inh = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQueryExportHistory_JZLG = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQueryExportHistory_JTBC = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTreatExportHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuery_Sep_5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQueryInputHand = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.infoStatusStrip = new System.Windows.Forms.StatusStrip();
			this.transIdCardToolStrip = new System.Windows.Forms.ToolStrip();
			this.idCard15ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.idCard15ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.transToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.idCard18ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.hideToolStripButton = new System.Windows.Forms.ToolStripButton();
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
				this.mnuInput,
				this.mnuDataExport,
				this.mnuTransInfo,
				this.mnuDataImport,
				this.mnuQuery,
				this.mnuHelp});
			this.SgbxMainMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.SgbxMainMenuStrip.Name = "SgbxMainMenuStrip";
			this.SgbxMainMenuStrip.Size = new System.Drawing.Size(742, 25);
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
			this.mnuViewIdCardTrans.Size = new System.Drawing.Size(172, 22);
			this.mnuViewIdCardTrans.Text = "公民身份号码升位";
			this.mnuViewIdCardTrans.Click += new System.EventHandler(this.mnuViewIdCardTrans_Click);
			// 
			// mnuView_Sep_1
			// 
			this.mnuView_Sep_1.Name = "mnuView_Sep_1";
			this.mnuView_Sep_1.Size = new System.Drawing.Size(169, 6);
			// 
			// mnuViewLinkManManage
			// 
			this.mnuViewLinkManManage.Name = "mnuViewLinkManManage";
			this.mnuViewLinkManManage.Size = new System.Drawing.Size(172, 22);
			this.mnuViewLinkManManage.Text = "医保联系人管理";
			this.mnuViewLinkManManage.Click += new System.EventHandler(this.mnuViewLinkManManage_Click);
			// 
			// mnuView_Sep_2
			// 
			this.mnuView_Sep_2.Name = "mnuView_Sep_2";
			this.mnuView_Sep_2.Size = new System.Drawing.Size(169, 6);
			// 
			// mnuViewStatusBar
			// 
			this.mnuViewStatusBar.Checked = true;
			this.mnuViewStatusBar.CheckOnClick = true;
			this.mnuViewStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewStatusBar.Name = "mnuViewStatusBar";
			this.mnuViewStatusBar.Size = new System.Drawing.Size(172, 22);
			this.mnuViewStatusBar.Text = "状态栏";
			this.mnuViewStatusBar.Click += new System.EventHandler(this.mnuViewStatusBar_Click);
			// 
			// mnuInput
			// 
			this.mnuInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuInput_PTMZ_LR,
				this.mnuInput_MenZhenPlan,
				this.mnuInput_QR_LR,
				this.mnuInput_MZTSB_LR,
				this.mnuInput_MZAGDBL,
				this.mnuInput_Sep_1,
				this.mnuInput_ZY_LR,
				this.mnuInput_ZY_Plan,
				this.toolStripSeparator3,
				this.mnuDiagnosisAndTreatExchangeInfoInput,
				this.ToolStripMenuItem});
			this.mnuInput.Name = "mnuInput";
			this.mnuInput.Size = new System.Drawing.Size(92, 21);
			this.mnuInput.Text = "医疗费用录入";
			// 
			// mnuInput_PTMZ_LR
			// 
			this.mnuInput_PTMZ_LR.Name = "mnuInput_PTMZ_LR";
			this.mnuInput_PTMZ_LR.Size = new System.Drawing.Size(256, 22);
			this.mnuInput_PTMZ_LR.Text = "普通门诊费用录入";
			this.mnuInput_PTMZ_LR.Click += new System.EventHandler(this.mnuInput_PTMZ_LR_Click);
			// 
			// mnuInput_MenZhenPlan
			// 
			this.mnuInput_MenZhenPlan.Name = "mnuInput_MenZhenPlan";
			this.mnuInput_MenZhenPlan.Size = new System.Drawing.Size(256, 22);
			this.mnuInput_MenZhenPlan.Text = "计划生育门诊费用录入";
			this.mnuInput_MenZhenPlan.Click += new System.EventHandler(this.mnuInput_MenZhenPlan_Click);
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
			// mnuInput_ZY_Plan
			// 
			this.mnuInput_ZY_Plan.Name = "mnuInput_ZY_Plan";
			this.mnuInput_ZY_Plan.Size = new System.Drawing.Size(256, 22);
			this.mnuInput_ZY_Plan.Text = "计划生育住院费用录入";
			this.mnuInput_ZY_Plan.Click += new System.EventHandler(this.mnuInput_ZY_Plan_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(253, 6);
			// 
			// mnuDiagnosisAndTreatExchangeInfoInput
			// 
			this.mnuDiagnosisAndTreatExchangeInfoInput.Name = "mnuDiagnosisAndTreatExchangeInfoInput";
			this.mnuDiagnosisAndTreatExchangeInfoInput.Size = new System.Drawing.Size(256, 22);
			this.mnuDiagnosisAndTreatExchangeInfoInput.Text = "门诊诊疗费用录入";
			this.mnuDiagnosisAndTreatExchangeInfoInput.Click += new System.EventHandler(this.mnuDiagnosisAndTreatExchangeInfoInput_Click);
			// 
			// ToolStripMenuItem
			// 
			this.ToolStripMenuItem.Name = "ToolStripMenuItem";
			this.ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
			this.ToolStripMenuItem.Text = "家庭病床费用录入";
			this.ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
			// 
			// mnuDataExport
			// 
			this.mnuDataExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuExportDataInh,
				this.toolStripMenuJZLG,
				this.mnuExportTreat,
				this.生成家庭病床报盘文件ToolStripMenuItem,
				this.mnuExportForm_MZAGDBL});
			this.mnuDataExport.Name = "mnuDataExport";
			this.mnuDataExport.Size = new System.Drawing.Size(68, 21);
			this.mnuDataExport.Text = "数据报盘";
			this.mnuDataExport.Click += new System.EventHandler(this.mnuDataExport_Click);
			// 
			// mnuExportDataInh
			// 
			this.mnuExportDataInh.Name = "mnuExportDataInh";
			this.mnuExportDataInh.Size = new System.Drawing.Size(424, 22);
			this.mnuExportDataInh.Text = "生成普通门诊、住院、门诊特殊病报、生育门诊、生育住院盘文件";
			this.mnuExportDataInh.Click += new System.EventHandler(this.mnuExportDataInh_Click);
			// 
			// toolStripMenuJZLG
			// 
			this.toolStripMenuJZLG.Name = "toolStripMenuJZLG";
			this.toolStripMenuJZLG.Size = new System.Drawing.Size(424, 22);
			this.toolStripMenuJZLG.Text = "生成急诊留观报盘文件";
			this.toolStripMenuJZLG.Click += new System.EventHandler(this.toolStripMenuJZLG_Click);
			// 
			// mnuExportTreat
			// 
			this.mnuExportTreat.Name = "mnuExportTreat";
			this.mnuExportTreat.Size = new System.Drawing.Size(424, 22);
			this.mnuExportTreat.Text = "生成外埠门诊诊疗费用报盘文件";
			this.mnuExportTreat.Click += new System.EventHandler(this.mnuExportTreat_Click);
			// 
			// 生成家庭病床报盘文件ToolStripMenuItem
			// 
			this.生成家庭病床报盘文件ToolStripMenuItem.Name = "生成家庭病床报盘文件ToolStripMenuItem";
			this.生成家庭病床报盘文件ToolStripMenuItem.Size = new System.Drawing.Size(424, 22);
			this.生成家庭病床报盘文件ToolStripMenuItem.Text = "生成家庭病床报盘文件";
			this.生成家庭病床报盘文件ToolStripMenuItem.Click += new System.EventHandler(this.生成家庭病床报盘文件ToolStripMenuItem_Click);
			// 
			// mnuExportForm_MZAGDBL
			// 
			this.mnuExportForm_MZAGDBL.Name = "mnuExportForm_MZAGDBL";
			this.mnuExportForm_MZAGDBL.Size = new System.Drawing.Size(424, 22);
			this.mnuExportForm_MZAGDBL.Text = "门诊按固定比例支付药品报盘文件";
			this.mnuExportForm_MZAGDBL.Click += new System.EventHandler(this.mnuExportForm_MZAGDBL_Click);
			// 
			// mnuTransInfo
			// 
			this.mnuTransInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuInputTransInfo,
				this.toolStripSeparator1,
				this.mnuExportTransDiag,
				this.toolStripSeparator2,
				this.mnuQueryAppTabTansInfo,
				this.mnuQueryExportHistory_Trans});
			this.mnuTransInfo.Name = "mnuTransInfo";
			this.mnuTransInfo.Size = new System.Drawing.Size(116, 21);
			this.mnuTransInfo.Text = "上传费用信息管理";
			// 
			// mnuInputTransInfo
			// 
			this.mnuInputTransInfo.Name = "mnuInputTransInfo";
			this.mnuInputTransInfo.Size = new System.Drawing.Size(196, 22);
			this.mnuInputTransInfo.Text = "上传费用信息录入";
			this.mnuInputTransInfo.Click += new System.EventHandler(this.mnuInputTransInfo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
			// 
			// mnuExportTransDiag
			// 
			this.mnuExportTransDiag.Name = "mnuExportTransDiag";
			this.mnuExportTransDiag.Size = new System.Drawing.Size(196, 22);
			this.mnuExportTransDiag.Text = "生成上传费用报盘文件";
			this.mnuExportTransDiag.Click += new System.EventHandler(this.mnuExportTransDiag_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
			// 
			// mnuQueryAppTabTansInfo
			// 
			this.mnuQueryAppTabTansInfo.Name = "mnuQueryAppTabTansInfo";
			this.mnuQueryAppTabTansInfo.Size = new System.Drawing.Size(196, 22);
			this.mnuQueryAppTabTansInfo.Text = "上传费用审核表查询";
			this.mnuQueryAppTabTansInfo.Click += new System.EventHandler(this.mnuQueryAppTabTansInfo_Click);
			// 
			// mnuQueryExportHistory_Trans
			// 
			this.mnuQueryExportHistory_Trans.Name = "mnuQueryExportHistory_Trans";
			this.mnuQueryExportHistory_Trans.Size = new System.Drawing.Size(196, 22);
			this.mnuQueryExportHistory_Trans.Text = "上传费用报盘历史查询";
			this.mnuQueryExportHistory_Trans.Click += new System.EventHandler(this.mnuQueryExportHistory_Trans_Click);
			// 
			// mnuDataImport
			// 
			this.mnuDataImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuDataImportYB});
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
				this.mnuTreatApproveTable,
				this.mnuQuery_Sep_4,
				this.mnuQueryExportHistory_Inh,
				this.mnuQueryExportHistory_JZLG,
				this.mnuQueryExportHistory_JTBC,
				this.mnuQueryExportHistory_MZAGDBL,
				this.mnuTreatExportHistory,
				this.mnuQuery_Sep_5,
				this.mnuQueryInputHand});
			this.mnuQuery.Name = "mnuQuery";
			this.mnuQuery.Size = new System.Drawing.Size(68, 21);
			this.mnuQuery.Text = "综合查询";
			// 
			// mnuQueryCorpInfo
			// 
			this.mnuQueryCorpInfo.Name = "mnuQueryCorpInfo";
			this.mnuQueryCorpInfo.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryCorpInfo.Text = "单位基本信息查询";
			this.mnuQueryCorpInfo.Click += new System.EventHandler(this.mnuQueryCorpInfo_Click);
			// 
			// mnuQuery_Sep_1
			// 
			this.mnuQuery_Sep_1.Name = "mnuQuery_Sep_1";
			this.mnuQuery_Sep_1.Size = new System.Drawing.Size(277, 6);
			// 
			// mnuQueryPsnInfo
			// 
			this.mnuQueryPsnInfo.Name = "mnuQueryPsnInfo";
			this.mnuQueryPsnInfo.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryPsnInfo.Text = "个人基本信息查询";
			this.mnuQueryPsnInfo.Click += new System.EventHandler(this.mnuQueryPsnInfo_Click);
			// 
			// mnuQuery_Sep_2
			// 
			this.mnuQuery_Sep_2.Name = "mnuQuery_Sep_2";
			this.mnuQuery_Sep_2.Size = new System.Drawing.Size(277, 6);
			// 
			// mnuQueryPayInfo
			// 
			this.mnuQueryPayInfo.Name = "mnuQueryPayInfo";
			this.mnuQueryPayInfo.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryPayInfo.Text = "医保支付信息查询";
			this.mnuQueryPayInfo.Click += new System.EventHandler(this.mnuQueryPayInfo_Click);
			// 
			// mnuQuery_Sep_3
			// 
			this.mnuQuery_Sep_3.Name = "mnuQuery_Sep_3";
			this.mnuQuery_Sep_3.Size = new System.Drawing.Size(277, 6);
			// 
			// mnuQueryAppTab
			// 
			this.mnuQueryAppTab.Name = "mnuQueryAppTab";
			this.mnuQueryAppTab.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryAppTab.Text = "手工报销审核表查询";
			this.mnuQueryAppTab.Click += new System.EventHandler(this.mnuQueryAppTab_Click);
			// 
			// mnuTreatApproveTable
			// 
			this.mnuTreatApproveTable.Name = "mnuTreatApproveTable";
			this.mnuTreatApproveTable.Size = new System.Drawing.Size(280, 22);
			this.mnuTreatApproveTable.Text = "门诊诊疗费用审核单历史查询";
			this.mnuTreatApproveTable.Click += new System.EventHandler(this.mnuTreatApproveTable_Click);
			// 
			// mnuQuery_Sep_4
			// 
			this.mnuQuery_Sep_4.Name = "mnuQuery_Sep_4";
			this.mnuQuery_Sep_4.Size = new System.Drawing.Size(277, 6);
			// 
			// mnuQueryExportHistory_Inh
			// 
			this.mnuQueryExportHistory_Inh.Name = "mnuQueryExportHistory_Inh";
			this.mnuQueryExportHistory_Inh.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryExportHistory_Inh.Text = "手工报销报盘历史查询";
			this.mnuQueryExportHistory_Inh.Click += new System.EventHandler(this.mnuQueryExportHistory_Inh_Click);
			// 
			// mnuQueryExportHistory_JZLG
			// 
			this.mnuQueryExportHistory_JZLG.Name = "mnuQueryExportHistory_JZLG";
			this.mnuQueryExportHistory_JZLG.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryExportHistory_JZLG.Text = "急诊留观手工报销报盘历史查询";
			this.mnuQueryExportHistory_JZLG.Click += new System.EventHandler(this.mnuQueryExportHistory_JZLG_Click);
			// 
			// mnuQueryExportHistory_JTBC
			// 
			this.mnuQueryExportHistory_JTBC.Name = "mnuQueryExportHistory_JTBC";
			this.mnuQueryExportHistory_JTBC.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryExportHistory_JTBC.Text = "家庭病床手工报销报盘历史查询";
			this.mnuQueryExportHistory_JTBC.Click += new System.EventHandler(this.mnuQueryExportHistory_JTBC_Click);
			// 
			// mnuTreatExportHistory
			// 
			this.mnuTreatExportHistory.Name = "mnuTreatExportHistory";
			this.mnuTreatExportHistory.Size = new System.Drawing.Size(280, 22);
			this.mnuTreatExportHistory.Text = "门诊诊疗费用报盘历史查询";
			this.mnuTreatExportHistory.Click += new System.EventHandler(this.mnuTreatExportHistory_Click);
			// 
			// mnuQuery_Sep_5
			// 
			this.mnuQuery_Sep_5.Name = "mnuQuery_Sep_5";
			this.mnuQuery_Sep_5.Size = new System.Drawing.Size(277, 6);
			// 
			// mnuQueryInputHand
			// 
			this.mnuQueryInputHand.Name = "mnuQueryInputHand";
			this.mnuQueryInputHand.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryInputHand.Text = "手工报销费用录入信息查询";
			this.mnuQueryInputHand.Click += new System.EventHandler(this.mnuQueryInputHand_Click);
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
			// infoStatusStrip
			// 
			this.infoStatusStrip.Location = new System.Drawing.Point(0, 316);
			this.infoStatusStrip.Name = "infoStatusStrip";
			this.infoStatusStrip.Size = new System.Drawing.Size(742, 22);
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
			this.transIdCardToolStrip.Size = new System.Drawing.Size(742, 25);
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
			// mnuQueryExportHistory_MZAGDBL
			// 
			this.mnuQueryExportHistory_MZAGDBL.Name = "mnuQueryExportHistory_MZAGDBL";
			this.mnuQueryExportHistory_MZAGDBL.Size = new System.Drawing.Size(280, 22);
			this.mnuQueryExportHistory_MZAGDBL.Text = "门诊按固定比例支付药品报盘历史查询";
			this.mnuQueryExportHistory_MZAGDBL.Click += new System.EventHandler(this.mnuQueryExportHistory_MZAGDBL_Click);
			// 
			// SgbxMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(742, 338);
			this.Controls.Add(this.infoStatusStrip);
			this.Controls.Add(this.transIdCardToolStrip);
			this.Controls.Add(this.SgbxMainMenuStrip);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.SgbxMainMenuStrip;
			this.Name = "SgbxMainForm";
			this.Text = "示例市基本医疗保险信息系统手工报销软件";
			this.Load += new System.EventHandler(this.SgbxMainForm_Load);
			this.SgbxMainMenuStrip.ResumeLayout(false);
			this.SgbxMainMenuStrip.PerformLayout();
			this.transIdCardToolStrip.ResumeLayout(false);
			this.transIdCardToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

    }
}
