/*
 * Serves read-only lookups, duplicate checks and a few helper writes against a SQL Server Compact
 * database, for callers that may hold the object across an AppDomain boundary by reference. Almost
 * every public method builds a SQL string in the same way. Each user-supplied value first goes
 * through one of the private helpers EscapeSqlValue, ToSqlNumber, ToSqlNumberList or
 * QuoteSqlIdentifier, and the text is then run on the shared `db` instance, which returns a
 * DataSet, DataTable or scalar. Multi-table methods pass two parallel arrays, queries and table
 * names, to GetDataSetFromTables, so positions must stay aligned. Some members forward to Util or
 * SysUtil.CommonService, and the two pilot-enterprise checks bind DbParameters instead of splicing
 * text.
 */
namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Zalvovik.PelmeRia.DataCollection.IService;
    using Zalvovik.PelmeRia.DataCollection.DBUtility;
    using Zalvovik.PelmeRia.DataCollection.Common;

    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting clients call this service through a proxy
    /// while the object itself stays in its host domain; the public methods implement
    /// ICommonService.
    /// </summary>
    public class CommonService : MarshalByRefObject, ICommonService
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string ConnectionString = Zalvovik.PelmeRia.DataCollection.Common.DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonService() { }



        /// <summary>
        /// Instance field initializer, so each CommonService gets its own Database object built
        /// before the constructor body runs; it reads the static ConnectionString, which is already
        /// initialized by then, and later changes to that static do not reach existing instances.
        /// </summary>
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);




        #region 通用方法

        /// <summary>
        /// Forwards to Util.GetSysDate; GetPersonsSixianInfoByIdCard takes its first six characters
        /// as the year-month for GetBizYear.
        /// </summary>
        public string GetSysdate()
        {
            return Util.GetSysDate();
        }

        /// <summary>
        /// Forwards to Util.NeedApprove and adds no logic of its own.
        /// </summary>
        public bool NeedApprove()
        {
            return Util.NeedApprove();
        }

        public DataTable GetAllCorp()
        {
            // Returns every corporation row and column with no status filter, ordered by CORPSN.
            DataTable dtCorp = db.ExecuteDataTable("SELECT * FROM M_CORPORATION_COMMON ORDER BY CORPSN");
            return dtCorp;
        }

        /// <summary>
        /// 获得全部人员基础信息
        /// </summary>
        /// <param name="salaryyear">制定查询年份（年份为空是查询全部）</param>
        /// <returns>全部人员基础信息</returns>
        public DataSet GetAllPerson(string salaryyear)
        {
            // Each query prepends a constant INFOINSERT column of 0 to its rows. Queries two to
            // six inner-join on PSNSN to M_PERSON_COMMON, so detail rows with no matching person
            // are dropped.
            string[] sqlArray = 
            {
                "SELECT 0 AS INFOINSERT,M_PERSON_COMMON.* FROM M_PERSON_COMMON ",
                "SELECT 0 AS INFOINSERT,M_PERSON_MEDICAL.* FROM M_PERSON_MEDICAL,M_PERSON_COMMON WHERE M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN ",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNAPPOINTEDHOSPITAL A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN ",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERDEALINFO A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERHOSPINFO A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN ",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNSALARY A,M_PERSON_COMMON B WHERE  A.PSNSN=B.PSNSN "
            };
            // Only the salary query, index 5, is narrowed by year; a null or empty salaryyear
            // returns salary rows of all years. The year is parsed as a number, so " 12 " becomes
            // 12, and text that is not a number throws FormatException before any query runs.
            if (!string.IsNullOrEmpty(salaryyear))
            {
                sqlArray[5] += " AND [YEAR] = " + ToSqlNumber(salaryyear);
            }

            // Name i labels the result of query i, so adding or reordering a query means changing
            // both arrays together.
            string[] tableNames = 
            {
                "M_PERSON_COMMON", 
                "M_PERSON_MEDICAL",
                "M_PSNAPPOINTEDHOSPITAL",
                "M_PSNOTHERDEALINFO",
                "M_PSNOTHERHOSPINFO",
                "M_PSNSALARY"
            };
            return db.GetDataSetFromTables(sqlArray, tableNames);
        }

        /// <summary>
        /// 根据表名（扩展）获取表数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>表数据</returns>
        public DataSet GetDictionaryExtension(string tableName)
        {
            // tableName is a comma-separated list, and each entry becomes both a bracket-quoted
            // table in its query and the name of the matching DataTable. The entry is upper-cased
            // for the special-case tests below but not trimmed, so "D_SSTYPE, P_BASELEV" takes the
            // default branch for " P_BASELEV" while the SQL still names [P_BASELEV].
            string[] arrTableName = tableName.Split(',');

            string[] arrayOfSqlcommand = new string[arrTableName.Length];
            for (int i = 0; i < arrTableName.Length; i++)
            {
                // Four tables get their own column lists and sort keys; D_HANGYEFEILV is the only
                // one read without a STATUS = 1 filter.
                if (arrTableName[i].ToUpper().Equals("D_HANGYEFEILV"))
                {
                    arrayOfSqlcommand[i] = "SELECT TRADECODE, FEERATE FROM " + QuoteSqlIdentifier(arrTableName[i]) + " ORDER BY TRADECODE";
                }
                else if (arrTableName[i].ToUpper().Equals("P_BASELEV"))
                {
                    arrayOfSqlcommand[i] = "SELECT DANGCI, RATE FROM " + QuoteSqlIdentifier(arrTableName[i]) + " WHERE STATUS = 1 ORDER BY DANGCI";
                }
                else if (arrTableName[i].ToUpper().Equals("D_ZHENLIAOXIANGMUFEIYONG"))
                {
                    arrayOfSqlcommand[i] = "SELECT Item_Name,Item_Cost,Item_Code FROM " + QuoteSqlIdentifier(arrTableName[i]) + " WHERE STATUS = 1 ORDER BY Item_Code";
                }
                else if (arrTableName[i].ToUpper().Equals("D_VIEW_AREA_YWS"))
                {
                    arrayOfSqlcommand[i] = "SELECT CODE, NAME,ZJM FROM " + QuoteSqlIdentifier(arrTableName[i]) + " WHERE STATUS = 1 ORDER BY CODE";
                }
                else
                {
                    // Any other dictionary is assumed to have CODE, NAME and STATUS columns; a
                    // table without them makes the whole batch fail.
                    arrayOfSqlcommand[i] = "SELECT CODE, NAME FROM " + QuoteSqlIdentifier(arrTableName[i]) + " WHERE STATUS = 1 ORDER BY CODE";
                }
            }

            // Passing arrTableName as the names means callers find each result under the exact
            // entry they supplied, leading spaces included.
            DataSet ds = db.GetDataSetFromTables(arrayOfSqlcommand, arrTableName);
            return ds;
        }


        /// <summary>
        /// 获得操作员登录的DataSet
        /// </summary>
        /// <param name="corpSN">根据该SN过滤集体部分</param>
        /// <param name="appInfo">根据操作员权限和单位类型过滤</param>
        /// <param name="onlyNormal">仅返回状态为正常的集体</param>
        /// <returns></returns>
        public DataSet GetOperatorCorps(string appInfo, string corpSN, bool onlyNormal, bool Is9000 = false)
        {
            // "WHERE 1=1" is there so every optional filter below can start with AND, whichever of
            // them apply.
            StringBuilder sb = new StringBuilder("SELECT SSN, NAME, CORPSN,ORGCODE FROM M_CORPORATION_COMMON WHERE 1=1");
            if (onlyNormal)
            {
                sb.Append(" AND STATUS ='1' ");
            }
            // "-1" means no corporation filter. Any other value must parse as a number, and a null
            // corpSN throws NullReferenceException from the Equals call.
            if (!corpSN.Equals("-1"))
            {
                sb.Append("AND CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" ");
            }

            // appInfo is compared case-insensitively. "PTDW" excludes CORPTYPE 81, 82 and 83,
            // "ZJRC" keeps only 82 and 83, and every other value, empty included, keeps only 81.
            if (appInfo.ToUpper().Equals("PTDW"))
            {
                sb.Append(" AND CORPTYPE <> '81' AND CORPTYPE <> '82' AND  CORPTYPE <> '83' ");
            }
            else if (appInfo.ToUpper().Equals("ZJRC"))
            {
                sb.Append(" And (CorpType = '82' OR  CorpType = '83')");
            }
            else
            {
                sb.Append(" And CorpType = '81' ");
            }

            return db.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 获得操作员登录的DataSet
        /// </summary>
        /// <param name="corpSN">根据该SN过滤集体部分以及其下属的所有单位</param>
        /// <param name="appInfo">根据操作员权限和单位类型过滤</param>
        /// <returns></returns>
        public DataSet GetCorpsList(string appInfo, string corpSN)
        {
            // Unlike GetOperatorCorps, only STATUS '1' corporations are ever returned.
            StringBuilder sb = new StringBuilder("SELECT SSN, NAME, CORPSN,ORGCODE FROM M_CORPORATION_COMMON WHERE 1=1");
            sb.Append(" AND STATUS ='1' ");
            if (!corpSN.Equals("-1"))
            {
                // The number is parsed once and reused in all three comparisons, so every
                // comparison sees the same normalized text.
                string corpNumber = ToSqlNumber(corpSN);
                // Matches the corporation itself, its direct subordinates, and, through the
                // subquery, its own superior. For example, with corp 5 under corp 2, the result
                // holds 5, every corp whose SUPERIORCORP_CORPSN is 5, and 2; deeper levels are not
                // walked.
                sb.Append("AND (CORPSN = ").Append(corpNumber).Append(" OR SUPERIORCORP_CORPSN = ").Append(corpNumber);
                sb.Append(" OR CORPSN IN(SELECT SUPERIORCORP_CORPSN FROM M_CORPORATION_COMMON WHERE CORPSN = ").Append(corpNumber).Append(")) ");
            }
            if (appInfo.ToUpper().Equals("PTDW"))
            {
                sb.Append(" AND CORPTYPE <> '81' AND CORPTYPE <> '82' AND  CORPTYPE <> '83' ");
            }
            else if (appInfo.ToUpper().Equals("ZJRC"))
            {
                sb.Append(" And (CorpType = '82' OR  CorpType = '83')");
            }
            else
            {
                sb.Append(" And CorpType = '81' ");
            }

            return db.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 获得操作员可以管理的部分单位信息,包括其自身单位信息
        /// </summary>
        /// <param name="corpSN">操作员所在单位编号</param>
        /// <returns>返回操作员可以管理的部分单位信息</returns>
        public DataSet GetOperatorPartCorps(string corpSN, bool Is9000 = false)
        {
            // Only STATUS '1' rows are returned, and ORGCODE is not selected, unlike the other
            // corporation lists.
            StringBuilder sb = new StringBuilder("SELECT SSN, NAME, CORPSN FROM M_CORPORATION_COMMON WHERE STATUS = '1' ");
            if (!corpSN.Equals("-1"))
            {
                string corpNumber = ToSqlNumber(corpSN);
                // Limits the list to the operator's own corporation and its direct subordinates;
                // "-1" skips this and lists every active corporation.
                sb.Append("AND (SUPERIORCORP_CORPSN = ").Append(corpNumber).Append(" OR CorpSN = ").Append(corpNumber).Append(") ");
            }
            // Types 81, 82 and 83 are always excluded here, with no appInfo switch.
            sb.Append(" AND CorpType <> '81' AND CorpType <> '82' AND CorpType <> '83' ");
            return db.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 获得所有字典表中,状态为正常的记录
        /// </summary>
        /// <returns>DataTable</returns>
        public DataSet GetDictionary(string[] sqlCommand, string[] tableNames)
        {
            // Runs the caller's SQL text unchanged; sqlCommand[i] fills the table named
            // tableNames[i], so both arrays must have the same length and order.
            return db.GetDataSetFromTables(sqlCommand, tableNames);
        }

        /// <summary>
        /// 获取字典表的数据
        /// </summary>
        /// <param name="tableName">字典名称，为空时抛出异常</param>
        /// <param name="status">是否有效，为空时为所有数据</param>
        /// <returns></returns>
        public DataTable GetDictionary(string tableName, string status)
        {
            // Checked first so that an empty name never produces a "[]" identifier; the thrown
            // exception names the tableName parameter.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName", "参数TableName不能为空！");
            }
            // The name is trimmed and bracket-quoted by QuoteSqlIdentifier, so a value such as
            // "a]b" stays a single identifier.
            string sql = string.Format("SELECT * FROM {0} WHERE 1=1", QuoteSqlIdentifier(tableName));

            if (!string.IsNullOrEmpty(status))
            {
                // STATUS is compared as a quoted string; a null or empty status adds no filter and
                // returns all rows.
                sql += string.Format(" AND STATUS = '{0}'", EscapeSqlValue(status));
            }

            DataTable dtbl = db.ExecuteDataTable(sql.ToString());

            // The DataTable is named with tableName as passed, untrimmed, while the SQL used the
            // trimmed form.
            dtbl.TableName = tableName;
            return dtbl;
        }

        /// <summary>
        /// 根据单位SSN获取单位信息
        /// </summary>
        /// <param name="ssn">单位SSN</param>
        /// <returns>单位信息</returns>
        public DataSet GetCorpInfoBySsn(string ssn)
        {
            StringBuilder sb = new StringBuilder();
            // The five column aliases each come from a separate self-join of M_CORPSSINFO on one
            // SSTYPE code, turning that table's rows into one column per code on a single
            // corporation row.
            sb.Append("SELECT M_CORPORATION_COMMON.*, M_CORPORATION_MEDICAL.*,M_CORPORATION_SIXIAN.*, ");
            sb.Append("M_CORPSSINFO1.CORPSSSTATE AS 基本养老,M_CORPSSINFO2.CORPSSSTATE AS 基本医疗,M_CORPSSINFO3.CORPSSSTATE AS 失业,");
            sb.Append("M_CORPSSINFO4.CORPSSSTATE AS 工伤,M_CORPSSINFO5.CORPSSSTATE AS 生育 ");
            // Every LEFT JOIN keeps the corporation row when no matching SIXIAN, MEDICAL or SSINFO
            // row exists, leaving those columns null. Each join closes one of the seven opening
            // parentheses, so adding a join means adding a parenthesis too.
            sb.Append("FROM (((((((M_CORPORATION_COMMON LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_SIXIAN.CORPSN) ");
            sb.Append("LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN) ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO1 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='10') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO2 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='21') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO3 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO4 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO5 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO5.CORPSN AND M_CORPSSINFO5.SSTYPE='50') ");
            // SSN is matched as a quoted string after EscapeSqlValue doubles any apostrophe in it.
            sb.Append("WHERE M_CORPORATION_COMMON.SSN = '").Append(EscapeSqlValue(ssn)).Append("' ");
            return db.GetDataSet(sb.ToString());
        }
        /// <summary>
        /// 根据组织代码获取单位信息
        /// </summary>
        /// <param name="orgCode">组织代码</param>
        /// <returns>单位信息</returns>
        public DataSet GetCorpInfoByOrgCode(string orgCode)
        {
            // Same select and joins as GetCorpInfoBySsn and GetCorpinfo; only the WHERE column
            // differs, so a change to the join shape has to be made in all three.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT M_CORPORATION_COMMON.*, M_CORPORATION_MEDICAL.*,M_CORPORATION_SIXIAN.*, ");
            sb.Append("M_CORPSSINFO1.CORPSSSTATE AS 基本养老,M_CORPSSINFO2.CORPSSSTATE AS 基本医疗,M_CORPSSINFO3.CORPSSSTATE AS 失业,");
            sb.Append("M_CORPSSINFO4.CORPSSSTATE AS 工伤,M_CORPSSINFO5.CORPSSSTATE AS 生育 ");
            sb.Append("FROM (((((((M_CORPORATION_COMMON LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_SIXIAN.CORPSN) ");
            sb.Append("LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN) ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO1 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='10') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO2 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='21') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO3 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO4 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40') ");
            sb.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO5 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO5.CORPSN AND M_CORPSSINFO5.SSTYPE='50') ");
            sb.Append("WHERE M_CORPORATION_COMMON.ORGCODE = '").Append(EscapeSqlValue(orgCode)).Append("' ");
            return db.GetDataSet(sb.ToString());
        }


        /// <summary>
        /// 获得指定医院的医院信息
        /// </summary>
        /// <param name="p_HospStatus">医院状态</param>
        /// <param name="includeOtherPorts">是否包含其它医院</param>
        /// <returns>返回医院信息</returns>
        public DataSet GetAppointedHospitals(ItemStatus p_HospStatus, bool includeOtherPorts)
        {
            // The LEFT JOIN to D_HOS_LEVEL keeps hospitals whose level code has no entry, with
            // HOS_LEVEL null; "WHERE 1=1" lets the optional filters start with AND.
            string sql = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE WHERE 1=1 ";

            // Only the two listed ItemStatus values add a STATUS test; every other value returns
            // hospitals of any status.
            switch (p_HospStatus)
            {
                case ItemStatus.AvailableItems:
                    sql += " AND VIEW_AREA.STATUS = 1 ";
                    break;
                case ItemStatus.UnAvailableItems:
                    sql += " AND VIEW_AREA.STATUS = 0 ";
                    break;
                default:
                    break;
            }

            if (!includeOtherPorts)
            {
                // When includeOtherPorts is false, three fixed MI_CODE values are removed from the
                // list.
                sql += " AND VIEW_AREA.MI_CODE NOT IN ('00000002','00000006','00000010') ";
            }

            sql += " ORDER BY MI_CODE ";
            
            return db.GetDataSet(sql);
        }

        /// <summary>
        ///  获得指定医院的医院信息
        /// </summary>
        /// <param name="p_HospStatus"></param>
        /// <param name="includeOtherPorts"></param>
        /// <returns></returns>
        public DataSet GetAppointedHospitalForPeasantry(ItemStatus p_HospStatus, bool includeOtherPorts)
        {
            // The INNER JOIN to D_HOSPITAL_PEASANTRY keeps only hospitals listed in that table,
            // while the two LEFT JOINs only add names and never drop rows.
            string sql = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME,D_HOS_LEVEL.NAME AS HOS_LEVEL,  D_HOS_TYPE.NAME AS HOS_TYPE, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM ((VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE) LEFT JOIN D_HOS_TYPE ON VIEW_AREA.HOS_TYPE = D_HOS_TYPE.CODE) INNER JOIN D_HOSPITAL_PEASANTRY ON VIEW_AREA.MI_CODE = D_HOSPITAL_PEASANTRY.MI_CODE WHERE 1=1 ";

            switch (p_HospStatus)
            {
                // The status filter is applied to both VIEW_AREA and D_HOSPITAL_PEASANTRY, so a
                // hospital is returned only when the two agree.
                case ItemStatus.AvailableItems:
                    sql += " AND VIEW_AREA.STATUS = 1 AND D_HOSPITAL_PEASANTRY.STATUS = 1";
                    break;
                case ItemStatus.UnAvailableItems:
                    sql += " AND VIEW_AREA.STATUS = 0 AND D_HOSPITAL_PEASANTRY.STATUS = 0";
                    break;
                default:
                    break;
            }

            if (!includeOtherPorts)
            {
                sql += " AND VIEW_AREA.MI_CODE NOT IN ('00000002','00000006','00000010') ";
            }

            sql += " ORDER BY MI_CODE ";

            return db.GetDataSet(sql);
        }

        /// <summary>
        /// 获得指定集体信息
        /// </summary>
        /// <param name="CorpSN">集体编号</param>
        /// <returns>DataSet</returns>
        public DataSet GetCorpinfo(string CorpSN)
        {
            // Parsing CorpSN once up front means a value that is not a number fails with
            // FormatException before any SQL is built, and all three queries use the same
            // normalized text.
            CorpSN = ToSqlNumber(CorpSN);
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append("SELECT M_CORPORATION_COMMON.*, M_CORPORATION_MEDICAL.*,M_CORPORATION_SIXIAN.*, ");
            sbSelect.Append("M_CORPSSINFO1.CORPSSSTATE AS 基本养老,M_CORPSSINFO2.CORPSSSTATE AS 基本医疗,M_CORPSSINFO3.CORPSSSTATE AS 失业,");
            sbSelect.Append("M_CORPSSINFO4.CORPSSSTATE AS 工伤,M_CORPSSINFO5.CORPSSSTATE AS 生育 ");
            sbSelect.Append("FROM (((((((M_CORPORATION_COMMON LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_SIXIAN.CORPSN) ");
            sbSelect.Append("LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN) ");
            sbSelect.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO1 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='10') ");
            sbSelect.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO2 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='21') ");
            sbSelect.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO3 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30') ");
            sbSelect.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO4 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40') ");
            sbSelect.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO5 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO5.CORPSN AND M_CORPSSINFO5.SSTYPE='50') ");
            sbSelect.Append("WHERE M_CORPORATION_COMMON.CORPSN = ").Append(CorpSN);

            // The second and third queries return only CORPSN, so callers can tell from row counts
            // whether SIXIAN and MEDICAL rows exist. The first result is named M_CORPORATION, not
            // after any single table.
            string[] sqlCommands = 
            {
                sbSelect.ToString(),
                "SELECT CORPSN FROM M_CORPORATION_SIXIAN WHERE CORPSN = " + CorpSN,
                "SELECT CORPSN FROM M_CORPORATION_MEDICAL WHERE CORPSN = " + CorpSN
            };
            string[] tableNames = 
            {
                "M_CORPORATION",
                "M_CORPORATION_SIXIAN",
                "M_CORPORATION_MEDICAL"
            };

            return db.GetDataSetFromTables(sqlCommands, tableNames);
        }

        /// <summary>
        /// 根据数据库表名、数据库字段名称、原存储值和新存储值获得老存储值和新存储值对应的显示值
        /// </summary>
        /// <param name="tableName">数据库表名</param>
        /// <param name="fieldName">数据库字段名称</param>
        /// <param name="oldStoredValue">变更前值，传入变更前的存储值，函数会返沪对应的显示值</param>
        /// <param name="newStoredValue">变更后值，传入变更后的存储值，函数会返沪对应的显示值</param>
        /// <param name="oldDisplayValue">变更前显示值，返回老存储值对应的显示值</param>
        /// <param name="newDisplayValue">变更后显示值，返回新存储值对应的显示值</param>
        public void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue, out string oldDisplayValue, out string newDisplayValue)
        {
            // Both outputs start empty, so every early return below still leaves them assigned, as
            // out parameters require.
            oldDisplayValue = "";
            newDisplayValue = "";
            StringBuilder sbSQL = new StringBuilder("SELECT * FROM M_FIELDCANBECHANGED ");
            // The names are trimmed before the lookup, so a null tableName or fieldName throws
            // NullReferenceException.
            sbSQL.Append("WHERE TABLENAME = '").Append(EscapeSqlValue(tableName.Trim())).Append("' And FIELDNAME = '").Append(EscapeSqlValue(fieldName.Trim())).Append("'");
            DataSet dsResult = db.GetDataSet(sbSQL.ToString());

            // A field not listed in M_FIELDCANBECHANGED yields two empty display values.
            if (dsResult == null || dsResult.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // A database NULL comes back as DBNull.Value, whose ToString is empty, so the
            // Equals("") test also covers NULL; such a field has no dictionary, and its stored
            // values are shown as they are.
            if (dsResult.Tables[0].Rows[0]["DICTIONARYNAME"] == null || dsResult.Tables[0].Rows[0]["DICTIONARYNAME"].ToString().Equals(""))
            {
                oldDisplayValue = oldStoredValue;
                newDisplayValue = newStoredValue;
                return;
            }
            else
            {
                // Only the first configuration row is used, even if the table and field pair
                // appears more than once.
                string dictionaryName = dsResult.Tables[0].Rows[0]["DICTIONARYNAME"].ToString();
                string type = dsResult.Tables[0].Rows[0]["FIELDTYPE"].ToString();
                // Each value is looked up on its own, so one changed field costs up to two extra
                // queries.
                oldDisplayValue = getDisplayValue(oldStoredValue, type, dictionaryName);
                newDisplayValue = getDisplayValue(newStoredValue, type, dictionaryName);
            }
        }

        /// <summary>
        /// Resolves one stored code to the NAME column of dictionaryName. An empty code returns ""
        /// without a query, a null code throws NullReferenceException, and a code with no
        /// dictionary row also returns "".
        /// </summary>
        private string getDisplayValue(string storedValue, string type, string dictionaryName)
        {
            string displayValue = "";
            if (storedValue.Equals(""))
            {
                displayValue = "";
            }
            else
            {
                string strSQL = string.Empty;

                // VIEW_AREA is keyed by MI_CODE; every other dictionary is looked up by its CODE
                // column.
                switch (dictionaryName.ToUpper())
                {
                    case "VIEW_AREA":
                        strSQL = "SELECT NAME FROM " + QuoteSqlIdentifier(dictionaryName) + " WHERE MI_CODE=";
                        break;
                    default:
                        strSQL = "SELECT NAME FROM " + QuoteSqlIdentifier(dictionaryName) + " WHERE CODE=";
                        break;

                }
                // FIELDTYPE is compared case-sensitively. "CHAR" appends an escaped, quoted
                // literal, and "NUMBER" appends the value through ToSqlNumber, which throws
                // FormatException on text that is not a number.
                if (type.Equals("CHAR"))
                {
                    strSQL = strSQL + "'" + EscapeSqlValue(storedValue) + "'";
                }
                else if (type.Equals("NUMBER"))
                {
                    strSQL = strSQL + ToSqlNumber(storedValue);
                }
                DataSet dsResult = db.GetDataSet(strSQL);
                if (dsResult == null || dsResult.Tables[0].Rows.Count == 0)
                {
                    displayValue = "";
                }
                else
                {
                    // The SQL selects NAME while the row is read as "Name"; DataRow column lookup
                    // falls back to a case-insensitive match, so the value is found.
                    displayValue = dsResult.Tables[0].Rows[0]["Name"].ToString();
                }
            }
            return displayValue;
        }

        /// <summary>
        /// 获得指定集体信息
        /// </summary>
        /// <param name="corpSN">集体编号</param>
        /// <returns>DataSet</returns>
        public DataSet GetDepartmentInfo(string corpSN)
        {
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append("Select Name, Custom_Id, Id From M_Department ");

            // "-1" returns every department regardless of status; any other value returns only
            // Status = 1 departments of that corporation, parsed as a number.
            if (!corpSN.Equals("-1"))
            {
                sbSelect.Append("Where Status = 1  And Corp_Belong =").Append(ToSqlNumber(corpSN));
            }

            return db.GetDataSet(sbSelect.ToString());
        }

        /// <summary>
        /// 根据公民身份证，获得人员和单位相关信息
        /// </summary>
        /// <param name="idCard">公民身份证</param>
        /// <returns>DataSet</returns>
        public DataSet GetPersonInfoByIdCard(string idCard)
        {
            // Person, department and corporation are inner-joined, so a person whose DEPT_ID or
            // department's CORP_BELONG has no match is not returned. Several rows come back if the
            // ID card occurs more than once.
            StringBuilder sbSelect = new StringBuilder("SELECT A.PSNSN, C.CORPSN,C.FEECORP  FROM M_PERSON_COMMON A, M_DEPARTMENT B, M_CORPORATION_COMMON C ");
            sbSelect.Append("WHERE A.DEPT_ID = B.ID ");
            sbSelect.Append("AND B.CORP_BELONG = C.CORPSN ");
            sbSelect.Append("AND A.IDCARD = '").Append(EscapeSqlValue(idCard)).Append("'");

            return db.GetDataSet(sbSelect.ToString());
        }

        /// <summary>
        /// 获取全部人员的身份证和姓名
        /// </summary>
        /// <returns>返回人员的身份证和姓名</returns>
        public DataTable GetAllPersonsIdCardAndName(string allCorpSns)
        {
            string strSql = @"SELECT   M_PERSON_COMMON.IDCARD,M_PERSON_COMMON.NAME FROM M_PERSON_COMMON INNER JOIN M_DEPARTMENT ON M_DEPARTMENT .ID =  M_PERSON_COMMON.DEPT_ID
WHERE 1=1 ";
            // allCorpSns is a comma-separated list of corporation numbers; a null or empty list
            // returns every person whose department row exists.
            if (!string.IsNullOrEmpty(allCorpSns))
            {//根据指定条件过滤下属所有单位

                // ToSqlNumberList parses every entry, so "3, 7" becomes "3,7"; an empty entry such
                // as "3,,7" throws FormatException.
                strSql += string.Format(" AND M_DEPARTMENT.CORP_BELONG IN ({0}) ", ToSqlNumberList(allCorpSns));
            }


            return db.ExecuteDataTable(strSql);
        }

        /// <summary>
        /// 根据个人细胞号，获得人员和单位详细信息
        /// </summary>
        /// <param name="personSN">个人细胞号</param>
        /// <returns>DataSet</returns>
        public DataSet GetPersonAndOtherInfo(string personSN)
        {
            // Parsed once up front and reused in all three queries; a value that is not a number
            // throws FormatException before any query runs.
            personSN = ToSqlNumber(personSN);
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append("SELECT M_PERSON_COMMON.*, M_PERSON_MEDICAL.*,M_PERSON_SIXIAN.*,M_PSNYANGLAODANGCI.BASELEV, ");
            sbSelect.Append("M_PSNSSINFO1.PSNSSSTATE AS 基本养老,M_PSNSSINFO2.PSNSSSTATE AS 基本医疗,M_PSNSSINFO3.PSNSSSTATE AS 失业,");
            sbSelect.Append("M_PSNSSINFO4.PSNSSSTATE AS 工伤,M_PSNSSINFO5.PSNSSSTATE AS 生育 ");
            sbSelect.Append("FROM (((((((M_PERSON_COMMON LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN) ");
            sbSelect.Append("LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN) ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50') ");
            // The YEAR IN (SELECT MAX(YEAR)...) condition sits in the join rather than the WHERE
            // clause, so only that person's latest-year row supplies BASELEV, and a person with no
            // such rows is still returned with BASELEV null.
            sbSelect.Append("LEFT JOIN M_PSNYANGLAODANGCI ON M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN ");
            sbSelect.Append("AND YEAR IN(SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI WHERE M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN) ");
            sbSelect.Append("WHERE M_PERSON_COMMON.PSNSN = ").Append(personSN);

            // The appointed-hospital and salary queries return full rows for the person across all
            // years, in tables named as in tableNames.
            string[] sqlCommands = 
            {
                sbSelect.ToString(),
                "SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = " + personSN,
                "SELECT * FROM M_PSNSALARY  WHERE PSNSN = " + personSN
            };
            string[] tableNames = 
            {
                "M_PERSON",
                "M_PSNAPPOINTEDHOSPITAL",
                "M_PSNSALARY"
            };

            return db.GetDataSetFromTables(sqlCommands, tableNames);
        }

        /// <summary>
        /// 四险人员信息采集查询―获得人员详细信息
        /// </summary>
        /// <param name="personSN">个人细胞号</param>
        /// <returns>DataSet</returns>
        public DataSet GetPersonInfo(string personSN)
        {
            // Same main query as GetPersonAndOtherInfo without the appointed-hospital result, so
            // the join text must be kept in step between the two.
            personSN = ToSqlNumber(personSN);
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append("SELECT M_PERSON_COMMON.*, M_PERSON_MEDICAL.*,M_PERSON_SIXIAN.*, M_PSNYANGLAODANGCI.BASELEV, ");
            sbSelect.Append("M_PSNSSINFO1.PSNSSSTATE AS 基本养老,M_PSNSSINFO2.PSNSSSTATE AS 基本医疗,M_PSNSSINFO3.PSNSSSTATE AS 失业,");
            sbSelect.Append("M_PSNSSINFO4.PSNSSSTATE AS 工伤,M_PSNSSINFO5.PSNSSSTATE AS 生育 ");
            sbSelect.Append("FROM (((((((M_PERSON_COMMON LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN) ");
            sbSelect.Append("LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN) ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40') ");
            sbSelect.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50') ");
            sbSelect.Append("LEFT JOIN M_PSNYANGLAODANGCI ON M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN ");
            sbSelect.Append("AND YEAR IN(SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI WHERE M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN) ");
            sbSelect.Append("WHERE M_PERSON_COMMON.PSNSN = ").Append(personSN);
            // The result holds two tables, M_PERSON and M_PSNSALARY, in that order.
            string[] sqlCommands = 
            {
                sbSelect.ToString(),
                "SELECT * FROM M_PSNSALARY  WHERE PSNSN = " + personSN                
            };

            string[] tableNames = 
            {
                "M_PERSON",
                "M_PSNSALARY"
            };

            return db.GetDataSetFromTables(sqlCommands, tableNames);
        }

        /// <summary>
        /// 根据条目名称，获得当前流水号
        /// </summary>
        /// <param name="item">条目名称</param>
        /// <returns>流水号</returns>
        public string GetSerialNo(string item)
        {
            // Forwards to Util.GetSerialNo with the item name unchanged.
            return Util.GetSerialNo(item);
        }

        /// <summary>
        /// 根据条目名称，设置当前流水号
        /// </summary>
        /// <param name="itemName">条目名称</param>
        /// <param name="itemValue">调整后的值</param>
        /// <returns>成功返回true,其他返回false</returns>
        public bool UpdateSerialNo(string itemName, string itemValue)
        {
            // Forwards to Util.UpdateSerialNo and returns its success flag as is.
            return Util.UpdateSerialNo(itemName, itemValue);
        }


        /// <summary>
        /// 获得一批公民身份证的个人信息.包括个人基本信息,个人医疗信息,个人大病核报医院,个人大病单项自负费用,个人大病其它医院,个人工资的信息
        /// </summary>
        /// <param name="idCards">公民身份证数组</param>
        /// <param name="salaryYears">与身份证对应的工资年份数组</param>
        /// <returns>Dataset中包含:个人信息,个人医疗信息,个人大病核报医院,个人大病单项自负费用,个人大病其它医院,个人工资六个DataTable</returns>
        public DataSet GetPersonsAndOtherInfoByIdCard(string[] idCards, string[] salaryYears)
        {
            // sbArray[i] becomes sqlArray[i]. The first five share an IN list, and the sixth pairs
            // each card with its own salary year.
            string[] sqlArray = new string[6];
            StringBuilder[] sbArray = new StringBuilder[6]
                                      {
                                            new StringBuilder("SELECT 0 AS INFOINSERT,M_PERSON_COMMON.* FROM M_PERSON_COMMON WHERE M_PERSON_COMMON.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PERSON_MEDICAL A,M_PERSON_COMMON B WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNAPPOINTEDHOSPITAL A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERDEALINFO A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERHOSPINFO A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNSALARY A,M_PERSON_COMMON B WHERE  A.PSNSN=B.PSNSN AND ((B.IDCARD = '")
                                      };
            // salaryYears is read at the same index as idCards, so it must be at least as long;
            // the trimming below assumes at least one card was appended.
            for (int i = 0; i < idCards.Length; i++)
            {
                sbArray[0].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[1].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[2].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[3].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[4].Append(EscapeSqlValue(idCards[i])).Append("','");
                if (!string.IsNullOrEmpty(salaryYears[i]))
                {
                    // Each card adds a group of the form "'A' AND [YEAR] = 12) OR (B.IDCARD = '",
                    // so every card's salary rows are limited to that card's year.
                    sbArray[5].Append(EscapeSqlValue(idCards[i])).Append("' AND [YEAR] = ").Append(ToSqlNumber(salaryYears[i])).Append(") OR (B.IDCARD = '");
                }
                else
                {
                    // With no year for a card, "1 = 0" makes that card's group match nothing, so
                    // it gets no salary rows while still being listed in the other five queries.
                    sbArray[5].Append(EscapeSqlValue(idCards[i])).Append("' AND 1 = 0").Append(") OR (B.IDCARD = '");
                }
            }

            // Each card appended "','", so removing the last two characters leaves the closing
            // quote. For cards A and B, "IN ('A','B','" becomes "IN ('A','B'" and then "IN
            // ('A','B')".
            sqlArray[0] = sbArray[0].Remove(sbArray[0].Length - 2, 2).Append(")").ToString();
            sqlArray[1] = sbArray[1].Remove(sbArray[1].Length - 2, 2).Append(")").ToString();
            sqlArray[2] = sbArray[2].Remove(sbArray[2].Length - 2, 2).Append(")").ToString();
            sqlArray[3] = sbArray[3].Remove(sbArray[3].Length - 2, 2).Append(")").ToString();
            sqlArray[4] = sbArray[4].Remove(sbArray[4].Length - 2, 2).Append(")").ToString();
            // The dangling suffix ") OR (B.IDCARD = '" is 18 characters; removing 17 keeps its
            // ")", which closes the last card's group, and the appended ")" closes the outer
            // parenthesis. For example, "...((B.IDCARD = 'A' AND [YEAR] = 12)" gains a final ")".
            sqlArray[5] = sbArray[5].Remove(sbArray[5].Length - 17, 17).Append(")").ToString();

            string[] tableNames = 
            {
                "M_PERSON_COMMON",
                "M_PERSON_MEDICAL",
                "M_PSNAPPOINTEDHOSPITAL",
                "M_PSNOTHERDEALINFO",
                "M_PSNOTHERHOSPINFO",
                "M_PSNSALARY"
            };
            return db.GetDataSetFromTables(sqlArray, tableNames);
        }


        /// <summary>
        /// 检查指定的证件在指定的证件类型下是否重复
        /// </summary>
        /// <param name="cardType">证件类型</param>
        /// <param name="cardNo">证件号码</param>
        /// <param name="name">姓名</param>
        /// <returns>成功则返回true,否则返回false</returns>
        public bool CheckCard(string cardType, string cardNo, out string name)
        {
            // Only the "idcard" type builds a query, against M_Person_Common. A non-null scalar
            // means a person already holds the card, and the first match's name is returned in
            // name.
            name = "";
            string strSql = "";
            if (cardType.Equals("idcard"))
            {
                strSql = "Select name From M_Person_Common Where IDCard = '" + EscapeSqlValue(cardNo) + "'";
            }

            object objName = db.GetOneValue(strSql);
            if (objName != null)
            {
                name = objName.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查指定的证件在指定的证件类型下是否重复，如果重复且细胞号相同，则不算重复
        /// </summary>
        /// <param name="cardType">证件类型</param>
        /// <param name="cardNo">证件号码</param>
        /// <param name="psnSN">细胞号(该参数用于检查指定细胞号之外的相同证件号，有时候需要这个功能)</param>
        /// <param name="psnName">姓名</param>
        /// <returns>成功则返回true,否则返回false</returns>
        public bool CheckCard(string cardType, string cardNo, string psnSN, out string psnName)
        {
            psnName = "";
            string strSql = "";
            // "idcard" checks M_Person_Common and "jingcard" checks M_Person_Medical; the trailing
            // space in each base query is what separates it from the optional "And" clause.
            if (cardType.Equals("idcard"))
            {
                strSql = "Select Name From M_Person_Common Where IDCard = '" + EscapeSqlValue(cardNo) + "' ";

                // A non-empty psnSN excludes that person's own row, so saving an existing person
                // does not count their own card as a duplicate.
                if (!string.IsNullOrEmpty(psnSN))
                {
                    strSql = strSql + "And PsnSN <> " + ToSqlNumber(psnSN);
                }
            }
            else if (cardType.Equals("jingcard"))
            {
                strSql = "Select Name From M_Person_Medical Where JingCard = '" + EscapeSqlValue(cardNo) + "' ";

                if (!string.IsNullOrEmpty(psnSN))
                {
                    strSql = strSql + "And PsnSN <> " + ToSqlNumber(psnSN);
                }
            }

            object objName = db.GetOneValue(strSql);
            if (objName != null)
            {
                psnName = objName.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查组织机构代码和个人统一编码是否已存在
        /// </summary>
        /// <param name="type">检查类型：person为个人，corporation为单位，department为部门</param>
        /// <param name="uniqueNO">统一编码</param>
        /// <param name="primaryKeyValue">如果为修改检查，表中细胞号的数据值(主键)，用于排除此数据</param>
        /// <returns>存在返回true,其他返回false</returns>
        public bool CheckUnique(string type, string uniqueNO, string primaryKeyValue)
        {
            // type "person" checks m_person_common.unique_no, "corporation" checks
            // m_corporation_common.unique_no, and any other value checks m_department.custom_id.
            // primaryKeyValue, when given, excludes the record being edited by its key column.
            StringBuilder sbSQL = new StringBuilder("Select count(*) from ");
            if (type.Equals("person"))
            {
                sbSQL.Append(" m_person_common where ");
                sbSQL.Append(" unique_no=").Append("'").Append(EscapeSqlValue(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    sbSQL.Append(" and psnsn<>").Append(ToSqlNumber(primaryKeyValue));
                }
            }
            else if (type.Equals("corporation"))
            {
                sbSQL.Append(" m_corporation_common");
                sbSQL.Append(" where unique_no=").Append("'").Append(EscapeSqlValue(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    sbSQL.Append(" and corpsn<>").Append(ToSqlNumber(primaryKeyValue));
                }
            }
            else
            {
                sbSQL.Append(" m_department");
                sbSQL.Append(" where custom_id=").Append("'").Append(EscapeSqlValue(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    sbSQL.Append(" and id<>").Append(ToSqlNumber(primaryKeyValue));
                }
            }
            object objCount = db.GetOneValue(sbSQL.ToString());

            // Convert.ToInt32 turns a null scalar into 0, so a missing result reads as not
            // existing; a count of 1 or more returns true.
            return Convert.ToInt32(objCount) > 0;
        }

        /// <summary>
        /// 检查新增单位组织机构代码是否已存在
        /// </summary>
        /// <param name="sSSN">组织机构代码</param>
        /// <param name="operatorCorpSN">操作员所在单位标识细胞号，为-1时，检查所有单位</param>
        /// <returns>存在返回true,其他返回false</returns>
        public bool IsExistCorp(string sSSN, long operatorCorpSN)
        {
            string strSql = "";
            strSql = "SELECT COUNT(*) FROM M_CORPORATION_COMMON WHERE SSN = '" + EscapeSqlValue(sSSN) + "' ";

            // -1 searches all corporations; any other value only asks whether that one corporation
            // carries the SSN.
            if (operatorCorpSN != -1)
            {
                strSql = strSql + "AND CORPSN =" + operatorCorpSN + " ";
            }

            object objCount = db.GetOneValue(strSql.ToString());

            return Convert.ToInt32(objCount) > 0;
        }


        /// <summary>
        /// 获得一批公民身份证的个人四险信息
        /// </summary>
        /// <param name="idCards">公民身份证数组</param>
        /// <returns>Dataset中包含:个人信息,个人四险信息,个人工资,个人养老档次4个DataTable</returns>
        public DataSet GetPersonsSixianInfoByIdCard(string[] idCards)
        {
            // Builds four queries over one shared IN list of cards. The first two add an empty
            // PERSONINSUR column, and the last two are limited to the current business year.
            string[] sqlArray = new string[4];
            StringBuilder[] sbArray = new StringBuilder[4]
                                      {
                                            new StringBuilder("SELECT 0 AS INFOINSERT,M_PERSON_COMMON.*,'' AS PERSONINSUR FROM M_PERSON_COMMON WHERE M_PERSON_COMMON.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.*,'' AS PERSONINSUR FROM M_PERSON_SIXIAN A,M_PERSON_COMMON B WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNSALARY A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                                            new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNYANGLAODANGCI A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('")
                                      };
            // The business year comes from the first six characters of the system date, so
            // GetSysDate must return at least six characters. GetBizYear throws before any query
            // is built when no year range matches.
            string year = GetBizYear(Util.GetSysDate().Substring(0, 6)); 
            for (int i = 0; i < idCards.Length; i++)
            {
                sbArray[0].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[1].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[2].Append(EscapeSqlValue(idCards[i])).Append("','");
                sbArray[3].Append(EscapeSqlValue(idCards[i])).Append("','");
            }

            // Same two-character trim as GetPersonsAndOtherInfoByIdCard, turning "IN ('A','B','"
            // into "IN ('A','B')".
            sqlArray[0] = sbArray[0].Remove(sbArray[0].Length - 2, 2).Append(")").ToString();
            sqlArray[1] = sbArray[1].Remove(sbArray[1].Length - 2, 2).Append(")").ToString();
            // year comes straight from the P_YEARSET query and is appended without quoting or
            // parsing.
            sqlArray[2] = sbArray[2].Remove(sbArray[2].Length - 2, 2).Append(") AND [YEAR] = ").Append(year).ToString();
            sqlArray[3] = sbArray[3].Remove(sbArray[3].Length - 2, 2).Append(") AND [YEAR] = ").Append(year).ToString();


            string[] tableNames = 
            {
                "M_PERSON_COMMON",
                "M_PERSON_SIXIAN",
                "M_PSNSALARY",
                "M_PSNYANGLAODANGCI"
             };
            return db.GetDataSetFromTables(sqlArray, tableNames);
        }

        /// <summary>
        /// 根据系统年月获取业务年度
        /// </summary>
        /// <param name="sYearMonth">系统年月</param>
        public string GetBizYear(string sYearMonth)
        {
            //根据系统年月获取业务年度
            string sBizYear = "";
            string sql;
            // ToSqlNumber runs outside the try block, so a malformed year-month surfaces as
            // FormatException rather than the message below.
            string yearMonth = ToSqlNumber(sYearMonth);
            // Selects the YEAR of the P_YEARSET row whose inclusive STARTMONTH..ENDMONTH range
            // contains the given value: with a range of 10 to 15, input 15 matches and 16 does
            // not.
            sql = "select year from P_YEARSET where " + yearMonth + @">=startmonth and " + yearMonth + @"<=endmonth";
            try
            {
                // Any exception from the query or from ToString, including one caused by a null
                // scalar, is replaced by a plain Exception carrying only the fixed message; the
                // original exception is not kept.
                sBizYear = (db.ExecuteScalar(sql)).ToString();
            }
            catch
            {
                throw new Exception("系统时间错误！");
            }

            return sBizYear;
        }
        /// <summary>
        /// 根据选中列表创建临时表
        /// </summary>
        /// <param name="selectedList"></param>
        /// <param name="colName"></param>
        /// <param name="tableName"></param>
        /// <param name="trans"></param>
        public void CreatTempTableBySelectedList(IList<string> selectedList, string colName, string tableName, DbTransaction trans)
        {
            // Runs inside the caller's transaction, which the caller must commit or roll back. The
            // single column is INT NOT NULL PRIMARY KEY, so a repeated item in selectedList makes
            // its insert fail, and the table must not already exist.
            db.ExecuteNonQuery(trans, CommandType.Text, string.Format("CREATE TABLE {0} ({1} INT NOT NULL PRIMARY KEY);", QuoteSqlIdentifier(tableName), QuoteSqlIdentifier(colName)), null);

            foreach (string item in selectedList)
            {
                // Each item is inserted as a quoted, escaped literal into the INT column, one
                // statement per item in the same transaction.
                db.ExecuteNonQuery(trans, CommandType.Text, string.Format(string.Format("INSERT INTO {0}({1}) values('{2}');", QuoteSqlIdentifier(tableName), QuoteSqlIdentifier(colName), EscapeSqlValue(item))), null);
            }
        }
        /// <summary>
        /// Looks up ORGCODE for the corporation, matched as a quoted string, and returns true when
        /// its first three characters equal "SQZ" case-insensitively.
        /// </summary>
        public bool IsSQZCorp(string corpsn)
        {
            string strSql = "";
            strSql = "SELECT ORGCODE FROM M_CORPORATION_COMMON WHERE CORPSN = '" + EscapeSqlValue(corpsn) + "' ";
            // Convert.ToString returns "" for null, so an unknown corporation fails the length
            // test and returns false.
            string strCorpType = Convert.ToString(db.GetOneValue(strSql.ToString()));
            if (strCorpType.Length >= 3 && strCorpType.Substring(0, 3).ToUpper() == "SQZ")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns every M_FIELDCANBECHANGED row for one table, the same configuration table that
        /// GetDisplayValue reads for a single field.
        /// </summary>
        public DataSet GetTableFieldCanBeChanged(string tableName)
        {
            return db.ExecuteDataSet(string.Format(@"SELECT *
FROM      M_fieldcanbechanged
WHERE   (TABLENAME = '{0}')", EscapeSqlValue(tableName)));
        }

        /// <summary>
        /// Doubles every apostrophe so the value stays inside one quoted literal: O'Neil becomes
        /// O''Neil. Null passes through, and appending null adds nothing, which leaves an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with NumberStyles.Number under the invariant culture and writes the decimal back
        /// out, so only digits, a sign and a point can reach the SQL. For example, " 1,234.50 "
        /// becomes "1234.50"; text that is not a number throws FormatException, a value beyond
        /// decimal's range throws OverflowException, and null throws NullReferenceException.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            return decimal.Parse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private static string ToSqlNumberList(string values)
        {
            // Splits on commas and normalizes each entry through ToSqlNumber; one bad entry throws
            // and aborts the whole list.
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = ToSqlNumber(items[i]);
            }
            return string.Join(",", items);
        }

        private static string QuoteSqlIdentifier(string name)
        {
            // Trims the name, wraps it in brackets and doubles any "]", so "a]b" becomes "[a]]b]"
            // and stays one identifier.
            return "[" + name.Trim().Replace("]", "]]") + "]";
        }
        #endregion



        #region 医院（按状态文本：AvailableItems可用、UnAvailableItems不可用，其他为全部）
        /// <summary>
        /// 获取定点医院信息。p_HospStatus用于将定点医疗机构分为已有和所有两类。
        /// </summary>
        public DataSet GetJJJAppointedHospitals(ItemStatus p_HospStatus)
        {
            // Creates a new SysUtil.CommonService on every call and passes the status through
            // unchanged.
            return new SysUtil.CommonService().GetJJJAppointedHospitals(p_HospStatus);
        }

        public DataSet GetAppointedHospitals(string p_HospStatus)
        {
            // The status string is compared exactly and case-sensitively; any other text adds no
            // WHERE clause. Unlike the ItemStatus overload, this one never removes the three fixed
            // MI_CODE values.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE ";
            if (p_HospStatus.Equals("AvailableItems"))
            {
                sqlCommand += " WHERE VIEW_AREA.STATUS = 1 ";
            }
            else if (p_HospStatus.Equals("UnAvailableItems"))
            {
                sqlCommand += " WHERE VIEW_AREA.STATUS = 0 ";
            }
            sqlCommand += " ORDER BY MI_CODE ";
            return db.GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 获得农民医院的相关信息
        /// </summary>
        public DataSet GetAppointedHospitalForPeasantry(string p_HospStatus)
        {
            // The INNER JOIN keeps only hospitals listed in D_HOSPITAL_PEASANTRY. A status filter,
            // when present, must match in both tables.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME," +
                                "D_HOS_LEVEL.NAME AS HOS_LEVEL,  D_HOS_TYPE.NAME AS HOS_TYPE, VIEW_AREA.ADDR, " +
                                "VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM ((VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE) " +
                                "LEFT JOIN D_HOS_TYPE ON VIEW_AREA.HOS_TYPE = D_HOS_TYPE.CODE) INNER JOIN D_HOSPITAL_PEASANTRY " +
                                "ON VIEW_AREA.MI_CODE = D_HOSPITAL_PEASANTRY.MI_CODE ";
            if (p_HospStatus.Equals("AvailableItems"))
            {
                sqlCommand += " WHERE VIEW_AREA.STATUS = 1 AND D_HOSPITAL_PEASANTRY.STATUS = 1";
            }
            else if (p_HospStatus.Equals("UnAvailableItems"))
            {
                sqlCommand += " WHERE VIEW_AREA.STATUS = 0 AND D_HOSPITAL_PEASANTRY.STATUS = 0";
            }
            // MI_CODE is qualified here, unlike in the ItemStatus overload.
            sqlCommand += " ORDER BY VIEW_AREA.MI_CODE ";
            return db.GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 获取全部定点医院信息（读取修改信息时用，不按状态过滤）
        /// </summary>
        public DataSet GetAllAppointedHospitals(string p_HospStatus)
        {
            // Returns every hospital whatever p_HospStatus holds; there is no ORDER BY, so row
            // order is left to the database.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE ";
            return db.GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 获取全部农民定点医院信息（读取修改信息时用，不按状态过滤）
        /// </summary>
        public DataSet GetAllAppointedHospitalForPeasantry(string p_HospStatus)
        {
            // Same join as GetAppointedHospitalForPeasantry with no status filter and no ORDER BY.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME," +
                                "D_HOS_LEVEL.NAME AS HOS_LEVEL,  D_HOS_TYPE.NAME AS HOS_TYPE, VIEW_AREA.ADDR, " +
                                "VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM ((VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE) " +
                                "LEFT JOIN D_HOS_TYPE ON VIEW_AREA.HOS_TYPE = D_HOS_TYPE.CODE) INNER JOIN D_HOSPITAL_PEASANTRY " +
                                "ON VIEW_AREA.MI_CODE = D_HOSPITAL_PEASANTRY.MI_CODE ";
            return db.GetDataSet(sqlCommand);
        }
        #endregion

        /// <summary>
        /// 统筹类别
        /// </summary>
        public DataSet GetDictionarySStype(string status)
        {
            // A one-element array is used so that GetDataSetFromTables names the single result
            // D_SSTYPE; "WHERE 1=1" lets the optional status test start with AND.
            string[] sqlCommand = new string[] { "SELECT CODE, NAME FROM D_SSTYPE WHERE 1=1 " };
            // Matched exactly against the ItemStatus member names as text; any other value returns
            // all statuses, and null throws NullReferenceException.
            if (status.Equals("AvailableItems"))
            {
                sqlCommand[0] += "AND STATUS = 1 ";
            }
            else if (status.Equals("UnAvailableItems"))
            {
                sqlCommand[0] += "AND STATUS =0 ";
            }
            sqlCommand[0] += "ORDER BY CODE";
            return db.GetDataSetFromTables(sqlCommand, new string[] { "D_SSTYPE" });
        }

        /// <summary>
        /// 判断该单位是否是试点企业（缴费所属部门为1070或7012），单位为空时判断是否有试点企业
        /// </summary>
        public bool IsPilotEnterprise(string corpsn)
        {
            // Unlike most methods here, values are bound as DbParameters. An empty corpsn drops
            // the CORPSN condition, so the result says whether any corporation has FEEBELONGDEPT
            // 1070 or 7012.
            StringBuilder strCmd = new StringBuilder("SELECT COUNT(*) FROM M_CORPORATION_SIXIAN WHERE 1=1 ");
            List<DbParameter> parameters = new List<DbParameter>();
            if (!string.IsNullOrEmpty(corpsn))
            {
                strCmd.Append(" AND CORPSN = @CORPSN ");
                // decimal.Parse uses NumberStyles.Number by default, so corpsn follows the same
                // number rules as ToSqlNumber, and invalid text throws FormatException.
                parameters.Add(db.CreateParameter("@CORPSN", DbType.Decimal, decimal.Parse(corpsn, CultureInfo.InvariantCulture)));
            }
            strCmd.Append(" AND FEEBELONGDEPT IN ('1070','7012') ");
            return Convert.ToInt32(db.ExecuteScalar(CommandType.Text, strCmd.ToString(), parameters.ToArray())) > 0;
        }

        /// <summary>
        /// 判断是否为试点企业职工
        /// </summary>
        public bool IsPersonInPilotEnterprise(string idCard)
        {
            // A null or empty card is rejected before any query runs.
            if (string.IsNullOrEmpty(idCard))
            {
                throw new ArgumentNullException("身份证号参数不能为空！");
            }
            // Inner joins chain the person to their department and that department's CORP_BELONG
            // to M_CORPORATION_SIXIAN, so a person without a department, or whose corporation has
            // no SIXIAN row, counts as not in a pilot enterprise.
            string strCmd = @"
SELECT COUNT(*) 
FROM M_PERSON_COMMON 
    INNER JOIN M_DEPARTMENT 
        ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID 
    INNER JOIN M_CORPORATION_SIXIAN 
        ON M_CORPORATION_SIXIAN.CORPSN = M_DEPARTMENT.CORP_BELONG 
WHERE M_PERSON_COMMON.IDCARD = @IDCARD AND M_CORPORATION_SIXIAN.FEEBELONGDEPT IN ('1070','7012')";
            // The card is bound as a string parameter rather than spliced into the text, and any
            // count above zero returns true.
            return Convert.ToInt32(db.ExecuteScalar(CommandType.Text, strCmd, db.CreateParameter("@IDCARD", DbType.String, idCard))) > 0;
        }
    }
}
