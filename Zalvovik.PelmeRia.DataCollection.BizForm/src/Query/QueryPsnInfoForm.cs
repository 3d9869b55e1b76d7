/*
 * Searches insured persons by employer, department, ID number, name, payer type and an operation
 * date range, and shows one person at a time across the detail tabs. btnQuery_Click sends the
 * criteria to PersonInfoBLL.getPsnByCondition, keeps the returned tables by position in fields,
 * binds the person list and shows the first detail row and any photo. QueryPsnDetailInfo fills the
 * text boxes from one detail row, then loads a second data set by PSNNO into psnDs, whose named
 * tables feed the salary, change-history and contract grids. The person-list and change-list
 * handlers read that shared state, so they do nothing until a query and a detail load have run.
 * InitializationColValue writes cell text and turns several code columns into display names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using C1.C1Excel;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;


using Zalvovik.PelmeRia.DataCollection.BizLogic;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Query
{
    /// <summary>
    /// 综合查询——个人基本信息
    /// </summary>
    public partial class QueryPsnInfoForm : System.Windows.Forms.Form
    {
        #region 个人明细信息头

        /// <summary>
        /// Holds the data set for the person shown in the detail tabs, loaded by PSNNO in
        /// QueryPsnDetailInfo. Its tables are looked up by the names PSNAFNCINFO, PSNCHGLIST,
        /// PSN_REL_NO_INFO and PSNCHG. Neither btnClear_Click nor btnQuery_Click resets it, so
        /// after a clear it still holds the last person's tables.
        /// </summary>
        DataSet psnDs;
        /// <summary>
        /// Table 0 of the last query result. gridPsnList_SelChange maps grid row n to row n-1 of
        /// this table, so its rows must stay in the same order as the list table bound to
        /// gridPsnList.
        /// </summary>
        DataTable psn_basicinfo_table = null;
        //检索结果 - 个人基本信息
        DataTable dt_in_for_ishi = null;
        //保障信息 - 参加险种列表
        DataTable dt_in_for_ishi_iccp = null;
        //保障信息 - 不参加险种列表
        DataTable dt_in_for_ishi_icnp = null;
        //历史信息
        DataTable dt_in_crre_clih = null;

        //保障信息 - 参加险种列表
        String strPHIC_Name = "";
        //保障信息 - 不参加险种列表
        String strUbPHIC_Name = "";

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public QueryPsnInfoForm()
        {
            // Only builds the controls. The employer and payer-type lists are bound later in the
            // Load handler, once the controls exist.
            InitializeComponent();
            
        }


        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void QueryPsnInfoForm_Load(object sender, EventArgs e)
        {
            //初始化单位控件
            DataHelper.BindCorpList(cboCorp, "");

            //初始化人员类别控件
            DataHelper.BindFreePsnType(cboFreePsnType);

            // Clearing resets the form first. The employer combo is then set to index 0, which
            // means all employers.
            btnClear_Click(null, null);
            cboCorp.SelectedIndex = 0;
        }



        /// <summary>
        /// 清空窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only text boxes placed directly in the criteria group are blanked; nested controls
            // and combos keep their values.
            foreach (Control contrl in this.groupBox1.Controls)
            {
                if (contrl is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)contrl).Text = "";
                }
            }
            //初始化传入参数
            psn_basicinfo_table = null;
            //检索结果 - 个人基本信息
            dt_in_for_ishi = null;
            //保障信息 - 参加险种列表
            dt_in_for_ishi_iccp = null;
            //保障信息 - 不参加险种列表
            dt_in_for_ishi_icnp = null;
            //历史信息
            dt_in_crre_clih = null;
            // The three result grids are handed a null source through the shared helper, so no
            // rows of an earlier query stay on screen. gridSalary is not among them here, while
            // btnQuery_Click includes it.
            BizLogic.DataHelper.DataSourceToControl(gridPsnList, null);
            BizLogic.DataHelper.DataSourceToControl(gridPsnChgList, null);
            BizLogic.DataHelper.DataSourceToControl(gridPsnChgDetail, null);
            // Focus returns to the employer combo, and index 0 is selected again; btnQuery_Click
            // sends index 0 to the query as an empty employer value.
            cboCorp.Focus();
            cboCorp.SelectedIndex = 0;
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // btnExit is also the form's CancelButton in the designer, so pressing Esc reaches
            // this same close path.
            this.Close();
        }

        //综合查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The grids are emptied before the ID check runs, so even a rejected query leaves all
            // four result grids blank.
            BizLogic.DataHelper.DataSourceToControl(gridPsnList, null);
            BizLogic.DataHelper.DataSourceToControl(gridPsnChgList, null);
            BizLogic.DataHelper.DataSourceToControl(gridPsnChgDetail, null);
            BizLogic.DataHelper.DataSourceToControl(gridSalary, null);

            // If the ID number fails its check, the query stops before any cached tables are
            // reset, and focus goes back to the ID box.
            if (!DataValidating.checkSSN( txtQueryIdCard.Text,true))
            {
                txtQueryIdCard.Focus();
                return;
            }
            // From here every cached table is set to null before the query runs. The criteria are
            // then mapped: employer index 0 sends an empty string, otherwise the combo's
            // SelectedValue; the department text goes through GetDeptId; a date box whose text
            // equals "__.__" sends an empty string. The ID number and name are trimmed.
            // cboFreePsnType.SelectedValue must not be null, or its ToString call throws.
            psn_basicinfo_table = null;
            //检索结果 - 个人基本信息
            dt_in_for_ishi = null;
            //保障信息 - 参加险种列表
            dt_in_for_ishi_iccp = null;
            //保障信息 - 不参加险种列表
            dt_in_for_ishi_icnp = null;
            //历史信息
            dt_in_crre_clih = null;

            //取得查询的结果(根据公民身份号码获得有效人的信息)
            DataSet ds = BizLogic.PersonInfoBLL.getPsnByCondition(null, txtQueryIdCard.Text.Trim(), txtQueryName.Text.Trim(),
                                                                ((cboCorp.SelectedIndex == 0)?""
                                                                :cboCorp.SelectedValue.ToString()), GetDeptId(cboDept.Text.Trim()),
                                                                cboFreePsnType.SelectedValue.ToString(),
                                                                ((cdateStart.Text == "__.__")?"":cdateStart.Text.Trim()),
                                                                ((cdateEnd.Text == "__.__")? "":cdateEnd.Text.Trim()));

            // The result set is read by position: 0 is the detail rows, 1 the list bound to
            // gridPsnList, 2 and 3 the joined and not-joined insurance lists, 4 the history. Only
            // the count is checked, so any result with more than one table must carry at least
            // five.
            if (ds.Tables.Count > 1)//1是个人基本信息 2是医疗个人信息
            {
                //取参保人详细信息(个人基本信息)
                psn_basicinfo_table = ds.Tables[0];
                //检索结果 - 个人基本信息
                dt_in_for_ishi=ds.Tables[1];
                //保障信息 - 参加险种列表
                dt_in_for_ishi_iccp = ds.Tables[2];
                //保障信息 - 不参加险种列表
                dt_in_for_ishi_icnp = ds.Tables[3];
                //历史信息
                dt_in_crre_clih = ds.Tables[4];

                // The list grid shows table 1, while details come from table 0, so both tables
                // must list the same people in the same order for a selection to show the right
                // person.
                BizLogic.DataHelper.DataSourceToControl(gridPsnList, dt_in_for_ishi);

                // Only the first detail row is shown automatically. Other people are shown when a
                // row is picked in the list.
                if(psn_basicinfo_table.Rows.Count>0)
                    QueryPsnDetailInfo(psn_basicinfo_table.Rows[0]);
            }
            else
            {
                // This branch runs whenever at most one table came back, even if that one table
                // has rows.
                DialogResult result = MessageBox.Show("未查找到记录！", "查询", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing here also resets the employer combo to index 0 and sets the cached
                // tables to null again. The photo code below still runs afterwards.
                btnClear_Click(null, null);
            }
            //求取result中图片数据
                    picPhoto.Image = null;
                    // The photo is read from the first row of the table at index 6, so a result
                    // needs at least seven tables for a photo to appear. On the no-match path
                    // there is at most one table, so the box stays empty.
                    if (ds.Tables.Count > 6 && ds.Tables[6].Rows.Count > 0)
                    {
                        
                        // The "as" cast yields null for a DBNull or non-byte value, so the photo
                        // box is cleared instead of throwing.
                        byte[] Photo = ds.Tables[6].Rows[0]["PHOTO"] as byte[];
                        if (Photo != null)
                        {
                            MemoryStream ms = new MemoryStream(Photo);
                            // GDI+ needs the source stream to stay open for as long as the image
                            // is in use, so the stream is left open here.
                            Image PsnImage = Image.FromStream(ms);
                            picPhoto.Image = PsnImage;
                        }
                        else
                        {
                            picPhoto.Image = null;

                        }
                    }
            // The fields above still refer to tables taken from ds, and the selection handlers
            // read them after this call.
            ds.Dispose();
        }
 
        /// <summary>
        /// 个人明细查询
        /// </summary>
        /// <param name="dataRow">当前的参保人的数据</param>
        private void QueryPsnDetailInfo(DataRow dataRow)
        {
            #region 个人明细赋值
            // Every column below is read by name, so the detail row must carry all of them; a
            // missing name makes the DataRow indexer throw ArgumentException. A DBNull value turns
            // into an empty string through ToString.
            txtSSN.Text = dataRow["SSN"].ToString();
            txtIDCard.Text = dataRow["ID_CARD"].ToString();
            txtPersonName.Text = dataRow["PERSON_NAME"].ToString().Trim();
            txtPsnStatus.Text = dataRow["PSN_STATUS_NAME"].ToString().Trim();
            
            txtSex.Text = dataRow["SEX_NAME"].ToString();
            // Keeps the first seven characters, e.g. "1980-05-12" becomes "1980-05". The value
            // must have at least seven characters after trimming, or Substring throws.
            txtBirth.Text = dataRow["BIRTH"].ToString().Trim().Substring(0, 7);
            txtFeePsnType.Text = dataRow["FEEPSNTYPE_NAME"].ToString();
            txtCorpName.Text = dataRow["CORP_NAME"].ToString();
            txtDept.Text = dataRow["DEPT_NAME"].ToString();
            txtNation.Text = dataRow["NATION_NAME"].ToString().Trim();
            String strWorkDate = dataRow["WORK_DATE"].ToString().Trim();
            // Unlike BIRTH above, WORK_DATE is guarded: a value of ten characters keeps its first
            // seven, while a value of four characters is shown whole instead of throwing.
            txtWorkDate.Text = (strWorkDate.Length >= 7) ? strWorkDate.Substring(0, 7) : strWorkDate;
            txtEducation.Text = dataRow["EDUCATION_NAME"].ToString();
            txtResidentType.Text = dataRow["RESIDENTTYPE_NAME"].ToString();
            txtResident.Text = dataRow["RESIDENT"].ToString().Trim();
            txtResidentAddr.Text = dataRow["RESIDENTADDR"].ToString().Trim();
            txtResidentZip.Text = dataRow["ZIP"].ToString().Trim();
            txtTel.Text = dataRow["TEL"].ToString();
            txtLinkman.Text = dataRow["LINKMAN"].ToString();
            txtLinkmanTel.Text = dataRow["LINKMAN_TEL"].ToString();
            txtAddress.Text = dataRow["ADDRESS"].ToString();
            txtCELLPHONE.Text = dataRow["MOBILE_PHONE"].ToString();
            txtZip.Text = dataRow["CC_ZIP"].ToString().Trim();
            txtTransType.Text = dataRow["TRANSTYPE_NAME"].ToString().Trim();
            // The five designated-hospital boxes read HOSP_NAME and then HOSP_2_NAME to
            // HOSP_5_NAME; the first column has no number in its name.
            txtHosp_1.Text = dataRow["HOSP_NAME"].ToString().Trim();
            txtPsnDeleFeeType.Text = dataRow["PSN_DELE_FEE_TYPE"].ToString();
            txtWJZJLX.Text = dataRow["WJZJLX"].ToString().Trim();
            txtPsnDeleFeeAccount.Text = dataRow["PSND_DELE_FEE_ACCOUNT"].ToString();
            txtDeputyBank.Text = dataRow["DEPUTY_BANK"].ToString().Trim();
            txtWJJLZHM.Text = dataRow["FOREIGNER_RESIDE_NO"].ToString().Trim();
            txtHosp_2.Text = dataRow["HOSP_2_NAME"].ToString().Trim();
            txtDeputyBankName.Text = dataRow["DEPUTY_BANK_NAME"].ToString().Trim();
            txtWJZJHM.Text = dataRow["WJZJHM"].ToString().Trim();
            txtHosp_3.Text = dataRow["HOSP_3_NAME"].ToString().Trim();
            txtDeputyBankAccount.Text = dataRow["DEPUTY_BANK_ACCOUNT"].ToString().Trim();
            txtCountry.Text = dataRow["COUNTRY"].ToString().Trim();
            // FEE_LAST_TIME and FEE_FIRST_TIME are shown as stored, not cut to seven characters as
            // BIRTH and WORK_DATE are.
            txtFeeLastTime.Text = dataRow["FEE_LAST_TIME"].ToString().Trim();
            txtHosp_4.Text = dataRow["HOSP_4_NAME"].ToString().Trim();
            txtFeeFirstTime.Text = dataRow["FEE_FIRST_TIME"].ToString().Trim();
            txtBaseLev.Text = dataRow["NEWBASELEV"].ToString().Trim();
            txtListAddr.Text = dataRow["LIST_ADDR"].ToString().Trim();
            txtListAddrZip.Text = dataRow["LIST_ADDR_ZIP"].ToString().Trim();
            txtBaseLev.Text = dataRow["NEWBASELEV"].ToString().Trim();
            txtResidentCode.Text = dataRow["RESIDENTCODE"].ToString().Trim();
            txtHangDicapcertCode.Text = dataRow["HANDICAPCERTCODE"].ToString().Trim();
            txtResidentEndTime.Text = dataRow["RESIDENTENDTIME"].ToString().Trim();
            txtPsnSpecial.Text = dataRow["PSN_SPECIAL"].ToString().Trim();
            txtRegArdTime.Text = dataRow["REG_ARD_TIME"].ToString().Trim();
            txtBXH.Text = dataRow["BXH"].ToString().Trim();
            txtHosp_5.Text = dataRow["HOSP_5_NAME"].ToString().Trim();
            txtRetireDate.Text = dataRow["RETIRE_DATE"].ToString().Trim();
            txtRealCorpName.Text = dataRow["REAL_CORP_NAME"].ToString().Trim();
            txtRetireType.Text = dataRow["RETIRETYPE_NAME"].ToString().Trim();
            txtConfDate.Text = dataRow["CONF_DATE"].ToString().Trim();
            txtSocialized_Street.Text = dataRow["SOCIALIZED_STREET"].ToString().Trim();
            txtMarriage.Text = dataRow["MARRIAGE_NAME"].ToString().Trim();
            txtSpecDisease.Text = dataRow["SPEC_DISEASE_NAME"].ToString().Trim();
            txtMedPsnType.Text = dataRow["MEDPSNTYPE_NAME"].ToString().Trim();
            txtJoblessType.Text = dataRow["JOBLESS_TYPE"].ToString().Trim();
            txtEnjoyBeginTime.Text = dataRow["ENJOY_BEGIN_TIME"].ToString().Trim();
            txtContinueTime.Text = dataRow["CONTINUE_TIME"].ToString().Trim();
            txtPreviousIdentityEndDate.Text = dataRow["PREVIOUS_IDENTITY_END_DATE"].ToString().Trim();
            // Only an exact "Y" counts as checked; any other value, including empty, unchecks the
            // box.
            chkHMFlag.Checked = ("Y" == dataRow["HM_FLAG"].ToString().Trim()) ? true : false;
            // The two exemption-date edits take the trimmed text as stored. The designer gives
            // them the custom format yyyy-MM and makes them read-only.
            dateHMStartDate.Text = dataRow["HM_START_DATE"].ToString().Trim();
            dateHMEndDate.Text = dataRow["HM_END_DATE"].ToString().Trim();
            txtGetBillMethod.Text =  dataRow["GET_BILL_METHOD_NAME"].ToString().Trim();
            txtEmail.Text = dataRow["EMAIL"].ToString().Trim();


            #endregion

            #region 工资记录信息
            // The tables of the previous person's data set are removed before the new one is
            // loaded, so no grid keeps pointing at old rows.
            if (psnDs != null)
            {
                // Only the tables are removed; the old DataSet object itself is replaced by the
                // new reference on the next line.
                if (psnDs.Tables.Count > 0)
                    this.psnDs.Tables.Clear();
            }
            // The new person's tables come from a second call keyed by the PSNNO of the detail
            // row, separate from the search query in btnQuery_Click.
            psnDs = BizLogic.PersonInfoBLL.getPsnDetailInfoByPsnno(dataRow["PSNNO"].ToString());

            // Tables are found by name. A missing name gives null, and DefaultView would then
            // throw.
            DataView dv = psnDs.Tables["PSNAFNCINFO"].DefaultView;
            // An empty view is still bound so that the grid shows no rows left over from the last
            // person.
            if (dv.Count == 0)
            {
                gridSalary.DataSource = dv;
            }
            else
            {
                // When salary rows exist, the view jumps to the first detail tab. Column 0 is then
                // shrunk to 1 pixel to hide it.
                tabDetail.SelectedTab = tabPageZennoMex;
                this.tabSalary.Show();
                // Here column values are written before binding, while the change list below binds
                // first and writes afterwards.
                this.InitializationColValue(gridSalary, dv[0].Row, dv[0].Row);
                gridSalary.DataSource = dv;
                gridSalary.Cols[0].Width = 1;
            }
            #endregion

            #region 人员变更历史

            // Same pattern for the change list: the view of PSNCHGLIST is bound whether or not it
            // has rows.
            DataView dv1 = psnDs.Tables["PSNCHGLIST"].DefaultView;
            if (dv1.Count == 0)
            {
                gridPsnChgList.DataSource = dv1;
            }
            else
            {
                gridPsnChgList.DataSource = dv1;
                this.InitializationColValue(gridPsnChgList, dv1[0].Row, dv1[0].Row);
                // Column 0 holds PSNNO, which the change-detail filter reads, so it is hidden at
                // width 0 rather than removed.
                gridPsnChgList.Cols[0].Width = 0;
                // Fills the detail grid for the current cell at once, without waiting for a
                // selection change.
                gridPsnChgList_SelChange(null, null);
            }

            #endregion

            #region 劳动合同备案信息

            // Contract records follow the salary pattern: column values are written first and the
            // view is bound afterwards, and an empty view is still bound.
            DataView dv_rel_no = psnDs.Tables["PSN_REL_NO_INFO"].DefaultView;
            if (dv_rel_no.Count == 0)
            {
                grdPsnContractList.DataSource = dv_rel_no;
            }
            else
            {
                this.InitializationColValue(grdPsnContractList, dv_rel_no[0].Row, dv_rel_no[0].Row);
                grdPsnContractList.DataSource = dv_rel_no;
            }

            #endregion
        }

        #region 社会保险共有信息
             /// <summary>
             /// 根据码值表，取得相对应的解释
             /// </summary>
             /// <param name="strCode">码值表</param>
             /// <param name="sCode">码值</param>
             /// <returns>解释</returns>
             private string getCodeInfo(String strCode, String sCode)
             {
                 String strReturn;
                 // Returns the code itself when the lookup gives null or blank text, so callers
                 // always get something to show.
                 LoginSvc LoginService = new LoginSvc();

                 //如果没有取得strCode的值，则直接返回sCode的值
                 strReturn = LoginService.GetCodesName(strCode, sCode);
                 // Trimming catches a value of spaces only, so a name made of blanks also falls
                 // back to the code.
                 if (strReturn == null || strReturn.Trim() == "")
                 {
                     return sCode;
                 }
                 else
                 {
                     return strReturn;
                 }
                 
             }
        #endregion

        #region 社保专有信息

        /// <summary>
        /// 设定参保人员参加情况
        /// </summary>
        /// <param name="dataRow">当前的参保人的数据</param>
        private void ReflecPsnCondition(DataRow dataRow)
        {
            #region 参加险种
            //参加基本医疗保险
            this.chkMedical.Checked = false;
            //参加基本养老保险
            this.chkyanglao.Checked = false;
            //参加失业保险
            this.chkshiye.Checked = false;
            //参加工伤保险
            this.chkgongshang.Checked = false;
            //参加生育保险
            this.chkshengyu.Checked = false;


            // Both loops share strPhic and strPensType. Each is set from the current row before it
            // is compared, so no value carries over between rows.
            String strPhic = "";
            String strPensType = "";
            //参加险种赋值
            if (dt_in_for_ishi_iccp != null)
            {
                // Code 51 sets medical. Code 11 is split further by PENSTYPCD: 11 sets pension and
                // 21 sets unemployment. Code 31 sets work injury and 41 sets maternity. Other
                // codes are ignored.
                for (int i = 0; i < dt_in_for_ishi_iccp.Rows.Count; i++)
                {
                    strPhic = dt_in_for_ishi_iccp.Rows[i]["PHICTYPCD"].ToString().Trim();
                    // Codes are compared after trimming, so a stored " 51" with a leading space
                    // still ticks the medical box.
                    if (strPhic == "51")
                    {
                        // Boxes are only ever set to true inside the loop, so each one ends ticked
                        // if any row names its type. Example: rows with PHICTYPCD/PENSTYPCD 11/11
                        // and 11/21 tick both pension and unemployment.
                        this.chkMedical.Checked = true;
                    }
                    else if (strPhic == "11")
                    {
                        strPensType = dt_in_for_ishi_iccp.Rows[i]["PENSTYPCD"].ToString().Trim();
                        if (strPensType == "11")
                        {
                            this.chkyanglao.Checked = true;
                        }
                        else if (strPensType == "21")
                        {
                            this.chkshiye.Checked = true;
                        }
                    }
                    else if (strPhic == "31")
                    {
                        this.chkgongshang.Checked = true;
                    }
                    else if (strPhic == "41")
                    {
                        this.chkshengyu.Checked = true;
                    }
                }
            }
            #endregion

            #region 未参加险种
            //未参加基本医疗保险
            this.lblMedical.Text = "";
            //未参加基本养老保险
            this.lblEndowment.Text = "";
            //未参加失业保险
            this.lblUnemployment.Text = "";
            //未参加工伤保险
            this.lblCompo.Text = "";
            //未参加生育保险
            this.lblBearing.Text = "";
            //未参加险种赋值
            if (dt_in_for_ishi_icnp != null)
            {
                // When several rows share a type, the last one wins, because each label is
                // overwritten. OP_DATE is cut to seven characters and must be at least that long.
                for (int j = 0; j < dt_in_for_ishi_icnp.Rows.Count; j++)
                    {
                        // The not-joined table uses OP_PHICTYPCD and OP_PENSTYPCD, compared
                        // against the same code values as the joined list above.
                        strPhic = dt_in_for_ishi_icnp.Rows[j]["OP_PHICTYPCD"].ToString().Trim();
                        if (strPhic == "51")
                        {
                            lblMedical.Text = dt_in_for_ishi_icnp.Rows[j]["OP_DATE"].ToString().Trim().Substring(0, 7);
                        }
                        else if (strPhic == "11")
                        {
                            strPensType = dt_in_for_ishi_icnp.Rows[j]["OP_PENSTYPCD"].ToString().Trim();
                            if (strPensType == "11")
                            {
                                // In the designer only lblMedical is visible; the other four
                                // labels and their checkboxes are hidden, so their text is set
                                // here but not shown.
                                lblEndowment.Text = dt_in_for_ishi_icnp.Rows[j]["OP_DATE"].ToString().Trim().Substring(0, 7);
                            }
                            else if (strPensType == "21")
                            {
                                lblUnemployment.Text = dt_in_for_ishi_icnp.Rows[j]["OP_DATE"].ToString().Trim().Substring(0, 7);
                            }
                        }
                        else if (strPhic == "31")
                        {
                            lblCompo.Text = dt_in_for_ishi_icnp.Rows[j]["OP_DATE"].ToString().Trim().Substring(0, 7);
                        }
                        else if (strPhic == "41")
                        {
                            lblBearing.Text = dt_in_for_ishi_icnp.Rows[j]["OP_DATE"].ToString().Trim().Substring(0, 7);
                        }
                    }
            }
            #endregion
        }


        /// <summary>
        /// 根据传入数据显示社保专有信息
        /// </summary>
        /// <param name="dataRow">当前的参保人的数据</param>
        private void ReflecPsnInfo(DataRow dataRow)
        {
        }

        #endregion

        #region 公务员专有信息

        /// <summary>
        /// 根据传入数据显示公务员专有信息
        /// </summary>
        /// <param name="dataRow">当前的参保人的数据</param>
        private void ReflecPsnOffiInfo(DataRow dataRow)
        {
            // The fee-type combo gets the name column as plain text, not a value to pick from its
            // list.
            cboPsnOffiFeeType.Text = dataRow["PSN_OFFI_FEE_TYPE_NAME"].ToString();
            // Only a trimmed "1" shows 是; anything else, including empty, shows 否.
            if (dataRow["OFFI_FLAG"].ToString().Trim() == "1")
            {
                this.cboOffiFlag.Text = "是";
            }
            else
            {
                this.cboOffiFlag.Text = "否";
            }

        }

        #endregion

        #region 医疗专有信息

        /// <summary>
        /// 根据传入数据显示医疗专有信息
        /// </summary>
        /// <param name="dataRow">当前的参保人的数据</param>
        private void ReflecYiliaoInfo(DataRow dataRow)
        {
            // Reads column names that differ from those used by QueryPsnDetailInfo for the same
            // boxes, e.g. MARRIAGE rather than MARRIAGE_NAME, and does not trim.
            this.txtRetireDate.Text = dataRow["RETIRE_DATE"].ToString();
            this.txtRealCorpName.Text = dataRow["REAL_CORP_NAME"].ToString();
            // This reads RETIRE_TYPE_NAME, while QueryPsnDetailInfo reads RETIRETYPE_NAME for the
            // same box, so the row must carry the name used by whichever method fills it.
            this.txtRetireType.Text = dataRow["RETIRE_TYPE_NAME"].ToString();
            this.txtConfDate.Text = dataRow["CONF_DATE"].ToString();
            this.txtSocialized_Street.Text = dataRow["SOCIALIZED_STREET"].ToString();
            this.txtMarriage.Text = dataRow["MARRIAGE"].ToString();
            this.txtSpecDisease.Text = dataRow["SPEC_DISEASE"].ToString();
            this.txtMedPsnType.Text = dataRow["MED_PSN_TYPE"].ToString();
            this.txtJoblessType.Text = dataRow["JOBLESS_TYPE"].ToString();
            this.txtEnjoyBeginTime.Text = dataRow["ENJOY_BEGIN_TIME"].ToString();
            this.txtContinueTime.Text = dataRow["CONTINUE_TIME"].ToString();
            this.txtPreviousIdentityEndDate.Text = dataRow["PREVIOUS_IDENTITY_END_DATE"].ToString();
        }

        #endregion

        #region 人员变更历史

        /// <summary>
        /// 根据人员的变更记录，显示变更明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPsnChgList_SelChange(object sender, EventArgs e)
        {
            // The whole body is skipped until QueryPsnDetailInfo has loaded psnDs with at least
            // one table. QueryPsnDetailInfo also calls this handler directly after binding the
            // list, so it then acts on whatever row and column the grid's cursor holds.
            if (psnDs != null && psnDs.Tables.Count > 0)
            {
                // Guards against a grid with no current row (-1) or a row past the end.
                int rowIndex = this.gridPsnChgList.Row;
                if ((rowIndex > -1) && (rowIndex < this.gridPsnChgList.Rows.Count))
                {
                    // Details are looked up only when the current column is 4 or above. The serial
                    // number is taken from the column just right of the current one.
                    if (gridPsnChgList.Col >= 4)
                    {
                        // Example: with the cursor on row 2, column 4, PSNNO comes from cell (2,
                        // 0) and serial_no from cell (2, 5). The current column must therefore not
                        // be the last one.
                        String psnno = gridPsnChgList.GetData(gridPsnChgList.Row, 0).ToString();
                        // The filter is built from the raw cell text; PSNNO comes from the hidden
                        // column 0.
                        DataRow[] drs = psnDs.Tables["PSNCHG"].Select(" PSNNO='" + psnno + "' AND serial_no='" + gridPsnChgList.GetData(gridPsnChgList.Row, gridPsnChgList.Col + 1) + "'" );
                        // The loop below assumes gridPsnChgDetail now shows the rows in drs.
                        DataTableToGrid(drs);
                        //首列（文字解释）
                        for (int i = 1; i < gridPsnChgDetail.Rows.Count; i++)
                        {
                            //序号不转换
                            if (i != 1)
                            {
                                // Row 0 is never visited and row 1 is left as it is; from row 2
                                // on, column 0 is replaced by the name CommonUtil.GetCodeName
                                // returns for the "NC" table.
                                gridPsnChgDetail.Rows[i][0] = BizLogic.CommonUtil.GetCodeName("NC", gridPsnChgDetail.Rows[i][0].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 变更项目名称
        /// </summary>
        /// <param name="chgitem"></param>
        /// <returns></returns>
        public string getEditItemNameCode(string chgitem)
        {
            // Keys not listed come back unchanged, so new change items show their raw column name.
            string strRetName = chgitem;

            // The switch matches with case, so "ADBASELEV" becomes 原社会保险缴费基数 while "adbaselev"
            // comes back unchanged. Many keys come in pairs, a NEW or New key for the value after
            // a change and an AD or Ad key for the value before it.
            switch(chgitem)
            {
                case "NameCode":

                    strRetName = "操作名称";

                    break;

                case "NewCosi":

                    strRetName = "新转投系统";

                    break;

                case "AdCosi":

                    strRetName = "原转投系统";

                    break;

                case "NEWBASELEV":

                    strRetName = "新社会保险缴费基数";

                    break;

                case "ADBASELEV":

                    strRetName = "原社会保险缴费基数";

                    break;

                case "NEWSAFGCOEFF":

                    strRetName = "新保险缴费比";

                    break;

                case "ADSAFGCOEFF":

                    strRetName = "原保险缴费比";

                    break;

                case "NEWSALACOEFF":

                    strRetName = "新工资基数";

                    break;

                case "ADSALACOEFF":

                    strRetName = "原工资基数";

                    break;

                case "NEWPENSIONLEV":

                    strRetName = "新养老保险申报缴费标准";

                    break;

                case "ADPENSIONLEV":

                    strRetName = "原养老保险申报缴费标准";

                    break;

                case "NEWEMPLOYLEV":

                    strRetName = "新失业保险申报缴费标准";

                    break;

                case "ADEMPLOYLEV":

                    strRetName = "原失业保险申报缴费标准";

                    break;

                // The injury, birth and medical level keys have no new and old pair; each names a
                // single figure.
                case "INJURYLEV":

                    strRetName = "工伤保险缴费基数";

                    break;

                case "POSTINJURYLEV":

                    strRetName = "工伤保险本人月缴费标准";

                    break;

                case "BIRTHLEV":

                    strRetName = "生育保险缴费基数";

                    break;

                case "POSTBIRTHLEV":

                    strRetName = "生育保险本人月缴费标准";

                    break;

                case "NEWPSN_INSU_TYPCD":

                    strRetName = "新人员参保险种";

                    break;

                case "ADPSN_INSU_TYPCD":

                    strRetName = "原人员参保险种";

                    break;

                case "POSTMEDLEV":

                    strRetName = "医疗保险个人月缴费标准";

                    break;

                case "MEDICALLEV":

                    strRetName = "医疗保险缴费基数";

                    break;

                // The three CODE_VALUE_LIST keys share a prefix but each is matched whole, so one
                // is never taken for another.
                case "CODE_VALUE_LIST":

                    strRetName = "代码-单、双方缴费比列";

                    break;

                case "CODE_VALUE_LIST_ADD":

                    strRetName = "二次代码-参保比例";

                    break;

                case "CODE_VALUE_LIST_DELETE":

                    strRetName = "一次代码-缴费比例";

                    break;

                case "MEDICALFACOEFF":

                    strRetName = "医疗缴费比";

                    break;

                case "EMPLOYFACOEFF":

                    strRetName = "失业缴费比";

                    break;

                case "PENSIONFACOEFF":

                    strRetName = "养老缴费比";

                    break;

                // This pair marks the old value with AD_ and an underscore, unlike ADBASELEV and
                // the other AD keys, so callers must pass it exactly.
                case "MED_PSN_A_TYPE":
                    strRetName = "新医疗付款方式";
                    break;

                case "AD_MED_PSN_A_TYPE":
                    strRetName = "原医疗付款方式";
                    break;
            }
            // InitializationColValue calls this for NameCode and EditItemName columns. It finds
            // those columns without regard to case, but the value passed here is still matched
            // with case.
            return strRetName;
        


        }
        #endregion

        #region obsolete
        /// <summary>
        /// Runs the person-list selection handler directly, so it shows whoever is on gridPsnList's
        /// current row, under the same guards.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            gridPsnList_SelChange(null, null);
        }

        //取得当前的行与列的值
        private void gridPsnList_SelChange(object sender, EventArgs e)
        {
            // Grid row 0 is the header, so grid row n maps to detail row n-1. Row 0 or a row past
            // the table is ignored.
            if (psnDs != null && psnDs.Tables.Count > 0 && psn_basicinfo_table != null
                && gridPsnList.Row > 0 && gridPsnList.Row - 1 < psn_basicinfo_table.Rows.Count)
            {
                // Example: grid row 3 shows detail row 2. Each such selection reloads psnDs
                // through QueryPsnDetailInfo.
                QueryPsnDetailInfo(psn_basicinfo_table.Rows[gridPsnList.Row-1]);
            }
        }
 

        /// <summary>
        /// Column 0 of the grid is skipped. Grid column i takes the value of table column i, so the
        /// table needs at least as many columns as the grid. Each value goes into every data row,
        /// except that gridIllCorporation writes only row 1. For the two change grids row 0 is
        /// skipped, and rowNum is left at 0.
        /// </summary>
        private void InitializationColValue(C1FlexGrid flexGid, DataRow dr, DataRow dr1)
        {
            // colNum starts at 0 and is raised once per pass, including the skipped pass for i =
            // 0, so it equals i whenever a value is written. Example: at i = 2, colNum is 2.
            int colNum = 0;
            // rowNum starts at 0 and is moved only by the gridIllCorporation and default branches.
            // In the default branch it follows j from 0, so for gridSalary and grdPsnContractList
            // rows 0 through Rows.Count - 1 of column i all receive the same value.
            int rowNum = 0;
            System.String tmpInfo = "";
            for (int i = 0; i < flexGid.Cols.Count; i++)
            {
                if (i == 0)
                {
                    colNum++;
                    continue;
                }
                for (int j = 0; j < flexGid.Rows.Count; j++)
                {
                    // The grid is recognised by its Name property, so renaming a grid in the
                    // designer changes which branch it takes.
                    if (flexGid.Name == "gridIllCorporation")
                    {
                        rowNum = 1;
                    }
                    else if (flexGid.Name == "gridPsnChgList" || flexGid.Name =="gridPsnChgDetail")
                    {
                        if (j == 0)
                        {                            
                            continue;
                        }
                    }
                    else
                    {
                        rowNum = j;
                    }
                    if (flexGid.Cols.Count > 0)
                    {
                        String strCName = "";

                        // The table column's name decides which special case below applies; the
                        // match is on that name, not on the grid's column caption.
                        strCName = dr.Table.Columns[i].ColumnName;

                        if (flexGid.Name == "gridPsnChgDetail")
                        {
                            if (i >= 1)
                            {
                                // In the detail grid, grid column i shows table column i-1, one to
                                // the left of the other grids.
                                tmpInfo = Convert.ToString(dr[(i - 1)]);
                                // Only the detail grid's values are trimmed here; other grids keep
                                // any surrounding spaces except where a branch below trims.
                                tmpInfo = tmpInfo.Trim();
                            }
                            else
                            {
                                tmpInfo = strCName;
                            }
                        }else
                        {
                            // Operator IDs for input, check and commit are shown as names rather
                            // than raw IDs.
                            if (String.Compare(strCName, "INPUTOPERID", true) == 0 ||
                                String.Compare(strCName, "CHECKOPERID", true) == 0 ||
                                String.Compare(strCName, "COMMITOPERID", true) == 0)
                            {
                                // 流程为：处理经办→财务复核→出纳→待银行确认，可以直接翻译成相应机构名称
                                tmpInfo = BizLogic.CommonUtil.GetOperNameDes(dr[strCName].ToString());
                            }
                            else if (String.Compare(strCName, "PHICTYPCD", true) == 0)
                            {
                                // Falls back to the raw code when the code table gives blank text.
                                if (getCodeInfo("PHICTYPCD", dr[strCName].ToString()).Trim() != "")
                                {
                                    // getCodeInfo runs twice for each PHICTYPCD cell, each time
                                    // creating a LoginSvc and doing a lookup. Because getCodeInfo
                                    // already returns the code when the name is blank, the else
                                    // branch is reached only when the code itself is blank.
                                    tmpInfo = getCodeInfo("PHICTYPCD", dr[strCName].ToString()).Trim();
                                }
                                else
                                {
                                    tmpInfo = dr[strCName].ToString().Trim();
                                }
                            }
                            else if (String.Compare(strCName, "IS_ELIG", true) == 0)
                            {
                                // Only "1" shows Y; everything else, including empty, shows N.
                                if (dr[strCName].ToString().Trim() == "1")
                                {
                                    tmpInfo = "Y";
                                }
                                else
                                {
                                    tmpInfo = "N";
                                }
                            }
                            else if (String.Compare(strCName, "PENSTYPCD_NAME", true) == 0)
                            {
                                // Column names are compared with ignoreCase set, so a column named
                                // pensTypCd_name takes this branch too; its value is copied
                                // without change.
                                tmpInfo = dr[strCName].ToString();
                            }
                            else if (String.Compare(strCName, "NameCode", true) == 0 || String.Compare(strCName, "EditItemName", true) == 0)
                            {
                                // Change item keys are turned into display names through
                                // getEditItemNameCode.
                                tmpInfo = getEditItemNameCode(dr[strCName].ToString());
                            }
                            else
                            {
                                // Any other column is copied as its ToString text, so a DBNull
                                // value gives an empty cell.
                                tmpInfo = dr[strCName].ToString();
                            }
                        }

                        // SetData receives strings only, so numbers and dates from the table reach
                        // the grid as text.
                        flexGid.SetData(rowNum, colNum, tmpInfo);
                    }
                }
                colNum++;
            }
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The department text typed or picked here is turned into an id by GetDeptId when the
        /// query is built.
        /// </summary>
        private C1.Win.C1Input.C1DropDownControl cboDept;
        /// <summary>
        /// Bound by DataHelper.BindFreePsnType in the Load handler; its SelectedValue is sent with
        /// every query.
        /// </summary>
        private C1.Win.C1List.C1Combo cboFreePsnType;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The two date boxes bound the operation time range; their text is sent as shown, except
        /// the literal "__.__", which is sent as empty.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit cdateEnd;
        private C1.Win.C1Input.C1DateEdit cdateStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private C1.Win.C1Input.C1TextBox txtQueryName;
        /// <summary>
        /// Checked by DataValidating.checkSSN before any query runs; the designer limits it to 18
        /// characters.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtQueryIdCard;
        /// <summary>
        /// Filled by DataHelper.BindCorpList in the Load handler; index 0 stands for all employers
        /// when the query is built.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Uses row selection; its SelChange event is wired to gridPsnList_SelChange, which loads
        /// the matching detail row.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridPsnList;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabControl tabDetail;
        private System.Windows.Forms.TabPage tabPageZennoMex;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkOutPostFlag;
        /// <summary>
        /// Zoom mode scales a photo of any size into the box while keeping its proportions.
        /// </summary>
        private System.Windows.Forms.PictureBox picPhoto;
        private C1.Win.C1Input.C1TextBox txtWJZJLX;
        private System.Windows.Forms.Label lblForeignerCardType;
        private System.Windows.Forms.Label lblForeignerResideNo;
        private System.Windows.Forms.Label lblForeignerCardNo;
        private C1.Win.C1Input.C1TextBox txtWJJLZHM;
        private C1.Win.C1Input.C1TextBox txtWJZJHM;
        private System.Windows.Forms.Label label24;
        private C1.Win.C1Input.C1TextBox txtCountry;
        private C1.Win.C1Input.C1TextBox txtZJHM;
        private C1.Win.C1Input.C1TextBox txtzjlx;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private C1.Win.C1Input.C1TextBox txtDept;
        private C1.Win.C1Input.C1TextBox txtCorpName;
        private C1.Win.C1Input.C1TextBox txtSSN;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label32;
        private C1.Win.C1Input.C1TextBox txtTel;
        private C1.Win.C1Input.C1TextBox txtResidentZip;
        private System.Windows.Forms.Label label35;
        private C1.Win.C1Input.C1TextBox txtHosp_5;
        private System.Windows.Forms.Label label30;
        private C1.Win.C1Input.C1TextBox txtHosp_4;
        private System.Windows.Forms.Label label31;
        private C1.Win.C1Input.C1TextBox txtHosp_2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Input.C1TextBox txtResident;
        private C1.Win.C1Input.C1TextBox txtPersonName;
        private C1.Win.C1Input.C1TextBox txtWorkDate;
        private C1.Win.C1Input.C1TextBox txtEducation;
        private System.Windows.Forms.Label label14;
        private C1.Win.C1Input.C1TextBox txtResidentType;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1TextBox txtNation;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1Input.C1TextBox txtZip;
        private C1.Win.C1Input.C1TextBox txtBirth;
        private C1.Win.C1Input.C1TextBox txtSex;
        private C1.Win.C1Input.C1TextBox txtAddress;
        private C1.Win.C1Input.C1TextBox txtLinkmanTel;
        private C1.Win.C1Input.C1TextBox txtPsnDeleFeeType;
        private C1.Win.C1Input.C1TextBox txtTransType;
        private C1.Win.C1Input.C1TextBox txtCELLPHONE;
        private C1.Win.C1Input.C1TextBox txtLinkman;
        private C1.Win.C1Input.C1TextBox txtFeeLastTime;
        private C1.Win.C1Input.C1TextBox txtDeputyBankAccount;
        private C1.Win.C1Input.C1TextBox txtFeeFirstTime;
        private C1.Win.C1Input.C1TextBox txtDeputyBank;
        private C1.Win.C1Input.C1TextBox txtPsnDeleFeeAccount;
        private C1.Win.C1Input.C1TextBox txtDeputyBankName;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1Input.C1TextBox txtIDCard;
        private C1.Win.C1Input.C1TextBox txtResidentAddr;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1Input.C1TextBox txtPsnStatus;
        private System.Windows.Forms.Label label11;
        private C1.Win.C1Input.C1TextBox txtFeePsnType;
        private C1.Win.C1Input.C1TextBox txtHosp_3;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtHosp_1;
        private System.Windows.Forms.GroupBox gbSSType;
        private System.Windows.Forms.Label lblMedical;
        private System.Windows.Forms.Label lblBearing;
        private System.Windows.Forms.Label lblCompo;
        private System.Windows.Forms.Label lblUnemployment;
        private System.Windows.Forms.Label lblEndowment;
        private System.Windows.Forms.CheckBox chkshengyu;
        private System.Windows.Forms.CheckBox chkgongshang;
        private System.Windows.Forms.CheckBox chkshiye;
        private System.Windows.Forms.CheckBox chkMedical;
        private System.Windows.Forms.CheckBox chkyanglao;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPageSiXian;
        /// <summary>
        /// Read-only and shown as yyyy-MM; QueryPsnDetailInfo writes HM_END_DATE into it, as it
        /// writes HM_START_DATE into dateHMStartDate.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit dateHMEndDate;
        private System.Windows.Forms.Label lblHMEndDate;
        private C1.Win.C1Input.C1DateEdit dateHMStartDate;
        private System.Windows.Forms.Label lblHMStartDate;
        /// <summary>
        /// Ticked in the designer, but QueryPsnDetailInfo sets it from HM_FLAG for each person
        /// shown.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHMFlag;
        private System.Windows.Forms.Label label63;
        private C1.Win.C1Input.C1TextBox txtEmail;
        private System.Windows.Forms.Label label62;
        private C1.Win.C1Input.C1TextBox txtGetBillMethod;
        private C1.Win.C1Input.C1TextBox txtDYBS;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label20;
        private C1.Win.C1Input.C1TextBox txtHangDicapcertCode;
        private C1.Win.C1Input.C1TextBox txtListAddrZip;
        private C1.Win.C1Input.C1TextBox txtResidentEndTime;
        private C1.Win.C1Input.C1TextBox txtRegArdTime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label19;
        private C1.Win.C1Input.C1TextBox txtPsnSpecial;
        private C1.Win.C1Input.C1TextBox txtResidentCode;
        private C1.Win.C1Input.C1TextBox txtListAddr;
        private C1.Win.C1Input.C1TextBox txtBXH;
        private C1.Win.C1Input.C1TextBox txtBaseLev;
        private System.Windows.Forms.TabPage tabPagePersonOffi;
        private C1.Win.C1List.C1Combo cboPsnOffiFeeType;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// Disabled in the designer; ReflecPsnOffiInfo writes 是 or 否 into its text.
        /// </summary>
        private C1.Win.C1List.C1Combo cboOffiFlag;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TabPage tabPageYiLiao;
        private C1.Win.C1Input.C1TextBox txtPreviousIdentityEndDate;
        private C1.Win.C1Input.C1TextBox txtContinueTime;
        private C1.Win.C1Input.C1TextBox txtEnjoyBeginTime;
        private C1.Win.C1Input.C1TextBox txtJoblessType;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private C1.Win.C1Input.C1TextBox txtRetireDate;
        private C1.Win.C1Input.C1TextBox txtRealCorpName;
        private C1.Win.C1Input.C1TextBox txtRetireType;
        private C1.Win.C1Input.C1TextBox txtConfDate;
        private C1.Win.C1Input.C1TextBox txtSocialized_Street;
        private C1.Win.C1Input.C1TextBox txtMarriage;
        private C1.Win.C1Input.C1TextBox txtSpecDisease;
        private C1.Win.C1Input.C1TextBox txtMedPsnType;
        private System.Windows.Forms.TabPage tabPageHistory;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Its SelChange is wired to gridPsnChgList_SelChange; column 0 carries the hidden PSNNO
        /// that the detail filter reads.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridPsnChgList;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Has no selection handler; it is filled from the PSNCHG rows of the chosen change.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridPsnChgDetail;
        private System.Windows.Forms.TabPage tabSalary;
        private System.Windows.Forms.GroupBox groupBox5;
        private C1.Win.C1FlexGrid.C1FlexGrid gridSalary;
        private System.Windows.Forms.TabPage tabContract;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Uses ListBox selection mode and is filled from the PSN_REL_NO_INFO table of psnDs.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnContractList;


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the layout: the criteria group on top, the buttons docked at the bottom, the
        /// person list left of a splitter and seven detail tabs on its right. It wires the Load and
        /// KeyDown handlers, the three buttons, the employer combo's Change, SelectedValueChanged
        /// and KeyUp events, and SelChange on gridPsnList and gridPsnChgList. KeyPreview lets the
        /// form see key presses before the focused control does, and CancelButton maps Esc to
        /// btnExit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPsnInfoForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboDept = new C1.Win.C1Input.C1DropDownControl();
            this.cboFreePsnType = new C1.Win.C1List.C1Combo();
            this.label77 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cdateEnd = new C1.Win.C1Input.C1DateEdit();
            this.cdateStart = new C1.Win.C1Input.C1DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.txtQueryName = new C1.Win.C1Input.C1TextBox();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tabDetail = new System.Windows.Forms.TabControl();
            this.tabPageZennoMex = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkOutPostFlag = new System.Windows.Forms.CheckBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.txtWJZJLX = new C1.Win.C1Input.C1TextBox();
            this.lblForeignerCardType = new System.Windows.Forms.Label();
            this.lblForeignerResideNo = new System.Windows.Forms.Label();
            this.lblForeignerCardNo = new System.Windows.Forms.Label();
            this.txtWJJLZHM = new C1.Win.C1Input.C1TextBox();
            this.txtWJZJHM = new C1.Win.C1Input.C1TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCountry = new C1.Win.C1Input.C1TextBox();
            this.txtZJHM = new C1.Win.C1Input.C1TextBox();
            this.txtzjlx = new C1.Win.C1Input.C1TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtDept = new C1.Win.C1Input.C1TextBox();
            this.txtCorpName = new C1.Win.C1Input.C1TextBox();
            this.txtSSN = new C1.Win.C1Input.C1TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTel = new C1.Win.C1Input.C1TextBox();
            this.txtResidentZip = new C1.Win.C1Input.C1TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtHosp_5 = new C1.Win.C1Input.C1TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHosp_4 = new C1.Win.C1Input.C1TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHosp_2 = new C1.Win.C1Input.C1TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtResident = new C1.Win.C1Input.C1TextBox();
            this.txtPersonName = new C1.Win.C1Input.C1TextBox();
            this.txtWorkDate = new C1.Win.C1Input.C1TextBox();
            this.txtEducation = new C1.Win.C1Input.C1TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtResidentType = new C1.Win.C1Input.C1TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNation = new C1.Win.C1Input.C1TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtZip = new C1.Win.C1Input.C1TextBox();
            this.txtBirth = new C1.Win.C1Input.C1TextBox();
            this.txtSex = new C1.Win.C1Input.C1TextBox();
            this.txtAddress = new C1.Win.C1Input.C1TextBox();
            this.txtLinkmanTel = new C1.Win.C1Input.C1TextBox();
            this.txtPsnDeleFeeType = new C1.Win.C1Input.C1TextBox();
            this.txtTransType = new C1.Win.C1Input.C1TextBox();
            this.txtCELLPHONE = new C1.Win.C1Input.C1TextBox();
            this.txtLinkman = new C1.Win.C1Input.C1TextBox();
            this.txtFeeLastTime = new C1.Win.C1Input.C1TextBox();
            this.txtDeputyBankAccount = new C1.Win.C1Input.C1TextBox();
            this.txtFeeFirstTime = new C1.Win.C1Input.C1TextBox();
            this.txtDeputyBank = new C1.Win.C1Input.C1TextBox();
            this.txtPsnDeleFeeAccount = new C1.Win.C1Input.C1TextBox();
            this.txtDeputyBankName = new C1.Win.C1Input.C1TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtIDCard = new C1.Win.C1Input.C1TextBox();
            this.txtResidentAddr = new C1.Win.C1Input.C1TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPsnStatus = new C1.Win.C1Input.C1TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFeePsnType = new C1.Win.C1Input.C1TextBox();
            this.txtHosp_3 = new C1.Win.C1Input.C1TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHosp_1 = new C1.Win.C1Input.C1TextBox();
            this.gbSSType = new System.Windows.Forms.GroupBox();
            this.lblMedical = new System.Windows.Forms.Label();
            this.lblBearing = new System.Windows.Forms.Label();
            this.lblCompo = new System.Windows.Forms.Label();
            this.lblUnemployment = new System.Windows.Forms.Label();
            this.lblEndowment = new System.Windows.Forms.Label();
            this.chkshengyu = new System.Windows.Forms.CheckBox();
            this.chkgongshang = new System.Windows.Forms.CheckBox();
            this.chkshiye = new System.Windows.Forms.CheckBox();
            this.chkMedical = new System.Windows.Forms.CheckBox();
            this.chkyanglao = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageSiXian = new System.Windows.Forms.TabPage();
            this.dateHMEndDate = new C1.Win.C1Input.C1DateEdit();
            this.lblHMEndDate = new System.Windows.Forms.Label();
            this.dateHMStartDate = new C1.Win.C1Input.C1DateEdit();
            this.lblHMStartDate = new System.Windows.Forms.Label();
            this.chkHMFlag = new System.Windows.Forms.CheckBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtEmail = new C1.Win.C1Input.C1TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtGetBillMethod = new C1.Win.C1Input.C1TextBox();
            this.txtDYBS = new C1.Win.C1Input.C1TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHangDicapcertCode = new C1.Win.C1Input.C1TextBox();
            this.txtListAddrZip = new C1.Win.C1Input.C1TextBox();
            this.txtResidentEndTime = new C1.Win.C1Input.C1TextBox();
            this.txtRegArdTime = new C1.Win.C1Input.C1TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPsnSpecial = new C1.Win.C1Input.C1TextBox();
            this.txtResidentCode = new C1.Win.C1Input.C1TextBox();
            this.txtListAddr = new C1.Win.C1Input.C1TextBox();
            this.txtBXH = new C1.Win.C1Input.C1TextBox();
            this.txtBaseLev = new C1.Win.C1Input.C1TextBox();
            this.tabPagePersonOffi = new System.Windows.Forms.TabPage();
            this.cboPsnOffiFeeType = new C1.Win.C1List.C1Combo();
            this.label61 = new System.Windows.Forms.Label();
            this.cboOffiFlag = new C1.Win.C1List.C1Combo();
            this.label66 = new System.Windows.Forms.Label();
            this.tabPageYiLiao = new System.Windows.Forms.TabPage();
            this.txtPreviousIdentityEndDate = new C1.Win.C1Input.C1TextBox();
            this.txtContinueTime = new C1.Win.C1Input.C1TextBox();
            this.txtEnjoyBeginTime = new C1.Win.C1Input.C1TextBox();
            this.txtJoblessType = new C1.Win.C1Input.C1TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.txtRetireDate = new C1.Win.C1Input.C1TextBox();
            this.txtRealCorpName = new C1.Win.C1Input.C1TextBox();
            this.txtRetireType = new C1.Win.C1Input.C1TextBox();
            this.txtConfDate = new C1.Win.C1Input.C1TextBox();
            this.txtSocialized_Street = new C1.Win.C1Input.C1TextBox();
            this.txtMarriage = new C1.Win.C1Input.C1TextBox();
            this.txtSpecDisease = new C1.Win.C1Input.C1TextBox();
            this.txtMedPsnType = new C1.Win.C1Input.C1TextBox();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gridPsnChgList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gridPsnChgDetail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabSalary = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.gridSalary = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabContract = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.grdPsnContractList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFreePsnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnList)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.tabDetail.SuspendLayout();
            this.tabPageZennoMex.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWJZJLX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWJJLZHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWJZJHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZJHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtzjlx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResident)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkmanTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnDeleFeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCELLPHONE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeLastTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeputyBankAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeFirstTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeputyBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnDeleFeeAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeputyBankName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeePsnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_1)).BeginInit();
            this.gbSSType.SuspendLayout();
            this.tabPageSiXian.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGetBillMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDYBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHangDicapcertCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListAddrZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegArdTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnSpecial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBXH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseLev)).BeginInit();
            this.tabPagePersonOffi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnOffiFeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiFlag)).BeginInit();
            this.tabPageYiLiao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreviousIdentityEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContinueTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnjoyBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJoblessType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSocialized_Street)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarriage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpecDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMedPsnType)).BeginInit();
            this.tabPageHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnChgList)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnChgDetail)).BeginInit();
            this.tabSalary.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalary)).BeginInit();
            this.tabContract.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnContractList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(938, 146);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboDept);
            this.groupBox1.Controls.Add(this.cboFreePsnType);
            this.groupBox1.Controls.Add(this.label77);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cdateEnd);
            this.groupBox1.Controls.Add(this.cdateStart);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label73);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Controls.Add(this.label75);
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.txtQueryName);
            this.groupBox1.Controls.Add(this.txtQueryIdCard);
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(932, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // cboDept
            // 
            this.cboDept.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboDept.Location = new System.Drawing.Point(137, 47);
            this.cboDept.Name = "cboDept";
            this.cboDept.Size = new System.Drawing.Size(312, 21);
            this.cboDept.TabIndex = 3;
            this.cboDept.Tag = null;
            this.cboDept.TextDetached = true;
            this.cboDept.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // cboFreePsnType
            // 
            this.cboFreePsnType.AddItemSeparator = ';';
            this.cboFreePsnType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboFreePsnType.Caption = "";
            this.cboFreePsnType.CaptionHeight = 17;
            this.cboFreePsnType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFreePsnType.ColumnCaptionHeight = 18;
            this.cboFreePsnType.ColumnFooterHeight = 18;
            this.cboFreePsnType.ColumnHeaders = false;
            this.cboFreePsnType.ContentHeight = 16;
            this.cboFreePsnType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFreePsnType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFreePsnType.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFreePsnType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFreePsnType.EditorHeight = 16;
            this.cboFreePsnType.ExtendRightColumn = true;
            this.cboFreePsnType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFreePsnType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFreePsnType.Images"))));
            this.cboFreePsnType.ItemHeight = 15;
            this.cboFreePsnType.Location = new System.Drawing.Point(650, 73);
            this.cboFreePsnType.MatchEntryTimeout = 2000L;
            this.cboFreePsnType.MaxDropDownItems = 5;
            this.cboFreePsnType.MaxLength = 32767;
            this.cboFreePsnType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFreePsnType.Name = "cboFreePsnType";
            this.cboFreePsnType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboFreePsnType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFreePsnType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFreePsnType.Size = new System.Drawing.Size(248, 22);
            this.cboFreePsnType.TabIndex = 9;
            this.cboFreePsnType.PropBag = resources.GetString("cboFreePsnType.PropBag");
            // 
            // label77
            // 
            this.label77.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(562, 77);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(77, 12);
            this.label77.TabIndex = 8;
            this.label77.Text = "缴费人员类别";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(562, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "操作结束时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cdateEnd
            // 
            this.cdateEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cdateEnd.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.cdateEnd.Calendar.BoldedDates = new System.DateTime[0];
            this.cdateEnd.Calendar.ClearText = "&Clear";
            this.cdateEnd.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdateEnd.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.cdateEnd.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.cdateEnd.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.cdateEnd.Calendar.TodayText = "&Today";
            this.cdateEnd.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.cdateEnd.CustomFormat = "yyyy-MM-dd";
            this.cdateEnd.EmptyAsNull = true;
            this.cdateEnd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cdateEnd.Location = new System.Drawing.Point(650, 101);
            this.cdateEnd.Name = "cdateEnd";
            this.cdateEnd.Size = new System.Drawing.Size(248, 21);
            this.cdateEnd.TabIndex = 13;
            this.cdateEnd.Tag = null;
            this.cdateEnd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cdateStart
            // 
            this.cdateStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cdateStart.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.cdateStart.Calendar.BoldedDates = new System.DateTime[0];
            this.cdateStart.Calendar.ClearText = "&Clear";
            this.cdateStart.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cdateStart.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.cdateStart.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.cdateStart.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.cdateStart.Calendar.TodayText = "&Today";
            this.cdateStart.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.cdateStart.CustomFormat = "yyyy-MM-dd";
            this.cdateStart.EmptyAsNull = true;
            this.cdateStart.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cdateStart.Location = new System.Drawing.Point(137, 101);
            this.cdateStart.Name = "cdateStart";
            this.cdateStart.Size = new System.Drawing.Size(312, 21);
            this.cdateStart.TabIndex = 11;
            this.cdateStart.Tag = null;
            this.cdateStart.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "操作开始时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label73
            // 
            this.label73.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(610, 51);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(29, 12);
            this.label73.TabIndex = 4;
            this.label73.Text = "姓名";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(55, 78);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(77, 12);
            this.label74.TabIndex = 6;
            this.label74.Text = "公民身份号码";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(78, 51);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(53, 12);
            this.label75.TabIndex = 2;
            this.label75.Text = "部门名称";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(79, 24);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(53, 12);
            this.label76.TabIndex = 0;
            this.label76.Text = "单位名称";
            // 
            // txtQueryName
            // 
            this.txtQueryName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtQueryName.Location = new System.Drawing.Point(650, 47);
            this.txtQueryName.MaxLength = 20;
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.Size = new System.Drawing.Size(248, 21);
            this.txtQueryName.TabIndex = 5;
            this.txtQueryName.Tag = null;
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtQueryIdCard.Location = new System.Drawing.Point(137, 74);
            this.txtQueryIdCard.MaxLength = 18;
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Size = new System.Drawing.Size(312, 21);
            this.txtQueryIdCard.TabIndex = 7;
            this.txtQueryIdCard.Tag = null;
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.cboCorp.FlatStyle = C1.Win.C1List.FlatModeEnum.Standard;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(137, 19);
            this.cboCorp.MatchEntryTimeout = 2000L;
            this.cboCorp.MaxDropDownItems = 5;
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(761, 22);
            this.cboCorp.TabIndex = 1;
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 587);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(938, 43);
            this.panel2.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(841, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 26);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Location = new System.Drawing.Point(663, 7);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 26);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnQuery.Location = new System.Drawing.Point(752, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 26);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 146);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.tabDetail);
            this.splitContainer1.Size = new System.Drawing.Size(938, 441);
            this.splitContainer1.SplitterDistance = 191;
            this.splitContainer1.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridPsnList);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 441);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "个人列表";
            // 
            // gridPsnList
            // 
            this.gridPsnList.AllowEditing = false;
            this.gridPsnList.AutoGenerateColumns = false;
            this.gridPsnList.ColumnInfo = resources.GetString("gridPsnList.ColumnInfo");
            this.gridPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPsnList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridPsnList.Location = new System.Drawing.Point(3, 17);
            this.gridPsnList.Name = "gridPsnList";
            this.gridPsnList.Rows.Count = 4;
            this.gridPsnList.Rows.DefaultSize = 18;
            this.gridPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridPsnList.Size = new System.Drawing.Size(185, 386);
            this.gridPsnList.TabIndex = 0;
            this.gridPsnList.SelChange += new System.EventHandler(this.gridPsnList_SelChange);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtCountPsn);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 403);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(185, 35);
            this.panel3.TabIndex = 1;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(42, 5);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.Size = new System.Drawing.Size(85, 21);
            this.txtCountPsn.TabIndex = 1;
            this.txtCountPsn.Tag = null;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(133, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "个人员";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Blue;
            this.label29.Location = new System.Drawing.Point(19, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "共";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDetail
            // 
            this.tabDetail.Controls.Add(this.tabPageZennoMex);
            this.tabDetail.Controls.Add(this.tabPageSiXian);
            this.tabDetail.Controls.Add(this.tabPagePersonOffi);
            this.tabDetail.Controls.Add(this.tabPageYiLiao);
            this.tabDetail.Controls.Add(this.tabPageHistory);
            this.tabDetail.Controls.Add(this.tabSalary);
            this.tabDetail.Controls.Add(this.tabContract);
            this.tabDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetail.Location = new System.Drawing.Point(0, 0);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.SelectedIndex = 0;
            this.tabDetail.Size = new System.Drawing.Size(743, 441);
            this.tabDetail.TabIndex = 0;
            // 
            // tabPageZennoMex
            // 
            this.tabPageZennoMex.Controls.Add(this.panel4);
            this.tabPageZennoMex.Location = new System.Drawing.Point(4, 22);
            this.tabPageZennoMex.Name = "tabPageZennoMex";
            this.tabPageZennoMex.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZennoMex.Size = new System.Drawing.Size(735, 415);
            this.tabPageZennoMex.TabIndex = 0;
            this.tabPageZennoMex.Text = "社会保险共有信息";
            this.tabPageZennoMex.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.chkOutPostFlag);
            this.panel4.Controls.Add(this.picPhoto);
            this.panel4.Controls.Add(this.txtWJZJLX);
            this.panel4.Controls.Add(this.lblForeignerCardType);
            this.panel4.Controls.Add(this.lblForeignerResideNo);
            this.panel4.Controls.Add(this.lblForeignerCardNo);
            this.panel4.Controls.Add(this.txtWJJLZHM);
            this.panel4.Controls.Add(this.txtWJZJHM);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.txtCountry);
            this.panel4.Controls.Add(this.txtZJHM);
            this.panel4.Controls.Add(this.txtzjlx);
            this.panel4.Controls.Add(this.label53);
            this.panel4.Controls.Add(this.label54);
            this.panel4.Controls.Add(this.label48);
            this.panel4.Controls.Add(this.label49);
            this.panel4.Controls.Add(this.label50);
            this.panel4.Controls.Add(this.txtDept);
            this.panel4.Controls.Add(this.txtCorpName);
            this.panel4.Controls.Add(this.txtSSN);
            this.panel4.Controls.Add(this.label36);
            this.panel4.Controls.Add(this.label32);
            this.panel4.Controls.Add(this.txtTel);
            this.panel4.Controls.Add(this.txtResidentZip);
            this.panel4.Controls.Add(this.label35);
            this.panel4.Controls.Add(this.txtHosp_5);
            this.panel4.Controls.Add(this.label30);
            this.panel4.Controls.Add(this.txtHosp_4);
            this.panel4.Controls.Add(this.label31);
            this.panel4.Controls.Add(this.txtHosp_2);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.label33);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.txtResident);
            this.panel4.Controls.Add(this.txtPersonName);
            this.panel4.Controls.Add(this.txtWorkDate);
            this.panel4.Controls.Add(this.txtEducation);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.txtResidentType);
            this.panel4.Controls.Add(this.label38);
            this.panel4.Controls.Add(this.label51);
            this.panel4.Controls.Add(this.label37);
            this.panel4.Controls.Add(this.label46);
            this.panel4.Controls.Add(this.label39);
            this.panel4.Controls.Add(this.label45);
            this.panel4.Controls.Add(this.label42);
            this.panel4.Controls.Add(this.label44);
            this.panel4.Controls.Add(this.label41);
            this.panel4.Controls.Add(this.label43);
            this.panel4.Controls.Add(this.label40);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.txtNation);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtZip);
            this.panel4.Controls.Add(this.txtBirth);
            this.panel4.Controls.Add(this.txtSex);
            this.panel4.Controls.Add(this.txtAddress);
            this.panel4.Controls.Add(this.txtLinkmanTel);
            this.panel4.Controls.Add(this.txtPsnDeleFeeType);
            this.panel4.Controls.Add(this.txtTransType);
            this.panel4.Controls.Add(this.txtCELLPHONE);
            this.panel4.Controls.Add(this.txtLinkman);
            this.panel4.Controls.Add(this.txtFeeLastTime);
            this.panel4.Controls.Add(this.txtDeputyBankAccount);
            this.panel4.Controls.Add(this.txtFeeFirstTime);
            this.panel4.Controls.Add(this.txtDeputyBank);
            this.panel4.Controls.Add(this.txtPsnDeleFeeAccount);
            this.panel4.Controls.Add(this.txtDeputyBankName);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.txtIDCard);
            this.panel4.Controls.Add(this.txtResidentAddr);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.txtPsnStatus);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.txtFeePsnType);
            this.panel4.Controls.Add(this.txtHosp_3);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtHosp_1);
            this.panel4.Controls.Add(this.gbSSType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(729, 409);
            this.panel4.TabIndex = 0;
            // 
            // chkOutPostFlag
            // 
            this.chkOutPostFlag.AutoSize = true;
            this.chkOutPostFlag.Enabled = false;
            this.chkOutPostFlag.Location = new System.Drawing.Point(373, 163);
            this.chkOutPostFlag.Name = "chkOutPostFlag";
            this.chkOutPostFlag.Size = new System.Drawing.Size(120, 16);
            this.chkOutPostFlag.TabIndex = 230;
            this.chkOutPostFlag.Tag = "1";
            this.chkOutPostFlag.Text = "外埠延期缴费标识";
            this.chkOutPostFlag.UseVisualStyleBackColor = true;
            // 
            // picPhoto
            // 
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPhoto.Location = new System.Drawing.Point(540, 80);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(106, 134);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPhoto.TabIndex = 229;
            this.picPhoto.TabStop = false;
            this.picPhoto.Tag = "";
            // 
            // txtWJZJLX
            // 
            this.txtWJZJLX.Location = new System.Drawing.Point(168, 236);
            this.txtWJZJLX.Name = "txtWJZJLX";
            this.txtWJZJLX.ReadOnly = true;
            this.txtWJZJLX.Size = new System.Drawing.Size(186, 21);
            this.txtWJZJLX.TabIndex = 14;
            this.txtWJZJLX.Tag = null;
            // 
            // lblForeignerCardType
            // 
            this.lblForeignerCardType.AutoSize = true;
            this.lblForeignerCardType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblForeignerCardType.Location = new System.Drawing.Point(73, 240);
            this.lblForeignerCardType.Name = "lblForeignerCardType";
            this.lblForeignerCardType.Size = new System.Drawing.Size(89, 12);
            this.lblForeignerCardType.TabIndex = 13;
            this.lblForeignerCardType.Text = "外国人证件类型";
            // 
            // lblForeignerResideNo
            // 
            this.lblForeignerResideNo.AutoSize = true;
            this.lblForeignerResideNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblForeignerResideNo.Location = new System.Drawing.Point(61, 263);
            this.lblForeignerResideNo.Name = "lblForeignerResideNo";
            this.lblForeignerResideNo.Size = new System.Drawing.Size(101, 12);
            this.lblForeignerResideNo.TabIndex = 17;
            this.lblForeignerResideNo.Text = "外国人居留证号码";
            // 
            // lblForeignerCardNo
            // 
            this.lblForeignerCardNo.AutoSize = true;
            this.lblForeignerCardNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblForeignerCardNo.Location = new System.Drawing.Point(397, 263);
            this.lblForeignerCardNo.Name = "lblForeignerCardNo";
            this.lblForeignerCardNo.Size = new System.Drawing.Size(89, 12);
            this.lblForeignerCardNo.TabIndex = 19;
            this.lblForeignerCardNo.Text = "外国人证件号码";
            // 
            // txtWJJLZHM
            // 
            this.txtWJJLZHM.Location = new System.Drawing.Point(168, 259);
            this.txtWJJLZHM.MaxLength = 18;
            this.txtWJJLZHM.Name = "txtWJJLZHM";
            this.txtWJJLZHM.ReadOnly = true;
            this.txtWJJLZHM.Size = new System.Drawing.Size(186, 21);
            this.txtWJJLZHM.TabIndex = 18;
            this.txtWJJLZHM.Tag = null;
            // 
            // txtWJZJHM
            // 
            this.txtWJZJHM.Location = new System.Drawing.Point(491, 259);
            this.txtWJZJHM.MaxLength = 18;
            this.txtWJZJHM.Name = "txtWJZJHM";
            this.txtWJZJHM.ReadOnly = true;
            this.txtWJZJHM.Size = new System.Drawing.Size(199, 21);
            this.txtWJZJHM.TabIndex = 20;
            this.txtWJZJHM.Tag = null;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(457, 236);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 12);
            this.label24.TabIndex = 15;
            this.label24.Text = "国籍";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(491, 232);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.ReadOnly = true;
            this.txtCountry.Size = new System.Drawing.Size(199, 21);
            this.txtCountry.TabIndex = 16;
            this.txtCountry.Tag = null;
            // 
            // txtZJHM
            // 
            this.txtZJHM.Location = new System.Drawing.Point(168, 212);
            this.txtZJHM.Name = "txtZJHM";
            this.txtZJHM.ReadOnly = true;
            this.txtZJHM.Size = new System.Drawing.Size(186, 21);
            this.txtZJHM.TabIndex = 12;
            this.txtZJHM.Tag = null;
            // 
            // txtzjlx
            // 
            this.txtzjlx.Location = new System.Drawing.Point(168, 188);
            this.txtzjlx.Name = "txtzjlx";
            this.txtzjlx.ReadOnly = true;
            this.txtzjlx.Size = new System.Drawing.Size(186, 21);
            this.txtzjlx.TabIndex = 10;
            this.txtzjlx.Tag = null;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label53.Location = new System.Drawing.Point(109, 215);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(53, 12);
            this.label53.TabIndex = 11;
            this.label53.Text = "证件号码";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label54.Location = new System.Drawing.Point(109, 191);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(53, 12);
            this.label54.TabIndex = 9;
            this.label54.Text = "证件类型";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(48, 83);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(89, 12);
            this.label48.TabIndex = 1;
            this.label48.Text = "社会保险登记号";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(109, 137);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(53, 12);
            this.label49.TabIndex = 5;
            this.label49.Text = "所属部门";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(110, 110);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(53, 12);
            this.label50.TabIndex = 3;
            this.label50.Text = "单位名称";
            // 
            // txtDept
            // 
            this.txtDept.Location = new System.Drawing.Point(168, 134);
            this.txtDept.Name = "txtDept";
            this.txtDept.ReadOnly = true;
            this.txtDept.Size = new System.Drawing.Size(186, 21);
            this.txtDept.TabIndex = 6;
            this.txtDept.Tag = null;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Location = new System.Drawing.Point(168, 107);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(186, 21);
            this.txtCorpName.TabIndex = 4;
            this.txtCorpName.Tag = null;
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(168, 80);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(186, 21);
            this.txtSSN.TabIndex = 2;
            this.txtSSN.Tag = null;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(397, 511);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 12);
            this.label36.TabIndex = 51;
            this.label36.Text = "参保人联系电话";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(373, 482);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(113, 12);
            this.label32.TabIndex = 47;
            this.label32.Text = "户口所在地邮政编码";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(491, 508);
            this.txtTel.Name = "txtTel";
            this.txtTel.ReadOnly = true;
            this.txtTel.Size = new System.Drawing.Size(199, 21);
            this.txtTel.TabIndex = 52;
            this.txtTel.Tag = null;
            // 
            // txtResidentZip
            // 
            this.txtResidentZip.AcceptsEscape = false;
            this.txtResidentZip.Location = new System.Drawing.Point(491, 478);
            this.txtResidentZip.Name = "txtResidentZip";
            this.txtResidentZip.ReadOnly = true;
            this.txtResidentZip.Size = new System.Drawing.Size(199, 21);
            this.txtResidentZip.TabIndex = 48;
            this.txtResidentZip.Tag = null;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(80, 667);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(83, 12);
            this.label35.TabIndex = 73;
            this.label35.Text = "定点医疗机构5";
            // 
            // txtHosp_5
            // 
            this.txtHosp_5.Location = new System.Drawing.Point(167, 664);
            this.txtHosp_5.Name = "txtHosp_5";
            this.txtHosp_5.ReadOnly = true;
            this.txtHosp_5.Size = new System.Drawing.Size(187, 21);
            this.txtHosp_5.TabIndex = 74;
            this.txtHosp_5.Tag = null;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(403, 644);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(83, 12);
            this.label30.TabIndex = 71;
            this.label30.Text = "定点医疗机构4";
            // 
            // txtHosp_4
            // 
            this.txtHosp_4.Location = new System.Drawing.Point(491, 640);
            this.txtHosp_4.Name = "txtHosp_4";
            this.txtHosp_4.ReadOnly = true;
            this.txtHosp_4.Size = new System.Drawing.Size(199, 21);
            this.txtHosp_4.TabIndex = 72;
            this.txtHosp_4.Tag = null;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(403, 620);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(83, 12);
            this.label31.TabIndex = 67;
            this.label31.Text = "定点医疗机构2";
            // 
            // txtHosp_2
            // 
            this.txtHosp_2.Location = new System.Drawing.Point(491, 616);
            this.txtHosp_2.Name = "txtHosp_2";
            this.txtHosp_2.ReadOnly = true;
            this.txtHosp_2.Size = new System.Drawing.Size(199, 21);
            this.txtHosp_2.TabIndex = 68;
            this.txtHosp_2.Tag = null;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(134, 286);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 21;
            this.label18.Text = "姓名";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(62, 398);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(101, 12);
            this.label33.TabIndex = 39;
            this.label33.Text = "户口所在区县街乡";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(110, 371);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 35;
            this.label17.Text = "个人身份";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(434, 341);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "文化程度";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(458, 286);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 25;
            this.label16.Text = "民族";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(110, 313);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 27;
            this.label9.Text = "出生日期";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 482);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(149, 12);
            this.label15.TabIndex = 45;
            this.label15.Text = "居住地(联系)地址邮政编码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 454);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 43;
            this.label4.Text = "居住地(联系)地址";
            // 
            // txtResident
            // 
            this.txtResident.Location = new System.Drawing.Point(167, 395);
            this.txtResident.Name = "txtResident";
            this.txtResident.ReadOnly = true;
            this.txtResident.Size = new System.Drawing.Size(523, 21);
            this.txtResident.TabIndex = 40;
            this.txtResident.Tag = null;
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(167, 282);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.ReadOnly = true;
            this.txtPersonName.Size = new System.Drawing.Size(90, 21);
            this.txtPersonName.TabIndex = 22;
            this.txtPersonName.Tag = null;
            // 
            // txtWorkDate
            // 
            this.txtWorkDate.Location = new System.Drawing.Point(491, 366);
            this.txtWorkDate.Name = "txtWorkDate";
            this.txtWorkDate.ReadOnly = true;
            this.txtWorkDate.Size = new System.Drawing.Size(199, 21);
            this.txtWorkDate.TabIndex = 38;
            this.txtWorkDate.Tag = null;
            // 
            // txtEducation
            // 
            this.txtEducation.Location = new System.Drawing.Point(491, 338);
            this.txtEducation.Name = "txtEducation";
            this.txtEducation.ReadOnly = true;
            this.txtEducation.Size = new System.Drawing.Size(199, 21);
            this.txtEducation.TabIndex = 34;
            this.txtEducation.Tag = null;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(283, 285);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 23;
            this.label14.Text = "性别";
            // 
            // txtResidentType
            // 
            this.txtResidentType.Location = new System.Drawing.Point(167, 340);
            this.txtResidentType.Name = "txtResidentType";
            this.txtResidentType.ReadOnly = true;
            this.txtResidentType.Size = new System.Drawing.Size(187, 21);
            this.txtResidentType.TabIndex = 32;
            this.txtResidentType.Tag = null;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(421, 541);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 12);
            this.label38.TabIndex = 55;
            this.label38.Text = "联系人电话";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(98, 541);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(65, 12);
            this.label51.TabIndex = 53;
            this.label51.Text = "参保人手机";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(98, 511);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 12);
            this.label37.TabIndex = 49;
            this.label37.Text = "联系人姓名";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(409, 668);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(77, 12);
            this.label46.TabIndex = 75;
            this.label46.Text = "个人银行名称";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(98, 567);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(65, 12);
            this.label39.TabIndex = 57;
            this.label39.Text = "农转非类别";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(38, 722);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(125, 12);
            this.label45.TabIndex = 81;
            this.label45.Text = "社会保险补助截止时间";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(386, 597);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(101, 12);
            this.label42.TabIndex = 63;
            this.label42.Text = "委托代发银行账号";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(361, 695);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(125, 12);
            this.label44.TabIndex = 79;
            this.label44.Text = "社会保险补助开始时间";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(62, 594);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(101, 12);
            this.label41.TabIndex = 61;
            this.label41.Text = "委托代发银行行号";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(86, 693);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(77, 12);
            this.label43.TabIndex = 77;
            this.label43.Text = "个人银行账号";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(386, 568);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(101, 12);
            this.label40.TabIndex = 59;
            this.label40.Text = "委托代发银行名称";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(74, 426);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 41;
            this.label13.Text = "户口所在地地址";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(83, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "公民身份号码";
            // 
            // txtNation
            // 
            this.txtNation.Location = new System.Drawing.Point(491, 282);
            this.txtNation.Name = "txtNation";
            this.txtNation.ReadOnly = true;
            this.txtNation.Size = new System.Drawing.Size(199, 21);
            this.txtNation.TabIndex = 26;
            this.txtNation.Tag = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(410, 369);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "参加工作日期";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(167, 479);
            this.txtZip.Name = "txtZip";
            this.txtZip.ReadOnly = true;
            this.txtZip.Size = new System.Drawing.Size(187, 21);
            this.txtZip.TabIndex = 46;
            this.txtZip.Tag = null;
            // 
            // txtBirth
            // 
            this.txtBirth.Location = new System.Drawing.Point(167, 309);
            this.txtBirth.Name = "txtBirth";
            this.txtBirth.ReadOnly = true;
            this.txtBirth.Size = new System.Drawing.Size(187, 21);
            this.txtBirth.TabIndex = 28;
            this.txtBirth.Tag = null;
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(313, 282);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(41, 21);
            this.txtSex.TabIndex = 24;
            this.txtSex.Tag = null;
            this.txtSex.Value = "";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(167, 451);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(523, 21);
            this.txtAddress.TabIndex = 44;
            this.txtAddress.Tag = null;
            // 
            // txtLinkmanTel
            // 
            this.txtLinkmanTel.Location = new System.Drawing.Point(491, 537);
            this.txtLinkmanTel.Name = "txtLinkmanTel";
            this.txtLinkmanTel.ReadOnly = true;
            this.txtLinkmanTel.Size = new System.Drawing.Size(199, 21);
            this.txtLinkmanTel.TabIndex = 56;
            this.txtLinkmanTel.Tag = null;
            // 
            // txtPsnDeleFeeType
            // 
            this.txtPsnDeleFeeType.Location = new System.Drawing.Point(491, 665);
            this.txtPsnDeleFeeType.Name = "txtPsnDeleFeeType";
            this.txtPsnDeleFeeType.ReadOnly = true;
            this.txtPsnDeleFeeType.Size = new System.Drawing.Size(199, 21);
            this.txtPsnDeleFeeType.TabIndex = 76;
            this.txtPsnDeleFeeType.Tag = null;
            // 
            // txtTransType
            // 
            this.txtTransType.Location = new System.Drawing.Point(167, 565);
            this.txtTransType.Name = "txtTransType";
            this.txtTransType.ReadOnly = true;
            this.txtTransType.Size = new System.Drawing.Size(187, 21);
            this.txtTransType.TabIndex = 58;
            this.txtTransType.Tag = null;
            // 
            // txtCELLPHONE
            // 
            this.txtCELLPHONE.Location = new System.Drawing.Point(167, 537);
            this.txtCELLPHONE.Name = "txtCELLPHONE";
            this.txtCELLPHONE.ReadOnly = true;
            this.txtCELLPHONE.Size = new System.Drawing.Size(187, 21);
            this.txtCELLPHONE.TabIndex = 54;
            this.txtCELLPHONE.Tag = null;
            // 
            // txtLinkman
            // 
            this.txtLinkman.Location = new System.Drawing.Point(167, 507);
            this.txtLinkman.Name = "txtLinkman";
            this.txtLinkman.ReadOnly = true;
            this.txtLinkman.Size = new System.Drawing.Size(187, 21);
            this.txtLinkman.TabIndex = 50;
            this.txtLinkman.Tag = null;
            // 
            // txtFeeLastTime
            // 
            this.txtFeeLastTime.Location = new System.Drawing.Point(167, 720);
            this.txtFeeLastTime.Name = "txtFeeLastTime";
            this.txtFeeLastTime.ReadOnly = true;
            this.txtFeeLastTime.Size = new System.Drawing.Size(187, 21);
            this.txtFeeLastTime.TabIndex = 82;
            this.txtFeeLastTime.Tag = null;
            // 
            // txtDeputyBankAccount
            // 
            this.txtDeputyBankAccount.Location = new System.Drawing.Point(491, 594);
            this.txtDeputyBankAccount.Name = "txtDeputyBankAccount";
            this.txtDeputyBankAccount.ReadOnly = true;
            this.txtDeputyBankAccount.Size = new System.Drawing.Size(199, 21);
            this.txtDeputyBankAccount.TabIndex = 64;
            this.txtDeputyBankAccount.Tag = null;
            // 
            // txtFeeFirstTime
            // 
            this.txtFeeFirstTime.Location = new System.Drawing.Point(491, 692);
            this.txtFeeFirstTime.Name = "txtFeeFirstTime";
            this.txtFeeFirstTime.ReadOnly = true;
            this.txtFeeFirstTime.Size = new System.Drawing.Size(199, 21);
            this.txtFeeFirstTime.TabIndex = 80;
            this.txtFeeFirstTime.Tag = null;
            // 
            // txtDeputyBank
            // 
            this.txtDeputyBank.Location = new System.Drawing.Point(167, 592);
            this.txtDeputyBank.Name = "txtDeputyBank";
            this.txtDeputyBank.ReadOnly = true;
            this.txtDeputyBank.Size = new System.Drawing.Size(187, 21);
            this.txtDeputyBank.TabIndex = 62;
            this.txtDeputyBank.Tag = null;
            // 
            // txtPsnDeleFeeAccount
            // 
            this.txtPsnDeleFeeAccount.Location = new System.Drawing.Point(167, 691);
            this.txtPsnDeleFeeAccount.Name = "txtPsnDeleFeeAccount";
            this.txtPsnDeleFeeAccount.ReadOnly = true;
            this.txtPsnDeleFeeAccount.Size = new System.Drawing.Size(187, 21);
            this.txtPsnDeleFeeAccount.TabIndex = 78;
            this.txtPsnDeleFeeAccount.Tag = null;
            // 
            // txtDeputyBankName
            // 
            this.txtDeputyBankName.Location = new System.Drawing.Point(491, 565);
            this.txtDeputyBankName.Name = "txtDeputyBankName";
            this.txtDeputyBankName.ReadOnly = true;
            this.txtDeputyBankName.Size = new System.Drawing.Size(199, 21);
            this.txtDeputyBankName.TabIndex = 60;
            this.txtDeputyBankName.Tag = null;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(110, 343);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 31;
            this.label12.Text = "户口性质";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(168, 161);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.ReadOnly = true;
            this.txtIDCard.Size = new System.Drawing.Size(186, 21);
            this.txtIDCard.TabIndex = 8;
            this.txtIDCard.Tag = null;
            // 
            // txtResidentAddr
            // 
            this.txtResidentAddr.Location = new System.Drawing.Point(167, 424);
            this.txtResidentAddr.Name = "txtResidentAddr";
            this.txtResidentAddr.ReadOnly = true;
            this.txtResidentAddr.Size = new System.Drawing.Size(523, 21);
            this.txtResidentAddr.TabIndex = 42;
            this.txtResidentAddr.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(410, 313);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "缴费人员类别";
            // 
            // txtPsnStatus
            // 
            this.txtPsnStatus.Location = new System.Drawing.Point(167, 368);
            this.txtPsnStatus.Name = "txtPsnStatus";
            this.txtPsnStatus.ReadOnly = true;
            this.txtPsnStatus.Size = new System.Drawing.Size(187, 21);
            this.txtPsnStatus.TabIndex = 36;
            this.txtPsnStatus.Tag = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(80, 644);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 69;
            this.label11.Text = "定点医疗机构3";
            // 
            // txtFeePsnType
            // 
            this.txtFeePsnType.Location = new System.Drawing.Point(491, 309);
            this.txtFeePsnType.Name = "txtFeePsnType";
            this.txtFeePsnType.ReadOnly = true;
            this.txtFeePsnType.Size = new System.Drawing.Size(199, 21);
            this.txtFeePsnType.TabIndex = 30;
            this.txtFeePsnType.Tag = null;
            // 
            // txtHosp_3
            // 
            this.txtHosp_3.Location = new System.Drawing.Point(167, 640);
            this.txtHosp_3.Name = "txtHosp_3";
            this.txtHosp_3.ReadOnly = true;
            this.txtHosp_3.Size = new System.Drawing.Size(187, 21);
            this.txtHosp_3.TabIndex = 70;
            this.txtHosp_3.Tag = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(80, 620);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 65;
            this.label3.Text = "定点医疗机构1";
            // 
            // txtHosp_1
            // 
            this.txtHosp_1.Location = new System.Drawing.Point(166, 616);
            this.txtHosp_1.Name = "txtHosp_1";
            this.txtHosp_1.ReadOnly = true;
            this.txtHosp_1.Size = new System.Drawing.Size(187, 21);
            this.txtHosp_1.TabIndex = 66;
            this.txtHosp_1.Tag = null;
            // 
            // gbSSType
            // 
            this.gbSSType.Controls.Add(this.lblMedical);
            this.gbSSType.Controls.Add(this.lblBearing);
            this.gbSSType.Controls.Add(this.lblCompo);
            this.gbSSType.Controls.Add(this.lblUnemployment);
            this.gbSSType.Controls.Add(this.lblEndowment);
            this.gbSSType.Controls.Add(this.chkshengyu);
            this.gbSSType.Controls.Add(this.chkgongshang);
            this.gbSSType.Controls.Add(this.chkshiye);
            this.gbSSType.Controls.Add(this.chkMedical);
            this.gbSSType.Controls.Add(this.chkyanglao);
            this.gbSSType.Controls.Add(this.label10);
            this.gbSSType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSSType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbSSType.Location = new System.Drawing.Point(3, 3);
            this.gbSSType.Name = "gbSSType";
            this.gbSSType.Size = new System.Drawing.Size(706, 61);
            this.gbSSType.TabIndex = 0;
            this.gbSSType.TabStop = false;
            this.gbSSType.Text = "险种信息";
            // 
            // lblMedical
            // 
            this.lblMedical.AutoSize = true;
            this.lblMedical.Location = new System.Drawing.Point(229, 18);
            this.lblMedical.Name = "lblMedical";
            this.lblMedical.Size = new System.Drawing.Size(0, 12);
            this.lblMedical.TabIndex = 10;
            // 
            // lblBearing
            // 
            this.lblBearing.AutoSize = true;
            this.lblBearing.Location = new System.Drawing.Point(581, 41);
            this.lblBearing.Name = "lblBearing";
            this.lblBearing.Size = new System.Drawing.Size(0, 12);
            this.lblBearing.TabIndex = 8;
            this.lblBearing.Visible = false;
            // 
            // lblCompo
            // 
            this.lblCompo.AutoSize = true;
            this.lblCompo.Location = new System.Drawing.Point(581, 15);
            this.lblCompo.Name = "lblCompo";
            this.lblCompo.Size = new System.Drawing.Size(0, 12);
            this.lblCompo.TabIndex = 6;
            this.lblCompo.Visible = false;
            // 
            // lblUnemployment
            // 
            this.lblUnemployment.AutoSize = true;
            this.lblUnemployment.Location = new System.Drawing.Point(362, 18);
            this.lblUnemployment.Name = "lblUnemployment";
            this.lblUnemployment.Size = new System.Drawing.Size(0, 12);
            this.lblUnemployment.TabIndex = 4;
            this.lblUnemployment.Visible = false;
            // 
            // lblEndowment
            // 
            this.lblEndowment.AutoSize = true;
            this.lblEndowment.Location = new System.Drawing.Point(385, 41);
            this.lblEndowment.Name = "lblEndowment";
            this.lblEndowment.Size = new System.Drawing.Size(0, 12);
            this.lblEndowment.TabIndex = 2;
            this.lblEndowment.Visible = false;
            // 
            // chkshengyu
            // 
            this.chkshengyu.AutoSize = true;
            this.chkshengyu.Enabled = false;
            this.chkshengyu.Location = new System.Drawing.Point(509, 39);
            this.chkshengyu.Name = "chkshengyu";
            this.chkshengyu.Size = new System.Drawing.Size(72, 16);
            this.chkshengyu.TabIndex = 7;
            this.chkshengyu.Text = "生育保险";
            this.chkshengyu.UseVisualStyleBackColor = true;
            this.chkshengyu.Visible = false;
            // 
            // chkgongshang
            // 
            this.chkgongshang.AutoSize = true;
            this.chkgongshang.Enabled = false;
            this.chkgongshang.Location = new System.Drawing.Point(509, 14);
            this.chkgongshang.Name = "chkgongshang";
            this.chkgongshang.Size = new System.Drawing.Size(72, 16);
            this.chkgongshang.TabIndex = 5;
            this.chkgongshang.Text = "工伤保险";
            this.chkgongshang.UseVisualStyleBackColor = true;
            this.chkgongshang.Visible = false;
            // 
            // chkshiye
            // 
            this.chkshiye.AutoSize = true;
            this.chkshiye.Enabled = false;
            this.chkshiye.Location = new System.Drawing.Point(290, 17);
            this.chkshiye.Name = "chkshiye";
            this.chkshiye.Size = new System.Drawing.Size(72, 16);
            this.chkshiye.TabIndex = 3;
            this.chkshiye.Text = "失业保险";
            this.chkshiye.UseVisualStyleBackColor = true;
            this.chkshiye.Visible = false;
            // 
            // chkMedical
            // 
            this.chkMedical.AutoSize = true;
            this.chkMedical.Enabled = false;
            this.chkMedical.Location = new System.Drawing.Point(88, 17);
            this.chkMedical.Name = "chkMedical";
            this.chkMedical.Size = new System.Drawing.Size(96, 16);
            this.chkMedical.TabIndex = 9;
            this.chkMedical.Text = "基本医疗保险";
            this.chkMedical.UseVisualStyleBackColor = true;
            // 
            // chkyanglao
            // 
            this.chkyanglao.AutoSize = true;
            this.chkyanglao.Enabled = false;
            this.chkyanglao.Location = new System.Drawing.Point(290, 39);
            this.chkyanglao.Name = "chkyanglao";
            this.chkyanglao.Size = new System.Drawing.Size(96, 16);
            this.chkyanglao.TabIndex = 1;
            this.chkyanglao.Text = "基本养老保险";
            this.chkyanglao.UseVisualStyleBackColor = true;
            this.chkyanglao.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(23, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "参加险种：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSiXian
            // 
            this.tabPageSiXian.AutoScroll = true;
            this.tabPageSiXian.Controls.Add(this.dateHMEndDate);
            this.tabPageSiXian.Controls.Add(this.lblHMEndDate);
            this.tabPageSiXian.Controls.Add(this.dateHMStartDate);
            this.tabPageSiXian.Controls.Add(this.lblHMStartDate);
            this.tabPageSiXian.Controls.Add(this.chkHMFlag);
            this.tabPageSiXian.Controls.Add(this.label63);
            this.tabPageSiXian.Controls.Add(this.txtEmail);
            this.tabPageSiXian.Controls.Add(this.label62);
            this.tabPageSiXian.Controls.Add(this.txtGetBillMethod);
            this.tabPageSiXian.Controls.Add(this.txtDYBS);
            this.tabPageSiXian.Controls.Add(this.label55);
            this.tabPageSiXian.Controls.Add(this.label27);
            this.tabPageSiXian.Controls.Add(this.label22);
            this.tabPageSiXian.Controls.Add(this.label26);
            this.tabPageSiXian.Controls.Add(this.label20);
            this.tabPageSiXian.Controls.Add(this.txtHangDicapcertCode);
            this.tabPageSiXian.Controls.Add(this.txtListAddrZip);
            this.tabPageSiXian.Controls.Add(this.txtResidentEndTime);
            this.tabPageSiXian.Controls.Add(this.txtRegArdTime);
            this.tabPageSiXian.Controls.Add(this.label25);
            this.tabPageSiXian.Controls.Add(this.label21);
            this.tabPageSiXian.Controls.Add(this.label23);
            this.tabPageSiXian.Controls.Add(this.label52);
            this.tabPageSiXian.Controls.Add(this.label19);
            this.tabPageSiXian.Controls.Add(this.txtPsnSpecial);
            this.tabPageSiXian.Controls.Add(this.txtResidentCode);
            this.tabPageSiXian.Controls.Add(this.txtListAddr);
            this.tabPageSiXian.Controls.Add(this.txtBXH);
            this.tabPageSiXian.Controls.Add(this.txtBaseLev);
            this.tabPageSiXian.Location = new System.Drawing.Point(4, 22);
            this.tabPageSiXian.Name = "tabPageSiXian";
            this.tabPageSiXian.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSiXian.Size = new System.Drawing.Size(735, 415);
            this.tabPageSiXian.TabIndex = 1;
            this.tabPageSiXian.Text = "三险专有信息";
            this.tabPageSiXian.UseVisualStyleBackColor = true;
            // 
            // dateHMEndDate
            // 
            this.dateHMEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.dateHMEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.dateHMEndDate.Calendar.ClearText = "&Clear";
            this.dateHMEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateHMEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.dateHMEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.dateHMEndDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.dateHMEndDate.Calendar.TodayText = "&Today";
            this.dateHMEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.dateHMEndDate.CustomFormat = "yyyy-MM";
            this.dateHMEndDate.EmptyAsNull = true;
            this.dateHMEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dateHMEndDate.Location = new System.Drawing.Point(196, 326);
            this.dateHMEndDate.Name = "dateHMEndDate";
            this.dateHMEndDate.ReadOnly = true;
            this.dateHMEndDate.Size = new System.Drawing.Size(123, 21);
            this.dateHMEndDate.TabIndex = 24;
            this.dateHMEndDate.Tag = null;
            this.dateHMEndDate.UserCultureOverride = false;
            this.dateHMEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblHMEndDate
            // 
            this.lblHMEndDate.AutoSize = true;
            this.lblHMEndDate.Location = new System.Drawing.Point(101, 329);
            this.lblHMEndDate.Name = "lblHMEndDate";
            this.lblHMEndDate.Size = new System.Drawing.Size(89, 12);
            this.lblHMEndDate.TabIndex = 23;
            this.lblHMEndDate.Text = "免除缴费止日期";
            // 
            // dateHMStartDate
            // 
            this.dateHMStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.dateHMStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.dateHMStartDate.Calendar.ClearText = "&Clear";
            this.dateHMStartDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateHMStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.dateHMStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.dateHMStartDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.dateHMStartDate.Calendar.TodayText = "&Today";
            this.dateHMStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.dateHMStartDate.CustomFormat = "yyyy-MM";
            this.dateHMStartDate.EmptyAsNull = true;
            this.dateHMStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dateHMStartDate.Location = new System.Drawing.Point(196, 299);
            this.dateHMStartDate.Name = "dateHMStartDate";
            this.dateHMStartDate.ReadOnly = true;
            this.dateHMStartDate.Size = new System.Drawing.Size(123, 21);
            this.dateHMStartDate.TabIndex = 22;
            this.dateHMStartDate.Tag = null;
            this.dateHMStartDate.UserCultureOverride = false;
            this.dateHMStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblHMStartDate
            // 
            this.lblHMStartDate.AutoSize = true;
            this.lblHMStartDate.Location = new System.Drawing.Point(101, 302);
            this.lblHMStartDate.Name = "lblHMStartDate";
            this.lblHMStartDate.Size = new System.Drawing.Size(89, 12);
            this.lblHMStartDate.TabIndex = 21;
            this.lblHMStartDate.Text = "免除缴费起日期";
            // 
            // chkHMFlag
            // 
            this.chkHMFlag.AutoSize = true;
            this.chkHMFlag.Checked = true;
            this.chkHMFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHMFlag.Enabled = false;
            this.chkHMFlag.Location = new System.Drawing.Point(196, 277);
            this.chkHMFlag.Name = "chkHMFlag";
            this.chkHMFlag.Size = new System.Drawing.Size(120, 16);
            this.chkHMFlag.TabIndex = 20;
            this.chkHMFlag.Tag = "1";
            this.chkHMFlag.Text = "是否提供互免材料";
            this.chkHMFlag.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(137, 146);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(53, 12);
            this.label63.TabIndex = 10;
            this.label63.Text = "电子邮件";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEmail.Location = new System.Drawing.Point(196, 142);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(375, 21);
            this.txtEmail.TabIndex = 11;
            this.txtEmail.Tag = null;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(101, 67);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(89, 12);
            this.label62.TabIndex = 4;
            this.label62.Text = "获取对账单方式";
            // 
            // txtGetBillMethod
            // 
            this.txtGetBillMethod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtGetBillMethod.Location = new System.Drawing.Point(196, 63);
            this.txtGetBillMethod.Name = "txtGetBillMethod";
            this.txtGetBillMethod.ReadOnly = true;
            this.txtGetBillMethod.Size = new System.Drawing.Size(375, 21);
            this.txtGetBillMethod.TabIndex = 5;
            this.txtGetBillMethod.Tag = null;
            // 
            // txtDYBS
            // 
            this.txtDYBS.Location = new System.Drawing.Point(196, 378);
            this.txtDYBS.Name = "txtDYBS";
            this.txtDYBS.ReadOnly = true;
            this.txtDYBS.Size = new System.Drawing.Size(375, 21);
            this.txtDYBS.TabIndex = 28;
            this.txtDYBS.Tag = null;
            this.txtDYBS.Visible = false;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label55.Location = new System.Drawing.Point(65, 382);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(125, 12);
            this.label55.TabIndex = 27;
            this.label55.Text = "社会保险待遇人员标识";
            this.label55.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(125, 173);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 12;
            this.label27.Text = "残疾证编码";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(65, 119);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(125, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "选择邮寄地址邮政编码";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(113, 227);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 16;
            this.label26.Text = "有效截止日期";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(65, 357);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(125, 12);
            this.label20.TabIndex = 25;
            this.label20.Text = "养老保险视同缴费年限";
            this.label20.Visible = false;
            // 
            // txtHangDicapcertCode
            // 
            this.txtHangDicapcertCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtHangDicapcertCode.Location = new System.Drawing.Point(196, 169);
            this.txtHangDicapcertCode.Name = "txtHangDicapcertCode";
            this.txtHangDicapcertCode.ReadOnly = true;
            this.txtHangDicapcertCode.Size = new System.Drawing.Size(375, 21);
            this.txtHangDicapcertCode.TabIndex = 13;
            this.txtHangDicapcertCode.Tag = null;
            // 
            // txtListAddrZip
            // 
            this.txtListAddrZip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtListAddrZip.Location = new System.Drawing.Point(196, 115);
            this.txtListAddrZip.Name = "txtListAddrZip";
            this.txtListAddrZip.ReadOnly = true;
            this.txtListAddrZip.Size = new System.Drawing.Size(375, 21);
            this.txtListAddrZip.TabIndex = 9;
            this.txtListAddrZip.Tag = null;
            // 
            // txtResidentEndTime
            // 
            this.txtResidentEndTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtResidentEndTime.Location = new System.Drawing.Point(196, 223);
            this.txtResidentEndTime.Name = "txtResidentEndTime";
            this.txtResidentEndTime.ReadOnly = true;
            this.txtResidentEndTime.Size = new System.Drawing.Size(375, 21);
            this.txtResidentEndTime.TabIndex = 17;
            this.txtResidentEndTime.Tag = null;
            // 
            // txtRegArdTime
            // 
            this.txtRegArdTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRegArdTime.Location = new System.Drawing.Point(196, 353);
            this.txtRegArdTime.Name = "txtRegArdTime";
            this.txtRegArdTime.ReadOnly = true;
            this.txtRegArdTime.Size = new System.Drawing.Size(375, 21);
            this.txtRegArdTime.TabIndex = 26;
            this.txtRegArdTime.Tag = null;
            this.txtRegArdTime.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(137, 254);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "特殊标识";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(29, 93);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(161, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "选择邮寄社会保险对账单地址";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(65, 200);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(125, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "北京市工作居住证编码";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(137, 15);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 12);
            this.label52.TabIndex = 0;
            this.label52.Text = "电脑序号";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(113, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "申报缴费基数";
            // 
            // txtPsnSpecial
            // 
            this.txtPsnSpecial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPsnSpecial.Location = new System.Drawing.Point(196, 250);
            this.txtPsnSpecial.Name = "txtPsnSpecial";
            this.txtPsnSpecial.ReadOnly = true;
            this.txtPsnSpecial.Size = new System.Drawing.Size(375, 21);
            this.txtPsnSpecial.TabIndex = 19;
            this.txtPsnSpecial.Tag = null;
            // 
            // txtResidentCode
            // 
            this.txtResidentCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtResidentCode.Location = new System.Drawing.Point(196, 196);
            this.txtResidentCode.Name = "txtResidentCode";
            this.txtResidentCode.ReadOnly = true;
            this.txtResidentCode.Size = new System.Drawing.Size(375, 21);
            this.txtResidentCode.TabIndex = 15;
            this.txtResidentCode.Tag = null;
            // 
            // txtListAddr
            // 
            this.txtListAddr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtListAddr.Location = new System.Drawing.Point(196, 89);
            this.txtListAddr.Name = "txtListAddr";
            this.txtListAddr.ReadOnly = true;
            this.txtListAddr.Size = new System.Drawing.Size(375, 21);
            this.txtListAddr.TabIndex = 7;
            this.txtListAddr.Tag = null;
            // 
            // txtBXH
            // 
            this.txtBXH.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBXH.Location = new System.Drawing.Point(196, 11);
            this.txtBXH.Name = "txtBXH";
            this.txtBXH.ReadOnly = true;
            this.txtBXH.Size = new System.Drawing.Size(375, 21);
            this.txtBXH.TabIndex = 1;
            this.txtBXH.Tag = null;
            // 
            // txtBaseLev
            // 
            this.txtBaseLev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBaseLev.Location = new System.Drawing.Point(196, 38);
            this.txtBaseLev.Name = "txtBaseLev";
            this.txtBaseLev.ReadOnly = true;
            this.txtBaseLev.Size = new System.Drawing.Size(375, 21);
            this.txtBaseLev.TabIndex = 3;
            this.txtBaseLev.Tag = null;
            // 
            // tabPagePersonOffi
            // 
            this.tabPagePersonOffi.Controls.Add(this.cboPsnOffiFeeType);
            this.tabPagePersonOffi.Controls.Add(this.label61);
            this.tabPagePersonOffi.Controls.Add(this.cboOffiFlag);
            this.tabPagePersonOffi.Controls.Add(this.label66);
            this.tabPagePersonOffi.Location = new System.Drawing.Point(4, 22);
            this.tabPagePersonOffi.Name = "tabPagePersonOffi";
            this.tabPagePersonOffi.Size = new System.Drawing.Size(735, 415);
            this.tabPagePersonOffi.TabIndex = 5;
            this.tabPagePersonOffi.Text = "公费医疗补充医疗保险个人信息";
            this.tabPagePersonOffi.UseVisualStyleBackColor = true;
            // 
            // cboPsnOffiFeeType
            // 
            this.cboPsnOffiFeeType.AddItemSeparator = ';';
            this.cboPsnOffiFeeType.Caption = "";
            this.cboPsnOffiFeeType.CaptionHeight = 17;
            this.cboPsnOffiFeeType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPsnOffiFeeType.ColumnCaptionHeight = 18;
            this.cboPsnOffiFeeType.ColumnFooterHeight = 18;
            this.cboPsnOffiFeeType.ColumnHeaders = false;
            this.cboPsnOffiFeeType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboPsnOffiFeeType.ContentHeight = 16;
            this.cboPsnOffiFeeType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPsnOffiFeeType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPsnOffiFeeType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPsnOffiFeeType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPsnOffiFeeType.EditorHeight = 16;
            this.cboPsnOffiFeeType.ExtendRightColumn = true;
            this.cboPsnOffiFeeType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPsnOffiFeeType.Images"))));
            this.cboPsnOffiFeeType.ItemHeight = 15;
            this.cboPsnOffiFeeType.Location = new System.Drawing.Point(248, 62);
            this.cboPsnOffiFeeType.MatchEntryTimeout = 2000L;
            this.cboPsnOffiFeeType.MaxDropDownItems = 5;
            this.cboPsnOffiFeeType.MaxLength = 32767;
            this.cboPsnOffiFeeType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPsnOffiFeeType.Name = "cboPsnOffiFeeType";
            this.cboPsnOffiFeeType.ReadOnly = true;
            this.cboPsnOffiFeeType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPsnOffiFeeType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPsnOffiFeeType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPsnOffiFeeType.Size = new System.Drawing.Size(359, 22);
            this.cboPsnOffiFeeType.TabIndex = 33;
            this.cboPsnOffiFeeType.PropBag = resources.GetString("cboPsnOffiFeeType.PropBag");
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label61.Location = new System.Drawing.Point(45, 66);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(197, 12);
            this.label61.TabIndex = 32;
            this.label61.Text = "公费医疗补充医疗保险补助缴费方式";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOffiFlag
            // 
            this.cboOffiFlag.AddItemSeparator = ';';
            this.cboOffiFlag.Caption = "";
            this.cboOffiFlag.CaptionHeight = 17;
            this.cboOffiFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOffiFlag.ColumnCaptionHeight = 18;
            this.cboOffiFlag.ColumnFooterHeight = 18;
            this.cboOffiFlag.ColumnHeaders = false;
            this.cboOffiFlag.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboOffiFlag.ContentHeight = 16;
            this.cboOffiFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOffiFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOffiFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOffiFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOffiFlag.EditorHeight = 16;
            this.cboOffiFlag.Enabled = false;
            this.cboOffiFlag.ExtendRightColumn = true;
            this.cboOffiFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOffiFlag.Images"))));
            this.cboOffiFlag.ItemHeight = 15;
            this.cboOffiFlag.Location = new System.Drawing.Point(248, 34);
            this.cboOffiFlag.MatchEntryTimeout = 2000L;
            this.cboOffiFlag.MaxDropDownItems = 5;
            this.cboOffiFlag.MaxLength = 32767;
            this.cboOffiFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOffiFlag.Name = "cboOffiFlag";
            this.cboOffiFlag.ReadOnly = true;
            this.cboOffiFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOffiFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOffiFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOffiFlag.Size = new System.Drawing.Size(359, 22);
            this.cboOffiFlag.TabIndex = 31;
            this.cboOffiFlag.PropBag = resources.GetString("cboOffiFlag.PropBag");
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label66.Location = new System.Drawing.Point(69, 38);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(173, 12);
            this.label66.TabIndex = 30;
            this.label66.Text = "公费医疗补充医疗保险补助标识";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageYiLiao
            // 
            this.tabPageYiLiao.AutoScroll = true;
            this.tabPageYiLiao.Controls.Add(this.txtPreviousIdentityEndDate);
            this.tabPageYiLiao.Controls.Add(this.txtContinueTime);
            this.tabPageYiLiao.Controls.Add(this.txtEnjoyBeginTime);
            this.tabPageYiLiao.Controls.Add(this.txtJoblessType);
            this.tabPageYiLiao.Controls.Add(this.label57);
            this.tabPageYiLiao.Controls.Add(this.label56);
            this.tabPageYiLiao.Controls.Add(this.label58);
            this.tabPageYiLiao.Controls.Add(this.label59);
            this.tabPageYiLiao.Controls.Add(this.label60);
            this.tabPageYiLiao.Controls.Add(this.label67);
            this.tabPageYiLiao.Controls.Add(this.label69);
            this.tabPageYiLiao.Controls.Add(this.label34);
            this.tabPageYiLiao.Controls.Add(this.label47);
            this.tabPageYiLiao.Controls.Add(this.label70);
            this.tabPageYiLiao.Controls.Add(this.label71);
            this.tabPageYiLiao.Controls.Add(this.label72);
            this.tabPageYiLiao.Controls.Add(this.txtRetireDate);
            this.tabPageYiLiao.Controls.Add(this.txtRealCorpName);
            this.tabPageYiLiao.Controls.Add(this.txtRetireType);
            this.tabPageYiLiao.Controls.Add(this.txtConfDate);
            this.tabPageYiLiao.Controls.Add(this.txtSocialized_Street);
            this.tabPageYiLiao.Controls.Add(this.txtMarriage);
            this.tabPageYiLiao.Controls.Add(this.txtSpecDisease);
            this.tabPageYiLiao.Controls.Add(this.txtMedPsnType);
            this.tabPageYiLiao.Location = new System.Drawing.Point(4, 22);
            this.tabPageYiLiao.Name = "tabPageYiLiao";
            this.tabPageYiLiao.Size = new System.Drawing.Size(735, 415);
            this.tabPageYiLiao.TabIndex = 2;
            this.tabPageYiLiao.Text = "医疗专有信息";
            this.tabPageYiLiao.UseVisualStyleBackColor = true;
            // 
            // txtPreviousIdentityEndDate
            // 
            this.txtPreviousIdentityEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPreviousIdentityEndDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPreviousIdentityEndDate.Location = new System.Drawing.Point(171, 294);
            this.txtPreviousIdentityEndDate.Name = "txtPreviousIdentityEndDate";
            this.txtPreviousIdentityEndDate.ReadOnly = true;
            this.txtPreviousIdentityEndDate.Size = new System.Drawing.Size(399, 21);
            this.txtPreviousIdentityEndDate.TabIndex = 280;
            this.txtPreviousIdentityEndDate.TabStop = false;
            this.txtPreviousIdentityEndDate.Tag = null;
            // 
            // txtContinueTime
            // 
            this.txtContinueTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtContinueTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtContinueTime.Location = new System.Drawing.Point(171, 270);
            this.txtContinueTime.Name = "txtContinueTime";
            this.txtContinueTime.ReadOnly = true;
            this.txtContinueTime.Size = new System.Drawing.Size(399, 21);
            this.txtContinueTime.TabIndex = 279;
            this.txtContinueTime.TabStop = false;
            this.txtContinueTime.Tag = null;
            // 
            // txtEnjoyBeginTime
            // 
            this.txtEnjoyBeginTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEnjoyBeginTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEnjoyBeginTime.Location = new System.Drawing.Point(170, 246);
            this.txtEnjoyBeginTime.Name = "txtEnjoyBeginTime";
            this.txtEnjoyBeginTime.ReadOnly = true;
            this.txtEnjoyBeginTime.Size = new System.Drawing.Size(399, 21);
            this.txtEnjoyBeginTime.TabIndex = 278;
            this.txtEnjoyBeginTime.TabStop = false;
            this.txtEnjoyBeginTime.Tag = null;
            // 
            // txtJoblessType
            // 
            this.txtJoblessType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtJoblessType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJoblessType.Location = new System.Drawing.Point(170, 222);
            this.txtJoblessType.Name = "txtJoblessType";
            this.txtJoblessType.ReadOnly = true;
            this.txtJoblessType.Size = new System.Drawing.Size(399, 21);
            this.txtJoblessType.TabIndex = 277;
            this.txtJoblessType.TabStop = false;
            this.txtJoblessType.Tag = null;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(50, 296);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(113, 12);
            this.label57.TabIndex = 276;
            this.label57.Text = "失业前身份终止日期";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(86, 272);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(77, 12);
            this.label56.TabIndex = 275;
            this.label56.Text = "待遇续领日期";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(86, 248);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(77, 12);
            this.label58.TabIndex = 274;
            this.label58.Text = "享受开始年月";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(50, 223);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(113, 12);
            this.label59.TabIndex = 273;
            this.label59.Text = "享受失业保险金类别";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label60.Location = new System.Drawing.Point(99, 11);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(65, 12);
            this.label60.TabIndex = 0;
            this.label60.Text = "离退休日期";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label67.Location = new System.Drawing.Point(75, 38);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(89, 12);
            this.label67.TabIndex = 2;
            this.label67.Text = "离退休人员类别";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label69.Location = new System.Drawing.Point(51, 92);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(113, 12);
            this.label69.TabIndex = 6;
            this.label69.Text = "农转工补缴单位名称";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label34.Location = new System.Drawing.Point(87, 200);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 12;
            this.label34.Text = "手工报销街道";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label47.Location = new System.Drawing.Point(111, 173);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 12;
            this.label47.Text = "婚姻状况";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label70.Location = new System.Drawing.Point(75, 146);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(89, 12);
            this.label70.TabIndex = 10;
            this.label70.Text = "是否患有特殊病";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label71.Location = new System.Drawing.Point(63, 119);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(101, 12);
            this.label71.TabIndex = 8;
            this.label71.Text = "依法批准征地日期";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label72.Location = new System.Drawing.Point(63, 65);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(101, 12);
            this.label72.TabIndex = 4;
            this.label72.Text = "医疗参保人员类别";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRetireDate
            // 
            this.txtRetireDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRetireDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRetireDate.Location = new System.Drawing.Point(170, 8);
            this.txtRetireDate.Name = "txtRetireDate";
            this.txtRetireDate.ReadOnly = true;
            this.txtRetireDate.Size = new System.Drawing.Size(399, 21);
            this.txtRetireDate.TabIndex = 1;
            this.txtRetireDate.TabStop = false;
            this.txtRetireDate.Tag = null;
            // 
            // txtRealCorpName
            // 
            this.txtRealCorpName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRealCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRealCorpName.Location = new System.Drawing.Point(170, 89);
            this.txtRealCorpName.Name = "txtRealCorpName";
            this.txtRealCorpName.ReadOnly = true;
            this.txtRealCorpName.Size = new System.Drawing.Size(399, 21);
            this.txtRealCorpName.TabIndex = 7;
            this.txtRealCorpName.TabStop = false;
            this.txtRealCorpName.Tag = null;
            // 
            // txtRetireType
            // 
            this.txtRetireType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRetireType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRetireType.Location = new System.Drawing.Point(170, 35);
            this.txtRetireType.Name = "txtRetireType";
            this.txtRetireType.ReadOnly = true;
            this.txtRetireType.Size = new System.Drawing.Size(399, 21);
            this.txtRetireType.TabIndex = 3;
            this.txtRetireType.TabStop = false;
            this.txtRetireType.Tag = null;
            // 
            // txtConfDate
            // 
            this.txtConfDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtConfDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConfDate.Location = new System.Drawing.Point(170, 116);
            this.txtConfDate.Name = "txtConfDate";
            this.txtConfDate.ReadOnly = true;
            this.txtConfDate.Size = new System.Drawing.Size(399, 21);
            this.txtConfDate.TabIndex = 9;
            this.txtConfDate.TabStop = false;
            this.txtConfDate.Tag = null;
            // 
            // txtSocialized_Street
            // 
            this.txtSocialized_Street.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSocialized_Street.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSocialized_Street.Location = new System.Drawing.Point(170, 197);
            this.txtSocialized_Street.Name = "txtSocialized_Street";
            this.txtSocialized_Street.ReadOnly = true;
            this.txtSocialized_Street.Size = new System.Drawing.Size(399, 21);
            this.txtSocialized_Street.TabIndex = 13;
            this.txtSocialized_Street.TabStop = false;
            this.txtSocialized_Street.Tag = null;
            // 
            // txtMarriage
            // 
            this.txtMarriage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMarriage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMarriage.Location = new System.Drawing.Point(170, 170);
            this.txtMarriage.Name = "txtMarriage";
            this.txtMarriage.ReadOnly = true;
            this.txtMarriage.Size = new System.Drawing.Size(399, 21);
            this.txtMarriage.TabIndex = 13;
            this.txtMarriage.TabStop = false;
            this.txtMarriage.Tag = null;
            // 
            // txtSpecDisease
            // 
            this.txtSpecDisease.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSpecDisease.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpecDisease.Location = new System.Drawing.Point(170, 143);
            this.txtSpecDisease.Name = "txtSpecDisease";
            this.txtSpecDisease.ReadOnly = true;
            this.txtSpecDisease.Size = new System.Drawing.Size(399, 21);
            this.txtSpecDisease.TabIndex = 11;
            this.txtSpecDisease.TabStop = false;
            this.txtSpecDisease.Tag = null;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMedPsnType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMedPsnType.Location = new System.Drawing.Point(170, 62);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(399, 21);
            this.txtMedPsnType.TabIndex = 5;
            this.txtMedPsnType.TabStop = false;
            this.txtMedPsnType.Tag = null;
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.Controls.Add(this.splitContainer2);
            this.tabPageHistory.Location = new System.Drawing.Point(4, 22);
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.Size = new System.Drawing.Size(735, 415);
            this.tabPageHistory.TabIndex = 3;
            this.tabPageHistory.Text = "修改历史";
            this.tabPageHistory.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer2.Size = new System.Drawing.Size(735, 415);
            this.splitContainer2.SplitterDistance = 142;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gridPsnChgList);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(735, 142);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "变更记录列表";
            // 
            // gridPsnChgList
            // 
            this.gridPsnChgList.ColumnInfo = resources.GetString("gridPsnChgList.ColumnInfo");
            this.gridPsnChgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPsnChgList.Location = new System.Drawing.Point(3, 17);
            this.gridPsnChgList.Name = "gridPsnChgList";
            this.gridPsnChgList.Rows.Count = 11;
            this.gridPsnChgList.Rows.DefaultSize = 18;
            this.gridPsnChgList.Size = new System.Drawing.Size(729, 122);
            this.gridPsnChgList.TabIndex = 0;
            this.gridPsnChgList.SelChange += new System.EventHandler(this.gridPsnChgList_SelChange);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.gridPsnChgDetail);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(729, 263);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "变更明细列表";
            // 
            // gridPsnChgDetail
            // 
            this.gridPsnChgDetail.ColumnInfo = resources.GetString("gridPsnChgDetail.ColumnInfo");
            this.gridPsnChgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPsnChgDetail.Location = new System.Drawing.Point(3, 17);
            this.gridPsnChgDetail.Name = "gridPsnChgDetail";
            this.gridPsnChgDetail.Rows.Count = 11;
            this.gridPsnChgDetail.Rows.DefaultSize = 18;
            this.gridPsnChgDetail.Size = new System.Drawing.Size(723, 243);
            this.gridPsnChgDetail.TabIndex = 0;
            // 
            // tabSalary
            // 
            this.tabSalary.Controls.Add(this.groupBox5);
            this.tabSalary.Location = new System.Drawing.Point(4, 22);
            this.tabSalary.Name = "tabSalary";
            this.tabSalary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSalary.Size = new System.Drawing.Size(735, 415);
            this.tabSalary.TabIndex = 4;
            this.tabSalary.Text = "工资记录";
            this.tabSalary.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.gridSalary);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(729, 409);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "工资记录列表";
            // 
            // gridSalary
            // 
            this.gridSalary.ColumnInfo = resources.GetString("gridSalary.ColumnInfo");
            this.gridSalary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSalary.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridSalary.Location = new System.Drawing.Point(3, 17);
            this.gridSalary.Name = "gridSalary";
            this.gridSalary.Rows.Count = 13;
            this.gridSalary.Rows.DefaultSize = 18;
            this.gridSalary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridSalary.Size = new System.Drawing.Size(723, 389);
            this.gridSalary.TabIndex = 0;
            // 
            // tabContract
            // 
            this.tabContract.Controls.Add(this.groupBox6);
            this.tabContract.Location = new System.Drawing.Point(4, 22);
            this.tabContract.Name = "tabContract";
            this.tabContract.Padding = new System.Windows.Forms.Padding(3);
            this.tabContract.Size = new System.Drawing.Size(735, 415);
            this.tabContract.TabIndex = 6;
            this.tabContract.Text = "劳动合同备案";
            this.tabContract.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.grdPsnContractList);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(729, 409);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "劳动合同备案信息";
            // 
            // grdPsnContractList
            // 
            this.grdPsnContractList.ColumnInfo = resources.GetString("grdPsnContractList.ColumnInfo");
            this.grdPsnContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnContractList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdPsnContractList.Location = new System.Drawing.Point(3, 17);
            this.grdPsnContractList.Name = "grdPsnContractList";
            this.grdPsnContractList.Rows.Count = 20;
            this.grdPsnContractList.Rows.DefaultSize = 18;
            this.grdPsnContractList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPsnContractList.Size = new System.Drawing.Size(723, 389);
            this.grdPsnContractList.TabIndex = 11;
            // 
            // QueryPsnInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(938, 630);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "QueryPsnInfoForm";
            this.Text = "综合查询——个人基本信息";
            this.Load += new System.EventHandler(this.QueryPsnInfoForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryPsnInfoForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFreePsnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnList)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.tabDetail.ResumeLayout(false);
            this.tabPageZennoMex.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWJZJLX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWJJLZHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWJZJHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZJHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtzjlx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResident)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkmanTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnDeleFeeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCELLPHONE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeLastTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeputyBankAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeFirstTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeputyBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnDeleFeeAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeputyBankName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeePsnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHosp_1)).EndInit();
            this.gbSSType.ResumeLayout(false);
            this.gbSSType.PerformLayout();
            this.tabPageSiXian.ResumeLayout(false);
            this.tabPageSiXian.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGetBillMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDYBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHangDicapcertCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListAddrZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegArdTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnSpecial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBXH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseLev)).EndInit();
            this.tabPagePersonOffi.ResumeLayout(false);
            this.tabPagePersonOffi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnOffiFeeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiFlag)).EndInit();
            this.tabPageYiLiao.ResumeLayout(false);
            this.tabPageYiLiao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreviousIdentityEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContinueTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnjoyBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJoblessType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSocialized_Street)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarriage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpecDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMedPsnType)).EndInit();
            this.tabPageHistory.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnChgList)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnChgDetail)).EndInit();
            this.tabSalary.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSalary)).EndInit();
            this.tabContract.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnContractList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
