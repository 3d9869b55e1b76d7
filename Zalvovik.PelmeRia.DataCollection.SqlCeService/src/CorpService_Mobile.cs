/*
 * Builds SQL text by string concatenation for the CorpService corporation operations: logout,
 * export, department insert, supplementary-payment access and lookup by SSN. The finished
 * statements are passed to db calls, together with Util helpers for dates, serial numbers and the
 * approval switch. Read methods build one statement per result table and pair it, by index, with a
 * same-length array of table names. Numeric keys go through ToNumericLiteral and are appended
 * unquoted, while text values are wrapped in single quotes with embedded quotes doubled.
 * GetCorpForLogout skips a corporation that has an unapproved M_CORPCHGRECORD row (APPROVEFLAG 0)
 * whose CORPCHGTYPE is 4, 2 or 9, which SaveCorpLogout writes when approval is required.
 * GetCorpSup, SaveCorpSup and GetCorpSupForPrint share the CORPSN and YEAR key of
 * M_CORP_SUPPLY_INFO.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class CorpService : MarshalByRefObject, ICorpService
    {
        #region ICorpService 成员

        /// <summary>
        /// 获取要注销的企业信息
        /// </summary>
        /// <param name="corpSN">企业序列号</param>
        /// <returns></returns>
        public DataSet GetCorpForLogout(string corpSN)
        {
            // The arrays line up by index: sqls[0] pairs with m_corporation_common and sqls[1]
            // with m_person_common, so the order of both must change together.
            string[] sqls = new string[2];
            string[] tableNames = new string[]{"m_corporation_common","m_person_common"};

            StringBuilder sqlBuilder = new StringBuilder();
            // The LEFT JOINs turn code columns into display names without dropping the corporation
            // when a code or detail row is missing. M_CORPSSINFO is joined four times, once each
            // for SSTYPE 21, 10, 30 and 40. STATUS is 1 when any of those rows has CORPSSSTATE
            // '1'; for example, only the type 30 row being active still yields 1.
            sqlBuilder.Append("SELECT A.SSN,A.NAME,A.SHORTNAME,B.NAME AS FEEAREACODENAME,C.NAME AS PAYAREANAME,\r\n" +
                              "D.NAME AS CORPTYPENAME,E.NAME AS ECOTYPENAME,F.NAME AS BELONGNAME,\r\n" +
                              "G.NAME AS OFFIFLAGNAME,H.NAME AS SRETFLAGNAME,I.NAME AS FEEBELONGDEPTNAME,\r\n" +
                              "(CASE WHEN M_CORPSSINFO1.CORPSSSTATE='1' OR M_CORPSSINFO2.CORPSSSTATE='1'  \r\n" +
                              "OR M_CORPSSINFO3.CORPSSSTATE='1' \r\n" +
                              "OR M_CORPSSINFO4.CORPSSSTATE='1' THEN 1 ELSE '0' END) AS STATUS \r\n" +
                              "FROM M_CORPORATION_COMMON A LEFT JOIN M_CORPORATION_MEDICAL A1 ON A.CORPSN=A1.CORPSN \r\n" +
                              "LEFT JOIN M_CORPORATION_SIXIAN A2 ON A.CORPSN=A2.CORPSN\r\n" +
                              "LEFT JOIN D_FEEAREA B ON A1.FEEAREACODE =B.CODE\r\n" +
                              "LEFT JOIN D_PAYAREA C ON A1.PAYAREA=C.CODE\r\n" +
                              " LEFT JOIN D_CORPTYPE D ON A.CORPTYPE=D.CODE \r\n" +
                              "LEFT JOIN D_ECOTYPE E ON A.ECOTYPE=E.CODE\r\n" +
                              "LEFT JOIN D_BELONG F ON A.BELONG = F.CODE \r\n" +
                              "LEFT JOIN D_CORPOFFIFLAG G ON A1.OFFIFLAG=G.CODE \r\n" +
                              "LEFT JOIN D_CORPSRETFLAG H ON A1.SRETFLAG=H.CODE\r\n" +
                              "LEFT JOIN D_SSORG_SIXIAN I ON A2.FEEBELONGDEPT =I.CODE\r\n" +
                              "LEFT JOIN M_CORPSSINFO M_CORPSSINFO1 ON A.CORPSN= M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='21'\r\n" +
                              "LEFT JOIN M_CORPSSINFO M_CORPSSINFO2 ON A.CORPSN= M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='10'\r\n" +
                              "LEFT JOIN M_CORPSSINFO M_CORPSSINFO3 ON A.CORPSN= M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30'\r\n" +
                              "LEFT JOIN M_CORPSSINFO M_CORPSSINFO4 ON A.CORPSN= M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40'\r\n" +
                              "--LEFT JOIN M_CORPSSINFO M_CORPSSINFO5 ON A.CORPSN= M_CORPSSINFO5.CORPSN AND M_CORPSSINFO1.SSTYPE='50'\r\n" +
                              " ");

            // The corporation key is appended bare, as returned by ToNumericLiteral. The NOT IN
            // clause drops the corporation when any of its M_CORPCHGRECORD rows has CORPCHGTYPE 4,
            // 2 or 9 and APPROVEFLAG 0. A corporation with such a change on file therefore gives
            // no rows in the first query.
            sqlBuilder.Append("WHERE A.CORPSN = ").Append(ToNumericLiteral(corpSN));
            sqlBuilder.Append(" AND  A.CORPSN NOT IN (SELECT CORPSN FROM M_CORPCHGRECORD WHERE CORPCHGTYPE IN ('4','2','9') AND APPROVEFLAG=0 ) ");
            sqls[0] = sqlBuilder.ToString();

            // Clears the builder so the staff query starts empty; sqls[0] already holds its own
            // string from ToString.
            sqlBuilder.Remove(0, sqlBuilder.Length);
            sqlBuilder.Append("select a.name as pername,b.name as sexname,a.idcard as peridcard,c.name as feepsntypename, \r\n");
            // sstype joins the SSTYPE of every M_PSNSSINFO row whose state is '1', in the order
            // 10, 21, 30, 40, each followed by a comma except type 40. For example, active 10 and
            // 30 give "10,30,", and active 21 and 40 give "21,40". A missing join leaves
            // PSNSSSTATE NULL, which falls to ELSE '' instead of nulling the whole string.
            sqlBuilder.Append("d.name as statusname,\r\n" +
                               "CASE M_PSNSSINFO.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO.SSTYPE+ ',' ELSE ''  END " +
                               "+CASE M_PSNSSINFO1.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO1.SSTYPE+',' ELSE ''  END" +
                               "+CASE M_PSNSSINFO2.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO2.SSTYPE+ ',' ELSE ''  END " +
                               "+CASE M_PSNSSINFO3.PSNSSSTATE  WHEN '1' THEN M_PSNSSINFO3.SSTYPE ELSE ''  END as sstype, \r\n" +
                               "(case when m_psnssinfo1.psnssstate='1' or m_psnssinfo2.psnssstate='1'  \r\n" +
                               "or m_psnssinfo3.psnssstate='1' \r\n" +
                               "or m_psnssinfo.psnssstate='1' then 1 else '0' end) as status \r\n");
            // Staff are tied to the corporation through their department: a person is listed when
            // dept_id is an M_DEPARTMENT id whose corp_belong equals the key. This query has no
            // pending-change filter, so it can return rows while the corporation query returns
            // none.
            sqlBuilder.Append("from m_person_common a left join  d_sex b on a.sex = b.code \r\n" +
                               "left join  d_feepsntype c on  a.feepsntype = c.code\r\n" +
                               "left join  d_psnssstate d on  a.status = d.code \r\n" +
                               "LEFT JOIN M_PSNSSINFO\r\n" +
                               "\t    ON M_PSNSSINFO.PSNSN = a.PSNSN\r\n" +
                               "\t\t    AND M_PSNSSINFO.SSTYPE = '10'\r\n" +
                               "    LEFT JOIN D_PSNSSSTATE\r\n" +
                               "\t    ON M_PSNSSINFO.PSNSSSTATE=D_PSNSSSTATE.CODE\r\n" +
                               "    LEFT JOIN M_PSNSSINFO M_PSNSSINFO1\r\n" +
                               "\t    ON M_PSNSSINFO1.PSNSN = a.PSNSN\r\n" +
                               "\t\t    AND M_PSNSSINFO1.SSTYPE = '21'\r\n" +
                               "    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE1\r\n" +
                               "\t    ON M_PSNSSINFO1.PSNSSSTATE=D_PSNSSSTATE1.CODE\r\n" +
                               "    LEFT JOIN M_PSNSSINFO M_PSNSSINFO2\r\n" +
                               "\t    ON M_PSNSSINFO2.PSNSN = a.PSNSN\r\n" +
                               "\t\t    AND M_PSNSSINFO2.SSTYPE = '30'\r\n" +
                               "    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE2\r\n" +
                               "\t    ON M_PSNSSINFO2.PSNSSSTATE=D_PSNSSSTATE2.CODE\r\n" +
                               "    LEFT JOIN M_PSNSSINFO M_PSNSSINFO3\r\n" +
                               "\t    ON M_PSNSSINFO3.PSNSN = a.PSNSN\r\n" +
                               "\t\t    AND M_PSNSSINFO3.SSTYPE = '40'\r\n" +
                               "    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE3\r\n" +
                               "\t    ON M_PSNSSINFO3.PSNSSSTATE=D_PSNSSSTATE3.CODE\r\n" +
                               "--    LEFT JOIN M_PSNSSINFO M_PSNSSINFO4\r\n" +
                               "--\t    ON M_PSNSSINFO4.PSNSN = a.PSNSN\r\n" +
                               "--\t\t    AND M_PSNSSINFO4.SSTYPE = '50'\r\n" +
                               "--    LEFT JOIN D_PSNSSSTATE D_PSNSSSTATE4\r\n" +
                               "--\t    ON M_PSNSSINFO4.PSNSSSTATE=D_PSNSSSTATE4.CODE\r\n" +
                               "where a.dept_id in (select id from m_department where corp_belong = ")
                                .Append(ToNumericLiteral(corpSN));
            // Closes the IN subquery opened in the WHERE clause above.
            sqlBuilder.Append(")");

            sqls[1] = sqlBuilder.ToString();

            return db.GetDataSetFromTables(sqls, tableNames);
        }

        /// <summary>
        /// 保存企业注销信息
        /// </summary>
        /// <param name="operatorId">操作员ID</param>
        /// <param name="dtCorpChg">企业变更信息表</param>
        public void SaveCorpLogout(string operatorId,DataTable dtCorpChg)
        {
            // approveFlag is "1" when Util.NeedApprove() returns false and "0" when it returns
            // true. The same isNeedApprove value decides below whether approver columns are
            // written and whether the corporation status is changed at once.
            string approveFlag = "1";
            bool isNeedApprove = Util.NeedApprove();
            if (isNeedApprove)
            {
                approveFlag = "0";
            }

            string sysDate = Util.GetSysDate();
            // CHGDATE is the month after the current local time, as year then month in six digits
            // with invariant culture. AddMonths rolls the year, so a run in month 12 of year N
            // yields N+1 followed by 01.
            string changeDate = DateTime.Now.AddMonths(1).ToString("yyyyMM", CultureInfo.InvariantCulture);

            // The record key CORPCHGSN comes from Util.GetSerialNo with the name CORP_CHG_SN,
            // taken before anything is written.
            string changeSN = Util.GetSerialNo("CORP_CHG_SN");

            // Only the first row of dtCorpChg is read, so the table needs at least one row; an
            // empty table throws before any SQL is built.
            DataRow dr = dtCorpChg.Rows[0];
            string corpSN = ToNumericLiteral(dr["CorpSn"]);
            // operatorId is replaced by its ToNumericLiteral form because it is appended unquoted
            // as OPERATOR and, without approval, as APPROVER.
            operatorId = ToNumericLiteral(operatorId);

            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append("INSERT INTO M_CORPCHGRECORD (");
            sqlBuilder.Append("CORPCHGSN,");
            sqlBuilder.Append("CORPSN,");
            sqlBuilder.Append("CHGDATE,");
            sqlBuilder.Append("CORPCHGTYPE,");
            sqlBuilder.Append("CHGREASON,");
            sqlBuilder.Append("OPERATOR,");
            sqlBuilder.Append("OPDATE,");
            sqlBuilder.Append("APPROVEFLAG,");
            // The column list and the VALUES list are built by two separate !isNeedApprove blocks.
            // They must keep matching order and count, or the INSERT pairs values with the wrong
            // columns.
            if (!isNeedApprove)
            {
                sqlBuilder.Append("APPROVER,");
                sqlBuilder.Append("APPROVEDATE,");
            }
            
            sqlBuilder.Append("EXP_STATUS");
            sqlBuilder.Append(") VALUES (");
            // changeSN, corpSN, changeDate, operatorId, sysDate and approveFlag go in unquoted.
            // CORPCHGTYPE and CHGREASON are quoted with single quotes doubled, so a reason of it's
            // becomes 'it''s'.
            sqlBuilder.Append("").Append(changeSN).Append(",");
            sqlBuilder.Append("").Append(corpSN).Append(",");
            sqlBuilder.Append("").Append(changeDate).Append(",");
            sqlBuilder.Append("'").Append(Convert.ToString(dr["CORPCHGTYPE"]).Replace("'", "''")).Append("',");
            sqlBuilder.Append("'").Append(Convert.ToString(dr["CHGREASON"]).Replace("'", "''")).Append("',");
            sqlBuilder.Append("").Append(operatorId).Append(",");
            sqlBuilder.Append("").Append(sysDate).Append(",");
            sqlBuilder.Append("").Append(approveFlag).Append(",");
            if (!isNeedApprove)
            {
                sqlBuilder.Append("").Append(operatorId).Append(",");
                sqlBuilder.Append("").Append(sysDate).Append(",");
            }
            // EXP_STATUS is always written as 0.
            sqlBuilder.Append("0");
            sqlBuilder.Append(")");
            List<string> sqlUpdateList=new List<string>();
            sqlUpdateList.Add(sqlBuilder.ToString());
            // Without an approval step, the corporation moves from status 1 to '3' in the same
            // call; the status=1 guard leaves any other status unchanged. When approval is
            // required, only the change record is written.
            if (!isNeedApprove)
            {
                sqlBuilder.Remove(0, sqlBuilder.Length);
                sqlBuilder.Append("Update M_Corporation_common Set Status = '3'  where corpsn=")
                    .Append(corpSN)
                    .Append(" and status=1");
                sqlUpdateList.Add(sqlBuilder.ToString());
            }

            // The INSERT comes first, followed by the status UPDATE when no approval is needed,
            // and both are passed in one array.
            string[] sqlUpdate = sqlUpdateList.ToArray();
            db.ExecuteUpdate(sqlUpdate);
        }

        /// <summary>
        /// 获取企业基本信息
        /// </summary>
        /// <param name="corpSN">企业序列号</param>
        /// <returns>含企业基本信息数据的数据集</returns>
        public DataSet GetExportCorp(string corpSN)
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // A blank or whitespace-only corpSN leaves corpCondition empty, so every corporation
            // with STATUS '1' is exported. A null corpSN throws, because Trim is called on it.
            // corpCondition starts with spaces because it is appended right after fragments such
            // as "...CORPSN" that end without one.
            if (!corpSN.Trim().Equals(""))
            {
                sqlBuilder.Append("  AND  M_CORPORATION_COMMON.CORPSN").Append(" = ").Append(ToNumericLiteral(corpSN)).Append(" ");
            }
            string corpCondition = sqlBuilder.ToString();

            string[] sqls = new string[6];

            sqlBuilder.Length = 0;
            // M_CORPORATION_COMMON is self-joined as FEECORP and SUPERIORCORP to add the SSN of
            // the fee corporation and of the superior corporation. LEFT JOIN keeps corporations
            // that have neither.
            sqlBuilder.Append("SELECT M_CORPORATION_COMMON.*,FEECORP.SSN AS FEECORPSSN,SUPERIORCORP.SSN AS SUPERIORCORPSSN FROM M_CORPORATION_COMMON ");
            sqlBuilder.Append("LEFT JOIN M_CORPORATION_COMMON AS FEECORP ON FEECORP.CORPSN = M_CORPORATION_COMMON.FEECORP ");
            sqlBuilder.Append("LEFT JOIN M_CORPORATION_COMMON AS SUPERIORCORP ON SUPERIORCORP.CORPSN = M_CORPORATION_COMMON.SUPERIORCORP_CORPSN ");
            sqlBuilder.Append(" WHERE M_CORPORATION_COMMON.STATUS = '1' ").Append(corpCondition);
            sqls[0] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            // Each remaining export query joins M_CORPORATION_COMMON only to apply the STATUS '1'
            // filter and the optional corpCondition; its SELECT lists only the detail table's
            // columns.
            sqlBuilder.Append("SELECT M_CORPORATION_MEDICAL.* FROM M_CORPORATION_MEDICAL,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_CORPORATION_COMMON.STATUS = '1' ");
            sqlBuilder.Append(" AND M_CORPORATION_MEDICAL.CORPSN = M_CORPORATION_COMMON.CORPSN")
                .Append(corpCondition);
            sqls[1] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_CORPORATION_SIXIAN.* FROM M_CORPORATION_SIXIAN,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_CORPORATION_COMMON.STATUS = '1' ");
            sqlBuilder.Append(" AND M_CORPORATION_SIXIAN.CORPSN = M_CORPORATION_COMMON.CORPSN")
                .Append(corpCondition);
            sqls[2] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_CORPSSINFO.* FROM M_CORPSSINFO,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_CORPORATION_COMMON.STATUS = '1' ");
            sqlBuilder.Append(" AND M_CORPSSINFO.CORPSN = M_CORPORATION_COMMON.CORPSN")
                .Append(corpCondition);
            sqls[3] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            // Departments are matched on M_DEPARTMENT's unqualified CORP_BELONG column instead of
            // a CORPSN column.
            sqlBuilder.Append("SELECT M_DEPARTMENT.* FROM M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_CORPORATION_COMMON.STATUS = '1' ");
            sqlBuilder.Append(" AND CORP_BELONG = M_CORPORATION_COMMON.CORPSN")
                .Append(corpCondition);
            sqls[4] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_CORP_OFFI.* FROM M_CORP_OFFI,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_CORPORATION_COMMON.STATUS = '1' ");
            sqlBuilder.Append(" AND M_CORP_OFFI.CORPSN = M_CORPORATION_COMMON.CORPSN")
                .Append(corpCondition);
            sqls[5] = sqlBuilder.ToString();


            // Same order as sqls[0] through sqls[5], each name being the source table of that
            // query.
            string[] tableNames =
                {
                    "M_CORPORATION_COMMON", "M_CORPORATION_MEDICAL", "M_CORPORATION_SIXIAN",
                    "M_CORPSSINFO", "M_DEPARTMENT", "M_CORP_OFFI"
                };


            return db.GetDataSetFromTables(sqls, tableNames);
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="corpSN">企业序列号</param>
        /// <param name="deptId">部门Id</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="startOpDate">开始操作日期</param>
        /// <param name="endOpDate">结束操作日期</param>
        /// <returns>含企业基本信息数据的数据集</returns>
        public DataSet GetExportPerson(string corpSN, string deptId, string idCard, string name, string startOpDate, string endOpDate)
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Each non-empty filter adds one AND clause starting with a space, so the clauses
            // attach directly to the WHERE text. With every filter empty, condition is empty and
            // all active staff of all corporations are selected. corpSN, deptId and the dates are
            // unquoted ToNumericLiteral values; idCard and name are exact quoted matches with
            // single quotes doubled.
            if (!String.IsNullOrEmpty(corpSN))
            {
                sqlBuilder.Append(" AND  M_CORPORATION_COMMON.CORPSN").Append(" = ").Append(ToNumericLiteral(corpSN));
            }
            if (!String.IsNullOrEmpty(deptId))
            {
                sqlBuilder.Append(" AND M_PERSON_COMMON.DEPT_ID").Append(" = ").Append(ToNumericLiteral(deptId));
            }
            if (!String.IsNullOrEmpty(idCard))
            {
                sqlBuilder.Append(" AND M_PERSON_COMMON.IDCARD").Append(" = ").Append("'" + idCard.Replace("'", "''") + "'");
            }
            if (!String.IsNullOrEmpty(name))
            {
                sqlBuilder.Append(" AND M_PERSON_COMMON.NAME").Append(" = ").Append("'" + name.Replace("'", "''") + "'");
            }
            if (!String.IsNullOrEmpty(startOpDate))
            {
                // The start bound gets 000000 appended and the end bound 235959. When OPDATE holds
                // a day followed by six time digits, passing the same day d for both gives d000000
                // to d235959 inclusive, covering the whole day.
                sqlBuilder.Append(" AND M_PERSON_COMMON.OPDATE").Append(" >= ").Append(ToNumericLiteral(startOpDate) + "000000");
            }
            if (!String.IsNullOrEmpty(endOpDate))
            {
                sqlBuilder.Append(" AND M_PERSON_COMMON.OPDATE").Append(" <= ").Append(ToNumericLiteral(endOpDate) + "235959");
            }
            // This condition can refer to M_CORPORATION_COMMON and M_PERSON_COMMON, so each of the
            // twelve queries below joins both of those tables along with M_DEPARTMENT.
            string condition = sqlBuilder.ToString();

            string[] sqls = new string[12];

            sqlBuilder.Length = 0;
            // Person rows join M_DEPARTMENT on DEPT_ID and then M_CORPORATION_COMMON on
            // CORP_BELONG, with the department name added as DEPT_NAME. These are inner joins, so
            // staff whose department or corporation row is missing drop out.
            sqlBuilder.Append("SELECT M_PERSON_COMMON.*,M_DEPARTMENT.NAME AS DEPT_NAME FROM M_PERSON_COMMON, M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[0] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            // The detail queries from here on share one shape, linking the detail table to
            // M_PERSON_COMMON by PSNSN. A person with several detail rows contributes several
            // rows, and one with none contributes nothing to that table.
            sqlBuilder.Append("SELECT M_PERSON_MEDICAL.* FROM M_PERSON_MEDICAL,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PERSON_MEDICAL.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[1] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PERSON_SIXIAN.* FROM M_PERSON_SIXIAN,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1'  AND M_PERSON_SIXIAN.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[2] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNSSINFO.* FROM M_PSNSSINFO,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[3] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNAPPOINTEDHOSPITAL.* FROM M_PSNAPPOINTEDHOSPITAL,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[4] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNOTHERDEALINFO.* FROM M_PSNOTHERDEALINFO,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNOTHERDEALINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[5] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNOTHERHOSPINFO.* FROM M_PSNOTHERHOSPINFO,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNOTHERHOSPINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[6] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNSALARY.* FROM M_PSNSALARY,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[7] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNYANGLAODANGCI.* FROM M_PSNYANGLAODANGCI,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[8] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PERSON_OFFI.* FROM M_PERSON_OFFI,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PERSON_OFFI.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[9] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_BANKACCOUNTINFO.* FROM M_BANKACCOUNTINFO,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_BANKACCOUNTINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[10] = sqlBuilder.ToString();

            //劳动合同备案信息
            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_PSNCONTRACTINFO.* FROM M_PSNCONTRACTINFO,M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_PERSON_COMMON.STATUS = '1' AND M_PSNCONTRACTINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
            sqlBuilder.Append(" AND  M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            sqlBuilder.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ").Append(condition);
            sqls[11] = sqlBuilder.ToString();


            // These are matched to sqls by position. All twelve tables are filtered only to active
            // staff (STATUS '1').
            string[] tableNames =
            {
                "M_PERSON_COMMON","M_PERSON_MEDICAL","M_PERSON_SIXIAN","M_PSNSSINFO",
                "M_PSNAPPOINTEDHOSPITAL","M_PSNOTHERDEALINFO","M_PSNOTHERHOSPINFO","M_PSNSALARY",
                "M_PSNYANGLAODANGCI","M_PERSON_OFFI","M_BANKACCOUNTINFO","M_PSNCONTRACTINFO"
            };
            return db.GetDataSetFromTables(sqls, tableNames);
        }


        /// <summary>
        /// 根据编号获取企业和部门信息
        /// </summary>
        /// <param name="Ssn">企业编号数组</param>
        /// <returns>企业和部门DataSet</returns>
        public DataSet GetCorpDeptPsnBySsn(string[] Ssn)
        {
            // Ssn must not be null, since its Length is read first. An empty array returns null
            // without a query; one element becomes an equality test and several become an IN list.
            // Null elements are replaced by empty strings, and quotes in each element are doubled.
            StringBuilder sqlBuilder = new StringBuilder();
            if (Ssn.Length == 0)
            {
                return null;
            }
            else if(Ssn.Length==1)
            {
                sqlBuilder.Append(" AND M_CORPORATION_COMMON.SSN = '").Append((Ssn[0] ?? "").Replace("'", "''")).Append("'");
            }
            else
            {
                sqlBuilder.Append(" AND M_CORPORATION_COMMON.SSN IN(");
                for(int i=0;i<Ssn.Length;i++)
                {
                    sqlBuilder.Append("'").Append((Ssn[i] ?? "").Replace("'", "''")).Append("',");
                }
                // Drops the comma left after the last element, then closes the list. For example,
                // {"A01","B'2"} becomes " AND M_CORPORATION_COMMON.SSN IN('A01','B''2')".
                sqlBuilder.Remove(sqlBuilder.Length - 1, 1).Append(")");
            }

            string condition = sqlBuilder.ToString();

            string[] sqls = new string[3];

            sqlBuilder.Length = 0;
            // WHERE 1=1 lets condition, which always begins with AND, be appended unchanged.
            sqlBuilder.Append("SELECT * FROM M_CORPORATION_COMMON WHERE 1=1 ")
                .Append(condition);
            sqls[0] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            sqlBuilder.Append("SELECT M_DEPARTMENT.* FROM M_DEPARTMENT,M_CORPORATION_COMMON ");
            sqlBuilder.Append(" WHERE M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ")
                .Append(condition);
            sqls[1] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            // This third query takes no condition, so it selects PSNSN and IDCARD of every person,
            // not only those of the requested corporations.
            sqlBuilder.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD FROM M_PERSON_COMMON ");
            sqls[2] = sqlBuilder.ToString();

            string[] tableNames =
                {
                    "M_CORPORATION_COMMON", "M_DEPARTMENT", "M_PERSON_COMMON"
                };

            return db.GetDataSetFromTables(sqls, tableNames);
        }


        /// <summary>
        /// 插入单位部门信息
        /// </summary>
        /// <param name="deptRow">单位部门DataRow</param>
        /// <param name="Id">单位部门内部编号</param>
        /// <param name="errorMessage"></param>
        /// <returns>成功或失败</returns>
        public bool InsertDept(DataRow deptRow, out string Id, out string errorMessage)
        {
            errorMessage = "";

            // Id is assigned from Util.GetSerialNo("CORPSN") before the insert, so the out value
            // is set even when the insert fails and the method returns false.
            Id = Util.GetSerialNo("CORPSN");
            string sql = "INSERT INTO M_DEPARTMENT(ID,CORP_BELONG,DEPT_BELONG,CUSTOM_ID,NAME,DEPT_TYPE,STATUS) " +
                "VALUES ({0},{1},{2},{3},'{4}',{5},{6})";

            StringBuilder sqlBuilder = new StringBuilder();

            // CUSTOM_ID and DEPT_TYPE stay the bare SQL word null when the row holds DBNull;
            // otherwise they are quoted with single quotes doubled. NAME is always quoted by the
            // '{4}' placeholder in the template.
            string custom_id = "null";
            string dept_type = "null";

            if (!Convert.IsDBNull(deptRow["CUSTOM_ID"]))
            {
                custom_id = "'" + deptRow["CUSTOM_ID"].ToString().Replace("'", "''") + "'";
            }
            if (!Convert.IsDBNull(deptRow["DEPT_TYPE"]))
            {
                dept_type = "'" + deptRow["DEPT_TYPE"].ToString().Replace("'", "''") + "'";
            }

            // CORP_BELONG, DEPT_BELONG and STATUS fill unquoted placeholders through
            // ToNumericLiteral. Building this text sits outside the try, so a missing column in
            // deptRow throws to the caller instead of coming back through errorMessage.
            sqlBuilder.AppendFormat(sql, Id, ToNumericLiteral(deptRow["CORP_BELONG"]), ToNumericLiteral(deptRow["DEPT_BELONG"]),
                                    custom_id, Convert.ToString(deptRow["NAME"]).Replace("'", "''"), dept_type, ToNumericLiteral(deptRow["STATUS"]));

            // Only exceptions from running the statement become a false return with the message in
            // errorMessage. On success errorMessage stays empty.
            try
            {
                db.ExecuteNonQuery(sqlBuilder.ToString());
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// 获取企业补缴信息
        /// </summary>
        /// <param name="year">补缴年</param>
        /// <param name="corpSN">企业序列号</param>
        public DataSet GetCorpSup(string year, string corpSN)
        {           
            DataSet newDs = new DataSet();

            StringBuilder sqlBuilder = new StringBuilder();
            // Rows are selected by the CORPSN and YEAR pair, both unquoted via ToNumericLiteral;
            // SaveCorpSup and GetCorpSupForPrint use the same key.
            sqlBuilder.Append("SELECT *  FROM M_CORP_SUPPLY_INFO WHERE ");
            sqlBuilder.Append("  CORPSN = ").Append(ToNumericLiteral(corpSN));
            sqlBuilder.Append(" AND YEAR = ").Append(ToNumericLiteral(year));

              using (DbConnection conn = db.CreateConnection())
              {
                  conn.Open();

                  DataTable dtNewSource = db.ExecuteDataTable(sqlBuilder.ToString());

                  // Named M_CORP_SUPPLY_INFO to match the table name SaveCorpSup passes when
                  // writing the data set back.
                  dtNewSource.TableName = "M_CORP_SUPPLY_INFO";

                  newDs.Tables.Add(dtNewSource);
              }
           

            return newDs;
        }

        /// <summary>
        /// 保存企业补缴信息
        /// </summary>
        /// <param name="dsCorpSup">补缴数据集</param>
        /// <returns>保存成功或失败</returns>
        public bool SaveCorpSup(DataSet dsCorpSup)
        {
            bool result = false;
            // A null data set, one with no tables, or one whose first table has no rows returns
            // false with nothing written. Only the first row supplies the YEAR and corpSN key and
            // receives the new Opdate.
            if (dsCorpSup != null && dsCorpSup.Tables.Count > 0 && dsCorpSup.Tables[0].Rows.Count > 0)
            {
                //补缴年
                string year = Convert.ToString(dsCorpSup.Tables[0].Rows[0]["YEAR"]);
                //企业序列号
                string corpSN = Convert.ToString(dsCorpSup.Tables[0].Rows[0]["corpSN"]);

                // The select command repeats GetCorpSup's key, tying the saved data set to the
                // same CORPSN and YEAR rows.
                string[] selectCmds = new string[]{"SELECT *  FROM M_CORP_SUPPLY_INFO WHERE CORPSN =" + ToNumericLiteral(corpSN) + " AND YEAR = " + ToNumericLiteral(year)};

                string[] tableNames = new string[] {"M_CORP_SUPPLY_INFO"};

                //获得当前时间
                string opDate = Util.GetSysDate();

                //填入操作时间
                dsCorpSup.Tables[0].Rows[0]["Opdate"] = opDate;


                // The first row's Opdate was already set from Util.GetSysDate() in the caller's
                // own data set, so the caller sees that change whatever result comes back.
                result=db.UpdateDataSet(dsCorpSup, selectCmds, tableNames, true);
            }
             
            return result;
        }

        /// <summary>
        /// 获取企业补缴信息，用于打印
        /// </summary>
        /// <param name="year">补缴年</param>
        /// <param name="corpSN">企业序列号</param>
        public DataSet GetCorpSupForPrint(string year, string corpSN)
        {
            DataSet newDs = new DataSet();

            StringBuilder sqlBuilder = new StringBuilder();
            // YEAR appears through M_CORP_SUPPLY_INFO.* and again as BIZ_YEAR, and the
            // corporation's SSN and NAME (as CORP_NAME) are added for printing. The inner join
            // drops supply rows whose corporation row is missing.
            sqlBuilder.Append("SELECT M_CORP_SUPPLY_INFO.*, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, M_CORP_SUPPLY_INFO.YEAR AS BIZ_YEAR ");
            sqlBuilder.Append("FROM M_CORP_SUPPLY_INFO, M_CORPORATION_COMMON ");
            sqlBuilder.Append("WHERE M_CORP_SUPPLY_INFO.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            sqlBuilder.Append(" AND M_CORP_SUPPLY_INFO.CORPSN = ").Append(ToNumericLiteral(corpSN));
            sqlBuilder.Append(" AND M_CORP_SUPPLY_INFO.YEAR = ").Append(ToNumericLiteral(year));

            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                DataTable dtNewSource = db.ExecuteDataTable(sqlBuilder.ToString());

                // Uses GetCorpSup's table name, so the table carries the same name with or without
                // the print columns.
                dtNewSource.TableName = "M_CORP_SUPPLY_INFO";

                newDs.Tables.Add(dtNewSource);
            }
               

            return newDs;
        }

        /// <summary>
        /// 根据机构社会保险编号，获取企业劳保数据集
        /// </summary>
        /// <param name="ssn">机构编号</param>
        /// <returns>企业劳动保障数据集</returns>
        public DataSet GetSixianCorpInfoBySsn(string ssn)
        {
            string[] sqls=new string[2];

            StringBuilder sqlBuilder=new StringBuilder();
            sqlBuilder.Append("SELECT * FROM M_CORPORATION_COMMON ");
            // A null ssn is treated as an empty string and quotes are doubled; the match is exact.
            sqlBuilder.Append("WHERE M_CORPORATION_COMMON.SSN = '").Append((ssn ?? "").Replace("'", "''")).Append("' ");
            sqls[0] = sqlBuilder.ToString();

            sqlBuilder.Length = 0;
            // SELECT * over both tables returns the columns of M_CORPORATION_SIXIAN and
            // M_CORPORATION_COMMON together. A corporation with no M_CORPORATION_SIXIAN row gives
            // nothing here while still appearing in sqls[0].
            sqlBuilder.Append("SELECT * FROM M_CORPORATION_SIXIAN, M_CORPORATION_COMMON ");
            sqlBuilder.Append("WHERE M_CORPORATION_SIXIAN.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            sqlBuilder.Append("AND M_CORPORATION_COMMON.SSN = '").Append((ssn ?? "").Replace("'", "''")).Append("' ");
            sqls[1] = sqlBuilder.ToString();

            string[] tableNames = new string[]{"M_CORPORATION_COMMON", "M_CORPORATION_SIXIAN"};


            return db.GetDataSetFromTables(sqls, tableNames);
        }
        #endregion

    }

}
