using System;
using System.Data;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;


namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class SalaryService : MarshalByRefObject, ISalaryService
    {
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling single quotes keeps a value inside one SQL string literal; null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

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

        public string GetCorpSSN(string sCorpSN)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select SSN from M_CORPORATION_COMMON WHERE CORPSN= ").Append(SqlNumber(sCorpSN)).Append(" ");

            // GetOneValue's result is dereferenced with ToString, so what an unknown CORPSN
            // produces depends on what GetOneValue returns for no rows.
            return this.db.GetOneValue(sb.ToString()).ToString();
        }

        public string GetMedCorpFeeAreaCode(string sCorpSN)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select FEEAREACODE from M_CORPORATION_MEDICAL WHERE CORPSN= ").Append(SqlNumber(sCorpSN)).Append(" ");

            return this.db.GetOneValue(sb.ToString()).ToString();
        }



        public int CorpSSStateFlag(string sCorpSN)
        {
            bool flag = false;
            bool flag2 = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            string corpSN = SqlNumber(sCorpSN);
            string SQL = "SELECT CORPSSSTATE FROM M_CORPSSINFO WHERE CORPSN=" + corpSN + " AND SSTYPE='21'  ";
            // GetOneValue's result is dereferenced with ToString, so an employer with no SSTYPE
            // '21' row is not simply treated as state 0; the outcome depends on what GetOneValue
            // returns for no rows.
            flag = (this.db.GetOneValue(SQL).ToString() == "1") ? true : false;

            sb.Append("SELECT * FROM M_CORPSSINFO WHERE CORPSN=" + corpSN + " AND ((SSTYPE = '10' AND CORPSSSTATE ='1') ");
            sb.Append("OR (SSTYPE = '30' AND CORPSSSTATE ='1') ");
            sb.Append("OR (SSTYPE = '40' AND CORPSSSTATE ='1') ");
            sb.Append(") ");
            DataSet ds = this.db.GetDataSet(sb.ToString());
            // Tables[0] is read without a table-count check, so a non-null DataSet with no tables
            // throws here rather than counting as "not enrolled".
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                flag2 = false;

            }
            else
            {
                flag2 = true;
            }
            // Return codes: 1 when the '21' state is '1' and at least one of '10', '30' or '40' is
            // also '1'; 2 when only the '21' state is '1'; 3 whenever the '21' state is not '1',
            // whatever the other schemes hold.
            if (flag)
            {
                if (flag2)
                {
                    return 1;
                }
            }
            if (flag)
            {
                return 2;
            }
            return 3;

        }



        public DataSet GetSalaryInfoForSecData(string[] idcards, string year, string operatorCorpSN)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder strColumns = new System.Text.StringBuilder();


            
            // Rows are filtered on M_PSNSALARY.YEAR, which makes the LEFT JOIN to M_PSNSALARY act
            // as an inner join: people without a salary row for that year are left out.
            sb.Append("SELECT DISTINCT \r\n");
            sb.Append("M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD,M_PERSON_COMMON.FEEPSNTYPE,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,D_SEX.NAME AS SEXNAME,M_PERSON_COMMON.SEX,M_PERSON_COMMON.NAME, M_PERSON_COMMON.CELLPHONE,M_PSNSALARY.AVGSALARY AS SALARY,\r\n");//基本信息
            // FEEBASE_SHENGYU is always returned as an empty string rather than read from
            // M_PSNSALARY.
            sb.Append("M_PSNSALARY.FEEBASE AS FEEBASE, M_PSNSALARY.YEAR AS BIZ_YEAR,M_CORPORATION_COMMON.NAME AS CORPNAME,M_CORPORATION_COMMON.ORGCODE,M_CORPORATION_COMMON.SHORTNAME,M_CORPORATION_COMMON.SSN,M_CORPORATION_SIXIAN.FEEBELONGDEPT,M_CORPORATION_SIXIAN.JOINWAY AS JOINWAY,(CASE WHEN CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) IS NULL THEN '' ELSE CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) END ) AS BALANCECYC,M_CORPORATION_COMMON.CORPTYPE,M_CORPORATION_COMMON.BELONG,M_CORPORATION_COMMON.ECOTYPE,M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS,M_CORPORATION_COMMON.ZIP AS CORPZIP,M_PERSON_COMMON.RESIDENTADDR,M_PERSON_COMMON.RESIDENTZIP,M_PERSON_COMMON.ADDRESS,M_PERSON_COMMON.ZIP,M_PERSON_COMMON.TEL,M_PSNYANGLAODANGCI.BASELEV,M_PERSON_COMMON.LINKMAN,M_PERSON_COMMON.LINKMANTEL,CASE WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ADDRESS  WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTADDR WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ADDRESS ELSE NULL  END AS LISTADDRNAME,CASE WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ZIP  WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTZIP WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ZIP ELSE NULL END AS LISTZIP,M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR,M_PSNSALARY.FEEBASE_YANGLAO,M_PSNSALARY.FEEBASE_SHIYE,''AS FEEBASE_SHENGYU,M_PSNSALARY.FEEBASE_GONGSHANG,\r\n");
            sb.Append("    M_PSNSSINFO.PSNSSSTATE ENDOWMENTSTATE,\r\n");//征收信息
            sb.Append("	M_PSNSSINFO1.PSNSSSTATE MEDICALSTATE,\r\n");
            sb.Append("	M_PSNSSINFO2.PSNSSSTATE UNEMPLOYMENTSTATE,\r\n");
            sb.Append("	M_PSNSSINFO3.PSNSSSTATE COMPOSTATE,\r\n");
            sb.Append("	M_PSNSSINFO4.PSNSSSTATE BEARINGSTATE,\r\n");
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

        // [P-DATA]
        public decimal CalculatePersonFeeBase(decimal dFeeBaseHighest, decimal dFeeBaseLowest, decimal dPsnSalary)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public decimal[] CalculatePersonSxFeeBase(string startmonth, string feepsntype, decimal spsaraly_gs, decimal spsaraly_sy, decimal spsaraly_yl, decimal spsaraly_shiye, decimal personSalary, DataSet[] dslist)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public void ChangeBaselev(DataSet dsPara)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public void ChangeSalary(DataSet dsPara)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public void ChangeSalaryForSecData(DataSet dsPara)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public void ChangeSalarysx(DataSet dsPara)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public bool GetAverageSalary(string year, string sstype, out decimal averageSalary)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public DataTable GetAvgSaralyByYearAndPsnsn(string year)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public DataTable GetBaselevByYear(string year)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public bool GetBeginAndEndMonthOfBizYear(string year, ref string startMonth, ref string endMonth)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public decimal GetBottomSalary()
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public bool GetBusinessYear(string yearMonth, out string year)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public DataSet GetDataSetOtherPalaceFeeBaseRateSX(string startmonth, string sstype)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public DataSet GetDataSetTopBottomSX(string startmonth, string sstype, string corpnum)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public DataSet GetPsnssinfoByIdcard(string idcard)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public DataSet GetSalaryDangci()
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public bool GetTopBottomRate(string yearMonth, out decimal topRate, out decimal bottomRate)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public bool GetTopBottomSalary(string month, ref decimal topSalary, ref decimal bottomSalary)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public void InputSalary(DataSet dsPara)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public bool IsHavePersonByIdcard(string idcard)
        {
            throw new NotImplementedException();
        }

        // [P-DATA]
        public void MakeMonthReport(string operatorId, string accountMonth, string corpSN, bool includeSubCorp, out string errorMessage)
        {
            throw new NotImplementedException();
        }
    }
}
