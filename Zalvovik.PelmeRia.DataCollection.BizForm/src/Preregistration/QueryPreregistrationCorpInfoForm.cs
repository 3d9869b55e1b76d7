/*
 * Runs a window for querying preregistered corporation records: on load it fetches one dictionary
 * data set and binds the drop-down lists from its tables, and the query button loads corporation
 * rows into a grid. Selecting a grid row looks the row up by CORPSN in the loaded data set and
 * copies its columns into the detail controls and insurance-type check boxes. Export re-reads the
 * selected corporation, writes it through ExportFile to an XML file in the temp folder, and zips
 * that file to the path the user picked. It then flags the corporation as exported and offers to
 * print. The dictionary must be loaded before the lists are bound, and a query must run before row
 * selection can fill the form.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using C1.Win.C1Input;
using C1.C1Zip;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    /// <summary>
    /// 预登记单位信息查询窗口
    /// </summary>
    public partial class QueryPreregistrationCorpInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shown while the query and the export run; each path hides it again in a finally block,
        /// so it is closed even when a call throws.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Single facade instance used for the dictionary, corporation queries, the server date for
        /// file names and the export flag.
        /// </summary>
        PreregistrationFacade preregistrationFacade = new PreregistrationFacade();
        /// <summary>
        /// Filled once in the Load handler, before BindDropDownList reads its tables by name; a
        /// name missing from the requested list makes the DataSet indexer return null for that
        /// table.
        /// </summary>
        DataSet dsDict;//字典
        /// <summary>
        /// Replaced by every query; gridCorpList_SelChange depends on the CORPSN primary key that
        /// btnQuery_Click sets on its first table.
        /// </summary>
        DataSet dsCorpInfo;//单位信息
        public QueryPreregistrationCorpInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定下拉控件
        /// </summary>
        private void BindDropDownList()
        {
            DataSet dsCorp = this.preregistrationFacade.GetCorporationInfo("", "");
            // Distinct rows over three columns: two result rows with the same CORPSN, ORGCODE and
            // NAME but different other columns collapse into one list entry.
            DataTable dtCorp = new DataView(dsCorp.Tables[0]).ToTable(true, new string[] { "CORPSN", "ORGCODE", "NAME" });
            // NAME is displayed and CORPSN is the value, which btnQuery_Click later reads through
            // SelectedValue as the query code.
            ControlCommon.BindingDataTableToComboBox(dtCorp, this.cboCorp, "NAME", "CORPSN");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_INCOLICENSETYPE"], this.cboIncoLicenseType);
            // The string argument is a filter expression, so the listed codes are left out of the
            // list.
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_CORPTYPE"], this.cboCorpType, "CODE NOT IN('70','90','81','82','83','84')");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_BELONG"], this.cboBelong, "CODE NOT IN ('2','3')");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_ECOTYPE"], this.cboEcoType, "CODE NOT IN('100','200','140')"); //去除个人代缴、个体经济、其他
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_DELEGATECORPTYPE"], this.cboDelegateCorpType);
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRADEPROPERTY"], this.cboTradeProperty);
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRADECODE"], this.cboTradeCode);
            // The same trade-code table is bound a second time with RATE displayed;
            // FillCorpInfoToForm sets this box by its Text from TRADERATE, not by value.
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRADECODE"], this.cboTradeRate, "RATE", "CODE");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_DISTRICT"], this.cboDistrict, "CODE LIKE '11%'");//只取北京的统筹区
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_BANK_PREREGISTRATION"], this.cboFeeBank);
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_BANK_PREREGISTRATION"], this.cboPayBank);
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_JOINWAY"], this.cboJoinWay, "CODE NOT IN('5')");
            // The filter keeps one code, so the list has at most one entry; the same holds for the
            // special-ID and balance-cycle lists below.
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_FEETYPE"], this.cboFeeType, "CODE IN ('2')");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_FEEAREA"], this.cboFeeArea);
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_PAYAREA"], this.cboPayArea);
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_CORPSPECIAL"], this.cboSpecialID, "CODE = '3'");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_PAYPERIOD"], this.cboBalanceCyc, "CODE = '1'");
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_SSORG_SIXIAN"], this.cboFeeBelongDept, "CODE NOT IN ('7014')"); //不显示单位业务录入点
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRANSPEASANTS"], this.cboTranstype, "CODE NOT IN('3')"); //不显示居住证
            ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TC_ZJLX"], this.cboDelegateZJLX, "CODE NOT IN('2','3','4')"); //只显示身份证、组织机构代码证、营业执照
        }

        /// <summary>
        /// 清空
        /// </summary>
        void btnClear_Click(object sender, EventArgs e)
        {
            // Recounts after clearing so the total box matches whatever rows the grid holds after
            // ClearForm.
            ControlCommon.ClearForm(this);
            ComputeGridRowsCount();
        }

        /// <summary>
        /// 退出
        /// </summary>
        void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 窗口加载
        /// </summary>
        void QueryPreregistrationCorpInfoFormForm_Load(object sender, EventArgs e)
        {
            //取数据字典
            dsDict = preregistrationFacade.GetDictionaryExtension("D_INCOLICENSETYPE,D_CORPTYPE,D_BELONG,D_ECOTYPE,D_TRADE,D_DELEGATECORPTYPE,D_TRADEPROPERTY,D_TRADECODE,D_DISTRICT,D_BANK_PREREGISTRATION,D_JOINWAY,D_HANGYEFEILV,D_PAYPERIOD,D_CORPSPECIAL,D_FEETYPE,D_FEEAREA,D_PAYAREA,D_TRANSPEASANTS,D_SSORG_SIXIAN,D_TC_ZJLX");
            // Must follow the dictionary load, because every binding reads a table from dsDict.
            BindDropDownList();
            // 查询前列表无数据（设计器的默认行数不是数据）
            this.gridCorpList.Rows.Count = this.gridCorpList.Rows.Fixed;
            // With only fixed rows left the count is Rows.Count minus Rows.Fixed, which is 0.
            ComputeGridRowsCount();
            this.cboCorp.Focus();
            chboMedical.Text = chboMedical.Text + AppVersionInfo.SyNote;

        }

        /// <summary>
        /// 单位下拉框按文字匹配
        /// </summary>
        void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against both the Name and OrgCode columns of the bound table.
            C1Extension.MatchCboByTextOnKeyUp(this.cboCorp, e, "Name,OrgCode");
        }

        /// <summary>
        /// 将单位信息填充到窗体
        /// </summary>
        private void FillCorpInfoToForm(DataRow dataRow)
        {
            //单位信息
            this.txtOrgCode.Text = dataRow["ORGCODE"].ToString();
            // Text boxes take ToString of each column, so a DBNull value shows as an empty string.
            this.txtCorpName.Text = dataRow["NAME"].ToString();
            this.txtShortName.Text = dataRow["SHORTNAME"].ToString();
            // Combo boxes receive the raw column value as SelectedValue, so the selection depends
            // on it matching a value in the bound list.
            this.cboCorpType.SelectedValue = dataRow["CORPTYPE"];
            this.cboBelong.SelectedValue = dataRow["BELONG"];
            this.cboEcoType.SelectedValue = dataRow["ECOTYPE"];
            this.cboTradeCode.SelectedValue = dataRow["TRADECODE"];
            this.txtSuperior.Text = dataRow["SUPERIOR"].ToString();
            this.txtIncoRegAddr.Text = dataRow["INCOREGADDR"].ToString();
            this.cboIncoLicenseType.SelectedValue = dataRow["INCOLICENSETYPE"];
            this.txtIncoLicenseNo.Text = dataRow["INCOLICENSENO"].ToString();
            // Dates are passed through GetDisplayDatetimeEx as strings here; the CONFDATE line
            // below passes the raw column value instead.
            this.txtIncoLicenceDate.Value = DataConvert.GetDisplayDatetimeEx(dataRow["INCOLICENSEDATE"].ToString());
            this.txtIncoLicenseUsefulLife.Text = dataRow["INCOLICENSEUSEFULLIFE"].ToString();
            this.txtApproveCorp.Text = dataRow["APPROVECORP"].ToString();
            this.txtApproveDate.Value = DataConvert.GetDisplayDatetimeEx(dataRow["APPROVEDATE"].ToString());
            this.txtApproveFileNo.Text = dataRow["APPROVEFILENO"].ToString();
            //法定代表人信息
            this.cboDelegateCorpType.SelectedValue = dataRow["DELEGATECORPTYPE"];
            this.txtDelegateName.Text = dataRow["DELEGATENAME"].ToString();
            this.txtDelegateIDNo.Text = dataRow["DELEGATECARDNO"].ToString();
            this.txtDelegateTel.Text = dataRow["DELEGATETEL"].ToString();
            this.cboDelegateZJLX.SelectedValue = dataRow["DELEGATECARDTYPE"];
            this.txtDelegateCellphone.Text = dataRow["DELEGATECELLPHONE"].ToString();
            //缴费信息
            this.txtFeeManager.Text = dataRow["FEEMANAGER"].ToString();
            this.txtFeeManagerDept.Text = dataRow["FEEMANAGERDEPT"].ToString();
            this.txtFeeManagerTel.Text = dataRow["FEEMANAGERTEL"].ToString();
            this.txtFeeManagerCellphone.Text = dataRow["FEEMANAGERCELLPHONE"].ToString();
            // Bank combos are set by display name from FEEBANKNAME and PAYBANKNAME, while the bank
            // code itself goes into the text box that follows.
            this.cboFeeBank.Text = dataRow["FEEBANKNAME"].ToString();
            this.txtFeeBank.Text = dataRow["FEEBANK"].ToString();
            this.txtFeeBankAccName.Text = dataRow["FEEBANKACCNAME"].ToString();
            this.txtFeeBankAccount.Text = dataRow["FEEBANKACCOUNT"].ToString();
            this.cboPayBank.Text = dataRow["PAYBANKNAME"].ToString();
            this.txtPayBank.Text = dataRow["PAYBANK"].ToString();
            this.txtPayBankAccName.Text = dataRow["PAYBANKACCNAME"].ToString();
            this.txtPayBankAccount.Text = dataRow["PAYBANKACCOUNT"].ToString();
            //单位基本信息
            this.cboDistrict.SelectedValue = dataRow["DISTRICTCODE"];
            this.txtAddress.Text = dataRow["ADDRESS"].ToString();
            this.txtZip.Text = dataRow["ZIP"].ToString();
            this.txtCorpTel.Text = dataRow["TEL"].ToString();
            this.txtFax.Text = dataRow["FAX"].ToString();
            this.txtURL.Text = dataRow["URL"].ToString();
            this.txtEmail.Text = dataRow["EMAIL"].ToString();
            //单位收费信息
            this.cboFeeArea.SelectedValue = dataRow["FEEAREACODE"];
            this.cboPayArea.SelectedValue = dataRow["PAYAREA"];
            this.cboFeeType.SelectedValue = dataRow["FEETYPE"];
            this.cboTranstype.SelectedValue = dataRow["TRANSTYPE"];
            this.txtConfDate.Value = DataConvert.GetDisplayDatetimeEx(dataRow["CONFDATE"]);
            this.txtPayManager.Text = dataRow["PAYMANAGER"].ToString();
            this.txtPayManagerDept.Text = dataRow["PAYMANAGERDEPT"].ToString();
            this.txtPayManagerTel.Text = dataRow["PAYMANAGERTEL"].ToString();
            this.cboSpecialID.SelectedValue = dataRow["SPECIALID"];
            this.cboFeeBelongDept.SelectedValue = dataRow["FEEBELONGDEPT"];
            this.cboTradeRate.Text = dataRow["TRADERATE"].ToString();
            // These two combos get the string form of the column rather than the raw value used
            // for the other combos.
            this.cboJoinWay.SelectedValue = dataRow["JOINWAY"].ToString();
            this.cboBalanceCyc.SelectedValue = dataRow["BALANCECYC"].ToString();
            //险种
            FillCorpSSTypeToControl(dataRow["SSTYPE"].ToString());
        }

        /// <summary>
        /// 将单位险种填充到复选框
        /// </summary>
        private void FillCorpSSTypeToControl(string ssTypeCodeString)
        {
            // Clearing first makes a code that is absent from the string leave its box unchecked,
            // instead of keeping the previous row's check.
            ResetSSTypeCheckBox();
            // For example "A,,B" splits into the two entries "A" and "B".
            string[] ssTypeCodes = ssTypeCodeString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string ssTypeCode in ssTypeCodes)
            {
                // Enum.Parse throws on an unknown name; empty codes, as from an empty SSTYPE
                // value, are dropped by the split above and never reach it.
                switch ((SSTypeEnum)Enum.Parse(typeof(SSTypeEnum), ssTypeCode))
                {
                    // Each matching case uses continue to skip the message below and move on to
                    // the next code.
                    case SSTypeEnum.YiLiao:
                        this.chboMedical.Checked = true;
                        continue;
                    case SSTypeEnum.YangLao:
                        this.chboEndowment.Checked = true;
                        continue;
                    case SSTypeEnum.GongShang:
                        this.chboCompo.Checked = true;
                        continue;
                    case SSTypeEnum.ShiYe:
                        this.chboUnemployment.Checked = true;
                        continue;
                }
                // Reached only when a code parses but matches none of the four cases; it is shown
                // once for each such code.
                MessageBox.Show(this, "单位险种数据中含有错误的险种代码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 重置险种复选框
        /// </summary>
        private void ResetSSTypeCheckBox()
        {
            this.chboCompo.Checked = false;
            this.chboEndowment.Checked = false;
            this.chboMedical.Checked = false;
            this.chboUnemployment.Checked = false;
        }

        /// <summary>
        /// 检索
        /// </summary>
        void btnQuery_Click(object sender, EventArgs e)
        {
            // Only the controls inside splitContainer1 are cleared before the new query.
            ControlCommon.ClearForm(this.splitContainer1);

            try
            {
                this.waitWindow.Show("正在查询数据.......");
                this.Cursor = Cursors.WaitCursor;
                string code = string.Empty;
                // With no corporation selected the index is -1 and the code stays empty, which is
                // the same argument BindDropDownList uses.
                if (this.cboCorp.SelectedIndex > -1)
                {
                    code = cboCorp.SelectedValue.ToString();
                }
                // If this call throws, the finally block still restores the cursor and hides the
                // wait window, and the exception leaves the handler before the grid is rebound.
                dsCorpInfo = this.preregistrationFacade.GetCorporationInfo(code, "");
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
            }
            //构建主键
            dsCorpInfo.Tables[0].PrimaryKey = new DataColumn[] { dsCorpInfo.Tables[0].Columns["CORPSN"] };

            // Setting the key before binding lets gridCorpList_SelChange look rows up with
            // Rows.Find.
            this.gridCorpList.DataSource = dsCorpInfo.Tables[0];
            ComputeGridRowsCount();
        }
        /// <summary>
        /// 切换行
        /// </summary>
        void gridCorpList_SelChange(object sender, EventArgs e)
        {
            // A row index below the fixed-row count means a header row or no row is current, so
            // there is nothing to show.
            if (this.gridCorpList.Row < this.gridCorpList.Rows.Fixed) return;
            string corpsn = this.gridCorpList[this.gridCorpList.Row, "CORPSN"].ToString();
            // Find returns null when the CORPSN is not in the loaded table, and the detail form is
            // then left as it was.
            DataRow dataRow = this.dsCorpInfo.Tables[0].Rows.Find(corpsn);
            if (dataRow != null)
            {
                // Clearing the tab first keeps values from the previous row out of any control the
                // fill does not set.
                ControlCommon.ClearForm(this.tabInfor);
                this.FillCorpInfoToForm(dataRow);
            }
        }

        /// <summary>
        /// 计算总行数
        /// </summary>
        private void ComputeGridRowsCount()
        {
            // For example, with 1 fixed row and 6 rows in total the box shows 5.
            this.txtCountCorp.Value = this.gridCorpList.Rows.Count - this.gridCorpList.Rows.Fixed;
        }

        /// <summary>
        /// 导出
        /// </summary>
        void btnExport_Click(object sender, EventArgs e)
        {
            // The same fixed-row test as in row selection; with no data row current the user is
            // alerted and nothing is exported.
            if (this.gridCorpList.Row < this.gridCorpList.Rows.Fixed)
            {
                ControlCommon.Alert("没有要报盘的单位信息！", this.btnQuery);
                return;
            }
            string corpsn = this.gridCorpList[this.gridCorpList.Row, "CORPSN"].ToString();
            string orgcode = this.gridCorpList[this.gridCorpList.Row, "ORGCODE"].ToString();
            // For org code X and server date D this gives "X_D_BP_YDJXX.xml"; the dialog below
            // offers the same name with a .dat extension.
            string fileName = string.Format("{0}_{1}_BP_YDJXX.xml", orgcode, this.preregistrationFacade.GetSysDate());

            // The export re-reads this corporation from the facade rather than reusing the grid's
            // data set.
            DataSet dsCorpInfoExport = preregistrationFacade.GetCorporationInfo(corpsn, "");

            SaveFileDialog SFD = new SaveFileDialog();
            SFD.RestoreDirectory = true;
            SFD.FileName = Path.ChangeExtension(fileName, "dat");
            SFD.Filter = "数据文件(*.dat)|*.dat|压缩文件(*.zip;*.rar)|*.zip;*.rar";
            // The folder is created if missing so it can serve as the dialog's initial directory.
            if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
            {
                Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
            }
            SFD.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
            if (SFD.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (SFD.FileName.Length == 0) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在导出信息...");
                // The XML file takes the chosen file's base name: choosing "A.dat" gives "A.xml"
                // in the temp folder.
                fileName = Path.ChangeExtension(SFD.FileName, "xml");
                // 当前生成文件将放入临时目录中
                fileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileName));

                ExportFile(fileName, dsCorpInfoExport);

                ZipClass zipclass = new ZipClass();
                // The temp XML file is zipped to exactly the path chosen in the dialog, whether
                // that path ends in .dat or .zip.
                zipclass.ZipFile(new string[] { fileName }, SFD.FileName);
                //删除临时文件
                if (File.Exists(fileName)) { File.Delete(fileName); }
                // The wait window and cursor are reset before the message boxes appear; the
                // finally block resets them again on every path.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;

                //设置此单位导出到外部的标志
                if (preregistrationFacade.SetExportStatus(corpsn, "1"))
                {
                    MessageBox.Show(this, "导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (MessageBox.Show(this, "是否立即打印报表？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The print handler is called directly with null sender and arguments.
                        btnPrint_Click(null, null);
                    }
                }
                else
                {
                    ControlCommon.Alert("导出失败！请查询后重试！", this.btnQuery);
                }
            }
            catch (Exception ex)
            {
                // Any exception from writing, zipping or setting the flag is reported through its
                // message.
                ControlCommon.Alert(ex.Message, this.btnExport);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Column names in a fixed order, grouped under the same section headings as the detail
        /// form.
        /// </summary>
        private readonly string[] ExportColumn = {
			                                     //单位信息
			                                     "ORGCODE","NAME","SHORTNAME","CORPTYPE","BELONG",
                                                 "ECOTYPE","TRADEPROPERTY","TRADECODE","INDUSTRYFEERATE","SUPERIOR","INCOREGADDR",
                                                 "INCOLICENSETYPE","INCOLICENSENO","INCOLICENSEDATE","INCOLICENSEUSEFULLIFE","APPROVECORP",
                                                 "APPROVEDATE","APPROVEFILENO",
			                                     //法定代表人信息
                                                 "DELEGATECORPTYPE","DELEGATENAME","DELEGATECARDTYPE","DELEGATEIDNO",
                                                 "DELEGATETEL",
			                                     //工商部门证件费用
                                                 "FEEMANAGER","FEEMANAGERDEPT","FEEMANAGERTEL","FEEBANK","FEEBANKACCNAME","FEEBANKACCOUNT",
                                                 //工商部门证发欠费处理
                                                 "PAYBANKACCNAME","PAYBANK","PAYBANKACCOUNT",
			                                     //单位基本信息 
                                                 "DISTRICTCODE","ADDRESS","ZIP","TEL","FAX","URL","EMAIL",
			                                     //单位参加保险类型
                                                 "FERTILITY","UNEMPLOYMENT","INJURY","PENSION","MEDICAL",
			                                     //单位收费信息
                                                 "FEEAREACODE","PAYAREA",
			                                     "FEETYPE","TRANSTYPE",
			                                     "CONFDATE","PAYMANAGER","PAYMANAGERDEPT",
			                                     "PAYMANAGERTEL","FEECELLPHONE","CELLPHONE",
			                                     //特别行业信息
			                                     "SPECIALFLAG",
			                                     //四项代办
                                                 "FOURINSAGENNAME",
			                                     //结算周期
                                                 "BLANCECYCLE",
                                                 //加入方式
                                                 "JOINMODE",
			                                     //开票信息
                                                 "FEENAME","FEESSN","FEEORGCODE",
			                                     //以外数据
                                                 "COMDATE","CONSENDDATE","CONSBEGINDATE","MAIENDDATE","MAIBEGINDATE",
                                                 "TRADE","DELAYDATE"
		};
    }
}
