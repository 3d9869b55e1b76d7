/*
 * Reads and writes a fee and personnel-change database through OleDbHelper, and serves it behind
 * IDataExchangeService. Import methods replace data and then insert each DataTable row. The fee
 * tables are handled by unit and month, using literal SQL built with SqlText and SqlNumber. The
 * hospital table is emptied whole and refilled with positional OleDb parameters inside a
 * transaction. Query methods add a WHERE condition for each filter that is filled in and return a
 * DataSet, and export methods move EXP_STATUS from 0 to 1 with a date and batch number inside a
 * transaction. No instance state is kept between calls.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.IService;
using System;
using System.Globalization;
using System.Text;
using System.Data.OleDb;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// 数据交换服务
    /// </summary>
    public class DataExchangeService : MarshalByRefObject, IDataExchangeService
    {
        /// <summary>
        /// Parameterless and stateless. As a MarshalByRefObject, the service can be reached across
        /// application-domain or remoting boundaries by reference.
        /// </summary>
        public DataExchangeService()
        {

        }

        /// <summary>
        /// 转为SQL字符串常量的内容
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles every single quote so the text can sit between the quotes the callers add
            // around it. For example, a'b becomes a''b. The invariant culture formats numbers and
            // dates the same way on every machine before quoting.
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }

        /// <summary>
        /// 转为SQL数值常量，非数值时为NULL
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal number;
            // NumberStyles.Number accepts surrounding spaces, a sign, thousands separators and a
            // decimal point. For example, " 1,234.50 " parses to 1234.50, and because decimal
            // keeps its scale it is written back as 1234.50.
            if (decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Anything that fails to parse, such as DBNull, null or the text abc, becomes the
            // unquoted keyword NULL, so callers append this result without quotes.
            return "NULL";
        }

        /// <summary>
        /// 导入退休人员缴费情况表
        /// </summary>
        public void ImportPersonFee(DataTable dt, string ssn, string accountMonth)
        {
            List<string> listSql = new List<string>();
            // Returning before the delete is built means a missing or empty table leaves the
            // stored rows for that unit and month untouched.
            if (dt == null || dt.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            // The delete is placed first in the list so it comes ahead of the inserts. It is keyed
            // by the ssn and accountMonth arguments, while each insert takes SSN and ACCOUNTMONTH
            // from its own row, so callers must pass the values the rows carry.
            sb.Append("DELETE FROM M_XDW_JFQK WHERE SSN = '").Append(SqlText(ssn));
            sb.Append("' AND ACCOUNTMONTH = ").Append(SqlNumber(accountMonth));
            listSql.Add(sb.ToString());
            foreach (DataRow dr in dt.Rows)
            {
                // One builder is reused for every statement, which is possible because each
                // finished statement has already been copied out by ToString.
                sb.Remove(0, sb.Length);
                sb.Append("INSERT INTO M_XDW_JFQK (");
                sb.Append("SSN,");
                sb.Append("IDCARD,");
                sb.Append("NAME,");
                sb.Append("ACCOUNTMONTH,");
                sb.Append("FEEMONTH,");
                sb.Append("FEEKIND,");
                sb.Append("FEEPSNTYPE,");
                sb.Append("MEDPSNTYPE,");
                sb.Append("FEEMETHOD,");
                sb.Append("STATUS,");
                sb.Append("BASE_PART,");
                sb.Append("VAST_PART");
                sb.Append(") VALUES (");
                // Values follow the column list above, in the same order. Text columns are quoted
                // through SqlText, while the two month columns and the two amount columns go
                // through SqlNumber without quotes.
                sb.Append("'").Append(SqlText(dr["SSN"])).Append("',");
                sb.Append("'").Append(SqlText(dr["IDCARD"])).Append("',");
                sb.Append("'").Append(SqlText(dr["NAME"])).Append("',");
                sb.Append("").Append(SqlNumber(dr["ACCOUNTMONTH"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["FEEMONTH"])).Append(",");
                sb.Append("'").Append(SqlText(dr["FEEKIND"])).Append("',");
                sb.Append("'").Append(SqlText(dr["FEEPSNTYPE"])).Append("',");
                sb.Append("'").Append(SqlText(dr["MEDPSNTYPE"])).Append("',");
                sb.Append("'").Append(SqlText(dr["FEEMETHOD"])).Append("',");
                sb.Append("'").Append(SqlText(dr["STATUS"])).Append("',");
                sb.Append("").Append(SqlNumber(dr["BASE_PART"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["VAST_PART"])).Append("");
                sb.Append(")");
                listSql.Add(sb.ToString());
            }
            // The delete and all inserts go to the helper together as one array, in list order.
            OleDbHelper.ExecuteUpdate(listSql.ToArray());
        }
        /// <summary>
        /// 获得些人的某一笔数据
        /// </summary>
        /// <param name="type">
        /// PsnFee:退休人员缴费情况表数据
        /// UnsuccessFromBankAndPostOffice:银行、邮局划拨未成功数据
        /// </param>
        public int GetCount(string type, string ssn, string accountMonth)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT COUNT(*) FROM ");
            // type is compared case-sensitively with the two names listed in the summary to choose
            // the table.
            if (type.Equals("PsnFee"))
            {
                sb.Append("M_XDW_JFQK ");
            }
            else if (type.Equals("UnsuccessFromBankAndPostOffice"))
            {
                sb.Append("M_XDW_YH_YJ_HP_WCG ");
            }
            sb.Append("WHERE SSN = '").Append(SqlText(ssn));
            sb.Append("' AND ACCOUNTMONTH = ").Append(SqlNumber(accountMonth));
            object value = OleDbHelper.GetOneValue(sb.ToString());
            // A null from the helper is reported as -1, which callers can tell apart from a real
            // count of 0.
            if (value != null)
            {
                return Convert.ToInt32(value);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 导入基础数据医院类别
        /// </summary>
        public bool ImportAppointedHospital(DataTable dtHospital, out string ErrMsg)
        {
            ErrMsg = "";
            // The delete and all inserts share one transaction, so a failing insert rolls back the
            // delete too and the old rows come back. Open and BeginTransaction sit outside the
            // try, so their exceptions reach the caller instead of ErrMsg.
            using (OleDbConnection connection = OleDbHelper.CreateConnection())
            {
                connection.Open();
                OleDbTransaction tran = connection.BeginTransaction();
                //清空数据
                string deleteSql = "DELETE FROM VIEW_AREA";
                //插入数据
                string insertSql = "INSERT INTO VIEW_AREA(MI_CODE,NAME,SHORT_NAME,HOS_TYPE,HOS_LEVEL,AREA,ADDR,MANAGE_CLASS,INPUT_METHOD,STATUS,HOS_CLASS) VALUES (?,?,?,?,?,?,?,?,?,?,?)";
                try
                {
                    // The whole table is emptied; there is no filter, so the incoming rows become
                    // its complete contents.
                    OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, deleteSql, (OleDbParameter[])null);
                    // One parameter array is reused for every row. OleDb binds parameters by
                    // position to the ? markers, so this order and the j order below must both
                    // match the column list in insertSql.
                    OleDbParameter[] parameterValues = new OleDbParameter[] { new OleDbParameter("@MI_CODE", OleDbType.Char), new OleDbParameter("@NAME", OleDbType.Char), new OleDbParameter("@SHORT_NAME", OleDbType.Char), new OleDbParameter("@HOS_TYPE", OleDbType.Char), new OleDbParameter("@HOS_LEVEL", OleDbType.Char), new OleDbParameter("@AREA", OleDbType.Char), new OleDbParameter("@ADDR", OleDbType.Char), new OleDbParameter("@MANAGE_CLASS", OleDbType.Char), new OleDbParameter("@INPUT_METHOD", OleDbType.Char), new OleDbParameter("@STATUS", OleDbType.Integer), new OleDbParameter("@HOS_CLASS", OleDbType.Char) };
                    for (int i = 0; i < dtHospital.Rows.Count; i++)
                    {
                        // j restarts at 0 for every row, and each cell is trimmed of surrounding
                        // spaces before it is bound.
                        int j = 0;
                        parameterValues[j++].Value = dtHospital.Rows[i]["MI_CODE"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["NAME"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["SHORT_NAME"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["HOS_TYPE"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["HOS_LEVEL"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["AREA"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["ADDR"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["MANAGE_CLASS"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["INPUT_METHOD"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["STATUS"].ToString().Trim();
                        parameterValues[j++].Value = dtHospital.Rows[i]["HOS_CLASS"].ToString().Trim();
                        OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, insertSql, parameterValues);
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    // Any failure, including a null table, is caught here. Its message goes back
                    // through ErrMsg and the method returns false instead of throwing; on success
                    // ErrMsg is empty.
                    ErrMsg = e.Message;
                    tran.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// 导入银行、邮局划拨未成功数据
        /// </summary>
        public void ImportUnsuccessFromBankAndPostOffice(DataTable dt, string ssn, string accountMonth)
        {
            List<string> listSql = new List<string>();
            // As in ImportPersonFee, a missing or empty table returns before anything is deleted.
            if (dt == null || dt.Rows.Count == 0) return;
            // 先删除该单位这个账号的数据，然后插入数据。
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM M_XDW_YH_YJ_HP_WCG WHERE SSN = '").Append(SqlText(ssn));
            // The filter column here is ACCOUNT_MONTH, the same column the inserted rows fill.
            sb.Append("' AND ACCOUNT_MONTH = ").Append(SqlNumber(accountMonth));
            listSql.Add(sb.ToString());
            // Each row becomes one literal INSERT with 20 values in the column order above.
            // ACCOUNT_MONTH, GEN_MONTH and the six amount columns go through SqlNumber; the other
            // twelve are quoted through SqlText.
            foreach (DataRow dr in dt.Rows)
            {
                sb.Remove(0, sb.Length);
                sb.Append("INSERT INTO M_XDW_YH_YJ_HP_WCG (");
                sb.Append("ACCOUNT_MONTH,");
                sb.Append("FEE_AREA,");
                sb.Append("GEN_MONTH,");
                sb.Append("SSN,");
                sb.Append("CORP_NAME,");
                sb.Append("IDCARD,");
                sb.Append("PSN_NAME,");
                sb.Append("FEE_KIND,");
                sb.Append("FEE_METHOD,");
                sb.Append("BASE_DUE,");
                sb.Append("VAST_DUE,");
                sb.Append("BASE_ADD,");
                sb.Append("VAST_ADD,");
                sb.Append("BASE_REF,");
                sb.Append("VAST_REF,");
                sb.Append("STATUS,");
                sb.Append("REASON,");
                sb.Append("ADDRESS,");
                sb.Append("ZIP_CODE,");
                sb.Append("TEL");
                sb.Append(") VALUES (");
                sb.Append("").Append(SqlNumber(dr["ACCOUNT_MONTH"])).Append(",");
                sb.Append("'").Append(SqlText(dr["FEE_AREA"])).Append("',");
                sb.Append("").Append(SqlNumber(dr["GEN_MONTH"])).Append(",");
                sb.Append("'").Append(SqlText(dr["SSN"])).Append("',");
                sb.Append("'").Append(SqlText(dr["CORP_NAME"])).Append("',");
                sb.Append("'").Append(SqlText(dr["IDCARD"])).Append("',");
                sb.Append("'").Append(SqlText(dr["PSN_NAME"])).Append("',");
                sb.Append("'").Append(SqlText(dr["FEE_KIND"])).Append("',");
                sb.Append("'").Append(SqlText(dr["FEE_METHOD"])).Append("',");
                sb.Append("").Append(SqlNumber(dr["BASE_DUE"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["VAST_DUE"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["BASE_ADD"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["VAST_ADD"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["BASE_REF"])).Append(",");
                sb.Append("").Append(SqlNumber(dr["VAST_REF"])).Append(",");
                sb.Append("'").Append(SqlText(dr["STATUS"])).Append("',");
                sb.Append("'").Append(SqlText(dr["REASON"])).Append("',");
                sb.Append("'").Append(SqlText(dr["ADDRESS"])).Append("',");
                sb.Append("'").Append(SqlText(dr["ZIP_CODE"])).Append("',");
                sb.Append("'").Append(SqlText(dr["TEL"])).Append("'");
                sb.Append(")");
                listSql.Add(sb.ToString());
            }
            // The delete comes first in the array, followed by one insert per row.
            OleDbHelper.ExecuteUpdate(listSql.ToArray());
        }

        /// <summary>
        /// 获得银行、邮局划拨未成功数据
        /// </summary>
        public DataSet GetUnsuccessFromBankAndPostOffice(string idCard, string name, string timeBegin, string timeEnd)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM M_XDW_YH_YJ_HP_WCG ");
            // The always-true (1=1) lets every optional filter below begin with and.
            sb.Append("where (1=1) ");
            {
                // A null or empty argument drops its filter, so with all four empty the whole
                // table is returned.
                if (!string.IsNullOrEmpty(idCard))
                {
                    sb.Append(" and  M_XDW_YH_YJ_HP_WCG.IDCARD = '").Append(SqlText(idCard)).Append("'");
                }
                if (!string.IsNullOrEmpty(name))
                {
                    // The name is matched as a substring anywhere in PSN_NAME.
                    sb.Append(" and  M_XDW_YH_YJ_HP_WCG.PSN_NAME like '%").Append(SqlText(name)).Append("%'");
                }
                if (!string.IsNullOrEmpty(timeBegin))
                {
                    // Both month bounds are inclusive and either may be given alone. A bound that
                    // is not numeric becomes NULL, and a comparison with NULL matches no rows.
                    sb.Append(" and M_XDW_YH_YJ_HP_WCG.ACCOUNT_MONTH >= ").Append(SqlNumber(timeBegin));
                }
                if (!string.IsNullOrEmpty(timeEnd))
                {
                    sb.Append(" and M_XDW_YH_YJ_HP_WCG.ACCOUNT_MONTH <= ").Append(SqlNumber(timeEnd));
                }
            }
            // Rows are sorted so that each person's records are grouped by account month and then
            // by generation month.
            sb.Append("  ORDER BY M_XDW_YH_YJ_HP_WCG.IDCARD, ");
            sb.Append("M_XDW_YH_YJ_HP_WCG.ACCOUNT_MONTH, M_XDW_YH_YJ_HP_WCG.GEN_MONTH");
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 获得退休人员缴费情况表数据
        /// </summary>
        public DataSet GetPersonFee(DataTable dt)
        {
            // FEEAMNT is computed in the query as BASE_PART plus VAST_PART for each row.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT M_XDW_JFQK.IDCARD, M_XDW_JFQK.NAME, M_XDW_JFQK.ACCOUNTMONTH, M_XDW_JFQK.FEEMONTH, ");
            sb.Append("M_XDW_JFQK.FEEKIND, D_FEEPSNTYPE.NAME AS FEEPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE, ");
            sb.Append("M_XDW_JFQK.FEEMETHOD, M_XDW_JFQK.STATUS, M_XDW_JFQK.BASE_PART, M_XDW_JFQK.VAST_PART, (M_XDW_JFQK.BASE_PART + M_XDW_JFQK.VAST_PART)  AS FEEAMNT ");
            // LEFT JOIN keeps fee rows whose type codes have no match in the two lookup tables;
            // the FEEPSNTYPE and MEDPSNTYPE names then come back empty.
            sb.Append("FROM (M_XDW_JFQK LEFT JOIN D_FEEPSNTYPE ON M_XDW_JFQK.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
            sb.Append("LEFT JOIN D_MEDPSNTYPE ON M_XDW_JFQK.MEDPSNTYPE = D_MEDPSNTYPE.CODE ");
            sb.Append(" where (1=1)");
            // Only the first row serves as criteria. The table must have at least one row and all
            // eight columns read below, or the DataRow indexer throws.
            DataRow dr = dt.Rows[0];
            {
                // A filter applies only when its cell is neither DBNull nor blank after trimming;
                // for example, a NAME of spaces adds no condition.
                if (dr["IDCARD"] != System.DBNull.Value && !Convert.ToString(dr["IDCARD"]).Trim().Equals(""))
                {
                    sb.Append(" and  M_XDW_JFQK.IDCARD = '").Append(SqlText(dr["IDCARD"])).Append("'");
                }
                if (dr["NAME"] != System.DBNull.Value && !Convert.ToString(dr["NAME"]).Trim().Equals(""))
                {
                    sb.Append(" and  M_XDW_JFQK.NAME like '%").Append(SqlText(dr["NAME"])).Append("%'");
                }
                if (dr["ACCOUNTMONTH"] != System.DBNull.Value && !Convert.ToString(dr["ACCOUNTMONTH"]).Trim().Equals(""))
                {
                    sb.Append(" and   M_XDW_JFQK.ACCOUNTMONTH = ").Append(SqlNumber(dr["ACCOUNTMONTH"])).Append("");
                }
                if (dr["FEEKIND"] != System.DBNull.Value && !Convert.ToString(dr["FEEKIND"]).Trim().Equals(""))
                {
                    sb.Append(" and  M_XDW_JFQK.FEEKIND = '").Append(SqlText(dr["FEEKIND"])).Append("'");
                }
                if (dr["FEEMETHOD"] != System.DBNull.Value && !Convert.ToString(dr["FEEMETHOD"]).Trim().Equals(""))
                {
                    sb.Append(" and M_XDW_JFQK.FEEMETHOD = '").Append(SqlText(dr["FEEMETHOD"])).Append("'");
                }
                if (dr["STATUS"] != System.DBNull.Value && !Convert.ToString(dr["STATUS"]).Trim().Equals(""))
                {
                    sb.Append(" and  M_XDW_JFQK.STATUS = '").Append(SqlText(dr["STATUS"])).Append("'");
                }
                // FEEMONTH and FEEMONTH_END form an inclusive range on the fee month, and either
                // end may be given alone.
                if (dr["FEEMONTH"] != System.DBNull.Value && !Convert.ToString(dr["FEEMONTH"]).Trim().Equals(""))
                {
                    sb.Append(" and  M_XDW_JFQK.FEEMONTH >= ").Append(SqlNumber(dr["FEEMONTH"])).Append("");
                }
                if (dr["FEEMONTH_END"] != System.DBNull.Value && !Convert.ToString(dr["FEEMONTH_END"]).Trim().Equals(""))
                {
                    sb.Append(" and   M_XDW_JFQK.FEEMONTH <= ").Append(SqlNumber(dr["FEEMONTH_END"])).Append("");
                }
            }
            sb.Append(" ORDER BY M_XDW_JFQK.IDCARD, ");
            sb.Append("M_XDW_JFQK.ACCOUNTMONTH, M_XDW_JFQK.FEEMONTH, ");
            sb.Append("M_XDW_JFQK.FEEKIND");
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        #region 人员的变更信息
        /// <summary>
        /// 转出变更信息
        /// </summary>
        public DataSet PSNChgInfo(string corpsn, int type, string beginTime, string endTime)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT");
            sb.Append(" M_PERSON.NAME AS PSNNAME, M_PERSON.IDCARD , M_PERSON.PSNSN,M_PSNCHGRECORD.PSNCHGSN,M_CORPORATION.SSN,");
            sb.Append(" M_FIELDCANBECHANGED.FIELDDISPLAYNAME , M_PSNCHGDETAIL.OLDDISPLAYVALUE , M_PSNCHGDETAIL.NEWDISPLAYVALUE,");
            sb.Append(" M_PSNCHGDETAIL.TABLENAME,M_PSNCHGDETAIL.FIELDNAME,M_PSNCHGDETAIL.OLDVALUE,M_PSNCHGDETAIL.NEWVALUE,M_CORPORATION.NAME AS CORP_NAME");
            sb.Append(" FROM M_PERSON, M_CORPORATION, M_PSNCHGRECORD,M_PSNCHGDETAIL,M_FIELDCANBECHANGED,");
            // This derived table finds, for each person and changed field, the highest PSNCHGSN
            // among its details. Joining on MAXPSNCHGSN therefore keeps only the latest change of
            // every field per person.
            sb.Append("(SELECT M_PSNCHGRECORD.PSNSN,M_PSNCHGDETAIL.FIELDNAME,MAX(M_PSNCHGRECORD.PSNCHGSN) AS MAXPSNCHGSN ");
            sb.Append("FROM M_PSNCHGDETAIL,M_PSNCHGRECORD  WHERE M_PSNCHGDETAIL.PSNCHGSN=M_PSNCHGRECORD.PSNCHGSN GROUP BY M_PSNCHGRECORD.PSNSN,M_PSNCHGDETAIL.FIELDNAME) AS TempTable");
            sb.Append(" WHERE M_PERSON.CORPSN=M_CORPORATION.CORPSN");
            sb.Append(" AND M_PERSON.PSNSN=M_PSNCHGRECORD.PSNSN");
            sb.Append(" AND M_PSNCHGDETAIL.PSNCHGSN=M_PSNCHGRECORD.PSNCHGSN");
            sb.Append(" AND M_FIELDCANBECHANGED.FIELDNAME=M_PSNCHGDETAIL.FIELDNAME");
            sb.Append(" AND TempTable.FIELDNAME = M_PSNCHGDETAIL.FIELDNAME");
            sb.Append(" AND TempTable.MAXPSNCHGSN = M_PSNCHGRECORD.PSNCHGSN");
            sb.Append(" AND TempTable.PSNSN = M_PSNCHGRECORD.PSNSN");
            // Only level-1 fields of M_PERSON in records of change type C are returned.
            sb.Append(" AND M_FIELDCANBECHANGED.TABLENAME='M_PERSON'");
            sb.Append(" AND M_PSNCHGRECORD.CHGTYPE='C'");
            sb.Append(" AND M_FIELDCANBECHANGED.FIELDLEVEL=1  ");

            // OleDb binds by position, so the parameter list below adds EXP_STATUS and CORPSN in
            // the order their markers appear in the text.
            sb.Append(" AND  M_PSNCHGRECORD.EXP_STATUS=@EXP_STATUS");
            sb.Append(" AND  M_PERSON.CORPSN=@CORPSN");
            // The date bounds are appended as literal numbers. Convert.ToDecimal throws
            // FormatException on non-numeric text, and nothing here catches it.
            if (beginTime != "")
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_DATE >= ");
                sb.Append(Convert.ToDecimal(beginTime));
            }
            if (endTime != "")
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_DATE <= ");
                sb.Append(Convert.ToDecimal(endTime));
            }
            sb.Append(" ORDER BY M_PERSON.IDCARD");
            List<OleDbParameter> para = new List<OleDbParameter>();
            // type is compared with EXP_STATUS, which the export methods in this class set from 0
            // to 1.
            para.Add(new OleDbParameter("@EXP_STATUS", Convert.ToDecimal(type)));
            // corpsn must be numeric text, or Convert.ToDecimal throws before the query runs.
            para.Add(new OleDbParameter("@CORPSN", Convert.ToDecimal(corpsn)));
            return OleDbHelper.ExecuteDataSet(sb.ToString(), para.ToArray());
        }
        #endregion


        #region 查询转出单位的变更信息根据人员SN
        /// <summary>
        /// 查询转出单位的变更信息根据人员SN
        /// </summary>
        public DataSet QueryDataExpPsnHospChangeDetail(string p_sPsnSN, string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT");
            sb.Append(" M_PSNCHGRECORD.PSNCHGSN, M_PSNCHGDETAIL.TABLENAME,");
            sb.Append(" M_PSNCHGDETAIL.FIELDNAME, M_FIELDCANBECHANGED.FIELDDISPLAYNAME,");
            sb.Append(" M_PSNCHGDETAIL.OLDVALUE, M_PSNCHGDETAIL.OLDDISPLAYVALUE,");
            sb.Append(" M_PSNCHGDETAIL.NEWVALUE, M_PSNCHGDETAIL.NEWDISPLAYVALUE");
            sb.Append(" FROM");
            sb.Append(" M_PSNCHGRECORD, M_PSNCHGDETAIL, M_FIELDCANBECHANGED");
            sb.Append(" WHERE");
            // The detail rows are joined to the field definitions on both the table name and the
            // field name, not the field name alone.
            sb.Append(" M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN");
            sb.Append(" AND M_PSNCHGDETAIL.TABLENAME = M_FIELDCANBECHANGED.TABLENAME");
            sb.Append(" AND M_PSNCHGDETAIL.FIELDNAME = M_FIELDCANBECHANGED.FIELDNAME");
            sb.Append(" AND M_PSNCHGRECORD.CHGTYPE = 'D' ");
            sb.Append(" AND M_FIELDCANBECHANGED.FIELDLEVEL = 1");
            sb.Append(" AND M_PSNCHGRECORD.PSNSN =@PSNSN");
            sb.Append(" AND M_PSNCHGRECORD.CORPSN =@CORPSN");
            // When p_bIsNew is false, records with EXP_STATUS 0 are returned; when it is true,
            // records with EXP_STATUS 1 are returned. Status 0 is also what the export methods
            // require before setting 1.
            if (!p_bIsNew)
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 0 ");
            }
            else
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 1 ");
            }
            if (p_sExpDateBegin != "")
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_DATE >=");
                sb.Append(Convert.ToDecimal(p_sExpDateBegin));
            }
            if (p_sExpDateEnd != "")
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_DATE <=");
                sb.Append(Convert.ToDecimal(p_sExpDateEnd));
            }
            // Sorting by change number first keeps all field details of one change record
            // together.
            sb.Append(" ORDER BY M_PSNCHGDETAIL.PSNCHGSN, M_PSNCHGDETAIL.TABLENAME, M_PSNCHGDETAIL.FIELDNAME");

            // The parameters are added in the order @PSNSN and then @CORPSN appear in the text, as
            // positional binding requires.
            List<OleDbParameter> para = new List<OleDbParameter>();
            para.Add(new OleDbParameter("@PSNSN", Convert.ToDecimal(p_sPsnSN)));
            para.Add(new OleDbParameter("@CORPSN", Convert.ToDecimal(p_sCorpSN)));

            return OleDbHelper.ExecuteDataSet(sb.ToString(), para.ToArray());
        }
        #endregion

        #region 转出变更信息
        /// <summary>
        /// 转文件时用于修改记录状态
        /// </summary>
        /// <param name="para">人员变更SN</param>
        /// <param name="sExp_Batch_No">批号</param>
        public bool PSNChgExport(List<string> para, string sExp_Batch_No)
        {
            // The method opens its own connection from the helper's connection string, so all
            // updates of the batch share one transaction.
            using (OleDbConnection connection = new OleDbConnection(OleDbHelper.ConnectionString))
            {
                //打开数据库连接
                connection.Open();
                OleDbTransaction tran = connection.BeginTransaction();
                try
                {
                    StringBuilder sbP = new StringBuilder();
                    sbP.Append(" update M_PSNCHGRECORD");
                    sbP.Append(" set EXP_STATUS=1,EXP_BATCH_NO=@EXPBATCHNO,EXP_DATE=@EXPDATE");
                    sbP.Append("  where PSNCHGSN =@PSNCHGSN");
                    // Builds a yyyyMMdd number from the current local date, padding month and day
                    // to two digits. For example, day 5 of month 3 adds 0305 after the four-digit
                    // year.
                    string sDateMonth = "";
                    sDateMonth = DateTime.Now.Year.ToString();
                    sDateMonth += DateTime.Now.Month < 10 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString();
                    sDateMonth += DateTime.Now.Day < 10 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString();
                    //明细表执行
                    for (int i = 0; i < para.Count; i++)
                    {
                        // A new parameter array is built for each element. Every element, and the
                        // batch number, must parse as a decimal; otherwise the exception rolls
                        // back the updates already made and the method returns false.
                        OleDbParameter[] parasP = new OleDbParameter[]{ 
                    	new OleDbParameter("@EXPBATCHNO",Convert.ToDecimal(sExp_Batch_No)),
                        new OleDbParameter("@EXPDATE",Convert.ToDecimal(sDateMonth)),
                        new OleDbParameter("@PSNCHGSN",Convert.ToDecimal(para[i]))
                    };
                        OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, sbP.ToString(), parasP);
                    }
                    // An empty list reaches the commit with no updates and still returns true.
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    // The exception itself is discarded, so callers only learn that the batch
                    // failed.
                    tran.Rollback();
                    return false;
                }
            }
        }
        #endregion

        #region 查询数据转出单位变更信息的审核单位根据单位SN
        /// <summary>
        /// 查询数据转出单位变更信息的审核单位根据单位SN
        /// </summary>
        public DataSet DataExpPsnHospChangeRecord(string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT");
            // DISTINCT collapses the several change records of one person into a single row.
            sb.Append(" DISTINCT M_PERSON.PSNSN, M_PERSON.IDCARD, M_PERSON.NAME AS PSNNAME,M_CORPORATION.SSN");
            sb.Append(" FROM");
            sb.Append(" M_PSNCHGRECORD, M_PERSON, M_DEPARTMENT, M_CORPORATION");
            sb.Append(" WHERE");
            sb.Append(" M_PSNCHGRECORD.PSNSN = M_PERSON.PSNSN");
            sb.Append(" AND M_PERSON.DEPT_ID = M_DEPARTMENT.ID");
            // The unit is reached through the person's department and its CORP_BELONG link,
            // besides the record's own CORPSN.
            sb.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN");
            sb.Append(" AND M_PSNCHGRECORD.CHGTYPE = 'D'");
            sb.Append(" AND M_PERSON.STATUS = '1'");
            // The same unit number is bound twice as @CORPSN1 and @CORPSN2, because positional
            // binding needs one value for each marker.
            sb.Append(" AND M_PSNCHGRECORD.CORPSN =@CORPSN1");
            sb.Append(" AND M_CORPORATION.CORPSN=@CORPSN2");
            // false selects records with EXP_STATUS 0 and true selects those with 1, as in
            // QueryDataExpPsnHospChangeDetail.
            if (!p_bIsNew)
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 0 ");
            }
            else
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 1 ");
            }
            // The date bounds are written as literals, and a non-numeric bound throws from
            // Convert.ToDecimal.
            if (p_sExpDateBegin != "")
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_DATE >= ");
                sb.Append(Convert.ToDecimal(p_sExpDateBegin));
            }
            if (p_sExpDateEnd != "")
            {
                sb.Append(" AND M_PSNCHGRECORD.EXP_DATE <= ");
                sb.Append(Convert.ToDecimal(p_sExpDateEnd));
            }
            //数据转出时只能转出变更字段的信息，而不是所有的变更记录
            sb.Append(" and exists (select 1 from M_PSNCHGDETAIL d where d.psnchgsn=M_PSNCHGRECORD.psnchgsn) ");
            sb.Append(" ORDER BY M_PERSON.IDCARD");

            List<OleDbParameter> para = new List<OleDbParameter>();
            para.Add(new OleDbParameter("@CORPSN1", Convert.ToDecimal(p_sCorpSN)));
            para.Add(new OleDbParameter("@CORPSN2", Convert.ToDecimal(p_sCorpSN)));
            return OleDbHelper.ExecuteDataSet(sb.ToString(), para.ToArray());
        }
        #endregion

        #region 单位人员变更信息的转出 0  更新变更记录表
        /// <summary>
        /// 转文件时用于修改单位变更信息状态
        /// </summary>
        /// <param name="now">日期</param>
        /// <param name="sExp_Batch_No">批次号</param>
        /// <param name="corpSN">单位sn</param>
        public bool ExportComChgInfo(string now, string sExp_Batch_No, string corpSN, DataSet dsExportCorp)
        {
            using (OleDbConnection connection = new OleDbConnection(OleDbHelper.ConnectionString))
            {
                //打开数据库连接
                connection.Open();
                //启动事物
                OleDbTransaction tran = connection.BeginTransaction();
                try
                {
                    StringBuilder sbG = new StringBuilder();
                   
                    // The unit row and its change records are marked with the same date and batch.
                    // Both updates only touch rows still at EXP_STATUS 0, so calling again for an
                    // already exported unit changes nothing.
                    sbG.Append(" update m_corporation set EXP_STATUS=1,EXP_DATE=").Append(SqlNumber(now));
                    sbG.Append(",EXP_BATCH_NO=").Append(SqlNumber(sExp_Batch_No));
                    // All three values go through SqlNumber. A non-numeric corpSN becomes NULL,
                    // which matches no row, and a non-numeric date or batch is stored as NULL.
                    sbG.Append(" where corpsn=").Append(SqlNumber(corpSN));
                    sbG.Append(" AND EXP_STATUS = 0");
                    // No parameters are passed because every value is already written into the SQL
                    // text.
                    OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, sbG.ToString(), (OleDbParameter[])null);

                    sbG.Remove(0, sbG.Length);
                    // Only change records with CORPCHGTYPE '1' and CHGREASON '1' are marked
                    // exported.
                    sbG.Append("UPDATE M_CORPCHGRECORD SET ");
                    sbG.Append("EXP_STATUS = 1, ");
                    sbG.Append(" EXP_DATE = ").Append(SqlNumber(now)).Append(", ");
                    sbG.Append("EXP_BATCH_NO = ").Append(SqlNumber(sExp_Batch_No));
                    sbG.Append(" WHERE CORPSN =").Append(SqlNumber(corpSN));
                    sbG.Append(" AND EXP_STATUS = 0 ");
                    sbG.Append(" AND CORPCHGTYPE = '1' ");
                    sbG.Append(" AND CHGREASON = '1'");
                    OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, sbG.ToString(), (OleDbParameter[])null);

                    //开始执行			
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    //回滚
                    tran.Rollback();
                    // An exception from either update undoes both, and the caller only sees false.
                    return false;
                }
            }
        }
        #endregion

        #region 人员变更1 更新变更记录表
        /// <summary>
        /// 转文件时用于修改人员变更记录状态
        /// </summary>
        /// <param name="now">日期</param>
        /// <param name="sExp_Batch_No">批次号</param>
        /// <param name="psnChgSn">人员变更sn</param>
        public bool ExportAddPsnInfo(string personSN, string now, string sExp_Batch_No, string psnChgSn)
        {
            using (OleDbConnection connection = new OleDbConnection(OleDbHelper.ConnectionString))
            {
                //打开数据库连接
                connection.Open();
                //启动事物
                OleDbTransaction tran = connection.BeginTransaction();
                try
                {
                    StringBuilder sbD = new StringBuilder();
                   
                    // Exactly one change record, found by PSNCHGSN, is updated. There is no
                    // EXP_STATUS filter, so an already exported record receives the new date and
                    // batch.
                    sbD.Append(" update M_PSNCHGRECORD set EXP_STATUS=1,EXP_DATE=").Append(SqlNumber(now));
                    sbD.Append(",EXP_BATCH_NO=").Append(SqlNumber(sExp_Batch_No));
                    sbD.Append(" where PSNCHGSN=").Append(SqlNumber(psnChgSn));
                    OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, sbD.ToString(), (OleDbParameter[])null);

                    //开始执行			
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    //回滚
                    tran.Rollback();
                    // A failed update is rolled back, and the exception is discarded in favour of
                    // false.
                    return false;
                }
            }
        }
        #endregion

        #region 人员或者单位的增减 更新变更记录表
        /// <summary>
        /// 转文件时用于修改人员增减变更记录状态
        /// </summary>
        /// <param name="now">日期</param>
        /// <param name="sExp_Batch_No">批次号</param>
        /// <param name="personSN">人员sn</param>
        /// <param name="psnChgSn">人员变更sn</param>
        public bool ExportIncrOrDecr(string now, string sExp_Batch_No, string personSN, string psnChgSn)
        {
            using (OleDbConnection connection = new OleDbConnection(OleDbHelper.ConnectionString))
            {
                //打开数据库连接
                connection.Open();
                //启动事物
                OleDbTransaction tran = connection.BeginTransaction();
                try
                {
                    StringBuilder sbD = new StringBuilder();

                    sbD.Append("UPDATE M_PSNCHGRECORD SET ");
                    sbD.Append("EXP_STATUS = 1, ");
                    sbD.Append("EXP_DATE = ").Append(SqlNumber(now)).Append(", ");
                    sbD.Append("EXP_BATCH_NO = ").Append(SqlNumber(sExp_Batch_No));
                    // Marks every still-pending record of change types 1, 2 or 3 for this person,
                    // up to and including psnChgSn. For example, with pending records 100, 115,
                    // 120 and 130 and psnChgSn 120, the first three get the batch and 130 stays 0.
                    sbD.Append("  WHERE PSNSN = ").Append(SqlNumber(personSN));
                    sbD.Append(" AND EXP_STATUS = 0 ");
                    sbD.Append("AND CHGTYPE IN ('1', '2', '3') ");
                    sbD.Append("AND PSNCHGSN <= ").Append(SqlNumber(psnChgSn));
                    OleDbHelper.ExecuteNonQuery(tran, CommandType.Text, sbD.ToString(), (OleDbParameter[])null);
                    // The builder is cleared after the single update; nothing later in the method
                    // uses it before the commit.
                    sbD.Remove(0, sbD.Length);

                    //开始执行			
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    //回滚
                    tran.Rollback();
                    // As in the other export methods, failure is reported only as false after the
                    // rollback.
                    return false;
                }
            }
        }
        #endregion
    }
}
