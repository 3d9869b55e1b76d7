/*
 * Builds SQL command text for the corporation tables from DataRow values by string concatenation:
 * an UPDATE for M_CORP_OFFI, plus an INSERT and an UPDATE for M_CORPORATION_COMMON. A separate
 * helper stamps operator, date and export fields onto a row before it is saved. Text values pass
 * through EscapeSqlText and are wrapped in single quotes. Numeric and date-like columns pass
 * through SqlNumber, which throws ArgumentException on anything that is not a plain decimal, so a
 * bad field stops the build instead of producing a statement. The builders only return strings,
 * and none of them read or write instance state.
 */
using System;
using System.Data;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 单位服务实现类
    /// </summary>	
	public partial class CorpService : MarshalByRefObject,ICorpService
	{
        /// <summary>
        /// 根据数据创建更新编制SQL语句
        /// </summary>
        /// <param name="drCorpOffi"></param>
        /// <returns></returns>
        private string makeOffiUpdateSentence(DataRow drCorpOffi)
        {
            // Placeholder {0} is the CORPSN key and appears only in the WHERE clause, after the
            // always-true 1=1, so CORPSN alone picks the rows. Placeholders {1} to {3} sit inside
            // single quotes as text, and {4} to {11} go in unquoted. Every value first passes
            // through Util.GetSqlParamValueToString. The final Replace runs over the whole
            // statement and turns each quoted 'null' into a bare null, so a text column whose
            // formatted value is the word null becomes SQL NULL rather than that literal string.
            // Reading a column name the row's table lacks throws ArgumentException from the
            // DataRow indexer.
            return string.Format(@"
UPDATE M_CORP_OFFI SET 
CORPOFFIFLAG = '{1}',
CORPOFFIFEETYPE = '{2}',
OFFICORPTYPE = '{3}',
RETIRENUM = {4},
ZAIZHINUM = {5},
CAIZHENGNUM = {6},
CORPFEENUM = {7},
APPROVENUM = {8},
ACTUALNUM = {9},
OPERATOR ={10},
OPDATE = {11}
 WHERE 1=1  AND CORPSN ={0} 
", Util.GetSqlParamValueToString(drCorpOffi["CORPSN"]),
                      Util.GetSqlParamValueToString(drCorpOffi["CORPOFFIFLAG"]),
                      Util.GetSqlParamValueToString(drCorpOffi["CORPOFFIFEETYPE"]),
                      Util.GetSqlParamValueToString(drCorpOffi["OFFICORPTYPE"]),
                      Util.GetSqlParamValueToString(drCorpOffi["RETIRENUM"]),
                      Util.GetSqlParamValueToString(drCorpOffi["ZAIZHINUM"]),
                      Util.GetSqlParamValueToString(drCorpOffi["CAIZHENGNUM"]),
                      Util.GetSqlParamValueToString(drCorpOffi["CORPFEENUM"]),
                      Util.GetSqlParamValueToString(drCorpOffi["APPROVENUM"]),
                      Util.GetSqlParamValueToString(drCorpOffi["ACTUALNUM"]),
                      Util.GetSqlParamValueToString(drCorpOffi["OPERATOR"]),
                      Util.GetSqlParamValueToString(drCorpOffi["OPDATE"])).Replace("'null'","null");
           
        }
        /// <summary>
        /// 为征集端参保单位表各种信息
        /// </summary>
        /// <param name="drInfo"></param>
        /// <param name="operatorId"></param>
        /// <param name="opDate"></param>
        private void MakeExportInfo(DataRow drInfo, string operatorId, string opDate)
        {
            // Writes into the caller's DataRow and returns nothing. The single opDate fills OPDATE
            // and INPUT_OPDATE, and the single operatorId fills OPERATOR and INPUT_OPERATOR, so
            // the current and input audit fields agree after this call. If the row is later passed
            // to makeCommonInsertSentence, both arguments must be numeric text, because those
            // columns go through SqlNumber there.
            drInfo["OPDATE"] = opDate;
            drInfo["OPERATOR"] = operatorId;
            // Clearing EXP_BATCH_NO to DBNull means a later insert of this row writes null for
            // that column. DBNull's ToString() is empty, so the insert's blank test fails and
            // takes the null branch.
            drInfo["EXP_BATCH_NO"] = DBNull.Value;
            // Keeps only the first 8 characters, so a 14-character opDate yields its leading 8.
            // opDate must be at least 8 characters long, otherwise Substring throws
            // ArgumentOutOfRangeException.
            drInfo["EXP_DATE"] = opDate.Substring(0, 8);
            // A non-empty EXP_STATUS makes makeCommonInsertSentence include the optional
            // EXP_STATUS column, with the value 1.
            drInfo["EXP_STATUS"] = 1;
            drInfo["INPUT_OPDATE"] = opDate;
            drInfo["INPUT_OPERATOR"] = operatorId;
            
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSqlText(string value)
        {
            // Returns null unchanged and otherwise doubles every single quote, so a'b becomes a''b
            // and stays one SQL string literal once the caller wraps it in quotes. Callers in this
            // file always pass a ToString() result, and a DBNull field yields an empty string, so
            // the null branch is not reached from here.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 校验并返回SQL数值文本
        /// </summary>
        /// <param name="value">字段值</param>
        /// <returns>数值文本</returns>
        private static string SqlNumber(object value)
        {
            // Trims first because the parse styles below allow no leading or trailing white space.
            // A null argument throws NullReferenceException at ToString(). A DBNull argument
            // becomes an empty string and then fails the parse.
            string text = value.ToString().Trim();
            decimal number;
            // Accepts only an optional leading sign, digits and one invariant-culture dot. For
            // example, -1.50, +5 and 12 pass, while 1,000, 1e3, an empty string and a value beyond
            // the decimal range fail. The parsed number is never used; the parse serves only as a
            // check.
            if (!decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                // The message carries the offending trimmed text. The exception is not caught by
                // any builder in this file, so it reaches whoever asked for the statement.
                throw new ArgumentException("Invalid numeric value: " + text);
            }
            // Returns the trimmed original text, not the parsed decimal, so the digits are kept
            // exactly as written: 007 stays 007, and 1.50 is not shortened to 1.5.
            return text;
        }

        /// <summary>
        /// 生成投保单位公共信息保存SQL语句
        /// </summary>
        /// <param name="dataRow">数据行</param>
        /// <returns>保存SQL语句</returns>
        private string makeCommonInsertSentence(DataRow dataRow)
        {
            //拼SQL语句
            System.Text.StringBuilder sqlStmt = new System.Text.StringBuilder();

            // The column list and the VALUES list are built in the same order, and each listed
            // column must receive exactly one value. Any edit to one list needs the matching edit
            // at the same position in the other, or every later value lands in the wrong column.
            sqlStmt.Append("INSERT INTO M_CORPORATION_COMMON (");
            sqlStmt.Append("CORPSN,");
            sqlStmt.Append("SSN,");
            sqlStmt.Append("NAME,");
            sqlStmt.Append("SHORTNAME,");
            sqlStmt.Append("CORPTYPE,");
            sqlStmt.Append("BELONG,");
            sqlStmt.Append("ECOTYPE,");
            sqlStmt.Append("TRADEPROPERTY,");
            sqlStmt.Append("TRADECODE,");
            sqlStmt.Append("TRADE,");
            sqlStmt.Append("SUPERIOR,");
            sqlStmt.Append("INCOREGADDR,");
            sqlStmt.Append("INCOLICENSETYPE,");
            sqlStmt.Append("INCOLICENSENO,");
            sqlStmt.Append("INCOLICENSEDATE,");
            sqlStmt.Append("INCOLICENSEUSEFULLIFE,");
            sqlStmt.Append("APPROVECORP,");
            sqlStmt.Append("APPROVEDATE,");
            sqlStmt.Append("APPROVEFILENO,");
            sqlStmt.Append("DELEGATECORPTYPE,");
            sqlStmt.Append("DELEGATENAME,");
            sqlStmt.Append("DELEGATEIDNO,");
            sqlStmt.Append("DELEGATETEL,");
            sqlStmt.Append("FEEMANAGER,");
            sqlStmt.Append("FEEMANAGERDEPT,");
            sqlStmt.Append("FEEMANAGERTEL,");
            sqlStmt.Append("FEEBANK,");
            sqlStmt.Append("FEEBANKACCNAME,");
            sqlStmt.Append("FEEBANKACCOUNT,");
            sqlStmt.Append("PAYBANK,");
            sqlStmt.Append("PAYBANKACCNAME,");
            sqlStmt.Append("PAYBANKACCOUNT,");
            sqlStmt.Append("ORGCODE,");
            sqlStmt.Append("DISTRICTCODE,");
            sqlStmt.Append("ADDRESS,");
            sqlStmt.Append("ZIP,");
            sqlStmt.Append("TEL,");
            sqlStmt.Append("FAX,");
            sqlStmt.Append("URL,");
            sqlStmt.Append("EMAIL,");
            sqlStmt.Append("ENDOWMENTDATE,");
            sqlStmt.Append("UNEMPLOYMENTDATE,");
            sqlStmt.Append("COMPODATE,");
            sqlStmt.Append("MEDICALDATE,");
            sqlStmt.Append("BEARINGDATE,");
            sqlStmt.Append("FEECORP,");
            sqlStmt.Append("SUPERIORCORP_CORPSN,");
            sqlStmt.Append("OPERATOR,");
            // OPDATE is left out of the column list entirely when blank, rather than set to null.
            // The VALUES part uses the identical test, so both lists drop it together. A field
            // with no value comes back from the DataRow as DBNull, not null; its ToString() is
            // empty, so the Trim test is what catches it.
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("OPDATE,");
            }
            // EXP_STATUS follows the same optional rule as OPDATE: it is listed only when
            // non-blank, and the identical test in the VALUES part keeps the pairing.
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("EXP_STATUS,");
            }
            // EXP_BATCH_NO, EXP_DATE and INPUT_OPERATOR are always listed. A blank value for any
            // of them is written as null below instead of being dropped.
            sqlStmt.Append("EXP_BATCH_NO,");
            sqlStmt.Append("EXP_DATE,");
            sqlStmt.Append("INPUT_OPERATOR,");
            // INPUT_OPDATE is the third optional column, so any mix of the three can appear. For
            // example, a blank OPDATE with the other two filled lists only EXP_STATUS and
            // INPUT_OPDATE.
            if (dataRow["INPUT_OPDATE"] != null && !dataRow["INPUT_OPDATE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("INPUT_OPDATE,");
            }            
            // The last column carries no trailing comma. The value list matches this because
            // DELEGATECARDTYPE's value is closed with a quote and a parenthesis instead of a
            // comma.
            sqlStmt.Append("STATUS,DELEGATECARDTYPE");
            sqlStmt.Append(") VALUES (");
            // CORPSN
            if (dataRow["CORPSN"] != null && !dataRow["CORPSN"].ToString().Trim().Equals(""))
            {
                // Blank tests here trim, so a whitespace-only CORPSN becomes null instead of
                // reaching SqlNumber. A non-blank value is written unquoted after SqlNumber trims
                // it, so " 12 " appends 12 followed by a comma.
                sqlStmt.Append(SqlNumber(dataRow["CORPSN"])).Append(",");
            }
            else
            {
                // The else branch keeps one value per column, so a missing field still occupies
                // its position as null.
                sqlStmt.Append("null,");
            }
            // SSN
            if (dataRow["SSN"] != null && !dataRow["SSN"].ToString().Trim().Equals(""))
            {
                // SSN is upper-cased with the current culture and then escaped, so stored SSNs do
                // not depend on the input's letter case. Only the blank test trims; the written
                // text keeps any surrounding spaces.
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["SSN"].ToString().ToUpper())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // NAME
            if (dataRow["NAME"] != null && !dataRow["NAME"].ToString().Trim().Equals(""))
            {
                // Text columns share one pattern: a non-blank value is escaped and quoted, so a'b
                // becomes 'a''b' followed by a comma, and a blank value becomes an unquoted null.
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["NAME"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // SHORTNAME
            if (dataRow["SHORTNAME"] != null && !dataRow["SHORTNAME"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["SHORTNAME"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // CORPTYPE
            if (dataRow["CORPTYPE"] != null && !dataRow["CORPTYPE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["CORPTYPE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // BELONG
            if (dataRow["BELONG"] != null && !dataRow["BELONG"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["BELONG"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // ECOTYPE
            if (dataRow["ECOTYPE"] != null && !dataRow["ECOTYPE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["ECOTYPE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // TRADEPROPERTY
            if (dataRow["TRADEPROPERTY"] != null && !dataRow["TRADEPROPERTY"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["TRADEPROPERTY"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // TRADECODE
            if (dataRow["TRADECODE"] != null && !dataRow["TRADECODE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["TRADECODE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // TRADE
            if (dataRow["TRADE"] != null && !dataRow["TRADE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["TRADE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }  
            // SUPERIOR
            if (dataRow["SUPERIOR"] != null && !dataRow["SUPERIOR"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["SUPERIOR"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // INCOREGADDR
            if (dataRow["INCOREGADDR"] != null && !dataRow["INCOREGADDR"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["INCOREGADDR"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // INCOLICENSETYPE
            if (dataRow["INCOLICENSETYPE"] != null && !dataRow["INCOLICENSETYPE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["INCOLICENSETYPE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // INCOLICENSENO
            if (dataRow["INCOLICENSENO"] != null && !dataRow["INCOLICENSENO"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["INCOLICENSENO"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
              // INCOLICENSEDATE
            if (dataRow["INCOLICENSEDATE"] != null && !dataRow["INCOLICENSEDATE"].ToString().Trim().Equals(""))
            {
                // INCOLICENSEDATE is written as a bare number, so its text may hold only a sign,
                // digits and one dot. Any other character, such as a separator between parts,
                // makes SqlNumber throw.
                sqlStmt.Append(SqlNumber(dataRow["INCOLICENSEDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // INCOLICENSEUSEFULLIFE
            if (dataRow["INCOLICENSEUSEFULLIFE"] != null && !dataRow["INCOLICENSEUSEFULLIFE"].ToString().Trim().Equals(""))
            {
                // INCOLICENSEUSEFULLIFE follows the same numeric rule: blank becomes null, and
                // anything else must parse in SqlNumber.
                sqlStmt.Append(SqlNumber(dataRow["INCOLICENSEUSEFULLIFE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // APPROVECORP
            if (dataRow["APPROVECORP"] != null && !dataRow["APPROVECORP"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["APPROVECORP"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // APPROVEDATE
            if (dataRow["APPROVEDATE"] != null && !dataRow["APPROVEDATE"].ToString().Trim().Equals(""))
            {
                // APPROVEDATE is another unquoted numeric column, unlike the quoted APPROVECORP
                // before it and APPROVEFILENO after it.
                sqlStmt.Append(SqlNumber(dataRow["APPROVEDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // APPROVEFILENO
            if (dataRow["APPROVEFILENO"] != null && !dataRow["APPROVEFILENO"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["APPROVEFILENO"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // DELEGATECORPTYPE
            if (dataRow["DELEGATECORPTYPE"] != null && !dataRow["DELEGATECORPTYPE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["DELEGATECORPTYPE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // DELEGATENAME
            if (dataRow["DELEGATENAME"] != null && !dataRow["DELEGATENAME"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["DELEGATENAME"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // DELEGATEIDNO
            if (dataRow["DELEGATEIDNO"] != null && !dataRow["DELEGATEIDNO"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["DELEGATEIDNO"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // DELEGATETEL
            if (dataRow["DELEGATETEL"] != null && !dataRow["DELEGATETEL"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["DELEGATETEL"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // FEEMANAGER
            if (dataRow["FEEMANAGER"] != null && !dataRow["FEEMANAGER"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FEEMANAGER"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // FEEMANAGERDEPT
            if (dataRow["FEEMANAGERDEPT"] != null && !dataRow["FEEMANAGERDEPT"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FEEMANAGERDEPT"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // FEEMANAGERTEL
            if (dataRow["FEEMANAGERTEL"] != null && !dataRow["FEEMANAGERTEL"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FEEMANAGERTEL"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // FEEBANK
            if (dataRow["FEEBANK"] != null && !dataRow["FEEBANK"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FEEBANK"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // FEEBANKACCNAME
            if (dataRow["FEEBANKACCNAME"] != null && !dataRow["FEEBANKACCNAME"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FEEBANKACCNAME"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
              // FEEBANKACCOUNT
            if (dataRow["FEEBANKACCOUNT"] != null && !dataRow["FEEBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FEEBANKACCOUNT"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // PAYBANK
            if (dataRow["PAYBANK"] != null && !dataRow["PAYBANK"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["PAYBANK"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // PAYBANKACCNAME
            if (dataRow["PAYBANKACCNAME"] != null && !dataRow["PAYBANKACCNAME"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["PAYBANKACCNAME"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // PAYBANKACCOUNT
            if (dataRow["PAYBANKACCOUNT"] != null && !dataRow["PAYBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["PAYBANKACCOUNT"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // ORGCODE
            if (dataRow["ORGCODE"] != null && !dataRow["ORGCODE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["ORGCODE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // DISTRICTCODE
            if (dataRow["DISTRICTCODE"] != null && !dataRow["DISTRICTCODE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["DISTRICTCODE"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // ADDRESS
            if (dataRow["ADDRESS"] != null && !dataRow["ADDRESS"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["ADDRESS"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // ZIP
            if (dataRow["ZIP"] != null && !dataRow["ZIP"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["ZIP"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // TEL
            if (dataRow["TEL"] != null && !dataRow["TEL"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["TEL"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // FAX
            if (dataRow["FAX"] != null && !dataRow["FAX"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["FAX"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // URL
            if (dataRow["URL"] != null && !dataRow["URL"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["URL"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // EMAIL
            if (dataRow["EMAIL"] != null && !dataRow["EMAIL"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["EMAIL"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // ENDOWMENTDATE
            if (dataRow["ENDOWMENTDATE"] != null && !dataRow["ENDOWMENTDATE"].ToString().Trim().Equals(""))
            {
                // The columns from ENDOWMENTDATE through INPUT_OPERATOR are all numeric. For each
                // one, a blank value gives null and any other value must pass SqlNumber or the
                // whole build throws.
                sqlStmt.Append(SqlNumber(dataRow["ENDOWMENTDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // UNEMPLOYMENTDATE
            if (dataRow["UNEMPLOYMENTDATE"] != null && !dataRow["UNEMPLOYMENTDATE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append(SqlNumber(dataRow["UNEMPLOYMENTDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // COMPODATE
            if (dataRow["COMPODATE"] != null && !dataRow["COMPODATE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append(SqlNumber(dataRow["COMPODATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // MEDICALDATE
            if (dataRow["MEDICALDATE"] != null && !dataRow["MEDICALDATE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append(SqlNumber(dataRow["MEDICALDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // BEARINGDATE
            if (dataRow["BEARINGDATE"] != null && !dataRow["BEARINGDATE"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append(SqlNumber(dataRow["BEARINGDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // FEECORP
            if (dataRow["FEECORP"] != null && !dataRow["FEECORP"].ToString().Trim().Equals(""))
            {
                // FEECORP and SUPERIORCORP_CORPSN are numeric columns, and non-blank values are
                // written unquoted.
                sqlStmt.Append(SqlNumber(dataRow["FEECORP"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // SUPERIORCORP_CORPSN
            if (dataRow["SUPERIORCORP_CORPSN"] != null && !dataRow["SUPERIORCORP_CORPSN"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append(SqlNumber(dataRow["SUPERIORCORP_CORPSN"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // OPERATOR
            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                // OPERATOR is numeric, so an operatorId stamped by MakeExportInfo must be numeric
                // text for this row to build.
                sqlStmt.Append(SqlNumber(dataRow["OPERATOR"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // OPDATE
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                // There is no else branch here. A blank OPDATE appends nothing, matching its
                // absence from the column list. Appending null here would shift every later value
                // one column to the right.
                sqlStmt.Append(SqlNumber(dataRow["OPDATE"])).Append(",");
            }
            // EXP_STATUS
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                // EXP_STATUS also has no else branch, pairing with its conditional column. A row
                // stamped by MakeExportInfo appends 1 followed by a comma.
                sqlStmt.Append(SqlNumber(dataRow["EXP_STATUS"])).Append(",");
            }
            // EXP_BATCH_NO
            if (dataRow["EXP_BATCH_NO"] != null && !dataRow["EXP_BATCH_NO"].ToString().Trim().Equals(""))
            {
                // After MakeExportInfo sets EXP_BATCH_NO to DBNull, this branch is skipped and
                // null is written.
                sqlStmt.Append(SqlNumber(dataRow["EXP_BATCH_NO"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // EXP_DATE
            if (dataRow["EXP_DATE"] != null && !dataRow["EXP_DATE"].ToString().Trim().Equals(""))
            {
                // For a row stamped by MakeExportInfo, EXP_DATE holds the first 8 characters of
                // opDate, and those characters must parse as a number here.
                sqlStmt.Append(SqlNumber(dataRow["EXP_DATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
             // INPUT_OPERATOR
            if (dataRow["INPUT_OPERATOR"] != null && !dataRow["INPUT_OPERATOR"].ToString().Trim().Equals(""))
            {
                sqlStmt.Append(SqlNumber(dataRow["INPUT_OPERATOR"])).Append(",");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // INPUT_OPDATE
            if (dataRow["INPUT_OPDATE"] != null && !dataRow["INPUT_OPDATE"].ToString().Trim().Equals(""))
            {
                // INPUT_OPDATE has no else branch either, so it pairs with the conditional
                // INPUT_OPDATE column.
                sqlStmt.Append(SqlNumber(dataRow["INPUT_OPDATE"])).Append(",");
            }
            // STATUS
            if (dataRow["STATUS"] != null && !dataRow["STATUS"].ToString().Trim().Equals(""))
            {
                // STATUS is text. A blank value becomes null, and a non-blank value is escaped and
                // quoted.
                sqlStmt.Append("'").Append(EscapeSqlText(dataRow["STATUS"].ToString())).Append("',");
            }
            else
            {
                sqlStmt.Append("null,");
            }
            // DELEGATECARDTYPE has no blank test, so an empty or DBNull field is written as the
            // empty string '' rather than null, unlike every other text column in this insert.
            sqlStmt.Append("'").Append(EscapeSqlText(dataRow["DELEGATECARDTYPE"].ToString())).Append("') ");

            // Only the command text is returned; running it is left to the caller.
            return sqlStmt.ToString();
        }
        /// <summary>
        /// 生成投保单位公共信息修改SQL语句
        /// </summary>
        /// <param name="dataRow">数据行</param>
        /// <param name="bImportCorp">是否由养老的送过来导入征收系统</param>
        /// <returns>修改SQL语句</returns>
        private string makeCommonUpdateSentence(DataRow dataRow, bool bImportCorp)
        {
            //拼SQL语句
            System.Text.StringBuilder sqlStmt = new System.Text.StringBuilder();

            // Unlike the insert, text columns are assigned without a blank test. An empty or
            // DBNull field becomes the empty string '', not null, and overwrites the stored value.
            sqlStmt.Append("UPDATE M_CORPORATION_COMMON SET ");
            // SSN is upper-cased before escaping, as in the insert, so both statements store the
            // same form.
            sqlStmt.Append("SSN = '").Append(EscapeSqlText(dataRow["SSN"].ToString().ToUpper())).Append("',");
            sqlStmt.Append("NAME = '").Append(EscapeSqlText(dataRow["NAME"].ToString())).Append("',");
            sqlStmt.Append("SHORTNAME = '").Append(EscapeSqlText(dataRow["SHORTNAME"].ToString())).Append("',");
            sqlStmt.Append("CORPTYPE = '").Append(EscapeSqlText(dataRow["CORPTYPE"].ToString())).Append("',");
            sqlStmt.Append("BELONG = '").Append(EscapeSqlText(dataRow["BELONG"].ToString())).Append("',");
            sqlStmt.Append("ECOTYPE = '").Append(EscapeSqlText(dataRow["ECOTYPE"].ToString())).Append("',");
            sqlStmt.Append("TRADEPROPERTY = '").Append(EscapeSqlText(dataRow["TRADEPROPERTY"].ToString())).Append("',");
            sqlStmt.Append("TRADECODE = '").Append(EscapeSqlText(dataRow["TRADECODE"].ToString())).Append("',");
            sqlStmt.Append("TRADE = '").Append(EscapeSqlText(dataRow["TRADE"].ToString())).Append("',");
            sqlStmt.Append("SUPERIOR = '").Append(EscapeSqlText(dataRow["SUPERIOR"].ToString())).Append("',");
            sqlStmt.Append("INCOREGADDR = '").Append(EscapeSqlText(dataRow["INCOREGADDR"].ToString())).Append("',");
            sqlStmt.Append("INCOLICENSETYPE = '").Append(EscapeSqlText(dataRow["INCOLICENSETYPE"].ToString())).Append("',");
            sqlStmt.Append("INCOLICENSENO = '").Append(EscapeSqlText(dataRow["INCOLICENSENO"].ToString())).Append("',");
            // Numeric columns here test string.IsNullOrEmpty without trimming. A whitespace-only
            // value is therefore not treated as blank: it reaches SqlNumber, trims to empty and
            // throws ArgumentException, whereas the insert would have written null for it.
            if (!string.IsNullOrEmpty(dataRow["INCOLICENSEDATE"].ToString()))
            {
                sqlStmt.Append("INCOLICENSEDATE = ").Append(SqlNumber(dataRow["INCOLICENSEDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("INCOLICENSEDATE = null,");
            }
            // INCOLICENSEUSEFULLIFE follows the same rule: an empty string or DBNull sets the
            // column to null, and any other text must parse.
            if (!string.IsNullOrEmpty(dataRow["INCOLICENSEUSEFULLIFE"].ToString()))
            {
                sqlStmt.Append("INCOLICENSEUSEFULLIFE = ").Append(SqlNumber(dataRow["INCOLICENSEUSEFULLIFE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("INCOLICENSEUSEFULLIFE = null,");
            }
            // APPROVECORP is text and is always quoted, even when empty.
            sqlStmt.Append("APPROVECORP = '").Append(EscapeSqlText(dataRow["APPROVECORP"].ToString())).Append("',");
            if (!string.IsNullOrEmpty(dataRow["APPROVEDATE"].ToString()))
            {
                sqlStmt.Append("APPROVEDATE = ").Append(SqlNumber(dataRow["APPROVEDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("APPROVEDATE = null,");
            }
            sqlStmt.Append("APPROVEFILENO = '").Append(EscapeSqlText(dataRow["APPROVEFILENO"].ToString())).Append("',");
            sqlStmt.Append("DELEGATECORPTYPE = '").Append(EscapeSqlText(dataRow["DELEGATECORPTYPE"].ToString())).Append("',");
            sqlStmt.Append("DELEGATENAME = '").Append(EscapeSqlText(dataRow["DELEGATENAME"].ToString())).Append("',");
            sqlStmt.Append("DELEGATEIDNO = '").Append(EscapeSqlText(dataRow["DELEGATEIDNO"].ToString())).Append("',");
            sqlStmt.Append("DELEGATETEL = '").Append(EscapeSqlText(dataRow["DELEGATETEL"].ToString())).Append("',");
            sqlStmt.Append("FEEMANAGER = '").Append(EscapeSqlText(dataRow["FEEMANAGER"].ToString())).Append("',");
            sqlStmt.Append("FEEMANAGERDEPT = '").Append(EscapeSqlText(dataRow["FEEMANAGERDEPT"].ToString())).Append("',");
            sqlStmt.Append("FEEMANAGERTEL = '").Append(EscapeSqlText(dataRow["FEEMANAGERTEL"].ToString())).Append("',");
            sqlStmt.Append("FEEBANK = '").Append(EscapeSqlText(dataRow["FEEBANK"].ToString())).Append("',");
            sqlStmt.Append("FEEBANKACCNAME = '").Append(EscapeSqlText(dataRow["FEEBANKACCNAME"].ToString())).Append("',");
            sqlStmt.Append("FEEBANKACCOUNT = '").Append(EscapeSqlText(dataRow["FEEBANKACCOUNT"].ToString())).Append("',");
            sqlStmt.Append("PAYBANK = '").Append(EscapeSqlText(dataRow["PAYBANK"].ToString())).Append("',");
            sqlStmt.Append("PAYBANKACCNAME = '").Append(EscapeSqlText(dataRow["PAYBANKACCNAME"].ToString())).Append("',");
            sqlStmt.Append("PAYBANKACCOUNT = '").Append(EscapeSqlText(dataRow["PAYBANKACCOUNT"].ToString())).Append("',");
            sqlStmt.Append("ORGCODE = '").Append(EscapeSqlText(dataRow["ORGCODE"].ToString())).Append("',");
            sqlStmt.Append("DISTRICTCODE = '").Append(EscapeSqlText(dataRow["DISTRICTCODE"].ToString())).Append("',");
            sqlStmt.Append("ADDRESS = '").Append(EscapeSqlText(dataRow["ADDRESS"].ToString())).Append("',");
            sqlStmt.Append("ZIP = '").Append(EscapeSqlText(dataRow["ZIP"].ToString())).Append("',");
            sqlStmt.Append("TEL = '").Append(EscapeSqlText(dataRow["TEL"].ToString())).Append("',");
            sqlStmt.Append("FAX = '").Append(EscapeSqlText(dataRow["FAX"].ToString())).Append("',");
            sqlStmt.Append("URL = '").Append(EscapeSqlText(dataRow["URL"].ToString())).Append("',");
            sqlStmt.Append("EMAIL = '").Append(EscapeSqlText(dataRow["EMAIL"].ToString())).Append("',");
            // When bImportCorp is true, the columns from ENDOWMENTDATE through BEARINGDATE are
            // left out of the SET list, so the update keeps their stored values. When it is false,
            // each one is set from the row, or to null if empty.
            if (!bImportCorp)
            {
                if (!string.IsNullOrEmpty(dataRow["ENDOWMENTDATE"].ToString()))
                {
                    sqlStmt.Append("ENDOWMENTDATE = ").Append(SqlNumber(dataRow["ENDOWMENTDATE"])).Append(",");
                }
                else
                {
                    sqlStmt.Append("ENDOWMENTDATE = null,");
                }
                if (!string.IsNullOrEmpty(dataRow["UNEMPLOYMENTDATE"].ToString()))
                {
                    sqlStmt.Append("UNEMPLOYMENTDATE = ").Append(SqlNumber(dataRow["UNEMPLOYMENTDATE"])).Append(",");
                }
                else
                {
                    sqlStmt.Append("UNEMPLOYMENTDATE = null,");
                }
                if (!string.IsNullOrEmpty(dataRow["COMPODATE"].ToString()))
                {
                    sqlStmt.Append("COMPODATE = ").Append(SqlNumber(dataRow["COMPODATE"])).Append(",");
                }
                else
                {
                    sqlStmt.Append("COMPODATE = null,");
                }
                if (!string.IsNullOrEmpty(dataRow["MEDICALDATE"].ToString()))
                {
                    sqlStmt.Append("MEDICALDATE = ").Append(SqlNumber(dataRow["MEDICALDATE"])).Append(",");
                }
                else
                {
                    sqlStmt.Append("MEDICALDATE = null,");
                }
                if (!string.IsNullOrEmpty(dataRow["BEARINGDATE"].ToString()))
                {
                    sqlStmt.Append("BEARINGDATE = ").Append(SqlNumber(dataRow["BEARINGDATE"])).Append(",");
                }
                else
                {
                    sqlStmt.Append("BEARINGDATE = null,");
                }
            }
            if (!string.IsNullOrEmpty(dataRow["FEECORP"].ToString()))
            {
                sqlStmt.Append("FEECORP = ").Append(SqlNumber(dataRow["FEECORP"])).Append(",");
            }
            else
            {
                sqlStmt.Append("FEECORP = null,");
            }
            // SUPERIORCORP_CORPSN and FEECORP accept only numeric text or empty. Empty clears the
            // stored value to null.
            if (!string.IsNullOrEmpty(dataRow["SUPERIORCORP_CORPSN"].ToString()))
            {
                sqlStmt.Append("SUPERIORCORP_CORPSN = ").Append(SqlNumber(dataRow["SUPERIORCORP_CORPSN"])).Append(",");
            }
            else
            {
                sqlStmt.Append("SUPERIORCORP_CORPSN = null,");
            }
            // OPERATOR is numeric here, as in the insert, so a non-numeric operator value throws.
            if (!string.IsNullOrEmpty(dataRow["OPERATOR"].ToString()))
            {
                sqlStmt.Append("OPERATOR = ").Append(SqlNumber(dataRow["OPERATOR"])).Append(",");
            }
            else
            {
                sqlStmt.Append("OPERATOR = null,");
            }
            // OPDATE, EXP_STATUS and INPUT_OPDATE are set to null when empty in this update. The
            // insert instead omits those columns altogether.
            if (!string.IsNullOrEmpty(dataRow["OPDATE"].ToString()))
            {
                sqlStmt.Append("OPDATE = ").Append(SqlNumber(dataRow["OPDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("OPDATE = null,");
            }
            if (!string.IsNullOrEmpty(dataRow["EXP_STATUS"].ToString()))
            {
                sqlStmt.Append("EXP_STATUS = ").Append(SqlNumber(dataRow["EXP_STATUS"])).Append(",");
            }
            else
            {
                sqlStmt.Append("EXP_STATUS = null,");
            }
            // A row stamped by MakeExportInfo has DBNull in EXP_BATCH_NO, so this update clears
            // EXP_BATCH_NO to null.
            if (!string.IsNullOrEmpty(dataRow["EXP_BATCH_NO"].ToString()))
            {
                sqlStmt.Append("EXP_BATCH_NO = ").Append(SqlNumber(dataRow["EXP_BATCH_NO"])).Append(",");
            }
            else
            {
                sqlStmt.Append("EXP_BATCH_NO = null,");
            }
            // EXP_DATE and INPUT_OPERATOR follow the same numeric rule: an empty value sets null,
            // and other text must parse in SqlNumber.
            if (!string.IsNullOrEmpty(dataRow["EXP_DATE"].ToString()))
            {
                sqlStmt.Append("EXP_DATE = ").Append(SqlNumber(dataRow["EXP_DATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("EXP_DATE = null,");
            }
            if (!string.IsNullOrEmpty(dataRow["INPUT_OPERATOR"].ToString()))
            {
                sqlStmt.Append("INPUT_OPERATOR = ").Append(SqlNumber(dataRow["INPUT_OPERATOR"])).Append(",");
            }
            else
            {
                sqlStmt.Append("INPUT_OPERATOR = null,");
            }
            if (!string.IsNullOrEmpty(dataRow["INPUT_OPDATE"].ToString()))
            {
                sqlStmt.Append("INPUT_OPDATE = ").Append(SqlNumber(dataRow["INPUT_OPDATE"])).Append(",");
            }
            else
            {
                sqlStmt.Append("INPUT_OPDATE = null,");
            }
            // DELEGATECARDTYPE is assigned without a blank test, as in the insert, but here every
            // other text column is handled the same way.
            sqlStmt.Append("DELEGATECARDTYPE = '").Append(EscapeSqlText(dataRow["DELEGATECARDTYPE"].ToString())).Append("',");
            // STATUS is the last assignment and has no trailing comma, which keeps the SET list
            // valid before WHERE. A column added after it must take over the comma.
            sqlStmt.Append("STATUS = '").Append(EscapeSqlText(dataRow["STATUS"].ToString())).Append("'");
            sqlStmt.Append(" WHERE ");
            // CORPSN goes through SqlNumber with no blank test. An empty or DBNull key throws
            // ArgumentException, so no statement without a key is produced. The WHERE matches the
            // rows whose CORPSN equals that number.
            sqlStmt.Append(" CORPSN  = ").Append(SqlNumber(dataRow["CORPSN"]));
            
            return sqlStmt.ToString();
        }
        
    }
}
