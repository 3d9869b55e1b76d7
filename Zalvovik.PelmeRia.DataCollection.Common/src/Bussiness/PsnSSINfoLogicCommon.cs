/*
 * Holds one contributor's five insurance choices (pension, medical, unemployment, work injury,
 * maternity) as a checked flag and an enabled flag per insurance for a form, sets them from the
 * employer's CorpInfo, FeePsnType and AppVersion, and validates a submitted combination. The
 * constructor copies its inputs and builds an SSInfoByCorpTypeLogicCommon from the company fields,
 * whose ShengYuEnabled and GongShangEnabled flags further narrow what may be edited or required.
 * SetPsnSSInfoInit fills the ten flag properties. CheckPsnSSInfo ignores those flags and tests the
 * five values passed in against the company and person data, stopping at the first broken rule.
 * Both methods read CorpInfo, so it must be set before either is called.
 */
using System;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness
{
    public class PsnSSINfoLogicCommon
    {
        ///<summary>
        /// 缴费人员类别
        /// </summary>
        public string FeePsnType { get; set; }
        ///<summary>
        /// 单位信息
        /// </summary>
        public CorpInfo CorpInfo { get; set; }
        ///<summary>
        /// 人员公务员标识
        /// </summary>
        public string PsnOffiFlag { get; set; }
        ///<summary>
        /// 人员国籍
        /// </summary>
        public string PsnCountry { get; set; }
        ///<summary>
        /// 程序版本
        /// </summary>
        public string AppVersion { get; set; }
        #region 界面控件状态属性
        ///<summary>
        /// 养老保险选中状态
        /// </summary>
        public bool PsnYangLao { get; set; }//养老保险选中状态

        ///<summary>
        /// 养老保险可用状态
        /// </summary>
        public bool PsnYangLaoEnabled { get; set; }//养老保险选可用状态

        ///<summary>
        /// 医疗保险选中状态
        /// </summary>
        public bool PsnYiLiao { get; set; }//医疗保险选中状态

        ///<summary>
        /// 医疗保险可用状态
        /// </summary>
        public bool PsnYiLiaoEnabled { get; set; }//医疗保险可用状态

        ///<summary>
        /// 失业保险选中状态
        /// </summary>
        public bool PsnShiYe { get; set; }//失业保险选中状态

        ///<summary>
        /// 失业保险可用状态
        /// </summary>
        public bool PsnShiYeEnabled { get; set; }//失业保险可用状态

        ///<summary>
        /// 工伤保险选中状态
        /// </summary>
        public bool PsnGongShang { get; set; }//工伤保险选中状态

        ///<summary>
        /// 工伤保险可用状态
        /// </summary>
        public bool PsnGongShangEnabled { get; set; }//工伤保险可用状态

        ///<summary>
        /// 生育保险选中状态
        /// </summary>
        public bool PsnShengYu { get; set; }//生育保险选中状态

        ///<summary>
        /// 生育保险可用状态
        /// </summary>
        public bool PsnShengYuEnabled { get; set; }//生育保险可用状态
        #endregion
        /// <summary>
        /// Built once in the constructor from the company fields; only its ShengYuEnabled and
        /// GongShangEnabled flags are read, ANDed into enabled flags in SetPsnSSInfoInit and tested
        /// with NOT in the PTDW rules of CheckPsnSSInfo.
        /// </summary>
        private SSInfoByCorpTypeLogicCommon ssInfoByCorpType;

        /// <summary>
        /// corpInfo must not be null because its fields are read here. appVersion must not be null
        /// either, since both methods call ToUpper on it.
        /// </summary>
        public PsnSSINfoLogicCommon(string feePsnType, string psnCountry, string psnOffiFlag, CorpInfo corpInfo, string appVersion)
        {
            FeePsnType = feePsnType;
            CorpInfo = corpInfo;
            PsnCountry = psnCountry;
            PsnOffiFlag = psnOffiFlag;
            AppVersion = appVersion;
            ssInfoByCorpType = new SSInfoByCorpTypeLogicCommon(corpInfo.CorpType, corpInfo.SpecialID, corpInfo.BDDWBS, corpInfo.Belong);
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        public void SetPsnSSInfoInit()//初始化险种选择
        {
            // Checked flags start as the company's own choices. The branches below override them
            // per AppVersion and fee person type, and any flag a branch leaves untouched keeps
            // this value.
            this.PsnYangLao = CorpInfo.YangLao;

            this.PsnYiLiao = CorpInfo.Medical;

            this.PsnShiYe = CorpInfo.ShiYe;

            this.PsnGongShang = CorpInfo.GongShang;

            this.PsnShengYu = CorpInfo.ShengYu;
            // The version comparison ignores case through ToUpper. On the ZJRC path FeePsnType is
            // never parsed, so any value passes, and work injury and maternity are always
            // disabled.
            if (AppVersion.ToUpper() == "ZJRC")
            {
                this.PsnYiLiaoEnabled = CorpInfo.Medical;
                this.PsnGongShangEnabled = false;
                this.PsnYangLaoEnabled = CorpInfo.YangLao;
                this.PsnShengYuEnabled = false;
                this.PsnShiYeEnabled = CorpInfo.ShiYe;
            }
            else if (AppVersion.ToUpper() == "JD")
            {
                this.PsnYiLiaoEnabled = CorpInfo.Medical;
                this.PsnGongShangEnabled = CorpInfo.GongShang;
                this.PsnYangLaoEnabled = CorpInfo.YangLao;
                this.PsnShengYuEnabled = CorpInfo.ShengYu;
                this.PsnShiYeEnabled = CorpInfo.ShiYe;
                // Enum.Parse accepts a member name or its numeric text and throws
                // ArgumentException for anything else, so on the JD path and on the path for every
                // other version FeePsnType must match D_FEEPSNTYPE_Enums.
                switch ((D_FEEPSNTYPE_Enums)Enum.Parse(typeof(D_FEEPSNTYPE_Enums), FeePsnType))
                {
                    case D_FEEPSNTYPE_Enums.TXRY:
                    case D_FEEPSNTYPE_Enums.TZRY:
                    case D_FEEPSNTYPE_Enums.SYRY://失业人员
                        // These three types keep only medical, and only if the company has it.
                        // Their enabled flags stay as assigned just above, so the other boxes can
                        // still be ticked.
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnGongShang = false;
                        this.PsnYangLao = false;
                        this.PsnShengYu = false;
                        this.PsnShiYe = false;
                        break;
                    // WDARY locks all five boxes. Medical, pension and unemployment follow the
                    // company, while work injury and maternity are forced off.
                    case D_FEEPSNTYPE_Enums.WDARY://外地按任用方式管理人员
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnYiLiaoEnabled = false;
                        this.PsnGongShang = false;
                        this.PsnGongShangEnabled = false;
                        this.PsnYangLao = CorpInfo.YangLao;
                        this.PsnYangLaoEnabled = false;
                        this.PsnShengYu = false;
                        this.PsnShengYuEnabled = false;
                        this.PsnShiYe = CorpInfo.ShiYe;
                        this.PsnShiYeEnabled = false;
                        break;
                    // The default case reassigns the same company values as the top of the method,
                    // so checked flags equal the company's and enabled flags stay as set above.
                    default:
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnGongShang = CorpInfo.GongShang;
                        this.PsnYangLao = CorpInfo.YangLao;
                        this.PsnShengYu = CorpInfo.ShengYu;
                        this.PsnShiYe = CorpInfo.ShiYe;
                        break;
                }
            }
            else
            {
                // Every AppVersion other than ZJRC and JD takes this path, including PTDW.
                switch ((D_FEEPSNTYPE_Enums)Enum.Parse(typeof(D_FEEPSNTYPE_Enums), FeePsnType))
                {
                    case D_FEEPSNTYPE_Enums.TXRY:
                    case D_FEEPSNTYPE_Enums.TZRY://退休、退职人员
                        // Only medical may be edited, and only when the company has it. The other
                        // four are cleared and locked.
                        this.PsnYiLiaoEnabled = CorpInfo.Medical;//只有医疗可用
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnGongShangEnabled = false;
                        this.PsnGongShang = false;
                        this.PsnYangLaoEnabled = false;
                        this.PsnYangLao = false;
                        this.PsnShengYuEnabled = false;
                        this.PsnShengYu = false;
                        this.PsnShiYeEnabled = false;
                        this.PsnShiYe = false;
                        break;
                    case D_FEEPSNTYPE_Enums.BSNCLDLYZDY12://城镇劳转
                    case D_FEEPSNTYPE_Enums.BSNCLDLY24HWY12://城镇劳转24号
                    case D_FEEPSNTYPE_Enums.BSNMGYZDY1://农民工综合保险方案
                    case D_FEEPSNTYPE_Enums.BSNMGY24HWY1://农民工第24号文
                    case D_FEEPSNTYPE_Enums.WDNMG1://外地农民工
                    case D_FEEPSNTYPE_Enums.WBNCLDL12://外地农村劳动力
                        // These six types lock every box to the company's choice, so the person
                        // cannot differ from the company.
                        this.PsnYiLiaoEnabled = false;
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnGongShangEnabled = false;
                        this.PsnGongShang = CorpInfo.GongShang;
                        this.PsnYangLaoEnabled = false;
                        this.PsnYangLao = CorpInfo.YangLao;
                        this.PsnShengYuEnabled = false;
                        this.PsnShengYu = CorpInfo.ShengYu;
                        this.PsnShiYeEnabled = false;
                        this.PsnShiYe = CorpInfo.ShiYe;
                        break;
                    // YGGDBSCZGTGSH ends with the same checked and enabled values as the default
                    // case below.
                    case D_FEEPSNTYPE_Enums.YGGDBSCZGTGSH://停缴补缴城镇人员
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnShengYu = CorpInfo.ShengYu;
                        this.PsnGongShang = CorpInfo.GongShang;
                        this.PsnYangLao = CorpInfo.YangLao;
                        this.PsnShiYe = CorpInfo.ShiYe;
                        this.PsnYiLiaoEnabled = CorpInfo.Medical;
                        this.PsnShengYuEnabled = CorpInfo.ShengYu && ssInfoByCorpType.ShengYuEnabled;
                        this.PsnGongShangEnabled = CorpInfo.GongShang && ssInfoByCorpType.GongShangEnabled;
                        this.PsnYangLaoEnabled = CorpInfo.YangLao;
                        this.PsnShiYeEnabled = CorpInfo.ShiYe;
                        break;
                    // For ZHJYDWJRY, work injury follows the company but is locked. Maternity is
                    // editable only when the company has it and ssInfoByCorpType allows it.
                    // Pension and unemployment keep the checked values from the top of the method.
                    case D_FEEPSNTYPE_Enums.ZHJYDWJRY://中介代外
                        this.PsnYiLiaoEnabled = CorpInfo.Medical;
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnGongShang = CorpInfo.GongShang;
                        this.PsnGongShangEnabled = false;
                        this.PsnYangLaoEnabled = CorpInfo.YangLao;
                        this.PsnShiYeEnabled = CorpInfo.ShiYe;
                        this.PsnShengYu = CorpInfo.ShengYu;
                        this.PsnShengYuEnabled = CorpInfo.ShengYu && ssInfoByCorpType.ShengYuEnabled;
                        break;
                    // For GATCYRY, medical and maternity are cleared and locked, and work injury
                    // follows the company but is locked. Pension and unemployment keep their
                    // checked values from the top and stay editable when the company has them.
                    case D_FEEPSNTYPE_Enums.GATCYRY://港澳台从业人员
                        this.PsnYiLiaoEnabled = false;
                        this.PsnYiLiao = false;
                        this.PsnGongShang = CorpInfo.GongShang;
                        this.PsnGongShangEnabled = false;
                        this.PsnYangLaoEnabled = CorpInfo.YangLao;
                        this.PsnShengYuEnabled = false;
                        this.PsnShengYu = false;
                        this.PsnShiYeEnabled = CorpInfo.ShiYe;
                        break;
                    // Each box is checked as the company has it and is editable under the same
                    // condition. Work injury and maternity also need ssInfoByCorpType's flags.
                    // Example: company GongShang true with GongShangEnabled false leaves the box
                    // checked but locked.
                    default:
                        this.PsnYiLiao = CorpInfo.Medical;
                        this.PsnYiLiaoEnabled = CorpInfo.Medical;
                        this.PsnGongShang = CorpInfo.GongShang;
                        this.PsnGongShangEnabled = CorpInfo.GongShang && ssInfoByCorpType.GongShangEnabled;
                        this.PsnYangLaoEnabled = CorpInfo.YangLao;
                        this.PsnYangLao = CorpInfo.YangLao;
                        this.PsnShengYu = CorpInfo.ShengYu;
                        this.PsnShengYuEnabled = CorpInfo.ShengYu && ssInfoByCorpType.ShengYuEnabled;
                        this.PsnShiYeEnabled = CorpInfo.ShiYe;
                        this.PsnShiYe = CorpInfo.ShiYe;
                        break;
                }
                // For company types QY and NCZYHZZZ a second pass overrides the first. The listed
                // types keep what the first switch produced. Every other type gets all five boxes
                // checked per company and locked.
                if (CorpInfo.CorpType == EnumHelper.GetEnumValueToString(CorpTypeEnum.QY)
                    || CorpInfo.CorpType == EnumHelper.GetEnumValueToString(CorpTypeEnum.NCZYHZZZ))
                {
                    switch ((D_FEEPSNTYPE_Enums)Enum.Parse(typeof(D_FEEPSNTYPE_Enums), FeePsnType))
                    {
                        case D_FEEPSNTYPE_Enums.TXRY:
                        case D_FEEPSNTYPE_Enums.TZRY:
                        case D_FEEPSNTYPE_Enums.ZHJYDWJRY://中介代外
                        case D_FEEPSNTYPE_Enums.WBNCLDL12://外地农村劳动力
                        case D_FEEPSNTYPE_Enums.WDNMG1://外地农民工
                        case D_FEEPSNTYPE_Enums.YGGDBSCZGTGSH://停缴补缴城镇人员
                        case D_FEEPSNTYPE_Enums.BSNCLDLYZDY12://城镇劳转
                        case D_FEEPSNTYPE_Enums.BSNCLDLY24HWY12://城镇劳转24号
                        case D_FEEPSNTYPE_Enums.BSNMGYZDY1://农民工综合保险方案
                        case D_FEEPSNTYPE_Enums.BSNMGY24HWY1://农民工第24号文
                        case D_FEEPSNTYPE_Enums.GATCYRY://港澳台从业人员
                            break;
                        default:
                            this.PsnYiLiao = CorpInfo.Medical;
                            this.PsnGongShang = CorpInfo.GongShang;
                            this.PsnShengYu = CorpInfo.ShengYu;
                            this.PsnShiYe = CorpInfo.ShiYe;
                            this.PsnYangLao = CorpInfo.YangLao;
                            this.PsnYiLiaoEnabled = false;
                            this.PsnGongShangEnabled = false;
                            this.PsnShengYuEnabled = false;
                            this.PsnShiYeEnabled = false;
                            this.PsnYangLaoEnabled = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 页面选项有效性检查
        /// </summary>
        /// <param name="yangLao"></param>
        /// <param name="yiLiao"></param>
        /// <param name="shiYe"></param>
        /// <param name="gongShang"></param>
        /// <param name="shengYu"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CheckPsnSSInfo(bool yangLao
            , bool yiLiao
            , bool shiYe
            , bool gongShang
            , bool shengYu
            , out string msg)
        {
            // msg stays empty on success. On failure it holds the message of the first rule
            // broken, so the order of these checks decides which message the user sees.
            msg = string.Empty;
            // Maternity without medical fails first, before any company or person type rule is
            // looked at.
            if (!yiLiao)
            {
                if (shengYu)
                {
                    msg = "参加生育保险必须同时参加医疗保险！";
                    return false;
                }
            }
            // All five false fails. Any later rule may therefore assume at least one insurance is
            // chosen.
            if (!gongShang && !shengYu && !shiYe && !yangLao && !yiLiao)
            {
                msg = "个人至少要参加一个险种！";
                return false;
            }
            // && binds tighter than ||, so each insurance is tested on its own. Example: shiYe
            // true while the company lacks unemployment fails here, whatever else is set.
            if (yangLao && !CorpInfo.YangLao
                || gongShang && !CorpInfo.GongShang
                || shengYu && !CorpInfo.ShengYu
                || shiYe && !CorpInfo.ShiYe
                || yiLiao && !CorpInfo.Medical)
            {
                msg = "个人参加的险种必须是单位已经参加的险种！";
                return false;
            }
            // FeePsnType is compared here as the raw texts "12" and "13" rather than through the
            // enum helpers. Such types must have medical and none of the other four.
            if (FeePsnType == "12" || FeePsnType == "13")
            {
                if (!yiLiao)
                {
                    msg = "退休、退职人员要参加基本医疗！";
                    return false;
                }
                if (gongShang || shengYu || shiYe || yangLao)
                {
                    msg = "退休、退职人员不能参加四险！";
                    return false;
                }
            }
            // Any PsnOffiFlag other than "0", including null, requires medical.
            if (PsnOffiFlag != "0" && !yiLiao)
            {
                msg = "享受公费医疗补充待遇的人员必须参加医疗！";
                return false;
            }
            //根据不同的单位性质，对个人缴费险种给与限制
            if (CorpInfo.CorpType == EnumHelper.GetEnumValueToString(CorpTypeEnum.QY)
                || CorpInfo.CorpType == EnumHelper.GetEnumValueToString(CorpTypeEnum.NCZYHZZZ))
            {
                // Used only to name the company type in the messages below.
                string corpTypeStr = CorpInfo.CorpType == EnumHelper.GetEnumValueToString(CorpTypeEnum.QY) ? "企业" : "农村专业合作组织";
                // For WBCZZG the two inner conditions are exact opposites, so exactly one runs.
                // Work injury is required only when BDDWBS is not "1" and Belong is not "7".
                if (IsWBCZZG())
                {
                    if (CorpInfo.BDDWBS != "1" && CorpInfo.Belong != "7")
                    {
                        if (!(gongShang && yiLiao && yangLao && shiYe))
                        {
                            msg = "单位类型是“" + corpTypeStr + "”时,\n\r缴费人员类别是“外埠城镇职工”时，\n\r必须参加养老、失业、工伤、医疗险！";
                            return false;
                        }
                    }
                    if (CorpInfo.BDDWBS == "1" || CorpInfo.Belong == "7")
                    {
                        if (!(yiLiao && yangLao && shiYe))
                        {
                            msg = "单位类型是“" + corpTypeStr + "”时,\n\r缴费人员类别是“外埠城镇职工”时，\n\r必须参加养老、失业、医疗险！";
                            return false;
                        }
                    }
                }
                // For BSCZZG all five are required. When BDDWBS is "1" or Belong is "7", work
                // injury is dropped from the requirement.
                if (IsCZZG())
                {
                    if (CorpInfo.BDDWBS != "1" && CorpInfo.Belong != "7")
                    {
                        if (!(gongShang && yiLiao && yangLao && shiYe && shengYu))
                        {
                            msg = "单位类型是“" + corpTypeStr + "”时,\n\r缴费人员类别是“本市城镇职工”时，\n\r必须参加五险！";
                            return false;
                        }
                    }
                    if (CorpInfo.BDDWBS == "1" || CorpInfo.Belong == "7")
                    {
                        if (!(yiLiao && yangLao && shiYe && shengYu))
                        {
                            msg = "单位类型是“" + corpTypeStr + "”时,\n\r缴费人员类别是“本市城镇职工”时，\n\r必须养老、失业、生育、医疗险！";
                            return false;
                        }
                    }
                }
                // Work injury is required for ZHJYDWJRY and GATCYRY only when the company has it
                // and neither the Belong "7" nor the BDDWBS "1" exemption applies.
                if (IsWaiJi() || IsGAT())
                {
                    if (!gongShang && CorpInfo.Belong != "7" && CorpInfo.BDDWBS != "1" && CorpInfo.GongShang)
                    {
                        msg = "外籍从业人员、港澳台从业人员，必须参加工伤保险！";
                        return false;
                    }
                }
                // The nationality rules apply to ZHJYDWJRY only, and a null PsnCountry skips them.
                // Under DEU, pension and unemployment are free. Under KOR, only pension is free.
                // Any other country must take everything the company has. In every case the work
                // injury rule is waived when Belong is "7".
                if (IsWaiJi() && PsnCountry != null)
                {
                    if (PsnCountry == "DEU")
                    {
                        if (CorpInfo.Medical
                            && !yiLiao)
                        {
                            msg = "国籍为德国的人员必须参加除“养老”和“失业”外单位参加的险种！";
                            return false;
                        }
                        if (CorpInfo.Belong != "7" && CorpInfo.GongShang
                            && !gongShang)
                        {
                            msg = "国籍为德国的人员必须参加除“养老”和“失业”外单位参加的险种！";
                            return false;
                        }
                        if (CorpInfo.ShengYu
                            && !shengYu)
                        {
                            msg = "国籍为德国的人员必须参加除“养老”和“失业”外单位参加的险种！";
                            return false;
                        }
                    }
                    else if (PsnCountry == "KOR")
                    {
                        if (CorpInfo.Medical
                            && !yiLiao)
                        {
                            msg = "国籍为韩国的人员必须参加除“养老”外单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.Belong != "7" && CorpInfo.GongShang
                            && !gongShang)
                        {
                            msg = "国籍为韩国的人员必须参加除“养老”外单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.ShengYu
                            && !shengYu)
                        {
                            msg = "国籍为韩国的人员必须参加除“养老”外单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.ShiYe
                            && !shiYe)
                        {
                            msg = "国籍为韩国的人员必须参加除“养老”外单位参加的险种！！";
                            return false;
                        }
                    }
                    else
                    {
                        if (CorpInfo.Medical
                            && !yiLiao)
                        {
                            msg = "非韩国和德国国籍的人员必须参加单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.Belong != "7" && CorpInfo.GongShang
                            && !gongShang)
                        {
                            msg = "非韩国和德国国籍的人员必须参加单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.ShengYu
                            && !shengYu)
                        {
                            msg = "非韩国和德国国籍的人员必须参加单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.ShiYe
                            && !shiYe)
                        {
                            msg = "非韩国和德国国籍的人员必须参加单位参加的险种！！";
                            return false;
                        }
                        if (CorpInfo.YangLao
                            && !yangLao)
                        {
                            msg = "非韩国和德国国籍的人员必须参加单位参加的险种！！";
                            return false;
                        }
                    }

                }

                if (IsMediPeasantry() || IsYangLeast())//外埠农村劳动力,本市农村劳动力,本市农村劳动力（养24号文）
                {
                    // XOR makes each personal choice equal the company's exactly. Example: company
                    // pension true and yangLao false gives true ^ false = true, so the check
                    // fails. A choice the company lacks was already rejected above.
                    if (CorpInfo.YangLao ^ yangLao
                        || CorpInfo.ShiYe ^ shiYe
                        || shengYu ^ CorpInfo.ShengYu
                        || CorpInfo.GongShang ^ gongShang
                        || CorpInfo.Medical ^ yiLiao)
                    {
                        msg = "缴费人员类别是外埠农村劳动力、本市农村劳动力、本市农村劳动力（养24号文），单位参加的险种必须全部参加！";
                        return false;
                    }
                }
                // With the four others forbidden and at least one insurance required above, the
                // only combination that passes for SYRY is medical alone.
                if (IsSY())//失业人员
                {
                    if (shengYu || gongShang || shiYe || yangLao)
                    {
                        msg = "失业人员不能参加四险！";
                        return false;
                    }
                }
                // The PTDW rules skip GATCYRY and the TXRY/TZRY types. Both inner checks run only
                // when the company has maternity and the person lacks it. The first fails when
                // ssInfoByCorpType had locked maternity. The work injury check is reached only
                // when maternity was editable.
                if (AppVersion.ToUpper() == "PTDW" && !IsGAT() && !IsTX())
                {
                    if (CorpInfo.ShengYu && !shengYu)
                    {
                        if (CorpInfo.ShengYu && !ssInfoByCorpType.ShengYuEnabled && !shengYu)
                        {
                            msg = "缴费人员类别除“港、澳、台人员和退休、退职人员”外单位必须参加生育险个人必须参加生育险！";
                            return false;
                        }
                        if (CorpInfo.Belong != "7" && CorpInfo.GongShang && !ssInfoByCorpType.GongShangEnabled && !gongShang)
                        {
                            msg = "缴费人员类别除“港、澳、台人员和退休、退职人员”外单位必须参加工伤险个人必须参加工伤险！";
                            return false;
                        }
                    }
                }
            }
            // Reached only when every rule that applies has passed.
            return true;
        }

        /// <summary>
        /// Each of these helpers is an exact, case-sensitive comparison of FeePsnType with the text
        /// EnumHelper.GetEnumValueToString returns for the member or members.
        /// </summary>
        private bool IsTX()//退休/退职
        {
            return FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.TXRY) || FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.TZRY);
        }
        private bool IsWaiJi()//中介代外
        {
            return FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.ZHJYDWJRY);
        }
        private bool IsGAT()//港澳台
        {
            return FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.GATCYRY);
        }
        private bool IsWBCZZG()//外埠城镇职工
        {
            return FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.WBCZZG);
        }
        private bool IsCZZG()//本市城镇职工
        {
            return FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.BSCZZG);
        }
        private bool IsSY()//失业人员
        {
            return FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.SYRY);
        }
        /// <summary>
        /// 外埠农村劳动力,本市农村劳动力,本市农村劳动力（养24号文）
        /// </summary>
        /// <returns></returns>
        private bool IsYangLeast()
        {
            // IsYangLeast matches four types and IsMediPeasantry two. They are used only together
            // in CheckPsnSSInfo, so their union of six types is what the all-or-nothing rule
            // covers.
            if (FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.BSNMGYZDY1)
                || FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.BSNCLDLYZDY12)
                || FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.WDNMG1)
                || FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.WBNCLDL12)
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 外埠农村劳动力,本市农村劳动力
        /// </summary>
        /// <returns></returns>
        private bool IsMediPeasantry()
        {
            if (FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.BSNMGY24HWY1)
                || FeePsnType == EnumHelper.GetEnumValueToString(D_FEEPSNTYPE_Enums.BSNCLDLY24HWY12)
                )
            {
                return true;
            }
            return false;
        }

    }
}
