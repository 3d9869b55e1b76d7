/*
 * Event handlers of a person-entry form that check identity-document input and keep dependent
 * controls in step. When the document number loses focus, the selected document type decides the
 * checks. For ID-card style types the number is verified, birth date and sex are read from fixed
 * positions of the normalized number, and the age is computed against the date from
 * commonFacade.GetSysdate; CheckSpecialNoneEmployeeByAgeAndSex then sets the sex combo and narrows
 * the special-category view. Birth-date and sex edits run that same check again. Other handlers
 * decide which address, email, resident-number and exemption fields are editable or required, and
 * rewrite row filters on the shared dvPsnSpecial and dvFeePsnType views.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;
using System.Text.RegularExpressions;
using System.Xml.XPath;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade; 
#endregion

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    #region 多险种个人维护
    
    public partial class InputPersonInfoForm : Form
    {

        #region 私有/保护 成员方法
        /// <summary>
        /// 证件号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZJHM_NEW_Leave(object sender, EventArgs e)
        {
            // When the number is blank, nothing is checked, and the personal-code assembly and
            // country setting further down are skipped as well.
            if (txtZJHM_NEW.Text.Trim().Length == 0)
            {
                return;
            }
            // Combo values are compared as strings against the enum's integer value converted to
            // text. A number with any character rejected by DataVerify.IsAllNormalLetter is
            // refused for every type except PASSAPORTE. The text is selected so the user can
            // retype it, and the handler stops.
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                if (!DataVerify.IsAllNormalLetter(txtZJHM_NEW.Text.Trim()))
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                    {
                        MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtZJHM_NEW.SelectAllText();
                        return;
                    }
                }
            }
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                int nSex = -1;
                // The first eight characters of GetSysdate are formatted for display and serve as
                // the reference date for every age computed in this handler.
                string sysdate = DataConvert.GetDisplayDatetimeEx(commonFacade.GetSysdate().Substring(0, 8));
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.IDCARD).ToString() ||
                        cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString())
                {
                    // IDCARD accepts 15 or 18 characters, while TAIWAN_IDCARD accepts only 18. On
                    // a mismatch, sex, birth date, the number and txtIdCard are all cleared, and
                    // the early return also skips SetIdCardWithGenerateId.
                    if (((cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.IDCARD).ToString()) && ((txtZJHM_NEW.Text.Trim().Length != 18) && (txtZJHM_NEW.Text.Trim().Length != 15)))
                        || ((cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString()) && (txtZJHM_NEW.Text.Trim().Length != 18)))
                    {
                        MessageBox.Show("证件号码应为18位，请重新录入。");
                        cboSex.ClearCombo();
                        txtBirth.Value = null;
                        txtZJHM_NEW.Text = "";

                        txtIdCard.Text = "";
                        return;
                    }

                    string msg = "";
                    string id = "";
                    // The positions below are read from the normalized id returned by
                    // VerifyIdCardNo, not from the typed text. For example, if characters 6–13 are
                    // "19900307" and character 16 is '3', the birth date becomes "1990-03-07" and
                    // 3 % 2 gives sex 1.
                    if (DataVerify.VerifyIdCardNo(txtZJHM_NEW.Text, out id, out msg))
                    {
                        string strBirth = id.Substring(6, 4) + "-" + id.Substring(10, 2) + "-" + id.Substring(12, 2);
                        // An odd digit gives 1 and an even digit gives 0.
                        // CheckSpecialNoneEmployeeByAgeAndSex maps 1 to the combo value "1" and 0
                        // to "2".
                        nSex = Convert.ToInt32(id.Substring(16, 1)) % 2;
                        DataVerify.DateVerify(strBirth, enumDateType.day);
                        txtBirth.Value = strBirth;
                        // iAge is a form field, and CheckSpecialNoneEmployeeByAgeAndSex reads it
                        // later, so it has to be set before that call.
                        iAge = Common.Global.GetAge(strBirth, sysdate);
                        txtZJHM_NEW.Text = id.ToUpper();

                    }
                    else
                    {
                        // On a failed check, sex and birth date are cleared and nSex stays -1, so
                        // the special-category check is skipped. A message appears only when the
                        // verifier supplied one.
                        cboSex.ClearCombo();
                        txtBirth.Value = null;
                        if (!string.IsNullOrEmpty(msg))
                        {
                            System.Windows.Forms.MessageBox.Show(this, "请核对公民身份号码！" + "\n\r校验信息：" + msg, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            txtZJHM_NEW.Focus();
                        }
                    }
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString())
                {
                    // For MACAO_IDCARD, the length must be between 9 and 18 inclusive. This only
                    // warns and refocuses; nSex stays -1, so sex and age are not touched.
                    if (txtZJHM_NEW.Text.Trim().Length > 18 || txtZJHM_NEW.Text.Trim().Length < 9)
                    {
                        MessageBox.Show(this, "证件类型为港澳居民往来内地通行证时，证件号码长度应为大于等于9位并且小于等于18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtZJHM_NEW.Focus();
                    }
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    // For PASSAPORTE, sex and birth date are cleared and unlocked each time, so
                    // they are entered by hand. Only an 18-character number goes through
                    // VerifyIdCardNo, and a pass fills both fields and locks them.
                    cboSex.ClearCombo();
                    txtBirth.Value = null;
                    cboSex.Enabled = true;
                    txtBirth.Enabled = true;
                    if (txtZJHM_NEW.Text.Trim().Length > 18)
                    {
                        MessageBox.Show(this, "证件类型为外国人永久居留身份证时，证件号码长度最长不能超过18位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtZJHM_NEW.Focus();

                    }
                    else
                    {
                        // Numbers shorter than 18 characters leave sex and birth date for manual
                        // entry, and nSex stays -1.
                        if (txtZJHM_NEW.Text.Trim().Length == 18)
                        {
                            string msg = "";
                            string id = "";
                            if (DataVerify.VerifyIdCardNo(txtZJHM_NEW.Text, out id, out msg))
                            {
                                string strBirth = id.Substring(6, 4) + "-" + id.Substring(10, 2) + "-" + id.Substring(12, 2);
                                nSex = Convert.ToInt32(id.Substring(16, 1)) % 2;
                                DataVerify.DateVerify(strBirth, enumDateType.day);
                                txtBirth.Value = strBirth;
                                iAge = Common.Global.GetAge(strBirth, sysdate);
                                txtZJHM_NEW.Text = id.ToUpper();
                                cboSex.Enabled = false;
                                txtBirth.Enabled = false;
                            }
                            else
                            {
                                cboSex.ClearCombo();
                                txtBirth.Value = null;
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    System.Windows.Forms.MessageBox.Show(this, "请核对外国人永久居留身份证！" + "\n\r校验信息：" + msg, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    txtZJHM_NEW.Focus();
                                }
                            }
                        }
                    }
                }
                else//APP制度要求其它证件类型时，性别和年龄都需要手工录入，然后带出人员特殊类别 
                {
                    // For the remaining types, sex starts at 0 and is replaced by the selected sex
                    // value. Age is recomputed only when a birth date is present; otherwise iAge
                    // keeps its earlier value. nSex is never negative here, so the
                    // special-category check always runs.
                    nSex = 0;
                    if (!string.IsNullOrEmpty(txtBirth.Text.Trim()))
                    {
                        iAge = Common.Global.GetAge(txtBirth.Text, sysdate);
                    }
                    if (cboSex.SelectedIndex > -1)
                    {
                        nSex = Convert.ToInt32(cboSex.SelectedValue);
                    }
                }
                // This runs only when sex was derived from the number or taken from the form, so
                // a failed or skipped ID check leaves the sex selection as it is.
                if (nSex >= 0)
                {
                    CheckSpecialNoneEmployeeByAgeAndSex(nSex);
                }
            }
            else
            {
                // With no type selected, the user is warned, but execution still falls through to
                // assembling the personal code.
                MessageBox.Show(this, "先选择证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // This runs after every branch above, including the failed-verification branches. Only
            // the character check and the length mismatch return before it.
            SetIdCardWithGenerateId();//获取个人编码//组装个人编码

            if (cboZJLX_NEW.SelectedIndex > -1 && !string.IsNullOrEmpty(txtZJHM_NEW.Text.Trim()))
            {
                // For TAIWAN_IDCARD the number has already passed the 18-character length check,
                // so six leading characters exist. The combo is enabled only long enough to set
                // the value and is then locked.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString())
                {
                    //国籍HKG,MAC,TWN,CHN
                    cboCountry_NEW.Enabled = true;
                    // The prefix picks the country: "810000" gives HKG, "820000" gives MAC,
                    // "830000" gives TWN, and any other prefix gives CHN.
                    string strFirstSix = txtZJHM_NEW.Text.Trim().Substring(0, 6);
                    if (strFirstSix.Equals("810000"))
                    {
                        cboCountry_NEW.SelectedValue = "HKG";
                    }
                    else if (strFirstSix.Equals("820000"))
                    {
                        cboCountry_NEW.SelectedValue = "MAC";
                    }
                    else if (strFirstSix.Equals("830000"))
                    {
                        cboCountry_NEW.SelectedValue = "TWN";
                    }
                    else
                    {
                        cboCountry_NEW.SelectedValue = "CHN";
                    }
                    cboCountry_NEW.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 检查特殊类型人员是否存在性别和年龄的问题
        /// </summary>
        /// <param name="Sex"></param>
        private void CheckSpecialNoneEmployeeByAgeAndSex(int Sex)
        {
            // Sex 1 selects combo value "1" with an age threshold of 40. Sex 0 or 2 selects "2"
            // with a threshold of 35. Any other value selects "9" and removes the filter. Below
            // the threshold, rows with CODE '2' are hidden: sex 0 at age 34 gets "CODE <> '2'",
            // and at age 35 the filter is empty.
            if (Sex == 1)
            {
                cboSex.SelectedValue = "1";
                if (iAge < 40)
                {
                    dvPsnSpecial.RowFilter = "CODE <> '2'";
                }
                else
                {
                    dvPsnSpecial.RowFilter = "";
                }
            }
            else if (Sex == 0 || Sex == 2)
            {
                cboSex.SelectedValue = "2";
                if (iAge < 35)
                {
                    dvPsnSpecial.RowFilter = "CODE <> '2'";
                }
                else
                {
                    dvPsnSpecial.RowFilter = "";
                }
            }
            else
            {
                cboSex.SelectedValue = "9";
                dvPsnSpecial.RowFilter = "";
            }
            // The special category is reset to "0" on every call, so any earlier choice is
            // discarded whenever sex or age is re-evaluated.
            cboPSNSPECIAL.SelectedValue = "0";
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTel_Validating(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set, so an invalid phone number does not hold focus; the text is
            // only selected for correction.
            if (!string.IsNullOrEmpty(txtTel.Text.Trim()))
            {
                if (!CheckPsnTel())
                {
                    txtTel.SelectAllText();
                }
            }
        }
        /// <summary>
        /// 通讯地址（城镇）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtResidentZip_TextChanged(object sender, EventArgs e)
        {
            // The resident zip is mirrored into txtZip, and txtZip's own handler is then invoked
            // with the same sender and arguments.
            txtZip.Text = txtResidentZip.Text;
            txtZip_TextChanged(sender, e);
        }


        /// <summary>
        /// 性别改变 重新判断特殊类别人员
        /// </summary>
        /// <param name="text"></param>
        private void AgeAndSex_ValueChanged(object sender, EventArgs e)
        {
            // Both a birth date and a sex selection are required. iAge is updated before the sex
            // check, so it changes even when the handler then returns without re-filtering.
            int Sex = 0;///性别
            string sysdate = DataConvert.GetDisplayDatetimeEx(commonFacade.GetSysdate().Substring(0, 8));
            if (!string.IsNullOrEmpty(txtBirth.Text.Trim()))
            {
                iAge = Common.Global.GetAge(txtBirth.Text, sysdate);
            }
            else
            {
                return;
            }

            if (cboSex.SelectedIndex > -1)
            {
                Sex = Convert.ToInt32(cboSex.SelectedValue);
            }
            else
            {
                return;
            }
            CheckSpecialNoneEmployeeByAgeAndSex(Sex);
        }

        /// <summary>
        /// 性别校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSex_Validated(object sender, EventArgs e)
        {
            // Only the OTHER type asks for confirmation. Answering No refocuses the combo but
            // keeps the chosen value.
            if (cboZJLX_NEW.SelectedIndex > -1 && cboSex.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                {
                    if (MessageBox.Show("确认该人员性别为" + cboSex.Text.Trim() + "吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        cboSex.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 个人出生日期校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBirth_Validated(object sender, EventArgs e)
        {
            // The same confirmation applies to the birth date, and only when the date is neither
            // DBNull nor blank.
            if (cboZJLX_NEW.SelectedIndex > -1 && !txtBirth.ValueIsDbNull && !string.IsNullOrEmpty(txtBirth.Text.Trim()))
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                {
                    if (MessageBox.Show("确认该人员出生日期为" + this.txtBirth.Text.Trim() + "吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        this.txtBirth.Focus(); 
                    }
                }
            }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZJHM_NEW_Validated(object sender, EventArgs e)
        {
            Control c = sender as Control;
            string sWord = c.Text.Trim();
            c.Text = System.Text.RegularExpressions.Regex.Replace(sWord, @"\s|　", string.Empty); 
        }

        /// <summary>
        /// 身份证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdCard_Validated(object sender, EventArgs e)
        {
            // A blank txtIdCard or no selected type skips all checks.
            if (string.IsNullOrEmpty(txtIdCard.Text.Trim()))
            {
                return;
            }
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                // Verification runs only when the type is not SOLDIER_IDCARD, OTHER or PASSAPORTE.
                if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.SOLDIER_IDCARD).ToString())
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                        {
                            string msg = "";
                            string id = "";
                            // Sex from digit 16 goes straight to the special-category check. iAge
                            // is not recomputed here, so that check uses whatever age was last
                            // stored.
                            if (DataVerify.VerifyIdCardNo(txtIdCard.Text, out id, out msg))
                            {
                                string strBirth = id.Substring(6, 4) + "-" + id.Substring(10, 2) + "-" + id.Substring(12, 2);
                                DataVerify.DateVerify(strBirth, enumDateType.day);
                                txtBirth.Value = strBirth;
                                txtIdCard.Text = id.ToUpper();
                                CheckSpecialNoneEmployeeByAgeAndSex(Convert.ToInt32(id.Substring(16, 1)) % 2);
                            }
                            else
                            {
                                cboSex.ClearCombo();
                                txtBirth.Value = null;
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    txtIdCard.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 外国人居住证类型改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboForeignerCardType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboForeignerCardType.SelectedIndex > -1)
            {
                // The selected value is parsed by name or number into PSN_ZJLX_FOREIGNER. ZJZ,
                // CZJZZ, GZJZZ and YJJLZ make the resident number required and editable. JYZ,
                // QTJYZ and any other value clear it and lock it.
                switch ((PSN_ZJLX_FOREIGNER)Enum.Parse(typeof(PSN_ZJLX_FOREIGNER), cboForeignerCardType.SelectedValue.ToString()))
                {
                    case PSN_ZJLX_FOREIGNER.ZJZ:
                    case PSN_ZJLX_FOREIGNER.CZJZZ:
                    case PSN_ZJLX_FOREIGNER.GZJZZ:
                    case PSN_ZJLX_FOREIGNER.YJJLZ:
                        this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                        this.txtForeignerResideNo.ReadOnly = false;
                        break;
                    case PSN_ZJLX_FOREIGNER.JYZ:
                    case PSN_ZJLX_FOREIGNER.QTJYZ:
                    default:
                        this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        this.txtForeignerResideNo.Text = string.Empty;
                        this.txtForeignerResideNo.ReadOnly = true;
                        break;
                }
            }
        }




        /// <summary>
        /// 国籍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void cboCountry_NEW_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against both the CODE and NAME columns of the country list.
            cboCountry_NEW.MatchCboByTextOnKeyUp(e, "CODE,NAME");
        }

        private void cboCountry_NEW_Leave(object sender, EventArgs e)
        {
            // Leaving the country combo assembles the personal code again, the same call made at
            // the end of the number's Leave handler.
            SetIdCardWithGenerateId();
        }

        /// <summary>
        /// 账单方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void cboBillMethod_SelectedValueChanged(object sender, EventArgs e)
        {            
            // With no selection, the current field states are kept. Values other than "1", "2" or
            // "3" match no case and change nothing.
            if (cboBillMethod.SelectedIndex < 0)
            {
                return;
            }
            switch (cboBillMethod.SelectedValue.ToString())
            {
                //个人地址
                case "1":
                    // "1": postal province, district, address and zip are required and editable,
                    // and email is cleared and locked. "2": postal fields are cleared and locked,
                    // and label62 marks email as required. "3": every postal and email field is
                    // cleared and locked.
                    label21.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    label22.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    label62.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    cboPostDistrict.ReadOnly = false;
                    cboPostProvince.ReadOnly = false;
                    txtPostAddress.ReadOnly = false;
                    txtLISTADDRZip.ReadOnly = false;
                    txtEmail.ReadOnly = true;
                    txtEmail.Value = null;
                    break;
                //单位地址（管理单位地址）
                case "2":
                    label21.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    label22.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    label62.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    cboPostDistrict.ReadOnly = true;
                    cboPostProvince.ReadOnly = true;
                    txtPostAddress.ReadOnly = true;
                    txtLISTADDRZip.ReadOnly = true;
                    txtLISTADDRZip.Value = null;
                    cboPostProvince.ClearCombo();
                    cboPostDistrict.ClearCombo();
                    txtPostAddress.Value = null; 
                    txtEmail.ReadOnly = false;
                    break;
                //电子邮箱
                case "3":
                    label21.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    label22.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    label62.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    cboPostDistrict.ReadOnly = true;
                    cboPostProvince.ReadOnly = true;
                    txtPostAddress.ReadOnly = true;
                    txtLISTADDRZip.ReadOnly = true;
                    txtLISTADDRZip.Value = null;
                    cboPostProvince.ClearCombo();
                    cboPostDistrict.ClearCombo();
                    txtPostAddress.Value = null;
                    txtEmail.ReadOnly = true;
                    txtEmail.Value = null;
                    break;
            }
        }

        /// <summary>
        /// 电子邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void txtEmail_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtEmail.Text.Trim()))
            {
                // A result of 1 from StringLengthVerify means the 60-character limit is exceeded.
                // The format check runs regardless, so both alerts can appear.
                if (DataVerify.StringLengthVerify(txtEmail.Text.Trim(), 60) == 1)
                {
                    ControlCommon.Alert("“电子邮件”超长！", txtEmail);
                }
                if (!DataVerify.VerifyEmail(txtEmail.Text.Trim()))
                {
                    ControlCommon.Alert("“电子邮件”格式不正确！！", txtEmail);
                }
            }
        }
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            // A photo is accepted only at exactly 358×441 pixels with a file size from 9216 to
            // 20480 bytes inclusive. A rejected size leaves the previous picture, while any
            // exception during loading clears it.
            OpenFileDialog file = new OpenFileDialog();
            file.RestoreDirectory = true;
            file.Filter = "图像文件*.jpg|*.jpg";
            if (file.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileInfo files = new FileInfo(file.FileName);
                    Image img = System.Drawing.Image.FromFile(file.FileName);
                    if (!(img.Height == 441 && img.Width == 358 && files.Length >= 9 * 1024 && files.Length <= 20 * 1024))
                    {
                        ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", btnPhoto);
                        return;
                    }
                    picPhoto.Image = img;
                }
                catch (Exception)
                {
                    ControlCommon.Alert("请选择合法照片！", btnPhoto);
                    picPhoto.Image = null;
                }
            }
        }

        private void cboCountry_NEW_SelectedValueChanged(object sender, EventArgs e)
        {
            // SetSSType runs again on every country change, but only when a fee type is selected.
            if (cboFeePsnType.SelectedIndex == -1)
                return;
            SetSSType(cboFeePsnType.SelectedValue.ToString());

            //如果是丹麦的判断是否可以使用中丹协议
            if (cboZJLX_NEW.SelectedIndex == -1 || cboCountry_NEW.SelectedIndex == -1)
                return;
            // The exemption box is enabled only when corpInfo.YangLao is set, the type is OTHER
            // and the country code is "DNK" (compared upper-cased). It is unchecked in both
            // branches, which raises chkHMFlag_CheckedChanged whenever it was checked.
            if (corpInfo.YangLao && cboZJLX_NEW.SelectedValue.ToString() == EnumHelper.GetEnumValueToString(PSN_ZJLX.OTHER) && cboCountry_NEW.SelectedValue.ToString().ToUpper() == "DNK")
            {
                chkHMFlag.Enabled = true;
                chkHMFlag.Checked = false;
                chkHMFlag.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
            else
            {
                chkHMFlag.Enabled = false;
                chkHMFlag.Checked = false;
                chkHMFlag.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
        }

        /// <summary>
        /// 单位外退休
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOutPostFlag_CheckedChanged(object sender, EventArgs e)
        {
            // The selection is saved before the RowFilter changes and restored afterwards. If the
            // restore leaves no selection, SetSSType is skipped. When neither IsPtdw nor IsStreet
            // is true, the filter is left unchanged.
            string selectedFeePsnTypevalue = cboFeePsnType.SelectedIndex == -1 ? "" : cboFeePsnType.SelectedValue.ToString();
            if (chkOutPostFlag.Checked == true)
            {
                if (AppVersionInfo.IsPtdw())
                {
                    dvFeePsnType.RowFilter = "CODE IN('2','4')";
                }
                else if (AppVersionInfo.IsStreet())//这里特办的地方是如果选中单位外人员的话，那么险种为居民（返贫）
                {
                    // For IsStreet, all five insurance boxes are unchecked, and only the yanglao
                    // and Medical boxes stay enabled.
                    chkyanglao.Checked = false;
                    chkMedical.Checked = false;
                    chkshengyu.Checked = false;
                    chkshiye.Checked = false;
                    chkgongshang.Checked = false;

                    this.chkyanglao.Enabled = true;
                    this.chkMedical.Enabled = true;
                    this.chkshengyu.Enabled = false;
                    this.chkshiye.Enabled = false;
                    this.chkgongshang.Enabled = false;
                    dvFeePsnType.RowFilter = "CODE IN('10')";
                }
            }
            else
            {
                if (AppVersionInfo.IsPtdw())
                {
                    dvFeePsnType.RowFilter = "CODE IN('1','2','37','38','4','12','13','35','36','20','31')";
                }
                else if (AppVersionInfo.IsStreet())
                {
                    dvFeePsnType.RowFilter = "CODE IN('11','27','22','12','13','39','40','41','43','32')";
                }
            }
            cboFeePsnType.SelectedValue = selectedFeePsnTypevalue;
            string strFeePsnTypeValue = "";
            if (cboFeePsnType.SelectedIndex == -1)
            {
                return;
            }
            strFeePsnTypeValue = cboFeePsnType.SelectedValue.ToString();
            SetSSType(strFeePsnTypeValue);
        }

        /// <summary>
        /// 中丹互免改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkHMFlag_CheckedChanged(object sender, EventArgs e)
        {
            // Exemption and the yanglao insurance are exclusive. Unchecking the box here raises
            // this handler again, which clears the dates, and the outer call then clears them a
            // second time.
            if (chkHMFlag.Checked == true && chkyanglao.Checked == true)
            {
                ControlCommon.Alert("该参保人员申请中丹互免人员，请取消养老险种！", chkHMFlag);
                chkHMFlag.Checked = false;
            }
            if (chkHMFlag.Checked == false)
            {
                dateHMStartDate.Value = null;
                dateHMEndDate.Value = null;
                dateHMStartDate.ReadOnly = true;
                dateHMEndDate.ReadOnly = true;
                lblHMStartDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblHMEndDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else
            {
                dateHMStartDate.ReadOnly = false;
                dateHMEndDate.ReadOnly = false;
                lblHMStartDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                lblHMEndDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }

        }

        /// <summary>
        /// 通讯地址（单位）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPostProvince_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only "110000" enables the district combo. Any other value, or no selection, disables
            // it and clears it.
            if (cboPostProvince.SelectedIndex > -1 && cboPostProvince.SelectedValue.ToString() == "110000")
            {
                //北京
                cboPostDistrict.Enabled = true;

            }
            else
            {
                cboPostDistrict.Enabled = false;
                ControlCommon.ClearForm(cboPostDistrict);
            }
        }

        private void txtORG_TextChanged(object sender, EventArgs e)
        {
            // Every text change queries corpFacade with the current code and takes NAME from the
            // first row. No match clears the name, while an empty code leaves it as it is.
            if (txtEmployerUSCC.Text.Trim() != "")
            {
                DataSet ds = corpFacade.GetCorpInfoBySsn(txtEmployerUSCC.Text.Trim());
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    txtEmployerName.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                }
                else
                {
                    txtEmployerName.Text = "";
                }
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 合同信息控件用户赋予权限，根据行政部门参数以及权限文件信息
        /// </summary>
        /// <param name="flag"></param>
        /// 
        public void SetContractEnableOrNot(bool flag)
        {
            // The flag applies only when IsPtdw is true; otherwise the contract controls keep
            // their current state.
            if (AppVersionInfo.IsPtdw())
            {

                //合同信息是北京特色【北京医保暂时不用，北京的单位录入基本没有使用】
                this.cboContractCorpType.Enabled = flag;

                this.chkSignContractFlag.Enabled = flag;
                this.cboEmployeeType.Enabled = flag;
                this.cboContractType.Enabled = flag;
                this.cboWorkPost.Enabled = flag;
                this.datContractEndDate.Enabled = flag;
                this.datContractStartDate.Enabled = flag;
                this.txtContractSalary.Enabled = flag;
                this.txtEmployerUSCC.Enabled = flag;
                this.txtEmployerName.Enabled = flag;
            }
        }
        #endregion
    }

    #endregion

}
