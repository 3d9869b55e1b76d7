/*
 * Builds the SQL that lists a unit's person changes for export, stamps exported unit and person
 * records with one export date and batch number, and imports unit data into the unit, medical,
 * station, department and insurance-type tables. CreateSQLExportData runs one query to find each
 * person's newest matching change record, then returns a second query limited to those records.
 * FormatIntegerLiteral rewrites every numeric text that is spliced into SQL. UpdateExportBatchInfo
 * runs its updates in a single transaction. ImportCorporations first collects statements from the
 * make…Sentence builders and then hands them all to db.ExecuteUpdate at once. All members share
 * the class's db field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.Data.Common;
using System.Globalization;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class CorpService : MarshalByRefObject,
                                  Zalvovik.PelmeRia.DataCollection.IService.ICorpService
    {
        /// <summary>
        /// 拼接得到导出人员的sql语句
        /// </summary>
        /// <param name="iMode">导出模式：0增员，1减员，2变更(统筹转社统)，3变更(市内转外)，4变更(市外转内)，5补充数据</param>
        /// <param name="strSSType">险种类型</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="isFirstExport">是否第一次导出</param>
        /// <param name="beginTime">导出开始时间</param>
        /// <param name="endTime">导出结束时间</param>
        /// <returns>sql语句</returns>
        private string CreateSQLExportData(int iMode, string strSSType, string corpSN, bool isFirstExport, string beginTime, string endTime, string appInfo)
        {
            // Works in two phases. A query is executed here to collect PSNCHGSN values. Its
            // results are then written as literals into a second query, which is returned
            // unexecuted. A mode without a second query still runs the first one.
            StringBuilder stb = new StringBuilder();
            // A non-integer unit number throws here, before any SQL runs. For example, " 0100"
            // becomes "100".
            corpSN = FormatIntegerLiteral(corpSN);

            // Phase one finds the newest change record for each person of this unit whose CHGTYPE
            // is '1' or '2' and whose PSNSSTYPE contains the insurance code.
            stb.Append("SELECT MAX(PSNCHGSN) AS PSNCHGSN FROM M_PSNCHGRECORD ");
            stb.Append("WHERE NEWCORPSN = ").Append(corpSN).Append(" ");
            stb.Append("AND CHGTYPE IN('1','2') ");   //增减员的记录
           

            // SS21,申报险种医疗险,SS10,申报险种养老,SS30,申报险种失业,SS40,申报险种工伤,SS50,申报险种生育
            stb.Append("AND PSNSSTYPE LIKE '%").Append(strSSType.Replace("'", "''")).Append("%'");
            // EXP_STATUS 0 selects records that have not been exported yet. EXP_STATUS 1 selects
            // records that UpdateExportBatchInfo has already stamped.
            if (isFirstExport)
            {
                stb.Append(" AND EXP_STATUS = 0 ");
            }
            else
            {
                stb.Append(" AND EXP_STATUS = 1 ");
            }
            // Both bounds are inclusive and compared as integers. The time texts must therefore be
            // integer strings or the parse throws. An empty or null bound drops that side of the
            // range.
            if (!string.IsNullOrEmpty(beginTime))
            {
                stb.Append(" AND EXP_DATE >= ").Append(FormatIntegerLiteral(beginTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                stb.Append(" AND EXP_DATE <= ").Append(FormatIntegerLiteral(endTime));
            }

            // With MAX(PSNCHGSN), grouping by person keeps one record per person. If a person has
            // matching records 12 and 18, only 18 reaches phase two.
            stb.Append(" GROUP BY PSNSN ");

            //截取人员最新编号
            DataSet res = db.GetDataSet(stb.ToString());
            // The same builder is reused for the second statement, so it must be emptied first.
            stb.Remove(0, stb.Length);

            // SELECTED is always 1, so every returned row starts out selected.
            // UpdateExportBatchInfo later acts only on rows whose SELECTED is "1".
            stb.Append("SELECT 1 AS SELECTED, M_PSNCHGRECORD.PSNCHGSN, M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, ");
            stb.Append("D_FEEPSNTYPE.NAME AS FEEPSNTYPE,  M_CORPORATION_COMMON.SSN, M_PERSON_COMMON.OUT_POSTPAY,");
            stb.Append("M_CORPORATION_COMMON.NAME AS CORP_NAME,M_CORPORATION_COMMON.ADDRESS,M_CORPORATION_COMMON.ZIP, ");

            // The insurance code decides which columns are read from detail rows and which are
            // filled with constant text. The named-code branches emit the same aliases in the same
            // order.
            if (strSSType.Equals("21"))
            {
                // appInfo is read only on this path, so a null appInfo fails only when the code is
                // "21". ToUpper makes the match ignore letter case.
                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    stb.Append("'基本医疗(含生育)保险' AS PSNSSTYPES,");
                }
                else
                {
                    stb.Append("'基本医疗保险' AS PSNSSTYPES,");
                }
                // The join below yields one row per detail field. MAX over a CASE that is non-null
                // only for the wanted FIELDNAME turns that field's value into a column of the
                // grouped record.
                stb.Append("'21' AS PSNSSTYPESCODE,MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON'THEN NEWVALUE END) AS PSNFEEREASONMEDICALCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONMEDICAL, ");
                // IS_CONTINUOUS is aggregated, so it needs no GROUP BY entry. It appears only in
                // mode 1.
                if (iMode == 1)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='IS_CONTINUOUS'THEN NEWVALUE END) AS IS_CONTINUOUS, ");
                }
                if (iMode == 2)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWVALUE END) AS TRANSCORP, ");
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWDISPLAYVALUE END) AS TRANSCORPNAME, ");
                }                
                // Empty constants keep these columns present so that the result has the same shape
                // as the other insurance codes.
                stb.Append("'' AS PSNFEEDATE, ");
                stb.Append("'' AS PSNFEEREASONSIXIANCODE, ");
                stb.Append("'' AS PSNFEEREASONSIXIAN ");
            }
            else if (strSSType.Equals("10"))
            {
                stb.Append("'基本养老保险' AS PSNSSTYPES,'10' AS PSNSSTYPESCODE,");
                stb.Append("'' AS PSNFEEREASONMEDICALCODE, ");
                stb.Append("'' AS PSNFEEREASONMEDICAL, ");
                if (iMode == 1)
                {
                    stb.Append("'' AS IS_CONTINUOUS, ");
                }
                if (iMode == 2)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWVALUE END) AS TRANSCORP, ");
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWDISPLAYVALUE END) AS TRANSCORPNAME, ");
                }
                stb.Append("'' AS PSNFEEDATE, ");
                // For the non-medical codes, the change reason comes from the CHGREASON_SIXIAN
                // field instead of CHGREASON.
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWVALUE END) AS PSNFEEREASONSIXIANCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONSIXIAN ");
            }
            else if (strSSType.Equals("30"))
            {
                stb.Append("'失业保险' AS PSNSSTYPES,'30' AS PSNSSTYPESCODE,");
                stb.Append("'' AS PSNFEEREASONMEDICALCODE, ");
                stb.Append("'' AS PSNFEEREASONMEDICAL, ");
                if (iMode == 1)
                {
                    stb.Append("'' AS IS_CONTINUOUS, ");
                }
                if (iMode == 2)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWVALUE END) AS TRANSCORP, ");
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWDISPLAYVALUE END) AS TRANSCORPNAME, ");
                }
                stb.Append("'' AS PSNFEEDATE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWVALUE END) AS PSNFEEREASONSIXIANCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONSIXIAN ");
            }
            else if (strSSType.Equals("40"))
            {
                stb.Append("'工伤保险' AS PSNSSTYPES,'40' AS PSNSSTYPESCODE,");
                stb.Append("'' AS PSNFEEREASONMEDICALCODE, ");
                stb.Append("'' AS PSNFEEREASONMEDICAL, ");
                if (iMode == 1)
                {
                    stb.Append("'' AS IS_CONTINUOUS, ");
                }
                if (iMode == 2)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWVALUE END) AS TRANSCORP, ");
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWDISPLAYVALUE END) AS TRANSCORPNAME, ");
                }
                stb.Append("'' AS PSNFEEDATE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWVALUE END) AS PSNFEEREASONSIXIANCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONSIXIAN ");
            }
            else if (strSSType.Equals("50"))
            {
                stb.Append("'生育保险' AS PSNSSTYPES,'50' AS PSNSSTYPESCODE,");
                stb.Append("'' AS PSNFEEREASONMEDICALCODE, ");
                stb.Append("'' AS PSNFEEREASONMEDICAL, ");
                if (iMode == 1)
                {
                    stb.Append("'' AS IS_CONTINUOUS, ");
                }
                if (iMode == 2)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWVALUE END) AS TRANSCORP, ");
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='TRANSCORP'THEN NEWDISPLAYVALUE END) AS TRANSCORPNAME, ");
                }
                stb.Append("'' AS PSNFEEDATE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWVALUE END) AS PSNFEEREASONSIXIANCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONSIXIAN ");
            }
            else
            {
                // For an unrecognised code, the label and code columns stay empty and both reason
                // families are read.
                stb.Append("'' AS PSNSSTYPES,'' AS PSNSSTYPESCODE,");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON'THEN NEWVALUE END) AS PSNFEEREASONMEDICALCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONMEDICAL, ");
                if (iMode == 1)
                {
                    stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='IS_CONTINUOUS'THEN NEWVALUE END) AS IS_CONTINUOUS, ");
                }
                stb.Append("'' AS PSNFEEDATE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWVALUE END) AS PSNFEEREASONSIXIANCODE, ");
                stb.Append("MAX (CASE WHEN M_PSNCHGDETAIL.FIELDNAME='CHGREASON_SIXIAN'THEN NEWDISPLAYVALUE END) AS PSNFEEREASONSIXIAN ");
            }
            // The inner joins drop change records that have no detail rows or no person row. The
            // left joins keep records whose fee type has no match.
            stb.Append("FROM (((M_PSNCHGRECORD INNER JOIN M_PSNCHGDETAIL ON M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN) ");
            stb.Append("INNER JOIN M_PERSON_COMMON ON M_PSNCHGRECORD.PSNSN = M_PERSON_COMMON.PSNSN) ");
            stb.Append("LEFT JOIN M_CORPORATION_COMMON ON M_PSNCHGRECORD.NEWCORPSN = M_CORPORATION_COMMON.CORPSN) ");
            stb.Append("LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE ");

            //iMode 0增员，1减员，2变更，其余模式不生成语句
            if (iMode == 0 || iMode == 1)
            {
                // Modes 0 and 1 read the same CHGTYPE. They are told apart only by the reason
                // values filtered below.
                stb.Append("WHERE M_PSNCHGRECORD.CHGTYPE = '1' ");
            }
            else if (iMode == 2)
            {
                stb.Append("WHERE M_PSNCHGRECORD.CHGTYPE = '2' ");
            }
            else
            {
                // Modes 3, 4, 5 and any other value return null after phase one has already been
                // queried, so callers must handle null.
                return null;
            }
            stb.Append("AND ( M_CORPORATION_COMMON.CORPSN = ").Append(corpSN).Append(" OR M_CORPORATION_COMMON.SUPERIORCORP_CORPSN = ").Append(corpSN).Append(" )");

            if (iMode == 0) // 所有增员记录
            {
                if (strSSType.Equals("21"))
                {
                    // For code "21", mode 0 keeps only records whose CHGREASON detail is '12'.
                    stb.Append("AND (M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'CHGREASON' AND NEWVALUE = '12') ");
                }
                else
                {
                    // For the other codes, mode 0 keeps records whose CHGREASON_SIXIAN is '110' or
                    // '111'.
                    stb.Append("AND (M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'CHGREASON_SIXIAN' AND (NEWVALUE = '110' OR NEWVALUE = '111' )) ");
                }

            }
            else if (iMode == 1) // 所有减员记录
            {
                if (strSSType.Equals("21"))
                {
                    // Mode 1 keeps both CHGREASON rows (reason other than '12') and IS_CONTINUOUS
                    // rows, so the pivot can fill both columns.
                    stb.Append("AND ((M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'CHGREASON' AND NEWVALUE <> '12') ");
                    stb.Append("OR (M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'IS_CONTINUOUS')) ");
                }
                else
                {
                    // The values excluded here include both mode 0 values, '110' and '111'.
                    stb.Append("AND (M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'CHGREASON_SIXIAN' AND (NEWVALUE NOT IN('110','111','156','169'))) ");
                }

            }
            else if (iMode == 2) // 社统转移
            {
                if (strSSType.Equals("21"))
                {
                    // For the other codes, mode 2 keeps the reason rows plus TRANSCORP rows, so
                    // TRANSCORP and TRANSCORPNAME can be filled.
                    stb.Append("AND (M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'CHGREASON') ");
                }
                else
                {
                    stb.Append("AND ((M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'CHGREASON_SIXIAN' AND (NEWVALUE NOT IN(021,022,023,026,068,069,073,081,082,083))) ");
                    stb.Append("OR (M_PSNCHGDETAIL.TABLENAME = 'TEMP' AND M_PSNCHGDETAIL.FIELDNAME = 'TRANSCORP')) ");
                }
            }
            // The -1 seed keeps the IN list valid when phase one found nothing. The comma after it
            // is then removed, leaving "IN (-1)".
            stb.Append("AND M_PSNCHGRECORD.PSNCHGSN IN (-1,");

            for (int i = 0; i < res.Tables[0].Rows.Count; i++)
            {
                // Each phase-one value is parsed again, so only integer text enters the list.
                stb.Append(FormatIntegerLiteral(res.Tables[0].Rows[i]["PSNCHGSN"].ToString())).Append(",");
            }
            // Drops the last comma. For phase-one rows 15 and 20, the builder holds "IN
            // (-1,15,20," and becomes "IN (-1,15,20)".
            stb.Remove(stb.Length - 1, 1).Append(")");

            // Every non-aggregated column is grouped, so all detail rows of one change record
            // collapse into one output row.
            stb.Append(" GROUP BY M_PSNCHGRECORD.PSNCHGSN, M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME,D_FEEPSNTYPE.NAME, ");
            stb.Append(" M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME,M_CORPORATION_COMMON.ADDRESS, M_CORPORATION_COMMON.ZIP,M_PERSON_COMMON.OUT_POSTPAY ");

            return stb.ToString();
        }

        /// <summary>
        /// 将整数文本规范化为sql数值常量
        /// </summary>
        private static string FormatIntegerLiteral(string value)
        {
            // NumberStyles.Integer allows surrounding whitespace and a leading sign. For example,
            // " -007 " returns "-7". Null, non-digit text or a value beyond the long range throws
            // instead of producing SQL text.
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 更新导报相关表批次号
        /// </summary>
        /// <param name="dsSelectedByUser">报盘信息</param>
        /// <param name="_isCorp">"0"、"2"时同时更新人员变更记录，"2"只处理市外补充参保人员</param>
        /// <returns>错误信息，成功时为空</returns>
        public string UpdateExportBatchInfo(DataSet dsSelectedByUser, string _isCorp)
        {
            // Stays empty on success. Otherwise it holds the exception message.
            string ret = string.Empty;

            // sql语句
            string strSql = string.Empty;
            // 导盘日期
            string strNowDate = string.Empty;
            // 批次号
            string strExpBatchNo = string.Empty;

            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();
                // Every update below shares this transaction, so unit and person stamping succeed
                // or fail together.
                DbTransaction transaction = connection.BeginTransaction();
                try
                {

                    // Only the first eight characters of the system date are kept. This date and
                    // the batch number are the same for every row stamped in this call.
                    strNowDate = Util.GetSysDate().Substring(0, 8);
                    // 导出批次号
                    strExpBatchNo = Util.GetSerialNo("EXP_BATCH_NO");

                    // 单位导盘
                    // SELECTED为0的将不更新Exp_Status
                    for (int i = 0; i < dsSelectedByUser.Tables["M_CORPORATION"].Rows.Count; i++)
                    {
                        // Rows not marked "1" are left untouched, so they can be exported again
                        // later.
                        if (dsSelectedByUser.Tables["M_CORPORATION"].Rows[i]["SELECTED"].ToString().Equals("1"))
                        {
                            // Read from the user's DataSet and parsed before being put into the
                            // four UPDATE statements.
                            string _corpSN = FormatIntegerLiteral(dsSelectedByUser.Tables["M_CORPORATION"].Rows[i]["CORPSN"].ToString());
                            // 单位基本信息表
                            // 1加该条件的原因是,在做转人工修改的时候,此方式会错误修改原有状态,导致没人能修改回来.
                            // 2去掉该条件的时候,新加进来的就不能导出了
                            strSql = string.Format("UPDATE M_CORPORATION_COMMON SET EXP_STATUS = 1, EXP_DATE = {0}, EXP_BATCH_NO = {1} WHERE CORPSN = {2} AND EXP_STATUS = 0", strNowDate, strExpBatchNo, _corpSN);
                            db.ExecuteNonQuery(transaction, CommandType.Text, strSql, null);
                            // 单位四险及医疗信息表
                            strSql = string.Format("UPDATE M_CORPORATION_SIXIAN SET EXP_STATUS = 1, EXP_DATE = {0}, EXP_BATCH_NO = {1} WHERE CORPSN = {2} AND EXP_STATUS = 0", strNowDate, strExpBatchNo, _corpSN);
                            // The same unit number, date and batch number are applied to the
                            // insurance and medical tables.
                            db.ExecuteNonQuery(transaction, CommandType.Text, strSql, null);
                            strSql = string.Format("UPDATE M_CORPORATION_MEDICAL SET EXP_STATUS = 1, EXP_DATE = {0}, EXP_BATCH_NO = {1} WHERE CORPSN = {2} AND EXP_STATUS = 0", strNowDate, strExpBatchNo, _corpSN);
                            db.ExecuteNonQuery(transaction, CommandType.Text, strSql, null);
                            // 单位变更申请信息表
                            //状态：1有效，0无效
                            //变更类型:1开户，2变更，3封存
                            //变更原因：1录入，2审核
                            strSql = string.Format(@"UPDATE M_CORPCHGRECORD SET EXP_STATUS = 1, EXP_DATE = {0}, EXP_BATCH_NO = {1} 
                                                        WHERE CORPSN = {2} AND EXP_STATUS = 0 AND CORPCHGTYPE = '1' AND CHGREASON = '1'", strNowDate, strExpBatchNo, _corpSN);
                            db.ExecuteNonQuery(transaction, CommandType.Text, strSql, null);

                        }
                    }

                    // 个人导盘,导减员是因为如果存在前次导盘成功的减员记录的话，需要根据险种的变化情况来判断是否需要修改，已修改的是否需要重复导报
                    if (_isCorp == "0" || _isCorp == "2")
                    {
                        // Stamps the chosen record and any earlier unexported record of the same
                        // person that is covered by a later record up to the chosen one. Covered
                        // means that every D_SSTYPE code found in the earlier PSNSSTYPE also
                        // appears in the later one. Example: record 5 carries 10 and 21, record 9
                        // carries 10, 21 and 30, and 9 is chosen, so both are stamped. If 9
                        // carried only 10, record 5 would stay unexported.
                        string updatePersonExpSql = @"
UPDATE M_PSNCHGRECORD 
SET    EXP_STATUS = 1, 
       EXP_DATE = {0}, 
       EXP_BATCH_NO = {1} 
WHERE  PSNSN ={2} 
       AND M_PSNCHGRECORD.CHGTYPE IN ( '1', '2' ) 
       AND M_PSNCHGRECORD.EXP_STATUS = 0 
       AND ( M_PSNCHGRECORD.PSNCHGSN = {3} 
              OR ( M_PSNCHGRECORD.PSNCHGSN < {3} 
                   AND EXISTS (SELECT * --在记录之后报盘记录之前的所有记录中所有险种均存在增减员操作
                               FROM   M_PSNCHGRECORD M_PSNCHGRECORD2 
                               WHERE  M_PSNCHGRECORD.PSNSN = M_PSNCHGRECORD2.PSNSN
                                       AND M_PSNCHGRECORD2.PSNCHGSN <= {3}
                                       AND M_PSNCHGRECORD.PSNCHGSN < M_PSNCHGRECORD2.PSNCHGSN
                                       AND M_PSNCHGRECORD2.CHGTYPE IN ( '1', '2' )
                                       AND NOT EXISTS(SELECT * --不同时存在于两条记录中的险种
                                                     FROM   D_SSTYPE 
                                                     WHERE  CHARINDEX(D_SSTYPE.CODE, M_PSNCHGRECORD.PSNSSTYPE) > 0
                                                             AND 
                                                    CHARINDEX(D_SSTYPE.CODE, M_PSNCHGRECORD2.PSNSSTYPE) <= 0)) ) )  ";

                        for (int i = 0; i < dsSelectedByUser.Tables["M_INCREASE"].Rows.Count; i++)
                        {
                            // Mode "2" stamps only rows whose OUT_POSTPAY is "1". Other modes
                            // stamp only rows where it is "" or "0". Any other value is skipped in
                            // every mode.
                            string _outpostpay = dsSelectedByUser.Tables["M_INCREASE"].Rows[i]["OUT_POSTPAY"].ToString();
                            if (dsSelectedByUser.Tables["M_INCREASE"].Rows[i]["SELECTED"].ToString().Equals("1"))
                            {
                                // "2"时只处理市外补充参保，否则排除市外补充参保
                                if (_isCorp == "2" ? _outpostpay == "1" : (_outpostpay == "" || _outpostpay == "0"))
                                {
                                    string _psnsn = FormatIntegerLiteral(dsSelectedByUser.Tables["M_INCREASE"].Rows[i]["PSNSN"].ToString());
                                    // sn号
                                    string _psnchgsn = dsSelectedByUser.Tables["M_INCREASE"].Rows[i]["PSNCHGSN"].ToString();
                                    // 对相同人多次变更之间和之前的记录进行处理----start
                                    string[] areas = _psnchgsn.Split(new char[] { ',' });
                                    // PSNCHGSN may hold several comma-separated numbers, and the
                                    // statement runs once for each. For "15,22" it runs twice. An
                                    // empty part fails to parse and rolls back the whole call.
                                    for (int r = 0; r < areas.Length; r++)
                                    {
                                        strSql = string.Format(updatePersonExpSql, strNowDate, strExpBatchNo, _psnsn, FormatIntegerLiteral(areas[r]));
                                        db.ExecuteNonQuery(transaction, CommandType.Text, strSql, null);
                                    }
                                    // 对相同人多次变更之间记录处理----end

                                }
                            }
                        }
                        // Decrease rows follow the same selection and OUT_POSTPAY rules as the
                        // increase rows above.
                        for (int i = 0; i < dsSelectedByUser.Tables["M_DECREASE"].Rows.Count; i++)
                        {
                            string _outpostpay = dsSelectedByUser.Tables["M_DECREASE"].Rows[i]["OUT_POSTPAY"].ToString();
                            if (dsSelectedByUser.Tables["M_DECREASE"].Rows[i]["SELECTED"].ToString().Equals("1")
                                && (_isCorp == "2" ? _outpostpay == "1" : (_outpostpay == "" || _outpostpay == "0")))
                            {
                                string _psnsn = FormatIntegerLiteral(dsSelectedByUser.Tables["M_DECREASE"].Rows[i]["PSNSN"].ToString());
                                // sn号
                                string _psnchgsn = dsSelectedByUser.Tables["M_DECREASE"].Rows[i]["PSNCHGSN"].ToString();
                                // 对相同人多次变更之间和之前的记录进行处理----start
                                string[] areas = _psnchgsn.Split(new char[] { ',' });
                                for (int r = 0; r < areas.Length; r++)
                                {
                                    strSql = string.Format(updatePersonExpSql, strNowDate, strExpBatchNo, _psnsn, FormatIntegerLiteral(areas[r]));
                                    db.ExecuteNonQuery(transaction, CommandType.Text, strSql, null);
                                }
                                // 对相同人多次变更之间记录处理----end

                            }
                        }
                    }

                    // Committed only after every unit and person statement has run.
                    transaction.Commit();
                }
                catch (System.Exception ex)
                {
                    // Any failure, including a missing table name, is reported through the return
                    // value. The rollback discards updates already made in this call.
                    ret = ex.Message;
                    transaction.Rollback();
                }
                connection.Close();
            }
            return ret;
        }

        /// <summary>
        /// 导入单位信息
        /// </summary>
        /// <param name="operatorId">操作员编号</param>
        /// <param name="dsImportInfo">信息</param>
        /// <returns>成功否</returns>
        public bool ImportCorporations(string operatorId, DataSet dsImportInfo)
        {
            // Returns false when there is nothing to import. The rows of M_CORPORATION_MEDICAL and
            // M_CORP_OFFI are read by the same index, so those tables must have at least as many
            // rows as M_CORPORATION_COMMON.
            if (dsImportInfo == null || dsImportInfo.Tables.Count == 0 || dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows.Count == 0)
            {
                return false;
            }

            // One timestamp is used for every unit in this import.
            string operationDate = Util.GetSysDate();
            List<string> sentences = new List<string>();
            StringBuilder cmdText = new StringBuilder();
            string corpSN;

            DataRow drCorp;
            DataRow drMedical;
            DataRow drCorpOffi;

            for (int i = 0; i < dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows.Count; i++)
            {
                drCorp = dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[i];
                MakeExportInfo(drCorp, operatorId, operationDate);
                drMedical = dsImportInfo.Tables["M_CORPORATION_MEDICAL"].Rows[i];
                MakeExportInfo(drMedical, operatorId, operationDate);
                drCorpOffi = dsImportInfo.Tables["M_CORP_OFFI"].Rows[i];
                // The station row gets the operator and date directly, because it does not go
                // through MakeExportInfo.
                drCorpOffi["OPERATOR"] = operatorId;
                drCorpOffi["OPDATE"] = operationDate;

                drCorp["STATUS"] = "1";
                corpSN = "";
                // 判断是否与原单位匹配
                if (drCorp["CORPSN"] != DBNull.Value && Convert.ToInt32(drCorp["CORPSN"]) != -1)
                {
                    // 不是已有药店
                    if (!Convert.ToBoolean(drCorp["mayInsertMedical"]))
                    {
                        // A true mayInsertMedical flag leaves the unit's base record as it is, and
                        // only missing medical data may be added.
                        sentences.Add(makeCommonUpdateSentence(drCorp, true));
                    }
                    // Existence checks read the database as it stands now. Statements collected in
                    // this call have not run yet, because they run together at the end.
                    DataSet dsMedical = db.GetDataSet("SELECT * FROM M_CORPORATION_MEDICAL WHERE CORPSN = "
                            + Convert.ToString(drCorp["CORPSN"]));
                    // 已有此单位的医疗信息
                    if (dsMedical != null && dsMedical.Tables[0].Rows.Count > 0)
                    {
                        // 已有药店
                        if (Convert.ToBoolean(drCorp["mayInsertMedical"]))
                        {
                            // For a flagged unit that already has medical data, no statement is
                            // added.
                            continue;
                        }
                        else
                        {
                            sentences.Add(makeMedicalUpdateSentence(drMedical));
                        }
                    }
                    else
                    {
                        sentences.Add(makeMedicalInsertSentence(drMedical));
                        if (Convert.ToBoolean(drCorp["mayInsertMedical"]))
                        {
                            // When a flagged unit gets its medical row inserted, its "21"
                            // insurance state is also set, and the unit's remaining steps are
                            // skipped.
                            sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '1',CHGSSSTATE = '1' WHERE SSTYPE = '21' AND CORPSN = " + drCorp["CORPSN"].ToString());
                            continue;
                        }
                    }

                    // 修改机构名称和上属单位
                    cmdText.Append("UPDATE M_DEPARTMENT SET NAME='").Append(drCorp["NAME"].ToString().Replace("'", "''"));
                    // A null or blank superior unit is stored as DEPT_BELONG -1.
                    if (drCorp["SUPERIORCORP_CORPSN"] != null && !drCorp["SUPERIORCORP_CORPSN"].ToString().Trim().Equals(""))
                    {
                        cmdText.Append("',DEPT_BELONG=").Append(FormatIntegerLiteral(drCorp["SUPERIORCORP_CORPSN"].ToString()));
                    }
                    else
                    {
                        cmdText.Append("',DEPT_BELONG=-1");
                    }
                    // The department row is keyed by the unit number itself.
                    cmdText.Append(",STATUS = 1 WHERE ID = ").Append(drCorp["CORPSN"].ToString());
                    sentences.Add(cmdText.ToString());

                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '1',CHGSSSTATE = '1' WHERE SSTYPE = '21' AND CORPSN = " + drCorp["CORPSN"].ToString());
                    // 更新站室信息
                    DataSet dsExists = db.GetDataSet("SELECT CORPSN FROM M_CORP_OFFI WHERE CORPSN = " + Convert.ToString(drCorp["CORPSN"]));
                    // The station row is updated when one exists and inserted otherwise, except
                    // for flagged units, which are skipped.
                    if (dsExists != null && dsExists.Tables.Count > 0 && dsExists.Tables[0].Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(drCorp["mayInsertMedical"]))
                        {
                            continue;
                        }
                        else
                        {
                            sentences.Add(makeOffiUpdateSentence(drCorpOffi));
                        }
                    }
                    else
                    {
                        sentences.Add(makeOffiInsertSentence(drCorpOffi));
                    }
                }
                else
                {
                    // A CORPSN of DBNull or -1 means no existing unit was matched, so a new serial
                    // number is drawn.
                    corpSN = Util.GetSerialNo("CORPSN");

                    // The new number is written into all three rows so that the three inserts
                    // share one key. FEECORP also points to the unit itself.
                    drCorp["CORPSN"] = corpSN;
                    drCorp["FEECORP"] = corpSN;
                    drMedical["CORPSN"] = corpSN;
                    drCorpOffi["CORPSN"] = corpSN;

                    // 新单位基本信息表
                    sentences.Add(makeCommonInsertSentence(drCorp));
                    // 新单位医疗信息表
                    sentences.Add(makeMedicalInsertSentence(drMedical));
                    // 单位的站室信息
                    sentences.Add(makeOffiInsertSentence(drCorpOffi));

                    // 加入机构表
                    cmdText.Append("INSERT INTO M_DEPARTMENT (");
                    cmdText.Append("ID,");
                    cmdText.Append("CORP_BELONG,");
                    cmdText.Append("DEPT_BELONG,");
                    cmdText.Append("NAME,");
                    cmdText.Append("DEPT_KIND,");
                    cmdText.Append("STATUS");
                    cmdText.Append(") VALUES (");
                    // A new unit is both its own department ID and its own CORP_BELONG.
                    cmdText.Append(corpSN).Append(",");
                    cmdText.Append(corpSN).Append(",");
                    if (drCorp["SUPERIORCORP_CORPSN"] != null && !drCorp["SUPERIORCORP_CORPSN"].ToString().Trim().Equals(""))
                    {
                        cmdText.Append(FormatIntegerLiteral(drCorp["SUPERIORCORP_CORPSN"].ToString())).Append(",");
                    }
                    else
                    {
                        cmdText.Append("-1,");
                    }
                    cmdText.Append("'").Append(drCorp["NAME"].ToString().Replace("'", "''")).Append("',");
                    // The new department gets DEPT_KIND 0 and STATUS 1.
                    cmdText.Append("0,");
                    cmdText.Append("1)");
                    sentences.Add(cmdText.ToString());

                    // 险种基本信息表
                    sentences.Add(makeCorpSSInfoInsertSentence(corpSN, "10", false, drCorp["CORPTYPE"].ToString(), drCorp["OPERATOR"].ToString(), drCorp["OPDATE"].ToString()));
                    // One insurance record is created for each code 10, 21, 30, 40 and 50. Only
                    // the "21" record is passed true.
                    sentences.Add(makeCorpSSInfoInsertSentence(corpSN, "21", true, drCorp["CORPTYPE"].ToString(), drCorp["OPERATOR"].ToString(), drCorp["OPDATE"].ToString()));
                    sentences.Add(makeCorpSSInfoInsertSentence(corpSN, "30", false, drCorp["CORPTYPE"].ToString(), drCorp["OPERATOR"].ToString(), drCorp["OPDATE"].ToString()));
                    sentences.Add(makeCorpSSInfoInsertSentence(corpSN, "40", false, drCorp["CORPTYPE"].ToString(), drCorp["OPERATOR"].ToString(), drCorp["OPDATE"].ToString()));
                    sentences.Add(makeCorpSSInfoInsertSentence(corpSN, "50", false, drCorp["CORPTYPE"].ToString(), drCorp["OPERATOR"].ToString(), drCorp["OPDATE"].ToString()));
                }
                cmdText.Remove(0, cmdText.Length);
            }
            string[] strSentences = sentences.ToArray();
            // Nothing is written until every unit has been processed. Any exception from
            // ExecuteUpdate propagates to the caller. When it returns normally, the method returns
            // true.
            db.ExecuteUpdate(strSentences);
            return true;
        }
        /// <summary>
        /// 生成插入单位站室信息的sql语句
        /// </summary>
        /// <param name="drCorpOffi">一行对象</param>
        /// <returns>sql语句</returns>
        private string makeOffiInsertSentence(DataRow drCorpOffi)
        {
            // Slots 1 to 3 are quoted as text. The other slots are inserted exactly as the helper
            // formats them, so they must already be valid SQL values.
            string insertSentence = @"
INSERT INTO M_CORP_OFFI(
CORPSN,
CORPOFFIFLAG,
CORPOFFIFEETYPE,
OFFICORPTYPE,
RETIRENUM,
ZAIZHINUM,
CAIZHENGNUM,
CORPFEENUM,
APPROVENUM,
ACTUALNUM,
OPERATOR,
OPDATE
) 
VALUES(
{0}
,'{1}'
,'{2}'
,'{3}'
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
,{11}
);";
            // The order of this array must match the placeholders {0} to {11} in the template
            // above.
            object[] param = {       
                                 Util.GetSqlParamValueToString(drCorpOffi["CORPSN"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["CORPOFFIFLAG"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["CORPOFFIFEETYPE"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["OFFICORPTYPE"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["RETIRENUM"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["ZAIZHINUM"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["CAIZHENGNUM"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["CORPFEENUM"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["APPROVENUM"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["ACTUALNUM"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["OPERATOR"])
                                ,Util.GetSqlParamValueToString(drCorpOffi["OPDATE"])                 };
            // A quoted slot whose value formats as null becomes a bare SQL NULL. For example,
            // ,'null' turns into ,null.
            return String.Format(insertSentence, param).Replace("'null'", "null");
        }
    }
}
