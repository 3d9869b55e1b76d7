/*
 * Builds SQL text for the M_CORPSSINFO, M_DEPARTMENT, M_CORPCHGRECORD, M_CORPCHGDETAIL and
 * M_PSNSSINFO tables by concatenating literal values into INSERT and UPDATE strings, and runs one
 * existence query over person insurance rows. The DataRow-based builders read named cells, turn
 * empty or DBNull cells into SQL null, quote text after doubling its single quotes, and pass
 * numeric and date-like cells through toSqlNumber, which writes invariant-culture decimal text.
 * The argument-based builders derive several column values from one operation timestamp string by
 * taking prefixes of it. All builders only return strings; HavePersonBySSType is the only member
 * here that passes its SQL to db.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using System.Data;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 将该类暴露给客户端.
    /// 从MarshalByRefObject继承的原因是想让客户端引用在服务器端定义的方法.
    /// </summary>
    public partial class CorpService : MarshalByRefObject,Zalvovik.PelmeRia.DataCollection.IService.ICorpService
    {
        /// <summary>
        /// 保存不在库中的社会保险信息
        /// </summary>
        private string makeCorpSSInfoInsertSentence(DataRow dataRow)
        {
            // The column list and the value list are built separately, so each column named here
            // must be matched by exactly one value below, in the same order; OPDATE is the only
            // optional column, and both lists test it with the same condition.
            StringBuilder insert = new StringBuilder();
            insert.Append("INSERT INTO M_CORPSSINFO (");
            insert.Append("CORPSN,");
            insert.Append("SSTYPE,");
            insert.Append("JOINDATE,");
            insert.Append("CORPSSSTATE,");
            insert.Append("CHGSSSTATE,");
            insert.Append("CHGOPDATE,");
            insert.Append("OPERATOR");
            // A DBNull cell is not null here, but its ToString is empty, so it fails this test
            // just as a blank or whitespace-only cell does and takes the null branch.
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(",OPDATE");
            }
            insert.Append(") VALUES (");
            if (dataRow["CORPSN"] != null && !dataRow["CORPSN"].ToString().Trim().Equals(""))
            {
                // toSqlNumber parses the cell as a decimal and writes it unquoted, so a cell
                // holding "007" becomes 7 and non-numeric text throws FormatException instead of
                // producing SQL.
                insert.Append(toSqlNumber(dataRow["CORPSN"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["SSTYPE"] != null && !dataRow["SSTYPE"].ToString().Trim().Equals(""))
            {
                // Doubling each single quote keeps the value inside the literal: O'Neil is written
                // as 'O''Neil'.
                insert.Append("'").Append(dataRow["SSTYPE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            // JOINDATE is written as a bare number, so the cell must hold digits only; a value
            // with separators such as slashes fails to parse in toSqlNumber.
            if (dataRow["JOINDATE"] != null && !dataRow["JOINDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["JOINDATE"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["CORPSSSTATE"] != null && !dataRow["CORPSSSTATE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["CORPSSSTATE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["CHGSSSTATE"] != null && !dataRow["CHGSSSTATE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["CHGSSSTATE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["CHGOPDATE"] != null && !dataRow["CHGOPDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["CHGOPDATE"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                // Every value up to this point ends with a comma, so after OPERATOR the builder
                // always holds a trailing comma, whether or not OPDATE follows.
                insert.Append(toSqlNumber(dataRow["OPERATOR"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["OPDATE"])).Append(")");
            }
            else
            {
                // Without OPDATE, the trailing comma left by OPERATOR is removed before closing,
                // so "...,5," becomes "...,5)"; this matches the column list, which also left
                // OPDATE out.
                insert.Remove(insert.Length - 1, 1).Append(")");
            }
            return insert.ToString();
        }

        /// <summary>
        /// 新增社会保险险种
        /// </summary>
        private string makeCorpSSInfoInsertSentence(string strCorpSN, string strSSType, bool bSSState, string strCorpType, string strOperator, string strOpdate)
        {
            // Unlike the DataRow overload, every column is written and the values come straight
            // from the arguments; strOpdate feeds three of them, so it must be a non-null string
            // of at least eight characters or Substring throws ArgumentOutOfRangeException.
            StringBuilder insert = new StringBuilder();
            insert.Append("INSERT INTO M_CORPSSINFO (");
            insert.Append("CORPSN,");
            insert.Append("SSTYPE,");
            insert.Append("JOINDATE,");
            insert.Append("CORPSSSTATE,");
            insert.Append("CHGSSSTATE,");
            insert.Append("CHGOPDATE,");
            insert.Append("OPERATOR,");
            insert.Append("OPDATE");
            insert.Append(") VALUES (");
            insert.Append(toSqlNumber(strCorpSN)).Append(",");
            // A null strSSType appends nothing, so the column receives the empty literal '' rather
            // than SQL null.
            insert.Append("'").Append(strSSType == null ? null : strSSType.Replace("'", "''")).Append("',");
            // JOINDATE takes the first six characters of strOpdate: for strOpdate =
            // "12345678901234", JOINDATE becomes 123456, CHGOPDATE below becomes 12345678, and
            // OPDATE keeps all fourteen digits.
            insert.Append(toSqlNumber(strOpdate.Substring(0, 6))).Append(",");
            // CORPSSSTATE and CHGSSSTATE always receive the same flag, '1' when bSSState is true
            // and '0' otherwise.
            if (bSSState)
            {
                insert.Append("'1',");
                insert.Append("'1',");
            }
            else
            {
                insert.Append("'0',");
                insert.Append("'0',");
            }
            insert.Append(toSqlNumber(strOpdate.Substring(0, 8))).Append(",");
            // A null strOperator reaches Convert.ToDecimal as a null object, which converts to
            // zero, so the statement stores 0 instead of null.
            insert.Append(toSqlNumber(strOperator)).Append(",");
            insert.Append(toSqlNumber(strOpdate)).Append(")");
            return insert.ToString();
        }

        /// <summary>
        /// 保存社会保险信息
        /// </summary>
        private string makeCorpSSInfoUpdateSentence(DataRow dataRow)
        {
            // Every SET column is written on each call, so an empty cell in the row clears the
            // stored value rather than keeping it. Emptiness is tested on ToString without Trim,
            // so a whitespace-only cell goes to toSqlNumber and throws instead of becoming null,
            // unlike in the insert builders.
            StringBuilder insert = new StringBuilder();
            insert.Append("UPDATE M_CORPSSINFO SET ");
            if (!string.IsNullOrEmpty(dataRow["JOINDATE"].ToString()))
            {
                insert.Append("JOINDATE = ").Append(toSqlNumber(dataRow["JOINDATE"])).Append(",");
            }
            else
            {
                insert.Append("JOINDATE = null,");
            }
            // The two state columns are always quoted, so an empty or DBNull cell is stored as ''
            // here, not as null.
            insert.Append("CORPSSSTATE = '").Append(dataRow["CORPSSSTATE"].ToString().Replace("'", "''")).Append("',");
            insert.Append("CHGSSSTATE = '").Append(dataRow["CHGSSSTATE"].ToString().Replace("'", "''")).Append("',");
            if (!string.IsNullOrEmpty(dataRow["OPERATOR"].ToString()))
            {
                insert.Append("OPERATOR = ").Append(toSqlNumber(dataRow["OPERATOR"])).Append(",");
            }
            else
            {
                insert.Append("OPERATOR = null,");
            }
            if (!string.IsNullOrEmpty(dataRow["OPDATE"].ToString()))
            {
                // OPDATE is the last SET item and carries no comma; the null branch ends in a
                // space instead, and the WHERE clause follows either branch.
                insert.Append("OPDATE = ").Append(toSqlNumber(dataRow["OPDATE"]));
            }
            else
            {
                insert.Append("OPDATE = null ");
            }
            insert.Append(" WHERE ");
            // The row is located by CORPSN and SSTYPE together. CORPSN goes through toSqlNumber
            // without an emptiness check, so a DBNull key throws InvalidCastException and an empty
            // string throws FormatException before any SQL is returned.
            insert.Append(" CORPSN  = ").Append(toSqlNumber(dataRow["CORPSN"]));
            insert.Append(" AND ");
            insert.Append(" SSTYPE = '").Append(dataRow["SSTYPE"].ToString().Replace("'", "''")).Append("'");
            return insert.ToString();
        }
        /// <summary>
        /// 保存不在库中的部门信息
        /// </summary>
        private string makeDepartmentInsertSentence(DataRow dataRow)
        {
            // Eight columns are always listed and each test below appends exactly one value, the
            // last one closing the parenthesis, so value and column counts always agree; empty or
            // DBNull cells become null, numeric cells are unquoted and text cells are quoted.
            StringBuilder insert = new StringBuilder();
            insert.Append("INSERT INTO M_DEPARTMENT (");
            insert.Append("ID,");
            insert.Append("CORP_BELONG,");
            insert.Append("DEPT_BELONG,");
            insert.Append("CUSTOM_ID,");
            insert.Append("NAME,");
            insert.Append("DEPT_TYPE,");
            insert.Append("DEPT_KIND,");
            insert.Append("STATUS");
            insert.Append(") VALUES (");
            if (dataRow["ID"] != null && !dataRow["ID"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["ID"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["CORP_BELONG"] != null && !dataRow["CORP_BELONG"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["CORP_BELONG"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["DEPT_BELONG"] != null && !dataRow["DEPT_BELONG"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["DEPT_BELONG"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["CUSTOM_ID"] != null && !dataRow["CUSTOM_ID"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["CUSTOM_ID"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["NAME"] != null && !dataRow["NAME"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["NAME"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["DEPT_TYPE"] != null && !dataRow["DEPT_TYPE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["DEPT_TYPE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["DEPT_KIND"] != null && !dataRow["DEPT_KIND"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["DEPT_KIND"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["STATUS"] != null && !dataRow["STATUS"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["STATUS"])).Append(")");
            }
            else
            {
                insert.Append("null)");
            }
            
            return insert.ToString();
        }

        /// <summary>
        /// 保存部门信息
        /// </summary>
        private string makeDepartmentUpdateSentence(DataRow dataRow)
        {
            // Every column except ID is rewritten; ID is used only in the WHERE clause. CUSTOM_ID,
            // NAME and DEPT_TYPE are always quoted, so empty cells store '' for them, while the
            // numeric columns get null.
            StringBuilder update = new StringBuilder();
            update.Append("UPDATE M_DEPARTMENT SET ");
            if (!string.IsNullOrEmpty(dataRow["CORP_BELONG"].ToString()))
            {
                update.Append("CORP_BELONG = ").Append(toSqlNumber(dataRow["CORP_BELONG"])).Append(",");
            }
            else
            {
                // The null branches end in a comma and a space while the value branches end in a
                // bare comma; this only changes spacing in the resulting SQL.
                update.Append("CORP_BELONG = null, ");
            }
            if (!string.IsNullOrEmpty(dataRow["DEPT_BELONG"].ToString()))
            {
                update.Append("DEPT_BELONG = ").Append(toSqlNumber(dataRow["DEPT_BELONG"])).Append(",");
            }
            else
            {
                update.Append("DEPT_BELONG = null, ");
            }
            update.Append("CUSTOM_ID = '").Append(dataRow["CUSTOM_ID"].ToString().Replace("'", "''")).Append("',");
            update.Append("NAME = '").Append(dataRow["NAME"].ToString().Replace("'", "''")).Append("',");
            update.Append("DEPT_TYPE = '").Append(dataRow["DEPT_TYPE"].ToString().Replace("'", "''")).Append("',");
            if (!string.IsNullOrEmpty(dataRow["DEPT_KIND"].ToString()))
            {
                update.Append("DEPT_KIND = ").Append(toSqlNumber(dataRow["DEPT_KIND"])).Append(",");
            }
            else
            {
                update.Append("DEPT_KIND = null, ");
            }

            if (!string.IsNullOrEmpty(dataRow["STATUS"].ToString()))
            {
                update.Append("STATUS = ").Append(toSqlNumber(dataRow["STATUS"]));
            }
            else
            {
                update.Append("STATUS = null ");
            }
            update.Append(" WHERE ");
            // ID goes through toSqlNumber without an emptiness check, so an empty or DBNull ID
            // throws before any statement is returned.
            update.Append(" ID  = ").Append(toSqlNumber(dataRow["ID"]));
            return update.ToString();
        }
        /// <summary>
        /// Builds an INSERT of fourteen columns when both optional ones are present and twelve when
        /// neither is: APPROVEFLAG and EXP_STATUS are listed only when their cells are non-empty,
        /// and the value section repeats the same tests, so an empty cell drops both the column
        /// name and its value and this statement does not set that column.
        /// </summary>
        private string makeCorpChgRecordInsertSentence(DataRow dataRow)
        { // 保存不在库中的单位变更记录信息
            StringBuilder insert = new StringBuilder();
            insert.Append("INSERT INTO M_CORPCHGRECORD (");
            insert.Append("CORPCHGSN,");
            insert.Append("CORPSN,");
            insert.Append("CHGDATE,");
            insert.Append("CORPCHGTYPE,");
            insert.Append("CHGREASON,");
            insert.Append("OPERATOR,");
            insert.Append("OPDATE,");

            // This test must stay identical to the one in the value section; if the two disagree,
            // the column and value counts differ and the statement fails.
            if (dataRow["APPROVEFLAG"] != null && !dataRow["APPROVEFLAG"].ToString().Trim().Equals(""))
            { insert.Append("APPROVEFLAG,"); }
            insert.Append("APPROVER,");
            insert.Append("APPROVEDATE,");
            insert.Append("APPROVEIDEA,");
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            { insert.Append("EXP_STATUS,"); }
            insert.Append("EXP_BATCH_NO,");
            insert.Append("EXP_DATE");
            insert.Append(") VALUES (");
            if (dataRow["CORPCHGSN"] != null && !dataRow["CORPCHGSN"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["CORPCHGSN"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["CORPSN"] != null && !dataRow["CORPSN"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["CORPSN"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["CHGDATE"] != null && !dataRow["CHGDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["CHGDATE"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["CORPCHGTYPE"] != null && !dataRow["CORPCHGTYPE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["CORPCHGTYPE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["CHGREASON"] != null && !dataRow["CHGREASON"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["CHGREASON"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["OPERATOR"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["OPDATE"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            // No else branch here: when APPROVEFLAG is empty, neither a value nor a null
            // placeholder is written, matching its omission from the column list.
            if (dataRow["APPROVEFLAG"] != null && !dataRow["APPROVEFLAG"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["APPROVEFLAG"])).Append(",");
            }
            if (dataRow["APPROVER"] != null && !dataRow["APPROVER"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["APPROVER"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["APPROVEDATE"] != null && !dataRow["APPROVEDATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["APPROVEDATE"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            if (dataRow["APPROVEIDEA"] != null && !dataRow["APPROVEIDEA"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["APPROVEIDEA"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }

            // Same pairing as APPROVEFLAG: the value is written only when the EXP_STATUS column
            // was listed above.
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["EXP_STATUS"])).Append(",");
            }
            if (dataRow["EXP_BATCH_NO"] != null && !dataRow["EXP_BATCH_NO"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["EXP_BATCH_NO"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }

            // EXP_DATE is always the last column, so both branches close the value list.
            if (dataRow["EXP_DATE"] != null && !dataRow["EXP_DATE"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["EXP_DATE"])).Append(")");
            }
            else
            {
                insert.Append("null)");
            }
            return insert.ToString();
        }

        /// <summary>
        /// Seven columns, each filled by one test below; CORPCHGSN is numeric and the other six are
        /// quoted text. Empty, DBNull or whitespace-only cells are stored as null, so a change from
        /// or to a blank value is recorded as null rather than as spaces.
        /// </summary>
        private string makeCorpChgDetailInsertSentence(DataRow dataRow)
        {
            StringBuilder insert = new StringBuilder();
            insert.Append("INSERT INTO M_CORPCHGDETAIL (");
            insert.Append("CORPCHGSN,");
            insert.Append("TABLENAME,");
            insert.Append("FIELDNAME,");
            insert.Append("OLDVALUE,");
            insert.Append("OLDDISPLAYVALUE,");
            insert.Append("NEWVALUE,");
            insert.Append("NEWDISPLAYVALUE");
            insert.Append(") VALUES (");

            if (dataRow["CORPCHGSN"] != null && !dataRow["CORPCHGSN"].ToString().Trim().Equals(""))
            {
                insert.Append(toSqlNumber(dataRow["CORPCHGSN"])).Append(",");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["TABLENAME"] != null && !dataRow["TABLENAME"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["TABLENAME"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["FIELDNAME"] != null && !dataRow["FIELDNAME"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["FIELDNAME"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["OLDVALUE"] != null && !dataRow["OLDVALUE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["OLDVALUE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["OLDDISPLAYVALUE"] != null && !dataRow["OLDDISPLAYVALUE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["OLDDISPLAYVALUE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["NEWVALUE"] != null && !dataRow["NEWVALUE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["NEWVALUE"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insert.Append("null,");
            }
            if (dataRow["NEWDISPLAYVALUE"] != null && !dataRow["NEWDISPLAYVALUE"].ToString().Trim().Equals(""))
            {
                insert.Append("'").Append(dataRow["NEWDISPLAYVALUE"].ToString().Replace("'", "''")).Append("')");
            }
            else
            {
                insert.Append("null)");
            }
            return insert.ToString();
        }

         /// <summary>
        /// 保存不在库中的人员社会保险信息
        /// </summary>
        private string makePSNSSInfoInsertSentence(string PsnSN, string strSSType, bool bSSState, string strOperator, string strOpDate)
        {
            // Follows the same pattern as the argument-based M_CORPSSINFO builder: JOINDATE takes
            // the first six characters of strOpDate, INPUTOPDATE the first eight and OPDATE the
            // whole string, so strOpDate must be at least eight characters long; PSNSSSTATE and
            // INPUTSSSTATE both receive '1' or '0' from bSSState.
            StringBuilder insert = new StringBuilder();
            insert.Append("INSERT INTO M_PSNSSINFO (");
            insert.Append("PSNSN,");
            insert.Append("SSTYPE,");
            insert.Append("JOINDATE,");
            insert.Append("PSNSSSTATE,");
            insert.Append("INPUTSSSTATE,");
            insert.Append("INPUTOPDATE,");
            insert.Append("OPERATOR,");
            insert.Append("OPDATE");
            insert.Append(") VALUES (");
            insert.Append(toSqlNumber(PsnSN)).Append(",");
            insert.Append("'").Append(strSSType == null ? null : strSSType.Replace("'", "''")).Append("',");
            insert.Append(toSqlNumber(strOpDate.Substring(0, 6))).Append(",");
            if (bSSState)
            {
                insert.Append("'1',");
                insert.Append("'1',");
            }
            else
            {
                insert.Append("'0',");
                insert.Append("'0',");
            }
            insert.Append(toSqlNumber(strOpDate.Substring(0, 8))).Append(",");
            insert.Append(toSqlNumber(strOperator)).Append(",");
            insert.Append(toSqlNumber(strOpDate)).Append(")");
            return insert.ToString();
        }

        /// <summary>
        /// 更新现有为音人员社会保险信息
        /// </summary>
        private string makePSNSSInfoInsertSentence(string PsnSN, string strSSType, bool bSSState)
        {
            // This three-argument overload shares its name with the insert builder above but
            // produces an UPDATE that sets both state columns of the rows for one person and one
            // insurance type; other columns, including OPERATOR and OPDATE, are left as they are.
            StringBuilder insert = new StringBuilder();
            insert.Append("UPDATE M_PSNSSINFO ");
            if (bSSState)
            {
                insert.Append(" SET PSNSSSTATE = '1', INPUTSSSTATE = '1' ");
            }
            else
            {
                insert.Append(" SET PSNSSSTATE = '0', INPUTSSSTATE = '0' ");
            }
            // A null strSSType yields SSTYPE = '', so only rows with an empty type would match;
            // PsnSN must parse as a number.
            insert.Append(" WHERE SSTYPE = '").Append(strSSType == null ? null : strSSType.Replace("'", "''")).Append("' AND PSNSN = ").Append(toSqlNumber(PsnSN));
            return insert.ToString();
        }

        /// <summary>
        /// 将数值转换为SQL数字文本
        /// </summary>
        private static string toSqlNumber(object value)
        {
            // Convert.ToDecimal reads strings with the invariant culture, so "1.5" always uses a
            // dot as decimal separator, and the value is printed back the same way whatever the
            // server locale; "007" becomes "7", a null argument becomes "0", and DBNull or
            // non-numeric text throws.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 判断指定单位下是否存在参保人.<br/>
        /// 险种包括 01,02,03,04
        /// </summary>
        /// <param name="CorpSN"></param>
        /// <param name="SSType"></param>
        /// <returns></returns>
        public bool HavePersonBySSType(string CorpSN, string SSType)
        {
            // Joins person insurance rows to M_PERSON_COMMON on PSNSN and keeps those with
            // PSNSSSTATE '1', the given SSTYPE and a DEPT_ID equal to CorpSN, so a person without
            // a M_PERSON_COMMON row is not counted.
            StringBuilder psnQuery = new StringBuilder();
            psnQuery.Append("SELECT M_PSNSSINFO.PSNSN ");
            psnQuery.Append("FROM M_PSNSSINFO,M_PERSON_COMMON ");
            psnQuery.Append("WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
            psnQuery.Append("AND PSNSSSTATE = '1'");
            psnQuery.Append("AND SSTYPE = '").Append(SSType == null ? null : SSType.Replace("'", "''")).Append("' ");
            // CorpSN must parse as a number, and it is compared with DEPT_ID rather than with a
            // CORPSN column.
            psnQuery.Append("AND DEPT_ID = ").Append(toSqlNumber(CorpSN));
            DataSet ds = db.GetDataSet(psnQuery.ToString());
            // Only the row count of the first returned table matters: any matching person gives
            // true, none gives false.
            return ds.Tables[0].Rows.Count > 0;
        }
    }
}
