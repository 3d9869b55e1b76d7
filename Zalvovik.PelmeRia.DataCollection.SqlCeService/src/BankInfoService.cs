/*
 * Reads and writes personal bank-account records, export batches and imported person, fee and
 * back-payment data in a SQL Server Compact database, all through the Database object held in db.
 * Queries and single-row saves build SQL text by concatenation: every string literal passes
 * through EscapeSql and every numeric literal through SqlNumber. The bulk imports
 * SaveBackBankInfo, NewImportPcFeeInfo and ImportZfBackPersonInfo use parameterized commands
 * inside one transaction. Export state lives in shared columns: SetBpbs writes DCBS, EXP_BATCH_NO
 * and EXP_DATE, and GetExportBankData, GetEXP_NO and IsOrNotHaveRinfo read them back. The sDJZH
 * field carries the unit number from NewImportPcFeeInfo into InsertTSPersonInfo, and inheriting
 * MarshalByRefObject lets a caller in another application domain use an instance by reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 个人银行基本信息Service类
    /// </summary>
    public class BankInfoService : MarshalByRefObject, IService.IBankInfoService
    {
        //链接DB
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
        /// <summary>
        /// Static initialization completes before any instance is constructed, so the instance
        /// initializer of db above reads this decrypted connection string, and every instance
        /// connects to the same database.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// Holds the first unit row's registration number during NewImportPcFeeInfo;
        /// InsertTSPersonInfo writes it into each M_PERSON_TS row, so it must be set before any
        /// person is inserted or updated.
        /// </summary>
        private string sDJZH = "";

        #region 构造函数
        /// <summary>
        /// 初始化BankInfoService类
        /// </summary>
        public BankInfoService()
        {
        }
        #endregion

        #region public方法

        /// <summary>
        /// 根据身份证号取得个人银行账户信息
        /// </summary>
        /// <param name="IDCard">身份证号</param>
        /// <param name="QueryList">查询条件</param>
        /// <returns></returns>
        public DataSet GetBankInfoByIdCard(string idCard, List<string> QueryList)
        {
            // Selects account columns plus display names from the lookup tables; each lookup is a
            // LEFT JOIN, so an account whose code is missing from a lookup table still appears,
            // with a null name.
            StringBuilder strSql = new StringBuilder("SELECT M_PERSON_COMMON.IDCARD,M_PERSON_COMMON.NAME,D_TC_ZJLX.NAME AS ZJLX_NAME,M_BANKACCOUNTINFO.PSNSN,M_PERSON_COMMON.ADDRESS,M_PERSON_COMMON.ZIP,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.YWLX,M_BANKACCOUNTINFO.ZSHM,M_BANKACCOUNTINFO.ZJLX,M_BANKACCOUNTINFO.FFDD,M_BANKACCOUNTINFO.KZLX,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.KHYH, M_BANKACCOUNTINFO.KHZH,M_BANKACCOUNTINFO.YJFS,M_BANKACCOUNTINFO.YJDZ,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.YZBM,M_BANKACCOUNTINFO.YCZH,M_BANKACCOUNTINFO.YCJH,M_BANKACCOUNTINFO.JDBM,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.QXMC,M_BANKACCOUNTINFO.BDJG,M_BANKACCOUNTINFO.BGJG,M_BANKACCOUNTINFO.BGYY,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.DCBS,D_SBDYFFTYPE.NAME AS FFDD_NAME,\r\n");
            strSql.Append("D_DFBANK.NAME AS KHYH_NAME,D_YOUJITYPE.NAME AS YJFS_NAME,D_YH_AREA.NAME AS QXMC_NAME,D_YH_CARDTYPE.NAME AS KZLX_NAME,D_YH_STREET.NAME AS JDBM_NAME\r\n");
            strSql.Append("FROM \r\n");
            strSql.Append("M_BANKACCOUNTINFO LEFT JOIN M_PERSON_COMMON ON M_BANKACCOUNTINFO.PSNSN=M_PERSON_COMMON.PSNSN\r\n");
            strSql.Append("LEFT JOIN D_TC_ZJLX ON M_BANKACCOUNTINFO.ZJLX=D_TC_ZJLX.CODE \r\n");
            strSql.Append("LEFT JOIN D_DFBANK ON M_BANKACCOUNTINFO.KHYH=D_DFBANK.CODE \r\n");
            strSql.Append("LEFT JOIN D_SBDYFFTYPE ON M_BANKACCOUNTINFO.FFDD=D_SBDYFFTYPE.CODE\r\n");
            strSql.Append("LEFT JOIN D_YOUJITYPE ON D_YOUJITYPE.CODE = M_BANKACCOUNTINFO.YJFS\r\n");
            strSql.Append("LEFT JOIN D_YH_AREA ON D_YH_AREA.CODE = M_BANKACCOUNTINFO.QXMC\r\n");
            strSql.Append("LEFT JOIN D_YH_CARDTYPE ON D_YH_CARDTYPE.CODE = M_BANKACCOUNTINFO.KZLX\r\n");
            strSql.Append("LEFT JOIN D_YH_STREET ON D_YH_STREET.CODE = M_BANKACCOUNTINFO.JDBM \r\n");
            // These inner joins come after the left join to M_PERSON_COMMON, so an account is
            // dropped when its person is missing or has no department linked to a corporation.
            strSql.Append("INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID\r\n");
            strSql.Append("INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG=M_CORPORATION_COMMON.CORPSN\r\n");
            // WHERE 1=1 lets every optional condition below be appended in the same leading AND
            // form.
            strSql.Append("WHERE 1=1 ");

            // A null or empty ID card adds no ID filter, so the query then returns every account
            // that meets the remaining conditions.
            if (!string.IsNullOrEmpty(idCard))
            {
                // EscapeSql doubles single quotes, so an ID card written as A'1 is embedded as
                // 'A''1' and cannot close the literal early.
                strSql.Append("AND M_PERSON_COMMON.IDCARD='").Append(EscapeSql(idCard)).Append("' ");
            }

            // A non-null QueryList must hold at least three entries. Index 0 is the corporation
            // number and is always applied; indexes 1 and 2 are the lower and upper OPDATE bounds,
            // and each is skipped when empty.
            if (QueryList != null)
            {
                // SqlNumber throws ArgumentException for anything that is not a plain decimal, so
                // a malformed corporation number stops the query before it runs.
                strSql.Append(" AND M_CORPORATION_COMMON.CORPSN=").Append(SqlNumber(QueryList[0]));
                if (!string.IsNullOrEmpty(QueryList[1].ToString()))
                {
                    // Both bounds are inclusive and compared as numbers; entries 100 and 200 keep
                    // rows with 100 <= OPDATE <= 200.
                    strSql.Append(" AND M_BANKACCOUNTINFO.OPDATE>=").Append(SqlNumber(QueryList[1]));
                }
                if (!string.IsNullOrEmpty(QueryList[2].ToString()))
                {
                    strSql.Append(" AND M_BANKACCOUNTINFO.OPDATE<=").Append(SqlNumber(QueryList[2]));
                }
            }

            // Sorts the newest changes first.
            strSql.Append(" ORDER BY M_BANKACCOUNTINFO.OPDATE DESC");
            DataSet ds = db.ExecuteDataSet(strSql.ToString());
            return ds;
        }

        /// <summary>
        /// 根据身份证号取得个人姓名信息
        /// </summary>
        /// <param name="idCard">身份号</param>
        /// <returns></returns>
        public DataSet GetNameByIdCard(string idCard)
        {
            DataSet ds = new DataSet();
            // Returns every column of each matching person row; if several people share the ID
            // card, all of them come back.
            string sql = "SELECT * FROM M_PERSON_COMMON WHERE IDCARD='" + EscapeSql(idCard) + "'";
            ds = db.ExecuteDataSet(sql);
            return ds;
        }

        /// <summary>
        /// 根据身份证号获取个人编号
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <returns></returns>
        public string GetPsnsnByIdCard(string idCard)
        {
            // Only the first value of the result is used, and a null result becomes an empty
            // string.
            string sql = "SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD='" + EscapeSql(idCard) + "'";
            object obj = db.GetOneValue(sql);
            string strPsnsn = "";
            if (obj != null)
            {
                strPsnsn = obj.ToString();
            }
            return strPsnsn;
        }

        /// <summary>
        /// 根据身份证号获取单位登记注册号
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <returns></returns>
        public string GetSSNByIdCard(string idCard)
        {
            // Walks person to department to corporation to reach the corporation's SSN. A person
            // with no department, or a department with no corporation, yields no row.
            string sql = "SELECT SSN FROM M_CORPORATION_COMMON INNER JOIN M_DEPARTMENT ON M_CORPORATION_COMMON.CORPSN=M_DEPARTMENT.CORP_BELONG\r\n";
            sql += "INNER JOIN M_PERSON_COMMON ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID \r\n";
            sql += "WHERE M_PERSON_COMMON.IDCARD='" + EscapeSql(idCard) + "'";
            // A null scalar maps to an empty string, and IsOrNotJd then uses that empty string as
            // the SSN to match.
            object obj = db.GetOneValue(sql);
            string strSsn = "";
            if (obj != null)
            {
                strSsn = obj.ToString();
            }
            return strSsn;
        }

        /// <summary>
        /// 保存人员银行账号信息，并更新M_PERSON_COMMON表的PAYTYPE和PERACCOUNT NO 的数据
        /// </summary>
        /// <param name="psnsn">人员编号</param>
        /// <param name="zjlx">证件类型</param>
        /// <param name="zjhm">证件号码</param>
        /// <param name="ffdd">发放地点</param>
        /// <param name="khyh">开户银行</param>
        /// <param name="kzlx">银行卡种类</param>
        /// <param name="yhzh">银行账户</param>
        /// <param name="yjfs">邮寄方式</param>
        /// <param name="yjdz">邮寄地址</param>
        /// <param name="yzbm">邮政编码</param>
        /// <param name="yczh">邮储折号</param>
        /// <param name="ycjh">邮储卷号</param>
        /// <param name="qxmc">区县名称</param>
        /// <param name="jdbm">街道编码</param>
        /// <param name="dcbs">导出标识</param>
        /// <param name="operat">操作员</param>
        /// <returns>true:成功 false:失败</returns>
        public bool SaveBankInfo(string ywlx, string psnsn, string zjlx, string zjhm, string ffdd, string khyh, string kzlx,
            string yhzh, string yjfs, string yjdz, string yzbm, string yczh, string ycjh, string qxmc, string jdbm,
            string dcbs, string operat)
        {
            // Upserts keyed on PSNSN: the count chooses between INSERT and UPDATE, and PSNSN is
            // checked by SqlNumber here and in the UPDATE's WHERE clause.
            string sql = "SELECT COUNT(*) FROM M_BANKACCOUNTINFO WHERE PSNSN=" + SqlNumber(psnsn);
            int cnt = Convert.ToInt32(db.GetOneValue(sql));
            StringBuilder strSql = new StringBuilder();
            // Util.GetSysDate supplies OPDATE, which is appended without quotes in both branches
            // and so is written as a numeric literal.
            string opDate = Util.GetSysDate();

            //没有该人员的银行信息记录新增
            if (cnt == 0)
            {
                // The column list and the value list must stay in the same order; zjhm fills ZSHM
                // and yhzh fills KHZH.
                strSql.Append("INSERT INTO M_BANKACCOUNTINFO (");
                strSql.Append("PSNSN,");
                strSql.Append("YWLX,ZJLX,ZSHM,FFDD,KHYH,KZLX,KHZH,YJFS,YJDZ,YZBM,YCZH,YCJH,QXMC,JDBM,DCBS,");
                strSql.Append("OPERATOR,");
                strSql.Append("OPDATE");

                strSql.Append(") VALUES (");

                // Values from psnsn through jdbm are escaped and quoted. dcbs is the only bare
                // value after SqlNumber, then operat is quoted and opDate is bare.
                strSql.Append("'");
                strSql.Append(EscapeSql(psnsn)).Append("','").Append(EscapeSql(ywlx));
                strSql.Append("','").Append(EscapeSql(zjlx)).Append("','").Append(EscapeSql(zjhm)).Append("','").Append(EscapeSql(ffdd)).Append("','").Append(EscapeSql(khyh));
                strSql.Append("','").Append(EscapeSql(kzlx)).Append("','").Append(EscapeSql(yhzh)).Append("','").Append(EscapeSql(yjfs)).Append("','").Append(EscapeSql(yjdz));
                strSql.Append("','").Append(EscapeSql(yzbm)).Append("','").Append(EscapeSql(yczh)).Append("','").Append(EscapeSql(ycjh)).Append("','").Append(EscapeSql(qxmc));
                strSql.Append("','").Append(EscapeSql(jdbm)).Append("',").Append(SqlNumber(dcbs)).Append(",'").Append(EscapeSql(operat)).Append("',");
                strSql.Append(opDate); // 操作时间

                strSql.Append(")");
            }
            else//否则更新
            {
                // Overwrites every bank field of the existing row with the supplied values, empty
                // ones included, and stamps OPERATOR and OPDATE.
                strSql.Append("UPDATE M_BANKACCOUNTINFO SET ");
                strSql.Append("YWLX =").Append("'").Append(EscapeSql(ywlx)).Append("',");
                strSql.Append("ZJLX ='").Append(EscapeSql(zjlx)).Append("',");
                strSql.Append("ZSHM ='").Append(EscapeSql(zjhm)).Append("',");
                strSql.Append("FFDD ='").Append(EscapeSql(ffdd)).Append("',");
                strSql.Append("KHYH ='").Append(EscapeSql(khyh)).Append("',");
                strSql.Append("KZLX ='").Append(EscapeSql(kzlx)).Append("',");
                strSql.Append("KHZH ='").Append(EscapeSql(yhzh)).Append("',");
                strSql.Append("YJFS ='").Append(EscapeSql(yjfs)).Append("',");
                strSql.Append("YJDZ ='").Append(EscapeSql(yjdz)).Append("',");
                strSql.Append("YZBM ='").Append(EscapeSql(yzbm)).Append("',");
                strSql.Append("YCZH ='").Append(EscapeSql(yczh)).Append("',");
                strSql.Append("YCJH ='").Append(EscapeSql(ycjh)).Append("',");
                strSql.Append("QXMC ='").Append(EscapeSql(qxmc)).Append("',");
                strSql.Append("JDBM ='").Append(EscapeSql(jdbm)).Append("',");
                // DCBS is the export flag that SetBpbs later overwrites; here it takes the
                // caller's value, so saving with dcbs 0 marks the row as pending again for
                // IsOrNotHaveRinfo and the first export.
                strSql.Append("DCBS =").Append(SqlNumber(dcbs)).Append(",");

                strSql.Append("OPERATOR = '").Append(EscapeSql(operat)).Append("',");
                strSql.Append("OPDATE = ").Append(opDate);

                strSql.Append(" WHERE ");
                // Updates every account row of this person; this branch runs only when the count
                // found at least one.
                strSql.Append(" PSNSN  = ").Append(SqlNumber(psnsn));
            }

            // Returns true when at least one row was inserted or updated.
            return db.ExecuteUpdate(strSql.ToString()) > 0;
        }

        /// <summary>
        /// 获取镇保导出记录
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="isFirstExport">是否是第一次导出</param>
        /// <param name="beginTime">上次导出的起始时间</param>
        /// <param name="endTime">上次导出的结束时间</param>
        /// <returns>镇保导出记录</returns>
        public DataSet GetExportBankData(string corpSN, bool isFirstExport, string beginTime, string endTime)
        {
            // Two queries run together in order, and their order must match tableNames below so
            // unit rows land in M_COR and person rows in M_PER.
            List<string> listSql = new List<string>();

            //取得单位信息
            StringBuilder strSql = new StringBuilder();
            // Returns only an active unit (STATUS '1') with the given CORPSN; SELECTED is a
            // constant 1 on each row.
            strSql.Append("SELECT 1 AS SELECTED, CORPSN, SSN AS DJZH, NAME AS DWMC, ORGCODE AS DWDM FROM M_CORPORATION_COMMON WHERE STATUS = '1' AND CORPSN = ").Append(SqlNumber(corpSN));
            listSql.Add(strSql.ToString());

            //取得个人信息
            strSql.Remove(0, strSql.Length);
            // Person columns use their own aliases (BZHM, XM, KZLX_NAME, FFDDNAME and so on),
            // which differ from the names GetBankInfoByIdCard returns.
            strSql.Append("SELECT 1 AS SELECTED,M_PERSON_COMMON.IDCARD AS BZHM,M_PERSON_COMMON.NAME AS XM,D_TC_ZJLX.NAME,M_BANKACCOUNTINFO.PSNSN,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.YWLX,M_BANKACCOUNTINFO.ZSHM,M_BANKACCOUNTINFO.ZJLX,M_BANKACCOUNTINFO.FFDD,D_YH_CARDTYPE.NAME AS KZLX_NAME,M_BANKACCOUNTINFO.KZLX,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.KHYH, M_BANKACCOUNTINFO.KHZH,M_BANKACCOUNTINFO.YJFS,M_BANKACCOUNTINFO.YJDZ,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.YZBM,M_BANKACCOUNTINFO.YCZH,M_BANKACCOUNTINFO.YCJH,M_BANKACCOUNTINFO.JDBM,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.BDJG,M_BANKACCOUNTINFO.BGJG,M_BANKACCOUNTINFO.BGYY,\r\n");
            strSql.Append("M_BANKACCOUNTINFO.DCBS,D_SBDYFFTYPE.NAME AS FFDDNAME,D_DFBANK.NAME AS KHYHNAME,D_TC_ZJLX.NAME AS ZJLXNAME,D_YOUJITYPE.NAME AS YJFSNAME\r\n");
            strSql.Append("FROM \r\n");

            //第一次导出
            if (isFirstExport)
            {
                // A first export takes only accounts with DCBS=0, the state IsOrNotHaveRinfo also
                // counts as pending. The corporation filter sits in the join condition rather than
                // a WHERE clause.
                strSql.Append("M_BANKACCOUNTINFO INNER JOIN M_PERSON_COMMON ON M_BANKACCOUNTINFO.PSNSN=M_PERSON_COMMON.PSNSN and M_BANKACCOUNTINFO.DCBS=0 ");
                strSql.Append("INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID\r\n");
                strSql.Append("INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG=M_CORPORATION_COMMON.CORPSN AND M_CORPORATION_COMMON.CORPSN=").Append(SqlNumber(corpSN)).Append("  \r\n");
                strSql.Append("LEFT JOIN D_TC_ZJLX ON M_BANKACCOUNTINFO.ZJLX=D_TC_ZJLX.CODE \r\n");
                strSql.Append("LEFT JOIN D_DFBANK ON M_BANKACCOUNTINFO.KHYH=D_DFBANK.CODE \r\n");
                strSql.Append("LEFT JOIN D_SBDYFFTYPE ON M_BANKACCOUNTINFO.FFDD=D_SBDYFFTYPE.CODE\r\n");
                strSql.Append("LEFT JOIN D_YOUJITYPE ON M_BANKACCOUNTINFO.YJFS=D_YOUJITYPE.CODE \r\n");
                strSql.Append("LEFT JOIN D_YH_CARDTYPE ON M_BANKACCOUNTINFO.KZLX=D_YH_CARDTYPE.CODE ");
            }
            else //不是第一次导出
            {
                // Later exports ignore DCBS and take accounts whose EXP_DATE, written by SetBpbs,
                // lies within beginTime and endTime inclusive. Both bounds pass through SqlNumber
                // and are compared as numbers.
                strSql.Append("M_BANKACCOUNTINFO INNER JOIN M_PERSON_COMMON ON M_BANKACCOUNTINFO.PSNSN=M_PERSON_COMMON.PSNSN ");
                strSql.Append("INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID\r\n");
                strSql.Append("INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG=M_CORPORATION_COMMON.CORPSN AND M_CORPORATION_COMMON.CORPSN=")
                .Append(SqlNumber(corpSN)).Append(" AND M_BANKACCOUNTINFO.EXP_DATE>=").Append(SqlNumber(beginTime)).Append(" AND M_BANKACCOUNTINFO.EXP_DATE<=").Append(SqlNumber(endTime));
                strSql.Append("  \r\nLEFT JOIN D_TC_ZJLX ON M_BANKACCOUNTINFO.ZJLX=D_TC_ZJLX.CODE \r\n");
                strSql.Append("LEFT JOIN D_DFBANK ON M_BANKACCOUNTINFO.KHYH=D_DFBANK.CODE \r\n");
                strSql.Append("LEFT JOIN D_SBDYFFTYPE ON M_BANKACCOUNTINFO.FFDD=D_SBDYFFTYPE.CODE\r\n");
                strSql.Append("LEFT JOIN D_YOUJITYPE ON M_BANKACCOUNTINFO.YJFS=D_YOUJITYPE.CODE\r\n");
                strSql.Append("LEFT JOIN D_YH_CARDTYPE ON M_BANKACCOUNTINFO.KZLX=D_YH_CARDTYPE.CODE ");
            }

            listSql.Add(strSql.ToString());
            string[] strSqlArr = listSql.ToArray();
            // Table names are positional: the first query fills M_COR and the second fills M_PER.
            string[] tableNames = { "M_COR", "M_PER" };

            // Both result tables come back in one DataSet under the names above.
            DataSet ds = db.GetDataSetFromTables(strSqlArr, tableNames);
            return ds;

        }

        /// <summary>
        /// 获取批次号
        /// </summary>
        /// <param name="CorpSn">单位编号</param>
        /// <returns>批次号</returns>
        public int GetEXP_NO(string CorpSn)
        {
            // Computes the next batch number for a corporation: the highest EXP_BATCH_NO among its
            // people's accounts, plus one. A highest value of 4 gives 5.
            string sql = @"SELECT MAX(M_BANKACCOUNTINFO.EXP_BATCH_NO)+1 FROM M_BANKACCOUNTINFO, M_PERSON_COMMON,M_CORPORATION_COMMON,M_DEPARTMENT
            WHERE M_BANKACCOUNTINFO.PSNSN=M_PERSON_COMMON.PSNSN  
            AND M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID 
            AND M_DEPARTMENT.CORP_BELONG=" + SqlNumber(CorpSn);

            object obj = db.GetOneValue(sql);
            int maxExportNo = 0;
            // An empty string form of the scalar leaves the batch number at 0; any other value
            // must convert to int or Convert.ToInt32 throws.
            if (!string.IsNullOrEmpty(obj.ToString()))
            {
                maxExportNo = Convert.ToInt32(obj);
            }

            return maxExportNo;
        }

        /// <summary>
        /// 设置个人银行信息中的导出标识
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <param name="expno">导出批次号</param>
        /// <param name="bpbs">导出标识</param>
        /// <returns>true:成功 false:失败</returns>
        public bool SetBpbs(string psnsn, string expno, int bpbs)
        {
            // EXP_DATE takes the first eight characters of the system date string, so GetSysDate
            // must return at least eight. The value is written bare, and GetExportBankData
            // compares its range bounds against it.
            string exportDate = Util.GetSysDate().Substring(0, 8);
            // bpbs is an int and is concatenated directly, expno passes SqlNumber, and psnsn is
            // quoted. All account rows of the person get the same flag, batch number and date.
            string sql = "UPDATE M_BANKACCOUNTINFO SET DCBS=" + bpbs + ", EXP_BATCH_NO=" + SqlNumber(expno) + ", EXP_DATE=" + exportDate + " WHERE PSNSN='" + EscapeSql(psnsn) + "'";
            // Returns true when at least one row changed; a person with no account row gives
            // false.
            if (db.ExecuteUpdate(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 重置该人员下载的变更信息
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <returns>true:成功 false:失败</returns>
        public bool SetRinfo(string psnsn)
        {
            // Clears the three change-result columns to NULL. Because NULL <> '' is not true in
            // SQL, the DCBS=1 branch of IsOrNotHaveRinfo then stops counting the row.
            string sql = "UPDATE M_BANKACCOUNTINFO SET BGJG=NULL, BDJG=NULL,BGYY=NULL WHERE PSNSN='" + EscapeSql(psnsn) + "'";
            if (db.ExecuteUpdate(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否有待修改的变革信息
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <returns>true:有 false:没有</returns>
        public bool IsOrNotHaveRinfo(string psnsn)
        {
            // Counts a row as pending if it was never exported (DCBS=0), or if it was exported
            // (DCBS=1) and has a non-empty BDJG or BGJG. So DCBS=1 with BDJG '2' is pending,
            // DCBS=1 with both columns NULL is not, and any other DCBS value never is.
            string sql = "SELECT COUNT(*) FROM M_BANKACCOUNTINFO WHERE (DCBS=0 OR (DCBS=1 AND (BDJG<>'' OR BGJG<>''))) AND PSNSN='" + EscapeSql(psnsn) + "'";
            if (Convert.ToInt32(db.GetOneValue(sql)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否是机关
        /// </summary>
        /// <param name="idcard">身份证号</param>
        /// <returns>true:是机关 false：不是机关</returns>
        public bool IsOrNotJd(string idcard)
        {
            // Resolves the person's unit SSN through GetSSNByIdCard, then checks whether that
            // unit's ORGCODE starts with one of four fixed prefixes.
            string djzh = GetSSNByIdCard(idcard);
            string sql = "SELECT COUNT(*) FROM   M_CORPORATION_COMMON WHERE SSN='" + EscapeSql(djzh) + "' AND (ORGCODE LIKE 'SYK%' OR ORGCODE LIKE 'ZCK%' OR ORGCODE LIKE 'XSK%' OR ORGCODE LIKE 'LHK%')";
            // Any matching unit row makes the result true.
            if (Convert.ToInt32(db.GetOneValue(sql)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据单位编号获取具有银行变更信息的单位人员
        /// </summary>
        /// <param name="corpSn"></param>
        /// <returns></returns>
        public DataSet GetUnSameInfoByCorpsn(string corpSn)
        {
            // Reads the back table filled by SaveBackBankInfo. A row is returned when BDJG or BGJG
            // holds something other than NULL, empty or '0', together with each code's name from
            // its lookup table.
            string strSql = @"SELECT M_BANKACCOUNTINFO_BACK.NAME,M_BANKACCOUNTINFO_BACK.IDCARD,M_BANKACCOUNTINFO_BACK.BDJG,M_BANKACCOUNTINFO_BACK.BGJG,
       D_YH_BDJG.NAME AS BDJGN,D_YH_BGJG.NAME AS BGJGN
FROM   M_BANKACCOUNTINFO_BACK  LEFT JOIN  D_YH_BDJG ON M_BANKACCOUNTINFO_BACK.BDJG=D_YH_BDJG.CODE
       LEFT JOIN D_YH_BGJG ON M_BANKACCOUNTINFO_BACK.BGJG=D_YH_BGJG.CODE
       INNER JOIN M_CORPORATION_COMMON ON M_BANKACCOUNTINFO_BACK.CORPSN=M_CORPORATION_COMMON.CORPSN
WHERE  M_CORPORATION_COMMON.CORPSN=" + SqlNumber(corpSn) + @" AND ((M_BANKACCOUNTINFO_BACK.BDJG<>'0' AND M_BANKACCOUNTINFO_BACK.BDJG IS NOT NULL AND M_BANKACCOUNTINFO_BACK.BDJG<>'') 
                OR (M_BANKACCOUNTINFO_BACK.BGJG<>'0' AND M_BANKACCOUNTINFO_BACK.BGJG IS NOT NULL AND M_BANKACCOUNTINFO_BACK.BGJG<>'')) ";
            // corpSn passes SqlNumber above, so a non-numeric unit number throws before the query
            // runs.
            return db.GetDataSet(strSql);
        }

        /// <summary>
        /// 根据单位编号获取单位登记注册号
        /// </summary>
        /// <param name="corpSn">单位编号</param>
        /// <returns>单位登记注册号</returns>
        public string GetDjzhByCorpsn(string corpSn)
        {

            // CORPSN is compared as a quoted string here rather than through SqlNumber; no match
            // yields an empty string.
            string sql = "SELECT SSN FROM M_CORPORATION_COMMON WHERE CORPSN='" + EscapeSql(corpSn) + "'";
            object obj = db.GetOneValue(sql);
            string ssn = "";
            if (obj != null)
            {
                ssn = obj.ToString();
            }
            return ssn;
        }

        /// <summary>
        ///  根据表名称及编号获取名称
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="code">编号</param>
        /// <returns>名称</returns>
        public string GetNameByCode(string tableName, string code)
        {
            // A table name cannot be escaped as a string literal, so QuoteIdentifier brackets it,
            // while the code goes inside a quoted literal. A missing code gives an empty string.
            string sql = "SELECT NAME FROM " + QuoteIdentifier(tableName) + " WHERE CODE='" + EscapeSql(code) + "'";

            object obj = db.GetOneValue(sql);
            string name = "";
            if (obj != null)
            {
                name = obj.ToString();
            }
            return name;
        }

        /// <summary>
        /// 设置变更信息
        /// </summary>
        /// <param name="idcard">身份证号</param>
        /// <param name="bdjg">变动结果</param>
        /// <param name="bgjg">变革结果</param>
        /// <param name="bgyy">变革原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool SetBdxx(string idcard, string bdjg, string bgjg, string bgyy)
        {
            bool flag = false;
            // Updates every bank row of each person whose ID card matches; the subquery may match
            // more than one person.
            string sql = "UPDATE  M_BANKACCOUNTINFO SET BDJG='" + EscapeSql(bdjg) + "',BGJG='" + EscapeSql(bgjg) + "',BGYY='" + EscapeSql(bgyy)
                      + "' WHERE PSNSN IN(SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD='" + EscapeSql(idcard) + "')";
            // Returns true when any row changed; an unknown ID card gives false.
            if (db.ExecuteUpdate(sql) > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 保存中信银行账户信息
        /// </summary>
        /// <param name="dsBankBackInfo">银行账户信息</param>
        /// <param name="operatorID">操作员ID</param>
        /// <returns>true：成功；false：失败</returns>
        public bool SaveBackBankInfo(DataSet dsBankBackInfo, string operatorID)
        {
            bool flag = false;
            StringBuilder strSql = new StringBuilder();
            // The using blocks dispose the transaction and the connection on every exit path; the
            // GRZHBG deletes and inserts run on trans.
            using (DbConnection conn = db.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        string operatorDate = Util.GetSysDate();
                        // The unit number comes from the first DWXX row's DJZH. An empty DWXX
                        // table throws here, inside the try, so the catch below rolls back and
                        // rethrows.
                        string corpSn = Convert.ToString(db.GetOneValue(string.Format("SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN ='{0}' ",
                            EscapeSql(dsBankBackInfo.Tables["DWXX"].Rows[0]["DJZH"].ToString()))));

                        // Each GRZHBG row replaces any stored row with the same YWXH. The delete
                        // and the insert share the transaction, so re-importing a file leaves one
                        // row per YWXH.
                        foreach (DataRow dr in dsBankBackInfo.Tables["GRZHBG"].Rows)
                        {
                            string ywxh = dr["YWXH"].ToString();
                            // 删除存在的个人银行账户信息
                            db.ExecuteNonQuery(trans, CommandType.Text, string.Format("DELETE FROM M_BANKACCOUNTINFO_BACK WHERE YWXH ='{0}'", EscapeSql(ywxh)), null);
                            // 插入新的个人银行账户信息
                            strSql.Append(@"INSERT INTO M_BANKACCOUNTINFO_BACK (CORPSN,YWXH,NAME,IDCARD,YWLX,ZJLX,ZSHM,FFDD,KHYH,KZLX,KHZH,YJFS,YJDZ,YZBM,YCZH,JDBM,BDJG,BGJG,BGYY,JBRQ,OPERATOR,OPDATE)
                                    VALUES (@CORPSN,@YWXH,@NAME,@IDCARD,@YWLX,@ZJLX,@ZSHM,@FFDD,@KHYH,@KZLX,@KHZH,@YJFS,@YJDZ,@YZBM,@YCZH,@JDBM,@BDJG,@BGJG,@BGYY,@JBRQ,@OPERATOR,@OPDATE)");

                            // strSql holds only this row's INSERT because it is emptied at the end
                            // of each iteration; a new command is built for each row.
                            DbCommand insertCmd = db.CreateCommand(CommandType.Text, strSql.ToString());
                            insertCmd.Connection = conn;
                            insertCmd.Transaction = trans;
                            db.AddParameter(insertCmd, "CORPSN");
                            db.AddParameter(insertCmd, "YWXH");
                            db.AddParameter(insertCmd, "NAME");
                            db.AddParameter(insertCmd, "IDCARD");
                            db.AddParameter(insertCmd, "YWLX");
                            db.AddParameter(insertCmd, "ZJLX");
                            db.AddParameter(insertCmd, "ZSHM");
                            db.AddParameter(insertCmd, "FFDD");
                            db.AddParameter(insertCmd, "KHYH");
                            db.AddParameter(insertCmd, "KZLX");
                            db.AddParameter(insertCmd, "KHZH");
                            db.AddParameter(insertCmd, "YJFS");
                            db.AddParameter(insertCmd, "YJDZ");
                            db.AddParameter(insertCmd, "YZBM");
                            db.AddParameter(insertCmd, "YCZH");
                            db.AddParameter(insertCmd, "JDBM");
                            db.AddParameter(insertCmd, "BDJG");
                            db.AddParameter(insertCmd, "BGJG");
                            db.AddParameter(insertCmd, "BGYY");
                            db.AddParameter(insertCmd, "JBRQ");
                            db.AddParameter(insertCmd, "OPERATOR");
                            db.AddParameter(insertCmd, "OPDATE");
                            // Source and target column names differ: XM feeds NAME and BZHM feeds
                            // IDCARD. OPERATOR and OPDATE come from the arguments and are the same
                            // for every row.
                            db.SetParameterValue(insertCmd, "CORPSN", corpSn);
                            db.SetParameterValue(insertCmd, "YWXH", dr["YWXH"]);
                            db.SetParameterValue(insertCmd, "NAME", dr["XM"]);
                            db.SetParameterValue(insertCmd, "IDCARD", dr["BZHM"]);
                            db.SetParameterValue(insertCmd, "YWLX", dr["YWLX"]);
                            db.SetParameterValue(insertCmd, "ZJLX", dr["ZJLX"]);
                            db.SetParameterValue(insertCmd, "ZSHM", dr["ZSHM"]);
                            db.SetParameterValue(insertCmd, "FFDD", dr["FFDD"]);
                            db.SetParameterValue(insertCmd, "KHYH", dr["KHYH"]);
                            db.SetParameterValue(insertCmd, "KZLX", dr["KZLX"]);
                            db.SetParameterValue(insertCmd, "KHZH", dr["KHZH"]);
                            db.SetParameterValue(insertCmd, "YJFS", dr["YJFS"]);
                            db.SetParameterValue(insertCmd, "YJDZ", dr["YJDZ"]);
                            db.SetParameterValue(insertCmd, "YZBM", dr["YZBM"]);
                            db.SetParameterValue(insertCmd, "YCZH", dr["YCZH"]);
                            db.SetParameterValue(insertCmd, "JDBM", dr["JDBM"]);
                            db.SetParameterValue(insertCmd, "BDJG", dr["BDJG"]);
                            db.SetParameterValue(insertCmd, "BGJG", dr["BGJG"]);
                            db.SetParameterValue(insertCmd, "BGYY", dr["BGYY"]);
                            db.SetParameterValue(insertCmd, "JBRQ", dr["JBRQ"]);
                            db.SetParameterValue(insertCmd, "OPERATOR", operatorID);
                            db.SetParameterValue(insertCmd, "OPDATE", operatorDate);
                            // Runs within trans, so a failure on any row also undoes the earlier
                            // rows of this call.
                            insertCmd.ExecuteNonQuery();
                            strSql.Remove(0, strSql.Length);
                        }
                        // Commits only after every row has succeeded; an empty GRZHBG table still
                        // commits and returns true.
                        trans.Commit();
                        flag = true;
                    }
                    catch (Exception er)
                    {
                        // Any failure rolls back all deletes and inserts, is logged through
                        // ExceptionManager and is rethrown, so the method never returns false.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(er);
                        throw er;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// 获取离退休/退职类型的人员
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="endTime">截至日期</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="cjState">采集状态</param>
        /// <param name="isClwt">是否处理未退</param>
        /// <returns>离退休/退职人员EDATASET</returns>
        public DataSet GetDataSetLtxPsn(string corpSN, string endTime, string startTime, string cjState, bool ISclwt)
        {
            // An empty unit number becomes the word null, which SqlNumber accepts. In SQL, CORPSN
            // = null matches no row, so the query then returns nothing.
            if (string.IsNullOrEmpty(corpSN))
            {
                corpSN = "null";
            }
            StringBuilder sql = new StringBuilder();

            // AGE is built as years.months text: the first four characters of BIRTH are read as
            // the birth year, and characters five and six as the birth month. If the current month
            // is later, current month 7 and birth month 3 give years.04. The same month gives
            // years.00. An earlier month borrows a year: current 2 and birth 5 give (years−1).09.
            // Months below 10 get a leading zero. CJSTATE is 已采集 when the person has an
            // M_BANKACCOUNTINFO row and 未采集 otherwise.
            sql.Append(@"SELECT M_PERSON_COMMON.IDCARD,M_PERSON_SIXIAN.BXH,M_PERSON_COMMON.NAME,M_PERSON_COMMON.SEX,
M_PERSON_COMMON.BIRTH,M_PERSON_COMMON.FEEPSNTYPE,M_PERSON_COMMON.PSNSTATUS,D_PSNSTATUS.NAME AS GESF,
D_FEEPSNTYPE.NAME AS FEETYPENAME,D_SEX.NAME as SEXNAME,M_CORPORATION_COMMON.SSN,M_CORPORATION_COMMON.NAME AS CORPNAME,
CASE WHEN DATEPART(MM,GETDATE())>CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6)) 
     THEN CONVERT(NVARCHAR(2),(DATEPART(YY,GETDATE())-CONVERT(INT,CONVERT(NVARCHAR(4), M_PERSON_COMMON.BIRTH))))
     +'.'+(CASE WHEN (DATEPART(MM,GETDATE())-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6)))<10 
     THEN  '0'+CONVERT(NVARCHAR(2),DATEPART(MM,GETDATE())-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6))) 
     ELSE CONVERT(NVARCHAR(2),DATEPART(MM,GETDATE())-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6))) END)
     WHEN DATEPART(MM,GETDATE())=CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6)) 
     THEN CONVERT(NVARCHAR(2),(DATEPART(YY,GETDATE())-CONVERT(INT,CONVERT(NVARCHAR(4), M_PERSON_COMMON.BIRTH))))
     +'.'+(CASE WHEN (DATEPART(MM,GETDATE())-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6)))<10 
     THEN  '0'+CONVERT(NVARCHAR(2),DATEPART(MM,GETDATE())-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6))) 
     ELSE CONVERT(NVARCHAR(2),DATEPART(MM,GETDATE())-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6))) END)
     ELSE CONVERT(NVARCHAR(2),(DATEPART(YY,GETDATE())-1-CONVERT(INT,CONVERT(NVARCHAR(4), M_PERSON_COMMON.BIRTH))))+'.'
     +(CASE WHEN (DATEPART(MM,GETDATE())+12-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6)))<10 
     THEN  '0'+CONVERT(NVARCHAR(2),DATEPART(MM,GETDATE())+12-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6))) 
     ELSE CONVERT(NVARCHAR(2),DATEPART(MM,GETDATE())+12-CONVERT(INT,SUBSTRING(CONVERT(NVARCHAR(6), M_PERSON_COMMON.BIRTH),5,6))) END)
     END  AS AGE ,M_PERSON_TS.JFNX,CASE WHEN M_PERSON_COMMON.PSNSN IN(SELECT PSNSN FROM M_BANKACCOUNTINFO) THEN '已采集' ELSE '未采集' END AS CJSTATE 
FROM M_PERSON_COMMON LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN
LEFT JOIN D_PSNSTATUS ON M_PERSON_COMMON.PSNSTATUS=D_PSNSTATUS.CODE
LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE
LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE
LEFT JOIN M_DEPARTMENT ON M_DEPARTMENT.ID=M_PERSON_COMMON.DEPT_ID
LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG=M_CORPORATION_COMMON.CORPSN
LEFT JOIN M_PERSON_TS ON M_PERSON_COMMON.IDCARD=M_PERSON_TS.BZHM
WHERE M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12','13') 
");
            // Keeps people whose retirement month lies strictly between startTime/100 and
            // endTime/100. BIRTH/100 is shifted by 6000, 5500 or 5000, which moves a
            // year-and-month number forward 60, 55 or 50 years. Sex '1' uses 60; sex '2' uses 55
            // when PSNSTATUS is '4' and 50 otherwise. Fee types '12' and '13' are excluded above.
            sql.AppendFormat(@" 
    AND M_CORPORATION_COMMON.CORPSN= {2} 
    AND ((SEX = '1' AND BIRTH/100 + 6000 >{0}/100 AND BIRTH/100 + 6000 <{1}/100)
	    OR (SEX = '2' AND (PSNSTATUS = '4' AND BIRTH/100 + 5500 >{0}/100 AND BIRTH/100 + 5500 <{1}/100) 
	    OR(SEX = '2' AND PSNSTATUS <> '4' AND BIRTH/100 + 5000 >{0}/100 AND BIRTH/100 + 5000 <{1}/100))) ",
                SqlNumber(startTime),
                SqlNumber(endTime),
                SqlNumber(corpSN));
            // cjState '1' keeps only people who already have an M_BANKACCOUNTINFO row, '2' keeps
            // only those without one, and '0' or any other value adds no filter.
            if (!ISclwt)
            {
                switch (cjState)
                {
                    case "0":
                        break;
                    case "1":
                        sql.Append(" AND M_PERSON_COMMON.PSNSN IN(SELECT PSNSN FROM M_BANKACCOUNTINFO)");
                        break;
                    case "2":
                        sql.Append(" AND M_PERSON_COMMON.PSNSN NOT IN(SELECT PSNSN FROM M_BANKACCOUNTINFO)");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (cjState)
                {
                    case "0":
                        break;
                    case "1":
                        sql.Append(" AND M_PERSON_COMMON.PSNSN IN(SELECT PSNSN FROM M_BANKACCOUNTINFO)");
                        break;
                    case "2":
                        sql.Append(" AND M_PERSON_COMMON.PSNSN NOT IN(SELECT PSNSN FROM M_BANKACCOUNTINFO)");
                        break;
                    default:
                        break;
                }
            }
            // Every condition above is already embedded in the SQL text.
            DataSet dset = db.GetDataSet(sql.ToString());
            return dset;
        }

        /// <summary>
        /// 导入电成数据库中数据
        /// </summary>
        /// <param name="dtdwxx">单位信息</param>
        /// <param name="dtgrxx">个人信息</param>
        /// <param name="dtjfxx">缴费信息</param>
        /// <param name="dtsnbj">涉农补缴</param>
        /// <returns></returns>
        public string ImportPcFeeInfo(DataTable dtdwxx, DataTable dtgrxx, DataTable dtjfxx, DataTable dtsnbj)
        {
            // Runs in a fixed order: units, persons, fees, back-payments, then an existence check.
            // Fee and back-payment saves look up PSNSN in M_PERSON_TS by ID card, so they find
            // only persons already stored. No transaction is opened here, so an exception, for
            // example from SqlNumber, stops the import partway and keeps the earlier rows.
            string sMsg = "";
            string djzh = ""; //单位登记号
            string dwdm = ""; //单位代码
            string dwmc = ""; //单位名称
            string gridgr = ""; //个人编号
            string idCard = ""; // 个人身份证
            string bxh = "";    //保险号
            string xmgr = "";   //姓名
            string grsfgr = ""; //个人身份
            string dybsgr = ""; //待遇标识
            string stnxgr = ""; //实缴年限
            string jfnxgr = ""; //缴费年限
            string djnxgr = ""; //待缴年限
            string nzgr = "";   //年增
            string zhhjgr = ""; //账户合计
            string zjrqgr = ""; //转i入日期
            string zsnxgr = ""; //转续年限
            string xbgr = "";   //性别
            string hkxzgr = ""; //户口性质
            string csrqgr = ""; //出生日期
            string mzgr = "";   //民族
            string gzrqgr = ""; //工作日期
            string jszwgr = ""; //技术职务
            string gjjsgr = ""; //工伤级数
            string grjfhjgr = "";//个人缴费合计
            string gridjf = ""; //个人编号
            string bzhmjf = ""; //个人标识号码
            string bxhjf = "";  //保险号
            string njfjsjf = "";//年缴纳计数
            string ysjf = "";   //月数
            string qrqjf = "";  //起日期
            string zrqjf = "";  //止日期
            string zhbzjf = ""; //账户标志
            string bzhmsn = ""; //标识号
            string bjyysn = ""; //补缴原因
            string bjnxsn = ""; //补缴年限
            string yjfjssn = "";//残疾等级
            string bjjesn = ""; //补缴金额
            // Each unit row is upserted by DJZH. sMsg is reassigned on every unit row, so only the
            // last unit's line remains before the person lines are appended.
            for (int i = 0; i < dtdwxx.Rows.Count; i++)
            {
                djzh = dtdwxx.Rows[i]["DJZH"].ToString();
                dwdm = dtdwxx.Rows[i]["DWDM"].ToString();
                dwmc = dtdwxx.Rows[i]["DWMC"].ToString();
                if (SaveDwxx(djzh, dwdm, dwmc))
                {
                    sMsg = "单位名称为" + dwmc + "的单位信息导入成功！\n";
                }
                else
                {
                    sMsg = "单位名称为" + dwmc + "的单位信息导入失败！ \n";
                }
            }
            // djzh is not reset here, so each person row is saved with the DJZH of the last unit
            // row.
            for (int i = 0; i < dtgrxx.Rows.Count; i++)
            {
                gridgr = dtgrxx.Rows[i]["GRID"].ToString();
                idCard = dtgrxx.Rows[i]["BZHM"].ToString();
                bxh = dtgrxx.Rows[i]["BXH"].ToString();
                xmgr = dtgrxx.Rows[i]["XM"].ToString();
                grsfgr = dtgrxx.Rows[i]["GRSF"].ToString();
                dybsgr = dtgrxx.Rows[i]["DYBS"].ToString();
                stnxgr = dtgrxx.Rows[i]["STNX"].ToString();
                jfnxgr = dtgrxx.Rows[i]["JFNX"].ToString();
                djnxgr = dtgrxx.Rows[i]["DJNX"].ToString();
                nzgr = dtgrxx.Rows[i]["NZ"].ToString();
                zhhjgr = dtgrxx.Rows[i]["ZHHJ"].ToString();
                zjrqgr = dtgrxx.Rows[i]["ZJRQ"].ToString();
                zsnxgr = dtgrxx.Rows[i]["ZSNX"].ToString();
                xbgr = dtgrxx.Rows[i]["XB"].ToString();
                hkxzgr = dtgrxx.Rows[i]["HKXZ"].ToString();
                csrqgr = dtgrxx.Rows[i]["CSRQ"].ToString();
                mzgr = dtgrxx.Rows[i]["MZ"].ToString();
                gzrqgr = dtgrxx.Rows[i]["GZRQ"].ToString();
                jszwgr = dtgrxx.Rows[i]["JSZW"].ToString();
                gjjsgr = dtgrxx.Rows[i]["GJJS"].ToString();
                grjfhjgr = dtgrxx.Rows[i]["GRJFHJ"].ToString();


                // The array order is a positional contract with SaveGrxx's index lists: index 0 is
                // djzh, index 2 the ID card, and STNX goes last at index 21 even though it is read
                // right after DYBS.
                string[] grxx = { djzh, gridgr, idCard, bxh, xmgr,
                    grsfgr, dybsgr, jfnxgr, djnxgr, nzgr,zhhjgr,
                    zjrqgr,zsnxgr, xbgr, hkxzgr, csrqgr,mzgr,
                    gzrqgr,jszwgr,gjjsgr,grjfhjgr,stnxgr};
                // Each outcome line is appended, so the returned text lists every person.
                if (SaveGrxx(grxx))
                {
                    sMsg += "身份证号为" + idCard + "的个人信息导入成功！\n";
                }
                else
                {
                    sMsg += "身份证号为" + idCard + "个人信息导入失败！\n";
                }
            }

            // Fee rows are linked to persons only through BZHM, inside SaveJfxx.
            for (int i = 0; i < dtjfxx.Rows.Count; i++)
            {
                gridjf = dtjfxx.Rows[i]["GRID"].ToString();
                bzhmjf = dtjfxx.Rows[i]["BZHM"].ToString();
                bxhjf = dtjfxx.Rows[i]["BXH"].ToString();
                njfjsjf = dtjfxx.Rows[i]["NJFJS"].ToString();
                ysjf = dtjfxx.Rows[i]["YS"].ToString();
                qrqjf = dtjfxx.Rows[i]["QRQ"].ToString();
                zrqjf = dtjfxx.Rows[i]["ZRQ"].ToString();
                zhbzjf = dtjfxx.Rows[i]["ZHBZ"].ToString();
                if (SaveJfxx(gridjf, bzhmjf, bxhjf, njfjsjf, ysjf, qrqjf, zrqjf, zhbzjf))
                {
                    sMsg += "身份证号为" + bzhmjf + "的缴费信息导入成功！\n";
                }
                else
                {
                    sMsg += "身份证号为" + bzhmjf + "的缴费信息导入失败！\n";
                }
            }

            // Back-payment rows are matched the same way, through BZHM inside SaveSnbj.
            for (int i = 0; i < dtsnbj.Rows.Count; i++)
            {
                bzhmsn = dtsnbj.Rows[i]["BZHM"].ToString();
                bjyysn = dtsnbj.Rows[i]["BJYY"].ToString();
                bjnxsn = dtsnbj.Rows[i]["BJNX"].ToString();
                yjfjssn = dtsnbj.Rows[i]["YJFJS"].ToString();
                bjjesn = dtsnbj.Rows[i]["BJJE"].ToString();
                if (SaveSnbj(bzhmsn, bjyysn, bjnxsn, yjfjssn, bjjesn))
                {
                    sMsg += "身份证号为" + bzhmsn + "的涉农补缴信息导入成功！\n";
                }
                else
                {
                    sMsg += "身份证号为" + bzhmsn + "的涉农补缴信息导入失败！\n";
                }
            }

            // A final pass reports each imported person whose ID card is absent from
            // M_PERSON_COMMON; rows already saved are kept.
            for (int i = 0; i < dtgrxx.Rows.Count; i++)
            {
                gridgr = dtgrxx.Rows[i]["GRID"].ToString();
                idCard = dtgrxx.Rows[i]["BZHM"].ToString();
                if (!IsHaveInfo(idCard))
                {
                    sMsg += "身份证号为" + idCard + "的个人信息在本地系统中不存在！\n";
                }
            }

            return sMsg;
        }

        /// <summary>
        /// 保存涉外单位导入信息
        /// </summary>
        /// <param name="djzh">登记注册号</param>
        /// <param name="dwdm">单位代码</param>
        /// <param name="dwmc">单位名称</param>
        /// <returns></returns>
        private bool SaveDwxx(string djzh, string dwdm, string dwmc)
        {
            // Upserts keyed on DJZH: with no existing row the unit is inserted, otherwise DWDM and
            // DWMC are overwritten.
            string strSql = " SELECT COUNT(*) FROM M_CORPORATION_TS WHERE DJZH='" + EscapeSql(djzh) + "'";
            string sql = "";
            if (Convert.ToInt32(db.GetOneValue(strSql)) <= 0)
            {
                sql = " INSERT INTO M_CORPORATION_TS(DJZH,DWDM,DWMC) VALUES('"
                    + EscapeSql(djzh) + "','"
                    + EscapeSql(dwdm) + "','"
                    + EscapeSql(dwmc) + "')"
                    ;
            }
            else
            {
                sql = " UPDATE M_CORPORATION_TS SET DWDM='" + EscapeSql(dwdm) + "',DWMC='" + EscapeSql(dwmc) + "' WHERE DJZH='"
                    + EscapeSql(djzh) + "'";
            }
            // Returns true when the insert or update touched a row.
            return db.ExecuteUpdate(sql) > 0;
        }

        /// <summary>
        /// 保存个人信息
        /// </summary>
        /// <param name="djzh">登记注册号</param>
        /// <param name="gridgr">个人编号</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="bxh">保险号</param>
        /// <param name="xmgr">姓名</param>
        /// <param name="grsfgr">个人身份</param>
        /// <param name="dybsgr">待遇标志</param>
        /// <param name="jfnxgr">缴费年限</param>
        /// <param name="djnxgr">待缴年限</param>
        /// <param name="nzgr">年增</param>
        /// <param name="zhhjgr">账户合计</param>
        /// <param name="zjrqgr">转i入日期</param>
        /// <param name="zsnxgr">转续年限</param>
        /// <param name="xbgr">性别</param>
        /// <param name="hkxzgr">户口性质</param>
        /// <param name="csrqgr">出生日期</param>
        /// <param name="mzgr">民族</param>
        /// <param name="gzrqgr">工作日期</param>
        /// <param name="jszwgr">技术职务</param>
        /// <param name="gjjsgr">工伤级数</param>
        /// <param name="grjfhjgr">个人缴费合计</param>
        /// <returns></returns>
        private bool SaveGrxx(params string[] paramlist)
        {
            // Escapes every entry in place. Then, for numeric positions, an empty value becomes
            // the bare word null, and the rest is checked with SqlNumber.
            for (int i = 0; i < paramlist.Length; i++)
            {
                paramlist[i] = EscapeSql(paramlist[i]);
                if (paramlist[i] == "")
                {
                    // Positions 7 to 12, 15, 17, 19, 20 and 21 turn empty into null; an empty JFNX
                    // at index 7 is written as an unquoted null.
                    if (i == 7 || i == 8 || i == 9 || i == 10 || i == 11 || i == 12 || i == 15 || i == 17 || i == 19 || i == 20 || i == 21)
                    {
                        paramlist[i] = "null";
                    }
                }
                // Every numeric position except 19 is validated: '12.5' passes unchanged, while
                // 'abc' throws ArgumentException, which ImportPcFeeInfo does not catch.
                if (i == 7 || i == 8 || i == 9 || i == 10 || i == 11 || i == 12 || i == 15 || i == 17 || i == 20 || i == 21)
                {
                    paramlist[i] = SqlNumber(paramlist[i]);
                }
            }
            // Existence is decided by the escaped ID card at index 2.
            string strSql = " SELECT COUNT(*) FROM M_PERSON_TS WHERE BZHM='" + paramlist[2] + "'";
            string sql = "";
            if (Convert.ToInt32(db.GetOneValue(strSql)) <= 0)
            {
                // Quoted and unquoted slots follow the numeric positions above, so changing a
                // column's type means changing both the index lists and its quoting here.
                sql = " INSERT INTO M_PERSON_TS(DJZH,GRID,BZHM,BXH,XM,GRSF,DYBS,JFNX,DJNX,NZ,ZHHJ,ZJRQ,ZSNX,XB,HKXZ,CSRQ,MZ,GZRQ,JSZW,GJJS,GRJFHJ,STNX) \r\n"
                         + "                           VALUES('"
                         + paramlist[0] + "','"
                         + paramlist[1] + "','"
                         + paramlist[2] + "','"
                         + paramlist[3] + "','"
                         + paramlist[4] + "','"
                         + paramlist[5] + "','"
                         + paramlist[6] + "',"
                         + paramlist[7] + ","
                         + paramlist[8] + ","
                         + paramlist[9] + ","
                         + paramlist[10] + ","
                         + paramlist[11] + ","
                         + paramlist[12] + ",'"
                         + paramlist[13] + "','"
                         + paramlist[14] + "',"
                         + paramlist[15] + ",'"
                         + paramlist[16] + "',"
                         + paramlist[17] + ",'"
                         + paramlist[18] + "','"
                         + paramlist[19] + "',"
                         + paramlist[20] + ","
                         + paramlist[21] + ")"

                         + "";
            }
            else
            {
                // The update leaves DJZH unchanged and matches on BZHM.
                sql = " UPDATE M_PERSON_TS SET GRID='" + paramlist[1] + "',BXH='" + paramlist[3] + "',XM='" + paramlist[4] + "',GRSF='" + paramlist[5]
                + "',DYBS='" + paramlist[6] + "',JFNX=" + paramlist[7] + ",DJNX=" + paramlist[8]
                + ",NZ=" + paramlist[9] + ",ZHHJ=" + paramlist[10] + ",ZJRQ=" + paramlist[11]
                + ",ZSNX=" + paramlist[12] + ",XB='" + paramlist[13] + "',HKXZ='" + paramlist[14]
                + "',CSRQ=" + paramlist[15] + ",MZ='" + paramlist[16] + "',GZRQ=" + paramlist[17]
                + ",JSZW='" + paramlist[18] + "',GJJS='" + paramlist[19] + "',GRJFHJ=" + paramlist[20]
                + ",STNX=" + paramlist[21] + " WHERE BZHM='" + paramlist[2] + "'";

            }
            sql.Replace("''", "null");
            // Returns true when a row was inserted or updated.
            return db.ExecuteUpdate(sql) > 0;
        }

        /// <summary>
        /// 保存缴费信息
        /// </summary>
        /// <param name="gridjf">个人编号</param>
        /// <param name="bzhmjf">身份证号</param>
        /// <param name="bxhjf">保险号</param>
        /// <param name="njfjs">年缴纳计数</param>
        /// <param name="ys">月数</param>
        /// <param name="qrq">起日期</param>
        /// <param name="zrq">止日期</param>
        /// <param name="zhbz">账户标志</param>
        /// <returns></returns>
        private bool SaveJfxx(string gridjf, string bzhmjf, string bxhjf, string njfjs, string ys, string qrq, string zrq, string zhbz)
        {
            // Empty NJFJS, QRQ and ZRQ become the bare word null so they are written unquoted; YS
            // and ZHBZ stay quoted strings.
            if (njfjs == "")
            {
                njfjs = "null";
            }
            if (qrq == "")
            {
                qrq = "null";
            }
            if (zrq == "")
            {
                zrq = "null";
            }
            string sql = "";
            string psnsn = "";
            // The fee row is linked through the PSNSN of the M_PERSON_TS row with this ID card, so
            // SaveGrxx must have stored the person first.
            string strSql = " SELECT PSNSN FROM M_PERSON_TS WHERE BZHM='" + EscapeSql(bzhmjf) + "'";
            object obj = db.GetOneValue(strSql);
            if (obj != null)
            {
                psnsn = obj.ToString();
                // Checked only once the person is found; a malformed number throws
                // ArgumentException.
                njfjs = SqlNumber(njfjs);
                qrq = SqlNumber(qrq);
                zrq = SqlNumber(zrq);

                // Fee rows are keyed on PSNSN plus the start date QRQ, so re-importing the same
                // period updates the row instead of adding one. With QRQ null, QRQ=null matches
                // nothing in SQL, and the row is inserted every time.
                strSql = " SELECT COUNT(*) FROM M_PERSON_TS_JFXX WHERE PSNSN='" + psnsn + "' AND  QRQ=" + qrq;
                if (Convert.ToInt32(db.GetOneValue(strSql)) <= 0)
                {
                    sql = " INSERT INTO M_PERSON_TS_JFXX(PSNSN,GRID,BZHM,BXH,NJFJS,YS,QRQ,ZRQ,ZHBZ) \r\n"
                             + "                           VALUES('"
                             + psnsn + "','"
                             + EscapeSql(gridjf) + "','"
                             + EscapeSql(bzhmjf) + "','"
                             + EscapeSql(bxhjf) + "',"
                             + njfjs + ",'"
                             + EscapeSql(ys) + "',"
                             + qrq + ","
                             + zrq + ",'"
                             + EscapeSql(zhbz) + "')"
                             + "";
                }
                else
                {

                    // The update rewrites every column except PSNSN and QRQ, which identify the
                    // row.
                    sql = " UPDATE M_PERSON_TS_JFXX SET BZHM='" + EscapeSql(bzhmjf) + "',GRID='" + EscapeSql(gridjf)
                        + "',BXH='" + EscapeSql(bxhjf) + "',NJFJS=" + njfjs
                        + ",YS='" + EscapeSql(ys) + "',ZRQ=" + zrq + ",ZHBZ='" + EscapeSql(zhbz)
                        + "'  WHERE PSNSN='"
                        + psnsn + "' AND QRQ=" + qrq;
                }
                sql.Replace("'null'", "null");
            }
            // Returns true when a row was inserted or updated.
            return db.ExecuteUpdate(sql) > 0;
        }

        /// <summary>
        /// 保存涉农补缴信息
        /// </summary>
        /// <param name="bzhmsn">身份证号</param>
        /// <param name="bjyy">补缴原因</param>
        /// <param name="bjnx">补缴年限</param>
        /// <param name="yjfjs">残疾等级</param>
        /// <param name="bjje">补缴金额</param>
        /// <returns></returns>
        private bool SaveSnbj(string bzhmsn, string bjyy, string bjnx, string yjfjs, string bjje)
        {
            // Empty BJNX, YJFJS and BJJE become bare null literals; BJYY stays a quoted string.
            if (bjnx == "")
            {
                bjnx = "null";
            }
            if (yjfjs == "")
            {
                yjfjs = "null";
            }
            if (bjje == "")
            {
                bjje = "null";
            }
            string sql = "";
            string psnsn = "";
            // As in SaveJfxx, the back-payment row is linked through the PSNSN of the M_PERSON_TS
            // row with this ID card.
            string strSql = " SELECT PSNSN FROM M_PERSON_TS WHERE BZHM='" + EscapeSql(bzhmsn) + "'";
            object obj = db.GetOneValue(strSql);
            if (obj != null)
            {
                psnsn = obj.ToString();
                bjnx = SqlNumber(bjnx);
                yjfjs = SqlNumber(yjfjs);
                bjje = SqlNumber(bjje);

                // Unlike fees, each person has one back-payment row: the key is PSNSN alone, so a
                // second source row for the same person overwrites the first.
                strSql = " SELECT COUNT(*) FROM M_PERSON_TS_SNBJ WHERE PSNSN='" + psnsn + "'";
                if (Convert.ToInt32(db.GetOneValue(strSql)) <= 0)
                {
                    sql = " INSERT INTO M_PERSON_TS_SNBJ(PSNSN,BZHM,BJYY,BJNX,YJFJS,BJJE) \r\n"
                          + "                           VALUES('"
                         + psnsn + "','"
                         + EscapeSql(bzhmsn) + "','"
                         + EscapeSql(bjyy) + "',"
                         + bjnx + ","
                         + yjfjs + ","
                         + bjje
                         + ")";
                }
                else
                {
                    sql = " UPDATE M_PERSON_TS_SNBJ SET BZHM='" + EscapeSql(bzhmsn) + "',BJYY='" + EscapeSql(bjyy) + "',BJNX=" + bjnx
                        + ",YJFJS=" + yjfjs + ",BJJE=" + bjje
                        + "  WHERE PSNSN='"
                        + psnsn + "'"
                        + "";
                }
                sql.Replace("'null'", "null");
            }
            // Returns true when a row was inserted or updated.
            return db.ExecuteUpdate(sql) > 0;
        }

        /// <summary>
        /// 判断是否有该个人信息
        /// </summary>
        /// <param name="bzhm">身份证号</param>
        /// <returns>true:有 false 无</returns>
        private bool IsHaveInfo(string bzhm)
        {
            bool flag = false;
            // Checks the main person table, not M_PERSON_TS, so a person saved by this import can
            // still be reported as absent.
            string strSql = " SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD='" + EscapeSql(bzhm) + "'";
            object obj = db.GetOneValue(strSql);
            if (obj != null)
            {
                flag = true;
            }
            return flag;
        }
        #region 从CSV文件向数据库导入外地单位数据方法
        /// <summary>
        /// 导入涉外退休补缴数据
        /// </summary>
        /// <param name="dtdwxx">单位信息</param>
        /// <param name="dtgrxx">个人信息</param>
        /// <param name="dtjfxx">缴费信息</param>
        /// <param name="dtsnbj">涉农补缴</param>
        /// <returns></returns>
        public string NewImportPcFeeInfo(DataTable dtdwxx, DataTable dtgrxx, DataTable dtjfxx, DataTable dtsnbj)
        {
            // Parameterized counterpart of ImportPcFeeInfo. Units, persons, fees and back-payments
            // are written on one connection in one ReadUncommitted transaction that is committed
            // at the end. An exception leaves the using blocks before the commit, so nothing from
            // this call is committed.
            StringBuilder msg = new StringBuilder();
            using (DbConnection conn = db.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                using (DbTransaction trans = db.BeginTransaction(conn, IsolationLevel.ReadUncommitted))
                {
                    StringBuilder sSQL = new StringBuilder();
                    StringBuilder sSQLupdate = new StringBuilder();
                    DbCommand command = db.CreateCommand(CommandType.Text, sSQL.ToString());
                    // sDJZH takes the first unit row's DJZH before anything is written. Every
                    // person row inserted or updated below stores it, even when dtdwxx holds
                    // several units, and an empty dtdwxx throws here.
                    sDJZH = dtdwxx.Rows[0]["DJZH"].ToString();
                    // Existing DJZH values are read once, up front. Contains compares the boxed
                    // cell values with Equals, so a string DJZH matches only a string cell.
                    ArrayList arrayList = new ArrayList();
                    DataTable existDwList = GetDwList();
                    foreach (DataRow dr in existDwList.Rows)
                    {
                        arrayList.Add(dr["DJZH"]);
                    }
                    //导入单位信息
                    if (dtdwxx.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtdwxx.Rows.Count; i++)
                        {
                            sSQL.Remove(0, sSQL.Length);
                            sSQLupdate.Remove(0, sSQLupdate.Length);
                            sSQL.Append("INSERT INTO M_CORPORATION_TS(DJZH,DWDM,DWMC)");
                            sSQL.Append(" VALUES (@DJZH,@DWDM,@DWMC)");
                            sSQLupdate.Append("UPDATE  M_CORPORATION_TS SET DWDM=@DWDM,DWMC=@DWMC WHERE DJZH=@DJZH ");
                            // A known DJZH takes the UPDATE text and a new one the INSERT text.
                            // Both commands carry the same three parameters, which InsertTSDwInfo
                            // fills and executes.
                            if (arrayList.Contains(dtdwxx.Rows[i]["DJZH"]))
                            {
                                command = db.CreateCommand(CommandType.Text, sSQLupdate.ToString());
                                command.Connection = conn;
                                command.Transaction = trans;
                                db.AddParameter(command, "DJZH");
                                db.AddParameter(command, "DWDM");
                                db.AddParameter(command, "DWMC");
                                InsertTSDwInfo(dtdwxx.Rows[i], conn, trans, sSQLupdate, command);
                                // The success line is added once the command has run without
                                // throwing.
                                msg.Append("单位名称为").Append(dtdwxx.Rows[i]["DWMC"].ToString()).Append("的单位信息导入成功！ \n");
                                sSQLupdate.Remove(0, sSQLupdate.Length);
                            }
                            else
                            {
                                command = db.CreateCommand(CommandType.Text, sSQL.ToString());
                                command.Connection = conn;
                                command.Transaction = trans;
                                db.AddParameter(command, "DJZH");
                                db.AddParameter(command, "DWDM");
                                db.AddParameter(command, "DWMC");
                                InsertTSDwInfo(dtdwxx.Rows[i], conn, trans, sSQL, command);
                                msg.Append("单位名称为").Append(dtdwxx.Rows[i]["DWMC"].ToString()).Append("的单位信息导入成功！ \n");
                                sSQL.Remove(0, sSQL.Length);
                            }
                        }
                    }
                    // Existing BZHM values in M_PERSON_TS decide update or insert for each person,
                    // as with units above.
                    ArrayList arrayListPerson = new ArrayList();
                    DataTable existPersonList = GetPsnIDCardList();
                    foreach (DataRow dr in existPersonList.Rows)
                    {
                        arrayListPerson.Add(dr["BZHM"]);
                    }
                    // psnsnTemp carries the current person's PSNSN into the fee and back-payment
                    // inserts; both branches set it before those inserts run.
                    int psnsnTemp = 0;
                    //导入个人信息
                    if (dtgrxx != null && dtgrxx.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtgrxx.Rows.Count; i++)
                        {
                            // For a known person, old fee and back-payment rows are first deleted
                            // by BZHM, so the rows inserted below replace them instead of piling
                            // up.
                            if (arrayListPerson.Contains(dtgrxx.Rows[i]["BZHM"]))
                            {
                                //根据主标识删除以前的个人缴费信息
                                string strDel = "DELETE FROM M_PERSON_TS_JFXX WHERE BZHM='" + EscapeSql(dtgrxx.Rows[i]["BZHM"].ToString()) + "'";
                                // Runs on trans, so the delete is undone if a later step throws.
                                db.ExecuteNonQuery(trans, CommandType.Text, strDel);
                                //根据主标识删除以前的个人涉农补缴  
                                string strDelBj = "DELETE FROM M_PERSON_TS_SNBJ WHERE BZHM='" + EscapeSql(dtgrxx.Rows[i]["BZHM"].ToString()) + "'";
                                db.ExecuteNonQuery(trans, CommandType.Text, strDelBj);
                                sSQLupdate.Remove(0, sSQLupdate.Length);
                                // The update also rewrites DJZH to sDJZH, which moves the person
                                // under this file's first unit.
                                sSQLupdate.Append("UPDATE M_PERSON_TS SET DJZH=@DJZH,GRID=@GRID,BXH=@BXH,XM=@XM,GRSF=@GRSF,DYBS=@DYBS,JFNX=@JFNX,DJNX=@DJNX,NZ=@NZ,ZHHJ=@ZHHJ,ZJRQ=@ZJRQ,ZSNX=@ZSNX,XB=@XB,HKXZ=@HKXZ,CSRQ=@CSRQ,MZ=@MZ,GZRQ=@GZRQ,JSZW=@JSZW,GJJS=@GJJS,GRJFHJ=@GRJFHJ,STNX=@STNX WHERE ");
                                sSQLupdate.Append(" BZHM=@BZHM ;");
                                command = db.CreateCommand(CommandType.Text, sSQLupdate.ToString());
                                command.Connection = conn;
                                command.Transaction = trans;
                                db.AddParameter(command, "DJZH");
                                db.AddParameter(command, "GRID");
                                db.AddParameter(command, "BZHM");
                                db.AddParameter(command, "BXH");
                                db.AddParameter(command, "XM");
                                db.AddParameter(command, "GRSF");
                                db.AddParameter(command, "DYBS");
                                db.AddParameter(command, "JFNX");
                                db.AddParameter(command, "DJNX");
                                db.AddParameter(command, "NZ");
                                db.AddParameter(command, "ZHHJ");
                                db.AddParameter(command, "ZJRQ");
                                db.AddParameter(command, "ZSNX");
                                db.AddParameter(command, "XB");
                                db.AddParameter(command, "HKXZ");
                                db.AddParameter(command, "CSRQ");
                                db.AddParameter(command, "MZ");
                                db.AddParameter(command, "GZRQ");
                                db.AddParameter(command, "JSZW");
                                db.AddParameter(command, "GJJS");
                                db.AddParameter(command, "GRJFHJ");
                                db.AddParameter(command, "STNX");
                                // Fills all 22 parameters from the row and sDJZH, then executes
                                // the update.
                                InsertTSPersonInfo(dtgrxx.Rows[i], command);
                                msg.Append("身份证号为").Append(dtgrxx.Rows[i]["BZHM"].ToString()).Append("的个人信息导入成功！ \n");
                                //查询出个人信息生成的人员编号
                                command.Parameters.Clear();
                                command.CommandText = "SELECT PSNSN FROM M_PERSON_TS WHERE BZHM=@BZHM ;";
                                db.AddParameter(command, "BZHM");
                                db.SetParameterValue(command, "BZHM", dtgrxx.Rows[i]["BZHM"]);
                                // Convert.ToInt32 requires a numeric PSNSN, which then keys the
                                // child rows.
                                psnsnTemp = Convert.ToInt32(command.ExecuteScalar());
                            }
                            else
                            {
                                sSQL.Remove(0, sSQL.Length);
                                sSQL.Append("INSERT INTO M_PERSON_TS(DJZH,GRID,BZHM,BXH,XM,GRSF,DYBS,JFNX,DJNX,NZ,ZHHJ,ZJRQ,ZSNX,XB,HKXZ,CSRQ,MZ,GZRQ,JSZW,GJJS,GRJFHJ,STNX)");
                                sSQL.Append(" VALUES (@DJZH,@GRID,@BZHM,@BXH,@XM,@GRSF,@DYBS,@JFNX,@DJNX,@NZ,");
                                sSQL.Append("@ZHHJ,@ZJRQ,@ZSNX,@XB,@HKXZ,@CSRQ,@MZ,@GZRQ,@JSZW,@GJJS,@GRJFHJ,@STNX); ");
                                command = db.CreateCommand(CommandType.Text, sSQL.ToString());
                                command.Connection = conn;
                                command.Transaction = trans;
                                db.AddParameter(command, "DJZH");
                                db.AddParameter(command, "GRID");
                                db.AddParameter(command, "BZHM");
                                db.AddParameter(command, "BXH");
                                db.AddParameter(command, "XM");
                                db.AddParameter(command, "GRSF");
                                db.AddParameter(command, "DYBS");
                                db.AddParameter(command, "JFNX");
                                db.AddParameter(command, "DJNX");
                                db.AddParameter(command, "NZ");
                                db.AddParameter(command, "ZHHJ");
                                db.AddParameter(command, "ZJRQ");
                                db.AddParameter(command, "ZSNX");
                                db.AddParameter(command, "XB");
                                db.AddParameter(command, "HKXZ");
                                db.AddParameter(command, "CSRQ");
                                db.AddParameter(command, "MZ");
                                db.AddParameter(command, "GZRQ");
                                db.AddParameter(command, "JSZW");
                                db.AddParameter(command, "GJJS");
                                db.AddParameter(command, "GRJFHJ");
                                db.AddParameter(command, "STNX");
                                // Same parameter filling as the update branch, executed as an
                                // INSERT.
                                InsertTSPersonInfo(dtgrxx.Rows[i], command);
                                msg.Append("身份证号为").Append(dtgrxx.Rows[i]["BZHM"].ToString()).Append("的个人信息导入成功！ \n");
                                //查询出个人信息生成的人员编号
                                command.Parameters.Clear();
                                // @@IDENTITY returns the last identity value generated on this
                                // connection, so it must run right after the INSERT; that value is
                                // used as the new person's PSNSN.
                                command.CommandText = "SELECT @@IDENTITY;";
                                psnsnTemp = Convert.ToInt32(command.ExecuteScalar());
                            }
                            //导入缴费信息
                            DataRow[] scrcjfInfo = null;
                            // DataTable.Select filters by BZHM in expression syntax, where a
                            // doubled single quote is also the escape, so EscapeSql works here as
                            // well.
                            scrcjfInfo = dtjfxx.Select("BZHM = '"
                                + EscapeSql(dtgrxx.Rows[i]["BZHM"].ToString())
                                + "'");
                            if (scrcjfInfo != null)
                            {
                                // Each matching fee row is inserted under psnsnTemp. Parameters
                                // are cleared and re-added on every pass because command still
                                // holds the previous statement's set.
                                for (int j = 0; j < scrcjfInfo.Length; j++)
                                {
                                    sSQL.Remove(0, sSQL.Length);
                                    sSQL.Append("INSERT INTO M_PERSON_TS_JFXX(PSNSN,GRID,BZHM,BXH,NJFJS,YS,QRQ,ZRQ,ZHBZ) ");
                                    sSQL.Append(" VALUES (@PSNSN,@GRID,@BZHM,@BXH,@NJFJS,@YS,@QRQ,@ZRQ,@ZHBZ)");
                                    command.Parameters.Clear();
                                    command.CommandText = sSQL.ToString();
                                    db.AddParameter(command, "PSNSN");
                                    db.AddParameter(command, "GRID");
                                    db.AddParameter(command, "BZHM");
                                    db.AddParameter(command, "BXH");
                                    db.AddParameter(command, "NJFJS");
                                    db.AddParameter(command, "YS");
                                    db.AddParameter(command, "QRQ");
                                    db.AddParameter(command, "ZRQ");
                                    db.AddParameter(command, "ZHBZ");
                                    // InsertTSJfxx fills the nine parameters and executes the
                                    // insert.
                                    InsertTSJfxx(psnsnTemp.ToString(), scrcjfInfo[j], command);
                                    msg.Append("身份证号为").Append(dtgrxx.Rows[i]["BZHM"].ToString()).Append("的缴费信息导入成功！ \n");
                                }
                            }
                            DataRow[] scrcsnbjInfo = null;
                            //导入涉农补缴
                            scrcsnbjInfo = dtsnbj.Select("BZHM = '"
                                + EscapeSql(dtgrxx.Rows[i]["BZHM"].ToString())
                                + "'");
                            if (scrcsnbjInfo != null)
                            {
                                for (int j = 0; j < scrcsnbjInfo.Length; j++)
                                {
                                    sSQL.Remove(0, sSQL.Length);
                                    sSQL.Append("INSERT INTO M_PERSON_TS_SNBJ(PSNSN,BZHM,BJYY,BJNX,YJFJS,BJJE) ");
                                    sSQL.Append(" VALUES (@PSNSN,@BZHM,@BJYY,@BJNX,@YJFJS,@BJJE)");
                                    command.Parameters.Clear();
                                    command.CommandText = sSQL.ToString();
                                    db.AddParameter(command, "PSNSN");
                                    db.AddParameter(command, "BZHM");
                                    db.AddParameter(command, "BJYY");
                                    db.AddParameter(command, "BJNX");
                                    db.AddParameter(command, "YJFJS");
                                    db.AddParameter(command, "BJJE");
                                    // InsertTSSnbj fills the six parameters and executes the
                                    // insert.
                                    InsertTSSnbj(psnsnTemp.ToString(), scrcsnbjInfo[j], command);
                                    msg.Append("身份证号为").Append(dtgrxx.Rows[i]["BZHM"].ToString()).Append("的涉农补缴信息导入成功！ \n");
                                }
                            }
                            sSQL.Remove(0, sSQL.Length);
                            // Uses db.GetOneValue rather than the command bound to trans, and only
                            // adds a message; a person missing from M_PERSON_COMMON does not stop
                            // the import.
                            if (!IsHaveInfo(dtgrxx.Rows[i]["BZHM"].ToString()))
                            {
                                msg.Append("身份证号为").Append(dtgrxx.Rows[i]["BZHM"].ToString()).Append("的个人信息在本地系统中不存在！\n");
                            }
                        }
                    }
                    // A single commit covers every unit, person, fee and back-payment row written
                    // above.
                    db.CommitTransaction(trans);
                }
            }
            return msg.ToString();
        }
        /// <summary>
        /// 向M_PERSON_TS_SNBJ表插入涉农补缴记录
        /// </summary>
        /// <param name="psn">人员编号</param>
        /// <param name="drsnbj">涉农补缴信息的数据行</param>
        /// <param name="commandRecord">执行插入的数据库命令</param>
        private void InsertTSSnbj(string psn, DataRow drsnbj, DbCommand commandRecord)
        {

            // Expects commandRecord to already hold the six parameters the caller added. Empty
            // BJNX, YJFJS or BJJE are passed as null rather than an empty string, while BJYY is
            // always passed as text.
            db.SetParameterValue(commandRecord, "PSNSN", psn);
            db.SetParameterValue(commandRecord, "BZHM", drsnbj["BZHM"].ToString());
            db.SetParameterValue(commandRecord, "BJYY", drsnbj["BJYY"].ToString());
            if (string.IsNullOrEmpty(drsnbj["BJNX"].ToString()))
            {
                db.SetParameterValue(commandRecord, "BJNX", null);

            }
            else
            {
                db.SetParameterValue(commandRecord, "BJNX", drsnbj["BJNX"].ToString());
            }
            if (string.IsNullOrEmpty(drsnbj["YJFJS"].ToString()))
            {
                db.SetParameterValue(commandRecord, "YJFJS", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "YJFJS", drsnbj["YJFJS"].ToString());
            }
            if (string.IsNullOrEmpty(drsnbj["BJJE"].ToString()))
            {
                db.SetParameterValue(commandRecord, "BJJE", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "BJJE", drsnbj["BJJE"].ToString());
            }
            //执行插入命令
            commandRecord.ExecuteNonQuery();
        }
        /// <summary>
        /// 向M_PERSON_TS_JFXX表插入缴费记录
        /// </summary>
        /// <param name="psn">人员编号</param>
        /// <param name="drjfxx">缴费信息的数据行</param>
        /// <param name="commandRecord">执行插入的数据库命令</param>
        private void InsertTSJfxx(string psn, DataRow drjfxx, DbCommand commandRecord)
        {

            // Unlike InsertTSSnbj, every value is passed as text, so empty NJFJS, QRQ or ZRQ are
            // sent as empty strings rather than null.
            db.SetParameterValue(commandRecord, "PSNSN", psn);
            db.SetParameterValue(commandRecord, "GRID", drjfxx["GRID"].ToString());
            db.SetParameterValue(commandRecord, "BZHM", drjfxx["BZHM"].ToString());
            db.SetParameterValue(commandRecord, "BXH", drjfxx["BXH"].ToString());
            db.SetParameterValue(commandRecord, "NJFJS", drjfxx["NJFJS"].ToString());
            db.SetParameterValue(commandRecord, "YS", drjfxx["YS"].ToString());
            db.SetParameterValue(commandRecord, "QRQ", drjfxx["QRQ"].ToString());
            db.SetParameterValue(commandRecord, "ZRQ", drjfxx["ZRQ"].ToString());
            db.SetParameterValue(commandRecord, "ZHBZ", drjfxx["ZHBZ"].ToString());
            //执行插入命令
            commandRecord.ExecuteNonQuery();
        }
        /// <summary>
        ///获取本地数据库中离退休单位信息列表
        /// </summary>
        /// <returns>存在的离退休单位信息</returns>
        private DataTable GetDwList()
        {
            // Returns only DJZH, which NewImportPcFeeInfo loads into a list for membership tests.
            string strSql = "SELECT DJZH FROM M_CORPORATION_TS";
            DataSet dsDw = db.GetDataSet(strSql);
            // The query yields one result table, taken from index 0.
            return dsDw.Tables[0];
        }
        /// <summary>
        /// 向M_PERSON_TS表插入个人信息记录
        /// </summary>
        /// <param name="drgrxx">个人信息的数据行</param>
        /// <param name="commandRecord">执行插入的数据库命令</param>
        private void InsertTSPersonInfo(DataRow drgrxx, DbCommand commandRecord)
        {
            // DJZH comes from sDJZH, not from the row, so NewImportPcFeeInfo must set that field
            // first.
            db.SetParameterValue(commandRecord, "DJZH", sDJZH);
            db.SetParameterValue(commandRecord, "GRID", drgrxx["GRID"].ToString());
            db.SetParameterValue(commandRecord, "BZHM", drgrxx["BZHM"].ToString());
            db.SetParameterValue(commandRecord, "BXH", drgrxx["BXH"].ToString());
            db.SetParameterValue(commandRecord, "XM", drgrxx["XM"].ToString());
            db.SetParameterValue(commandRecord, "GRSF", drgrxx["GRSF"].ToString());
            db.SetParameterValue(commandRecord, "DYBS", drgrxx["DYBS"].ToString());
            db.SetParameterValue(commandRecord, "JFNX", drgrxx["JFNX"].ToString());
            db.SetParameterValue(commandRecord, "DJNX", drgrxx["DJNX"].ToString());
            // NZ, ZHHJ, ZJRQ, ZSNX, CSRQ, GZRQ, GRJFHJ and STNX are sent as null when empty; JFNX,
            // DJNX and the text columns are always sent as strings.
            if (string.IsNullOrEmpty(drgrxx["NZ"].ToString()))
            {
                db.SetParameterValue(commandRecord, "NZ", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "NZ", drgrxx["NZ"].ToString());
            }
            if (string.IsNullOrEmpty(drgrxx["ZHHJ"].ToString()))
            {
                db.SetParameterValue(commandRecord, "ZHHJ", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "ZHHJ", drgrxx["ZHHJ"].ToString());
            }
            if (string.IsNullOrEmpty(drgrxx["ZJRQ"].ToString()))
            {
                db.SetParameterValue(commandRecord, "ZJRQ", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "ZJRQ", drgrxx["ZJRQ"].ToString());
            }
            if (string.IsNullOrEmpty(drgrxx["ZSNX"].ToString()))
            {
                db.SetParameterValue(commandRecord, "ZSNX", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "ZSNX", drgrxx["ZSNX"].ToString());
            }
            db.SetParameterValue(commandRecord, "XB", drgrxx["XB"].ToString());
            db.SetParameterValue(commandRecord, "HKXZ", drgrxx["HKXZ"].ToString());
            if (string.IsNullOrEmpty(drgrxx["CSRQ"].ToString()))
            {
                db.SetParameterValue(commandRecord, "CSRQ", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "CSRQ", drgrxx["CSRQ"].ToString());
            }
            db.SetParameterValue(commandRecord, "MZ", drgrxx["MZ"].ToString());
            if (string.IsNullOrEmpty(drgrxx["GZRQ"].ToString()))
            {
                db.SetParameterValue(commandRecord, "GZRQ", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "GZRQ", drgrxx["GZRQ"].ToString());
            }
            db.SetParameterValue(commandRecord, "JSZW", drgrxx["JSZW"].ToString());
            db.SetParameterValue(commandRecord, "GJJS", drgrxx["GJJS"].ToString());
            if (string.IsNullOrEmpty(drgrxx["GRJFHJ"].ToString()))
            {
                db.SetParameterValue(commandRecord, "GRJFHJ", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "GRJFHJ", drgrxx["GRJFHJ"].ToString());
            }
            if (string.IsNullOrEmpty(drgrxx["STNX"].ToString()))
            {
                db.SetParameterValue(commandRecord, "STNX", null);
            }
            else
            {
                db.SetParameterValue(commandRecord, "STNX", drgrxx["STNX"].ToString());
            }
            //执行插入命令
            commandRecord.ExecuteNonQuery();

        }
        /// <summary>
        /// 向M_CORPORATION_TS表插入单位记录
        /// </summary>
        /// <param name="drdwxx">单位信息的数据行</param>
        /// <param name="conn">数据库连接</param>
        /// <param name="trans">数据库事务</param>
        /// <param name="sSQL">插入命令字符串</param>
        /// <param name="commandRecord">执行插入的数据库命令</param>
        private void InsertTSDwInfo(DataRow drdwxx, DbConnection conn, DbTransaction trans, StringBuilder sSQL, DbCommand commandRecord)
        {

            // Only commandRecord is used, and it must already carry the DJZH, DWDM and DWMC
            // parameters. The same helper serves the INSERT and the UPDATE text because both name
            // these three parameters.
            db.SetParameterValue(commandRecord, "DJZH", drdwxx["DJZH"].ToString());
            db.SetParameterValue(commandRecord, "DWDM", drdwxx["DWDM"].ToString());
            db.SetParameterValue(commandRecord, "DWMC", drdwxx["DWMC"].ToString());

            commandRecord.ExecuteNonQuery();
        }
        /// <summary>
        /// 获取本地数据库中离退休人员身份证号列表
        /// </summary>
        /// <returns>存在的离退休人员身份证号</returns>
        private DataTable GetPsnIDCardList()
        {
            // Returns only BZHM, which NewImportPcFeeInfo loads into a list to choose update or
            // insert.
            string strSql = "SELECT BZHM FROM M_PERSON_TS";
            DataSet dsDw = db.GetDataSet(strSql);
            return dsDw.Tables[0];
        }
        #endregion

        #endregion

        #region 征集(正反馈转社会化发放银行数据)相关方法

        /// <summary>
        /// 导入正反馈转社会化发放信息
        /// </summary>
        /// <param name="dsImportInfo">导入数据</param>
        /// <param name="personInfoTableName">人员表名称</param>
        /// <param name="operatorId">操作员ID</param>
        /// <param name="flag">类型标识</param>
        /// <param name="strLog">导入日志</param>
        /// <returns>true:成功；false：失败</returns>
        public bool ImportZfBackPersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, string flag, out string strLog)
        {
            // blnResult becomes true once any person row is inserted or updated, so a file whose
            // people are all unknown returns false even though the transaction commits.
            bool blnResult = false;
            StringBuilder sbLog = new StringBuilder(); // 日志信息
            strLog = string.Empty;
            string corpSn = string.Empty;
            string djzh = string.Empty;
            string bbrq = string.Empty;
            // The unit number and the report date come from the first DWXX row only; with no DWXX
            // rows both stay empty.
            if (dsImportInfo.Tables["DWXX"].Rows.Count > 0)
            {
                djzh = dsImportInfo.Tables["DWXX"].Rows[0]["DJZH"].ToString();
                // Dots are removed from BBRQ, so a value such as 12.34 is stored as 1234 and
                // compared in that form.
                bbrq = dsImportInfo.Tables["DWXX"].Rows[0]["BBRQ"].ToString().Replace(".", "");
            }

            string opDate = Util.GetSysDate(); // 操作日期
            using (DbConnection conn = db.CreateConnection())
            {
                // The connection is opened unconditionally and conn.BeginTransaction is used
                // directly, so every command below is attached to conn and trans by hand.
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        /* 根据单位登记号查询单位编号 */
                        string sqlCorpSn = string.Format("SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN = '{0}';", EscapeSql(djzh));
                        // This lookup runs on the transaction. An unknown DJZH makes the method
                        // return false before any row is written.
                        object objCorpsn = db.ExecuteScalar(trans,
                            CommandType.Text,
                            sqlCorpSn);
                        if (objCorpsn != null)
                        {
                            corpSn = objCorpsn.ToString();
                        }
                        else
                        {
                            sbLog.AppendFormat("单位在本地系统不存在！").AppendLine();
                            return blnResult;
                        }

                        /* 根据身份证号核查*/
                        string querySql = @"SELECT PSNSN FROM M_PERSON_COMMON INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID
  WHERE CORP_BELONG = @CORPSN AND IDCARD = @IDCARD;";
                        // Each command is created and prepared once and then re-executed per row
                        // with new parameter values. The person lookup is limited to the unit
                        // through CORP_BELONG.
                        DbCommand queryCMD = db.CreateCommand(CommandType.Text, querySql);
                        queryCMD.Connection = conn;
                        queryCMD.Transaction = trans;
                        db.AddParameter(queryCMD, "IDCARD", DbType.String);
                        db.AddParameter(queryCMD, "CORPSN", DbType.String);
                        queryCMD.Prepare();

                        /* 插入SQL */
                        string insertPeoBackInfoSql = @"
