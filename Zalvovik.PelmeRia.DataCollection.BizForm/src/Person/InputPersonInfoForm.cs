/*
 * Validates every field of the person-entry form before the record is saved, stopping at the first
 * rule that fails. Each failing check shows a message, usually switches tabControl1 to the page
 * holding the offending control, focuses or selects that control and returns false. CheckPsnData
 * returns true only when every check passes. Rules depend on the chosen document type, the fee
 * category in sFeeType and the deployment mode reported by AppVersionInfo, and some reach the
 * server through commonFacade, psnFacade and corpFacade. Order matters: the document-type
 * selection is verified before later lines call cboZJLX_NEW.SelectedValue.ToString(), and one age
 * rule asks a Yes/No question instead of rejecting.
 */
#region 引用命名空间
using System;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

#endregion

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    public partial class InputPersonInfoForm : Form
    {
        /// <summary>
        /// 验证数据完整性
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnData()
        {
            // strMsg is later passed as the out message of DataVerify.VerifyIdCardNo, so whenever
            // that call runs, this initial text is replaced by the verifier's own message before
            // anything is shown.
            string strMsg = "劳务外包适用《合同法》，是指按照事先约定的劳务单价根据劳务外包单位完成的工作量结算。劳务外包员工应与本单位签订劳动合同，由本单位外派至实际用工单位工作。";
            // The server date string from commonFacade is cut to its first eight characters and
            // read as a yyyyMMdd integer, so date fields reduced to the same digit layout can be
            // compared by plain integer order. A non-digit in those eight characters makes
            // Convert.ToInt32 throw a FormatException. iToday is the upper bound for the work date
            // and the retirement date.
            int iToday = Convert.ToInt32(commonFacade.GetSysdate().Substring(0, 8));
            string sFeeType = "";
            // sFeeType stays empty when no fee category is chosen. The residence-type rules
            // further down then run with an empty category, because the required check on
            // cboFeePsnType comes later in the sequence.
            if (cboFeePsnType.SelectedIndex != -1)
                sFeeType = cboFeePsnType.SelectedValue.ToString();

            #region 检查单位
            // The unit must be chosen before any personal field is examined; no tab switch is
            // needed because the unit box is not on a tab page.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请先选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return false;
            }
            #endregion

            #region 电子照片检查
            // A missing photo is allowed; only an image that has actually been loaded is measured.
            if (picPhoto.Image != null)
            {
                // Only the pixel size is tested, and it must match exactly: 358 wide and 441 tall.
                // A 358 by 440 image fails, and so does a 441 by 358 image that is merely rotated.
                if (picPhoto.Image.Height != 441 || picPhoto.Image.Width != 358)
                {
                    ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", btnPhoto);
                    return false;
                }
            }
            #endregion

            #region 姓名检查
            // Whitespace-only names count as empty because the text is trimmed before the test.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show(this, "请录入参保人姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtName);
                return false;

            }

            // A return of 1 from StringLengthVerify means the trimmed name exceeds the limit of 50
            // passed in. The same return convention is relied on for every later length check in
            // this method.
            if (DataVerify.StringLengthVerify(txtName.Text.Trim(), 50) == 1)
            {
                MessageBox.Show(this, "参保人姓名超长，最大长度为25个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            // The apostrophe is the only character passed as forbidden to SpecialCharVerify here;
            // a return of 1 means it was found.
            if (DataVerify.SpecialCharVerify(txtName.Text.Trim(), "'", "") == 1)
            {
                MessageBox.Show(this, "参保人姓名存在非法字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            string strNameMsg = "";
            // VerifyNameLetter returns true when the name breaks its rule and hands back the
            // reason in strNameMsg, which is appended to the field label to form the message.
            if (DataVerify.VerifyNameLetter(txtName.Text.Trim(), out strNameMsg))
            {
                MessageBox.Show(this, "参保人姓名" + strNameMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            #endregion
            #region 证件类型检查
            // Every later call to cboZJLX_NEW.SelectedValue.ToString() depends on this check
            // returning first when nothing is selected; without it those calls would meet a null
            // SelectedValue.
            if (cboZJLX_NEW.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboZJLX_NEW.Focus();
                return false;
            }
            #endregion
            #region 证件号码检查
            // The document number is required for every document type; only whitespace counts as
            // empty.
            if (txtZJHM_NEW.Text.Trim() == "")
            {
                MessageBox.Show(this, "请录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtZJHM_NEW.Focus();
                return false;
            }

            // Document types are compared as the decimal string of the PSN_ZJLX enum value,
            // because SelectedValue is turned into text before comparison. Passports are exempt
            // from the letters-and-digits rule, but the Chinese-character test that follows still
            // applies to them.
            if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                if (!DataVerify.IsAllNormalLetter(txtZJHM_NEW.Text.Trim()))
                {
                    MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM_NEW);
                    return false;
                }

            }
            // The untrimmed text is tested here, unlike most other checks on this box, so this
            // rule sees any surrounding spaces as well.
            if (DataVerify.IsChineseLetter(txtZJHM_NEW.Text))
            {
                MessageBox.Show(this, "证件号码不能有汉字，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtZJHM_NEW.Focus();
                return false;
            }

            // For the resident ID card type, a trimmed length of either 15 or 18 passes; any other
            // length, such as 17 or 19, is rejected with the message shown.
            if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.IDCARD).ToString() && txtZJHM_NEW.Text.Trim().Length != 15 && txtZJHM_NEW.Text.Trim().Length != 18)
            {
                MessageBox.Show(this, "证件类型选择“居民身份证号”时，证件号码应为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtZJHM_NEW.Focus();
                return false;
            }
            // The residence permit type needs exactly 18 characters in the document number box;
            // its prefix rule is applied separately, later, to the personal code in txtIdCard.
            if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString() && txtZJHM_NEW.Text.Trim().Length != 18)
            {
                MessageBox.Show(this, "证件类型选择“港澳台居民居住证”时，证件号码应为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtZJHM_NEW.Focus();
                return false;
            }

            // Three document types require a nationality to be chosen: MACAO_IDCARD,
            // HK_IDCARD and PASSAPORTE.
            if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString() || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                // Nationality is required only for the three document types named in the comment
                // above; for all others an empty country box passes.
                if (cboCountry_NEW.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "证件类型选择" + cboZJLX_NEW.Text + "时，必须选择国籍！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboCountry_NEW.Focus();
                    return false;
                }
            }
            // The foreign-employee category rule only runs when a fee category has been chosen; an
            // empty category is caught by the required check further down.
            if (cboFeePsnType.SelectedIndex != -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() && cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString())
                {
                    // Fee category "34" is accepted only with a PASSAPORTE document.
                    // MACAO_IDCARD and TAIWAN_IDCARD are also let through by the outer
                    // condition.
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString() && cboFeePsnType.SelectedValue.ToString() == "34")//在华就业的外籍人员
                    {
                        MessageBox.Show(this, "只有外籍人员缴费类型才能选择“在华就业的外籍人员”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboFeePsnType.Focus();
                        return false;
                    }
                }
            }

            #region 证件号码非法字符检查
            // txtIdCard is scanned for a dot, hyphen, Chinese enumeration comma or apostrophe. On
            // any hit, both the document number and the personal code boxes are cleared, so the
            // user must type both again, and focus goes to the document number box.
            if (txtIdCard.Text.Contains(".") ||
                   txtIdCard.Text.Contains("-") ||
                   txtIdCard.Text.Contains("、") ||
                   txtIdCard.Text.Contains("'"))
            {
                MessageBox.Show(this, "证件类型中含有非法字符，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtZJHM_NEW.Focus();
                txtZJHM_NEW.Text = "";
                txtIdCard.Text = "";
                return false;
            }
            #endregion
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString())
                {
                    // txtIdCard is padded to six characters, so an empty or shorter personal code
                    // fails this prefix rule with its message; the earlier HKMACAOTAIWAN 18
                    // character rule tests txtZJHM_NEW, not txtIdCard.
                    string hk = txtIdCard.Text.ToString().PadRight(6).Substring(0, 6);
                    // Only the three six-character prefixes 810000, 820000 and 830000 are
                    // accepted; for example, a code beginning 810001 is rejected.
                    if (!hk.Equals("810000") && !hk.Equals("820000") && !hk.Equals("830000"))
                    {
                        MessageBox.Show(this, "持港澳台居民居住证人员，证件号码是以810000、820000或830000开头！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtZJHM_NEW.Focus();
                        return false;
                    }
                }
            }
            // For the document types listed here, the document number must be no longer than 18
            // characters. HK_IDCARD has its own range of 9 to 18, checked next.
            if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.SOLDIER_IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.POLICE_IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString() ||
                cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                // A trimmed length of 19 or more is rejected; shorter values, however short, pass
                // this rule. The resident ID card type is not in this list because it has its own
                // 15-or-18 rule above.
                if (txtZJHM_NEW.Text.Trim().Length > 18)
                {
                    MessageBox.Show(this, "证件类型选择" + cboZJLX_NEW.Text + "时，证件号码最长为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtZJHM_NEW.Focus();
                    return false;
                }
            }
            if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
            {
                // For HK_IDCARD both bounds apply, so trimmed lengths 9 through 18 pass while 8
                // and 19 fail.
                if (txtZJHM_NEW.Text.Trim().Length < 9 || txtZJHM_NEW.Text.Trim().Length > 18)
                {
                    MessageBox.Show(this, "证件类型是“港澳居民往来内地通行证”时，证件号码最短9位最长为18位，请重新录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtZJHM_NEW.Focus();
                    return false;
                }
            }

            #endregion
            #region 身份证检查

            string sx;
            // isHongKongPass becomes true only for HK_IDCARD, and it lets the general 18-character
            // rule below skip that type, which has its own 12-character rule here.
            bool isHongKongPass = false;
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                {
                    isHongKongPass = true;
                    // For HK_IDCARD the personal code in txtIdCard must be exactly 12 characters
                    // after trimming, independent of the 9 to 18 range applied to the document
                    // number.
                    if (txtIdCard.Text.Trim().Length != 12)
                    {
                        MessageBox.Show(this, "证件类型是“港澳居民往来内地通行证”时，公民身份号码为12位，请重新录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtZJHM_NEW.Focus();
                        return false;
                    }
                }
            }

            // The 18 character rule for txtIdCard skips three document types: HK_IDCARD,
            // PASSAPORTE and MACAO_IDCARD.
            if (!isHongKongPass && cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                // For every type not skipped, the trimmed personal code must be exactly 18
                // characters; a 15-character code accepted by the document-number rule above is
                // still rejected here.
                if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() && txtIdCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "公民身份号码为18位，请重新录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtZJHM_NEW.Focus();
                    return false;
                }
            }

            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                // MACAO_IDCARD, TAIWAN_IDCARD and HK_IDCARD skip VerifyIdCardNo
                // entirely. Every other non-foreigner type is checked, and sx receives a value
                // from that call.
                if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() &&
                    cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString() &&
                    cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                    {
                        // VerifyIdCardNo returns false for an invalid code and puts the reason in
                        // strMsg, which is shown unchanged as the message text.
                        bool ifValid = DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out sx, out strMsg);
                        if (!ifValid)
                        {
                            MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            ControlCommon.SelectAllText(txtIdCard);
                            return false;
                        }
                    }
                    //判断外国人所持证件号码是否为以9开头的18位号码
                    if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString() && txtIdCard.Text.Trim().IndexOf("9") == 0 && txtIdCard.Text.Trim().Length == 18)
                    {
                        bool ifValid = DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out sx, out strMsg);
                        if (!ifValid)
                        {
                            MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            ControlCommon.SelectAllText(txtIdCard);
                            return false;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "请选择证件类型！" + "\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboZJLX_NEW.Focus();
                return false;
            }

            #endregion
            #region 检查证件号码是否有重复
            string strName = "";
            // CheckCard returns true when another insured person already holds this personal code
            // and gives that person's name in strName for the message. This lookup runs for every
            // document type, after all the format checks.
            if (psnFacade.CheckCard("idcard", txtIdCard.Text.Trim(), out strName))
            {
                MessageBox.Show(this, "此公民身份号码与参保人" + strName + "的公民身份号码相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtIdCard);
                return false;
            }
            #endregion

            #region 外国人  外国人永久居留证 检查
            // Both foreign number boxes are limited to 18 through StringLengthVerify for every
            // document type; whether they are required is decided separately below.
            if (DataVerify.StringLengthVerify(txtForeignerCardNo.Text.Trim(), 18) == 1)
            {
                MessageBox.Show(this, "外国人证件号码超长，最长为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtForeignerCardNo);
                return false;
            }
            if (DataVerify.StringLengthVerify(txtForeignerResideNo.Text.Trim(), 18) == 1)
            {
                MessageBox.Show(this, "外国人永久居留证号码超长，最长为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtForeignerResideNo);
                return false;
            }
            if (cboZJLX_NEW.SelectedIndex != -1)
            {
                // The foreign card number and foreign card type are required for
                // MACAO_IDCARD and PASSAPORTE documents.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    // The foreign card number is required only for MACAO_IDCARD and PASSAPORTE;
                    // whitespace-only input counts as empty.
                    if (string.IsNullOrEmpty(txtForeignerCardNo.Text.Trim()))
                    {
                        MessageBox.Show(this, "请输入外国人证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtForeignerCardNo.Focus();
                        return false;
                    }
                    // A foreign card type must be selected before its value is parsed in the
                    // switch below; otherwise SelectedValue would be read with no selection.
                    if (cboForeignerCardType.SelectedIndex <= -1)
                    {
                        MessageBox.Show(this, "请选择外国人证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboForeignerCardType.Focus();
                        return false;
                    }
                    // Enum.Parse throws if the selected value is not a PSN_ZJLX_FOREIGNER name or
                    // number. JYZ and QTJYZ cards do not need a residence permit number.
                    switch ((PSN_ZJLX_FOREIGNER)Enum.Parse(typeof(PSN_ZJLX_FOREIGNER), cboForeignerCardType.SelectedValue.ToString()))
                    {
                        case PSN_ZJLX_FOREIGNER.JYZ:
                        case PSN_ZJLX_FOREIGNER.QTJYZ:
                            break;
                        // For these four foreign card types, a blank residence permit number is
                        // rejected.
                        case PSN_ZJLX_FOREIGNER.ZJZ:
                        case PSN_ZJLX_FOREIGNER.YJJLZ:
                        case PSN_ZJLX_FOREIGNER.CZJZZ:
                        case PSN_ZJLX_FOREIGNER.GZJZZ:
                            if (string.IsNullOrEmpty(txtForeignerResideNo.Text.Trim()))
                            {
                                MessageBox.Show(this, "请输入外国人居留证号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                txtForeignerCardNo.Focus();
                                return false;
                            }
                            break;
                        // Any other parsed value passes without further checks.
                        default:
                            break;
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "请选择证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboForeignerCardType.Focus();
                return false;
            }
            #endregion

            #region 联系人格式检查

            // The contact name is optional and is only checked when something other than
            // whitespace was entered; then the same VerifyNameLetter rule as for the insured
            // person's name applies, with its reason appended to the label.
            if (!string.IsNullOrEmpty(txtLinkMan.Text.Trim()))
            {
                strNameMsg = "";
                if (DataVerify.VerifyNameLetter(txtLinkMan.Text, out strNameMsg))
                {
                    MessageBox.Show(this, "联系人姓名" + strNameMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtLinkMan.Focus();
                    return false;
                }
            }
            #endregion

            #region 性别检查
            // Sex is tested through the displayed text rather than the selected index, so any
            // non-empty text passes this step.
            if (string.IsNullOrEmpty(cboSex.Text))
            {
                MessageBox.Show(this, "请选择人员性别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboSex.Focus();
                return false;
            }
            #endregion

            #region 出生日期检查
            // The birth date is required here because the work-date comparison and the age
            // calculation further down read its text.
            if (string.IsNullOrEmpty(txtBirth.Text))
            {
                MessageBox.Show(this, "请选择人员出生日期!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtBirth.Focus();
                return false;
            }
            #endregion

            #region 民族检查
            // Nation, like the other list-only fields, is tested through SelectedIndex, where a
            // value below zero means no item is chosen.
            if (cboNation.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择民族！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboNation.Focus();
                return false;
            }
            #endregion
            #region 户口性质检查
            // OpenCombo drops the list open so the user sees the available choices immediately
            // after the message closes.
            if (cboResidentType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择户口性质！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboResidentType.OpenCombo();
                cboResidentType.Focus();
                return false;
            }

            //缴费人员类别检查
            if (BusinessLogic.IsChengzheng(sFeeType))
            {
                //如果是城镇职工     户口性质 只有 城镇
                if (cboResidentType.SelectedValue.ToString() != "1")
                {
                    // Categories accepted by IsChengzheng force residence type 1, which the
                    // message names as urban non-agricultural.
                    MessageBox.Show(this, "缴费人员类别是城镇职工的，户口性质只能选“城镇（非农业户口）” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboResidentType.OpenCombo();
                    cboResidentType.Focus();
                    return false;
                }
            }

            if (BusinessLogic.IsPeasantry(sFeeType))
            {
                //如果是农村劳动力和农民工    户口性质 只有 农村
                if (cboResidentType.SelectedValue.ToString() != "2")
                {
                    // Categories accepted by IsPeasantry force residence type 2, which the message
                    // names as rural agricultural.
                    MessageBox.Show(this, "缴费人员类别是农村劳动力和农民工的，户口性质只能选“农村（农业户口）” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboResidentType.OpenCombo();
                    cboResidentType.Focus();
                    return false;
                }
            }

            // App_info is upper-cased before comparison, so "jd" and "JD" select the same branch.
            // The three branches are exclusive and tried in order: JD, then Ptdw, then Zjrc; in
            // any other mode no mode-specific residence rule is applied.
            if (AppVersionInfo.App_info.ToUpper() == "JD")
            {
                // Under JD, categories that are not retired, not IsNewAdd3Type and not IsUnmploy
                // need residence type 1, except category 32, which the inline note marks as people
                // without a file.
                if (!BusinessLogic.IsRetired(sFeeType) &&
                    !BusinessLogic.IsNewAdd3Type(sFeeType) &&
                    !BusinessLogic.IsUnmploy(sFeeType))
                {
                    if (sFeeType != "32")//无档案人员 无限制
                    {
                        if (cboResidentType.SelectedValue.ToString() != "1")
                        {
                            MessageBox.Show(this, "街道的非退休退职或超龄参保、本市农村自由职业者、本市农村个体工商户或失业人员或无档案人员，户口性质只能选“城镇（非农业户口）”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            cboResidentType.OpenCombo();
                            cboResidentType.Focus();
                            return false;
                        }
                    }
                }
            }
            else if (AppVersionInfo.IsPtdw())
            {
                // Under Ptdw the two rules are complements: other-area and other-country
                // categories must use residence type 3, and every other category must not use it.
                if (BusinessLogic.IsOtherArea(sFeeType) || BusinessLogic.IsOtherCountry(sFeeType))
                {
                    if (cboResidentType.SelectedValue.ToString() != "3")
                    {
                        MessageBox.Show(this, "缴费人员类别是外籍从业人员、港澳台从业人员户口性质只能选择“其他” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboResidentType.OpenCombo();
                        cboResidentType.Focus();
                        return false;
                    }
                }
                if (!BusinessLogic.IsOtherArea(sFeeType) && !BusinessLogic.IsOtherCountry(sFeeType))
                {
                    if (cboResidentType.SelectedValue.ToString() == "3")
                    {
                        MessageBox.Show(this, "缴费人员类别只有外籍从业人员、港澳台从业人员户口性质才能选择“其他” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboResidentType.OpenCombo();
                        cboResidentType.Focus();
                        return false;
                    }
                }
            }
            else if (AppVersionInfo.IsZjrc())
            {
                if (cboZJLX_NEW.SelectedIndex >= 0)
                {
                    // Under Zjrc, HK_IDCARD and MACAO_IDCARD require residence type
                    // "3". All other document types require "1" unless the category is free work.
                    if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString() || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString())
                    {
                        if (cboResidentType.SelectedValue.ToString() != "3")
                        {
                            MessageBox.Show(this, "证件类型是外国人所持证件/护照，港澳台人员来内地通行证的人员，户口性质只能选“其他” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            cboResidentType.OpenCombo();
                            cboResidentType.Focus();
                            return false;
                        }
                    }
                    //中介单位非“本市自由职业人员”人员，户口性质只能选择“城镇（非农业户口）”
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString())
                        {
                            // IsFreeWork categories may keep any residence type here; every other
                            // category with these document types needs type 1.
                            if (!BusinessLogic.IsFreeWork(sFeeType) && cboResidentType.SelectedValue.ToString() != "1")
                            {
                                MessageBox.Show(this, "非“本市自由职业人员”人员，户口性质只能选择“城镇（非农业户口）” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                cboResidentType.OpenCombo();
                                cboResidentType.Focus();
                                return false;
                            }
                        }
                    }
                }
            }


            #endregion

            #region 缴费人员类别检查
            // From here on cboFeePsnType has a selection, so later reads of its SelectedValue do
            // not meet a null.
            if (cboFeePsnType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择缴费人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboFeePsnType.Focus();
                return false;
            }
            #endregion
            #region 文化程度检查
            // OpenCombo shows the education list before focus is set, in the same way as the
            // residence type check.
            if (cboEducation.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择文化程度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboEducation.OpenCombo();
                cboEducation.Focus();
                return false;
            }
            #endregion
            #region 个人状态检查
            // Personal status is required; its value is read again by the age limits for ZCK and
            // LHK units further down.
            if (cboPsnStatus.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择个人身份 ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboPsnStatus.OpenCombo();
                cboPsnStatus.Focus();
                return false;
            }
            #endregion

            #region 手机号码检查

            // The mobile number is mandatory outside Ptdw mode; in Ptdw mode it may be left blank
            // but is still validated whenever it is entered.
            if (!AppVersionInfo.IsPtdw())
            {
                if (string.IsNullOrEmpty(txtCellPhone.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入参保人手机号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtCellPhone);
                    return false;
                }

            }
            if (!string.IsNullOrEmpty(txtCellPhone.Text.Trim()))
            {
                // Length is checked before content: a five-character value fails here, while an
                // 11-character value containing a letter passes here and fails at the digit test.
                if (txtCellPhone.Text.Trim().Length != 11)
                {
                    MessageBox.Show(this, "参保人手机应为11位数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtCellPhone);
                    return false;
                }
                // NumberVerify returns 1 when the trimmed value is not made up only of digits.
                if ( DataVerify.NumberVerify(txtCellPhone.Text.Trim())==1)
                {
                    MessageBox.Show(this, "参保人手机必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtCellPhone);
                    return false;
                }
            }
            #endregion

            #region 户口所在地地址
            // The residence address runs through four checks in order: required, at most 80 by
            // StringLengthVerify, VerifyAddr, and the special-character test.
            if (string.IsNullOrEmpty(txtResidentAddr.Text.Trim()))
            {
                MessageBox.Show(this, "请录入户口所在地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentAddr);
                return false;
            }
            // The untrimmed text is measured here, so surrounding spaces count toward the limit of
            // 80.
            if (DataVerify.StringLengthVerify(txtResidentAddr.Text, 80) == 1)
            {
                MessageBox.Show(this, "户口所在地地址超长，最大长度为40个汉字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentAddr);
                return false;
            }
            //户口所在地地址验证=6个汉字并且第一位不能为纯数字
            if (!DataVerify.VerifyAddr(txtResidentAddr.Text.Trim()))
            {
                MessageBox.Show("户口所在地址少于6个汉字并且第一位不可为数字，请录入正确的户口所在地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentAddr);
                return false;
            }
            //户口地址特殊字符检查
            if (DataVerify.IsContainsSpecialLetter(txtResidentAddr.Text))
            {
                ControlCommon.Alert("户口所在地地址中不能包含特殊字符“#<>'”！", txtResidentAddr);
                return false;
            }
            // The residence postcode is required, then VerifyPersonZip must accept it; the message
            // describes the accepted form as six half-width digits other than 000000 and 100000.
            if (string.IsNullOrEmpty(txtResidentZip.Text.Trim()))
            {
                MessageBox.Show(this, "请录入户口所在地邮政编码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentZip);
                return false;
            }
            if (!DataVerify.VerifyPersonZip(txtResidentZip.Text.Trim()))
            {
                MessageBox.Show(this, "户口所在地邮政编码必须为六位半角数字且不能为000000或100000！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentZip);
                return false;
            }
            #endregion

            #region 现居住地地址
            // The current address repeats the residence address checks, except that its length is
            // measured on the trimmed text.
            if (string.IsNullOrEmpty(txtAddress.Text.Trim()))
            {
                MessageBox.Show(this, "请录入现居住地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtAddress);
                return false;
            }
            if (DataVerify.StringLengthVerify(txtAddress.Text.Trim(), 80) == 1)
            {
                MessageBox.Show(this, "现居住地地址超长，最大长度为40个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtAddress);
                return false;
            }
            //现居住地地址验证=6个汉字并且第一位不能为纯数字
            if (!DataVerify.VerifyAddr(txtAddress.Text.Trim()))
            {
                MessageBox.Show("现居住地地址少于6个汉字并且第一位不可为数字，请录入正确的户口所在地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtAddress);
                return false;
            }
            //现居住地地址特殊字符检查
            if (DataVerify.IsContainsSpecialLetter(txtAddress.Text))
            {
                ControlCommon.Alert("现居住地地址中不能包含特殊字符“#<>'”！", txtAddress);
                return false;
            }
            if (string.IsNullOrEmpty(txtZip.Text.Trim()))
            {
                MessageBox.Show(this, "请录入现居住地邮政编码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtZip);
                return false;
            }
            if (!DataVerify.VerifyPersonZip(txtZip.Text.Trim()))
            {
                MessageBox.Show(this, "现居住地邮政编码必须为六位半角数字且不能为000000或100000！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtZip);
                return false;
            }
            #endregion

            #region 联系人电话
            // CheckPsnTel validates the phone fields on its own; when it returns false, this
            // method stops without showing any further message.
            if (!CheckPsnTel())
                return false;

            #endregion

            #region 市直 月均工资收入
            //市直 月均工资收入
            if (AppVersionInfo.IsPtdw() && !BusinessLogic.IsRetired(cboFeePsnType.SelectedValue.ToString()))
            {
                // Under Ptdw, non-retired people must have a salary; either empty text or a Value
                // that prints as "0" is rejected. cboFeePsnType.SelectedValue can be read directly
                // because the category was made required above.
                if (txtSalary.Text.Trim() == "" || txtSalary.Value.ToString() == "0")
                {
                    MessageBox.Show(this, "请录入月均工资收入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtSalary);
                    return false;
                }

            }
            // ValueIsDbNull is true when no date has been entered, and that case is rejected
            // before the text is converted below.
            if (txtWorkDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入参加工作日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtWorkDate);
                return false;
            }
            // Dashes are removed so both dates become integers; integer order matches date order
            // only when both texts produce the same digit layout, such as yyyyMMdd. A work date
            // equal to the birth date passes.
            if (Convert.ToInt32(txtWorkDate.Text.Replace("-", "")) < Convert.ToInt32(txtBirth.Text.Replace("-", "")))
            {
                MessageBox.Show(this, "参加工作日期不应小于出生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtWorkDate);
                return false;
            }
            // The upper bound is the server date held in iToday, not the local clock, so a work
            // date equal to today passes.
            if (Convert.ToInt32(txtWorkDate.Text.Replace("-", "")) > iToday)
            {
                MessageBox.Show(this, "参加工作日期不应大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtWorkDate);
                return false;
            }
            // The limit of 20 applies to the untrimmed text and is checked even when the box is
            // empty; the remaining contact phone rules apply only when something was typed.
            if (DataVerify.StringLengthVerify(txtLinkManTel.Text, 20) == 1)
            {
                MessageBox.Show(this, "联系人电话超长，最大长度为20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtLinkManTel);
                return false;
            }
            if (!string.IsNullOrEmpty(txtLinkManTel.Text.Trim()))
            {
                // A non-empty contact phone must have at least 8 characters, its first 8 must be
                // digits, and the whole must be ASCII. For example, 12345678-9 passes, while
                // 1234567A fails the digit rule.
                if (txtLinkManTel.Text.Trim().Length < 8)
                {
                    MessageBox.Show(this, "联系人电话长度不能小于8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtLinkManTel);
                    return false;
                }
                if (DataVerify.NumberVerify(txtLinkManTel.Text.Trim().Substring(0, 8))==1)
                {
                    MessageBox.Show(this, "联系人电话前8位必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtLinkManTel);
                    return false;
                }
                if (!DataVerify.VerifyStringAscII(txtLinkManTel.Text))
                {

                    MessageBox.Show(this, "“联系人电话”不能含有中文，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtLinkManTel);
                    return false;
                }
            }

            // Checked only when both subsidy dates are set; equal dates pass, because only a start
            // later than the end is rejected.
            if (!txtFEEFIRSTTIME.ValueIsDbNull && !txtFEELASTTIME.ValueIsDbNull)
            {
                if (Convert.ToInt32(txtFEEFIRSTTIME.Text.ToString().Replace("-", "")) > Convert.ToInt32(txtFEELASTTIME.Text.ToString().Replace("-", "")))
                {
                    MessageBox.Show(this, "社会保险补助截止时间应晚于社会保险补助开始时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtFEEFIRSTTIME);
                    return false;
                }
            }

            #endregion

            #region 委托代发银行
            // The paying bank must be selected from the list; OpenCombo shows the choices.
            if (cboDEPUTYBANK.SelectedIndex < 0)
            {
                tabControl1.SelectedTab = tabPageBasicInfo;
                MessageBox.Show(this, "请选择委托代发银行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboDEPUTYBANK.OpenCombo();
                cboDEPUTYBANK.Focus();
                return false;
            }
            #endregion
            #region 委托代发账户
            // The paying bank account is required, then must satisfy IsPlusInteger, contain no
            // full-width characters and stay within 32 by StringLengthVerify.
            if (string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "请录入委托代发银行账号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtDEPUTYBANKACCOUNT.SelectAll();
                txtDEPUTYBANKACCOUNT.Focus();
                return false;
            }
            if (!DataVerify.IsPlusInteger(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "委托代发银行账号不能包含除数字外字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }
            if (DataVerify.IsHasFullCode(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "委托代发银行账号不能为全角数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }
            if (DataVerify.StringLengthVerify(txtDEPUTYBANKACCOUNT.Text.Trim(), 32) == 1)
            {
                MessageBox.Show(this, "委托代发银行账号不能超过32位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }

            #endregion


            #region 人员基本信息
            //个人账户代扣卡号或账号
            if (!string.IsNullOrEmpty(txtPSNDELEFEEACCOUNT.Text.Trim()))
            {
                // The deduction account is optional here; when present it must pass
                // IsAllNormalLetter, which the message describes as no Chinese and no spaces.
                if (!DataVerify.IsAllNormalLetter(txtPSNDELEFEEACCOUNT.Text))
                {
                    MessageBox.Show(this, "“代扣卡号或账号”不能含有中文和空格，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                    return false;
                }
            }

            //委托代发款帐户
            if (!string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                if (!DataVerify.VerifyStringAscII(txtDEPUTYBANKACCOUNT.Text))
                {

                    MessageBox.Show(this, "“委托代发基金银行帐号”不能含有中文，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                    return false;
                }

                if (DataVerify.StringLengthVerify(txtDEPUTYBANKACCOUNT.Text, 32) == 1)
                {
                    MessageBox.Show(this, "委托代发基金银行帐号超长，最大长度为32位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                    return false;
                }
            }

            //验证待安排工作开始时间
            string orgCode = this.corpInfo.OrgCode;
            // IndexOf("TYAZ") == 0 means the unit's organisation code starts with TYAZ; only such
            // units in Ptdw mode must give the awaiting-arrangement start month.
            if (AppVersionInfo.IsPtdw() && orgCode.IndexOf("TYAZ") == 0)
            {

                #region 人员同意安排开始时间检查
                if (string.IsNullOrEmpty(txtArrangeWorkStartTime.Text.Trim()))
                {
                    MessageBox.Show(this, "请选择人员待安排工作开始时间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtArrangeWorkStartTime.Focus();
                    return false;
                }

                // The start time with dashes removed is compared as a yyyyMM integer: 2018-08
                // gives 201808 and passes, 2018-07 gives 201807 and fails.
                if (Convert.ToInt32(txtArrangeWorkStartTime.Text.Trim().Replace("-", "")) < Convert.ToInt32("201808"))
                {
                    MessageBox.Show(this, "人员待安排工作开始时间需晚于等于2018年8月！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtArrangeWorkStartTime);
                    return false;
                }

                // The upper bound is the first six characters of the server date, that is, the
                // current year and month, so the current month itself passes.
                if (Convert.ToInt32(txtArrangeWorkStartTime.Text.Trim().Replace("-", "")) > Convert.ToInt32(commonFacade.GetSysdate().Substring(0, 6)))
                {
                    MessageBox.Show(this, "人员待安排工作开始时间不应大于当前年月！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtArrangeWorkStartTime);
                    return false;
                }
                #endregion

            }
            #endregion

            #region 各险种检查
            //如果要参加医疗保险
            if (chkMedical.Checked)
            {
                // Every rule in this block applies only when medical insurance is ticked; the
                // medical category and the special-disease answer are both required.
                if (cboMedPsnType.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    cboMedPsnType.Focus();
                    return false;
                }
                if (cboSpecDisease.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择是否患有特殊病！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    cboSpecDisease.Focus();
                    return false;
                }

                #region 对于退休、退职人员，还需要比较退休日期
                // Retirement details are required only for retired categories: a retirement type,
                // and a retirement date between the work date and today, inclusive at both ends.
                if (BusinessLogic.IsRetired(cboFeePsnType.SelectedValue.ToString()))
                {
                    if (cboRetireType.SelectedIndex < 0)
                    {
                        MessageBox.Show(this, "请选择离退休类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        cboRetireType.Focus();
                        return false;
                    }
                    if (txtRetireDate.ValueIsDbNull)
                    {
                        MessageBox.Show(this, "请录入离退休日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        txtRetireDate.Focus();
                        return false;
                    }
                    if (Convert.ToInt32(txtRetireDate.Text.Replace("-", "")) > iToday)
                    {
                        MessageBox.Show(this, "离退休日期不应大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        txtRetireDate.Focus();
                        return false;
                    }
                    // txtWorkDate is known to be set here, because the earlier required check on
                    // it has already passed.
                    if (Convert.ToInt32(txtRetireDate.Text.Replace("-", "")) < Convert.ToInt32(txtWorkDate.Text.Replace("-", "")))
                    {
                        MessageBox.Show(this, "离退休日期不应小于参加工作日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabPageMedInFo.Focus();
                        txtRetireDate.Focus();
                        return false;
                    }

                }
                #endregion

                #region 定点医疗机构不可为空
                // A null SelectedValue means no list item matches the box; hospitals 1 and 2 must
                // both resolve to an item.
                if (cboHosp1.SelectedValue == null)
                {
                    MessageBox.Show(this, "定点医疗机构1不能为空，至少应选择2家定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboHosp1.Focus();
                    return false;
                }
                if (cboHosp2.SelectedValue == null)
                {
                    MessageBox.Show(this, "定点医疗机构2不能为空，至少应选择2家定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboHosp2.Focus();
                    return false;
                }
                // Hospitals 3 and 4 may be left empty, but typed text that matches no list item is
                // rejected.
                if (cboHosp3.SelectedValue == null && !string.IsNullOrEmpty(cboHosp3.Text))
                {
                    MessageBox.Show(this, "录入的定点医疗机构3错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboHosp3.Focus();
                    return false;
                }
                if (cboHosp4.SelectedValue == null && !string.IsNullOrEmpty(cboHosp4.Text))
                {
                    MessageBox.Show(this, "录入的定点医疗机构4有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboHosp4.Focus();
                    return false;
                }
                // The length of the transfer unit name is checked only when it is non-empty; a
                // name above 80 by StringLengthVerify is rejected.
                if (txtRealCorpName.Text.Trim() != "" && DataVerify.StringLengthVerify(txtRealCorpName.Text.Trim(), 80) == 1)
                {
                    MessageBox.Show(this, "农转工补缴单位名称长度超长，最大长度为80位(40个汉字)！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    ControlCommon.SelectAllText(txtRealCorpName);
                    return false;
                }
                #endregion
                #region 公费医疗补充医疗保险
                // The public medical supplementary flag must be chosen, and any value other than 0
                // also needs a fee method in cboPsnOffiFeeType.
                if (cboOffiFlag.SelectedIndex == -1)
                {
                    MessageBox.Show(this, "请录入公费医疗补充医疗保险标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboOffiFlag.Focus();
                    return false;
                }
                if (cboOffiFlag.SelectedValue.ToString() != "0" && cboPsnOffiFeeType.SelectedIndex == -1)
                {
                    MessageBox.Show(this, "请录入公费医疗补充医疗保险助缴费方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPagePsnOffi;
                    cboPsnOffiFeeType.Focus();
                    return false;
                }
                #endregion

            }


            //互免开始日期和结束日期 检查
            if (chkHMFlag.Checked)
            {

                //检查互免起止日期不能为空

                if (dateHMEndDate.ValueIsDbNull || string.IsNullOrEmpty(dateHMEndDate.Text.Trim()))
                {
                    // When the mutual-exemption flag is ticked, both dates are required, and the
                    // end date is tested before the start date.
                    ControlCommon.Alert("请输入互免缴费止日期！", this.dateHMEndDate);
                    return false;
                }
                if (dateHMStartDate.ValueIsDbNull || string.IsNullOrEmpty(dateHMStartDate.Text.Trim()))
                {
                    ControlCommon.Alert("请输入互免缴费起日期！", this.dateHMStartDate);
                    return false;
                }


                //和系统日期比较 不能晚于系统日期
                DateTime dt = Convert.ToDateTime(dateHMStartDate.Value);
                // Both dates are reduced to yyyyMM integers, so day values play no part in any of
                // the comparisons that follow.
                int iHMStartDate = Convert.ToInt32(dt.ToString("yyyyMM"));
                DateTime dt2 = Convert.ToDateTime(dateHMEndDate.Value);
                int iHMEndDate = Convert.ToInt32(dt2.ToString("yyyyMM"));
                // The earliest allowed start month is 201405; 201404 is rejected.
                if (iHMStartDate < 201405)
                {
                    ControlCommon.Alert("互免缴费起日期不能早于2014年5月！", this.dateHMStartDate);
                    return false;
                }
                //起日期小于等于止日期
                if (iHMStartDate > iHMEndDate)
                {
                    // Equal start and end months pass; only a start month later than the end month
                    // is rejected.
                    ControlCommon.Alert("互免缴费起日期不能晚于互免缴费止日期！", this.dateHMStartDate);
                    return false;
                }

                //免除时间间隔不能超过3年
                if (iHMStartDate + 300 <= iHMEndDate)
                {
                    // Adding 300 to a yyyyMM integer moves the year forward by three and leaves
                    // the month unchanged: a start of 201405 gives 201705, so an end of 201705 or
                    // later is rejected and 201704 is the last end month allowed.
                    ControlCommon.Alert("免除缴费期限不能超过3年！", this.dateHMEndDate);
                    return false;
                }
                // This bound uses the local machine's DateTime.Today rather than the server date
                // used for iToday.
                if (iHMStartDate > Convert.ToInt32(DateTime.Today.ToString("yyyyMM")))
                {
                    ControlCommon.Alert("互免缴费起日期不能晚于当前日期！", this.dateHMEndDate);
                    return false;
                }
            }
            #endregion

            #region 农转非
            //单位的农转工类别如果是空 控制个人的农转非类别为空
            //单位的农转工类别不为空  对于外埠在职人员在建险时需要补缴信息

            if (corpInfo.TransType == "")
            {
                // When the unit's transfer type is exactly the empty string, a personal transfer
                // type may not be chosen. A null TransType is not equal to "" and goes to the else
                // branch instead.
                if (cboTransType.SelectedIndex > -1)
                {
                    MessageBox.Show(this, "单位农转非类别为空时个人不可录入农转非类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboTransType.Focus();
                    return false;
                }
            }
            else
            {
                //当人员类别不是外埠在职人员、本市自由职业人员时不允许录入
                if (sFeeType != "1" && sFeeType != "37" && sFeeType != "38" && sFeeType != "10" && sFeeType != "5" && cboTransType.SelectedIndex > -1)
                {
                    // When the unit has a transfer type, only fee categories 1, 37, 38, 10 and 5
                    // may carry a personal transfer type; any other category with a selection is
                    // rejected.
                    MessageBox.Show(this, "只有非外埠在职人员才可以录入农转非类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboTransType.Focus();
                    return false;
                }
            }

            if (cboTransType.SelectedIndex >= 0)
            {
                // A chosen transfer type requires the transfer unit name, at most 80 by
                // StringLengthVerify, and the land approval date.
                if (string.IsNullOrEmpty(txtRealCorpName.Text))
                {
                    MessageBox.Show(this, "请录入农转工补缴单位名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    txtRealCorpName.Focus();
                    return false;
                }

                if (DataVerify.StringLengthVerify(txtRealCorpName.Text, 80) == 1)
                {
                    MessageBox.Show(this, "农转工补缴单位名称超长，最大长度为40个汉字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    ControlCommon.SelectAllText(txtRealCorpName);
                    return false;
                }
                if (txtCONFDATE.ValueIsDbNull)
                {
                    MessageBox.Show(this, "请录入依法批准征地日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    ControlCommon.SelectAllText(txtCONFDATE);
                    return false;
                }
            }
            #endregion

            #region 验证个人银行账户信息
            if (cboPSNDELEFEETYPE.SelectedIndex > -1 || !string.IsNullOrEmpty(txtPSNDELEFEEACCOUNT.Text.Trim()))
            {
                // The personal bank type and account form a pair: filling in either one makes both
                // required.
                if (cboPSNDELEFEETYPE.SelectedIndex <= -1)
                {
                    MessageBox.Show(this, "请录入个人银行名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboPSNDELEFEETYPE.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtPSNDELEFEEACCOUNT.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入个人银行账号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                    return false;
                }

                //加限制：账号字数不能大于32位；号码中间不能有空格，不能有汉字
                if (txtPSNDELEFEEACCOUNT.Text.Length > 32)
                {
                    // The untrimmed length is measured, so 33 characters including spaces fail.
                    ControlCommon.Alert("个人银行账号长度不能大于32位！", this.txtPSNDELEFEEACCOUNT);
                    return false;
                }
                if (!DataVerify.IsAllNormalLetter(txtPSNDELEFEEACCOUNT.Text))
                {
                    ControlCommon.Alert("个人银行账号不能有中文或空格！", this.txtPSNDELEFEEACCOUNT);
                    return false;
                }

                if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "1")
                {
                    // The card check is chosen by bank type: value 1 goes to VerifyJingCardNo and
                    // value 3 to VerifyPostOfficeCardNo. A non-empty result is the message shown;
                    // other bank types get no card-number check.
                    string str = BussinessLogicCommon.VerifyJingCardNo(txtPSNDELEFEEACCOUNT.Text.Trim());
                    if (!string.IsNullOrEmpty(str))
                    {
                        MessageBox.Show(this, str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                        return false;
                    }
                }
                else if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "3")
                {
                    string str = BussinessLogicCommon.VerifyPostOfficeCardNo(txtPSNDELEFEEACCOUNT.Text.Trim());
                    if (!string.IsNullOrEmpty(str))
                    {
                        MessageBox.Show(this, str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                        return false;
                    }
                }
            }
            #endregion

            #region ZCK、LHK单位年龄限制

            // bIsLHKOrZCK and iAge are form state set outside this method; the age limits below
            // apply only when that flag is true.
            if (bIsLHKOrZCK)
            {

                // The message pairs sex 2 with women, status 1 with workers and status 4 with
                // cadres. For example, a sex 2, status 1 person aged 50 is rejected, a sex 2,
                // status 4 person is rejected from 55, and any sex 1 person aged 60 is rejected.
                if ((iAge >= 55 && cboPsnStatus.SelectedValue.ToString() == "4" && cboSex.SelectedValue.ToString() == "2") || (iAge >= 50 && cboPsnStatus.SelectedValue.ToString() == "1" && cboSex.SelectedValue.ToString() == "2") || (iAge >= 60 && cboSex.SelectedValue.ToString() == "1"))
                {
                    MessageBox.Show(this, "女工人满50，女干部满55，男满60不能再进入ZCK或者LHK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A cboPSNSPECIAL value of 1 lifts the minimum ages; the message ties that value
                // to disabled persons. Otherwise a sex 2 person under 40 is rejected.
                if (cboPSNSPECIAL.SelectedValue.ToString() != "1" && iAge < 40 && cboSex.SelectedValue.ToString() == "2")
                {
                    MessageBox.Show(this, "女不满40且不是残疾人员，不能再进入ZCK或者LHK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The first three characters of the upper-cased organisation code pick the unit
                // rule: in ZCK units sex 1 persons under 50 are rejected, and in LHK units those
                // under 45. Substring(0, 3) throws when the code has fewer than three characters.
                if (cboPSNSPECIAL.SelectedValue.ToString() != "1" && iAge < 50 && cboSex.SelectedValue.ToString() == "1" && corpInfo.OrgCode.ToUpper().Substring(0, 3) == "ZCK")
                {
                    MessageBox.Show(this, "男不满50且不是残疾人员，不能再进入ZCK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (cboPSNSPECIAL.SelectedValue.ToString() != "1" && iAge < 45 && cboSex.SelectedValue.ToString() == "1" && corpInfo.OrgCode.ToUpper().Substring(0, 3) == "LHK")
                {
                    MessageBox.Show(this, "男不满45且不是残疾人员，不能再进入LHK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            #endregion
            #region 当享受公费医疗待遇标识为公费，限制人数

            if (cboPsnOffiFlag.SelectedValue.ToString() != "0")
            {
                // The quota kind sent to corpFacade is 2 for retired categories and 1 otherwise; a
                // false result means the unit has already reached its maximum for that kind.
                int iIsCanOffiFlagPsnCount = 0;
                int iPubTypeTotal = 0;
                string sOffiType = "";
                if (BusinessLogic.IsRetired(sFeeType))
                {
                    sOffiType = "2";
                }
                else
                {
                    sOffiType = "1";
                }

                if (!corpFacade.IsPersonInCorpCanTransOffi(corpInfo.CorpSN, sOffiType, AppVersionInfo.App_info, out iIsCanOffiFlagPsnCount, out iPubTypeTotal))
                {
                    MessageBox.Show(this, "单位的公务员人数已经达到单位的最大人数，不能录入公务员人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }


            #endregion
            #region  年龄校验
            // GetAge receives the birth date and the work date, giving the age at which the person
            // started work. Below 16 the user is asked whether to continue: for example, age 15
            // triggers the prompt, Yes carries on and No stops the save.
            int age = Common.Global.GetAge(txtBirth.Text.Trim(), txtWorkDate.Text.Trim());
            if (age < 16)
            {
                if (MessageBox.Show(this, "请检查：该人员" + age + "岁参加工作！是否继续保存?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }


            #endregion
            #region 外埠延期缴费标识检查
            // In Ptdw mode the out-post flag is allowed only with category 2 or 4, which the
            // message names as outside-city urban workers or outside-city rural labour.
            if (AppVersionInfo.IsPtdw() && chkOutPostFlag.Checked && sFeeType != "2" && sFeeType != "4")
            {
                MessageBox.Show(this, "具有外埠延期缴费标识时缴费人员类别只能是外埠城镇职工或外埠农村劳动力！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (AppVersionInfo.IsStreet())
            {
                // In street mode the out-post flag and category 10 must appear together: the flag
                // without category 10 is rejected, and category 10 without the flag is rejected.
                if (chkOutPostFlag.Checked && sFeeType != "10")
                {
                    MessageBox.Show(this, "具有外埠延期缴费标识时缴费人员类别只能是本市自由职业者！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (!chkOutPostFlag.Checked && sFeeType == "10")
                {
                    MessageBox.Show(this, "不具有外埠延期缴费标识时缴费人员类别不能是本市自由职业者！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            #endregion

            #region 至少选择一个险种参保
            // Medical insurance is the only coverage checked here, so leaving it unticked always
            // stops the save.
            if (!chkMedical.Checked)
            {
                MessageBox.Show(this, "个人至少要参加一个险种！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }


            #endregion

            #region 校验单位是否可以增加个人 也就是人员选择的险种单位参加了没有
            // A person may only join coverage the unit itself has, so corpInfo.Medical must be
            // true.
            if (chkMedical.Checked && !corpInfo.Medical)
            {
                MessageBox.Show(this, "个人参加的险种必须是单位已经参加的险种！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            #endregion

            #region 退休人员需要参加相关险种 
            if (BusinessLogic.IsRetired(sFeeType))
            {
                #region 退休人员需要参加医疗
                if (!chkMedical.Checked)
                {
                    MessageBox.Show(this, "退休、退职人员要参加基本医疗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion
            }

            //享受公费医疗待遇的人 必须参加医疗
            if (cboPsnOffiFlag.SelectedValue.ToString() != "0")
            {
                if (!chkMedical.Checked)
                {
                    MessageBox.Show(this, "享受公费医疗补充待遇的人员必须参加医疗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            #endregion

            #region 验证 共参保3家定点信息

            // The duplicate-hospital test runs last; when HasDuplicateHospital returns true, the
            // basic information tab is shown and saving stops.
            if (HasDuplicateHospital())
            {
                tabControl1.SelectedTab = tabPageBasicInfo;
                return false;

            }
            #endregion

            // Reaching this line means every rule above passed, including any Yes answer to the
            // age prompt.
            return true;
        }
        
               
    }
}
