/*
 * Reads, writes and deletes rows of the parameter tables whose names start with P_, in the
 * database reached through db, which is created with DatabaseType.MsSqlCe. Each public method
 * compares a table-name key against fixed names in an if/else chain and builds one SQL statement
 * by string concatenation. It then hands the statement to db: GetDataSet returns result sets,
 * ExecuteUpdate returns affected-row counts and GetOneValue returns a single value.
 * UpdateParameter forwards to one private upsert per table; each upsert reads only the first row
 * of its DataTable, counts existing rows by that table's key, then builds either an INSERT or an
 * UPDATE. Every caller-supplied value passes through SqlNumber or SqlText before it enters the
 * statement text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets an instance be used from another application domain
    /// through a proxy rather than being copied across. No state is kept between calls apart from
    /// the static connection string and the per-instance db object.
    /// </summary>
    public class ParamService : MarshalByRefObject, IParamService
    {
        /// <summary>
        /// Read once, when the class is first used, from
        /// DataBaseConfigReader.GetDecryptConnectionString. The field is public and writable, but
        /// db is built from it while an instance is constructed, so assigning a new string affects
        /// only instances created afterwards.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// Created for each instance by the field initializer, before any constructor body runs,
        /// from the connection string current at that moment. Every query and statement in this
        /// class goes through this one object.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ParamService.ConnectionString);

        #region IParamService 成员

        /// <summary>
        /// Returns every row of one parameter table for listing, chosen by the exact,
        /// case-sensitive key in tableName. Most branches sort ascending by the start month or year
        /// column; GONGSHANGRATE has no ORDER BY and BASELEV is sorted by dangci. A null tableName
        /// throws NullReferenceException at the first Equals call. A key not listed below leaves
        /// strSql as the empty string, which is passed to GetDataSet unchanged.
        /// </summary>
        public DataSet GetParameterDataSet(string tableName)
        {
            string strSql = "";
            if (tableName.Equals("LASTYEARSOCIALAVGSALARY"))
            {
                strSql = "Select * From P_LASTYEARSOCIALAVGSALARY Order By Year";
            }
            else if (tableName.Equals("BOTTOMSALARY"))
            {
                strSql = "Select YEAR, BOTTOMSALARY From P_BOTTOMSALARY Order By YEAR";
            }
            else if (tableName.Equals("BASERATE"))
            {
                strSql = "Select StartMonth, RateOfCorp, RateOfPsn,SHENGYU_RATEOFCORP,SHENGYU_RATEOFPSN  From P_BASERATE Order By STARTMONTH";
            }
            else if (tableName.Equals("BASELEVRATE"))
            {
                // The CASE turns the feepsntype codes '0' to '3' into the display text returned as
                // feepsntypename; any other code, including NULL, falls to the ELSE and yields an
                // empty string. The same mapping is repeated in the UNEMPLOYMENTRATE,
                // GONGSHANGRATE and SHENGYURATE branches, so a new code has to be added to all
                // four.
                strSql = "Select StartMonth,feepsntype,RateOfCorp, RateOfPsn,case feepsntype when '0' then '全部人员类别' when '1' then '其他人员类别' when '2' then '有雇工的本市城镇个体工商户' when '3' then '农民工和农村劳动力（养最低）'  else '' end as feepsntypename  From P_BASELEVRATE Order By STARTMONTH";
            }
            else if (tableName.Equals("UNEMPLOYMENTRATE"))
            {
                strSql = "Select StartMonth,feepsntype,RateOfCorp, RateOfPsn,case feepsntype when '0' then '全部人员类别' when '1' then '其他人员类别' when '2' then '有雇工的本市城镇个体工商户' when '3' then '农民工和农村劳动力（养最低）'  else '' end as feepsntypename  From P_UNEMPLOYMENTRATE Order By STARTMONTH";
            }
            else if (tableName.Equals("GONGSHANGRATE"))
            {
                // The inner join keeps only rates whose corpsn exists in M_CORPORATION_COMMON and
                // adds that row's name as corpname. A rate for a corpsn with no matching row is
                // absent from this listing, although GetParameter1 can still find it by key. With
                // no ORDER BY, row order is whatever the engine returns.
                strSql = "Select a.StartMonth, a.RateOfCorp, a.RateOfPsn,a.FLOATRATE,a.CORPSN,a.feepsntype,case a.feepsntype when '0' then '全部人员类别' when '1' then '其他人员类别' when '2' then '有雇工的本市城镇个体工商户' when '3' then '农民工和农村劳动力（养最低）'   else '' end as feepsntypename,b.name as corpname From P_GONGSHANGRATE a inner join M_CORPORATION_COMMON b on a.corpsn=b.corpsn";
            }
            else if (tableName.Equals("SHENGYURATE"))
            {
                strSql = "Select StartMonth, feepsntype,RateOfCorp, RateOfPsn,case feepsntype when '0' then '全部人员类别' when '1' then '其他人员类别' when '2' then '有雇工的本市城镇个体工商户' when '3' then '农民工和农村劳动力（养最低）'  else '' end as feepsntypename  From P_SHENGYURATE Order By STARTMONTH";
            }
            else if (tableName.Equals("VASTSTD"))
            {
                strSql = "Select StartMonth, RateOfCorp, StdOfVast From p_VASTSTD Order By startmonth";
            }
            else if (tableName.Equals("OTHERPALACEFEEBASERATE"))
            {
                strSql = "Select StartMonth, FeeBaseRate, BaseRate, VastRate From P_OtherPalaceFeeBaseRate Order By StartMonth";
            }
            else if (tableName.Equals("OTHERPALACEFEEBASERATE_SIXIAN"))
            {
                // Joined to d_sstype on code to add the sstype display name as sName; rows whose
                // sstype has no d_sstype entry are left out. Sorting by start month and then
                // SSTYPE keeps all types of one month together.
                strSql = "Select a.StartMonth, a.SSTYPE, a.BottomRate, a.TopRate,a.AVGSALARYBOTTOM,b.name as sName  From P_OtherPalaceFeeBaseRate_SIXIAN a inner join d_sstype b on a.sstype=b.code  Order By a.StartMonth,a.SSTYPE";
            }
            else if (tableName.Equals("TOPBOTTOMRATE"))
            {
                strSql = "Select StartMonth, BottomRate, TopRate From P_TOPBOTTOMRATE Order By startmonth";
            }
            else if (tableName.Equals("TABULATIONINFO"))
            {
                // Sorted by BeginMonth, then tablename, the same two values that GetParameter1,
                // DeleteParameter1 and UpdateTABULATIONINFO use as the key of this table.
                strSql = "Select BeginMonth, TableName, ReportNo,ApproveFileNo,EndTime From P_TABULATIONINFO Order By BeginMonth,tablename";
            }
            else if (tableName.Equals("BASELEV"))
            {
                // BASELEV rows are keyed by dangci alone in UpdateBASELEV and DeleteParameter1,
                // and this listing is ordered by that column rather than by StartMonth.
                strSql = "Select StartMonth, dangci,rate From P_BASELEV Order By dangci";
            }
            else if (tableName.Equals("OFFICORPLATEFEERATE"))
            {
                strSql = "SELECT * FROM P_OFFICORPLATEFEERATE ORDER BY STARTMONTH";
            }
            // The result of GetDataSet is returned to the caller without any check or change.
            return db.GetDataSet(strSql);
        }
        /// <summary>
        /// Lists TOPBOTTOMRATE_SX rows for one sstype, sorted by start month. This is the only key
        /// handled, so any other tableName sends the empty string to GetDataSet. sstype is escaped
        /// with SqlText and placed inside quotes, so an sstype of "O'1" appears as 'O''1' in the
        /// WHERE clause.
        /// </summary>
        public DataSet GetParameterDataSet1(string tableName, string sstype)
        {
            string strSql = "";
            if (tableName.Equals("TOPBOTTOMRATE_SX"))
            {
                // The CASE maps the CORPNUM codes '0', '1' and '2' to display text in CORPNAME and
                // anything else to an empty string. The embedded \r\n is only whitespace inside
                // the statement.
                strSql = "Select StartMonth, BottomRate, TopRate,sstype,CORPNUM,\r\ncase CORPNUM when '0' then '全部单位' when '1' then '非社区单位'   when '2' then '社区单位'  else '' end as CORPNAME From P_TOPBOTTOMRATE_SX where sstype='" + SqlText(sstype) + "' order by startmonth";
            }
            return db.GetDataSet(strSql);
        }
        /// <summary>
        /// Fetches the rows of a one-key parameter table for one period. bizTime is the key value:
        /// a year for LASTYEARSOCIALAVGSALARY and BOTTOMSALARY, a StartMonth value for the rest. It
        /// goes through SqlNumber, so "201507" is written unquoted as 201507, while "2015-07" fails
        /// the number parse and is written as the text literal '2015-07'. Only seven keys are
        /// recognised; any other sends the empty string to GetDataSet.
        /// </summary>
        public DataSet GetParameter(string bizTime, string tableName)
        {
            string strSql = "";
            if (tableName.Equals("LASTYEARSOCIALAVGSALARY"))
            {
                // This table is filtered on Year, so bizTime "2014" produces Where Year = 2014.
                strSql = "Select * From P_LASTYEARSOCIALAVGSALARY  Where Year = " + SqlNumber(bizTime);
            }
            else if (tableName.Equals("BOTTOMSALARY"))
            {
                strSql = "Select * From P_BOTTOMSALARY  Where YEAR = " + SqlNumber(bizTime);
            }
            else if (tableName.Equals("BASERATE"))
            {
                strSql = "Select * From P_BASERATE  Where StartMonth = " + SqlNumber(bizTime);
            }
            else if (tableName.Equals("VASTSTD"))
            {
                strSql = "Select * From P_VASTSTD Where startmonth = " + SqlNumber(bizTime);
            }
            else if (tableName.Equals("OTHERPALACEFEEBASERATE"))
            {
                strSql = "Select * From P_OtherPalaceFeeBaseRate Where StartMonth = " + SqlNumber(bizTime);
            }
            else if (tableName.Equals("TOPBOTTOMRATE"))
            {
                strSql = "Select * From P_TOPBOTTOMRATE Where StartMonth = " + SqlNumber(bizTime);
            }
            else if (tableName.Equals("OFFICORPLATEFEERATE"))
            {
                strSql = "SELECT * FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH = " + SqlNumber(bizTime);
            }
            return db.GetDataSet(strSql);
        }

        /// <summary>
        /// Fetches rows of a table keyed by a period and a second value. The meaning of the
        /// argument named sstype depends on the table: it is the sstype for
        /// OTHERPALACEFEEBASERATE_SIXIAN and TOPBOTTOMRATE_SX, the tablename for TABULATIONINFO,
        /// the corpsn for GONGSHANGRATE, and the feepsntype for BASELEVRATE, UNEMPLOYMENTRATE and
        /// SHENGYURATE. For BASELEV, bizTime carries the dangci instead of a period. Text values
        /// are quoted after SqlText escaping; periods go through SqlNumber.
        /// </summary>
        public DataSet GetParameter1(string bizTime, string sstype, string tableName)
        {
            string strSql = "";
            // This test is a separate if, not part of the else-if chain below. For
            // OTHERPALACEFEEBASERATE_SIXIAN no later branch matches, so strSql keeps the statement
            // set here; for every other key this test is false and the chain decides alone.
            if (tableName.Equals("OTHERPALACEFEEBASERATE_SIXIAN"))
            {
                strSql = "Select a.StartMonth, a.SSTYPE, a.BottomRate, a.TopRate,a.AVGSALARYBOTTOM,b.name as sName  From P_OtherPalaceFeeBaseRate_SIXIAN a inner join d_sstype b on a.sstype=b.code Where StartMonth = " + SqlNumber(bizTime) + " and sstype='" + SqlText(sstype) + "'";
            }
            if (tableName.Equals("TABULATIONINFO"))
            {
                strSql = "Select * From P_TABULATIONINFO Where BeginMonth = " + SqlNumber(bizTime) + " and tablename='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("BASELEV"))
            {
                // Matches on either dangci or the rate text. The rate text is built as a fixed
                // prefix, then sstype, then ".00%", so sstype "60" gives text ending in "60.00%".
                // Because the two tests are joined by OR, a row matching either one is returned,
                // and the result may hold rows of two different grades.
                strSql = "Select * From P_BASELEV Where dangci='" + SqlText(bizTime) + "' or rate='上年社平工资的" + SqlText(sstype) + ".00%'";
            }
            else if (tableName.Equals("TOPBOTTOMRATE_SX"))
            {
                strSql = "Select * From P_TOPBOTTOMRATE_SX Where StartMonth = " + SqlNumber(bizTime) + " and sstype='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("GONGSHANGRATE"))
            {
                // Here the sstype argument carries the corporation number, compared with corpsn as
                // quoted text.
                strSql = "Select * From P_GONGSHANGRATE Where StartMonth =" + SqlNumber(bizTime) + " and corpsn='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("BASELEVRATE"))
            {
                // feepsntype is compared as quoted text, so sstype "1" produces feepsntype='1'.
                strSql = "Select * From P_BASELEVRATE Where StartMonth =" + SqlNumber(bizTime) + " and feepsntype='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("UNEMPLOYMENTRATE"))
            {
                strSql = "Select * From P_UNEMPLOYMENTRATE Where StartMonth =" + SqlNumber(bizTime) + " and feepsntype='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("SHENGYURATE"))
            {
                strSql = "Select * From P_SHENGYURATE Where StartMonth =" + SqlNumber(bizTime) + " and feepsntype='" + SqlText(sstype) + "'";
            }
            return db.GetDataSet(strSql);
        }

        /// <summary>
        /// Looks up one TOPBOTTOMRATE_SX row by start month, sstype and corpnum, the three values
        /// UpdateTOPBOTTOMRATESX uses to choose between INSERT and UPDATE. corpnum is compared as
        /// quoted text. Any other tableName sends the empty string to GetDataSet.
        /// </summary>
        public DataSet GetParameter2(string bizTime, string sstype, string corpnum, string tableName)
        {
            string strSql = "";
            if (tableName.Equals("TOPBOTTOMRATE_SX"))
            {
                strSql = "Select * From P_TOPBOTTOMRATE_SX Where StartMonth = " + SqlNumber(bizTime) + " and sstype='" + SqlText(sstype) + "' and corpnum='" + SqlText(corpnum) + "'";
            }
            return db.GetDataSet(strSql);
        }
        /// <summary>
        /// Reports whether any BASELEV row already carries the percentage given in sstype,
        /// accepting both stored forms of the rate text. With sstype "60" it matches text ending in
        /// "60.00%" or in "60%". Only the BASELEV key builds a query; for any other key the empty
        /// string reaches GetDataSet.
        /// </summary>
        public bool IsHaveRate(string sstype, string tableName)
        {
            string strSql = "";
            bool haveRate = false;
            if (tableName.Equals("BASELEV"))
            {
                strSql = "Select * From P_BASELEV Where rate='上年社平工资的" + SqlText(sstype) + ".00%' or rate='上年社平工资的" + SqlText(sstype) + "%' ";
            }
            // Each of the three tests calls GetDataSet again, so the query can run up to three
            // times. Because && stops at the first false test, a null DataSet, or one with no
            // tables, is never indexed. The result is true only when the first table has at least
            // one row.
            if (db.GetDataSet(strSql) != null && db.GetDataSet(strSql).Tables.Count > 0 && db.GetDataSet(strSql).Tables[0].Rows.Count > 0)
            {
                haveRate = true;
            }
            return haveRate;
        }
        /// <summary>
        /// Fetches P_SRETSTD rows for one year and area. bizTime goes through SqlNumber, so "2015"
        /// is written as 2015; area is escaped with SqlText and quoted.
        /// </summary>
        public DataSet GetSRETSTD(string bizTime, string area)
        {
            string strSql = "Select * From P_SRETSTD Where Year = " + SqlNumber(bizTime) + " and area='" + SqlText(area) + "'";

            return db.GetDataSet(strSql);
        }
        /// <summary>
        /// Saves one parameter record by dispatching on tableName to the matching private upsert,
        /// which returns true when its INSERT or UPDATE affected at least one row. A key without a
        /// branch, including one that differs only in letter case, returns false without touching
        /// the database. dataTable must hold the columns the chosen helper reads: Time in every
        /// helper, OPERATOR in all but UpdateBASELEV, and Param1 to Param4 as each one needs. A
        /// missing column makes the DataRow indexer throw ArgumentException.
        /// </summary>
        public bool UpdateParameter(DataTable dataTable, string tableName)
        {
            bool result = false;
            if (tableName.Equals("LASTYEARSOCIALAVGSALARY"))
            {
                result = UpdateLASTYEARSOCIALAVGSALARY(dataTable);
            }
            else if (tableName.Equals("BOTTOMSALARY"))
            {
                result = UpdateBOTTOMSALARY(dataTable);
            }
            else if (tableName.Equals("BASERATE"))
            {
                result = UpdateBASERATE(dataTable);
            }
            else if (tableName.Equals("BASELEVRATE"))
            {
                result = UpdateBaseLevRate(dataTable);
            }
            else if (tableName.Equals("UNEMPLOYMENTRATE"))
            {
                result = UpdateUnemployMentRate(dataTable);
            }
            else if (tableName.Equals("GONGSHANGRATE"))
            {
                result = UpdateGongShangRate(dataTable);
            }
            else if (tableName.Equals("SHENGYURATE"))
            {
                result = UpdateShengYuRate(dataTable);
            }
            else if (tableName.Equals("VASTSTD"))
            {
                result = UpdateVASTSTD(dataTable);
            }
            else if (tableName.Equals("OTHERPALACEFEEBASERATE"))
            {
                result = UpdateOTHERPALACEFEEBASERATE(dataTable);
            }
            else if (tableName.Equals("OTHERPALACEFEEBASERATE_SIXIAN"))
            {
                result = UpdateP_OtherPalaceFeeBaseRate_SIXIAN(dataTable);
            }
            else if (tableName.Equals("TOPBOTTOMRATE"))
            {
                result = UpdateTOPBOTTOMRATE(dataTable);
            }
            else if (tableName.Equals("TABULATIONINFO"))
            {
                result = UpdateTABULATIONINFO(dataTable);
            }
            else if (tableName.Equals("BASELEV"))
            {
                result = UpdateBASELEV(dataTable);
            }
            else if (tableName.Equals("TOPBOTTOMRATE_SX"))
            {
                result = UpdateTOPBOTTOMRATESX(dataTable);
            }
            else if (tableName.Equals("OFFICORPLATEFEERATE"))
            {
                result = UpdateOFFICORPLATEFEERATE(dataTable);
            }
            return result;
        }
        /// <summary>
        /// Upserts the P_OFFICORPLATEFEERATE row for one start month. From the first row of dt it
        /// takes Time as the key, Param1 as RATE and OPERATOR; any further rows are ignored. It
        /// first counts rows with that start month, then writes an INSERT when the count is zero
        /// and an UPDATE of that month otherwise.
        /// </summary>
        private bool UpdateOFFICORPLATEFEERATE(DataTable dt)
        {
            // A null or empty table returns false before any query runs; the same guard opens
            // every Update helper below.
            if (dt == null || dt.Rows.Count == 0) { return false; }
            // Time goes through SqlNumber, so a Time of "201501" makes the test STARTMONTH=201501.
            string strSql = "select count(*) from P_OFFICORPLATEFEERATE where STARTMONTH=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            // The text from Util.GetSysDate is appended to the statement as is, with no quoting,
            // so it has to be valid SQL for the OPDATE column.
            string nowDate = Util.GetSysDate();
            // Zero means no row holds this key yet. Any larger count, not only one, leads to the
            // UPDATE branch, which then rewrites every row with that key.
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_OFFICORPLATEFEERATE (");
                strBuilder.Append("STARTMONTH,");
                strBuilder.Append("RATE,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_OFFICORPLATEFEERATE SET ");
                strBuilder.Append("RATE = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" STARTMONTH  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            // ExecuteUpdate's count of affected rows decides the result: true when at least one
            // row was inserted or changed, false when none was.
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts the P_LASTYEARSOCIALAVGSALARY row for one YEAR, taken from Time, writing
        /// AVG_SALARY from Param1 and YEARAVG_SALARY from Param2. For Time "2014", Param1 "5000"
        /// and Param2 "60000" with no 2014 row yet, it inserts 2014, 5000, 60000, the operator and
        /// the date. If a 2014 row exists, it updates those columns where YEAR = 2014.
        /// </summary>
        private bool UpdateLASTYEARSOCIALAVGSALARY(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_LASTYEARSOCIALAVGSALARY where year=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_LASTYEARSOCIALAVGSALARY (");
                strBuilder.Append("YEAR,");
                strBuilder.Append("AVG_SALARY,");
                strBuilder.Append("YEARAVG_SALARY,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_LASTYEARSOCIALAVGSALARY SET ");
                strBuilder.Append("AVG_SALARY = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("YEARAVG_SALARY = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" YEAR  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts the P_BOTTOMSALARY row for one YEAR, taken from Time, with BOTTOMSALARY from
        /// Param1 plus OPERATOR. The count test chooses INSERT for a new year and UPDATE for an
        /// existing one.
        /// </summary>
        private bool UpdateBOTTOMSALARY(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_BOTTOMSALARY where year=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_BOTTOMSALARY (");
                strBuilder.Append("YEAR,");
                strBuilder.Append("BOTTOMSALARY,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_BOTTOMSALARY SET ");
                strBuilder.Append("BOTTOMSALARY = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" YEAR  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Deletes the rows of a one-key table for one period; bizTime is the year or start month
        /// and goes through SqlNumber. The result is true only when at least one row was removed,
        /// so deleting a period that does not exist returns false. A key without a branch passes
        /// the empty string to ExecuteUpdate.
        /// </summary>
        public bool DeleteParameter(string bizTime, string tableName)
        {

            string strSql = "";
            if (tableName.Equals("LASTYEARSOCIALAVGSALARY"))
            {
                strSql = "delete From P_LASTYEARSOCIALAVGSALARY  Where Year = " + SqlNumber(bizTime);

            }
            else if (tableName.Equals("BOTTOMSALARY"))
            {
                strSql = "delete From P_BOTTOMSALARY  Where Year = " + SqlNumber(bizTime);

            }
            else if (tableName.Equals("BASERATE"))
            {
                strSql = "delete From P_BASERATE  Where StartMonth = " + SqlNumber(bizTime);

            }
            else if (tableName.Equals("VASTSTD"))
            {
                strSql = "delete From p_VASTSTD  where startmonth=" + SqlNumber(bizTime);
            }
            else if (tableName.Equals("OTHERPALACEFEEBASERATE"))
            {
                strSql = "delete From P_OtherPalaceFeeBaseRate Where StartMonth = " + SqlNumber(bizTime);

            }
            else if (tableName.Equals("TOPBOTTOMRATE"))
            {
                strSql = "delete From P_TOPBOTTOMRATE Where StartMonth = " + SqlNumber(bizTime);

            }
            else if (tableName.Equals("OFFICORPLATEFEERATE"))
            {
                strSql = "DELETE FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH = " + SqlNumber(bizTime);
            }
            return db.ExecuteUpdate(strSql.ToString()) > 0;

        }
        /// <summary>
        /// Deletes rows keyed by a period and a second value, the counterpart of GetParameter1,
        /// with the same meaning for each argument.
        /// </summary>
        public bool DeleteParameter1(string bizTime, string sstype, string tableName)
        {
            string strSql = "";
            if (tableName.Equals("OTHERPALACEFEEBASERATE_SIXIAN"))
            {
                strSql = "delete From P_OtherPalaceFeeBaseRate_SIXIAN Where StartMonth = " + SqlNumber(bizTime) + " and sstype='" + SqlText(sstype) + "'";

            }
            // As in GetParameter1, this chain is separate from the OTHERPALACEFEEBASERATE_SIXIAN
            // test above; that statement survives because no branch of the chain matches its key.
            if (tableName.Equals("TABULATIONINFO"))
            {
                strSql = "delete From P_TABULATIONINFO Where BeginMonth = " + SqlNumber(bizTime) + " and tablename='" + SqlText(sstype) + "'";

            }
            else if (tableName.Equals("BASELEV"))
            {
                // For BASELEV only bizTime, holding the dangci, is used. sstype is ignored, and
                // every row with that dangci is removed.
                strSql = "delete From P_BASELEV Where dangci='" + SqlText(bizTime) + "'";

            }
            else if (tableName.Equals("TOPBOTTOMRATE_SX"))
            {
                strSql = "delete From P_TOPBOTTOMRATE_SX Where StartMonth = " + SqlNumber(bizTime) + " and sstype='" + SqlText(sstype) + "'";

            }
            else if (tableName.Equals("GONGSHANGRATE"))
            {
                // The sstype argument carries the corporation number here and is compared with
                // CORPSN as quoted text.
                strSql = "delete From P_GONGSHANGRATE Where StartMonth =" + SqlNumber(bizTime) + " and CORPSN='" + SqlText(sstype) + "'";

            }
            else if (tableName.Equals("BASELEVRATE"))
            {
                strSql = "delete From P_BASELEVRATE Where StartMonth =" + SqlNumber(bizTime) + " and feepsntype='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("UNEMPLOYMENTRATE"))
            {
                strSql = "delete From P_UNEMPLOYMENTRATE Where StartMonth =" + SqlNumber(bizTime) + " and feepsntype='" + SqlText(sstype) + "'";
            }
            else if (tableName.Equals("SHENGYURATE"))
            {
                strSql = "delete From P_SHENGYURATE Where StartMonth =" + SqlNumber(bizTime) + " and feepsntype='" + SqlText(sstype) + "'";
            }
            return db.ExecuteUpdate(strSql.ToString()) > 0;
        }

        /// <summary>
        /// Upserts the P_BASERATE row for one start month taken from Time. Param1 to Param4 map in
        /// order to RateOfCorp, RateOfPsn, SHENGYU_RATEOFCORP and SHENGYU_RATEOFPSN in both the
        /// INSERT and the UPDATE, so the caller has to fill all four for each save.
        /// </summary>
        private bool UpdateBASERATE(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_BASERATE where startmonth=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_BASERATE (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("RateOfCorp,RateOfPsn,");
                strBuilder.Append("SHENGYU_RATEOFCORP,SHENGYU_RATEOFPSN,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_BASERATE SET ");
                strBuilder.Append("RateOfCorp = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("RateOfPsn = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("SHENGYU_RATEOFCORP = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("SHENGYU_RATEOFPSN = ").Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }

        /// <summary>
        /// Upserts a P_BASELEVRATE row keyed by start month and person type. Time gives the month,
        /// Param3 the feepsntype, and Param1 and Param2 the corporate and personal rates. Both
        /// parts of the key go into the count query and into the UPDATE's WHERE clause, so
        /// different person types in the same month are kept in separate rows.
        /// </summary>
        private bool UpdateBaseLevRate(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            // feepsntype goes through SqlNumber, so "1" is compared as the bare number 1, not as
            // the quoted text '1' that GetParameter1 uses for the same column.
            string strSql = "select count(*) from P_BASELEVRATE where startmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and feepsntype=" + SqlNumber(dt.Rows[0]["Param3"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_BASELEVRATE (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("RateOfCorp,RateOfPsn,");
                strBuilder.Append("Feepsntype,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_BASELEVRATE SET ");
                strBuilder.Append("RateOfCorp = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("RateOfPsn = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                // Feepsntype is also in the WHERE clause, so this assignment writes back the value
                // it matched.
                strBuilder.Append("Feepsntype = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
                strBuilder.Append(" and ");
                strBuilder.Append(" feepsntype  = ").Append(SqlNumber(dt.Rows[0]["Param3"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts P_UNEMPLOYMENTRATE in the same shape as UpdateBaseLevRate. The key is start
        /// month from Time and feepsntype from Param3, and the corporate and personal rates come
        /// from Param1 and Param2.
        /// </summary>
        private bool UpdateUnemployMentRate(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_UNEMPLOYMENTRATE where startmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and feepsntype=" + SqlNumber(dt.Rows[0]["Param3"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_UNEMPLOYMENTRATE (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("RateOfCorp,RateOfPsn,");
                strBuilder.Append("feepsntype,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_UNEMPLOYMENTRATE SET ");
                strBuilder.Append("RateOfCorp = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("RateOfPsn = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("feepsntype = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
                strBuilder.Append(" and ");
                strBuilder.Append(" feepsntype  = ").Append(SqlNumber(dt.Rows[0]["Param3"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts a P_GONGSHANGRATE row keyed by start month and corporation number. Time gives
        /// the month, Param1 goes to FLOATRATE, Param2 to RateOfPsn, Param3 to corpsn and Param4 to
        /// feepsntype. RateOfCorp is not among the columns written.
        /// </summary>
        private bool UpdateGongShangRate(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            // The count query looks the corporation up as quoted text escaped with SqlText.
            string strSql = "select count(*) from P_GONGSHANGRATE where startmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and corpsn='" + SqlText(dt.Rows[0]["Param3"]) + "'";
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_GONGSHANGRATE (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("FLOATRATE,RateOfPsn,");
                strBuilder.Append("corpsn,feepsntype,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_GONGSHANGRATE SET ");
                strBuilder.Append("FLOATRATE = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("RateOfPsn = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("corpsn = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("feepsntype = ").Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
                strBuilder.Append(" and ");
                strBuilder.Append(" corpsn  = ").Append(SqlNumber(dt.Rows[0]["Param3"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts a P_SHENGYURATE row keyed, like UpdateBaseLevRate, by start month from Time and
        /// feepsntype from Param3. Param1 and Param2 are the corporate and personal rates.
        /// </summary>
        private bool UpdateShengYuRate(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_SHENGYURATE where startmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and feepsntype=" + SqlNumber(dt.Rows[0]["Param3"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_SHENGYURATE (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("RateOfCorp,RateOfPsn,");
                strBuilder.Append("feepsntype,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_SHENGYURATE SET ");
                strBuilder.Append("RateOfCorp = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("RateOfPsn = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("feepsntype = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
                strBuilder.Append(" and ");
                strBuilder.Append(" feepsntype  = ").Append(SqlNumber(dt.Rows[0]["Param3"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts the P_VASTSTD row for one start month, writing Param1 to RateOfCorp and Param2
        /// to StdOfVast.
        /// </summary>
        private bool UpdateVASTSTD(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_VASTSTD where startmonth=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_VASTSTD (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("RateOfCorp,StdOfVast,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_VASTSTD SET ");
                strBuilder.Append("RateOfCorp = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("StdOfVast = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts the P_OtherPalaceFeeBaseRate row for one start month, writing Param1, Param2 and
        /// Param3 to FeeBaseRate, BaseRate and VastRate in that order.
        /// </summary>
        private bool UpdateOTHERPALACEFEEBASERATE(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_OtherPalaceFeeBaseRate where startmonth=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_OtherPalaceFeeBaseRate (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("FeeBaseRate,BaseRate,VastRate,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_OtherPalaceFeeBaseRate SET ");
                strBuilder.Append("FeeBaseRate = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("BaseRate = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("VastRate = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startMonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts the P_TOPBOTTOMRATE row for one start month, with Param1 as BottomRate and
        /// Param2 as TopRate. This code treats the start month as the whole key;
        /// UpdateTOPBOTTOMRATESX stores the same pair of rates further split by sstype and CORPNUM.
        /// </summary>
        private bool UpdateTOPBOTTOMRATE(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_TOPBOTTOMRATE where startmonth=" + SqlNumber(dt.Rows[0]["Time"]);
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_TOPBOTTOMRATE (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("BottomRate,TopRate,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_TOPBOTTOMRATE SET ");
                strBuilder.Append("BottomRate = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("TopRate = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts a P_OtherPalaceFeeBaseRate_SIXIAN row keyed by start month from Time and sstype
        /// from Param1. Param2 is AVGSALARYBOTTOM, Param3 BottomRate and Param4 TopRate. The key's
        /// sstype is written and compared as quoted text in the count query, the INSERT and the
        /// UPDATE alike.
        /// </summary>
        private bool UpdateP_OtherPalaceFeeBaseRate_SIXIAN(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_OtherPalaceFeeBaseRate_SIXIAN where startmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and sstype='" + SqlText(dt.Rows[0]["Param1"]) + "'";
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_OtherPalaceFeeBaseRate_SIXIAN (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("SSTYPE,");
                strBuilder.Append("AVGSALARYBOTTOM,BottomRate,TopRate,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                // In the INSERT, Param1 to Param4 are all written as quoted text. Each value is
                // escaped by SqlText and closed by the quote that begins the next Append, whereas
                // the UPDATE below passes the two rates through SqlNumber.
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",'");
                strBuilder.Append(SqlText(dt.Rows[0]["Param1"])).Append("','");
                strBuilder.Append(SqlText(dt.Rows[0]["Param2"])).Append("','");
                strBuilder.Append(SqlText(dt.Rows[0]["Param3"])).Append("','");
                strBuilder.Append(SqlText(dt.Rows[0]["Param4"])).Append("',");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_OtherPalaceFeeBaseRate_SIXIAN SET ");
                // Only the three value columns, OPERATOR and OPDATE change; StartMonth and SSTYPE
                // stay fixed as the WHERE key.
                strBuilder.Append("BottomRate = ").Append(SqlNumber(dt.Rows[0]["Param3"])).Append(",");
                strBuilder.Append("TopRate = ").Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append("AVGSALARYBOTTOM = ").Append("'").Append(SqlText(dt.Rows[0]["Param2"])).Append("',");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"])).Append(" and ");
                strBuilder.Append(" sstype  = ").Append("'").Append(SqlText(dt.Rows[0]["Param1"])).Append("'");
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts a P_TABULATIONINFO row keyed by BeginMonth from Time and tablename from Param1.
        /// Param2 and Param3 are written as quoted text to ReportNo and ApproveFileNo. Param4 goes
        /// through SqlNumber into endtime, so "20151231" is stored unquoted.
        /// </summary>
        private bool UpdateTABULATIONINFO(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_TABULATIONINFO where beginmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and tablename='" + SqlText(dt.Rows[0]["Param1"]) + "'";
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_TABULATIONINFO (");
                strBuilder.Append("BeginMonth,");
                strBuilder.Append("TABLENAME,");
                strBuilder.Append("ReportNo,ApproveFileNo,endtime,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",'");
                strBuilder.Append(SqlText(dt.Rows[0]["Param1"])).Append("','");
                strBuilder.Append(SqlText(dt.Rows[0]["Param2"])).Append("','");
                strBuilder.Append(SqlText(dt.Rows[0]["Param3"])).Append("',");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_TABULATIONINFO SET ");
                strBuilder.Append("ReportNo = ").Append("'").Append(SqlText(dt.Rows[0]["Param2"])).Append("',");
                strBuilder.Append("ApproveFileNo = ").Append("'").Append(SqlText(dt.Rows[0]["Param3"])).Append("',");
                strBuilder.Append("endtime = ").Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" BeginMonth  = ").Append(SqlNumber(dt.Rows[0]["Time"])).Append(" and ");
                strBuilder.Append(" tablename= ").Append("'").Append(SqlText(dt.Rows[0]["Param1"])).Append("'");
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts a P_BASELEV grade keyed by dangci alone, taken from Param1, with Param2 as the
        /// rate text. A new row gets StartMonth from Time and a fixed status '1'. An existing row
        /// changes only its rate, so its StartMonth and status stay as they were. No OPERATOR or
        /// OPDATE column is written for this table.
        /// </summary>
        private bool UpdateBASELEV(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            string strSql = "select count(*) from P_BASELEV where dangci='" + SqlText(dt.Rows[0]["Param1"]) + "'";
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_BASELEV (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("dangci,rate,status");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",'");
                strBuilder.Append(SqlText(dt.Rows[0]["Param1"])).Append("','");
                strBuilder.Append(SqlText(dt.Rows[0]["Param2"])).Append("',");
                strBuilder.Append("'1'");
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_BASELEV SET ");
                strBuilder.Append("rate = ").Append("'").Append(SqlText(dt.Rows[0]["Param2"])).Append("'");
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" dangci  = ").Append("'").Append(SqlText(dt.Rows[0]["Param1"])).Append("'");
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        /// <summary>
        /// Upserts a P_TOPBOTTOMRATE_SX row keyed by three values: start month from Time, sstype
        /// from Param3 and CORPNUM from Param4. Param1 and Param2 are BottomRate and TopRate. The
        /// UPDATE never changes the key values, only the two rates, OPERATOR and OPDATE.
        /// </summary>
        private bool UpdateTOPBOTTOMRATESX(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) { return false; }
            // Both sstype and CORPNUM are compared as quoted text here and in the UPDATE's WHERE
            // clause below, the same forms GetParameter2 uses in its lookup.
            string strSql = "select count(*) from P_TOPBOTTOMRATE_SX where startmonth=" + SqlNumber(dt.Rows[0]["Time"]) + " and sstype='" + SqlText(dt.Rows[0]["Param3"]) + "' and CORPNUM='" + SqlText(dt.Rows[0]["Param4"]) + "'";
            int isHave = Convert.ToInt32(db.GetOneValue(strSql));
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string nowDate = Util.GetSysDate();
            if (isHave == 0)
            {
                strBuilder.Append("INSERT INTO P_TOPBOTTOMRATE_SX (");
                strBuilder.Append("StartMonth,");
                strBuilder.Append("BottomRate,TopRate,");
                strBuilder.Append("sstype,");
                strBuilder.Append("CORPNUM,");
                strBuilder.Append("OPERATOR,");
                strBuilder.Append("OPDATE");
                strBuilder.Append(") VALUES (");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Time"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                // On insert, sstype is written as quoted text, the same form used by the
                // existence check above, so a code such as "01" is kept as written. CORPNUM is a
                // number column and goes through SqlNumber.
                strBuilder.Append("'").Append(SqlText(dt.Rows[0]["Param3"])).Append("',");
                strBuilder.Append(SqlNumber(dt.Rows[0]["Param4"])).Append(",");
                strBuilder.Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append(nowDate);
                strBuilder.Append(")");
            }
            else
            {
                strBuilder.Append("UPDATE P_TOPBOTTOMRATE_SX SET ");
                strBuilder.Append("BottomRate = ").Append(SqlNumber(dt.Rows[0]["Param1"])).Append(",");
                strBuilder.Append("TopRate = ").Append(SqlNumber(dt.Rows[0]["Param2"])).Append(",");
                strBuilder.Append("OPERATOR = ").Append(SqlNumber(dt.Rows[0]["OPERATOR"])).Append(",");
                strBuilder.Append("OPDATE = ").Append(nowDate);
                strBuilder.Append(" WHERE ");
                strBuilder.Append(" startmonth  = ").Append(SqlNumber(dt.Rows[0]["Time"]));
                strBuilder.Append(" and sstype='");
                strBuilder.Append(SqlText(dt.Rows[0]["Param3"])).Append("'");
                strBuilder.Append(" and CORPNUM='");
                strBuilder.Append(SqlText(dt.Rows[0]["Param4"])).Append("'");
            }
            int result = db.ExecuteUpdate(strBuilder.ToString());
            return result > 0;
        }
        #endregion
        /// <summary>
        /// Returns the LTXMONTH setting by converting the value GetOneValue yields with
        /// Convert.ToInt32. A null reference gives 0, a numeric value is converted, and DBNull or
        /// non-numeric text throws.
        /// </summary>
        public int GetLtxMonth()
        {
            string strSql = "SELECT LTXMONTH FROM P_SETLTXMONTH";
            return Convert.ToInt32(db.GetOneValue(strSql));
        }
        /// <summary>
        /// The UPDATE has no WHERE clause, so every row of P_SETLTXMONTH gets the new value. It
        /// returns false when the table has no row to change, because nothing is inserted here.
        /// ltxMonth goes through SqlNumber, so "3" is written as 3.
        /// </summary>
        public bool UpdateLtxMonth(string ltxMonth)
        {
            string strSql = "UPDATE P_SETLTXMONTH SET LTXMONTH=" + SqlNumber(ltxMonth);
            return db.ExecuteUpdate(strSql) > 0;
        }

        /// <summary>
        /// Prepares a value for use inside a quoted SQL literal by converting it to a string and
        /// doubling each single quote, so it's becomes it''s. It adds no surrounding quotes; each
        /// caller appends those itself. Convert.ToString gives an empty string for a null reference
        /// or DBNull, so such a value ends up as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Chooses how a value enters SQL: plain numeric text is written bare, and anything else
        /// becomes a quoted, escaped literal. Callers therefore never add quotes around its result.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = Convert.ToString(value);
            decimal number;
            // Null and empty input become the keyword NULL, which an INSERT or UPDATE stores as
            // NULL and which matches no row in a comparison.
            if (string.IsNullOrEmpty(text))
            {
                return "NULL";
            }
            // The parse accepts digits with an optional leading sign, one decimal point and
            // surrounding whitespace, under the invariant culture. So "-12.5" and " 201507 " pass,
            // while "1,000", "1e3", "12,5" and numbers too large for decimal fail. Only whether
            // the parse succeeds is used; the parsed number itself is not.
            if (decimal.TryParse(text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                // The input text is returned, not the parsed number, so leading and trailing zeros
                // survive: "007" is written as 007 and "1.50" as 1.50.
                return text;
            }
            // Text that is not a plain number, such as "2015-07", becomes '2015-07', with any
            // inner single quote doubled as in SqlText.
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}
