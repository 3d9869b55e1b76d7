/*
 * Handles the entry form for late social-insurance payments. On load it fills the operator's
 * corporations, the person-type and reason dictionaries and the year grid. Picking a corporation
 * shows its license date. Leaving the ID-card box looks up the person and sets sOut_PostPay.
 * CheckDataLogic validates the entry in a fixed order, stops at the first failure and hands the
 * rest to CheckFeeInfoLogic. ComputeFeeBase fills the fee base of each checked insurance type, and
 * the Clear methods blank single types.
 */
namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using C1.C1Excel;
    using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
    using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
    using Zalvovik.PelmeRia.DataCollection.Common;
    using Zalvovik.PelmeRia.DataCollection.Facade;
    using C1.Win.C1Preview;

    public partial class ManageLateFeeDataForm : Form
    {
        /// <summary>
        /// Signature for a method that reports an error message against the control it belongs to;
        /// the control argument is the one the message describes.
        /// </summary>
        private delegate void ErrInfoMethond(Control sender, string errMsg);

        /// <summary>
        /// Shared by every lookup in this part; it is also passed into CheckFeeBase, so the fee
        /// base computation queries through the same facade.
        /// </summary>
        private LateFeeFacade lateFeeFacade = new LateFeeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Loaded once in the Load handler with three dictionary tables; only D_FEEPSNTYPE and
        /// D_PSNFEEREASON are bound to combos here.
        /// </summary>
        private DataSet dsSstype;               // 险种字典
        /// <summary>
        /// Holds a string flag, not a bool. txtIDCard_Leave resets it to "0" and overwrites it only
        /// when the person row has a non-null OUT_POSTPAY.
        /// </summary>
        private string sOut_PostPay = "0";      // 外埠延期缴费人员标志（1：是）

        public ManageLateFeeDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 补缴单位编号
        /// </summary>
        public string CorpSN
        {
            // Yields an empty string, never null, when nothing is selected or the value is null,
            // so callers test it with IsNullOrEmpty.
            get { return cboCorp.SelectedIndex > -1 && cboCorp.SelectedValue != null ? cboCorp.SelectedValue.ToString() : string.Empty; }
        }

        #region 窗体加载
        private void ManageLateFeeDataForm_Load(object sender, EventArgs e)
        {
            // Fills cboCorp with the operator's corporations, showing Name and using CorpSN as the
            // value that the CorpSN property reads.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
            // Fetches all three dictionaries in one call; the names are comma separated and each
            // comes back as a table of that name, which the next lines index by.
            dsSstype = lateFeeFacade.GetDictionaryExtension("D_SSTYPE,D_FEEPSNTYPE,D_PSNFEEREASON");
            ControlCommon.BindingDataTableToComboBox(dsSstype.Tables["D_FEEPSNTYPE"], cboFeePsnType);
            ControlCommon.BindingDataTableToComboBox(dsSstype.Tables["D_PSNFEEREASON"], cboBJYY);
            // Clearing both selections makes CheckDataLogic and ComputeFeeBase see SelectedIndex
            // -1 until the user chooses, so a reason must be picked explicitly.
            cboFeePsnType.SelectedIndex = -1;
            cboBJYY.SelectedIndex = -1;
            grdFeeYears.DataSource = lateFeeFacade.GetBizYearSet();
            grdFeeYears.AutoSizeCols();
            // The birth-insurance box starts disabled; ComputeFeeBase fills the birth base only
            // while it is checked.
            chkShengYu.Enabled = false;
            SetControlStateByFeeReason(false);
        }
        #endregion

        #region 单位、人员信息
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Cleared before the early return, so switching to no corporation, or to one without a
            // license date, never leaves the previous corporation's date showing.
            txtINCOLICENSEDATE.Value = null;
            if (string.IsNullOrEmpty(CorpSN))
            {
                return;
            }
            DataSet dsCorp = lateFeeFacade.GetCorpAndSSInfoByCorpSN(CorpSN);
            if (dsCorp.Tables["CORPINFO"].Rows.Count > 0 && dsCorp.Tables["CORPINFO"].Columns.Contains("INCOLICENSEDATE"))
            {
                object incoDate = dsCorp.Tables["CORPINFO"].Rows[0]["INCOLICENSEDATE"];
                txtINCOLICENSEDATE.Value = incoDate == DBNull.Value ? null : DataConvert.GetDisplayDatetimeEx(incoDate.ToString());
            }
        }

        /// <summary>
        /// 录入身份证号后带出该单位下人员的姓名、参加工作日期及外埠延期缴费标志
        /// </summary>
        private void txtIDCard_Leave(object sender, EventArgs e)
        {
            // Reset first so every early return (no corporation, blank ID, no matching person)
            // leaves the flag at "0" rather than the previous person's value.
            sOut_PostPay = "0";
            if (string.IsNullOrEmpty(CorpSN) || string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                return;
            }
            DataSet dsPsn = lateFeeFacade.GetPersonInfo(CorpSN, txtIDCard.Text.Trim(), AppVersionInfo.App_info);
            // When no person is found, the name and work-date fields keep whatever they held
            // before; only the flag was reset.
            if (dsPsn.Tables.Count == 0 || dsPsn.Tables[0].Rows.Count == 0)
            {
                return;
            }
            DataRow psn = dsPsn.Tables[0].Rows[0];
            if (psn.Table.Columns.Contains("PSNNAME"))
            {
                txtName.Value = psn["PSNNAME"].ToString();
            }
            // The work date is written only for a non-null, non-empty value; otherwise
            // cdateWorkDate keeps its prior content.
            if (psn.Table.Columns.Contains("WORKDATE") && psn["WORKDATE"] != DBNull.Value && psn["WORKDATE"].ToString() != string.Empty)
            {
                cdateWorkDate.Value = DataConvert.GetDisplayDatetimeEx(psn["WORKDATE"].ToString());
            }
            if (psn.Table.Columns.Contains("OUT_POSTPAY") && psn["OUT_POSTPAY"] != DBNull.Value)
            {
                sOut_PostPay = psn["OUT_POSTPAY"].ToString();
            }
        }
        #endregion

        #region 逻辑校验
        /// <summary>
        /// 校验补缴单位、人员及补缴原因，再校验补缴费款信息
        /// </summary>
        private bool CheckDataLogic(ErrInfoMethond errInfoMethod)
        {
            // Checks run in this order: corporation, ID present, 18 characters, ID verification,
            // name, reason, audit number, then the fee checks. The first failure is reported
            // through errInfoMethod and returns false; DealErrInfo matches that signature.
            // Example: a 15-character ID stops at the length check, and its message is shown
            // against txtIDCard.
            if (string.IsNullOrEmpty(CorpSN))
            {
                errInfoMethod(cboCorp, "请选择并查询单位信息！");
                return false;
            }
            string idcard = txtIDCard.Text.Trim();
            if (string.IsNullOrEmpty(idcard))
            {
                errInfoMethod(txtIDCard, "请录入身份证号！");
                return false;
            }
            if (idcard.Length != 18)
            {
                errInfoMethod(txtIDCard, "系统目前只接受18位公民身份号码，请重新录入！");
                return false;
            }
            string sBirth = string.Empty, sErr = string.Empty;
            // Foreign ID numbers skip VerifyIdCardNo. For others, a failed verification reports
            // the sErr text it returns.
            if (!DataVerify.IsForeignIdCard(idcard) && !DataVerify.VerifyIdCardNo(idcard, out sBirth, out sErr))
            {
                errInfoMethod(txtIDCard, sErr);
                return false;
            }
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                errInfoMethod(txtName, "请录入姓名！");
                return false;
            }
            if (cboBJYY.SelectedIndex <= -1)
            {
                errInfoMethod(cboBJYY, "补缴原因不能为空！");
                return false;
            }
            // The preceding check guarantees a selection, so SelectedValue is read only when a
            // reason is chosen. The audit number is required only for reasons IsZXSJFeeReason
            // accepts.
            if (IsZXSJFeeReason(cboBJYY.SelectedValue.ToString()) && string.IsNullOrEmpty(txtSpecialAuditID.Text.Trim()))
            {
                errInfoMethod(txtSpecialAuditID, "请录入专项审计编号！");
                return false;
            }
            // True therefore means both the person checks here and the fee checks passed.
            return CheckFeeInfoLogic(errInfoMethod);
        }

        // 定位出错的控件并弹出错误提示
        private void DealErrInfo(Control c, string errMsg)
        {
            // Focuses the offending control before the modal message. A C1Combo has its choice
            // cleared, and text boxes get their text selected so typing replaces it.
            c.Focus();
            if (c is C1.Win.C1List.C1Combo)
            {
                ControlCommon.ClearCombo(c as C1.Win.C1List.C1Combo);
            }
            if (c is C1.Win.C1Input.C1TextBox || c is TextBox)
            {
                ControlCommon.SelectAllText(c);
            }
            MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 取数值，空值按0计
        /// </summary>
        private decimal GetNumValue(object value)
        {
            // Null, DBNull and blank or whitespace text count as 0, e.g. " " gives 0 and "3500"
            // gives 3500. Other non-numeric text makes Convert.ToDecimal throw, which
            // ComputeFeeBase catches and shows.
            if (value == null || value == DBNull.Value || string.IsNullOrEmpty(value.ToString().Trim()))
            {
                return 0;
            }
            return Convert.ToDecimal(value);
        }
        #endregion

        #region 缴费基数计算
        /// <summary>
        /// 按补缴起年月、缴费人员类别、补缴原因和缴费工资计算各勾选险种的缴费基数。
        /// 差额调整时基数由录入，不计算。
        /// </summary>
        private bool ComputeFeeBase()
        {
            // Returns true without touching any field when no reason is chosen or the reason is
            // one IsJSCFeeReason accepts, because those bases are entered by hand.
            if (cboBJYY.SelectedIndex <= -1 || IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
            {
                return true;
            }
            // Any exception from building the date, reading the person type, parsing the salary or
            // computing a base is shown in a message and returns false; bases already written stay
            // in place.
            try
            {
                string yearMonth = DataConvert.ToDigitalDate(cDateFeeStartYearMonth.Text.Trim()).ToString();
                CheckFeeBase cfb = new CheckFeeBase(yearMonth, cboFeePsnType.SelectedValue.ToString(),
                    cboBJYY.SelectedValue.ToString(), GetNumValue(numSalary.Text.Trim()), lateFeeFacade);
                // Either medical box computes the same YiLiao base into txtFeeBase_YiLiao.
                // Unchecked types keep their old values, since only the Clear methods blank them.
                if (chkYiLiao.Checked || chkGongFeiYiLiao.Checked)
                {
                    txtFeeBase_YiLiao.Value = cfb.GetFeeBaseBySSTypeCode(SSTypeEnum.YiLiao);
                }
                if (chkYanglao.Checked)
                {
                    txtFeeBase_Yanglao.Value = cfb.GetFeeBaseBySSTypeCode(SSTypeEnum.YangLao);
                }
                if (chkShiYe.Checked)
                {
                    txtFeeBase_ShiYe.Value = cfb.GetFeeBaseBySSTypeCode(SSTypeEnum.ShiYe);
                }
                if (chkGongShang.Checked)
                {
                    txtFeeBase_GongShang.Value = cfb.GetFeeBaseBySSTypeCode(SSTypeEnum.GongShang);
                }
                if (chkShengYu.Checked)
                {
                    txtFeeBase_ShengYu.Value = cfb.GetFeeBaseBySSTypeCode(SSTypeEnum.ShengYu);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 清除医疗数据
        /// </summary>
        private void ClearYiLiaoData()
        {
            txtFeeBase_YiLiao.Value = null;
        }

        /// <summary>
        /// 清除养老数据
        /// </summary>
        private void ClearYangLaoData()
        {
            txtFeeBase_Yanglao.Value = null;
        }

        /// <summary>
        /// 清除失业数据
        /// </summary>
        private void ClearShiYeData()
        {
            txtFeeBase_ShiYe.Value = null;
        }

        /// <summary>
        /// 清除工伤数据
        /// </summary>
        private void ClearGongShangData()
        {
            txtFeeBase_GongShang.Value = null;
            // Unlike the other Clear methods, the injury case also blanks numGSBL along with its
            // base.
            numGSBL.Value = null;
        }

        /// <summary>
        /// 清除生育数据
        /// </summary>
        private void ClearShengYuData()
        {
            txtFeeBase_ShengYu.Value = null;
        }
        #endregion
    }
}
