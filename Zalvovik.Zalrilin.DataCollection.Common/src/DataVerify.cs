/*
 * Static input checks for numbers, dates, addresses, postal codes, identity numbers and special
 * characters. Most report through a return code (0 for valid, 1 for malformed, 2 for out of range)
 * or a bool, and catch parser exceptions rather than let them escape. VerifyInputDate turns year,
 * month or day input into a compact digit string that the range overload compares, and
 * VerifyIdCardNo uses IsPlusInteger and CalcCheckCode to check or extend an identity number.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace Zalvovik.Zalrilin.DataCollection.Common
{
	/// <summary>
	/// 文件名：DataVerify.cs
	/// 功能描述：数据验证
	/// </summary>
	public static class DataVerify
	{
		/// <summary>
		/// Returns 0 when the whole string parses as a 64-bit integer and 1 otherwise. The second
		/// catch also turns overflow into 1, so "99999999999999999999" is rejected.
		/// </summary>
		public static int CheckNumbers(string s)
		{
			try
			{
				Convert.ToInt64(s);
				return 0;			
			}
			catch (FormatException)
			{
                return 1 ;
			}
			catch 
			{            
                return 1 ;
			}
		}

		/// <summary>
		/// 函 数 名 : VerifyStringAscII
		/// 功能描述 : 验证字符串是否符合ASCII编码
		///            ASCII编码为0-255
		///            一般来说字符串的二进制字节流中前面的各个字节一定小于
		///            256但是为了科学起见。不排除以下情况的出现
		///            二进制数据流里某个字节是如下的二进制码：
		///            1111 1111
		///            如果源字符串是chr(128)+1就有可能出现
		///            普通的符合ASII字符串里字节为
		///            1111 1111的可能性不大
		/// 输入参数 : strAscII 需检验的字符串
		/// 返 回 值 : true 检验通过
		///       : false 检验没有通过
		/// </summary>
		public static bool VerifyStringAscII(string strAscII)
		{
			// Tests each UTF-16 code unit. Values 0 to 255 pass, so "é" (233) passes, while "中"
			// (20013) returns false.
			char[] lis = strAscII.ToCharArray();

			for(int i = 0;i< lis.Length;i++)
			{			
				if(Convert.ToInt32(lis[i])<0 || Convert.ToInt32(lis[i])>255)
					return false;
			}
			return true;
		}

		/// <summary>
		/// 数值验证
		/// </summary>
		/// <param name="sInput">输入数值</param>
		/// <returns>返回0表示检验正确，否则返回1</returns>
		public static int NumberVerify(string sInput)
		{
			try
			{
				Convert.ToDecimal(sInput);				
				return 0;
			}
			catch
			{
				return 1;
			}
		}

		/// <summary>
		/// 验证地址是否为空或不为数字开头
		/// </summary>
		/// <param name="strAddr">地址</param>
		/// <returns>flag</returns>
		public static bool VerifyAddr(string strAddr)
		{
			// The blank test uses the trimmed text, but the rules below read the untrimmed string.
			// A null argument throws here instead of returning false.
			if (strAddr.Trim() == "")
			{			
				return false;	
			}
			//验证地址是否为数字开头//增加一个限制条件：地址的长度不得小于六个字符
			if (strAddr.Substring(0, 1).CompareTo("0") >= 0 && !(strAddr.Substring(0, 1).CompareTo("9") > 0) || strAddr.Length < 6)
			{			
				return false;
			}	
			return true;
		}

        public static bool IsContainsSpecialLetter(this string strInput)
        {
            // Inside the brackets the pipes are literal too, so this matches any of #, |, <, > or
            // ' anywhere in the input.
            return Regex.IsMatch(strInput, "[#|\\<|\\>|\\']");
        }
		
		/// <summary>
		/// 数值验证
		/// </summary>
		/// <param name="sInput">输入数值</param>
		/// <param name="dMinValue">最小值</param>
		/// <param name="dMaxValue">最大值</param>
		/// <returns>返回0表示检验正确，返回1表示输入的不是数字；否则返回2</returns>
		public static int NumberVerify(string sInput, double dMinValue, double dMaxValue)
		{
			double dValue;
			try
			{
				dValue = Convert.ToDouble(sInput);
				if(dValue>=dMinValue&&dValue<=dMaxValue)
					return 0;
				else 
					return 2;
			}
			catch
			{
				return 1 ;
			}
		}
		
		/// <summary>
		/// 字符串长度验证
		/// </summary>
		/// <param name="sInput">输入值</param>
		/// <param name="iMaxLength">最大长度</param>
		/// <returns>返回0表示检验正确，否则返回1</returns>
		public static int StringLengthVerify(string sInput, int iMaxLength)
		{
			int iLength;
			iLength = GetStringLength(sInput);
			if(iLength>iMaxLength)
				return (1);
			else 
				return (0);
		}
		
		/// <summary>
		/// 函 数 名 : GetStringLength
		/// 功能描述 : 计算字符串长度（一个英文字母为一个字符数，一个中文字符为两个字符数）
		/// 输入参数 : s 需要计算输入值
		/// 返 回 值 : 字符串的字符数
		/// </summary>
		public static int GetStringLength(string s)
		{
			int charCount = s.Length;
			byte[] bytes = new UTF8Encoding().GetBytes(s);
			int byteCount = bytes.Length;
			int sLength=0;
			sLength=(byteCount-charCount)/2+charCount;
			return sLength;
		}

		/// <summary>
		/// 日期验证
		/// </summary>
		/// <param name="sInput">输入时间</param>
		/// <param name="DateType">日期类型</param>
		/// <returns>返回0表示检验正确，否则返回1</returns>
		public static int DateVerify(string sInput, enumDateType DateType)
		{
			string sDate=sInput;
			try
			{
				// Month input such as "2021-05" is given "-01" so the parser sees the full date
				// "2021-05-01".
				if(DateType==enumDateType.month)
					sDate+="-01";
				Convert.ToDateTime(sDate);
				return 0;
			}
			catch
			{
				return 1;
			}
		}

		/// <summary>
		/// 日期验证
		/// </summary>
		/// <param name="sInput">输入时间</param>
		/// <param name="sMinDate">最小检验值</param>
		/// <param name="sMaxDate">最大检验值</param>
		/// <param name="DateType">日期类型</param>
		/// <returns>返回0表示检验正确，返回1表示输入时间不符合系统要求，返回2表示超出范围</returns>
		public static int DateVerify(string sInput, string sMinDate, string sMaxDate, enumDateType DateType)
		{
			string sDate=sInput;
			string sM=sMinDate;
			string sMa=sMaxDate;
			try
			{
				if(DateType == enumDateType.month)
				{
					sDate+="-01";
					sM+="-01";	
					sMa+="-01";
				}
				DateTime dInput=Convert.ToDateTime(sDate);
				DateTime dMin = Convert.ToDateTime(sM);
				DateTime dMax = Convert.ToDateTime(sMa);
				if (dInput>=dMin&&dInput<=dMax)
					return 0;
				else 
					return 2;
			}
			catch
			{
				return 1 ;
			}
		}

		/// <summary>
		/// 国际身份证验证
		/// </summary>
		/// <param name="strInput">身份证号</param>
		/// <returns>返回标志：True表示正确，False 表示不正确</returns>
		public static bool IsForeignIdCard(string strInput)
		{
			Regex userMatch = new Regex(@"^([a-zA-Z]{3}|999)\w+$");
			return userMatch.Match(strInput).Success;
		}

		/// <summary>
		/// 判断输入值是否为正整数
		/// </summary>
		/// <param name="sInput">输入值</param>
		/// <returns>返回True表示正整数，返回False表示非正整数</returns>
		public static bool IsPlusInteger(string sInput)
		{
			int iLen;
			string sTmp;
			bool bState;
			iLen = sInput.Length;
			sTmp = "";
			bState = true;
			for(int i=0;i<iLen;i++)
			{
				sTmp = sInput.Substring(i, 1);
				if(sTmp.CompareTo("0")<0 || sTmp.CompareTo("9")>0)
				{
					bState = false;
				    break;
				}
			}
			return bState;
		}

		#region 用于验证有效时间段分割开始线。

		/// <summary>
		/// 函 数 名 : VerifyInputDate
		/// 功能描述 : 验证录入的有效日期值是否有效
		/// </summary>
		/// <param name="sInputDate">录入的日期值</param>
		/// <param name="DateType">日期类型（有效年月还是有效日期）</param>
		/// <param name="sDateInDB">录入的年月值，格式为yyyymm，或是录入的日期值，格式为yyyymmdd</param>
		/// <param name="sErrMsg">错误信息</param>
		/// <returns>验证是否正确</returns>
		public static bool VerifyInputDate(string sInputDate, enumDateType DateType, out string sDateInDB, out string sErrMsg)
		{
			string sYear = "";
			string sMonth = "";
			string sDay = "";
			string sFSP = "";
			string sSSP = "";
			int iTmp = 0;
			sDateInDB = "";
			sErrMsg = "";
			try
			{
				#region 用于检查年限

				// The common year check runs for every DateType before the switch. The string
				// comparisons bound the year to "1800" through "3000", and the digit check rejects
				// text such as "20a1".
				sYear = sInputDate.Substring(0, 4);
				if (sYear.CompareTo("1800") < 0)
				{
					sErrMsg = "有效年度至少应大于1800年！";
					return false;
				}
				else if (sYear.CompareTo("3000") > 0)
				{
					sErrMsg = "有效年度至少应小于3000年！";
					return false;
				}
				else
				{
					try
					{
						if (!DataVerify.IsPlusInteger(sYear))
						{
							sErrMsg = "有效年度值应为4位数字。";
							return false;
						}
						else if (Convert.ToInt32(sYear) < 1000 || Convert.ToInt32(sYear) > 9999)
						{
							sErrMsg = "有效年度值应为4位数字。";
							return false;
						}
					}
					catch
					{						
						sErrMsg = "有效年度值应为4位数字。";
						return false;
					}
				}

				#endregion

				switch(DateType)
				{
					case enumDateType.year:	//用于检查具体的年度值。

						#region 用于检查录入的年度值是否有效

						if (sInputDate.Length != 4)
						{
							sErrMsg = "有效年度值应为4位数字！";
							return false;
						}
						if (!DataVerify.IsPlusInteger(sInputDate))
						{
							sErrMsg = "有效年度值应为4位数字。";
							return false;
						}
						sDateInDB = sInputDate;

						#endregion

						break;
					case enumDateType.month:	//用于检查具体的年月值。

						#region 用于检查录入的年月值是否有效

						if (sInputDate.Length != 7)
						{
							sErrMsg = "有效年月长度为7位，格式为“yyyy-mm”，也可以采用“.”和“/”为分隔符。";
							return false;
						}
						// Fixed positions: year at 0 to 3, separator at 4, month at 5 and 6. The
						// separator may be "-", "." or "/".
						sYear = sInputDate.Substring(0, 4);
						sMonth = sInputDate.Substring(5, 2);
						sFSP = sInputDate.Substring(4, 1);

						if (sYear.CompareTo("1800") < 0)
						{
							sErrMsg = "有效年度至少应大于1800年！";
							return false;
						}
						if(!DataVerify.IsPlusInteger(sMonth))
						{
							sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
							return false;
						}
						try
						{
							iTmp = Convert.ToInt32(sMonth);
						}
						catch
						{
							sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
							return false;
						}
						if (iTmp < 1 || iTmp > 12)
						{
							sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
							return false;
						}
						if (!sFSP.Equals("-") && !sFSP.Equals(".") && !sFSP.Equals("/"))
						{
							sErrMsg = "有效的日期分隔符为“-”，“.”或“/”。";
							return false;
						}
						sDateInDB = sYear + sMonth;

						#endregion

						break;
					case enumDateType.day:		//用于检查具体的日期值。

						#region 用于检查录入的日期值是否有效

						// Fixed positions: year 0 to 3, first separator 4, month 5 and 6, second
						// separator 7, day 8 and 9. The two separators must be the same character.
						if (sInputDate.Length != 10)
						{
							sErrMsg = "有效年月长度为10位，格式为“yyyy-mm-dd”，也可以采用“.”和“/”为分隔符。";
							return false;
						}
						sYear = sInputDate.Substring(0, 4); 
						sMonth = sInputDate.Substring(5, 2); 
						sDay = sInputDate.Substring(8,2); 
						sFSP = sInputDate.Substring(4,1); 
						sSSP = sInputDate.Substring(7,1); 

						if (!DataVerify.IsPlusInteger(sYear))
						{
							sErrMsg = "有效年度值应为4位数字。";
							return false;
						}

						if (sYear.CompareTo("1800") < 0)
						{
							sErrMsg = "有效年度至少应大于1800年！";
							return false;
						}
						if(!DataVerify.IsPlusInteger(sMonth))
						{
							sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
							return false;
						}
						try
						{
							iTmp = Convert.ToInt32(sMonth);
						}
						catch
						{
							sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
							return false;
						}
						if (iTmp < 1 || iTmp > 12)
						{
							sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
							return false;
						}
						if(!DataVerify.IsPlusInteger(sDay))
						{
							sErrMsg = "有效日期值应为2位数字，取值范围为“01”到“31”。";
							return false;
						}
						try
						{
							iTmp = Convert.ToInt32(sDay);
						}
						catch
						{
							sErrMsg = "有效日期值应为2位数字，取值范围为“01”到“31”。";
							return false;
						}
						if (iTmp < 1 || iTmp > 31)
						{
							sErrMsg = "有效日期值应为2位数字，取值范围为“01”到“31”。";
							return false;
						}
						if (!sFSP.Equals("-") && !sFSP.Equals(".") && !sFSP.Equals("/"))
						{
							sErrMsg = "有效的日期分隔符为“-”，“.”或“/”。";
							return false;
						}
						if (!sFSP.Equals(sSSP))
						{
							sErrMsg = "有效的日期分隔符为“-”，“.”或“/”，但每次只能使用其中的1种分隔符。";
							return false;
						}
						// The per-field range checks accept day 31 in every month, so this full
						// parse is what rejects dates such as "2021-02-30".
						try
						{
							Convert.ToDateTime(sYear + "-" + sMonth + "-" + sDay);
						}
						catch
						{
							sErrMsg = "无效的日期值！请检查录入值是否具有有效的日期值。";
							return false;
						}
						sDateInDB = sYear + sMonth + sDay;

						#endregion

						break;

				}

				return true;
			}
			catch (System.Exception exp)
			{
				sErrMsg = exp.Message;
				return false;
			}
		}

		/// <summary>
		/// 函    数 : VerifyInputDate
		/// 功能描述 : 验证录入的有效日期值是否在给定的有效时间段允许范围之内
		/// </summary>
		/// <param name="sInputDate">录入的日期值</param>
		/// <param name="sMinDate">有效时间段中的开始时间</param>
		/// <param name="sMaxDate">有效时间段中的结束时间</param>
		/// <param name="DateType">日期类型（有效年月还是有效日期）</param>
		/// <param name="sErrMsg">错误信息</param>
		/// <returns>验证是否正确</returns>
		public static bool VerifyInputDate(string sInputDate, string sMinDate, string sMaxDate, enumDateType DateType, out string sErrMsg)
		{
			sErrMsg = "";

			string sDateInDB = "";
			string sMinDateInDB = "";
			string sMaxDateInDB = "";
			if (!VerifyInputDate(sInputDate, DateType, out sDateInDB, out sErrMsg))
			{
				return false;
			}

			if (!VerifyInputDate(sMinDate, DateType, out sMinDateInDB, out sErrMsg))
			{
				return false;
			}

			if (!VerifyInputDate(sMaxDate, DateType, out sMaxDateInDB, out sErrMsg))
			{
				return false;
			}

			if (sDateInDB.CompareTo(sMinDateInDB) < 0 || sDateInDB.CompareTo(sMaxDateInDB) > 0)
			{
				sErrMsg = "日期值处于有效时间段之外。";
				return false;
			}

			return true;
		}

		#endregion 用于验证有效时间段分割结束线。

		#region 用于检验身份证号码是否正确

		/// <summary>
		/// 验证公民身份号码，15位号码同时转换为18位号码
		/// </summary>
		/// <param name="sIdCardNo">公民身份号码</param>
		/// <param name="sIdCardNo_18">18位公民身份号码</param>
		/// <param name="sErrMsg">错误信息</param>
		/// <returns>验证是否正确</returns>
		public static bool VerifyIdCardNo(string sIdCardNo, out string sIdCardNo_18, out string sErrMsg)
		{
			sIdCardNo_18 = "";
			sErrMsg = "";
			string sTmpSIDCardCode = sIdCardNo;
			int iLen = sTmpSIDCardCode.Length;
			string sTmpDate = "";
			string sCheckCode = "";
			string sYear = "";
			string sTmpV = "";
			string sTmpCheck = "";
			switch(iLen)
			{
				case 15:
					if (!IsPlusInteger(sIdCardNo))
					{
						sErrMsg = "15位的身份证号均为数字！";
						return false;
					}
					// Digits 7 to 12 of a 15-digit number hold a two-digit year, so "491231"
					// becomes "19491231" and then "1949-12-31" below.
					sTmpSIDCardCode = sTmpSIDCardCode.Insert(6, "19"); //插入是从零开始计算
					sTmpDate = sTmpSIDCardCode.Substring(6, 8);
					sTmpDate = sTmpDate.Insert(4, "-");
					sTmpDate = sTmpDate.Insert(7, "-");
					try
					{
						Convert.ToDateTime(sTmpDate);
					}
					catch (System.Exception)
					{
						sErrMsg = "公民身份号码中存在无效的出生日期！";
						return false;
					}

					sYear = sTmpDate.Substring(0, 4);
					if (sYear.CompareTo("1800") < 0)
					{
						sErrMsg = "有效的出生日期至少应大于1800年！";
						return false;
					}
					// Both sides use the yyyy-MM-dd layout, so this string comparison rejects
					// birth dates after today.
					if (sTmpDate.CompareTo(DateTime.Today.ToString("yyyy-MM-dd")) > 0)
					{
						sErrMsg = "有效的出生日期应该小于系统当前时间！";
						return false;
					}

					sCheckCode = CalcCheckCode(sTmpSIDCardCode);
					sIdCardNo_18 = sTmpSIDCardCode + sCheckCode;
					return true;
				case 18:
					sTmpV = sTmpSIDCardCode.Substring(0, 17);
					sTmpCheck = sTmpSIDCardCode.Substring(17, 1);
					if (!IsPlusInteger(sTmpV))
					{
						sErrMsg = "18位公民身份号码的前17位均为数字！";
						return false;
					}
					// The last character is either X, in any case because of ToUpper, or must
					// parse as a digit.
					if (!sTmpCheck.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("X"))
					{
						try
						{
							Convert.ToInt64(sTmpCheck);
						}
						catch (System.Exception)
						{
							sErrMsg = "18位公民身份号码的最后1位为数字或“X”！";
							return false;
						}
					}

					sTmpDate = sTmpSIDCardCode.Substring(6, 8);
					sTmpDate = sTmpDate.Insert(4, "-");
					sTmpDate = sTmpDate.Insert(7, "-");
					try
					{
						Convert.ToDateTime(sTmpDate);
					}
					catch (System.Exception)
					{
						sErrMsg = "公民身份号码中存在无效的出生日期！";
						return false;
					}

					sYear = sTmpDate.Substring(0, 4);
					if (sYear.CompareTo("1800") < 0)
					{
						sErrMsg = "有效的出生日期至少应大于1800年！";
						return false;
					}
					if (sTmpDate.CompareTo(DateTime.Today.ToString("yyyy-MM-dd")) > 0)
					{
						sErrMsg = "有效的出生日期应该小于系统当前时间！";
						return false;
					}

					// The check character is computed from the first 17 characters only and
					// compared case-insensitively, so a trailing "x" is accepted and kept as it is
					// in sIdCardNo_18.
					sTmpSIDCardCode = sTmpSIDCardCode.Substring(0, 17);
					sCheckCode = CalcCheckCode(sTmpSIDCardCode);
					if (!sTmpCheck.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals(sCheckCode))
					{
						sErrMsg = "检验位应为" + sCheckCode;
						return false;
					}

					sIdCardNo_18 = sIdCardNo;
					return true;
				default:
					sErrMsg = "公民身份号码为15或18位！";
					return false;
			}
		}
		
		/// <summary>
		/// 计算检验码
		/// </summary>
		/// <param name="s">检验前的身份证号码</param>
		/// <returns>返回检验码</returns>
		private static string CalcCheckCode(string s)
		{
			int[] iWX = {7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2,1};
			char[] cVerify = {'1','0','X','9','8','7','6','5','4','3','2'};
			int iNum;//用于存储字符转换的数据
			int iSumTotal = 0;

			char[] CA = s.ToCharArray();

			for (int i = 0; i < 17; i++)
			{
				iNum = Convert.ToInt32(CA[i].ToString(), System.Globalization.CultureInfo.InvariantCulture);
				iSumTotal = iSumTotal + (iNum*iWX[i]);
			}

			iSumTotal = iSumTotal % 11;
			return cVerify[iSumTotal].ToString();
		}
		#endregion

		/// <summary>
		/// 验证是否包含字符串中的特殊字符
		/// </summary>
		/// <param name="sInput">输入值</param>
		/// <param name="sNoChars">特殊字符，以逗号分隔</param>
		/// <param name="sCaption">字段描述</param>
		/// <returns>返回0表示检验正确，返回1表示包含特殊字符，返回-1表示异常</returns>
		public static int SpecialCharVerify(string sInput, string sNoChars, string sCaption)
		{
			try
			{
				// Each comma-separated entry is looked up as a substring anywhere in the input,
				// and the first hit returns 1. A null argument throws and comes back as -1.
				string[] sChars = sNoChars.Split(',');
				for (int i = 0; i < sChars.Length ; i++)
				{
					if (sInput.LastIndexOf(sChars[i]) != -1)
					{
						return 1;
					}
				}
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// 验证邮政编码
		/// </summary>
		/// <param name="strZipcode">输入数值</param>
		/// <returns>返回True表示验证正确，返回False表示验证失败</returns>
		public static bool IsZipCode(string strZipcode)
		{
			bool bolbak = true;
			string strbak = strZipcode.Trim();
			if (strbak.Length != 6)
			{
				bolbak = false;
			}
			else if (CheckNumbers(strbak) > 0)
			{
				bolbak = false ;
			}
			else if (strbak.IndexOf("-") > -1 || strbak.IndexOf(".") > -1)
			{
				bolbak = false;
			}
			return bolbak;
		}
        /// <summary>
        /// 判断两个数是否相等（差值小于0.000001视为相等）
        /// </summary>
        public static bool IsEqual(double dFirst, double dSecond)
        {
            // Uses an absolute tolerance of 0.000001, so 1.0000001 equals 1.0, but 1.00001 does
            // not.
            if (Math.Abs(dFirst - dSecond) < 0.000001)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// 判断一个字符串是否为全部数字或字母
		/// </summary>
        public static bool IsAllNormalLetter(string input)
		{
			// Requires at least one character and allows only ASCII digits and letters; "abc123"
			// passes, while "" and "ab_1" fail.
			Regex reg=new Regex("^[0-9A-Za-z]+$");

			if (reg.IsMatch(input))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns true when the Encoding.Default byte count differs from the character count, that
		/// is, when some character needs more than one byte in that encoding.
		/// </summary>
		public static bool IsHasFullCode(string sInput)
		{
			if (sInput.Length == Encoding.Default.GetByteCount(sInput))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
	}
}