INSERT INTO M_PERSON_ZF
           (CORPSN
           ,PSNSN
           ,BBRQ
           ,BZHM
           ,XM
           ,ZJLX
           ,ZSHM
           ,FFDD
           ,KHYH
           ,KZLX
           ,KHZH
           ,YJFS
           ,YCZH
           ,RZBZ
           ,FY
           ,FLAG
           ,YJDZ
           ,YZBM
           ,ZFJE           
           ,OPDATE
           ,OPERATOR)
     VALUES
           (@CORPSN,
           @PSNSN,
           @BBRQ, 
           @BZHM, 
           @XM, 
           @ZJLX, 
           @ZSHM, 
           @FFDD, 
           @KHYH,
           @KZLX, 
           @KHZH,
           @YJFS, 
           @YCZH, 
           @RZBZ, 
           @FY, 
           @FLAG,
           @YJDZ,
           @YZBM, 
           @ZFJE, 
           @OPDATE,
           @OPERATOR);";
                        // Has 21 parameters; ZFJE is the only Decimal one and the rest are String.
                        DbCommand insertPeoBackInfoCMD = db.CreateCommand(CommandType.Text, insertPeoBackInfoSql);
                        insertPeoBackInfoCMD.Connection = conn;
                        insertPeoBackInfoCMD.Transaction = trans;
                        db.AddParameter(insertPeoBackInfoCMD, "PSNSN", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "CORPSN", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "BBRQ", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "BZHM", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "XM", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "ZJLX", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "ZSHM", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "FFDD", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "KHYH", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "KZLX", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "KHZH", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "YJFS", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "YCZH", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "RZBZ", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "FY", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "FLAG", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "YJDZ", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "YZBM", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "ZFJE", DbType.Decimal);
                        db.AddParameter(insertPeoBackInfoCMD, "OPDATE", DbType.String);
                        db.AddParameter(insertPeoBackInfoCMD, "OPERATOR", DbType.String);
                        insertPeoBackInfoCMD.Prepare();

                        // An M_PERSON_ZF row is identified by PSNSN, CORPSN, BBRQ, FY and FLAG;
                        // the count on this key chooses insert or update.
                        string queryPeoBackInfoSql = @"
