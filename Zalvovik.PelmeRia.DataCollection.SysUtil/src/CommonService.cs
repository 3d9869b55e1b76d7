/*
 * Read services for corporations, persons, departments, hospitals and code dictionaries, exposed
 * through two ICommonService interfaces that this one class implements together. Each method
 * builds SQL, runs it through the instance's Database object and returns a DataSet or DataTable,
 * usually with one named table per statement through GetDataSetFromTables. Free text is wrapped by
 * EscapeSqlString, values spliced in as numbers must first pass NumericSqlValue, and table names
 * go through QuoteSqlName; a few methods bind parameters instead. Date, serial-number and approval
 * calls are forwarded to Util, which keeps its own static Database on the same decrypted
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;

namespace Zalvovik.PelmeRia.DataCollection.SysUtil
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting clients call this instance through a proxy
    /// instead of receiving a serialized copy.
    /// </summary>
    public class CommonService:MarshalByRefObject,Zalvovik.PelmeRia.DataCollection.IService.ICommonService,Zalvovik.PelmeRia.DataCollection.ISGBXService.ICommonService
    {
        public CommonService() { }
        #region 数据库连接信息
        /// <summary>
        /// 数据库连接信息。直接执行从数据库返回数据的函数的数据库，主要是查询。
        /// </summary>
        public static string ConnectionString = Zalvovik.PelmeRia.DataCollection.Common.DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// Each instance opens its own Database object; the connection string is read and decrypted
        /// once per process.
        /// </summary>
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, CommonService.ConnectionString);
        #endregion

        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Only checks the text: the original string, surrounding spaces included, is what gets
        /// spliced into the SQL. Digits with an optional sign and one decimal point pass, as in "
        /// -12.5 ". Exponents, thousands separators, empty text and null raise ArgumentException.
        /// </summary>
        private static string NumericSqlValue(string value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("参数必须为数字：" + value);
            }
            return value;
        }

        /// <summary>
        /// Splits on dots and brackets each part, doubling any ']' inside it, so dbo.D_CODE becomes
        /// [dbo].[D_CODE] and every part is read as an identifier.
        /// </summary>
        private static string QuoteSqlName(string name)
        {
            string[] parts = name.Trim().Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Trim().Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        #region public method 公共函数
        #region webservice获得系统当前时间
        public string GetSysdate()
        {
            return Util.GetSysDate();
        }
        #endregion
        #region webservice获得系统是否需要复核的权限
        public bool NeedApprove()
        {
            return Util.NeedApprove();
        }
        #endregion

        #region 获取所有医疗类型的单位表数据
        /// <summary>
        /// 获取所有医疗类型的单位表数据
        /// </summary>
        public DataTable GetAllCorp()
        {

            // Returns every corporation row ordered by CORPSN, with no status filter.
            DataTable allCorp = db.ExecuteDataTable("SELECT * FROM M_CORPORATION_COMMON ORDER BY CORPSN");
            return allCorp;
        }
        #endregion

        #region 获取单位及其人员表数据
        /// <summary>
        /// 获取所有人员表和其他附属信息表数据
        /// </summary>
        public DataSet GetAllPerson(string salaryyear)
        {
            // Each statement adds a constant INFOINSERT column of 0. The five dependent tables are
            // joined to M_PERSON_COMMON, so only rows whose PSNSN has a person row come back.
            string[] sqlCommand = new string[]{
                "SELECT 0 AS INFOINSERT,M_PERSON_COMMON.* FROM M_PERSON_COMMON ",
                "SELECT 0 AS INFOINSERT,M_PERSON_MEDICAL.* FROM M_PERSON_MEDICAL," +
                "M_PERSON_COMMON WHERE M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN ",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNAPPOINTEDHOSPITAL A,M_PERSON_COMMON B " +
                " WHERE A.PSNSN=B.PSNSN ",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERDEALINFO A," +
                "M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN",
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERHOSPINFO A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN ",				
                "SELECT 0 AS INFOINSERT,A.* FROM M_PSNSALARY A,M_PERSON_COMMON B WHERE  A.PSNSN=B.PSNSN "
            };
            if (!string.IsNullOrEmpty(salaryyear))
            {
                // Index 5 is the salary query, so the year filter narrows M_PSNSALARY alone. It
                // follows the join condition, which is why it starts with AND.
                sqlCommand[5] += " AND [YEAR] = " + NumericSqlValue(salaryyear);
            }

            // Names line up with sqlCommand by index: statement i fills the table named
            // tableNames[i].
            string[] tableNames = new string[]{"M_PERSON_COMMON",
                "M_PERSON_MEDICAL",
                "M_PSNAPPOINTEDHOSPITAL",
                "M_PSNOTHERDEALINFO",
                "M_PSNOTHERHOSPINFO",
                "M_PSNSALARY"};
            return db.GetDataSetFromTables(sqlCommand, tableNames);
        }
        #endregion

        #region 读取代码表中多条记录的数据到DataSet中
        public DataSet GetDictionaryExtension(string tableName)
        {
            // Entries are compared without trimming, so in "D_SSTYPE, P_BASELEV" the second entry
            // keeps its leading space. It therefore matches none of the named cases, and its
            // result table carries that spaced name, although QuoteSqlName trims it inside the
            // query.
            string[] tableNames = tableName.Split(new char[] { ',' });
            string[] sqlCommand = new string[tableNames.Length];
            for (int i = 0; i < tableNames.Length; i++)
            {
                string sqlTableName = QuoteSqlName(tableNames[i]);
                // The named dictionaries have their own column lists and ordering. D_HANGYEFEILV
                // and D_YH_STREET are read without a STATUS filter, while the rest keep only
                // STATUS = 1.
                if (tableNames[i].ToUpper().Equals("D_HANGYEFEILV"))
                {
                    sqlCommand[i] = "SELECT TRADECODE, FEERATE FROM " + sqlTableName + "  ORDER BY TRADECODE";
                }
                else if (tableNames[i].ToUpper().Equals("P_BASELEV"))
                {
                    sqlCommand[i] = "SELECT DANGCI, RATE FROM " + sqlTableName + " WHERE STATUS = 1 ORDER BY DANGCI";
                }
                else if (tableNames[i].ToUpper().Equals("D_ZHENLIAOXIANGMUFEIYONG") || tableNames[i].ToUpper().Equals("D_MEDICALSERVICECHARGE"))
                {
                    sqlCommand[i] = "SELECT Item_Name,Item_Cost,Item_Code FROM " + sqlTableName + " WHERE STATUS = 1 ORDER BY Item_Code";
                }
                else if (tableNames[i].ToUpper().Equals("D_YH_STREET"))
                {
                    sqlCommand[i] = "SELECT CODE,NAME,AREACODE FROM " + sqlTableName + " ORDER BY CODE";
                }
                else if (tableNames[i].ToUpper().Equals("D_TRADECODE"))
                {
                    sqlCommand[i] = "SELECT CODE,NAME,RATE FROM " + sqlTableName + " WHERE STATUS=1 ORDER BY CODE";
                }
                else
                {
                    // Every other dictionary is expected to have CODE, NAME and STATUS columns,
                    // and only its active rows are returned.
                    sqlCommand[i] = "SELECT CODE, NAME FROM " + sqlTableName + " WHERE STATUS = 1 ORDER BY CODE";
                }
            }

            return db.GetDataSetFromTables(sqlCommand, tableNames);
        }
        #endregion


        #region 统筹类别
        public DataSet GetDictionarySStype(string status)
        {
            // WHERE 1=1 lets each optional condition start with AND. "AvailableItems" keeps STATUS
            // 1, "UnAvailableItems" keeps 0, and any other value returns every row; a null status
            // throws.
            string[] sqlCommand=new string[]{"SELECT CODE, NAME FROM D_SSTYPE WHERE 1=1 "};
            if (status.Equals("AvailableItems"))
            {
                sqlCommand[0] += "AND STATUS = 1 ";

            }
            else if (status.Equals("UnAvailableItems"))
            {
                sqlCommand[0] += "AND STATUS =0 ";
            }
            sqlCommand[0] += "ORDER BY CODE";
            return db.GetDataSetFromTables(sqlCommand, new string[] {"D_SSTYPE"});
        }
        #endregion
		
		#region 单位数据

        /// <summary>
        ///  获取该操作员可用的单位信息，如果给出了corpSN具体信息，系统只查询该单位信息且不管该单位是否可用。
        /// 
        /// </summary>
        /// <param name="appInfo">SGBXOnline系统应用信息</param>
        /// <param name="corpSN">指定查询的具体单位，若为-1，系统查询所以单位信息</param>
        /// <param name="onlyNormal">是否只查询可用的单位，只在需要查询所有单位时才有效</param>
        /// <returns></returns>
        public DataSet GetOperatorCorps(string appInfo, string corpSN, bool onlyNormal, bool Is9000=false)
        {
            // The LEFT JOIN to M_CORPORATION_MEDICAL keeps corporations that have no medical row.
            // Their FEEAREACODE is null, so they pass the 9000 exclusion below.
            System.Text.StringBuilder cSB = new System.Text.StringBuilder(@"SELECT C.SSN, C.NAME, C.CORPSN,C.ORGCODE 
                                                        FROM M_CORPORATION_COMMON  C left join M_CORPORATION_MEDICAL M on C.CORPSN=M.CORPSN
                                                    WHERE 1=1
                                                    ");
            if (onlyNormal)
            {
                cSB.Append(" AND C.STATUS ='1' ");
            }
            // "-1" means every corporation. Any other CORPSN must be numeric, and naming one
            // corporation this way skips no filter other than the ones added after it.
            if (!corpSN.Equals("-1"))
            {
                cSB.Append("AND C.CORPSN = ").Append(NumericSqlValue(corpSN)).Append(" ");
            }
            // appInfo, compared case-insensitively, picks a set of CORPTYPE codes. PTDW excludes
            // 81 through 84, ZJRC keeps 82 and 83, and any other value keeps 81 and 84.
            if (appInfo.ToUpper().Equals("PTDW"))
            {
                cSB.Append(" AND C.CORPTYPE NOT IN('81','82','83','84') ");
            }
            else if (appInfo.ToUpper().Equals("ZJRC"))
            {
                cSB.Append(" And (C.CorpType = '82' OR  C.CorpType = '83')");
            }
            else
            {
                cSB.Append(" And (C.CorpType = '81' or C.CorpType = '84')  ");
            }

            // Unless Is9000 is true, corporations whose medical FEEAREACODE is 9000 are left out.
            if (!Is9000)
            {
                cSB.Append(" And (M.FEEAREACODE!='9000' or M.FEEAREACODE is null) ");
            }
            return db.GetDataSet(cSB.ToString());

        }
        /// <summary>
        /// 获得该用户所能登录的全部非药企单位（企业、中介、异地托管）
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetCorpsList(string appInfo, string corpSN)
        {
            System.Text.StringBuilder cSB = new System.Text.StringBuilder(@"SELECT SSN, NAME, CORPSN,ORGCODE FROM M_CORPORATION_COMMON WHERE 1=1");
            // Only active corporations are listed, whatever arguments are passed.
            cSB.Append(" AND STATUS ='1' ");
            if (!corpSN.Equals("-1"))
            {
                corpSN = NumericSqlValue(corpSN);
                // With a CORPSN given, the result holds that corporation, every corporation whose
                // SUPERIORCORP_CORPSN points to it, and its own superior. For example, with CORPSN
                // 5 under 2, it returns 5, 2 and all direct children of 5.
                cSB.Append("AND (CORPSN = ").Append(corpSN)
                    .Append(" OR SUPERIORCORP_CORPSN = ").Append(corpSN);
                cSB.Append(" OR CORPSN IN(SELECT SUPERIORCORP_CORPSN FROM ");
                cSB.Append("M_CORPORATION_COMMON WHERE CORPSN = "
                    ).Append(corpSN).Append(")) ");
            }
            if (appInfo.ToUpper().Equals("PTDW"))
            {
                // Here PTDW excludes 81, 82 and 83 but not 84, and the fallback keeps 81 only; the
                // type sets differ from GetOperatorCorps.
                cSB.Append(@" AND CORPTYPE <> '81' AND CORPTYPE <> '82' AND  CORPTYPE <> '83' ");
            }
            else if (appInfo.ToUpper().Equals("ZJRC"))
            {
                cSB.Append(" And (CorpType = '82' OR  CorpType = '83')");
            }
            else
            {
                cSB.Append(" And CorpType = '81' ");
            }
            return db.GetDataSet(cSB.ToString());


        }

        /// <summary>
        /// 获得指定单位及其下级单位中可用的医疗单位。
        /// </summary>
        /// <param name="corpSN">指定单位，若为-1，查询所有单位</param>
        /// <param name="Is9000">是否包含费用区县为9000的单位</param>
        /// <returns></returns>
        public DataSet GetOperatorPartCorps(string corpSN, bool Is9000 = false)
        {
            // Starts from active corporations only; the conditions that follow narrow the list by
            // FEEAREACODE, by hierarchy and by type.
            System.Text.StringBuilder cSB = new System.Text.StringBuilder("SELECT C.SSN, C.NAME, C.CORPSN FROM M_CORPORATION_COMMON C left join M_CORPORATION_MEDICAL M on C.CORPSN=M.CORPSN WHERE C.STATUS = '1' ");
            if (!Is9000)
            {
                cSB.Append(" And (M.FEEAREACODE!='9000' or M.FEEAREACODE is null) ");
            }
            if (!corpSN.Equals("-1"))
            {
                corpSN = NumericSqlValue(corpSN);
                // Reaches only one level down: the corporation itself and its direct children, not
                // their children.
                cSB.Append("AND (C.SUPERIORCORP_CORPSN = ").Append(corpSN).Append(" OR C.CorpSN = ").Append(corpSN).Append(") ");
            }
            //只显示医疗单位
            cSB.Append(@" AND C.CorpType <> '81' AND C.CorpType <> '82' AND C.CorpType <> '83' ");
            return db.GetDataSet(cSB.ToString());


        }

        /// <summary>
        /// Runs the caller's statements unchanged; the two arrays are matched by index.
        /// </summary>
        public DataSet GetDictionary(string[] sqlCommand, string[] tableNames)
        {
            return db.GetDataSetFromTables(sqlCommand, tableNames);
        }

        /// <summary>
        /// 取得指定表中可变更的字段
        /// </summary>
        public DataSet GetTableFieldCanBeChanged(string tableName)
        {
            // The table name is bound as a parameter, so it needs no escaping.
            return db.ExecuteDataSet("SELECT * FROM M_FIELDCANBECHANGED WHERE TABLENAME = @TABLENAME", db.CreateParameter("@TABLENAME", DbType.String, tableName));
        }

        public DataSet GetCorpInfoBySsn(string ssn)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT M_CORPORATION_COMMON.*, M_CORPORATION_MEDICAL.*,M_CORPORATION_SIXIAN.*,");
            // Each M_CORPSSINFO join is limited to one SSTYPE and gets its own alias, which turns
            // the per-type rows into one column per insurance type. The LEFT JOINs give null where
            // a corporation has no row for that type.
            strSql.Append("M_CORPSSINFO1.CORPSSSTATE AS 基本养老,M_CORPSSINFO2.CORPSSSTATE AS 基本医疗,M_CORPSSINFO3.CORPSSSTATE AS 失业,");
            strSql.Append("M_CORPSSINFO4.CORPSSSTATE AS 工伤,M_CORPSSINFO5.CORPSSSTATE AS 生育, ");
            strSql.Append("M_CORP_OFFI.CORPOFFIFLAG AS CORPOFFIFLAG_NEW,M_CORP_OFFI.CORPOFFIFEETYPE AS CORPOFFIFEETYPE_NEW,M_CORP_OFFI.OFFICORPTYPE as OFFICORPTYPE_NEW ");
            strSql.Append("FROM M_CORPORATION_COMMON LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_SIXIAN.CORPSN ");
            strSql.Append("LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN ");
            strSql.Append("LEFT JOIN M_CORP_OFFI ON M_CORPORATION_COMMON.CORPSN=M_CORP_OFFI.CORPSN ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO1 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='10' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO2 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='21' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO3 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO4 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO5 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO5.CORPSN AND M_CORPSSINFO5.SSTYPE='50' ");
            strSql.Append("WHERE M_CORPORATION_COMMON.SSN = '").Append(EscapeSqlString(ssn)).Append("' ");
            return db.GetDataSet(strSql.ToString());
        }
        /// <summary>
        /// 根据组织机构代码查询单位
        /// </summary>
        /// <param name="orgCode"></param>
        /// <returns></returns>
        public DataSet GetCorpInfoByOrgCode (string orgCode)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT M_CORPORATION_COMMON.*, M_CORPORATION_MEDICAL.*,M_CORPORATION_SIXIAN.*, ");
            strSql.Append("M_CORPSSINFO1.CORPSSSTATE AS 基本养老,M_CORPSSINFO2.CORPSSSTATE AS 基本医疗,M_CORPSSINFO3.CORPSSSTATE AS 失业,");
            strSql.Append("M_CORPSSINFO4.CORPSSSTATE AS 工伤,M_CORPSSINFO5.CORPSSSTATE AS 生育 ");
            // Same joins and columns as GetCorpInfoBySsn except for the M_CORP_OFFI columns, with
            // each join nested in parentheses; rows are picked by ORGCODE instead of SSN.
            strSql.Append("FROM (((((((M_CORPORATION_COMMON LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_SIXIAN.CORPSN) ");
            strSql.Append("LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN) ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO1 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='10') ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO2 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='21') ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO3 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30') ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO4 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40') ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO5 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO5.CORPSN AND M_CORPSSINFO5.SSTYPE='50') ");
            strSql.Append("WHERE M_CORPORATION_COMMON.ORGCODE = '").Append(EscapeSqlString(orgCode)).Append("' ");
            return db.GetDataSet(strSql.ToString());
        }

        #endregion

        #region 医院
        /// <summary>
        /// 获取定点医院信息。p_HospStatus用于将定点医疗机构分为已有和所有两类。
        /// </summary>
        /// <param name="p_HospStatus"></param>
        /// <returns></returns>
        public DataSet GetAppointedHospitals(string p_HospStatus)
        {
            // "AvailableItems" and "UnAvailableItems" add a STATUS filter, and any other value
            // returns every hospital. The LEFT JOIN keeps hospitals whose level code has no
            // D_HOS_LEVEL entry, with a null HOS_LEVEL.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE ";
            if(p_HospStatus.Equals("AvailableItems"))
            {
                sqlCommand += " WHERE VIEW_AREA.STATUS = 1 ";
            }
            else if(p_HospStatus.Equals("UnAvailableItems"))
            {
                sqlCommand += " WHERE VIEW_AREA.STATUS = 0 ";
            }
            sqlCommand+=" ORDER BY MI_CODE ";
            return db.GetDataSet(sqlCommand);
        }
        /// <summary>
        ///获得农民医院的相关信息
        /// </summary>
        /// <param name="p_HospStatus"></param>
        /// <returns></returns>
        public DataSet GetAppointedHospitalForPeasantry(string p_HospStatus)
        {
            // The INNER JOIN limits the list to hospitals present in D_HOSPITAL_PEASANTRY. The
            // status filters below then require the same status in both tables.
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
            sqlCommand += " ORDER BY MI_CODE ";
            return db.GetDataSet(sqlCommand);
        }
        #endregion

        #region 修改单位信息请求
        public DataSet GetCorpinfo(string CorpSN)
        {
            // Checked once and reused in all three statements.
            CorpSN = NumericSqlValue(CorpSN);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT M_CORPORATION_COMMON.*, M_CORPORATION_MEDICAL.*,M_CORPORATION_SIXIAN.*, M_CORP_OFFI.CORPOFFIFLAG AS CORPOFFIFLAG1,M_CORP_OFFI.CORPOFFIFEETYPE AS CORPOFFIFEETYPE1,M_CORP_OFFI.OFFICORPTYPE AS OFFICORPTYPE1, ");
            strSql.Append("M_CORPSSINFO1.CORPSSSTATE AS 基本养老,M_CORPSSINFO2.CORPSSSTATE AS 基本医疗,M_CORPSSINFO3.CORPSSSTATE AS 失业,");
            // The last insurance column is the constant 0 here, not a fifth join, so it is always
            // 0 in this result.
            strSql.Append("M_CORPSSINFO4.CORPSSSTATE AS 工伤,0 AS 生育 ");
            strSql.Append("FROM M_CORPORATION_COMMON LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_SIXIAN.CORPSN ");
            strSql.Append("LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO1 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO1.CORPSN AND M_CORPSSINFO1.SSTYPE='10' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO2 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO2.CORPSN AND M_CORPSSINFO2.SSTYPE='21' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO3 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO3.CORPSN AND M_CORPSSINFO3.SSTYPE='30' ");
            strSql.Append("LEFT JOIN M_CORPSSINFO AS M_CORPSSINFO4 ON M_CORPORATION_COMMON.CORPSN=M_CORPSSINFO4.CORPSN AND M_CORPSSINFO4.SSTYPE='40' ");
            strSql.Append("LEFT JOIN M_CORP_OFFI ON M_CORPORATION_COMMON.CORPSN=M_CORP_OFFI.CORPSN ");
            strSql.Append("WHERE M_CORPORATION_COMMON.CORPSN = ").Append(CorpSN);
            // The two extra statements return the CORPSN only when a M_CORPORATION_SIXIAN or
            // M_CORPORATION_MEDICAL row exists. An empty table in either slot therefore shows that
            // the corporation has no row there.
            return db.GetDataSetFromTables(new string[] { strSql.ToString(), 
                "SELECT CORPSN FROM M_CORPORATION_SIXIAN WHERE CORPSN = " + CorpSN, 
                "SELECT CORPSN FROM M_CORPORATION_MEDICAL WHERE CORPSN = "+CorpSN}, new string[] { "M_CORPORATION", "M_CORPORATION_SIXIAN","M_CORPORATION_MEDICAL" });
        }
        public void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue, out string oldDisplayValue, out string newDisplayValue)
        {
            // Both outputs start empty and stay empty when the field has no entry in
            // M_FIELDCANBECHANGED.
            oldDisplayValue = "";
            newDisplayValue = "";
            System.Text.StringBuilder strSql = new System.Text.StringBuilder("SELECT * FROM M_FIELDCANBECHANGED ");
            strSql.Append("WHERE TABLENAME = '").Append(EscapeSqlString(tableName.Trim())).Append("' And FIELDNAME = '").Append(EscapeSqlString(fieldName.Trim())).Append("'");
            DataSet ds = db.GetDataSet(strSql.ToString());
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // A field with no dictionary is shown as stored, so the old and new values pass
            // through unchanged.
            if (ds.Tables[0].Rows[0]["DICTIONARYNAME"] == null || ds.Tables[0].Rows[0]["DICTIONARYNAME"].ToString().Equals(""))
            {
                oldDisplayValue = oldStoredValue;
                newDisplayValue = newStoredValue;
                return;
            }
            string dicName = ds.Tables[0].Rows[0]["DICTIONARYNAME"].ToString();
            string fieldType = ds.Tables[0].Rows[0]["FIELDTYPE"].ToString();

            // Otherwise each stored value is translated through the named dictionary, and
            // FIELDTYPE decides how the codes are written into the query.
            oldDisplayValue = getDisplayValue(oldStoredValue, fieldType, dicName);
            newDisplayValue = getDisplayValue(newStoredValue, fieldType, dicName);
        }
        internal string getDisplayValue(string storedValue, string type, string dictionaryName)
        {
            string result = "";
            // An empty stored value maps to an empty display value without a query; a null one
            // throws.
            if (storedValue.Equals(""))
            {
                result = "";
            }
            else
            {
                string cmd = "SELECT NAME FROM " + QuoteSqlName(dictionaryName) + " WHERE CODE in (";
                string[] storedValues;
                if (type.Equals("CHAR"))
                {
                    // CHAR codes are escaped, split on commas and quoted one by one, so a,b
                    // becomes IN ('a','b').
                    storedValues = EscapeSqlString(storedValue).Split(new char[] { ',' });
                    cmd = cmd + "'" + string.Join("','", storedValues) + "')";
                }
                else if (type.Equals("NUMBER"))
                {
                    // NUMBER codes are only validated one at a time; the original list then goes
                    // in unquoted, so 1,2 becomes IN (1,2).
                    foreach (string numberValue in storedValue.Split(new char[] { ',' }))
                    {
                        NumericSqlValue(numberValue);
                    }
                    cmd = cmd + storedValue + ")";
                }

                DataSet ds = db.GetDataSet(cmd);
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    result = "";
                }
                else
                {
                    // Only the first returned row's NAME is used, even when several codes were
                    // given. When no code is found, the result is an empty string.
                    result = ds.Tables[0].Rows[0]["Name"].ToString();
                }
            }
            return result;
        }
        #endregion

        #region 读取修改信息时定点医院信息
        /// <summary>
        /// 获取定点医院信息。p_HospStatus用于将定点医疗机构分为已有和所有两类。
        /// </summary>
        /// <param name="p_HospStatus"></param>
        /// <returns></returns>
        public DataSet GetAllAppointedHospitals(string p_HospStatus)
        {
            // Returns every VIEW_AREA hospital with its level name, with no status filter and no
            // ordering.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE ";
            return db.GetDataSet(sqlCommand);
        }

        public DataSet GetAllAppointedHospitalForPeasantry(string p_HospStatus)
        {
            // Every hospital listed in D_HOSPITAL_PEASANTRY, whatever its status in either table.
            string sqlCommand = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME," +
                                "D_HOS_LEVEL.NAME AS HOS_LEVEL,  D_HOS_TYPE.NAME AS HOS_TYPE, VIEW_AREA.ADDR, " +
                                "VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM ((VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE) " +
                                "LEFT JOIN D_HOS_TYPE ON VIEW_AREA.HOS_TYPE = D_HOS_TYPE.CODE) INNER JOIN D_HOSPITAL_PEASANTRY " +
                                "ON VIEW_AREA.MI_CODE = D_HOSPITAL_PEASANTRY.MI_CODE ";
            return db.GetDataSet(sqlCommand);
        }
        #endregion

        #region 取得职能部门信息表
        public DataSet GetDepartmentInfo(string corpSN)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("Select Name, Custom_Id, Id From M_Department ");
            // "-1" returns every department of any status. Any other value returns only the active
            // departments that belong to that numeric corporation.
            if (!corpSN.Equals("-1"))
            {
                strSql.Append("Where Status = 1 " +
                    " And Corp_Belong =").Append(NumericSqlValue(corpSN));
            }
            return db.GetDataSet(strSql.ToString());

        }
        #endregion

        #region 修改人员信息查询条件
        /// <summary>
        /// 根据身份证查询得到人员编码。
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public DataSet GetPersonInfoByIdCard(string idCard)
        {
            // Because of the inner joins, a person is found only when their department exists and
            // belongs to an existing corporation; the CORPSN and FEECORP returned come from that
            // corporation.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder("SELECT A.PSNSN, C.CORPSN,C.FEECORP  FROM M_PERSON_COMMON A, M_DEPARTMENT B, M_CORPORATION_COMMON C ");
            strSql.Append("WHERE A.DEPT_ID = B.ID ");
            strSql.Append("AND B.CORP_BELONG = C.CORPSN ");
            strSql.Append("AND A.IDCARD = '").Append(EscapeSqlString(idCard)).Append("'");
            return db.GetDataSet(strSql.ToString());
        }
        #endregion

        #region 修改人员信息时的数据库操作
        public DataSet GetPersonAndOtherInfo(string personSN)
        {
            personSN = NumericSqlValue(personSN);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT M_PERSON_COMMON.*, M_PERSON_MEDICAL.*,M_PERSON_SIXIAN.*,M_PSNYANGLAODANGCI.YangLaoJiShu as BASELEV, ");
            strSql.Append("M_PSNSSINFO1.PSNSSSTATE AS 基本养老,M_PSNSSINFO2.PSNSSSTATE AS 基本医疗,M_PSNSSINFO3.PSNSSSTATE AS 失业,");
            strSql.Append("M_PSNSSINFO4.PSNSSSTATE AS 工伤,M_PSNSSINFO5.PSNSSSTATE AS 生育 ");
            strSql.Append("FROM (((((((M_PERSON_COMMON LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN) ");
            strSql.Append("LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN) ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50') ");
            // BASELEV comes from the person's M_PSNYANGLAODANGCI row with the largest YEAR, and is
            // null when the person has no such row.
            strSql.Append("LEFT JOIN M_PSNYANGLAODANGCI ON M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN ");
            strSql.Append("AND YEAR IN(SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI WHERE M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN) ");
            strSql.Append("WHERE M_PERSON_COMMON.PSNSN = ").Append(personSN);
            // Three tables come back: the person row with its joined details, the appointed
            // hospitals, and the salary rows for every year.
            return db.GetDataSetFromTables(new string[] { strSql.ToString(), 
                "SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = " + personSN, 
                "SELECT * FROM M_PSNSALARY  WHERE PSNSN = " + personSN, 
	    }, 
		  new string[] { "M_PERSON", 
            "M_PSNAPPOINTEDHOSPITAL",
                "M_PSNSALARY" });
        }

        public DataSet GetPersonInfo(string personSN)
        {
            personSN = NumericSqlValue(personSN);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT M_PERSON_COMMON.*, M_PERSON_MEDICAL.*,M_PERSON_SIXIAN.*, M_PSNYANGLAODANGCI.YangLaoJiShu  as BASELEV, ");
            strSql.Append("M_PSNSSINFO1.PSNSSSTATE AS 基本养老,M_PSNSSINFO2.PSNSSSTATE AS 基本医疗,M_PSNSSINFO3.PSNSSSTATE AS 失业,");
            strSql.Append("M_PSNSSINFO4.PSNSSSTATE AS 工伤,M_PSNSSINFO5.PSNSSSTATE AS 生育 ");
            strSql.Append("FROM (((((((M_PERSON_COMMON LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN) ");
            strSql.Append("LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN) ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40') ");
            strSql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50') ");
            strSql.Append("LEFT JOIN M_PSNYANGLAODANGCI ON M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN ");
            strSql.Append("AND YEAR IN(SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI WHERE M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN) ");
            strSql.Append("WHERE M_PERSON_COMMON.PSNSN = ").Append(personSN);
            // Runs the same person query as GetPersonAndOtherInfo, but returns only the salary
            // rows alongside it.
            return db.GetDataSetFromTables(new string[] { strSql.ToString(), 
                "SELECT * FROM M_PSNSALARY  WHERE PSNSN = " + personSN}, 
		  new string[] { "M_PERSON", "M_PSNSALARY" });
        }
        #endregion

        #region 从数据库中表M_SERIALNO获取某业务的流水号
        public string GetSerialNo(string item)
        {
            return Util.GetSerialNo(item);
        }
        #endregion

        #region 更新某业务的流水号
        /// <summary>
        /// 更新某业务的流水号
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemValue"></param>
        /// <returns></returns>
        public bool UpdateSerialNo(string itemName, string itemValue)
        {
            return Util.UpdateSerialNo(itemName, itemValue, null);
        }

        #endregion

        #region 读取本地数据
        #region 读取人员及其附属信息
        /// <summary>
        /// 读取的某机构指定身份证号码的人员及其附属信息
        /// </summary>
        /// <param name="idCards">要上传的人员身份证号码列表</param>
        public DataSet GetPersonsAndOtherInfoByIdCard(string[] idCards, string[] salaryYears)
        {
            // Each statement starts as an open IN list or OR chain that is closed after the loop.
            // salaryYears is read by the same index as idCards, so it needs at least as many
            // entries. idCards must not be empty, or the lists are closed with no values in them.
            string[] sqlCommand = new string[7];
            StringBuilder[] strSql = new StringBuilder[7]{
                new StringBuilder("SELECT 0 AS INFOINSERT,M_PERSON_COMMON.* FROM M_PERSON_COMMON WHERE " +
                "M_PERSON_COMMON.IDCARD IN ('"),
                new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PERSON_MEDICAL A,M_PERSON_COMMON B " +
                "WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNAPPOINTEDHOSPITAL A,M_PERSON_COMMON B " +
                " WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERDEALINFO A," +
                "M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNOTHERHOSPINFO A,M_PERSON_COMMON B  WHERE A.PSNSN=B.PSNSN AND B.IDCARD IN ('"),
                new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PSNSALARY A,M_PERSON_COMMON B WHERE " +
                " A.PSNSN=B.PSNSN AND ((B.IDCARD = '"),
                new StringBuilder("SELECT 0 AS INFOINSERT,A.* FROM M_PERSON_OFFI A,M_PERSON_COMMON B WHERE " +
                "A.PSNSN=B.PSNSN AND B.IDCARD IN ('")
	        };

            for (int i = 0; i < idCards.Length; i++)
            {
                string idCard = EscapeSqlString(idCards[i]);
                // Each card is followed by a closing quote, a comma and the next opening quote, so
                // after cards a and b the list reads IN ('a','b',' before it is closed.
                strSql[0].Append(idCard + "','");
                strSql[1].Append(idCard + "','");
                strSql[2].Append(idCard + "','");
                strSql[3].Append(idCard + "','");
                strSql[4].Append(idCard + "','");
                strSql[6].Append(idCard + "','");
                if (!string.IsNullOrEmpty(salaryYears[i]))
                {
                    // The salary query filters each person separately, adding (B.IDCARD = 'a' AND
                    // [YEAR] = y) OR (B.IDCARD = ' for each card; the year must be numeric.
                    strSql[5].Append(idCard + "' AND [YEAR] = " + NumericSqlValue(salaryYears[i]) + ") OR (B.IDCARD = '");
                }
                else
                {
                    // Without a year the clause can never match, so that person's salary rows are
                    // left out instead of returning every year.
                    strSql[5].Append(idCard + "' AND 1 = 0" + ") OR (B.IDCARD = '");
                }

            }


            // Removing the last two characters drops the trailing comma and opening quote, and the
            // appended parenthesis completes the list as IN ('a','b').
            sqlCommand[0] = strSql[0].Remove(strSql[0].Length - 2, 2).Append(")").ToString();
            sqlCommand[1] = strSql[1].Remove(strSql[1].Length - 2, 2).Append(")").ToString();
            sqlCommand[2] = strSql[2].Remove(strSql[2].Length - 2, 2).Append(")").ToString();
            sqlCommand[3] = strSql[3].Remove(strSql[3].Length - 2, 2).Append(")").ToString();
            sqlCommand[4] = strSql[4].Remove(strSql[4].Length - 2, 2).Append(")").ToString();
            // The salary chain ends with ) OR (B.IDCARD = ' and removing its last 17 characters
            // keeps only the ) that closes the final pair. The appended ) then closes the outer
            // parenthesis opened by ((B.IDCARD.
            sqlCommand[5] = strSql[5].Remove(strSql[5].Length - 17, 17).Append(")").ToString();
            sqlCommand[6] = strSql[6].Remove(strSql[6].Length - 2, 2).Append(")").ToString();
            string[] tableNames = new string[]{"M_PERSON_COMMON",
                "M_PERSON_MEDICAL",
                "M_PSNAPPOINTEDHOSPITAL",
                "M_PSNOTHERDEALINFO",
                "M_PSNOTHERHOSPINFO",
                "M_PSNSALARY",
                "M_PERSON_OFFI"
            };
            return db.GetDataSetFromTables(sqlCommand, tableNames);
        }
        #endregion
        #endregion

        #region 检查卡号
        public bool CheckCard(string cardType, string cardNo, out string name)
        {
            name = "";
            string cmd = "";
            if (cardType.Equals("idcard"))
            {
                cmd = "Select name From M_Person_Common Where IDCard = '" + EscapeSqlString(cardNo) + "'";
            }
            object vName = db.GetOneValue(cmd);
            // A non-null result means some person already holds this ID card, and that person's
            // name is returned through the out parameter.
            if (vName != null)
            {
                name = vName.ToString();
                return true;
            }
            return false;
        }
        public bool CheckCard(string cardType, string cardNo, string psnSN, out string psnName)
        {
            psnName = "";
            string cmd = "";
            if (cardType.Equals("idcard"))
            {
                cmd = "Select Name From M_Person_Common Where IDCard = '" + EscapeSqlString(cardNo) + "' ";
                // Excluding the given PsnSN lets a person being edited keep their own card without
                // it counting as a clash.
                if (!string.IsNullOrEmpty(psnSN))
                {
                    cmd += "And PsnSN <> " + NumericSqlValue(psnSN);
                }

            }
            else if (cardType.Equals("jingcard"))
            {
                // "jingcard" looks the number up in M_Person_Medical instead, with the same
                // exclusion of the given person.
                cmd = "Select Name From M_Person_Medical Where JingCard = '" + EscapeSqlString(cardNo) + "' ";
                if (!string.IsNullOrEmpty(psnSN))
                {
                    cmd += "And PsnSN <> " + NumericSqlValue(psnSN);
                }
            }
            object vName = db.GetOneValue(cmd);
            if (vName != null)
            {
                psnName = vName.ToString();
                return true;
            }
            return false;
        }
        #endregion
		
		/// <summary>
		/// Counts rows that already hold uniqueNO. Person and corporation compare unique_no and
		/// leave out their own numeric key. Any other type checks custom_id in m_department and
		/// compares the id as text. True means the value is taken.
		/// </summary>
		public bool CheckUnique(string type, string uniqueNO, string primaryKeyValue)
        {
            StringBuilder cmd = new StringBuilder("Select count(*) from ");
            if (type.Equals("person"))
            {
                cmd.Append(" m_person_common where ");
                cmd.Append(" unique_no=").Append("'").Append(EscapeSqlString(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    cmd.Append(" and psnsn<>").Append(NumericSqlValue(primaryKeyValue));
                }
             }
            else if (type.Equals("corporation"))
            {
                cmd.Append(" m_corporation_common");
                cmd.Append(" where unique_no=").Append("'").Append(EscapeSqlString(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    cmd.Append(" and corpsn<>").Append(NumericSqlValue(primaryKeyValue));
                }

            }
            else//department
            {
                cmd.Append(" m_department");
                cmd.Append(" where custom_id=").Append("'").Append(EscapeSqlString(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    cmd.Append(" and id<>").Append("'").Append(EscapeSqlString(primaryKeyValue)).Append("'");
                }
            }
            object vCount = db.GetOneValue(cmd.ToString());
            // A count above zero means another row already uses the value.
            return Convert.ToInt32(vCount) > 0;
        }

        #region 判断社会保险编码是否已存在
        /// <summary>
        /// 根据社会保险编码检查数据库中是否存在该单位，存在返回true，不存在返回false
        /// </summary>
        /// <param name="sSSN">编码</param>
        /// <param name="operatorCorpSN">操作帐户所属单位</param>
        /// <returns></returns>
        public bool IsExistCorp(string sSSN,long operatorCorpSN)
        {
            string strCmdText = "";

            strCmdText = "SELECT COUNT(*) FROM M_CORPORATION_COMMON WHERE SSN = '" + EscapeSqlString(sSSN) + "' ";
            // -1 searches every corporation; otherwise the SSN must belong to that corporation. A
            // long needs no validation before it is spliced in.
            if (operatorCorpSN != -1)
            {
                strCmdText = strCmdText + "AND CORPSN =" + operatorCorpSN + " ";
            }
            object vCount = db.GetOneValue(strCmdText.ToString());
            return Convert.ToInt32(vCount) > 0;
        }
        #endregion

        #region 根据身份证Id查询人员及其附属信息
        /// <summary>
        /// 根据身份证Id查询人员及其附属信息
        /// </summary>
        /// <param name="idCards">委托单位人员身份证Id数组</param>
        /// <returns></returns>
        public DataSet GetPersonsSixianInfoByIdCard(string[] idCards)
        {
            // The ID cards are written to a temporary table inside this transaction, and each
            // query joins against that table instead of listing the cards in the SQL text.
            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = db.BeginTransaction(connection))
                {
                    string curbizYear = Util.GetBizYear();
                    try
                    {
                        string tmpidcardParameterName = "tmpIdCard";
                        string tmpqueryidcardsTable = "tmpQueryIdCardsTable";
                        // PERSONINSUR is an empty constant column. The salary and
                        // M_PSNYANGLAODANGCI rows are limited to the year held in curbizYear.
                        string[] sqlCommand = new string[]
	                    {
		                    string.Format("SELECT 0 AS INFOINSERT,M_PERSON_COMMON.*,'' AS PERSONINSUR " + 
		                    "FROM M_PERSON_COMMON " +
		                    "INNER JOIN {0} ON  M_PERSON_COMMON.IDCARD = {0}.{1} ", tmpqueryidcardsTable, tmpidcardParameterName),
		                    string.Format("SELECT 0 AS INFOINSERT,A.*,'' AS PERSONINSUR " +
		                    "FROM M_PERSON_SIXIAN A," +
		                    "M_PERSON_COMMON B,{0} C " +
		                    "WHERE A.PSNSN=B.PSNSN AND C.{1} = B.IDCARD ", tmpqueryidcardsTable, tmpidcardParameterName),
		                    string.Format("SELECT 0 AS INFOINSERT,A.* FROM M_PSNSALARY A,M_PERSON_COMMON B ,{0} C WHERE A.PSNSN=B.PSNSN " +
		                    " AND C.{1} = B.IDCARD AND [YEAR] = {2}", tmpqueryidcardsTable, tmpidcardParameterName,curbizYear),			        
		                    string.Format("SELECT 0 AS INFOINSERT,A.* FROM M_PSNYANGLAODANGCI A,M_PERSON_COMMON B ,{0} C WHERE A.PSNSN=B.PSNSN AND C.{1} = B.IDCARD AND [YEAR] = {2}", 
                            tmpqueryidcardsTable, tmpidcardParameterName, curbizYear)
                    };
                        string[] tableNames = new string[]{
                    "M_PERSON_COMMON",						    
                    "M_PERSON_SIXIAN",
                    "M_PSNSALARY",
                    "M_PSNYANGLAODANGCI"
                    };
                        // Must run before the queries, which read the temporary table through the
                        // same transaction.
                        Util.CreatTempTableBySelectedList(idCards, tmpidcardParameterName, tmpqueryidcardsTable, transaction);
                        DataSet ds = db.GetDataSetFromTables(sqlCommand, tableNames, transaction);
                        db.ExecuteNonQuery(transaction, CommandType.Text, string.Format("DROP TABLE {0};", tmpqueryidcardsTable));
                        // Rolling back instead of committing keeps nothing from this transaction
                        // in the database, and the DataSet has already been filled by then.
                        db.RollbackTransaction(transaction);//清理临时表
                        return ds;
                    }
                    catch (Exception ex)
                    {
                        // On failure the transaction is rolled back, and the exception is logged
                        // and thrown on.
                        transaction.Rollback();
                        Common.ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }



                }
            }
        }

        public string GetBizYear(string sYearMonth="")
        {                        
            string result = "";
            if (string.IsNullOrEmpty(sYearMonth ))
            {
                // Without an argument, the first six digits of GetSysDate give the current year
                // and month as yyyymm. A given value must be numeric.
                sYearMonth = Util.GetSysDate().Substring(0, 6);
            }
            else
            {
                sYearMonth = NumericSqlValue(sYearMonth);
            }
            // The year-month is compared as a number against each P_YEARSET range, and the row
            // with startmonth <= value <= endmonth supplies the year.
            string sql ="select year from P_YEARSET where "+sYearMonth+">=startmonth and "+sYearMonth+"<=endmonth" ;
            try
            {
                result = db.ExecuteScalar(sql).ToString();
            }
            catch
            {
                // Any failure, including no matching range, is reported as this one general
                // exception.
                throw new Exception("获取系统业务年度错误！");
            }
            return result;
        }
        #endregion

        #region 判断是否是社区中心
        /// <summary>
        /// 判断是否是社区中心
        /// </summary>
        /// <param name="corpsn">单位识别码</param>
        /// <returns></returns>
        public bool IsSQZCorp(string corpsn)
        {

            string strCmdText = "";
            strCmdText = "SELECT ORGCODE FROM M_CORPORATION_COMMON WHERE CORPSN = '" + EscapeSqlString(corpsn) + "' ";
            string corporgcode = db.GetOneValue(strCmdText.ToString()).ToString();
            // True only when ORGCODE starts with SQZ in any letter case; codes shorter than three
            // characters give false.
            if (corporgcode.Length >= 3 && corporgcode.Substring(0, 3).ToUpper() == "SQZ")
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        #endregion

        #region 判断该单位是否是试点企业
        /// <summary>
        /// 判断该单位是否是试点企业
        /// </summary>
        /// <param name="corpsn">公司识别码</param>
        /// <returns></returns>
        public bool IsPilotEnterprise(string corpsn)
        {
            StringBuilder strCmd = new StringBuilder( "SELECT COUNT(*) FROM M_CORPORATION_SIXIAN WHERE 1=1 ",500);
            if (!string.IsNullOrEmpty(corpsn))
            {
                // Without a corpsn, the count covers every corporation, so the result says whether
                // any corporation has one of the listed FEEBELONGDEPT codes.
                strCmd.AppendFormat(" AND CORPSN = {0} ", NumericSqlValue(corpsn));
            }
            strCmd.AppendFormat(" AND FEEBELONGDEPT IN ('1070','7012') ");
            return Convert.ToInt32(db.ExecuteScalar(strCmd.ToString())) > 0;
        }
        #endregion

        /// <summary>
        /// 判断是否为试点企业职工
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public bool IsPersonInPilotEnterprise(string idCard)
        {
            if (string.IsNullOrEmpty(idCard))
            {
                throw new ArgumentNullException("身份证号参数不能为空！");
            }
            // Links the person through their department to its corporation's M_CORPORATION_SIXIAN
            // row, then checks the same FEEBELONGDEPT codes as IsPilotEnterprise.
            string strCmd = string.Format(@"
SELECT COUNT(*) 
FROM M_PERSON_COMMON 
    INNER JOIN M_DEPARTMENT 
        ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID 
    INNER JOIN M_CORPORATION_SIXIAN 
        ON M_CORPORATION_SIXIAN.CORPSN = M_DEPARTMENT.CORP_BELONG 
WHERE M_PERSON_COMMON.IDCARD = '{0}' AND M_CORPORATION_SIXIAN.FEEBELONGDEPT IN ('1070','7012');", EscapeSqlString(idCard));
            return Convert.ToInt32(db.ExecuteScalar(strCmd)) > 0;
 
        }

        #endregion

        /// <summary>
        /// 获取全部人员的身份证和姓名
        /// </summary>
        /// <param name="allCorpSns">以逗号分隔的单位编号，为空时取全部人员</param>
        public DataTable GetAllPersonsIdCardAndName(string allCorpSns)
        {
            string strSql = @"SELECT   M_PERSON_COMMON.IDCARD,M_PERSON_COMMON.NAME FROM M_PERSON_COMMON INNER JOIN M_DEPARTMENT ON M_DEPARTMENT .ID =  M_PERSON_COMMON.DEPT_ID
WHERE 1=1 ";
            List<DbParameter> parameters = new List<DbParameter>();
            if (!string.IsNullOrEmpty(allCorpSns))
            {//根据指定条件过滤下属所有单位
                string[] corpSns = allCorpSns.Split(',');
                string[] names = new string[corpSns.Length];
                for (int i = 0; i < corpSns.Length; i++)
                {
                    // Adds one parameter per corporation, so "3, 7" becomes @CORPSN0 = 3 and
                    // @CORPSN1 = 7 with the filter IN (@CORPSN0,@CORPSN1). Each entry is trimmed
                    // first, and a non-numeric entry throws FormatException.
                    names[i] = "@CORPSN" + i;
                    parameters.Add(db.CreateParameter(names[i], DbType.Decimal, decimal.Parse(corpSns[i].Trim(), CultureInfo.InvariantCulture)));
                }
                strSql += string.Format(" AND M_DEPARTMENT.CORP_BELONG IN ({0}) ", string.Join(",", names));
            }
            return db.ExecuteDataTable(CommandType.Text, strSql, parameters.ToArray());
        }

        /// <summary>
        /// 获得指定医院的医院信息
        /// </summary>
        /// <param name="p_HospStatus">医院状态</param>
        /// <param name="includeOtherPorts">是否包含其它医院</param>
        public DataSet GetJJJAppointedHospitals(Common.ItemStatus p_HospStatus)
        {
            // 京津冀结算医院：异地医院字典D_OUT_HOSPITAL，医院级别取其名称
            string sql = "SELECT D_OUT_HOSPITAL.MI_CODE, D_OUT_HOSPITAL.NAME, D_HOS_LEVEL.NAME AS HOS_CLASS_NAME FROM D_OUT_HOSPITAL LEFT JOIN D_HOS_LEVEL ON D_OUT_HOSPITAL.HOS_LEVEL = D_HOS_LEVEL.CODE WHERE 1=1 ";
            List<DbParameter> parameters = new List<DbParameter>();
            // AllItems applies no filter, AvailableItems selects STATUS 1, and any other value
            // selects STATUS 0.
            if (p_HospStatus != Common.ItemStatus.AllItems)
            {
                sql += " AND D_OUT_HOSPITAL.STATUS = @STATUS ";
                parameters.Add(db.CreateParameter("@STATUS", DbType.Int32, p_HospStatus == Common.ItemStatus.AvailableItems ? 1 : 0));
            }
            sql += " ORDER BY D_OUT_HOSPITAL.MI_CODE ";
            return db.ExecuteDataSet(sql, parameters.ToArray());
        }

        public DataSet GetAppointedHospitals(Common.ItemStatus p_HospStatus, bool includeOtherPorts)
        {
            string sql = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_CLASS FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE WHERE 1=1 ";
            // Any status other than the two named cases falls to default and returns every
            // hospital.
            switch (p_HospStatus)
            {
                case Common.ItemStatus.AvailableItems:
                    sql += " AND VIEW_AREA.STATUS = 1 ";
                    break;
                case Common.ItemStatus.UnAvailableItems:
                    sql += " AND VIEW_AREA.STATUS = 0 ";
                    break;
                default:
                    break;
            }
            if (!includeOtherPorts)
            {
                // Unless includeOtherPorts is true, the three listed MI_CODE values are left out.
                sql += " AND VIEW_AREA.MI_CODE NOT IN ('00000002','00000006','00000010') ";
            }
            sql += " ORDER BY MI_CODE ";
            return db.GetDataSet(sql);
        }

        /// <summary>
        /// 获取字典表的数据
        /// </summary>
        /// <param name="tableName">字典名称，为空时抛出异常</param>
        /// <param name="status">是否有效，为空时为所有数据</param>
        public DataTable GetDictionary(string tableName, string status)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName", "参数TableName不能为空！");
            }
            // The name is bracketed by QuoteSqlName, while status is bound as a string parameter.
            string sql = string.Format("SELECT * FROM {0} WHERE 1=1", QuoteSqlName(tableName));
            List<DbParameter> parameters = new List<DbParameter>();
            if (!string.IsNullOrEmpty(status))
            {
                sql += " AND STATUS = @STATUS";
                parameters.Add(db.CreateParameter("@STATUS", DbType.String, status));
            }
            DataTable dtbl = db.ExecuteDataTable(CommandType.Text, sql, parameters.ToArray());
            // The table keeps the name as passed in, not the bracketed form used in the query.
            dtbl.TableName = tableName;
            return dtbl;
        }
    }
}
