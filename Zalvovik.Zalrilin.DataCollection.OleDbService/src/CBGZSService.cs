/*
 * Serves the medical insurance enrolment-confirmation records kept in M_CBGZSINFO, linked to
 * people (M_PERSON) and their units (M_CORPORATION), by building SQL text and passing it to
 * OleDbHelper. It supports a cycle of query, edit and save, then export, mark as exported, import
 * and print. QueryCBGZSInfo flags people who have no record yet with INSERTSIGN '1', and
 * SaveCBGZSInfo uses that flag to choose between INSERT and UPDATE. GetExportCBGZSData picks rows
 * by EXP_STATUS, and SaveExportCBGZSInfo then sets EXP_STATUS to 1. Every value placed into the
 * SQL goes through EscapeSql, for quoted text, or ToSqlNumber, for unquoted numbers.
 */
using System;
using System.Text;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.IService;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// Derives from MarshalByRefObject, so a client in another application domain or a remoting
    /// client works with this instance by reference instead of a copy. Holds no fields, so every
    /// call builds its SQL from its own arguments only.
    /// </summary>
    public class CBGZSService : MarshalByRefObject,ICBGZSService
    {
        public CBGZSService()
        {
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value such as O'Neil inside one SQL string
            // literal as 'O''Neil'. A null value stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将数值（含数字形式的日期）转换为SQL数值文本
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string ToSqlNumber(string value)
        {
            // Accepts only an optional sign, a decimal point and surrounding spaces in invariant
            // culture. " -12.50 " becomes "-12.50", while "1,000", "1e5" and empty or null input
            // throw FormatException. The parsed decimal is written back out instead of the raw
            // text, so no non-numeric character can reach the unquoted SQL.
            decimal number;
            if (value == null || !decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException("无效的数值: " + value);
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 查询医保参保证实快捷方式
        /// </summary>
        /// <param name="sQueryCondition">查询条件</param>
        /// <param name="ErrMsg">提示信息</param>
        /// <returns></returns>
        public DataSet QueryCBGZSInfo(string[] sQueryCondition, out string ErrMsg)
        {
            // Indexes 0 to 6 of sQueryCondition are read, so the array needs at least seven
            // entries. Only FormatException is turned into ErrMsg here; any other exception from
            // building the condition leaves the method.
            ErrMsg = "";
            StringBuilder sbSql = new StringBuilder();
            // The constant CHGSIGN, INSERTSIGN and CHKSEL columns start every row as unchanged,
            // already stored and unselected. The nested parentheses around the joins follow the
            // join syntax used by Access-style OleDb providers.
            sbSql.Append("SELECT '0'AS CHGSIGN, '0' AS INSERTSIGN, '0' AS CHKSEL, M_CORPORATION.SSN, M_CORPORATION.NAME AS CORPNAME, M_PERSON.NAME AS PSN_NAME, ");
            sbSql.Append(" D_SEX.NAME AS SEX, M_PERSON.IDCARD,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,M_PERSON.ADDRESS,M_PERSON.ZIP,M_PERSON.TEL,M_PERSON.RESIDENTADDR,M_CBGZSINFO.SIGNDATE ");
            sbSql.Append(" FROM (((((M_CBGZSINFO INNER JOIN M_PERSON ON M_CBGZSINFO.IDCARD = M_PERSON.IDCARD) ");
            sbSql.Append(" INNER JOIN M_CORPORATION ON M_PERSON.CORPSN = M_CORPORATION.CORPSN) ");
            sbSql.Append(" INNER JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sbSql.Append(" INNER JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
            sbSql.Append(" INNER JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
            sbSql.Append(" WHERE 1 = 1 ");
            string sConditon;
            try
            {
                // The condition is built once and is appended to both SELECTs below. A non-numeric
                // unit, department or date filter ends the call here with a null result.
                sConditon = CreateQueryCondition(sQueryCondition);
            }
            catch (FormatException ex)
            {
                ErrMsg = ex.Message;
                return null;
            }
            sbSql.Append(sConditon);
            // The second branch has no M_CBGZSINFO in its FROM clause. It is therefore added only
            // when both sign-date bounds, the only conditions that name that table, are empty. It
            // lists people without any confirmation record, with INSERTSIGN '1' and an empty
            // SIGNDATE. UNION also removes duplicate rows.
            if (String.IsNullOrEmpty(sQueryCondition[4]) && String.IsNullOrEmpty(sQueryCondition[5]))
            {
                sbSql.Append(" UNION ");
                sbSql.Append("SELECT '0'AS CHGSIGN, '1' AS INSERTSIGN, '0' AS CHKSEL, M_CORPORATION.SSN, M_CORPORATION.NAME AS CORPNAME, M_PERSON.NAME AS PSN_NAME, ");
                sbSql.Append(" D_SEX.NAME AS SEX, M_PERSON.IDCARD,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,M_PERSON.ADDRESS,M_PERSON.ZIP,M_PERSON.TEL,M_PERSON.RESIDENTADDR,'' AS SIGNDATE ");
                sbSql.Append(" FROM ((((M_PERSON INNER JOIN M_CORPORATION ON M_PERSON.CORPSN = M_CORPORATION.CORPSN) ");
                sbSql.Append(" INNER JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
                sbSql.Append(" INNER JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
                sbSql.Append(" INNER JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
                // The shared condition always begins with " AND", so it can follow this WHERE
                // directly.
                sbSql.Append(" WHERE M_PERSON.IDCARD NOT IN(SELECT IDCARD FROM M_CBGZSINFO)");
                sbSql.Append(sConditon);
            }
            try
            {
                // A database error is reported through ErrMsg with a null result, the same way as
                // a bad filter value.
                return OleDbHelper.GetDataSet(sbSql.ToString());
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 创建查询条件
        /// </summary>
        /// <param name="sQueryCondition">查询条件</param>
        /// <returns></returns>
        private string CreateQueryCondition(string[] sQueryCondition)
        {
            // Each non-empty entry adds one AND clause. Index 0 is the unit, 1 the department, 2
            // the ID card, 3 the name, 4 and 5 the sign-date bounds, and 6 the fee person type.
            // For example, {"12", "", "", "", "", "", ""} gives " AND M_CORPORATION.CORPSN = 12".
            // All empty entries give an empty string, so no filter is applied.
            StringBuilder sbCondition = new StringBuilder();
            if (!String.IsNullOrEmpty(sQueryCondition[0]))
            {
                sbCondition.Append(" AND M_CORPORATION.CORPSN = ").Append(ToSqlNumber(sQueryCondition[0]));
            }
            if (!String.IsNullOrEmpty(sQueryCondition[1]))
            {
                sbCondition.Append(" AND M_DEPARTMENT.ID = ").Append(ToSqlNumber(sQueryCondition[1]));
            }
            if (!String.IsNullOrEmpty(sQueryCondition[2]))
            {
                sbCondition.Append(" AND M_PERSON.IDCARD = '").Append(EscapeSql(sQueryCondition[2])).Append("' ");
            }
            if (!String.IsNullOrEmpty(sQueryCondition[3]))
            {
                sbCondition.Append(" AND M_PERSON.NAME = '").Append(EscapeSql(sQueryCondition[3])).Append("' ");
            }
            if (!String.IsNullOrEmpty(sQueryCondition[4]))
            {
                sbCondition.Append(" AND M_CBGZSINFO.SIGNDATE >= ").Append(ToSqlNumber(sQueryCondition[4]));
            }
            if (!String.IsNullOrEmpty(sQueryCondition[5]))
            {
                sbCondition.Append(" AND M_CBGZSINFO.SIGNDATE <= ").Append(ToSqlNumber(sQueryCondition[5]));
            }
            if (!String.IsNullOrEmpty(sQueryCondition[6]))
            {
                sbCondition.Append(" AND M_PERSON.FEEPSNTYPE = '").Append(EscapeSql(sQueryCondition[6])).Append("' ");
            }
            return sbCondition.ToString();
        }

        /// <summary>
        /// 保存医保参保证实快捷方式
        /// </summary>
        /// <param name="dtSaveData">保存数据</param>
        /// <param name="operatorId">操作员</param>
        /// <param name="ErrMsg">提示信息</param>
        /// <returns></returns>
        public bool SaveCBGZSInfo(DataTable dtSaveData, string operatorId, out string ErrMsg)
        {
            // Every statement is built before anything runs. A bad SIGNDATE or operatorId in any
            // row, including an empty or DBNull date that becomes "", therefore makes the call
            // return false before any statement is executed.
            ErrMsg = "";
            List<string> listSql = new List<string>();
            StringBuilder sbSql = new StringBuilder();
            // One timestamp is read before the loop, so every row saved in this call gets the same
            // OPDATE.
            string sysDateTime = Util.GetSysDate();
            try
            {
                for (int i = 0; i < dtSaveData.Rows.Count; i++)
                {
                    //如果是查询出的增加了日期的参保人，保存时需做增加
                    if (dtSaveData.Rows[i]["INSERTSIGN"].ToString().Equals("1"))
                    {
                        // A new record starts with EXP_STATUS 0, the state that a first export
                        // selects in GetExportCBGZSData.
                        sbSql.Append("INSERT INTO M_CBGZSINFO(IDCARD,SIGNDATE,OPERATOR,OPDATE,EXP_STATUS) VALUES('");
                        sbSql.Append(EscapeSql(dtSaveData.Rows[i]["IDCARD"].ToString())).Append("',");
                        sbSql.Append(ToSqlNumber(dtSaveData.Rows[i]["SIGNDATE"].ToString())).Append(",");
                        sbSql.Append(ToSqlNumber(operatorId)).Append(",").Append(sysDateTime).Append(",0)");
                    }
                    else
                    {
                        // Rows without the insert flag already have a record, so only the date,
                        // operator and operation time change. The export status and batch number
                        // are left as they are.
                        sbSql.Append("UPDATE M_CBGZSINFO SET SIGNDATE = ");
                        sbSql.Append(ToSqlNumber(dtSaveData.Rows[i]["SIGNDATE"].ToString())).Append(",");
                        sbSql.Append("OPERATOR = ").Append(ToSqlNumber(operatorId)).Append(",");
                        sbSql.Append("OPDATE = ").Append(sysDateTime).Append(" ");
                        sbSql.Append(" WHERE IDCARD = '");
                        sbSql.Append(EscapeSql(dtSaveData.Rows[i]["IDCARD"].ToString())).Append("'");
                    }
                    listSql.Add(sbSql.ToString());
                    // The builder is emptied after each row so that the next statement does not
                    // carry this row's text.
                    sbSql.Remove(0, sbSql.Length);
                }
                string[] arrSql = listSql.ToArray();
                // The whole list of statements is passed to OleDbHelper in a single call.
                OleDbHelper.ExecuteUpdate(arrSql);
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 获得要生成签约所需XML文件的数据
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="isFirstExport">是否首次导出</param>
        /// <param name="beginTime">查询起始时间</param>
        /// <param name="endTime">查询终止时间</param>
        /// <param name="ErrMsg">提示信息</param>
        /// <returns></returns>
        public DataSet GetExportCBGZSData(string corpSN, bool isFirstExport, string beginTime, string endTime, out string ErrMsg)
        {
            ErrMsg = "";
            List<string> listSql = new List<string>();
            StringBuilder sbSql = new StringBuilder();
            try
            {
                // corpSN is required; an empty or null value fails to parse and ends the call with
                // a null result. The time bounds are optional, and each is converted only when it
                // is given.
                corpSN = ToSqlNumber(corpSN);
                if (!String.IsNullOrEmpty(beginTime))
                {
                    beginTime = ToSqlNumber(beginTime);
                }
                if (!String.IsNullOrEmpty(endTime))
                {
                    endTime = ToSqlNumber(endTime);
                }
            }
            catch (FormatException ex)
            {
                ErrMsg = ex.Message;
                return null;
            }
            // The first query returns the unit header and the second returns its people. The order
            // of listSql matches tableNames below, so the results load as tables "M_CORPORATION"
            // and "M_PERSON".
            sbSql.Append("SELECT CORPSN, SSN, NAME FROM M_CORPORATION WHERE STATUS = '1' AND CORPSN=").Append(corpSN);
            listSql.Add(sbSql.ToString());
            sbSql.Remove(0, sbSql.Length);
            sbSql.Append("SELECT M_PERSON.PSNSN,M_PERSON.NAME,D_SEX.NAME AS SEX,D_SEX.CODE AS SEXCODE,M_PERSON.IDCARD,M_CBGZSINFO.SIGNDATE, ");
            sbSql.Append(" M_PERSON.ADDRESS,M_PERSON.ZIP,M_PERSON.TEL,M_PERSON.RESIDENTADDR ");
            // These are comma joins, with the join conditions given in the WHERE clause below.
            sbSql.Append(" FROM M_CBGZSINFO,M_PERSON,D_SEX ");
            sbSql.Append(" WHERE 1 = 1 ");
            sbSql.AppendFormat(" AND M_PERSON.CORPSN = {0} ", corpSN);
            sbSql.Append(" AND M_PERSON.SEX = D_SEX.CODE ");
            sbSql.Append(" AND M_PERSON.STATUS = '1' ");
            sbSql.Append(" AND M_PERSON.IDCARD = M_CBGZSINFO.IDCARD ");
            sbSql.Append(" AND M_CBGZSINFO.SIGNDATE IS NOT NULL ");
            // A first export takes records with EXP_STATUS 0, those never exported. A repeat
            // export takes records with EXP_STATUS 1, those already marked by SaveExportCBGZSInfo.
            if (isFirstExport)
            {
                sbSql.Append(" AND M_CBGZSINFO.EXP_STATUS = 0 ");
            }
            else
            {
                sbSql.Append(" AND M_CBGZSINFO.EXP_STATUS = 1 ");
            }
            if (!String.IsNullOrEmpty(beginTime))
            {
                // The bounds filter on EXP_DATE, the export date, not on SIGNDATE.
                sbSql.AppendFormat(" AND M_CBGZSINFO.EXP_DATE >= {0} ", beginTime);
            }
            if (!String.IsNullOrEmpty(endTime))
            {
                sbSql.AppendFormat(" AND M_CBGZSINFO.EXP_DATE <= {0} ", endTime);
            }
            // Ordering by ID card gives the export the same row order for the same data.
            sbSql.Append(" ORDER BY M_PERSON.IDCARD");
            listSql.Add(sbSql.ToString());
            sbSql.Remove(0, sbSql.Length);
            string[] arrSql = listSql.ToArray();
            string[] tableNames = new string[] { "M_CORPORATION", "M_PERSON" };
            try
            {
                return OleDbHelper.GetDataSetFromTables(arrSql, tableNames);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// 保存签约所需XML文件数据之后更新签约表状态
        /// </summary>
        /// <param name="IDCards">身份证</param>
        /// <param name="isFirstExport">是否首次导出</param>
        /// <param name="operatorId">操作员</param>
        /// <param name="ErrMsg">提示信息</param>
        /// <returns></returns>
        public bool SaveExportCBGZSInfo(string[] IDCards, bool isFirstExport, string operatorId, out string ErrMsg)
        {
            ErrMsg = "";
            List<string> listSql = new List<string>();
            StringBuilder sbSql = new StringBuilder();
            string sysDateTime = Util.GetSysDate();
            // A batch number is drawn only for a first export. Repeat exports keep the batch
            // number already stored on each record.
            string exp_batch_no = "";
            //获得导出批次序号
            if (isFirstExport)
            {
                exp_batch_no = Util.GetSerialNo("EXP_BATCH_NO");
            }
            try
            {
                // operatorId is converted once and then reused in every statement.
                operatorId = ToSqlNumber(operatorId);
            }
            catch (FormatException ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            for (int j = 0; j < IDCards.Length; j++)
            {
                //更新本次查询相关的医保签约表为已导出状态
                sbSql.Append("UPDATE M_CBGZSINFO SET EXP_STATUS = 1,");
                // exp_batch_no is written without quotes, so it is used as an unquoted SQL value.
                if (isFirstExport)
                {
                    sbSql.Append("EXP_BATCH_NO = ").Append(exp_batch_no).Append(",");
                }
                // EXP_DATE takes only the first eight characters of the system time string, while
                // OPDATE takes all of it. The string must therefore have at least eight
                // characters.
                sbSql.Append("EXP_DATE = ").Append(sysDateTime.Substring(0, 8)).Append(",");
                sbSql.Append("OPERATOR = ").Append(operatorId).Append(",");
                sbSql.Append("OPDATE = ").Append(sysDateTime).Append(" ");
                sbSql.Append(" WHERE IDCARD = '");
                // One UPDATE is built per ID card. All of them go to OleDbHelper together after
                // the loop.
                sbSql.Append(EscapeSql(IDCards[j])).Append("'");
                listSql.Add(sbSql.ToString());
                sbSql.Remove(0, sbSql.Length);
            }
            try
            {
                string[] arrSql = listSql.ToArray();
                OleDbHelper.ExecuteUpdate(arrSql);
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// 导入医保参保证实文件
        /// </summary>
        /// <param name="SaveData">要导入的数据IDCARD为KEY，SIGNDATE为VALUE</param>
        /// <param name="operatorId">操作员</param>
        /// <param name="ErrMsg">提示信息</param>
        /// <returns></returns>
        public bool ImportCBGZSInfo(Hashtable SaveData, string operatorId, out string ErrMsg)
        {
            // SaveData maps each ID card (key) to its sign date (value). Hashtable keys are
            // unique, so each card appears in only one DELETE and INSERT pair.
            ErrMsg = "";
            List<string> listSql = new List<string>();
            StringBuilder sbSql = new StringBuilder();
            string sysDateTime = Util.GetSysDate();
            try
            {
                // A bad sign date or operatorId for any entry makes the call return false before
                // any statement runs.
                foreach (DictionaryEntry de in SaveData)
                {
                    //先删除原有参保证实信息
                    sbSql.Append("DELETE FROM M_CBGZSINFO WHERE IDCARD = '").Append(EscapeSql(Convert.ToString(de.Key))).Append("'");
                    listSql.Add(sbSql.ToString());
                    sbSql.Remove(0, sbSql.Length);
                    //再插入新的参保证实信息
                    sbSql.Append("INSERT INTO M_CBGZSINFO(IDCARD,SIGNDATE,OPERATOR,OPDATE,EXP_STATUS) VALUES('");
                    sbSql.Append(EscapeSql(Convert.ToString(de.Key))).Append("',").Append(ToSqlNumber(Convert.ToString(de.Value))).Append(",");
                    // Imported records are written with EXP_STATUS 1, so a first export does not
                    // select them again.
                    sbSql.Append(ToSqlNumber(operatorId)).Append(",").Append(sysDateTime).Append(",1)");
                    listSql.Add(sbSql.ToString());
                    sbSql.Remove(0, sbSql.Length);
                }
                string[] arrSql = listSql.ToArray();
                OleDbHelper.ExecuteUpdate(arrSql);
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// 根据社会居民身份证号查询医保参保证实打印数据
        /// </summary>
        /// <param name="idCards">社会居民身份证</param>
        /// <returns>医保签约信息</returns>
        public DataSet GetCBGZSInfoByIDCard(List<string> idCards)
        {
            // idCards must not be null. No exception is caught here, so database errors reach the
            // caller directly instead of coming back through an ErrMsg.
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendFormat(@"
SELECT 
	M_CORPORATION.SSN,
	M_CORPORATION.NAME AS CORPNAME,
	M_CBGZSINFO.IDCARD, 
	M_CBGZSINFO.SIGNDATE, 
	M_PERSON.NAME AS PSNNAME,
	D_SEX.NAME AS SEX, 
	M_PERSON.ADDRESS, 
	M_PERSON.ZIP,
	M_PERSON.RESIDENTADDR,
    M_PERSON.FEEPSNTYPE AS FEEPSNTYPECODE,
	D_FEEPSNTYPE.NAME AS FEEPSNTYPE,
    M_PERSON.TEL
FROM (((((M_CBGZSINFO 
	INNER JOIN M_PERSON ON M_CBGZSINFO.IDCARD = M_PERSON.IDCARD)
	INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON.DEPT_ID)
	INNER JOIN M_CORPORATION ON M_CORPORATION.CORPSN = M_DEPARTMENT.CORP_BELONG)
	LEFT JOIN D_FEEPSNTYPE ON D_FEEPSNTYPE.CODE = M_PERSON.FEEPSNTYPE)
    LEFT JOIN D_SEX ON D_SEX.CODE = M_PERSON.SEX)
WHERE M_CBGZSINFO.IDCard in ('{0}') 
", string.Join("','", idCards.ConvertAll<string>(EscapeSql).ToArray()));
            // Each card is escaped and joined with "','" into the quotes of the IN list. For
            // example, ["A", "B'C"] becomes IN ('A','B''C').
            return OleDbHelper.GetDataSet(sbSql.ToString());
        }


        /// <summary>
        /// 查询打印用的参保证实信息
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <param name="corpSN">单位SN</param>
        /// <param name="psnName">参保人姓名</param>
        /// <param name="feePsnType">人员类别</param>
        /// <returns></returns>
        public DataSet QuerySignedCBGZSInfoForReport(string idCard, string corpSN, string psnName, string feePsnType)
        {
            // Starts from every confirmation record, then narrows the result with each filter that
            // is given. With all four filters empty, every record that joins to a person,
            // department and unit is returned.
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendLine(@"
SELECT M_CBGZSINFO.IDCARD, 
    M_CBGZSINFO.SIGNDATE, 
    M_CBGZSINFO.OPERATOR, 
    M_CBGZSINFO.OPDATE, 
    M_PERSON.NAME AS PSNNAME, 
    D_SEX.NAME AS SEX, 
    M_PERSON.ZIP, 
    M_PERSON.TEL, 
    M_PERSON.RESIDENTADDR, 
    M_PERSON.ADDRESS,
    M_CORPORATION.NAME AS CORPNAME, 
    M_CORPORATION.SSN, 
    D_FEEPSNTYPE.NAME AS FEEPSNTYPE,
    M_PERSON.FEEPSNTYPE AS FEEPSNTYPECODE
FROM ((((M_CBGZSINFO INNER JOIN M_PERSON ON M_CBGZSINFO.IDCARD = M_PERSON.IDCARD) 
    LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) 
    INNER JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) 
    INNER JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN)
    LEFT JOIN D_SEX ON D_SEX.CODE = M_PERSON.SEX
WHERE 1=1
");
            if (!String.IsNullOrEmpty(corpSN))
            {
                // AppendLine after each clause ends it with a new line, so the clauses that follow
                // each start on a line of their own. corpSN is converted to a number, so a
                // non-numeric value throws FormatException to the caller.
                sbSql.AppendFormat(" AND M_CORPORATION.CORPSN = {0} ", ToSqlNumber(corpSN)).AppendLine();
            }
            if (!String.IsNullOrEmpty(idCard))
            {
                sbSql.AppendFormat(" AND M_CBGZSINFO.IDCARD = '{0}' ", EscapeSql(idCard)).AppendLine();
            }
            if (!String.IsNullOrEmpty(psnName))
            {
                sbSql.AppendFormat(" AND M_PERSON.NAME = '{0}' ", EscapeSql(psnName)).AppendLine();
            }
            if (!String.IsNullOrEmpty(feePsnType))
            {
                sbSql.AppendFormat(" AND M_PERSON.FEEPSNTYPE = '{0}' ", EscapeSql(feePsnType)).AppendLine();
            }
            // As in GetCBGZSInfoByIDCard, exceptions are not caught and no error message is
            // returned.
            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
    }
}