SELECT COUNT(*) AS PSNCOUNT FROM M_PERSON_ZF 
WHERE PSNSN = @PSNSN
    AND CORPSN = @CORPSN
	AND BBRQ = @BBRQ
	AND FY = @FY
    AND FLAG = @FLAG;";
                        DbCommand queryPeoBackInfoCMD = db.CreateCommand(CommandType.Text, queryPeoBackInfoSql);
                        queryPeoBackInfoCMD.Connection = conn;
                        queryPeoBackInfoCMD.Transaction = trans;
                        db.AddParameter(queryPeoBackInfoCMD, "PSNSN", DbType.String);
                        db.AddParameter(queryPeoBackInfoCMD, "CORPSN", DbType.String);
                        db.AddParameter(queryPeoBackInfoCMD, "BBRQ", DbType.String);
                        db.AddParameter(queryPeoBackInfoCMD, "FY", DbType.String);
                        db.AddParameter(queryPeoBackInfoCMD, "FLAG", DbType.String);

                        /* 更新SQL */
                        string updatePeoBackInfoSql = @"
                    UPDATE M_PERSON_ZF
                       SET BZHM = @BZHM, 
                          XM = @XM, 
                          ZJLX = @ZJLX, 
                          ZSHM = @ZSHM, 
                          FFDD = @FFDD, 
                          KHYH = @KHYH, 
                          KZLX = @KZLX, 
                          KHZH = @KHZH, 
                          YJFS = @YJFS, 
                          YCZH = @YCZH, 
                          RZBZ = @RZBZ, 
                          YJDZ = @YJDZ,
                          YZBM = @YZBM,
                          ZFJE = @ZFJE,
                          OPDATE = @OPDATE,
                          OPERATOR = @OPERATOR
                     WHERE PSNSN = @PSNSN
                        AND CORPSN = @CORPSN
                    	AND BBRQ = @BBRQ
                        AND FLAG = @FLAG
                    	AND FY = @FY;";
                        // The key columns appear only in WHERE, so an update changes the payment
                        // details but never PSNSN, CORPSN, BBRQ, FY or FLAG.
                        DbCommand updatePeoBackInfoCMD = db.CreateCommand(CommandType.Text, updatePeoBackInfoSql);
                        updatePeoBackInfoCMD.Connection = conn;
                        updatePeoBackInfoCMD.Transaction = trans;
                        db.AddParameter(updatePeoBackInfoCMD, "PSNSN", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "CORPSN", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "BBRQ", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "BZHM", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "XM", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "ZJLX", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "ZSHM", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "FFDD", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "KHYH", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "KZLX", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "KHZH", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "YJFS", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "YCZH", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "RZBZ", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "FY", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "FLAG", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "YJDZ", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "YZBM", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "ZFJE", DbType.Decimal);
                        db.AddParameter(updatePeoBackInfoCMD, "OPDATE", DbType.String);
                        db.AddParameter(updatePeoBackInfoCMD, "OPERATOR", DbType.String);
                        updatePeoBackInfoCMD.Prepare();
                        object objPsnsn = null;
                        object objCount;

                        // Rows come from the table named by personInfoTableName. BZHM is trimmed
                        // for the lookup but stored untrimmed.
                        foreach (DataRow drPersonInfo in dsImportInfo.Tables[personInfoTableName].Rows)
                        {
                            // 根据身份证号+单位编号查询PSNSN
                            db.SetParameterValue(queryCMD, "IDCARD", drPersonInfo["BZHM"].ToString().Trim());
                            db.SetParameterValue(queryCMD, "CORPSN", corpSn);

                            // A null scalar means the ID card has no person under this unit; such
                            // a row is logged and skipped.
                            objPsnsn = queryCMD.ExecuteScalar();
                            if (objPsnsn != null)
                            {
                                // 判断记录是否已经存在
                                db.SetParameterValue(queryPeoBackInfoCMD, "PSNSN", objPsnsn.ToString());
                                db.SetParameterValue(queryPeoBackInfoCMD, "CORPSN", corpSn);
                                db.SetParameterValue(queryPeoBackInfoCMD, "BBRQ", bbrq.Replace(".", ""));
                                // FY comes from the row and FLAG from the argument, so the same
                                // person and report date can hold one row for each FY and FLAG
                                // pair.
                                db.SetParameterValue(queryPeoBackInfoCMD, "FY", drPersonInfo["FY"]);
                                db.SetParameterValue(queryPeoBackInfoCMD, "FLAG", flag);
                                objCount = queryPeoBackInfoCMD.ExecuteScalar();
                                // A count of 0 means no row has this key yet, so the prepared
                                // INSERT runs; otherwise the prepared UPDATE rewrites the existing
                                // row.
                                if (Convert.ToInt32(objCount) == 0)
                                {
                                    db.SetParameterValue(insertPeoBackInfoCMD, "PSNSN", objPsnsn.ToString());
                                    db.SetParameterValue(insertPeoBackInfoCMD, "CORPSN", corpSn);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "BBRQ", bbrq);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "BZHM", drPersonInfo["BZHM"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "XM", drPersonInfo["XM"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "ZJLX", drPersonInfo["ZJLX"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "ZSHM", drPersonInfo["ZSHM"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "FFDD", drPersonInfo["FFDD"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "KHYH", drPersonInfo["KHYH"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "KZLX", drPersonInfo["KZLX"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "KHZH", drPersonInfo["KHZH"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "YJFS", drPersonInfo["YJFS"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "YCZH", drPersonInfo["YCZH"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "RZBZ", drPersonInfo["RZBZ"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "FY", drPersonInfo["FY"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "YJDZ", drPersonInfo["YJDZ"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "YZBM", drPersonInfo["YZBM"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "FLAG", flag);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "ZFJE", drPersonInfo["ZFJE"]);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "OPDATE", opDate);
                                    db.SetParameterValue(insertPeoBackInfoCMD, "OPERATOR", operatorId);
                                    insertPeoBackInfoCMD.ExecuteNonQuery();

                                    // The log line is written only after the insert has executed
                                    // without throwing.
                                    sbLog.AppendFormat("导入身份证号：{0}，姓名：{1}的数据成功！", drPersonInfo["BZHM"], drPersonInfo["XM"]).AppendLine();
                                    blnResult = true;
                                }
                                else
                                {
                                    db.SetParameterValue(updatePeoBackInfoCMD, "PSNSN", objPsnsn.ToString());
                                    db.SetParameterValue(updatePeoBackInfoCMD, "CORPSN", corpSn);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "BBRQ", bbrq);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "BZHM", drPersonInfo["BZHM"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "XM", drPersonInfo["XM"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "ZJLX", drPersonInfo["ZJLX"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "ZSHM", drPersonInfo["ZSHM"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "FFDD", drPersonInfo["FFDD"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "KHYH", drPersonInfo["KHYH"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "KZLX", drPersonInfo["KZLX"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "KHZH", drPersonInfo["KHZH"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "YJFS", drPersonInfo["YJFS"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "YCZH", drPersonInfo["YCZH"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "RZBZ", drPersonInfo["RZBZ"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "FY", drPersonInfo["FY"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "FLAG", flag);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "YJDZ", drPersonInfo["YJDZ"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "YZBM", drPersonInfo["YZBM"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "ZFJE", drPersonInfo["ZFJE"]);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "OPDATE", opDate);
                                    db.SetParameterValue(updatePeoBackInfoCMD, "OPERATOR", operatorId);
                                    updatePeoBackInfoCMD.ExecuteNonQuery();
                                    sbLog.AppendFormat("更新身份证号：{0}，姓名：{1}的数据成功！", drPersonInfo["BZHM"], drPersonInfo["XM"]).AppendLine();
                                    blnResult = true;
                                }
                            }
                            else
                            {
                                // Unknown people are logged and skipped without affecting
                                // blnResult.
                                sbLog.AppendFormat("身份证号：{0}，姓名：{1}的人员在本地系统中不存在！", drPersonInfo["BZHM"], drPersonInfo["XM"]).AppendLine();
                                continue;
                            }
                        }

                        strLog = sbLog.ToString();
                        // strLog is filled from the collected lines just before the commit.
                        trans.Commit();
                    }
                    catch (Exception er)
                    {
                        // Any failure rolls back every insert and update, is logged through
                        // ExceptionManager and is rethrown.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(er);
                        throw er;
                    }
                }
            }

            return blnResult;
        }

        /// <summary>
        /// 根据条件查询正反馈信息数据集
        /// </summary>
        /// <param name="corpsn">单位编号</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="flag">类型标识</param>
        /// <returns>正反馈转发放银行数据集</returns>
        public DataSet GetZfBackInfoBy(string corpsn, string idCard, string name, string flag)
        {
            StringBuilder strSql = new StringBuilder();
            // flag '1' joins D_CANNOTPEEREASON for the RZBZ name; any other value, null included,
            // joins D_LOSSPEEREASON. The table name is one of two fixed literals, never caller
            // text. FFDD, YJFS and FY come back as lookup names rather than codes.
            strSql.AppendFormat(@"
SELECT M_PERSON_ZF.PSNSN,
	M_PERSON_ZF.BZHM,
	M_PERSON_ZF.XM,
    M_PERSON_ZF.ZJLX,
	D_TC_ZJLX.NAME AS ZJLX_NAME,
	M_PERSON_ZF.ZSHM,
	D_SBDYFFTYPE.NAME AS FFDD,
	M_PERSON_ZF.KZLX,
    D_YH_CARDTYPE.NAME AS KZLX_NAME,
	M_PERSON_ZF.KHZH,
    M_PERSON_ZF.KHYH,
	D_YOUJITYPE.NAME AS YJFS,
	M_PERSON_ZF.YCZH,
	M_PERSON_ZF.RZBZ,
	M_PERSON_ZF.FLAG,
	{0}.NAME AS RZBZNAME,
	D_LOSSPEEREASONFY.NAME AS FY,
    M_PERSON_ZF.BBRQ,
    M_PERSON_ZF.ZFJE,
    M_PERSON_ZF.YJDZ,
    M_PERSON_ZF.YZBM,
    M_PERSON_ZF.ZFJE
FROM M_PERSON_ZF 
	LEFT JOIN D_TC_ZJLX ON D_TC_ZJLX.CODE = M_PERSON_ZF.ZJLX
	LEFT JOIN D_SBDYFFTYPE ON D_SBDYFFTYPE.CODE = M_PERSON_ZF.FFDD
	LEFT JOIN D_YOUJITYPE ON D_YOUJITYPE.CODE = M_PERSON_ZF.YJFS
	LEFT JOIN {0} ON {0}.CODE = M_PERSON_ZF.RZBZ
	LEFT JOIN D_LOSSPEEREASONFY ON D_LOSSPEEREASONFY.CODE = M_PERSON_ZF.FY
    LEFT JOIN D_YH_CARDTYPE ON D_YH_CARDTYPE.CODE = M_PERSON_ZF.KZLX
WHERE 1=1 
",
            flag == "1" ? "D_CANNOTPEEREASON" : "D_LOSSPEEREASON"
            );
            // Each filter is skipped when null or empty; with none given, every M_PERSON_ZF row is
            // returned.
            if (!string.IsNullOrEmpty(corpsn))
            {
                strSql.AppendFormat(" AND CORPSN='{0}'", EscapeSql(corpsn)).AppendLine();
            }

            if (!string.IsNullOrEmpty(flag))
            {
                strSql.AppendFormat(" AND M_PERSON_ZF.FLAG='{0}'", EscapeSql(flag)).AppendLine();
            }

            if (!string.IsNullOrEmpty(idCard))
            {
                // Exact matches only: the ID card and name must equal the stored values, with
                // quotes escaped.
                strSql.AppendFormat(" AND M_PERSON_ZF.BZHM='{0}'", EscapeSql(idCard));
            }

            if (!string.IsNullOrEmpty(name))
            {
                strSql.AppendFormat(" AND M_PERSON_ZF.XM='{0}'", EscapeSql(name));
            }

            // Runs the SQL with whichever optional filters were added.
            DataSet ds = db.GetDataSet(strSql.ToString());
            return ds;
        }

        /// <summary>
        /// 判断是否即存在标识为1的核心单位(供筛选单位列表调用)
        /// </summary>
        /// <param name="djzh">社会保险登记证号</param>
        /// <returns>true：含有于标识1的核心单位；false：不含有</returns>
        private bool IsHaveCoreForZF(string djzh)
        {
            // Returns true when M_CORPORATION_ZF has at least one row with this DJZH; a null
            // scalar counts as none.
            int iCount = 0;
            string strSql = "SELECT COUNT(*) FROM M_CORPORATION_ZF WHERE DJZH='" + EscapeSql(djzh) + "'";
            object temp = db.GetOneValue(strSql);
            if (temp != null)
            {
                // int.Parse throws if the scalar's string form is not an integer.
                iCount = int.Parse(temp.ToString());
                if (iCount > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: a'b becomes
            // a''b. Null stays null, and string concatenation treats it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 校验作为数值常量写入SQL的值（空值和null原样返回）
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>原始值</returns>
        private static string SqlNumber(string value)
        {
            // Accepts null, empty, the bare word null, or a plain decimal with optional
            // surrounding spaces, sign and decimal point under the invariant culture. ' -12.5 '
            // passes and is returned unchanged, spaces included, while '1,000' and '1e3' throw.
            decimal number;
            if (string.IsNullOrEmpty(value) || value == "null"
                || decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            // Throwing here stops the caller before its SQL text runs.
            throw new ArgumentException("数值格式不正确：" + value);
        }

        /// <summary>
        /// 将表名作为SQL标识符加上分隔符
        /// </summary>
        /// <param name="name">表名称</param>
        /// <returns>带分隔符的表名称</returns>
        private static string QuoteIdentifier(string name)
        {
            // Doubles any closing bracket and wraps the name: a]b becomes [a]]b]. A null name
            // throws NullReferenceException.
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
