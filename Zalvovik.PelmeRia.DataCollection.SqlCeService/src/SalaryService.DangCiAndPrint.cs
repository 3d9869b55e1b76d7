/*
 * Runs two person lookups for the salary service, one for the DangCi modify query and one for
 * printing a year's salary. Each method concatenates a fixed SELECT that joins each person to the
 * given year's salary row, their department, the department's employer, that employer's settings
 * and five per-insurance-type state rows. It then appends filters read from the first row of the
 * caller's query table. The optional filters are gathered in a second builder and appended after
 * the fixed WHERE conditions. The employer filter is required, and a missing one throws
 * ArgumentNullException before db.GetDataSet is reached.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService {
	/// <summary>
	/// 社保管理
	/// </summary>
	public partial class SalaryService : MarshalByRefObject, Zalvovik.PelmeRia.DataCollection.IService.ISalaryService {

		#region 年度管理

        /// <summary>
        /// Reads every filter from the first row of queryDataTable only; that table must have at
        /// least one row and columns CORPSN, NAME, IDCARD and DEPT_ID, or indexing throws. year is
        /// passed through ToSqlNumber, so a non-numeric year matches no salary or base row.
        /// </summary>
        public DataSet GetSalaryInfoForDangCiModify(DataTable queryDataTable, string year, string operatorCorpSN)
        {
            // Holds the fixed SELECT, joins and mandatory WHERE conditions; nothing from the
            // caller's name or ID card reaches it directly.
            StringBuilder sb = new StringBuilder();

            // Collects the operator, name, ID card, employer and department conditions in the
            // order they are tested; because all are ANDed, that order does not change the result.
            StringBuilder whereBuilder = new StringBuilder();
            // DISTINCT removes rows duplicated by the left joins when one person has several rows
            // in a joined table with identical selected values.
            sb.Append(@"SELECT distinct M_PERSON_COMMON.PSNSN,
                M_PERSON_COMMON.IDCARD,
                M_PERSON_COMMON.FEEPSNTYPE,
                D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,
                D_SEX.NAME AS SEXNAME,
                M_PERSON_COMMON.SEX,
                M_PERSON_COMMON.NAME,
                M_PERSON_COMMON.CELLPHONE,
                M_PSNYANGLAODANGCI.YangLaoJiShu AS NewYangLaoJiShu,
                M_PSNYANGLAODANGCI.YangLaoJiShu,
                M_PSNYANGLAODANGCI.YEAR AS BIZ_YEAR,
                M_CORPORATION_COMMON.NAME AS PSNCORPNAME,
                M_CORPORATION_COMMON_FEECORP.NAME AS CORPNAME,
                M_CORPORATION_COMMON.ORGCODE,
                M_CORPORATION_COMMON.SHORTNAME,
                M_CORPORATION_COMMON.SSN,
                M_CORPORATION_SIXIAN.FEEBELONGDEPT,
                M_CORPORATION_SIXIAN.JOINWAY,
                (CASE
                  WHEN CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) IS NULL THEN
                   ''
                  ELSE
                   CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC)
                END) AS BALANCECYC,
                M_CORPORATION_COMMON.CORPTYPE,
                M_CORPORATION_COMMON.BELONG,
                M_CORPORATION_COMMON.ECOTYPE,
                M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS,
                M_CORPORATION_COMMON.ZIP AS CORPZIP,
                M_PERSON_COMMON.RESIDENTADDR,
                M_PERSON_COMMON.RESIDENTZIP,
                M_PERSON_COMMON.ADDRESS,
                M_PERSON_COMMON.ZIP,
                M_PERSON_COMMON.TEL,
                M_PERSON_COMMON.LINKMAN,
                M_PERSON_COMMON.LINKMANTEL,
                CASE
                  WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '1' THEN
                   M_CORPORATION_COMMON.ADDRESS
                  WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '3' THEN
                   M_PERSON_COMMON.RESIDENTADDR
                  WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '2' THEN
                   M_PERSON_COMMON.ADDRESS
                  ELSE
                   NULL
                END AS LISTADDRNAME,
                CASE
                  WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '1' THEN
                   M_CORPORATION_COMMON.ZIP
                  WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '3' THEN
                   M_PERSON_COMMON.RESIDENTZIP
                  WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '2' THEN
                   M_PERSON_COMMON.ZIP
                  ELSE
                   NULL
                END AS LISTZIP,
                M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR,
                M_PSNSALARY.AVGSALARY AS SALARY,");
            // BEARINGSTATE is fixed at 0 and BEARING is blank on both branches, so the bearing
            // insurance never shows as active in this result even when its row exists.
            // BEARINGSTATENAME reads the work-injury state table, not the bearing one.
            sb.Append(@"M_PSNSSINFO.PSNSSSTATE ENDOWMENTSTATE,
	M_PSNSSINFO1.PSNSSSTATE MEDICALSTATE,
	M_PSNSSINFO2.PSNSSSTATE UNEMPLOYMENTSTATE,
	M_PSNSSINFO3.PSNSSSTATE COMPOSTATE,
    0 BEARINGSTATE,
	--M_PSNSSINFO4.PSNSSSTATE BEARINGSTATE,
    CASE M_PSNSSINFO.PSNSSSTATE  WHEN '1' THEN '√' ELSE ''  END ENDOWMENT,
    CASE M_PSNSSINFO1.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END MEDICAL,
    CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END UNEMPLOYMENT,
    CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END COMPO,
    CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '' ELSE ''  END BEARING,
    --CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END BEARING,
	D_PSNSSSTATE.NAME ENDOWMENTSTATENAME,		--养老险种状态
	D_PSNSSSTATE1.NAME MEDICALSTATENAME,		--医疗险种状态
	D_PSNSSSTATE2.NAME UNEMPLOYMENTSTATENAME,		--失业险种状态
	D_PSNSSSTATE3.NAME COMPOSTATENAME,		--工伤险种状态
	D_PSNSSSTATE3.NAME BEARINGSTATENAME,		--生育险种状态
CASE M_PSNSSINFO.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO.SSTYPE+ ',' ELSE ''  END +CASE M_PSNSSINFO1.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO1.SSTYPE+',' ELSE ''  END+CASE M_PSNSSINFO2.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO2.SSTYPE+ ',' ELSE ''  END +CASE M_PSNSSINFO3.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO3.SSTYPE ELSE ''  END as sstype 
--M_PSNSSINFO.SSTYPE + ',' + M_PSNSSINFO1.SSTYPE + ',' +M_PSNSSINFO2.SSTYPE + ',' +M_PSNSSINFO3.SSTYPE + ',' +M_PSNSSINFO4.SSTYPE  as sstype
    FROM (M_PERSON_COMMON LEFT JOIN M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN  AND M_PSNSALARY.YEAR = " + ToSqlNumber(year) + " ) ");
            // The department is the only link from a person to an employer, so a person with no
            // DEPT_ID, or an unknown one, gets null employer columns and is later dropped by the
            // required employer condition.
            sb.Append("LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID left join M_PERSON_SIXIAN on M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN ");
            // The year condition is likewise in the ON clause; NewYangLaoJiShu starts as a copy of
            // the current base so the caller can edit it while keeping the old value.
            sb.Append("left join M_PSNYANGLAODANGCI on M_PERSON_COMMON.PSNSN=M_PSNYANGLAODANGCI.PSNSN AND M_PSNYANGLAODANGCI.YEAR =" + ToSqlNumber(year));
            // The employer is the department's CORP_BELONG, not a column on the person;
            // M_CORPORATION_SIXIAN adds FEEBELONGDEPT, JOINWAY and BALANCECYC for that employer
            // and leaves them null when it has no row.
            sb.Append(" LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN  left join M_CORPORATION_SIXIAN on M_CORPORATION_COMMON.corpsn=M_CORPORATION_SIXIAN.corpsn ");
            // A sex code with no match in d_sex leaves SEXNAME null but keeps the person.
            sb.Append("LEFT JOIN d_sex ON M_PERSON_COMMON.sex = d_sex.code ");
            // M_PSNSSINFO is joined once per SSTYPE code ('10', '21', '30', '40', '50'), each with
            // its own D_PSNSSSTATE alias, so a person's five insurance states land in one row as
            // separate columns rather than five rows; the column aliases tie '10' to ENDOWMENT,
            // '21' to MEDICAL, '30' to UNEMPLOYMENT, '40' to COMPO and '50' to BEARING.
            sb.Append(@"LEFT JOIN M_PSNSSINFO
	    ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN
		    AND M_PSNSSINFO.SSTYPE = '10'
    LEFT JOIN D_PSNSSSTATE
	    ON M_PSNSSINFO.PSNSSSTATE=D_PSNSSSTATE.CODE
    LEFT JOIN M_PSNSSINFO M_PSNSSINFO1
	    ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN
		    AND M_PSNSSINFO1.SSTYPE = '21'
    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE1
	    ON M_PSNSSINFO1.PSNSSSTATE=D_PSNSSSTATE1.CODE
    LEFT JOIN M_PSNSSINFO M_PSNSSINFO2
	    ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN
		    AND M_PSNSSINFO2.SSTYPE = '30'
    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE2
	    ON M_PSNSSINFO2.PSNSSSTATE=D_PSNSSSTATE2.CODE
    LEFT JOIN M_PSNSSINFO M_PSNSSINFO3
	    ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN
		    AND M_PSNSSINFO3.SSTYPE = '40'
    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE3
	    ON M_PSNSSINFO3.PSNSSSTATE=D_PSNSSSTATE3.CODE
    LEFT JOIN M_PSNSSINFO M_PSNSSINFO4
	    ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN
		    AND M_PSNSSINFO4.SSTYPE = '50'
    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE4
	    ON M_PSNSSINFO4.PSNSSSTATE=D_PSNSSSTATE4.CODE      LEFT JOIN M_CORPORATION_COMMON AS M_CORPORATION_COMMON_FEECORP ON 
                M_CORPORATION_COMMON_FEECORP.CORPSN = "); //顺序按险种
            // CORPSN is read for the fee-employer join before the check below that throws when it
            // is empty; an empty CORPSN here becomes NULL, the join matches nothing and CORPNAME
            // stays null, but the method still throws before the query runs.
            sb.AppendLine(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString()));
            sb.Append("LEFT JOIN D_SSTYPE ON  M_PSNSSINFO.SSTYPE=D_SSTYPE.CODE ");
            // Supplies FEEPSNTYPENAME; an unmatched code leaves it null without removing the
            // person.
            sb.Append("LEFT JOIN d_feepsntype ON M_PERSON_COMMON.feepsntype = d_feepsntype.code ");
            sb.Append("WHERE ");
            // Persons with FEEPSNTYPE '12' or '13' are removed before any caller filter applies,
            // whatever else matches.
            sb.Append(" M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12', '13') ");
            // This filter on the endowment row (SSTYPE '10') turns that left join into an inner
            // one: only persons with endowment state 1 are returned, whatever their other
            // insurance states are.
            sb.Append(" and M_PSNSSINFO.PSNSSSTATE=1");

            //判断当前登录用户（经办人）角色类型  
            if (!operatorCorpSN.Equals("-1"))
            {//角色类型 为系统管理员 或 管理员时 显示全部人员
                // Runs for any operatorCorpSN other than exactly "-1", and a null operatorCorpSN
                // throws NullReferenceException at the Equals test; it keeps only employers whose
                // own CORPSN or FEECORP equals the operator's value, on top of the employer chosen
                // in the query row.
                whereBuilder.Append(" AND (M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(operatorCorpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(ToSqlNumber(operatorCorpSN)).Append(") ");
            }
            // Blank or whitespace-only names add no condition, but the pattern uses the untrimmed
            // text: an input of " Li" becomes like '% Li%', which needs the space before Li.
            if (queryDataTable.Rows[0]["NAME"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["NAME"]).Trim().Equals(""))
            {
                // Single quotes are doubled so the name stays inside the literal; % and _ in the
                // input still act as LIKE wildcards.
                whereBuilder.Append(" and M_PERSON_COMMON.name like '%").Append(queryDataTable.Rows[0]["NAME"].ToString().Replace("'", "''")).Append("%'");
            }
            // A substring match on the ID card, so an input of 1234 keeps every person whose
            // IDCARD contains 1234 anywhere.
            if (queryDataTable.Rows[0]["IDCARD"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["IDCARD"]).Trim().Equals(""))
            {
                whereBuilder.Append(" and M_PERSON_COMMON.idcard like '%").Append(queryDataTable.Rows[0]["IDCARD"].ToString().Replace("'", "''")).Append("%'");
            }
            //单位全文匹配
            if (queryDataTable.Rows[0]["CORPSN"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["CORPSN"]).Trim().Equals(""))
            {
                // Keeps persons of the chosen employer and of every employer whose FEECORP is that
                // employer; for CORPSN 5, a person in corporation 5 or in any corporation with
                // FEECORP 5 passes.
                whereBuilder.Append(" AND (M_CORPORATION_COMMON.CORPSN = ")
                            .Append(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()));
                // The subquery closes its own parenthesis here, and the extra closing parenthesis
                // appended next ends the OR group opened above.
                whereBuilder.Append(" OR M_CORPORATION_COMMON.CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE FEECORP = ")
                            .Append(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()));
                whereBuilder.Append("))");
            }
            else
            {
                // The employer is required; the query is never run without it.
                throw new ArgumentNullException("请选择单位！");
            }


            // An empty or blank DEPT_ID adds no filter; a non-numeric one becomes NULL and filters
            // out every row.
            if (queryDataTable.Rows[0]["DEPT_ID"] != DBNull.Value)
            {
                if (!queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
                {
                    // Compares the person's own DEPT_ID, the same column that links to
                    // M_DEPARTMENT, so a department outside the chosen employer leaves the result
                    // empty.
                    whereBuilder.Append(" and M_PERSON_COMMON.dept_id=").Append(ToSqlNumber(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()));
                }
            }

            // The dynamic filters are appended after the fixed WHERE conditions, so each must
            // start with AND.
            sb.Append(whereBuilder);

            // Every caller value has gone through ToSqlNumber or quote doubling before being
            // joined into this single statement.
            return db.GetDataSet(sb.ToString());
        }

		#endregion
        /// <summary>
        /// 只在打印上年度工资时查询的一张表
        /// </summary>
        public DataSet GetPersonForPrintSalary(string year, string operatorCorpSN, DataTable queryDataTable) //打印上年度工资所需
        {
            // Takes the same filters as GetSalaryInfoForDangCiModify and also requires an
            // employer, but its parameters come in a different order (year first, query table
            // last).
            StringBuilder sb = new StringBuilder();
            StringBuilder whereBuilder = new StringBuilder();
            // Differs from the DangCi query: BIZ_YEAR comes from M_PSNSALARY, so it is null when
            // the person has no salary row for that year; FEEBASE is added; the '50' row fills
            // BEARING and its state name; and the person passes the filter if any of the first
            // four types is active. sstype joins the active codes: a person with '10' and '30' in
            // state '1' and the others inactive gets '10,' + '' + '30,' + '' = '10,30,'.
            sb.Append(@"
SELECT DISTINCT 
                M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.FEEPSNTYPE, 
                D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, D_SEX.NAME AS SEXNAME, M_PERSON_COMMON.SEX, 
                M_PERSON_COMMON.NAME, M_PSNSALARY.YEAR AS BIZ_YEAR, M_PSNSALARY.AVGSALARY AS SALARY, 
                M_PSNSALARY.FEEBASE, M_CORPORATION_COMMON.NAME AS PSNCORPNAME, M_CORPORATION_COMMON.ORGCODE, 
                M_CORPORATION_COMMON.SHORTNAME, M_CORPORATION_COMMON_FEECORP.NAME AS CORPNAME, 
                M_CORPORATION_COMMON.SSN, M_CORPORATION_SIXIAN.FEEBELONGDEPT, M_CORPORATION_SIXIAN.JOINWAY, 
                M_CORPORATION_SIXIAN.BALANCECYC, M_CORPORATION_COMMON.CORPTYPE, 
                M_CORPORATION_COMMON.BELONG, M_CORPORATION_COMMON.ECOTYPE, 
                M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS, M_CORPORATION_COMMON.ZIP AS CORPZIP, 
                M_PERSON_COMMON.RESIDENTADDR, M_PERSON_COMMON.RESIDENTZIP, M_PERSON_COMMON.ADDRESS, 
                M_PERSON_COMMON.ZIP, M_PERSON_COMMON.TEL, M_PERSON_COMMON.LINKMAN, 
                M_PERSON_COMMON.LINKMANTEL, 
                CASE WHEN M_PERSON_SIXIAN.listaddr_code = '1' THEN M_CORPORATION_COMMON.ADDRESS WHEN M_PERSON_SIXIAN.listaddr_code
                 = '3' THEN M_PERSON_COMMON.RESIDENTADDR WHEN M_PERSON_SIXIAN.listaddr_code = '2' THEN M_PERSON_COMMON.ADDRESS
                 ELSE NULL END AS LISTADDRNAME, 
                CASE WHEN M_PERSON_SIXIAN.listaddr_code = '1' THEN M_CORPORATION_COMMON.ZIP WHEN M_PERSON_SIXIAN.listaddr_code
                 = '3' THEN M_PERSON_COMMON.RESIDENTZIP WHEN M_PERSON_SIXIAN.listaddr_code = '2' THEN M_PERSON_COMMON.ZIP
                 ELSE NULL END AS LISTZIP, M_PERSON_SIXIAN.LISTADDR_CODE AS listaddr, 
                M_PSNSSINFO.PSNSSSTATE AS ENDOWMENTSTATE, M_PSNSSINFO1.PSNSSSTATE AS MEDICALSTATE, 
                M_PSNSSINFO2.PSNSSSTATE AS UNEMPLOYMENTSTATE, M_PSNSSINFO3.PSNSSSTATE AS COMPOSTATE, 
                M_PSNSSINFO4.PSNSSSTATE AS BEARINGSTATE, 
                CASE M_PSNSSINFO.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS ENDOWMENT, 
                CASE M_PSNSSINFO1.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS MEDICAL, 
                CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS UNEMPLOYMENT, 
                CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS COMPO, 
                CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS BEARING, 
                D_PSNSSSTATE.NAME AS ENDOWMENTSTATENAME, D_PSNSSSTATE1.NAME AS MEDICALSTATENAME, 
                D_PSNSSSTATE2.NAME AS UNEMPLOYMENTSTATENAME, D_PSNSSSTATE3.NAME AS COMPOSTATENAME, 
                D_PSNSSSTATE4.NAME AS BEARINGSTATENAME, 
                CASE M_PSNSSINFO.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO.SSTYPE + ',' ELSE '' END + CASE M_PSNSSINFO1.PSNSSSTATE
                 WHEN '1' THEN M_PSNSSINFO1.SSTYPE + ',' ELSE '' END + CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO2.SSTYPE
                 + ',' ELSE '' END + CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO3.SSTYPE  ELSE '' END  AS sstype
                --+ CASE  M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO4.SSTYPE ELSE '' END AS sstype
FROM      M_PERSON_COMMON LEFT OUTER JOIN
                M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN AND 
                M_PSNSALARY.YEAR =" + ToSqlNumber(year));
            // The remaining joins mirror the DangCi query, with the employer again reached only
            // through the person's department.
            sb.Append(@" LEFT OUTER JOIN
                M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID LEFT OUTER JOIN
                M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN = M_PERSON_SIXIAN.PSNSN LEFT OUTER JOIN
                M_PSNYANGLAODANGCI ON M_PERSON_COMMON.PSNSN = M_PSNYANGLAODANGCI.PSNSN LEFT OUTER JOIN
                M_CORPORATION_COMMON ON 
                M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN LEFT OUTER JOIN
                M_CORPORATION_SIXIAN ON 
                M_CORPORATION_COMMON.CORPSN = M_CORPORATION_SIXIAN.CORPSN  LEFT OUTER JOIN
                D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE LEFT OUTER JOIN
                M_PSNSSINFO ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO.SSTYPE = '10' LEFT OUTER JOIN
                D_PSNSSSTATE ON M_PSNSSINFO.PSNSSSTATE = D_PSNSSSTATE.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO1 ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO1.SSTYPE = '21' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE1 ON M_PSNSSINFO1.PSNSSSTATE = D_PSNSSSTATE1.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO2 ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO2.SSTYPE = '30' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE2 ON M_PSNSSINFO2.PSNSSSTATE = D_PSNSSSTATE2.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO3 ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO3.SSTYPE = '40' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE3 ON M_PSNSSINFO3.PSNSSSTATE = D_PSNSSSTATE3.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO4 ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO4.SSTYPE = '50' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE4 ON M_PSNSSINFO4.PSNSSSTATE = D_PSNSSSTATE4.CODE LEFT OUTER JOIN
                D_SSTYPE ON M_PSNSSINFO.SSTYPE = D_SSTYPE.CODE LEFT OUTER JOIN
                D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE LEFT OUTER JOIN
                M_CORPORATION_COMMON AS M_CORPORATION_COMMON_FEECORP ON 
                M_CORPORATION_COMMON_FEECORP.CORPSN = ");
            // The first read of queryDataTable, so an empty table throws IndexOutOfRangeException
            // here; a DBNull CORPSN gives an empty string, and this untrimmed text is used while
            // the filter below trims it.
            sb.AppendLine(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString()));
            // The fixed conditions follow directly, and every appended filter begins with AND so
            // that it extends them.
            sb.Append(" WHERE ");
            // The same fixed exclusion of fee person types '12' and '13' as the DangCi query.
            sb.Append("  M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12', '13') ");
            // The bearing state is not part of this test, so a person active only in bearing
            // insurance is left out.
            sb.Append(" AND (M_PSNSSINFO.PSNSSSTATE=1 OR M_PSNSSINFO1.PSNSSSTATE=1 OR M_PSNSSINFO2.PSNSSSTATE=1 OR M_PSNSSINFO3.PSNSSSTATE=1 ) ");
            //判断当前登录用户（经办人）角色类型  
            if (!operatorCorpSN.Equals("-1"))
            {//角色类型 为系统管理员 或 管理员时 显示全部人员
                // Operator scoping as in the DangCi query: "-1" skips it, and a null
                // operatorCorpSN throws at the Equals call.
                whereBuilder.Append(" AND (M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(operatorCorpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(ToSqlNumber(operatorCorpSN)).Append(") ");
            }
            if (queryDataTable.Rows[0]["NAME"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["NAME"]).Trim().Equals(""))
            {
                // Single quotes are doubled so the name stays inside the literal, while % and _
                // typed by the user still act as LIKE wildcards.
                whereBuilder.Append(" and M_PERSON_COMMON.name like '%").Append(queryDataTable.Rows[0]["NAME"].ToString().Replace("'", "''")).Append("%'");
            }
            if (queryDataTable.Rows[0]["IDCARD"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["IDCARD"]).Trim().Equals(""))
            {
                // Also a substring match, with the same quote doubling as the name.
                whereBuilder.Append(" and M_PERSON_COMMON.idcard like '%").Append(queryDataTable.Rows[0]["IDCARD"].ToString().Replace("'", "''")).Append("%'");
            }
            //单位全文匹配
            if (queryDataTable.Rows[0]["CORPSN"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["CORPSN"]).Trim().Equals(""))
            {
                // Same employer-or-fee-employer rule as the DangCi query; it is ANDed with the
                // operator scope, so both must hold.
                whereBuilder.Append(" AND (M_CORPORATION_COMMON.CORPSN = ")
                            .Append(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()));
                whereBuilder.Append(" OR M_CORPORATION_COMMON.CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE FEECORP = ")
                            .Append(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()));
                whereBuilder.Append("))");
            }
            else
            {
                // The single-string constructor of ArgumentNullException takes a parameter name,
                // so this prompt is carried in ParamName and appears in Message after the standard
                // null-argument text.
                throw new ArgumentNullException("请选择单位！");
            }
            // A DBNull or blank DEPT_ID leaves the department unfiltered, so every department of
            // the matched employers is included.
            if (queryDataTable.Rows[0]["DEPT_ID"] != DBNull.Value)
            {
                if (!queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
                {
                    // Filters on the person's DEPT_ID, which also decides the employer through
                    // M_DEPARTMENT, so the two filters must agree for any row to return.
                    whereBuilder.Append(" and M_PERSON_COMMON.dept_id=").Append(ToSqlNumber(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()));
                }
            }
            // The optional conditions are appended only after the employer check passes, so the
            // text is never finished without an employer condition.
            sb.Append(whereBuilder);
            // Returns db.GetDataSet's result for the finished statement; DISTINCT removes
            // identical rows produced by joins that match more than once per person.
            return db.GetDataSet(sb.ToString());
        }

    }
}
