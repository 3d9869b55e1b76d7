/*
 * Data access and calculation code for salary collection: it builds SQL for lookups on
 * corporations, people and their insurance states, works out contribution bases from salaries and
 * configured limits, and writes results back. Most query text passes caller values through
 * SqlNumber, EscapeSqlLiteral or NumberParameter before they reach db calls. Limit lookups chain
 * together: GetTopBottomSalary needs GetBusinessYear, GetAverageSalary and GetTopBottomRate to
 * succeed in that order. Salary and pension-level saves all go through SaveRows, which tries an
 * update and then an insert for each row inside one transaction. MakeMonthReport uses these
 * lookups, rebuilds one month's per-person and per-department records, and returns any error
 * through an out string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;


namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class SalaryService : MarshalByRefObject, ISalaryService
    {
        /// <summary>
        /// Used for ID card and name values that sit between single quotes in GetExportFileName and
        /// GetSalaryInfoForSecData; for example O'Neil becomes O''Neil, which SQL reads back as
        /// O'Neil.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling single quotes keeps a value inside one SQL string literal; null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Used for corporation ids and years that are placed into the SQL text without quotes, so
        /// the result must be a bare numeric literal.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Parsing with the invariant culture and re-emitting the decimal means only a plain
            // number reaches the SQL text, e.g. " 1,234.50" becomes "1234.50". Anything
            // unparsable, or null, throws ArgumentException before a query is built.
            if (value == null || !decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        public string GetExportFileName(DataTable queryDataTable)
        {
            // The name stays empty unless the lookup below returns at least one row.
            string filename = "";
            System.Text.StringBuilder sburp = new System.Text.StringBuilder();
            sburp.Append("select FEECORP from M_CORPORATION_COMMON  ");
            // The first non-blank of CORPSN, IDCARD and NAME picks the filter, in that order; only
            // row 0 of queryDataTable is read, and an empty table throws. When all three are
            // blank, no WHERE is added and every FEECORP in M_CORPORATION_COMMON feeds the outer
            // IN.
            if (queryDataTable.Rows[0]["CORPSN"] != null && !queryDataTable.Rows[0]["CORPSN"].ToString().Trim().Equals(""))
            {
                sburp.Append(" where CORPSN =  ").Append(SqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()));
            }
            else if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                sburp.Append(" where CORPSN in (select dept_id from m_person_common where idcard='").Append(EscapeSqlLiteral(queryDataTable.Rows[0]["IDCARD"].ToString().Trim())).Append("')");
            }
            else if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                // This fragment has no leading space, so it relies on the trailing spaces already
                // appended after M_CORPORATION_COMMON.
                sburp.Append("where CORPSN in (select dept_id from m_person_common where name='").Append(EscapeSqlLiteral(queryDataTable.Rows[0]["NAME"].ToString().Trim())).Append("')");
            }
            // The outer query takes SSN and FEEAREACODE for the corporations whose CORPSN appears
            // in the FEECORP values chosen by the inner query, so it looks up the corporation that
            // pays fees rather than the one matched directly.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("select ssn,feeareacode from m_corporation_common inner join m_corporation_medical on  m_corporation_common.corpsn=m_corporation_medical.corpsn  where m_corporation_common.corpsn in (");
            sb.Append(sburp).Append(")");
            DataSet ds = this.db.GetDataSet(sb.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The file name is the fee area code followed directly by the SSN with no
                // separator, e.g. FEEAREACODE "01" and SSN "123456" give "01123456". Only the
                // first row is used when several employers match.
                filename = ds.Tables[0].Rows[0]["FEEAREACODE"].ToString().Trim() + ds.Tables[0].Rows[0]["SSN"].ToString().Trim();
            }
            // An empty string is returned when no employer matches or the employer has no
            // M_CORPORATION_MEDICAL row, because the inner join drops it.
            return filename;
        }

        /// <summary>
        /// Takes a corporation id and returns its SSN as text from M_CORPORATION_COMMON; a
        /// non-numeric id throws ArgumentException from SqlNumber before any query is built.
        /// </summary>
        public string GetCorpSSN(string sCorpSN)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select SSN from M_CORPORATION_COMMON WHERE CORPSN= ").Append(SqlNumber(sCorpSN)).Append(" ");

            // GetOneValue's result is dereferenced with ToString, so what an unknown CORPSN
            // produces depends on what GetOneValue returns for no rows.
            return this.db.GetOneValue(sb.ToString()).ToString();
        }

        /// <summary>
        /// Same pattern as GetCorpSSN, but reads FEEAREACODE from M_CORPORATION_MEDICAL, which is
        /// keyed by the same CORPSN.
        /// </summary>
        public string GetMedCorpFeeAreaCode(string sCorpSN)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select FEEAREACODE from M_CORPORATION_MEDICAL WHERE CORPSN= ").Append(SqlNumber(sCorpSN)).Append(" ");

            return this.db.GetOneValue(sb.ToString()).ToString();
        }



        /// <summary>
        /// Returns 1, 2 or 3 depending on the corporation's SSTYPE '21' state and whether any of
        /// SSTYPE '10', '30' or '40' is active.
        /// </summary>
        public int CorpSSStateFlag(string sCorpSN)
        {
            bool medicalActive = false;
            bool otherSchemeActive = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The id is checked once here, and the same validated text is reused in both queries
            // below.
            string corpSN = SqlNumber(sCorpSN);
            string SQL = "SELECT CORPSSSTATE FROM M_CORPSSINFO WHERE CORPSN=" + corpSN + " AND SSTYPE='21'  ";
            // GetOneValue's result is dereferenced with ToString, so an employer with no SSTYPE
            // '21' row is not simply treated as state 0; the outcome depends on what GetOneValue
            // returns for no rows.
            medicalActive = (this.db.GetOneValue(SQL).ToString() == "1") ? true : false;

            // Any single row matching one of the three type and state pairs is enough; the columns
            // fetched by SELECT * are not read, only the row count.
            sb.Append("SELECT * FROM M_CORPSSINFO WHERE CORPSN=" + corpSN + " AND ((SSTYPE = '10' AND CORPSSSTATE ='1') ");
            sb.Append("OR (SSTYPE = '30' AND CORPSSSTATE ='1') ");
            sb.Append("OR (SSTYPE = '40' AND CORPSSSTATE ='1') ");
            sb.Append(") ");
            DataSet ds = this.db.GetDataSet(sb.ToString());
            // Tables[0] is read without a table-count check, so a non-null DataSet with no tables
            // throws here rather than counting as "not enrolled".
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                otherSchemeActive = false;

            }
            else
            {
                otherSchemeActive = true;
            }
            // Return codes: 1 when the '21' state is '1' and at least one of '10', '30' or '40' is
            // also '1'; 2 when only the '21' state is '1'; 3 whenever the '21' state is not '1',
            // whatever the other schemes hold.
            if (medicalActive)
            {
                if (otherSchemeActive)
                {
                    return 1;
                }
            }
            if (medicalActive)
            {
                return 2;
            }
            return 3;

        }



        /// <summary>
        /// Returns one row per matched person with salary, fee bases, corporation details, mailing
        /// address and the state of five insurance types for the given year; only idcards and year
        /// shape the query.
        /// </summary>
        public DataSet GetSalaryInfoForSecData(string[] idcards, string year, string operatorCorpSN)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder strColumns = new System.Text.StringBuilder();


            
            // Rows are filtered on M_PSNSALARY.YEAR, which makes the LEFT JOIN to M_PSNSALARY act
            // as an inner join: people without a salary row for that year are left out.
            sb.Append("SELECT DISTINCT \r\n");
            // SALARY is AVGSALARY renamed, so callers read the approved salary under the same
            // column name that SaveSalary expects on input.
            sb.Append("M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD,M_PERSON_COMMON.FEEPSNTYPE,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,D_SEX.NAME AS SEXNAME,M_PERSON_COMMON.SEX,M_PERSON_COMMON.NAME, M_PERSON_COMMON.CELLPHONE,M_PSNSALARY.AVGSALARY AS SALARY,\r\n");//基本信息
            // FEEBASE_SHENGYU is always returned as an empty string rather than read from
            // M_PSNSALARY.
            sb.Append("M_PSNSALARY.FEEBASE AS FEEBASE, M_PSNSALARY.YEAR AS BIZ_YEAR,M_CORPORATION_COMMON.NAME AS CORPNAME,M_CORPORATION_COMMON.ORGCODE,M_CORPORATION_COMMON.SHORTNAME,M_CORPORATION_COMMON.SSN,M_CORPORATION_SIXIAN.FEEBELONGDEPT,M_CORPORATION_SIXIAN.JOINWAY AS JOINWAY,(CASE WHEN CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) IS NULL THEN '' ELSE CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) END ) AS BALANCECYC,M_CORPORATION_COMMON.CORPTYPE,M_CORPORATION_COMMON.BELONG,M_CORPORATION_COMMON.ECOTYPE,M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS,M_CORPORATION_COMMON.ZIP AS CORPZIP,M_PERSON_COMMON.RESIDENTADDR,M_PERSON_COMMON.RESIDENTZIP,M_PERSON_COMMON.ADDRESS,M_PERSON_COMMON.ZIP,M_PERSON_COMMON.TEL,M_PSNYANGLAODANGCI.BASELEV,M_PERSON_COMMON.LINKMAN,M_PERSON_COMMON.LINKMANTEL,CASE WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ADDRESS  WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTADDR WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ADDRESS ELSE NULL  END AS LISTADDRNAME,CASE WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ZIP  WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTZIP WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ZIP ELSE NULL END AS LISTZIP,M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR,M_PSNSALARY.FEEBASE_YANGLAO,M_PSNSALARY.FEEBASE_SHIYE,''AS FEEBASE_SHENGYU,M_PSNSALARY.FEEBASE_GONGSHANG,\r\n");
            // The five *STATE columns carry the raw PSNSSSTATE codes, or NULL when the person has
            // no row for that type.
            sb.Append("    M_PSNSSINFO.PSNSSSTATE ENDOWMENTSTATE,\r\n");//征收信息
            sb.Append("	M_PSNSSINFO1.PSNSSSTATE MEDICALSTATE,\r\n");
            sb.Append("	M_PSNSSINFO2.PSNSSSTATE UNEMPLOYMENTSTATE,\r\n");
            sb.Append("	M_PSNSSINFO3.PSNSSSTATE COMPOSTATE,\r\n");
            sb.Append("	M_PSNSSINFO4.PSNSSSTATE BEARINGSTATE,\r\n");
            // These display columns show a check mark only for state '1'; every other code,
            // including NULL, shows as an empty string.
            sb.Append("    CASE M_PSNSSINFO.PSNSSSTATE  WHEN '1' THEN '√' ELSE ''  END ENDOWMENT,\r\n");
            sb.Append("    CASE M_PSNSSINFO1.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END MEDICAL,\r\n");
            sb.Append("    CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END UNEMPLOYMENT,\r\n");
            sb.Append("    CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END COMPO,\r\n");
            // BEARING is empty in both branches, so its state shows only through BEARINGSTATE.
            sb.Append("    CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '' ELSE ''  END BEARING \r\n");
            // Each M_PSNSSINFO alias is joined on one SSTYPE ('10', '21', '30', '40', '50');
            // several rows of the same type for one person would multiply the result, and DISTINCT
            // removes only fully identical rows.
            sb.Append("    FROM ((M_PERSON_COMMON LEFT JOIN M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN) LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) left join M_PERSON_SIXIAN on M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN left join M_PSNYANGLAODANGCI on M_PERSON_COMMON.PSNSN=M_PSNYANGLAODANGCI.PSNSN LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN   left join M_CORPORATION_SIXIAN on M_CORPORATION_COMMON.corpsn=M_CORPORATION_SIXIAN.corpsn LEFT JOIN d_sex ON M_PERSON_COMMON.sex = d_sex.code LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE LEFT JOIN M_PSNSSINFO\r\n");
            // Each LEFT JOIN keeps the person even without a row for that SSTYPE, so a missing
            // type gives NULL state columns rather than dropping the person.
            sb.Append("	    ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN\r\n");
            sb.Append("		    AND M_PSNSSINFO.SSTYPE = '10'\r\n");
            sb.Append("    LEFT JOIN D_PSNSSSTATE\r\n");
            sb.Append("	    ON M_PSNSSINFO.PSNSSSTATE=D_PSNSSSTATE.CODE\r\n");
            sb.Append("    LEFT JOIN M_PSNSSINFO M_PSNSSINFO1\r\n");
            sb.Append("	    ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN\r\n");
            sb.Append("		    AND M_PSNSSINFO1.SSTYPE = '21'\r\n");
            sb.Append("    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE1\r\n");
            sb.Append("	    ON M_PSNSSINFO1.PSNSSSTATE=D_PSNSSSTATE1.CODE\r\n");
            sb.Append("    LEFT JOIN M_PSNSSINFO M_PSNSSINFO2\r\n");
            sb.Append("	    ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN\r\n");
            sb.Append("		    AND M_PSNSSINFO2.SSTYPE = '30'\r\n");
            sb.Append("    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE2\r\n");
            sb.Append("	    ON M_PSNSSINFO2.PSNSSSTATE=D_PSNSSSTATE2.CODE\r\n");
            sb.Append("    LEFT JOIN M_PSNSSINFO M_PSNSSINFO3\r\n");
            sb.Append("	    ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN\r\n");
            sb.Append("		    AND M_PSNSSINFO3.SSTYPE = '40'\r\n");
            sb.Append("    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE3\r\n");
            sb.Append("	    ON M_PSNSSINFO3.PSNSSSTATE=D_PSNSSSTATE3.CODE\r\n");
            sb.Append("    LEFT JOIN M_PSNSSINFO M_PSNSSINFO4\r\n");
            sb.Append("	    ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN\r\n");
            sb.Append("		    AND M_PSNSSINFO4.SSTYPE = '50'\r\n");
            sb.Append("    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE4\r\n");
            sb.Append("	    ON M_PSNSSINFO4.PSNSSSTATE=D_PSNSSSTATE4.CODE");

            // The year goes through SqlNumber and each ID card is quote-escaped before joining, so
            // every card lands as its own quoted item in the IN list. An empty idcards array
            // yields IN(''), which matches only rows whose IDCARD is an empty string.
            sb.Append(" WHERE M_PSNSALARY.YEAR="+SqlNumber(year)+" AND M_PERSON_COMMON.IDCARD IN('").Append(string.Join("','", Array.ConvertAll(idcards, EscapeSqlLiteral))).Append("')");
            return this.db.GetDataSet(sb.ToString());
        }

        #region 缴费基数上下限与社平工资

        /// <summary>
        /// 数值参数：文本按不变区域解析为数字，不是数字时抛出异常
        /// </summary>
        private DbParameter NumberParameter(string name, object value)
        {
            // Text is parsed with the invariant culture, so "1234.5" gives 1234.5 whatever the
            // thread culture is; decimal and integer values from DataRows convert directly. Values
            // that cannot be converted throw, which inside SaveRows or MakeMonthReport aborts the
            // whole transaction.
            return db.CreateParameter(name, DbType.Decimal, Convert.ToDecimal(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 调工资缴费基数的计算：工资高于上限取上限，低于下限取下限，否则取工资
        /// </summary>
        public decimal CalculatePersonFeeBase(decimal dFeeBaseHighest, decimal dFeeBaseLowest, decimal dPsnSalary)
        {
            // The upper limit is checked first, so if a lower limit above the upper one were
            // passed, a salary above the upper limit would still return the upper limit. Example:
            // limits 15000 and 3000 give 15000 for 20000, 3000 for 2000 and 4500 for 4500.
            if (dPsnSalary > dFeeBaseHighest)
            {
                return dFeeBaseHighest;
            }
            if (dPsnSalary < dFeeBaseLowest)
            {
                return dFeeBaseLowest;
            }
            return dPsnSalary;
        }

        /// <summary>
        /// 计算人员四险缴费基数，返回顺序与社平工资参数相同：工伤、生育、养老、失业。
        /// dslist按同一顺序给出各险种startmonth时的上下限比例（GetDataSetTopBottomSX或
        /// GetDataSetOtherPalaceFeeBaseRateSX的结果，TOPRATE、BOTTOMRATE为百分数），
        /// 上下限为该险种社平工资乘以比例。
        /// </summary>
        public decimal[] CalculatePersonSxFeeBase(string startmonth, string feepsntype, decimal spsaraly_gs, decimal spsaraly_sy, decimal spsaraly_yl, decimal spsaraly_shiye, decimal personSalary, DataSet[] dslist)
        {
            // The order here fixes the order of both dslist and the returned array: work injury,
            // maternity, pension, unemployment; dslist[i] must hold the limits for avgSalaries[i].
            decimal[] avgSalaries = { spsaraly_gs, spsaraly_sy, spsaraly_yl, spsaraly_shiye };
            decimal[] feeBases = new decimal[avgSalaries.Length];
            for (int i = 0; i < avgSalaries.Length; i++)
            {
                // A missing DataSet, table or row for any of the four types stops the whole
                // calculation; no partial array is returned.
                if (dslist[i] == null || dslist[i].Tables.Count == 0 || dslist[i].Tables[0].Rows.Count == 0)
                {
                    throw new Exception(string.Format("未设置{0}的缴费基数上下限！", startmonth));
                }
                // Only the first row is read, so if several rows share the latest start month the
                // others are ignored.
                DataRow row = dslist[i].Tables[0].Rows[0];
                // TOPRATE and BOTTOMRATE are percentages of the average salary. Example: average
                // 5000 with TOPRATE 300 and BOTTOMRATE 60 gives limits 15000 and 3000, so a salary
                // of 2000 becomes a base of 3000.
                decimal topLimit = avgSalaries[i] * Convert.ToDecimal(row["TOPRATE"]) / 100;
                decimal bottomLimit = avgSalaries[i] * Convert.ToDecimal(row["BOTTOMRATE"]) / 100;
                feeBases[i] = CalculatePersonFeeBase(topLimit, bottomLimit, personSalary);
            }
            return feeBases;
        }

        /// <summary>
        /// 取社平工资(P_LASTYEARSOCIALAVGSALARY.AVG_SALARY)，该表不分险种
        /// </summary>
        /// <param name="year">业务年度</param>
        /// <param name="sstype">险种</param>
        /// <param name="averageSalary">社平工资，没有时为0</param>
        /// <returns>取到返回true</returns>
        public bool GetAverageSalary(string year, string sstype, out decimal averageSalary)
        {
            // The out value is set before the query, so it is 0 on every false return.
            averageSalary = 0;
            object value = db.ExecuteScalar(CommandType.Text, "SELECT AVG_SALARY FROM P_LASTYEARSOCIALAVGSALARY WHERE YEAR = @YEAR",
                NumberParameter("@YEAR", year));
            // No row and a NULL AVG_SALARY are treated alike and report failure.
            if (value == null || value == DBNull.Value)
            {
                return false;
            }
            averageSalary = Convert.ToDecimal(value);
            return true;
        }

        /// <summary>
        /// 取缴费工资上下限比例（该月所在的最近一期，百分数换算为倍数，如300为3）
        /// </summary>
        public bool GetTopBottomRate(string yearMonth, out decimal topRate, out decimal bottomRate)
        {
            // Both outs start at 0 so a false return leaves them defined.
            topRate = 0;
            bottomRate = 0;
            // The subquery picks the latest start month not after the given month. Example:
            // periods 201701 and 202001 with month 201812 choose 201701.
            DataSet ds = db.ExecuteDataSet(CommandType.Text, "SELECT TOPRATE, BOTTOMRATE FROM P_TOPBOTTOMRATE WHERE STARTMONTH IN (SELECT MAX(STARTMONTH) FROM P_TOPBOTTOMRATE WHERE STARTMONTH <= @MONTH)",
                NumberParameter("@MONTH", yearMonth));
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            // Dividing by 100 turns percentages into multipliers, so TOPRATE 300 becomes 3 and
            // BOTTOMRATE 60 becomes 0.6.
            topRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["TOPRATE"]) / 100;
            bottomRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["BOTTOMRATE"]) / 100;
            return true;
        }

        /// <summary>
        /// 取某月缴费工资上下限：该月业务年度的社平工资乘以上下限比例
        /// </summary>
        public bool GetTopBottomSalary(string month, ref decimal topSalary, ref decimal bottomSalary)
        {
            string year;
            decimal averageSalary, topRate, bottomRate;
            // The three lookups run in order and stop at the first failure: the month's business
            // year, then the average salary for that year (passing the YiLiao type code), then the
            // month's limit rates. On failure topSalary and bottomSalary keep whatever the caller
            // passed in.
            if (!GetBusinessYear(month, out year)
                || !GetAverageSalary(year, ((int)SSTypeEnum.YiLiao).ToString(), out averageSalary)
                || !GetTopBottomRate(month, out topRate, out bottomRate))
            {
                return false;
            }
            // Example: average salary 6000 with multipliers 3 and 0.6 gives limits 18000 and 3600.
            topSalary = averageSalary * topRate;
            bottomSalary = averageSalary * bottomRate;
            return true;
        }

        /// <summary>
        /// 取四险某险种startmonth时的上下限比例（P_TOPBOTTOMRATE_SX，corpnum：0全部单位、1非社区单位、2社区单位）
        /// </summary>
        public DataSet GetDataSetTopBottomSX(string startmonth, string sstype, string corpnum)
        {
            // @SSTYPE and @CORPNUM appear in both the outer query and the subquery, so the latest
            // start month is chosen within that type and unit group; another group's later period
            // cannot hide this one. The result may have no rows, which CalculatePersonSxFeeBase
            // treats as an error.
            return db.ExecuteDataSet(CommandType.Text, "SELECT STARTMONTH, SSTYPE, CORPNUM, BOTTOMRATE, TOPRATE FROM P_TOPBOTTOMRATE_SX WHERE SSTYPE = @SSTYPE AND CORPNUM = @CORPNUM AND STARTMONTH IN (SELECT MAX(STARTMONTH) FROM P_TOPBOTTOMRATE_SX WHERE SSTYPE = @SSTYPE AND CORPNUM = @CORPNUM AND STARTMONTH <= @STARTMONTH)",
                db.CreateParameter("@SSTYPE", DbType.String, sstype),
                db.CreateParameter("@CORPNUM", DbType.String, corpnum),
                NumberParameter("@STARTMONTH", startmonth));
        }

        /// <summary>
        /// 取四险某险种startmonth时的异地人员缴费基数比例（P_OTHERPALACEFEEBASERATE_SIXIAN）
        /// </summary>
        public DataSet GetDataSetOtherPalaceFeeBaseRateSX(string startmonth, string sstype)
        {
            // Same latest-period pattern as GetDataSetTopBottomSX, filtered by insurance type
            // only; the extra AVGSALARYBOTTOM column is returned alongside the rates.
            return db.ExecuteDataSet(CommandType.Text, "SELECT STARTMONTH, SSTYPE, BOTTOMRATE, TOPRATE, AVGSALARYBOTTOM FROM P_OTHERPALACEFEEBASERATE_SIXIAN WHERE SSTYPE = @SSTYPE AND STARTMONTH IN (SELECT MAX(STARTMONTH) FROM P_OTHERPALACEFEEBASERATE_SIXIAN WHERE SSTYPE = @SSTYPE AND STARTMONTH <= @STARTMONTH)",
                db.CreateParameter("@SSTYPE", DbType.String, sstype),
                NumberParameter("@STARTMONTH", startmonth));
        }

        /// <summary>
        /// 获取最低工资：当年（没有时取之前最近一年）的P_BOTTOMSALARY，没有设置时为0
        /// </summary>
        public decimal GetBottomSalary()
        {
            // The year is the first four characters of Util.GetSysDate(); if that year has no row,
            // the most recent earlier year is used.
            object value = db.ExecuteScalar(CommandType.Text, "SELECT BOTTOMSALARY FROM P_BOTTOMSALARY WHERE YEAR IN (SELECT MAX(YEAR) FROM P_BOTTOMSALARY WHERE YEAR <= @YEAR)",
                NumberParameter("@YEAR", Util.GetSysDate().Substring(0, 4)));
            // No configured year, or a NULL value, gives 0 rather than an error.
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToDecimal(value);
        }
        #endregion

        #region 业务年度

        /// <summary>
        /// 根据年月取业务年度（P_YEARSET）
        /// </summary>
        /// <param name="yearMonth">年月，如201003</param>
        /// <param name="year">业务年度</param>
        /// <returns>该年月有业务年度时返回true</returns>
        public bool GetBusinessYear(string yearMonth, out string year)
        {
            // A month matches a business year when it lies between STARTMONTH and ENDMONTH
            // inclusive. Example: 201003 matches a year running 200907 to 201006.
            object value = db.ExecuteScalar(CommandType.Text, "SELECT YEAR FROM P_YEARSET WHERE STARTMONTH <= @MONTH AND ENDMONTH >= @MONTH",
                NumberParameter("@MONTH", yearMonth));
            // No match and a NULL YEAR both give "", and the empty string is what the return value
            // tests.
            year = (value == null || value == DBNull.Value) ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            return year != "";
        }

        /// <summary>
        /// 取业务年度的起止月份
        /// </summary>
        public bool GetBeginAndEndMonthOfBizYear(string year, ref string startMonth, ref string endMonth)
        {
            // Only the first matching P_YEARSET row is used for the start and end months.
            DataSet ds = db.ExecuteDataSet(CommandType.Text, "SELECT STARTMONTH, ENDMONTH FROM P_YEARSET WHERE YEAR = @YEAR",
                NumberParameter("@YEAR", year));
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            // The ref values are changed only on success; on a false return they keep the caller's
            // values.
            startMonth = Convert.ToString(ds.Tables[0].Rows[0]["STARTMONTH"], CultureInfo.InvariantCulture);
            endMonth = Convert.ToString(ds.Tables[0].Rows[0]["ENDMONTH"], CultureInfo.InvariantCulture);
            return true;
        }
        #endregion

        #region 养老缴费档次

        /// <summary>
        /// 获取职工的缴费档次（可用的P_BASELEV）
        /// </summary>
        public DataSet GetSalaryDangci()
        {
            // Returns every level with STATUS 1 across all start months, ordered by DANGCI; no
            // date filter is applied.
            return db.GetDataSet("SELECT DANGCI, RATE, STARTMONTH FROM P_BASELEV WHERE STATUS = 1 ORDER BY DANGCI");
        }

        /// <summary>
        /// 通过年份得到该年最小缴费月（业务年度起始月）执行的缴费档次
        /// </summary>
        public DataTable GetBaselevByYear(string year)
        {
            string startMonth = "", endMonth = "";
            // A year with no P_YEARSET row throws here instead of returning an empty table.
            if (!GetBeginAndEndMonthOfBizYear(year, ref startMonth, ref endMonth))
            {
                throw new Exception(string.Format("未设置{0}业务年度！", year));
            }
            // The levels in effect at the business year's first month are returned. Example: a
            // year starting 201007 uses the P_BASELEV rows with the latest STARTMONTH at or before
            // 201007.
            return db.ExecuteDataTable(CommandType.Text, "SELECT DANGCI, RATE, STARTMONTH FROM P_BASELEV WHERE STARTMONTH IN (SELECT MAX(STARTMONTH) FROM P_BASELEV WHERE STARTMONTH <= @MONTH) ORDER BY DANGCI",
                NumberParameter("@MONTH", startMonth));
        }

        /// <summary>
        /// 缴费基数设置：按人员和年度保存养老缴费档次与养老缴费基数（M_PSNYANGLAODANGCI）
        /// </summary>
        /// <param name="dsPara">Tables[0]每行：PSNSN、BIZ_YEAR、BASELEV、NewYangLaoJiShu，可有OPERATOR</param>
        public void ChangeBaselev(DataSet dsPara)
        {
            // The date is read once, so every saved row gets the same OPDATE.
            string sysDate = Util.GetSysDate();
            // Passing false means every row in Tables[0] is saved; there is no ISCHANGE filter for
            // pension levels.
            SaveRows(dsPara.Tables[0], false,
                "UPDATE M_PSNYANGLAODANGCI SET BASELEV = @BASELEV, YANGLAOJISHU = @YANGLAOJISHU, OPERATOR = @OPERATOR, OPDATE = @OPDATE WHERE PSNSN = @PSNSN AND YEAR = @YEAR",
                "INSERT INTO M_PSNYANGLAODANGCI (PSNSN, YEAR, BASELEV, YANGLAOJISHU, OPERATOR, OPDATE) VALUES (@PSNSN, @YEAR, @BASELEV, @YANGLAOJISHU, @OPERATOR, @OPDATE)",
                delegate(DataRow row)
                {
                    // The delegate runs per row and per statement; when the row's table has no
                    // OPERATOR column, @OPERATOR is given null.
                    return new DbParameter[] {
                        NumberParameter("@PSNSN", row["PSNSN"]),
                        NumberParameter("@YEAR", row["BIZ_YEAR"]),
                        db.CreateParameter("@BASELEV", DbType.String, row["BASELEV"]),
                        db.CreateParameter("@YANGLAOJISHU", DbType.Decimal, row["NewYangLaoJiShu"]),
                        db.CreateParameter("@OPERATOR", DbType.Decimal, row.Table.Columns.Contains("OPERATOR") ? row["OPERATOR"] : null),
                        NumberParameter("@OPDATE", sysDate) };
                });
        }
        #endregion

        #region 工资核定

        /// <summary>
        /// 每行生成一次的语句参数
        /// </summary>
        private delegate DbParameter[] RowParameters(DataRow row);

        /// <summary>
        /// 在一个事务中逐行保存：先按更新语句更新，没有更新到记录时新增
        /// </summary>
        /// <param name="onlyChanged">只保存ISCHANGE为1的行</param>
        private void SaveRows(DataTable table, bool onlyChanged, string updateSql, string insertSql, RowParameters parameters)
        {
            // The connection is opened here and disposed by the using block after commit or
            // rollback.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // Every update and insert below is passed this same trans, so all rows of one call
                // are committed or rolled back together.
                DbTransaction trans = db.BeginTransaction(conn);
                try
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Convert.ToString turns DBNull into "", so a row with a NULL ISCHANGE is
                        // skipped like one marked "0"; when onlyChanged is true the table must
                        // have an ISCHANGE column.
                        if (onlyChanged && Convert.ToString(row["ISCHANGE"]) != "1")
                        {
                            continue;
                        }
                        // When the update call returns 0 the row is inserted instead. The delegate
                        // is invoked again for the insert, so each statement receives its own new
                        // parameter objects rather than the update's.
                        if (db.ExecuteNonQuery(trans, CommandType.Text, updateSql, parameters(row)) == 0)
                        {
                            db.ExecuteNonQuery(trans, CommandType.Text, insertSql, parameters(row));
                        }
                    }
                    // Commit happens only after every row has been written.
                    db.CommitTransaction(trans);
                }
                catch
                {
                    // Any failure rolls back all rows written so far in this call and rethrows the
                    // original exception to the caller.
                    db.RollbackTransaction(trans);
                    throw;
                }
                finally
                {
                    // The transaction object is disposed on both success and failure paths.
                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存核定工资（M_PSNSALARY，按PSNSN和年度）
        /// </summary>
        /// <param name="dtSalary">每行：PSNSN、BIZ_YEAR、SALARY、FEEBASE，四险时另有FEEBASE_YANGLAO、FEEBASE_SHIYE、FEEBASE_GONGSHANG、FEEBASE_SHENGYU，可有OPERATOR、ISCHANGE</param>
        /// <param name="onlyChanged">只保存ISCHANGE为1（调整过）的行</param>
        /// <param name="withSxFeeBase">同时保存四险缴费基数</param>
        private void SaveSalary(DataTable dtSalary, bool onlyChanged, bool withSxFeeBase)
        {
            // One OPDATE value is shared by every row of this save.
            string sysDate = Util.GetSysDate();
            // Column names come only from this fixed array, so the SQL text built from them never
            // contains caller data.
            string[] sxColumns = withSxFeeBase ? new string[] { "FEEBASE_YANGLAO", "FEEBASE_SHIYE", "FEEBASE_GONGSHANG", "FEEBASE_SHENGYU" } : new string[0];
            StringBuilder updateSql = new StringBuilder("UPDATE M_PSNSALARY SET AVGSALARY = @AVGSALARY, FEEBASE = @FEEBASE, OPERATOR = @OPERATOR, OPDATE = @OPDATE");
            StringBuilder insertColumns = new StringBuilder("PSNSN, YEAR, AVGSALARY, FEEBASE, OPERATOR, OPDATE");
            StringBuilder insertValues = new StringBuilder("@PSNSN, @YEAR, @AVGSALARY, @FEEBASE, @OPERATOR, @OPDATE");
            // Each name is added to the SET list, the insert column list and the insert value list
            // in the same order. With withSxFeeBase the update ends with "..., FEEBASE_SHENGYU =
            // @FEEBASE_SHENGYU WHERE ...".
            foreach (string column in sxColumns)
            {
                updateSql.Append(", ").Append(column).Append(" = @").Append(column);
                insertColumns.Append(", ").Append(column);
                insertValues.Append(", @").Append(column);
            }
            // The WHERE clause is added after the optional columns so it stays at the end of the
            // statement.
            updateSql.Append(" WHERE PSNSN = @PSNSN AND YEAR = @YEAR");

            // Both statements use the same parameter names, so the delegate's one list serves both
            // the update and the insert.
            SaveRows(dtSalary, onlyChanged, updateSql.ToString(),
                "INSERT INTO M_PSNSALARY (" + insertColumns + ") VALUES (" + insertValues + ")",
                delegate(DataRow row)
                {
                    // The list holds six fixed parameters plus one per entry in sxColumns,
                    // matching the placeholders built above.
                    List<DbParameter> list = new List<DbParameter>();
                    list.Add(NumberParameter("@PSNSN", row["PSNSN"]));
                    list.Add(NumberParameter("@YEAR", row["BIZ_YEAR"]));
                    list.Add(db.CreateParameter("@AVGSALARY", DbType.Decimal, row["SALARY"]));
                    list.Add(db.CreateParameter("@FEEBASE", DbType.Decimal, row["FEEBASE"]));
                    list.Add(db.CreateParameter("@OPERATOR", DbType.Decimal, row.Table.Columns.Contains("OPERATOR") ? row["OPERATOR"] : null));
                    list.Add(NumberParameter("@OPDATE", sysDate));
                    foreach (string column in sxColumns)
                    {
                        // Each extra column is read from the row under its own name, so a table
                        // missing one of them throws when sxColumns is not empty.
                        list.Add(db.CreateParameter("@" + column, DbType.Decimal, row[column]));
                    }
                    return list.ToArray();
                });
        }

        /// <summary>
        /// 调整工资：保存调整过的人员的工资和医疗缴费基数
        /// </summary>
        public void ChangeSalary(DataSet dsPara)
        {
            // Only rows with ISCHANGE "1" are saved, and the four extra fee base columns are left
            // untouched.
            SaveSalary(dsPara.Tables[0], true, false);
        }

        /// <summary>
        /// 调整工资[双休非强制]：保存调整过的人员的工资、医疗和四险缴费基数
        /// </summary>
        public void ChangeSalarysx(DataSet dsPara)
        {
            // Only rows with ISCHANGE "1" are saved, together with the four extra fee base
            // columns.
            SaveSalary(dsPara.Tables[0], true, true);
        }

        /// <summary>
        /// 调整工资[双休强制版]：保存全部人员的工资、医疗和四险缴费基数
        /// </summary>
        public void ChangeSalaryForSecData(DataSet dsPara)
        {
            // Every row is saved with all fee base columns, whatever ISCHANGE holds.
            SaveSalary(dsPara.Tables[0], false, true);
        }

        /// <summary>
        /// 录入工资：保存全部人员的工资、医疗和四险缴费基数
        /// </summary>
        public void InputSalary(DataSet dsPara)
        {
            // Same call as ChangeSalaryForSecData: all rows, all fee base columns.
            SaveSalary(dsPara.Tables[0], false, true);
        }

        /// <summary>
        /// 取某年度全部人员的核定工资
        /// </summary>
        public DataTable GetAvgSaralyByYearAndPsnsn(string year)
        {
            // Returns every person with a salary row for the year; people without one do not
            // appear.
            return db.ExecuteDataTable(CommandType.Text, "SELECT PSNSN, AVGSALARY FROM M_PSNSALARY WHERE YEAR = @YEAR",
                NumberParameter("@YEAR", year));
        }

        /// <summary>
        /// 是否有该身份证号的人员
        /// </summary>
        public bool IsHavePersonByIdcard(string idcard)
        {
            // COUNT(*) always returns one row, so the result is true when at least one person has
            // this ID card.
            return Convert.ToInt32(db.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM M_PERSON_COMMON WHERE IDCARD = @IDCARD",
                db.CreateParameter("@IDCARD", DbType.String, idcard))) > 0;
        }

        /// <summary>
        /// 根据身份证号取人员的各险种参保状态
        /// </summary>
        public DataSet GetPsnssinfoByIdcard(string idcard)
        {
            // The inner join returns one row per insurance type the person has, ordered by SSTYPE;
            // an unknown ID card gives an empty table.
            return db.ExecuteDataSet(CommandType.Text, "SELECT M_PSNSSINFO.PSNSN, M_PSNSSINFO.SSTYPE, M_PSNSSINFO.PSNSSSTATE, M_PSNSSINFO.INPUTSSSTATE, M_PSNSSINFO.JOINDATE FROM M_PSNSSINFO INNER JOIN M_PERSON_COMMON ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN WHERE M_PERSON_COMMON.IDCARD = @IDCARD ORDER BY M_PSNSSINFO.SSTYPE",
                db.CreateParameter("@IDCARD", DbType.String, idcard));
        }
        #endregion

        #region 医疗月报

        /// <summary>
        /// 生成单位户月缴费报表（医疗）：按该月业务年度的核定工资和缴费比例生成参加医疗保险(21)人员的
        /// 月记账(M_PSNMONTHACCOUNT)，再按部门汇总(M_DEPTMONTHACCOUNT)；重新生成时先删除该月原有记录。
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="corpSN">单位</param>
        /// <param name="includeSubCorp">是否包含由该单位缴费的下属单位</param>
        /// <param name="errorMessage">失败原因，成功时为空</param>
        public void MakeMonthReport(string operatorId, string accountMonth, string corpSN, bool includeSubCorp, out string errorMessage)
        {
            // errorMessage is set to "" first, so an empty string on return means the report was
            // written.
            errorMessage = "";
            string year;
            decimal corpRate, personRate, shengYuCorpRate, shengYuPsnRate, vastCorpRate, vastPersonFee, offiCorpRate;
            decimal topSalary = 0, bottomSalary = 0;
            // The three required lookups run in order and return at the first failure with a
            // message; nothing has been deleted or written at that point.
            if (!GetBusinessYear(accountMonth, out year))
            {
                errorMessage = "获取业务年度失败,请检查系统参数设置!";
                return;
            }
            if (!GetBaseRate(accountMonth, out corpRate, out personRate, out shengYuCorpRate, out shengYuPsnRate))
            {
                errorMessage = "未设置基本医疗保险缴费比例，无法生成月报！";
                return;
            }
            if (!GetVastRate(accountMonth, out vastCorpRate, out vastPersonFee))
            {
                errorMessage = "未设置大额医疗缴费标准，无法生成月报！";
                return;
            }
            // The boolean result is not tested, so the report is built with whatever rate this
            // call puts in offiCorpRate.
            GetPsnOffiDueCorpRate(accountMonth, out offiCorpRate);
            // If the limits are missing, topSalary and bottomSalary stay 0; the 0 checks below
            // then skip the clamping and the lower and upper counts.
            GetTopBottomSalary(accountMonth, ref topSalary, ref bottomSalary);

            // 缴费单位及其下属缴费单位
            string corpFilter = includeSubCorp
                ? " (M_CORPORATION_COMMON.CORPSN = @CORPSN OR M_CORPORATION_COMMON.FEECORP = @CORPSN) "
                : " M_CORPORATION_COMMON.CORPSN = @CORPSN ";
            // The same @CORPSN parameter serves both sides of the OR in corpFilter, and this
            // department list is reused by both deletes.
            string deptOfCorps = "SELECT M_DEPARTMENT.ID FROM M_DEPARTMENT INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN WHERE" + corpFilter;
            string sysDate = Util.GetSysDate();

            using (DbConnection conn = db.CreateConnection())
            {
                // The deletes and all inserts share one transaction, so a failure leaves the
                // month's old records in place.
                conn.Open();
                DbTransaction trans = db.BeginTransaction(conn);
                try
                {
                    //删除该月的人员记录和部门汇总记录
                    db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_PSNMONTHACCOUNT WHERE ACCOUNTMONTH = @MONTH AND DEPT_ID IN (" + deptOfCorps + ")",
                        NumberParameter("@MONTH", accountMonth), NumberParameter("@CORPSN", corpSN));
                    // Deleting both tables first lets the report be rerun for the same month
                    // without duplicate rows; with includeSubCorp false only the corporation's own
                    // departments are cleared.
                    db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_DEPTMONTHACCOUNT WHERE ACCOUNTMONTH = @MONTH AND DEPT_ID IN (" + deptOfCorps + ")",
                        NumberParameter("@MONTH", accountMonth), NumberParameter("@CORPSN", corpSN));

                    //参加医疗保险且有该业务年度核定工资的人员：参保缴费的，以及个人资料录入时选择参加医疗保险、尚待增员的（PSNSSSTATE为0、INPUTSSSTATE为1）
                    DataTable dtPerson = db.ExecuteDataTable(trans, CommandType.Text,
                        "SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.DEPT_ID, M_PERSON_COMMON.FEEPSNTYPE, M_PSNSALARY.AVGSALARY, M_PSNSALARY.FEEBASE, M_PERSON_OFFI.PSNOFFIFLAG "
                        + "FROM M_PERSON_COMMON INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID "
                        + "INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN "
                        + "INNER JOIN M_PSNSALARY ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN AND M_PSNSALARY.YEAR = @YEAR "
                        + "INNER JOIN M_PSNSSINFO ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND M_PSNSSINFO.SSTYPE = '21' AND (M_PSNSSINFO.PSNSSSTATE = '1' OR (M_PSNSSINFO.PSNSSSTATE = '0' AND M_PSNSSINFO.INPUTSSSTATE = '1')) "
                        + "LEFT JOIN M_PERSON_OFFI ON M_PERSON_OFFI.PSNSN = M_PERSON_COMMON.PSNSN WHERE" + corpFilter,
                        NumberParameter("@YEAR", year), NumberParameter("@CORPSN", corpSN));

                    // 部门编号 -> 汇总项（见下方sums的下标）
                    Dictionary<string, decimal[]> deptSums = new Dictionary<string, decimal[]>();
                    // People without a salary row for the business year are dropped by the inner
                    // join, so they add nothing to the department sums.
                    foreach (DataRow person in dtPerson.Rows)
                    {
                        // 没有核定缴费基数时（个人资料录入只保存工资），按工资与该月缴费工资上下限计算
                        decimal feeBase = person["FEEBASE"] != DBNull.Value ? Convert.ToDecimal(person["FEEBASE"])
                            : person["AVGSALARY"] != DBNull.Value && topSalary > 0 ? CalculatePersonFeeBase(topSalary, bottomSalary, Convert.ToDecimal(person["AVGSALARY"])) : 0;
                        // Amounts are rounded to two places with Math.Round's default to-even
                        // rule. Example: base 5000 at rate 0.08 gives 400.00, and 0.125 rounds to
                        // 0.12.
                        decimal baseCorp = Math.Round(feeBase * corpRate, 2);
                        decimal basePsn = Math.Round(feeBase * personRate, 2);
                        decimal vastCorp = Math.Round(feeBase * vastCorpRate, 2);
                        // Only people with PSNOFFIFLAG "1" owe the OFFI amount; a missing
                        // M_PERSON_OFFI row gives "" and so 0.
                        decimal offiCorp = Convert.ToString(person["PSNOFFIFLAG"]) == "1" ? Math.Round(feeBase * offiCorpRate, 2) : 0;
                        db.ExecuteNonQuery(trans, CommandType.Text,
                            "INSERT INTO M_PSNMONTHACCOUNT (PSNSN, DEPT_ID, ACCOUNTMONTH, FEEKIND, FEEPSNTYPE, FEEBASE, BASE_CORP, BASE_PSN, VAST_CORP, VAST_PSN, OFFI_CORP, SRET_CORP) "
                            + "VALUES (@PSNSN, @DEPT_ID, @MONTH, '1', @FEEPSNTYPE, @FEEBASE, @BASE_CORP, @BASE_PSN, @VAST_CORP, @VAST_PSN, @OFFI_CORP, 0)",
                            NumberParameter("@PSNSN", person["PSNSN"]), NumberParameter("@DEPT_ID", person["DEPT_ID"]), NumberParameter("@MONTH", accountMonth),
                            db.CreateParameter("@FEEPSNTYPE", DbType.String, person["FEEPSNTYPE"]), NumberParameter("@FEEBASE", feeBase),
                            NumberParameter("@BASE_CORP", baseCorp), NumberParameter("@BASE_PSN", basePsn),
                            NumberParameter("@VAST_CORP", vastCorp), NumberParameter("@VAST_PSN", vastPersonFee), NumberParameter("@OFFI_CORP", offiCorp));

                        // Sums are kept per department id as text so they can be matched to the
                        // department rows read later.
                        string deptId = Convert.ToString(person["DEPT_ID"], CultureInfo.InvariantCulture);
                        if (!deptSums.ContainsKey(deptId))
                        {
                            // Each department gets fourteen totals, filled by index as the
                            // comments on the next lines show.
                            deptSums[deptId] = new decimal[14];
                        }
                        decimal[] sums = deptSums[deptId];
                        string feePsnType = Convert.ToString(person["FEEPSNTYPE"]);
                        // FEEPSNTYPE "13" counts at index 1 and "12" at index 2; every other type,
                        // including empty, counts as active at index 0.
                        sums[feePsnType == "13" ? 1 : feePsnType == "12" ? 2 : 0] += 1;     // 0在职 1退休 2离休人数
                        sums[3] += (bottomSalary > 0 && feeBase <= bottomSalary) ? 1 : 0;   // 按下限缴费人数
                        sums[4] += (topSalary > 0 && feeBase >= topSalary) ? 1 : 0;         // 按上限缴费人数
                        sums[5] += feeBase;
                        sums[6] += person["AVGSALARY"] == DBNull.Value ? 0 : Convert.ToDecimal(person["AVGSALARY"]);
                        sums[7] += baseCorp;
                        sums[8] += basePsn;
                        sums[9] += vastCorp;
                        // vastPersonFee is a fixed amount per person, not a rate, so the
                        // department total is that amount times the headcount.
                        sums[10] += vastPersonFee;
                        if (Convert.ToString(person["PSNOFFIFLAG"]) == "1")
                        {
                            sums[11] += 1;                                                  // 统筹外人数、基数与单位缴费
                            sums[12] += feeBase;
                            sums[13] += offiCorp;
                        }
                    }

                    //部门汇总：单位的每个部门（含单位本身）一条
                    DataTable dtDept = db.ExecuteDataTable(trans, CommandType.Text,
                        "SELECT M_DEPARTMENT.ID, M_DEPARTMENT.CORP_BELONG FROM M_DEPARTMENT INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN WHERE" + corpFilter,
                        NumberParameter("@CORPSN", corpSN));
                    // Every department of the selected corporations gets a row, even one with no
                    // people; it then uses an all-zero sums array.
                    foreach (DataRow dept in dtDept.Rows)
                    {
                        string deptId = Convert.ToString(dept["ID"], CultureInfo.InvariantCulture);
                        decimal[] sums = deptSums.ContainsKey(deptId) ? deptSums[deptId] : new decimal[14];
                        // Joins and leavers are counted from change records of this department and
                        // month whose PSNSSTYPE contains "21"; CHGTYPE "1" is an increase and "2"
                        // a decrease.
                        string changeSql = "SELECT COUNT(*) FROM M_PSNCHGRECORD WHERE DEPTID = @DEPT_ID AND CHGTYPE = @CHGTYPE AND CHGMONTH = @MONTH AND PSNSSTYPE LIKE '%21%'";
                        object increase = db.ExecuteScalar(trans, CommandType.Text, changeSql, NumberParameter("@DEPT_ID", deptId),
                            db.CreateParameter("@CHGTYPE", DbType.String, "1"), NumberParameter("@MONTH", accountMonth));
                        object decrease = db.ExecuteScalar(trans, CommandType.Text, changeSql, NumberParameter("@DEPT_ID", deptId),
                            db.CreateParameter("@CHGTYPE", DbType.String, "2"), NumberParameter("@MONTH", accountMonth));
                        // Only the due columns are filled from sums; the add, refund, retiree
                        // change and SRET columns are written as 0, and CORPSN is the department's
                        // own corporation, not the caller's corpSN.
                        db.ExecuteNonQuery(trans, CommandType.Text,
                            "INSERT INTO M_DEPTMONTHACCOUNT (ACCOUNTMONTH, CORPSN, DEPT_ID, TOTAL_ACT, INCR_ACT, DESC_ACT, TOTAL_RET, INCR_RET, DECR_RET, TOTAL_SRET, INCR_SRET, DECR_SRET, "
                            + "TOTAL_LOWEST, TOTAL_HIGHEST, SUM_OF_FEEBASE, SUM_OF_SALARY, BASE_DUE_CORP, BASE_DUE_PSN, BASE_ADD_CORP, BASE_ADD_PSN, BASE_REF_CORP, BASE_REF_PSN, "
                            + "VAST_DUE_CORP, VAST_DUE_PSN, VAST_ADD_CORP, VAST_ADD_PSN, VAST_REF_CORP, VAST_REF_PSN, TOTAL_OFFI_PSN, SUM_OF_OFFI_FEEBASE, OFFI_DUE_CORP, OFFI_ADD_CORP, OFFI_REF_CORP, "
                            + "SRET_DUE_CORP, SRET_ADD_CORP, SRET_REF_CORP) VALUES (@MONTH, @CORPSN, @DEPT_ID, @TOTAL_ACT, @INCR_ACT, @DESC_ACT, @TOTAL_RET, 0, 0, @TOTAL_SRET, 0, 0, "
                            + "@TOTAL_LOWEST, @TOTAL_HIGHEST, @SUM_OF_FEEBASE, @SUM_OF_SALARY, @BASE_DUE_CORP, @BASE_DUE_PSN, 0, 0, 0, 0, "
                            + "@VAST_DUE_CORP, @VAST_DUE_PSN, 0, 0, 0, 0, @TOTAL_OFFI_PSN, @SUM_OF_OFFI_FEEBASE, @OFFI_DUE_CORP, 0, 0, 0, 0, 0)",
                            NumberParameter("@MONTH", accountMonth), NumberParameter("@CORPSN", dept["CORP_BELONG"]), NumberParameter("@DEPT_ID", deptId),
                            NumberParameter("@TOTAL_ACT", sums[0]), NumberParameter("@INCR_ACT", increase), NumberParameter("@DESC_ACT", decrease),
                            NumberParameter("@TOTAL_RET", sums[1]), NumberParameter("@TOTAL_SRET", sums[2]),
                            NumberParameter("@TOTAL_LOWEST", sums[3]), NumberParameter("@TOTAL_HIGHEST", sums[4]),
                            NumberParameter("@SUM_OF_FEEBASE", sums[5]), NumberParameter("@SUM_OF_SALARY", sums[6]),
                            NumberParameter("@BASE_DUE_CORP", sums[7]), NumberParameter("@BASE_DUE_PSN", sums[8]),
                            NumberParameter("@VAST_DUE_CORP", sums[9]), NumberParameter("@VAST_DUE_PSN", sums[10]),
                            NumberParameter("@TOTAL_OFFI_PSN", sums[11]), NumberParameter("@SUM_OF_OFFI_FEEBASE", sums[12]), NumberParameter("@OFFI_DUE_CORP", sums[13]));
                    }
                    // Commit runs only after every department row is inserted.
                    db.CommitTransaction(trans);
                }
                catch (Exception err)
                {
                    // Unlike SaveRows, the exception is not rethrown: the rollback also undoes the
                    // deletes, and the caller learns of the failure only through errorMessage.
                    db.RollbackTransaction(trans);
                    errorMessage = err.Message;
                }
                finally
                {
                    // The transaction is disposed whether the report was committed or rolled back.
                    trans.Dispose();
                }
            }
        }
        #endregion
    }
}
