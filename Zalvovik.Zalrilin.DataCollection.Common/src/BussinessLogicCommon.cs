/*
 * Stateless static helpers that classify code strings such as person, fee, corp and agent types.
 * They also derive sex, birthday, age and business year from ID numbers and month strings, check
 * bank card numbers, and build SQL-style filter text. The classifiers compare exact strings and
 * return bool. The card checks return an empty string on success and a message otherwise. The
 * filter builders return an IN-list body or a Code Like expression, or an empty string when the
 * input has no mapping. Methods built on Equals or Substring throw on a null argument, while the
 * string switches send null to their default case.
 */
using System;
using System.Globalization;

namespace Zalvovik.Zalrilin.DataCollection.Common
{
  /// <summary>
  /// 系统的一些常用业务逻辑
  /// </summary>
  public static class BussinessLogicCommon
  {
    /// <summary>
    /// 转入的险种（异地安置的老工人）和外地转入人员判断
    /// </summary>
    /// <param name="sMedPsnType"></param>
    /// <returns></returns>
    public static bool IsOutwardPsn(string sMedPsnType)
    {
      // Exact, case-sensitive membership test against this fixed list. Array.IndexOf returns -1
      // for anything absent, including null, so such input gives false instead of throwing.
      string[] arrClassType={"12","22","26","27","28","29","43","44","45","46","47","48","55","56","62","64","66","68","72","74","76","78","82","84","86","88","18","19","50","79","80","154","155","156","157","160","161"};
      return (Array.IndexOf(arrClassType,sMedPsnType)>=0);
    }

