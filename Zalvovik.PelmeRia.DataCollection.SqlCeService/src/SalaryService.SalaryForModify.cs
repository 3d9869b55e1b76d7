/*
 * Builds and runs one SQL statement that lists people, with their salary and contribution bases
 * for a given year, their corporation and address data, and the state of each of five insurance
 * types. Filters come from the first row of the query table; every numeric value spliced into the
 * SQL is first rewritten by ToSqlNumber. The statement is two SELECTs joined by UNION ALL: one for
 * people who have an M_PSNSALARY row for the year, one for people who have none, whose salary
 * columns are NULL. Both halves share the same joins, the exclusion of fee types '12' and '13',
 * and one filter string built once.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class SalaryService : MarshalByRefObject, ISalaryService
    {
        /// <summary>
        /// 获取ODS人员薪资基数
        /// </summary>
        /// <param name="queryDataTable">查询条件表</param>
        /// <param name="year">年份</param>
        /// <param name="operatorCorpSN">操作员单位</param>
        /// <returns>DataSet</returns>
        public DataSet GetSalaryInfoForModify(DataTable queryDataTable, string year, string operatorCorpSN)
        {
            // stbSQL collects the whole statement, while stbWhere collects only the optional
            // filters; stbWhere is appended twice, after each half's WHERE, so both halves are
            // filtered the same way.
            StringBuilder stbSQL = new StringBuilder();
            StringBuilder stbWhere = new StringBuilder();

            // The year is spliced into several join conditions, both WHERE clauses and the second
            // half's BIZ_YEAR literal, so it is normalised once here. For example, " 2023 "
            // becomes "2023", and a non-numeric year throws before any SQL is built.
            year = ToSqlNumber(year);
            // Only row 0 of queryDataTable is read, and a table with no rows throws here. A DBNull
            // CORPSN gives an empty string, which ToSqlNumber returns unchanged; the
            // blank-corporation check further down then throws before that value reaches the
            // database.
            string corpSN = ToSqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString());

            // 查询薪资人员信息，person_common扩展薪资人员信息
            stbSQL.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD,"
                + "M_PERSON_COMMON.FEEPSNTYPE,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,D_SEX.NAME AS SEXNAME,"
                + "M_PERSON_COMMON.SEX,M_PERSON_COMMON.NAME AS NAME, "
                + "M_PERSON_COMMON.CELLPHONE,M_PSNSALARY.AVGSALARY AS SALARY,0 as ISCHANGE,"
                + "M_PSNSALARY.AVGSALARY AS OLDSALARY,M_PSNSALARY.FEEBASE AS OLDFEEBASE,"
                + "M_PSNSALARY.FEEBASE AS FEEBASE, "
                + "M_PSNSALARY.YEAR AS BIZ_YEAR,"
                + "M_CORPORATION_COMMON.NAME AS PSNCORPNAME,"
                + "M_CORPORATION_COMMON_FEECORP.NAME AS CORPNAME, "
                + "M_CORPORATION_COMMON.ORGCODE,"
                + "M_CORPORATION_COMMON.SHORTNAME,"
                + "M_CORPORATION_COMMON.SSN,"
                + "M_CORPORATION_SIXIAN.FEEBELONGDEPT,"
                + "M_CORPORATION_SIXIAN.JOINWAY AS JOINWAY,"
                + "(CASE WHEN CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) IS NULL THEN '' ELSE CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) END ) AS BALANCECYC,"
                + "M_CORPORATION_COMMON.CORPTYPE,"
                + "M_CORPORATION_COMMON.BELONG,"
                + "M_CORPORATION_COMMON.ECOTYPE,"
                + "M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS,"
                + "M_CORPORATION_COMMON.ZIP AS CORPZIP,"
                + "M_PERSON_COMMON.RESIDENTADDR,"
                + "M_PERSON_COMMON.RESIDENTZIP,"
                + "M_PERSON_COMMON.ADDRESS,"
                + "M_PERSON_COMMON.ZIP,"
                + "M_PERSON_COMMON.TEL,"
                + "M_PSNYANGLAODANGCI.BASELEV,"
                + "M_PERSON_COMMON.LINKMAN,"
                + "M_PERSON_COMMON.LINKMANTEL,"
                + "CASE "
                + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ADDRESS "
                + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTADDR"
                + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ADDRESS"
                + "    ELSE NULL "
                + " END AS LISTADDRNAME,"
                + "CASE "
                + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ZIP "
                + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTZIP"
                + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ZIP"
                + "    ELSE NULL "
                + "END AS LISTZIP,"
                + "M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR,"
                + "M_PSNSALARY.FEEBASE_YANGLAO,M_PSNSALARY.FEEBASE_SHIYE,M_PSNSALARY.FEEBASE_SHENGYU,M_PSNSALARY.FEEBASE_GONGSHANG,"
                + "M_PSNSSINFO.PSNSSSTATE ENDOWMENTSTATE,\r\n\tM_PSNSSINFO1.PSNSSSTATE MEDICALSTATE,\r\n\tM_PSNSSINFO2.PSNSSSTATE UNEMPLOYMENTSTATE,\r\n\tM_PSNSSINFO3.PSNSSSTATE COMPOSTATE,\r\n\tM_PSNSSINFO4.PSNSSSTATE BEARINGSTATE,\r\n    M_PSNSSINFO.INPUTSSSTATE ENDOWMENTINPUTSSSTATE,\r\n\tM_PSNSSINFO1.INPUTSSSTATE MEDICALINPUTSSSTATE,\r\n\tM_PSNSSINFO2.INPUTSSSTATE UNEMPLOYMENTINPUTSSSTATE,\r\n\tM_PSNSSINFO3.INPUTSSSTATE COMPOINPUTSSSTATE,\r\n\tM_PSNSSINFO4.INPUTSSSTATE BEARINGINPUTSSSTATE,\r\n    CASE M_PSNSSINFO.PSNSSSTATE  WHEN '1' THEN '√' ELSE ''  END ENDOWMENT,\r\n    CASE M_PSNSSINFO1.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END MEDICAL,\r\n    CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END UNEMPLOYMENT,\r\n    CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END COMPO,\r\n    CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END BEARING,\r\n\tD_PSNSSSTATE.NAME ENDOWMENTSTATENAME,\t\t--养老险种状态\r\n\tD_PSNSSSTATE1.NAME MEDICALSTATENAME,\t\t--医疗险种状态\r\n\tD_PSNSSSTATE2.NAME UNEMPLOYMENTSTATENAME,\t\t--失业险种状态\r\n\tD_PSNSSSTATE3.NAME COMPOSTATENAME,\t\t--工伤险种状态\r\n\tD_PSNSSSTATE4.NAME BEARINGSTATENAME\t\t--生育险种状态\r\n    FROM ");
            // This starts the FROM clause of the first half. Because the salary join also matches
            // on YEAR, the later WHERE M_PSNSALARY.YEAR test keeps only people who have a salary
            // row for that year; everyone else is left to the second half.
            stbSQL.Append(
                "((M_PERSON_COMMON LEFT JOIN M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN and M_PSNSALARY.YEAR=").Append(year);
            // The old-age pension grade table is also joined by year. If a person has no grade row
            // for that year, BASELEV comes back NULL and the row is still returned.
            stbSQL.Append(
                ") LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) left join M_PERSON_SIXIAN on M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN left join M_PSNYANGLAODANGCI on M_PERSON_COMMON.PSNSN=M_PSNYANGLAODANGCI.PSNSN and M_PSNYANGLAODANGCI.YEAR=").Append(year);
            // A person's corporation is reached through their department's CORP_BELONG, not
            // directly. A person whose department has no matching corporation gets NULL
            // corporation columns, so the mandatory corporation filter below can never match them.
            stbSQL.Append(
                " LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(" left join M_CORPORATION_SIXIAN on M_CORPORATION_COMMON.corpsn=M_CORPORATION_SIXIAN.corpsn ");
            // 性别
            stbSQL.Append(" LEFT JOIN d_sex ON M_PERSON_COMMON.sex = d_sex.code ");
            // 参保类型
            stbSQL.Append(" LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE ")
                // 社会保险信息(养老保险)
                .Append("LEFT JOIN M_PSNSSINFO")
                .Append("\r\n\t    ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN")
                .Append("\r\n\t\t    AND M_PSNSSINFO.SSTYPE = '10'")
                .Append("\r\n    LEFT JOIN D_PSNSSSTATE")
                .Append("\r\n\t    ON M_PSNSSINFO.PSNSSSTATE=D_PSNSSSTATE.CODE")
                // 社会保险信息(医疗保险)
                .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO1")
                .Append("\r\n\t    ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN")
                .Append("\r\n\t\t    AND M_PSNSSINFO1.SSTYPE = '21'")
                .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE1")
                .Append("\r\n\t    ON M_PSNSSINFO1.PSNSSSTATE=D_PSNSSSTATE1.CODE")
                // 社会保险信息(失业保险)
                .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO2")
                .Append("\r\n\t    ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN")
                .Append("\r\n\t\t    AND M_PSNSSINFO2.SSTYPE = '30'")
                .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE2")
                .Append("\r\n\t    ON M_PSNSSINFO2.PSNSSSTATE=D_PSNSSSTATE2.CODE")
                // 社会保险信息(工伤保险)
                .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO3")
                .Append("\r\n\t    ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN")
                .Append("\r\n\t\t    AND M_PSNSSINFO3.SSTYPE = '40'")
                .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE3")
                .Append("\r\n\t    ON M_PSNSSINFO3.PSNSSSTATE=D_PSNSSSTATE3.CODE")
                // 社会保险信息(生育保险)
                .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO4")
                .Append("\r\n\t    ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN")
                .Append("\r\n\t\t    AND M_PSNSSINFO4.SSTYPE = '50'")
                .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE4")
                .Append("\r\n\t    ON M_PSNSSINFO4.PSNSSSTATE=D_PSNSSSTATE4.CODE")
                // 切换缴费单位信息
                .Append(" LEFT JOIN M_CORPORATION_COMMON AS M_CORPORATION_COMMON_FEECORP ON \r\n                M_CORPORATION_COMMON_FEECORP.CORPSN = ").AppendLine(corpSN);
            // 年度
            stbSQL.Append(" WHERE M_PSNSALARY.YEAR = ").Append(year);

            // 去掉 离退休(12)，退休(13)
            stbSQL.Append(" AND M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12', '13') ");

            // 不是市局管理员，只能查询自己的人; ALL == -1
            if (!operatorCorpSN.Equals("-1"))
            {
                // A non-numeric operator corporation throws here. The value "-1" never reaches
                // this conversion, because that case skips the whole block.
                operatorCorpSN = ToSqlNumber(operatorCorpSN);
                // The operator sees only people whose corporation is the operator's own, or whose
                // corporation's FEECORP is the operator's. Both tests run against the person's
                // corporation, not against the selected corporation.
                stbWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN = ").Append(operatorCorpSN)
                    .Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(operatorCorpSN)
                    .Append(") ");
            }

            // 姓名
            if (queryDataTable.Rows[0]["NAME"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["NAME"]).Trim().Equals(""))
            {
                // Name matching is a substring LIKE test. Single quotes are doubled so the typed
                // text stays inside the SQL literal; for example, O'Neil becomes '%O''Neil%'. A
                // value that is DBNull, empty or only spaces adds no filter.
                stbWhere.Append(" and M_PERSON_COMMON.name like '%")
                    .Append(queryDataTable.Rows[0]["NAME"].ToString().Replace("'", "''"))
                    .Append("%'");
            }

            // 身份证号
            if (queryDataTable.Rows[0]["IDCARD"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["IDCARD"]).Trim().Equals(""))
            {
                // ID card numbers use the same substring LIKE match and quote doubling as the name
                // filter.
                stbWhere.Append(" and M_PERSON_COMMON.idcard like '%")
                    .Append(queryDataTable.Rows[0]["IDCARD"].ToString().Replace("'", "''"))
                    .Append("%'");
            }

            // 单位，不能没选择单位，而查出自己单位下所有的人
            if (queryDataTable.Rows[0]["CORPSN"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["CORPSN"]).Trim().Equals(""))
            {
                // The selected corporation matches people belonging directly to it.
                stbWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN = ")
                    .Append(corpSN);
                // This also matches people in any corporation whose FEECORP is the selected one.
                // The outer parentheses keep the OR from escaping the surrounding AND chain.
                stbWhere.Append(" OR M_CORPORATION_COMMON.CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE FEECORP = ")
                    .Append(corpSN).Append("))");
            }
            else
            {
                // Throwing here discards the filters gathered so far, and no SQL is executed. The
                // message text is passed as the single string argument of ArgumentNullException.
                throw new ArgumentNullException("请选择单位！");
            }

            // 部门
            if (queryDataTable.Rows[0]["DEPT_ID"] != DBNull.Value && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                // The department id is trimmed and normalised to a plain number before splicing,
                // so "  07 " becomes "7".
                stbWhere.Append(" and M_PERSON_COMMON.dept_id=").Append(ToSqlNumber(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()));
            }
            // This must come before " UNION ALL " so the filters apply to the first half. Every
            // filter in stbWhere begins with AND, which works because both halves end with a WHERE
            // condition when stbWhere is added.
            stbSQL.Append(stbWhere);

            // 在M_PERSON_COMMON表里有，在M_PSNSALARY表里无；如果作为一个表的话，union all 表合并，效率好
            stbSQL.Append(" UNION ALL ");
            // UNION ALL pairs columns by position, so this column list must keep the first half's
            // order and count. SALARY, OLDSALARY, OLDFEEBASE and FEEBASE are NULL, BIZ_YEAR is the
            // year literal (for example 2023 AS BIZ_YEAR), and ISCHANGE is 0 as in the first half.
            // The FEEBASE_* columns come from the same year-matched salary join that NOT EXISTS
            // guarantees is empty, so they are NULL too. Each inline "--" SQL comment is followed
            // by \r\n so it ends before the next column.
            stbSQL.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD,"
                    + "M_PERSON_COMMON.FEEPSNTYPE,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,D_SEX.NAME AS SEXNAME,"
                    + "M_PERSON_COMMON.SEX, M_PERSON_COMMON.NAME AS NAME,M_PERSON_COMMON.CELLPHONE, "
                    + "NULL AS SALARY,0 as ISCHANGE,"
                    + "NULL AS OLDSALARY,"
                    + "NULL AS OLDFEEBASE, "
                    + "NULL AS FEEBASE, "
                    + year + " AS BIZ_YEAR "
                    + ",M_CORPORATION_COMMON.NAME AS PSNCORPNAME,M_CORPORATION_COMMON_FEECORP.NAME AS CORPNAME,"
                    + "M_CORPORATION_COMMON.ORGCODE,"
                    + "M_CORPORATION_COMMON.SHORTNAME,"
                    + "M_CORPORATION_COMMON.SSN,"
                    + "M_CORPORATION_SIXIAN.FEEBELONGDEPT,"
                    + "M_CORPORATION_SIXIAN.JOINWAY AS JOINWAY,"
                    + "(CASE WHEN CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) IS NULL THEN '' ELSE CONVERT(NVARCHAR, M_CORPORATION_SIXIAN.BALANCECYC) END ) AS BALANCECYC,"
                    + "M_CORPORATION_COMMON.CORPTYPE,"
                    + "M_CORPORATION_COMMON.BELONG,"
                    + "M_CORPORATION_COMMON.ECOTYPE,"
                    + "M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS,"
                    + "M_CORPORATION_COMMON.ZIP AS CORPZIP,"
                    + "M_PERSON_COMMON.RESIDENTADDR,"
                    + "M_PERSON_COMMON.RESIDENTZIP,"
                    + "M_PERSON_COMMON.ADDRESS,"
                    + "M_PERSON_COMMON.ZIP,"
                    + "M_PERSON_COMMON.TEL,"
                    + "M_PSNYANGLAODANGCI.BASELEV,"
                    + "M_PERSON_COMMON.LINKMAN,"
                    + "M_PERSON_COMMON.LINKMANTEL,"
                    + "CASE "
                    + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ADDRESS "
                    + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTADDR"
                    + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ADDRESS"
                    + "    ELSE NULL "
                    + " END AS LISTADDRNAME,"
                    + "CASE "
                    + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='1' THEN M_CORPORATION_COMMON.ZIP "
                    + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='3' THEN M_PERSON_COMMON.RESIDENTZIP"
                    + "    WHEN M_PERSON_SIXIAN.LISTADDR_CODE='2' THEN M_PERSON_COMMON.ZIP"
                    + "    ELSE NULL "
                    + "END AS LISTZIP,"
                    + "M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR, ")
            // 新增下列字段
            .Append("M_PSNSALARY.FEEBASE_YANGLAO,M_PSNSALARY.FEEBASE_SHIYE,M_PSNSALARY.FEEBASE_SHENGYU,M_PSNSALARY.FEEBASE_GONGSHANG,")
            .Append("M_PSNSSINFO.PSNSSSTATE ENDOWMENTSTATE,\r\n\tM_PSNSSINFO1.PSNSSSTATE MEDICALSTATE,\r\n\tM_PSNSSINFO2.PSNSSSTATE UNEMPLOYMENTSTATE,\r\n\tM_PSNSSINFO3.PSNSSSTATE COMPOSTATE,\r\n\tM_PSNSSINFO4.PSNSSSTATE BEARINGSTATE,\r\n    M_PSNSSINFO.INPUTSSSTATE ENDOWMENTINPUTSSSTATE,\r\n\tM_PSNSSINFO1.INPUTSSSTATE MEDICALINPUTSSSTATE,\r\n\tM_PSNSSINFO2.INPUTSSSTATE UNEMPLOYMENTINPUTSSSTATE,\r\n\tM_PSNSSINFO3.INPUTSSSTATE COMPOINPUTSSSTATE,\r\n\tM_PSNSSINFO4.INPUTSSSTATE BEARINGINPUTSSSTATE,\r\n    CASE M_PSNSSINFO.PSNSSSTATE  WHEN '1' THEN '√' ELSE ''  END ENDOWMENT,\r\n    CASE M_PSNSSINFO1.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END MEDICAL,\r\n    CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END UNEMPLOYMENT,\r\n    CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END COMPO,\r\n    CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '√' ELSE ''  END BEARING,\r\n\tD_PSNSSSTATE.NAME ENDOWMENTSTATENAME,\t\t--养老险种状态\r\n\tD_PSNSSSTATE1.NAME MEDICALSTATENAME,\t\t--医疗险种状态\r\n\tD_PSNSSSTATE2.NAME UNEMPLOYMENTSTATENAME,\t\t--失业险种状态\r\n\tD_PSNSSSTATE3.NAME COMPOSTATENAME,\t\t--工伤险种状态\r\n\tD_PSNSSSTATE4.NAME BEARINGSTATENAME\t\t--生育险种状态\r\n    FROM ")
                    .Append("(M_PERSON_COMMON LEFT JOIN M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN and M_PSNSALARY.YEAR=" + year)
                    .Append(" LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) left join M_PERSON_SIXIAN on M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN left join M_PSNYANGLAODANGCI on M_PERSON_COMMON.PSNSN=M_PSNYANGLAODANGCI.PSNSN and M_PSNYANGLAODANGCI.YEAR=" + year)
                    .Append(" LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN " +
                            " left join d_sex on M_PERSON_COMMON.sex=d_sex.code " +
                            " left join M_CORPORATION_SIXIAN on M_CORPORATION_COMMON.corpsn=M_CORPORATION_SIXIAN.corpsn "
                            + " LEFT JOIN d_feepsntype ON M_PERSON_COMMON.feepsntype = d_feepsntype.code ")
            // 社会保险信息(养老保险)
                    .Append("LEFT JOIN M_PSNSSINFO")
                    .Append("\r\n\t    ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN")
                    .Append("\r\n\t\t    AND M_PSNSSINFO.SSTYPE = '10'")
                    .Append("\r\n    LEFT JOIN D_PSNSSSTATE")
                    .Append("\r\n\t    ON M_PSNSSINFO.PSNSSSTATE=D_PSNSSSTATE.CODE")
                // 社会保险信息(医疗保险)
                    .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO1")
                    .Append("\r\n\t    ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN")
                    .Append("\r\n\t\t    AND M_PSNSSINFO1.SSTYPE = '21'")
                    .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE1")
                    .Append("\r\n\t    ON M_PSNSSINFO1.PSNSSSTATE=D_PSNSSSTATE1.CODE")
                // 社会保险信息(失业保险)
                    .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO2")
                    .Append("\r\n\t    ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN")
                    .Append("\r\n\t\t    AND M_PSNSSINFO2.SSTYPE = '30'")
                    .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE2")
                    .Append("\r\n\t    ON M_PSNSSINFO2.PSNSSSTATE=D_PSNSSSTATE2.CODE")
                // 社会保险信息(工伤保险)
                    .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO3")
                    .Append("\r\n\t    ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN")
                    .Append("\r\n\t\t    AND M_PSNSSINFO3.SSTYPE = '40'")
                    .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE3")
                    .Append("\r\n\t    ON M_PSNSSINFO3.PSNSSSTATE=D_PSNSSSTATE3.CODE")
                // 社会保险信息(生育保险)
                    .Append("\r\n    LEFT JOIN M_PSNSSINFO M_PSNSSINFO4")
                    .Append("\r\n\t    ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN")
                    .Append("\r\n\t\t    AND M_PSNSSINFO4.SSTYPE = '50'")
                    .Append("\r\n    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE4")
                    .Append("\r\n\t    ON M_PSNSSINFO4.PSNSSSTATE=D_PSNSSSTATE4.CODE ")
                // 切换缴费单位信息
                    .Append("\r\n    LEFT  JOIN M_CORPORATION_COMMON AS M_CORPORATION_COMMON_FEECORP \r\n        ON M_CORPORATION_COMMON_FEECORP.CORPSN =")
                    .AppendLine(corpSN);

            // 获取不存在的年度的人
            stbSQL.Append("WHERE NOT EXISTS (SELECT PSNSN FROM M_PSNSALARY WHERE PSNSN = M_PERSON_COMMON.PSNSN AND YEAR = ").Append(year).Append(") ");

            // 去掉 离退休(12)，退休(13)
            stbSQL.Append("AND M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12', '13') ");

            // The second half ends with the NOT EXISTS test and the fee-type exclusion, so the
            // shared AND filters attach to it correctly. There is no ORDER BY, so the database
            // decides the order of rows from the two halves.
            stbSQL.Append(stbWhere);
            // The finished text goes to db.GetDataSet with no parameters, and its DataSet is
            // returned to the caller unchanged.
            DataSet dataSet = db.GetDataSet(stbSQL.ToString());
            return dataSet;
        }

        /// <summary>
        /// Rewrites a numeric string in invariant-culture form before it is concatenated into SQL,
        /// so the output holds only digits, an optional minus sign and an optional decimal point.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            // Null and whitespace-only input are returned as they are, without parsing, so no
            // exception is raised for them.
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
            // The Integer style allows surrounding spaces and a leading sign; AllowDecimalPoint
            // adds a fraction. Group separators and exponents are not accepted. For example,
            // "+0012" gives "12", "-3.50" keeps its scale as "-3.50", and "1,000" or "abc" throw
            // FormatException. Values beyond decimal's range throw OverflowException.
            return decimal.Parse(value.Trim(), NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture)
                .ToString(CultureInfo.InvariantCulture);
        }
    }
}
