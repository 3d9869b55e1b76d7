/*
 * Runs every rule the person-edit form must pass before saving, in a fixed order, and stops at the
 * first one that fails: it shows a message, usually selects or focuses the offending control, and
 * returns false. The rules read the form's controls and the first row of dsPerson's M_Person table
 * for stored values. They call DataVerify helpers for format checks, pf.CheckCard for a duplicate
 * ID number and PsnBizLogicClass for the resume exemption. Because checks run top to bottom,
 * changing their order changes which message a user with several errors sees first. Most rules
 * block the save, but the deputy-bank note near the end only informs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.Remoting;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;


namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 参保人员基本信息移植功能修改窗口
    /// </summary>
    public partial class ModiPsnInfoForm : System.Windows.Forms.Form
    {
        #region 自定义方法
        /// <summary>
        /// 检验参保人员基本信息 
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnData()
        {
            // strMsg takes the error text of whichever VerifyIdCardNo call ran last. The prefix
            // messages and the relative-ID messages further down append it as it stands, so it may
            // be empty or may hold text from the check on txtIdCard.
            string strMsg = string.Empty;
            // Computed once because every optional-field check below takes it: when the join
            // method counts as a resume, an empty field is let through unless IsResumeNotNullField
            // names that field as required for this app.
            bool bResume = PsnBizLogicClass.IsResume(cboJoinMethod.SelectedValue.ToString());
            // Emptiness is judged on trimmed text, while the length check below measures the
            // untrimmed text, so spaces around a name count toward the limit of 50.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show(this, "请录入参保人姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtName);
                return false;
            }

            // StringLengthVerify returns 1 when the limit is exceeded. The messages count a
            // Chinese character as two, so 50 allows 25 Chinese characters.
            if (DataVerify.StringLengthVerify(txtName.Text, 50) == 1)
            {
                MessageBox.Show(this, "参保人姓名超长，最大长度为50位（25个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtName);
                return false;
            }
            
            string cardMedicare = string.Empty;
            // Types 1 and 16 share the 18-character length and checksum rule. Type 16 then also
            // needs a region prefix that matches the chosen nationality.
            if (cboZJLX.SelectedValue.ToString() == "1" || cboZJLX.SelectedValue.ToString() == "16")
            {
                // Length is tested before the checksum, so a 17- or 19-character entry gets the
                // plain length message. This path shows the message without selecting the text.
                if (txtZJHM.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "证件号码为18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    // A number of the right length can still fail here, and strMsg then carries
                    // the reason from VerifyIdCardNo into the message.
                    if (!DataVerify.VerifyIdCardNo(txtZJHM.Text.Trim(), out cardMedicare, out strMsg))
                    {
                        MessageBox.Show(this, "证件号码校验错误！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(this.txtZJHM);
                        return false;
                    }

                    //港澳台类别证件类型为16时，对证件号码格式进行校验
                    if (cboZJLX.SelectedValue.ToString() == "16" && cboCountry.SelectedValue.ToString() == "HKG" && txtZJHM.Text.Trim().IndexOf("810000") != 0)
                    {
                        MessageBox.Show(this, "持港澳台居民居住证人员，国籍选择“中国香港”时，证件号码是以810000开头！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(this.txtZJHM);
                        return false;
                    }

                    // IndexOf returning 0 means the number starts with the prefix; a later
                    // position or -1 (not found) fails. Example: a number beginning 820000 passes
                    // for MAC, and one beginning 810000 does not. A type-16 number with any
                    // nationality other than HKG, MAC or TWN has no prefix rule here.
                    if (cboZJLX.SelectedValue.ToString() == "16" && cboCountry.SelectedValue.ToString() == "MAC" && txtZJHM.Text.Trim().IndexOf("820000") != 0)
                    {
                        MessageBox.Show(this, "持港澳台居民居住证人员，国籍选择“中国澳门”时，证件号码是以820000开头！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(this.txtZJHM);
                        return false;
                    }

                    if (cboZJLX.SelectedValue.ToString() == "16" && cboCountry.SelectedValue.ToString() == "TWN" && txtZJHM.Text.Trim().IndexOf("830000") != 0)
                    {
                        MessageBox.Show(this, "持港澳台居民居住证人员，国籍选择“中国台湾”时，证件号码是以830000开头！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(this.txtZJHM);
                        return false;
                    }
                }
            }
            else if (cboZJLX.SelectedValue.ToString() == "5")
            {
                // Accepted lengths are 9 to 18 inclusive: 8 characters fails, and 9 or 18 passes.
                // Unlike the other messages, this one is shown without an owner window or title.
                if (txtZJHM.Text.Trim().Length > 18 || txtZJHM.Text.Trim().Length < 9)
                {
                    MessageBox.Show("当证件类型选择“港澳往来内地通行证”时，证件号码长度不能少于9位字符，最长18位字符，请重新录入。");
                    ControlCommon.SelectAllText(this.txtZJHM);
                    return false;
                }

                // Runs only once the length range has passed, so the first failing rule decides
                // which of the two messages appears.
                if (!DataVerify.IsAllNormalLetter(txtZJHM.Text.Trim()))
                {
                    MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtZJHM);
                    return false;
                }
            }

            string medicare = string.Empty;

            // Types 6 (passport) and 98 are exempt from the 12-or-18 length rule. Type 6 gets its
            // own fixed 18-character rule just below.
            if (txtIdCard.Text.Trim().Length != 18 && txtIdCard.Text.Trim().Length != 12 && cboZJLX.SelectedValue.ToString() != "6" && cboZJLX.SelectedValue.ToString() != "98")
            {
                // Example: type 1 with a 15-character number fails here, and with 12 or 18
                // characters it moves on. Type 6 skips this rule but meets its own 18-character
                // rule next. Type 98 has no length rule at all.
                MessageBox.Show(this, "公民身份号码为12位或者18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (cboZJLX.SelectedValue.ToString() == "6")
            {
                if (txtIdCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "当证件类型选择“外国公民所持证件（护照）”时，公民身份号码为18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Because type 6 skipped the 12-or-18 rule above, a 12-character passport
                    // number is rejected only here.
                    return false;
                }
            }

            // The checksum result only blocks saving for types 1 and 16. For other document types
            // this number may fail the check and still pass, and the following letter-and-digit
            // check applies instead.
            if (!DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out medicare, out strMsg))
            {
                if (cboZJLX.SelectedValue.ToString() == "1" || cboZJLX.SelectedValue.ToString() == "16")
                {
                    // Types 1 and 16 therefore need both the document number and this ID number to
                    // pass the checksum, though the two need not be the same text.
                    MessageBox.Show(this, "公民身份号码校验错误！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // Only types 5, 6 and 98 must be plain letters and digits here. Types 1 and 16 were
            // already held to the checksum above.
            if (!DataVerify.IsAllNormalLetter(txtIdCard.Text.Trim()))
            {
                // Any type other than 5, 6 and 98 passes this step whatever characters the number
                // holds.
                if (cboZJLX.SelectedValue.ToString() == "5" || cboZJLX.SelectedValue.ToString() == "6" || cboZJLX.SelectedValue.ToString() == "98")
                {
                    MessageBox.Show(this, "公民身份号码校验错误！\n\r", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // From here on medicare holds the raw trimmed text, not the value VerifyIdCardNo wrote
            // through its out parameter.
            medicare = txtIdCard.Text.Trim();
            // Filled in only when CheckCard reports a match, and then used only for the message.
            string medicareOldName = string.Empty;

            // Duplicate check against other insured persons. psnSN is passed so the person being
            // edited is not matched against their own record; on a match, medicareOldName is
            // filled with the other holder's name for the message.
            if (pf.CheckCard("idcard", this.txtIdCard.Text.Trim(), psnSN, out medicareOldName))
            {
                // The other holder's name goes into the message, so the user can tell whose record
                // clashes.
                MessageBox.Show(this, "此公民身份号码与参保人" + medicareOldName + "的公民身份号码相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Sex is tested through Text rather than SelectedIndex, so any text showing in the
            // combo satisfies this rule.
            if (string.IsNullOrEmpty(this.cboSex.Text))
            {
                MessageBox.Show(this, "请选择人员性别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Focus goes to the combo without opening its list, unlike the residence type and
                // province checks.
                this.cboSex.Focus();
                return false;
            }

            // Only emptiness is tested here. This method does not check whether the text is a
            // valid date.
            if (string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
            {
                MessageBox.Show(this, "请录入出生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtBirth.SelectAll();
                this.txtBirth.Focus();
                return false;
            }

            
            if (string.IsNullOrEmpty(txtHomePlace.Text.Trim()))
            {
                //变更类型为"补录"的转入不允许出生地为空
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "HomePlace"))
                {
                    // Example: when the join method is not a resume, bResume is false and an empty
                    // birthplace always stops here. With a resume, it stops only if
                    // IsResumeNotNullField lists HomePlace for this app.
                    MessageBox.Show(this, "请录入出生地！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtHomePlace.SelectAll();
                    this.txtHomePlace.Focus();
                    return false;
                }
            }
            else
            {
                // Length is checked only when a birthplace was entered. An empty one is handled
                // entirely by the resume rule above.
                if (DataVerify.StringLengthVerify(txtHomePlace.Text, 40) == 1)
                {
                    MessageBox.Show(this, "出生地超长，最大长度为40位（20个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtHomePlace);
                    return false;
                }
            }

            //增加对民族信息的非空校验
            if (this.cboNation.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "Nation"))
                {
                    MessageBox.Show(this, "请选择民族！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboNation.Focus();
                    return false;
                }
            }

            // OpenCombo drops the list down so the user can pick a value right away after the
            // message.
            if (this.cboResidentType.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "ResidentType"))
                {
                    MessageBox.Show(this, "请选择户口性质！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cboResidentType.OpenCombo();
                    this.cboResidentType.Focus();
                    return false;
                }
            }

            if (this.cboResidentProvince.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "ResidentProvince"))
                {
                    MessageBox.Show(this, "请选择户籍所在地！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboResidentProvince.OpenCombo();
                    this.cboResidentProvince.Focus();
                    return false;
                }
            }

            //对人员类别进行校验
            if (this.cboFeePsnType.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "FeePsnType"))
                {
                    MessageBox.Show(this, "请选择缴费人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboFeePsnType.Focus();
                    return false;
                }
            }

            if (this.cboMedPsnType.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "MedPsnType"))
                {
                    MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboMedPsnType.Focus();
                    return false;
                }
                else
                {
                    // When the resume rule lets an empty combo through, the bound row is still
                    // checked, so the record itself must already hold a value even if the combo
                    // shows no selection.
                    if (string.IsNullOrEmpty(dsPerson.Tables["M_Person"].Rows[0]["MedPsnType"].ToString()))
                    {
                        MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.cboMedPsnType.Focus();
                        return false;
                    }
                }

            }

            if (this.cboLSBS.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "LSCBRYBS"))
                {
                    MessageBox.Show(this, "请选择零散参保人员标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboLSBS.Focus();
                    return false;
                }
                else
                {
                    // Same row-level fallback as for the medical person type: an unselected combo
                    // only passes if the stored record already has the flag.
                    if (string.IsNullOrEmpty(dsPerson.Tables["M_Person"].Rows[0]["LSCBRYBS"].ToString()))
                    {
                        MessageBox.Show(this, "请选择零散参保人员标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.cboLSBS.Focus();
                        return false;
                    }
                }
            }

            if (this.cboResidentDistrict.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "ResidentDistrict"))
                {
                    MessageBox.Show(this, "请选择户口所在区县！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboResidentDistrict.Focus();
                    return false;
                }
            }

            //户口所在街道改为下拉,需判断街道是否选择，不能为空
            if (this.cboResident.SelectedIndex < 0)
            {
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "Resident"))
                {
                    MessageBox.Show(this, "请选择户口所在街道！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboResident.Focus();
                    return false;
                }
                else
                {
                    // Original against Current on the same row finds a street that was stored
                    // before and has been cleared in this edit. A record that never had a street
                    // can still pass under the resume rule, but one already holding a value cannot
                    // drop it.
                    if (dsPerson.Tables["M_Person"].Rows[0]["Resident", DataRowVersion.Original] != DBNull.Value
                        && dsPerson.Tables["M_Person"].Rows[0]["Resident", DataRowVersion.Current] == DBNull.Value)
                    {
                        MessageBox.Show(this, "请选择户口所在街道！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.cboResident.Focus();
                        return false;
                    }
                }

            }

            if (string.IsNullOrEmpty(txtResidentAddr.Text.Trim()))
            {
                // The residence address is required whatever the join method. bResume does not
                // exempt it, and it does not exempt the current address below either.
                MessageBox.Show(this, "请录入户口所在地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtResidentAddr);
                return false;
            }

            // This check measures the untrimmed text, while the current address check below
            // measures the trimmed text, so surrounding spaces count here.
            if (DataVerify.StringLengthVerify(txtResidentAddr.Text, 80) == 1)
            {
                MessageBox.Show(this, "户口所在地地址超长，最大长度为80位（40个汉字）!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtResidentAddr);
                return false;
            }

            if (string.IsNullOrEmpty(txtAddress.Text.Trim()))
            {
                MessageBox.Show(this, "请录入现居住地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtAddress);
                return false;
            }

            if (DataVerify.StringLengthVerify(txtAddress.Text.Trim(), 80) == 1)
            {
                MessageBox.Show(this, "现居住地地址超长，最大长度为80位（40个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtAddress);
                return false;
            }

            // Postcode is optional and only checked when something is entered.
            if (!string.IsNullOrEmpty(txtZip.Text.Trim()))
            {
                // The emptiness test trims, but IsZipCode is given the untrimmed text, so
                // surrounding spaces reach the format check.
                if (!DataVerify.IsZipCode(txtZip.Text))
                {
                    MessageBox.Show(this, "请录入正确的现居住地邮政编码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtZip);
                    return false;
                }
            }

            //检验座机录入双字节
            if (DataVerify.IsHasFullCode(txtTel.Text.Trim()))
            {
                // Only full-width characters are rejected. The landline may be empty and has no
                // length or digit rule here.
                MessageBox.Show(this, "参保人座机电话不能为全角数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtTel);
                return false;
            }

            //亲属证件类型为港澳台居民居住证时，对证件号码格式进行校验
            if (this.cboKINFOLKSCARDTYPE.SelectedIndex > -1 && cboKINFOLKSCARDTYPE.SelectedValue.ToString() == "16")
            {
                string kinfolksIdCard = txtKinfolksIDCard.Text.Trim();
                // Runs only when a relative document type is selected and its value is 16.
                // Example: an 18-character number beginning 830000 passes both checks, while a
                // 17-character one fails on length before the prefix is looked at.
                if (kinfolksIdCard.Length != 18)
                {
                    MessageBox.Show(this, "持港澳台居民居住证人员，证件号码必须为18位！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtKinfolksIDCard.SelectAll();
                    this.txtKinfolksIDCard.Focus();
                    return false;
                }

                // Any of the three prefixes is accepted at position 0, with no tie to a
                // nationality as in the insured person's own check.
                if (kinfolksIdCard.IndexOf("810000") != 0 && kinfolksIdCard.IndexOf("820000") != 0 && kinfolksIdCard.IndexOf("830000") != 0)
                {
                    MessageBox.Show(this, "持港澳台居民居住证人员，证件号码是以810000、820000或830000开头！\n\r" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtKinfolksIDCard.SelectAll();
                    this.txtKinfolksIDCard.Focus();
                    return false;
                }
            }

            //检验参保人或亲属手机
            if (Convert.ToInt32(this.cboJoinMethod.SelectedValue) == 0 && string.IsNullOrEmpty(this.txtKINFOLKSMOBILE.Text.Trim()))
            {
                // A mobile number is required only when the join method value converts to 0. For
                // other methods it may be left empty, but it is still checked below when entered.
                MessageBox.Show(this, "请录入参保人或亲属手机！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtKINFOLKSMOBILE);
                return false;
            }

            //检验亲属手机号
            if (!string.IsNullOrEmpty(this.txtKINFOLKSMOBILE.Text.Trim()) && this.txtKINFOLKSMOBILE.Text.Length != 11)
            {
                // The emptiness test trims but the length test does not, so eleven digits with a
                // trailing space give length 12 and fail here.
                MessageBox.Show(this, "参保人或亲属手机应为11位纯数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtKINFOLKSMOBILE);
                return false;
            }

            //检验亲属手机号只能为数字
            if (!string.IsNullOrEmpty(this.txtKINFOLKSMOBILE.Text.Trim()))
            {
                // Digits are checked after length, so an 11-character entry with a letter reaches
                // this rule and gets the same message.
                if (!DataVerify.IsPlusInteger(this.txtKINFOLKSMOBILE.Text.Trim()))
                {
                    MessageBox.Show(this, "参保人或亲属手机应为11位纯数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtKINFOLKSMOBILE);
                    return false;
                }
            }

            //委托代发银行账号和委托代发银行需要同时非空，当其中一个为空另外一个不为空时，提示必须同时录入
            if (cboDEPUTYBANK.SelectedIndex < 0)
            {
                // A deputy bank must be selected, and the resume rule gives no exemption for it.
                MessageBox.Show(this, "请选择委托代发银行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboDEPUTYBANK.OpenCombo();
                this.cboDEPUTYBANK.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "请录入委托代发银行账号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtDEPUTYBANKACCOUNT.SelectAll();
                this.txtDEPUTYBANKACCOUNT.Focus();
                return false;
            }

            if ((this.cboDEPUTYBANK.SelectedIndex < 0 && !string.IsNullOrEmpty(this.txtDEPUTYBANKACCOUNT.Text.Trim()))
                || (this.cboDEPUTYBANK.SelectedIndex >= 0 && string.IsNullOrEmpty(this.txtDEPUTYBANKACCOUNT.Text.Trim())))
            {
                ControlCommon.Alert("委托代发银行和委托代发银行账号必须同时录入！", this.cboDEPUTYBANK);
                return false;
            }

            if (this.cboDEPUTYBANK.SelectedIndex < 0 && string.IsNullOrEmpty(this.txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                DialogResult bResult = MessageBox.Show(this, "该人员个人委托代发银行信息目前为空！是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (bResult == DialogResult.No)
                {
                    return false;
                }
            }
            else
            {
                // Digits-only check first, then the full-width check, then the length limit. The
                // first failing rule sets the message shown.
                if (!DataVerify.IsPlusInteger(this.txtDEPUTYBANKACCOUNT.Text.Trim()))
                {
                    MessageBox.Show(this, "委托代发银行账号不能包含除数字外字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDEPUTYBANKACCOUNT);
                    return false;
                }
                //不允许录入全角数字
                if (DataVerify.IsHasFullCode(this.txtDEPUTYBANKACCOUNT.Text.Trim()))
                {
                    MessageBox.Show(this, "委托代发银行账号不能为全角数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDEPUTYBANKACCOUNT);
                    return false;
                }
                //代发银行长度不允许超过32位
                if (DataVerify.StringLengthVerify(this.txtDEPUTYBANKACCOUNT.Text.Trim(), 32) == 1)
                {
                    // StringLengthVerify returns 1 above the limit: a 33-digit account fails and a
                    // 32-digit one passes.
                    MessageBox.Show(this, "委托代发银行账号不能超过32位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDEPUTYBANKACCOUNT);
                    return false;
                }
            }

            //代发银行为亲属的情况下修改时给出提示
            if (dsPerson.Tables["M_PERSON"].Rows[0]["PayMan"] != DBNull.Value)
            {
                // When the stored PayMan is 2, any difference between the entered account or bank
                // and the stored DEPUTYBANKACCOUNT or DEPUTYBANK only raises a notice. Validation
                // carries on and the changed values are not blocked. A DBNull stored value
                // compares as an empty string.
                if (Convert.ToInt32(dsPerson.Tables["M_PERSON"].Rows[0]["PayMan"]) == 2)
                {
                    if (this.txtDEPUTYBANKACCOUNT.Text.Trim() != dsPerson.Tables["M_PERSON"].Rows[0]["DEPUTYBANKACCOUNT"].ToString() || this.cboDEPUTYBANK.SelectedValue.ToString() != dsPerson.Tables["M_PERSON"].Rows[0]["DEPUTYBANK"].ToString())
                    {
                        MessageBox.Show(this, "委托代发银行信息为参保人亲属信息的，如需变更请到社保经办机构前台进行办理！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            //定点医疗机构1为空时需给出提示
            if (cboHosp_1.SelectedIndex < 0)
            {
                // Without a resume, Hosp_1 is always required. With a resume, it is required only
                // if IsResumeNotNullField lists Hosp_1.
                if (!bResume || PsnBizLogicClass.IsResumeNotNullField(AppVersionInfo.App_info, "Hosp_1"))
                {
                    MessageBox.Show(this, "请选择本市定点医疗机构1！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboHosp_1.Focus();
                    return false;
                }
            }

            //定点医疗机构1为空，定点医疗机构2不为空时需给出提示
            if (cboHosp_2.SelectedIndex >= 0 && cboHosp_1.SelectedIndex < 0)
            {
                // This catches an empty Hosp_1 that the resume rule let through once Hosp_2 has
                // been chosen.
                MessageBox.Show(this, "请选择本市定点医疗机构1！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboHosp_1.Focus();
                return false;
            }

            //定点医疗机构2为空，定点医疗机构3不为空时需给出提示
            if (cboHosp_3.SelectedIndex >= 0 && cboHosp_2.SelectedIndex < 0)
            {
                // Slots must be filled in order. Example: Hosp_1 and Hosp_3 selected with Hosp_2
                // empty passes the previous rule and stops here, asking for Hosp_2.
                MessageBox.Show(this, "请选择本市定点医疗机构2！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboHosp_2.Focus();
                return false;
            }

            //定点医疗机构3为空，定点医疗机构4不为空时需给出提示
            if (cboHosp_4.SelectedIndex >= 0 && cboHosp_3.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本市定点医疗机构3！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboHosp_3.Focus();
                return false;
            }

            //门诊定点医疗机构代码 增加重复值的校验
            if (this.HasDuplicateHospital())
            {
                // No message is shown in this method when duplicates are found. The false result
                // comes straight from HasDuplicateHospital.
                return false;
            }           

            // Reached only when no rule above returned false.
            return true;
        }
        #endregion
    }
}