    /// <summary>
    /// 判断医疗人员类别是否为“20”或“156”
    /// </summary>
    /// <param name="sMedPsnType"></param>
    /// <returns></returns>
    public static bool IsYidiOld(string sMedPsnType)
    {
      // Equals is called on the argument itself, so a null argument throws NullReferenceException
      // instead of returning false; the same holds for the other Equals-based checks below.
      if(sMedPsnType.Equals("20")||sMedPsnType.Equals("156"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 判断是否为虚拟单位
    /// </summary>
    /// <param name="strCorpType"></param>
    /// <returns></returns>
    public static bool IsAVirtualCorp(string strCorpType)
    {
      // Surrounding whitespace is trimmed first, so " 80 " also counts.
      // GetMedicalPersonTypeFromFeePersonType relies on this for fee types 12 and 13.
      return strCorpType.Trim().Equals("80");
    }

    /// <summary>
    /// 根据上报的申报人员类别得到与医疗证核对所应该的人员类别
    /// </summary>
    /// <param name="strCorpType"></param>
    /// <param name="strFeePsnType"></param>
    /// <returns></returns>
    public static string GetMedicalPersonTypeFromFeePersonType(string strCorpType,string strFeePsnType)
    {
      // The result is a comma-separated list of single-quoted codes, shaped to sit inside an SQL
      // IN (...) clause.
      string sReturn="";
      // The corp type is consulted only for fee types 12 and 13; every other branch ignores it.
      switch(strFeePsnType)
      {
        case "1":
          sReturn="'11', '12', '35', '37', '43', '44'";
          break;
        case "2":
        case "3":
        case "4":
          sReturn="'11', '12'";
          break;
        case "5":
        case "6":
        case "7":
        case "8":
        case "9":
        case "10":
        case "11":
        case "15":
        case "16":
          sReturn="'11'";
          break;
        case "12":
          // Example: fee type "12" with corp type "80" gives the twelve-code list below, while any
          // other corp type gives '21', '22'.
          if(IsAVirtualCorp(strCorpType))
          {
            sReturn="'61', '62', '71', '72', '75', '76', '81', '82', '65', '66', '85', '86'";
          }
          else
          {
            sReturn="'21', '22'";
          }
          break;
        case "13":
          if(IsAVirtualCorp(strCorpType))
          {
            sReturn="'63', '64', '73', '74', '77', '78' , '83', '84', '67', '68', '87', '88'";
          }
          else
          {
            sReturn="'25', '26'";
          }
          break;
        case "14":
        case "17":
          sReturn="'31', '27'";
          break;
        case "20":
          // This branch returns the bare value 89 with no quotes, unlike the others.
          sReturn="89";
          break;
        default:
          // Unlisted fee types, and null, give an empty string, so callers must check before
          // building a query from it.
          sReturn="";
          break;
      }
      return sReturn;
    }

    /// <summary>
    /// 根据月份字符串得出其业务年
    /// </summary>
    /// <remarks>每年四月一号至次年三月底为一个业务年，一至三月的月份属于上一年的业务年</remarks>
    /// <param name="month">从传回来的数据中所取的月份 例如：2007-11</param>
    /// <returns>返回业务年 例如：2007</returns>
    public static string GetBusinessYear(string month)
    {
      string curYear;//业务年
      // Only the first four and the last two characters are read, so both "2007-11" and "200711"
      // work. Substring throws on strings shorter than four characters, and Convert throws on
      // non-digits.
      int   year=Convert.ToInt16(month.Substring(0,4),CultureInfo.InvariantCulture);    //截取该月对应业务的年份
      int   mon=Convert.ToInt16(month.Substring(month.Length-2,2),CultureInfo.InvariantCulture);       //截取该月份所对应的业务月

      // Example: "2008-02" gives month 2, which is below 4, so the result is "2007"; "2008-04"
      // stays "2008".
      if(mon<4)   //一至三月属于上一年的业务年
      {
        curYear=Convert.ToString(year-1);     //业务年等于该月份的年份减一
      }
      else
      {
        curYear=Convert.ToString(year,CultureInfo.InvariantCulture);  //否则业务年等于该月份的年份
      }
      return curYear;
    }

    /// <summary>
    /// 是否为补助人员
    /// </summary>
    /// <param name="strFeePsnType"></param>
    /// <returns></returns>
    public static bool  IsSubsidyPsn(string strFeePsnType)
    {
      // Fee types 11, 15 and 16 are a subset of the types IsConsignedPerson accepts.
      switch(strFeePsnType)
      {
        case "11":
        case "15":
        case "16":
          return true;
        default:return false;
      }
    }

    /// <summary>
    /// 是否为退休人员
    /// </summary>
    /// <param name="feePsnType"></param>
    /// <returns></returns>
    public static bool IsRetired(string feePsnType)
    {
      if(feePsnType.Equals("12")||feePsnType.Equals("13"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 是否为离休人员
    /// </summary>
    /// <param name="feePsnType"></param>
    /// <returns></returns>
    public static bool IsSRetired(string feePsnType)
    {
      // Fee types 14 and 17 are the ones GetMedicalPersonTypeFromFeePersonType maps to '31', '27'.
      if(feePsnType.Equals("14")||feePsnType.Equals("17"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 是否为本市农民
    /// </summary>
    /// <param name="feePsnType"></param>
    /// <returns></returns>
    public static bool IsLocalPeasantry(string feePsnType)
    {
      if(feePsnType.Equals("21"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 是否为外埠农民
    /// </summary>
    /// <param name="feePsnType"></param>
    /// <returns></returns>
    public static bool IsEcdemicPeasantry(string feePsnType)
    {
      // Fee type "20" is also the one GetMedicalPersonTypeFromFeePersonType maps to the value 89.
      if(feePsnType.Equals("20"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 是否为街道企业或福利企业
    /// </summary>
    /// <param name="agentType"></param>
    /// <returns></returns>
    public static bool IsAStreet(string agentType)
    {
      if(agentType.Equals("3"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// ssn格式检查
    /// </summary>
    /// <param name="ssn"></param>
    /// <returns></returns>
    public static bool IsSsn(string ssn)
    {
      // Three checks, in order: exactly 12 characters, parseable as a decimal under the invariant
      // culture, and no '.' or '-'. The last check rejects strings such as "1234567890.5" or
      // "-12345678901", which parse but are not plain digits.
      if(ssn.Length != 12)
      {
        return false;
      }
      try
      {
        Convert.ToDecimal(ssn,CultureInfo.InvariantCulture);
      }
      catch
      {
        return false;
      }
      if(ssn.IndexOf(".")>=0||ssn.IndexOf("-")>=0)
      {
        return false;
      }
      return true;

    }
    /// <summary>
    /// 是否退休公司
    /// </summary>
    /// <param name="sSretFlag"></param>
    /// <returns></returns>
    public static bool IsSRetCorp(string sSretFlag)
    {
      // Only the exact string "0" gives false; any other value, including an empty string, counts
      // as set.
      if(sSretFlag.Equals("0"))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// 是否行政公司
    /// </summary>
    /// <param name="sOffiFlag"></param>
    /// <returns></returns>
    public static bool IsOffiCorp(string sOffiFlag)
    {
      // Same rule as IsSRetCorp: anything but "0" is true.
      if(sOffiFlag.Equals("0"))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// 是否是代发银行
    /// </summary>
    /// <param name="sDealdeliverType"></param>
    /// <returns></returns>
    public static bool IsDeputyBank(string sDealdeliverType)
    {
      // Matching is exact, so "8" or " 08" do not count as "08".
      if(sDealdeliverType.Equals("08"))
        return true;
      else
        return false;
    }

    /// <summary>
    /// 判断是否为企业
    /// </summary>
    /// <param name="sCorpType"></param>
    /// <returns></returns>
    public static bool IsEnterpriseCorp(string sCorpType)
    {
      if(sCorpType.Equals("10"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 是否为个体经济户
    /// </summary>
    /// <param name="sCorpType"></param>
    /// <returns></returns>
    public static bool IsMicroeconomic(string sCorpType)
    {
      if(sCorpType.Equals("60"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 是否为委托人员
    /// </summary>
    /// <param name="feePsnType"></param>
    /// <returns></returns>
    public static bool IsConsignedPerson(string feePsnType)
    {
      bool bRet=false;
      // Fee types 5 to 11, 15 and 16 are the same set that GetMedicalPersonTypeFromFeePersonType
      // maps to '11'.
      switch(feePsnType)
      {
        case "5":
        case "6":
        case "7":
        case "8":
        case "9":
        case "10":
        case "11":
        case "15":
        case "16":
          bRet=true;
          break;
        default:
          bRet=false;
          break;
      }
      return bRet;
    }

    /// <summary>
    /// 根据职工停保原因获取对应的单位参保变动原因
    /// </summary>
    /// <param name="stopFeeReason">停保原因</param>
    /// <returns></returns>
    public static string GetCorpChgTypeFromCorpStopFeeReason(string stopFeeReason)
    {
      string strReturn="";
      // Matching is exact, so "1" or " 01" fall through to the default "9".
      if(stopFeeReason.Equals("01"))
        strReturn="4"; //停保（转出）
      else if(stopFeeReason.Equals("05"))
        strReturn="2"; //停保（撤销）
      else
        strReturn="9"; //其它
      return strReturn;
    }

    /// <summary>
    /// 从身份证里得到性别和年龄
    /// </summary>
    public static void GetSexAndAgeFromIDCard(string idcard,ref string sex,ref int age)
    {
      //初始化
      sex="";
      age=0;

      // The number needs at least 17 characters: indices 6 to 13 hold the birth date as yyyyMMdd,
      // and index 16 holds the digit whose parity sets the sex.
      string sBirth=idcard.Substring(6,8);    //出生字段
      int    doSex=Convert.ToInt16(idcard.Substring(16,1),CultureInfo.InvariantCulture);     //依据身份证对应性别的字段

      if(doSex%2>0)     //性别为奇数则赋值为‘男’
      {
        sex="男";
      }
      else      //性别为偶数则赋值为‘女’
      {
        sex="女";
      }

      //计算该参保性别对应的年龄
      DateTime date = System.DateTime.Now;
      // Each date part is parsed separately; an impossible value such as month 13 makes the
      // DateTime constructor throw.
      DateTime doBirth=new DateTime(Convert.ToInt16(sBirth.Substring(0,4),CultureInfo.InvariantCulture),Convert.ToInt16(sBirth.Substring(4,2),CultureInfo.InvariantCulture),Convert.ToInt16(sBirth.Substring(6,2),CultureInfo.InvariantCulture));
      TimeSpan ts=date-doBirth;
      // Age is counted in whole calendar years, so it only increases on the birthday itself.
      age=date.Year-doBirth.Year;
      // Example: for a birth in month 6 of year Y, checked in month 5 of year Y+34, the
      // subtraction gives 34, the birthday has not yet come, so age becomes 33.
      if(date.Date<doBirth.AddYears(age)) age--;
    }

    /// <summary>
    /// 根据传人的出生年月.算年龄
    /// </summary>
    /// <param name="birthTime"></param>
    /// <param name="age"></param>
    public static void GetAgeFromBirth(string birthTime,ref int age)
    {
      age=0;
      DateTime date = System.DateTime.Now;
      // birthTime must begin with yyyyMMdd; the age is worked out the same way as in
      // GetSexAndAgeFromIDCard.
      DateTime dt=new DateTime(Convert.ToInt16(birthTime.Substring(0,4),CultureInfo.InvariantCulture),Convert.ToInt16(birthTime.Substring(4,2),CultureInfo.InvariantCulture),Convert.ToInt16(birthTime.Substring(6,2),CultureInfo.InvariantCulture));
      TimeSpan ts=date-dt;
      age=date.Year-dt.Year;
      if(date.Date<dt.AddYears(age)) age--;
    }

    /// <summary>
    /// 传上来的身份证号返回性别代码
    /// </summary>
    /// <param name="sIDCard"></param>
    /// <returns></returns>
    public static string GetSexCodeFromIDCard(string sIDCard)
    {
      string strReturn=string.Empty;

      // Reads the same index-16 digit as GetSexAndAgeFromIDCard but returns a code: odd gives "1",
      // even gives "2". A string shorter than 17 characters, or a non-digit there, throws.
      int iSex=Convert.ToInt32(sIDCard.Substring(16,1));
      iSex=iSex%2;
      if(iSex==1)   //男
      {
        strReturn="1";
      }
      else  //女
      {
        strReturn="2";
      }
      return strReturn;
    }

    /// <summary>
    /// 传上来的身份证号返回出生日期
    /// </summary>
    /// <param name="sIDCard">身份证号码</param>
    /// <returns></returns>
    public static DateTime GetBirthdayFromIDCard(string sIDCard)
    {
      // Any failure, whether a short string, non-digits or an impossible date, is caught and
      // returned as DateTime.MinValue. Callers must test for that value rather than catch an
      // exception.
      try
      {
        int iYear=Convert.ToInt32(sIDCard.Substring(6,4));
        int iMonth=Convert.ToInt32(sIDCard.Substring(10,2));
        int iDay=Convert.ToInt32(sIDCard.Substring(12,2));

        return new DateTime(iYear,iMonth,iDay);
      }
      catch
      {
        return DateTime.MinValue;
      }
    }

    /// <summary>
    /// 银行卡号或存折账号校验
    /// </summary>
    /// <param name="sAccount"></param>
    /// <returns></returns>
    public static string VerifyAccount(string sAccount)
    {
      string strErr=string.Empty;

      // The checks run in order and only the first failing one sets the message; an empty result
      // means the account passed.
      if(DataVerify.IsPlusInteger(sAccount)==false)
      {
        strErr="扣款银行卡号或存折账号应该全部为数字！";
      }
      else if(DataVerify.IsHasFullCode(sAccount))
      {
        strErr="扣款银行卡号或存折账号包含全角字符！";
      }
      else if(DataVerify.GetStringLength(sAccount)>20)
      {
        strErr="扣款银行卡号或存折账号的有效长度不能大于20位！";
      }

      return strErr;
    }

    /// <summary>
    /// 京卡卡号校验
    /// </summary>
    /// <param name="jingCardNo"></param>
    /// <returns></returns>
    public static string VerifyJingCardNo(string jingCardNo)
    {
      string strErr=string.Empty;

      // Length comes from DataVerify.GetStringLength rather than string.Length. As in every Verify
      // method here, an empty result means valid.
      if(DataVerify.GetStringLength(jingCardNo)!=16)
      {
        strErr="京卡卡号的有效长度是16位！";
      }

      return strErr;
    }


    /// <summary>
    /// 邮政储蓄借记卡卡号检验
    /// </summary>
    /// <param name="postOfficeCardNo"></param>
    /// <returns></returns>
    public static string VerifyPostOfficeCardNo(string postOfficeCardNo)
    {
      string strErr=string.Empty;

      int iCardNoLenth=DataVerify.GetStringLength(postOfficeCardNo);
      // Only length 18 can pass, and then only with the prefix "60"; every other length gets the
      // length message.
      switch(iCardNoLenth)
      {
        case 18:
          if(!postOfficeCardNo.Substring(0,2).Equals("60"))
          {
            strErr="长度为18位的邮储卡主帐号以“60”开头！";
          }

          break;
        default:
          strErr="邮储卡主帐号的有效长度为18位！";
          break;
      }

      return strErr;
    }

    /// <summary>
    /// 太平洋借记卡(交通银行借记卡,17位 、19位两种)
    /// </summary>
    /// <param name="pacificCardNo"></param>
    /// <returns></returns>
    public static string VerifyPacificCardNo(string pacificCardNo)
    {
      string strErr=string.Empty;

      int iCardNoLenth=DataVerify.GetStringLength(pacificCardNo);
      // 17-character numbers need one of three prefixes (two of six characters, one of five);
      // 19-character numbers need "62226"; any other length fails.
      switch(iCardNoLenth)
      {
        case 17:
          if(!(pacificCardNo.Substring(0,6).Equals("405512")||
            pacificCardNo.Substring(0,6).Equals("601428")||
            pacificCardNo.Substring(0,5).Equals("62225")))
          {
            strErr="长度为17位的交通银行借记卡卡号以“405512”、“601428”或“62225”开头！";
          }
          break;
        case 19:
          if(!pacificCardNo.Substring(0,5).Equals("62226"))
          {
            strErr="长度为19位的交通银行太平洋借记卡卡号以“62226”开头！";
          }

          break;
        default:
          strErr="交通银行借记卡卡号的有效长度为17位或19位！";
          break;
      }

      return strErr;
    }



    /// <summary>
    /// 中国银行卡
    /// </summary>
    /// <param name="BCCardNo"></param>
    /// <returns></returns>
    public static string VerifyBCCardNo(string BCCardNo)
    {
      string strErr=string.Empty;

      int iCardNoLenth=DataVerify.GetStringLength(BCCardNo);
      // Only the length is checked, with no prefix rule. The ICBC and ABC checks below use the
      // same 19-character rule, and BCCB uses 15.
      if(iCardNoLenth!=19)
      {
        strErr="中国银行卡号的有效长度为19位！";
      }

      return strErr;
    }


    /// <summary>
    /// 中国工商银行卡
    /// </summary>
    /// <param name="ICBCCardNo"></param>
    /// <returns></returns>
    public static string VerifyICBCCardNo(string ICBCCardNo)
    {
      string strErr=string.Empty;

      int iCardNoLenth=DataVerify.GetStringLength(ICBCCardNo);
      if(iCardNoLenth!=19)
      {
        strErr="中国工商银行卡号的有效长度为19位！";
      }

      return strErr;
    }


    /// <summary>
    /// 中国农业银行卡
    /// </summary>
    /// <param name="ABCCardNo"></param>
    /// <returns></returns>
    public static string VerifyABCCardNo(string ABCCardNo)
    {
      string strErr=string.Empty;

      int iCardNoLenth=DataVerify.GetStringLength(ABCCardNo);
      if(iCardNoLenth!=19)
      {
        strErr="中国农业银行卡号的有效长度为19位！";
      }

      return strErr;
    }


    /// <summary>
    /// 北京农村商业银行卡
    /// </summary>
    /// <param name="BCCBCardNo"></param>
    /// <returns></returns>
    public static string VerifyBCCBCardNo(string BCCBCardNo)
    {
      string strErr=string.Empty;

      int iCardNoLenth=DataVerify.GetStringLength(BCCBCardNo);
      if(iCardNoLenth!=15)
      {
        strErr="北京农村商业银行卡号的有效长度为15位！";
      }

      return strErr;
    }


    /// <summary>
    /// 根据职工的居住区域代码获取职工的居住街（镇）代码
    /// </summary>
    /// <param name="residentDistrict">职工的居住区域代码</param>
    /// <returns></returns>
    public static string GetResidentStreetFromResidentDistrict(string residentDistrict)
    {
      // The result is a filter expression over a Code column. An empty string means the district
      // has no mapping and no filter can be built.
      string strReturn=string.Empty;
      string prefix="";
      switch(residentDistrict)
      {
        case "1010":  //东城
          strReturn="Code Like '01%' or Code Like '03%'";
          break;
        case "1020":  //西城
          strReturn="Code Like '02%' or Code Like '04%'";
          break;
        case "1030":
        case "1040":
        case "1050":
        case "1060":
        case "1070":
        case "1080":
        case "1090":
        case "1110":
        case "2260":
        case "2270":
        case "2280":
        case "2290":
          // The prefix is the two characters after the first: "2260" gives "26", so the filter
          // becomes Code Like '26%'.
          prefix=residentDistrict.Substring(1,2);
          strReturn="Code Like '"+prefix+"%'" ;
          break;
        case "2210":  //石景山
          strReturn="Code Like '14%'";
          break;
        case "2220":  //门头沟
          strReturn="Code Like '13%'";
          break;
        case "2230":  //朝阳
          strReturn="Code Like '12%'";
          break;
        case "2240":  //大兴
          strReturn="Code Like '24%' And Code not in ('24901','24201','24202')";
          break;
        case "2310":    //北京经济技术开发区
          strReturn="Code in ('24901','24201','24202')";
          break;
        default:  //密云，怀柔，平谷，未知等没有对照
          strReturn=string.Empty;
          break;}
      return strReturn;}

    /// <summary>
    /// 根据证件号码长度, 证件类型和国籍距生成ID
    /// </summary>
    /// <param name="sZJHM">证件号码</param>
    /// <param name="sCountry">国籍</param>
    /// <param name="sZJLX">证件类型</param>
    /// <returns>ID</returns>
    public static string GenerateID(string sZJHM,string sCountry,string sZJLX,out string sMsg)
    {
      // sMsg is set only when a type-6 number is too long. Every other failure returns an empty ID
      // with an empty message.
      sMsg="";
      string sReturn="";
      // A fixed "0" is placed between the country code and the number part in every composed ID.
      string sTWNZJLXFirst="0";
      if(sZJLX=="1"||sZJLX=="16")       //身份证或16位居民临时身份证
      {
        // Types 1 and 16 pass the number through unchanged except for the final upper-casing.
        sReturn=sZJHM;
      }
      else if(sZJLX=="5")       //港澳台通行证
      {
        if(sCountry!="")
        {
          int iLength=sZJHM.Length;
          // Only HKG and MAC with 9 to 18 characters qualify. The first character is skipped and
          // the next eight kept, so "H12345678" gives "HKG012345678". Any other country leaves the
          // ID empty.
          if((sCountry=="HKG"||sCountry=="MAC")&&(iLength>=9&&iLength<=18))
          {
            sReturn=sCountry+sTWNZJLXFirst+sZJHM.Substring(1,8);
          }
        }
      }
      else if(sZJLX=="6")       //外国公民所持证件
      {
        if(sZJHM.Length<=14)
        {
          // Numbers up to 14 characters are left-padded with zeros: country "XYZ" with "A123"
          // gives "XYZ0" followed by "0000000000A123".
          sReturn=sCountry+sTWNZJLXFirst+sZJHM.PadLeft(14,'0');
        }
        else
        {
          sMsg="证件号码位数错误，外国公民所持证件/护照号码长度不超过14位，请重新录入。";
        }
      }
      else if(sZJLX=="98" && sCountry!="")
      {
        string sMyZJHM=string.Empty;
        // Keeps only the characters that DataVerify.IsAllNormalLetter accepts; the first three
        // kept characters are then dropped.
        foreach(char cChar in sZJHM)
        {
          if(DataVerify.IsAllNormalLetter(cChar.ToString()))
          {
            sMyZJHM+=cChar;
          }
        }
        if(sMyZJHM.Length>=15)
        {
          // With 15 or more kept characters, the 12 after the first three are taken. With 4 to 14,
          // all after the first three are taken. With fewer than 4, the ID is only the country
          // code and "0".
          sReturn=sCountry+sTWNZJLXFirst+sMyZJHM.Substring(3,12);
        }
        else if(sMyZJHM.Length>=4)
        {
          sReturn=sCountry+sTWNZJLXFirst+sMyZJHM.Substring(3);
        }
        else
        {
          sReturn=sCountry+sTWNZJLXFirst;
        }
      }

      // Upper-casing covers both the country code and any letters in the number part.
      return sReturn.ToUpper();
    }

  }
}
