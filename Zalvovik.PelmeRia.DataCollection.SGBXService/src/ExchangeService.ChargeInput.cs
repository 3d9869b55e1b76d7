/*
 * Builds SQL text for exchange records and runs it through a database object opened with a
 * connection string that is decrypted once and shared by every instance. Values placed into the
 * SQL pass through one of two helpers: text has its single quotes doubled, and numbers are kept
 * only if they parse as plain decimals, otherwise NULL is written. One method fills an export row
 * from every record tied to an approval number, merging their counts, amounts and dates. The
 * public methods delete unapproved records with their detail and self-pay rows, check charge and
 * e-invoice numbers for duplicates, list matching persons, and list one person's records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 交换表服务类
    /// </summary>
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();


        /// <summary>
        /// 用于进行数据操作的类库
        /// </summary>
        private Zalvovik.PelmeRia.DataCollection.DBUtility.Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, SGBXService.ExchangeService.ConnectionString);

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string QuoteSqlText(string value)
        {
            // Doubling each single quote keeps text inside the '...' literal it is placed in, so
            // O'Neil becomes O''Neil; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 仅允许数值写入SQL，否则写入NULL
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ToSqlNumber(string value)
        {
            // Parsed with the invariant culture and only a sign and a decimal point allowed, so
            // "12", "-3" and "4.50" pass, while "1,000", "1e3" and "" become NULL.
            decimal number;
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                // Returns the trimmed input text rather than the parsed decimal, so "007" is
                // written as 007.
                return value.Trim();
            }
            // A comparison or IN entry against NULL matches no row in SQL, so bad numeric input
            // yields no matches.
            return "NULL";
        }

        /// <summary>
        /// 获取住院信息
        /// </summary>
        /// <param name="sAppTabNo"></param>
        /// <param name="drExport"></param>
        /// <param name="medicalType"></param>
        private void SetInhExportFeeCountAndDate(string sAppTabNo, DataRow drExport, string medicalType)
        {
            StringBuilder sb = new StringBuilder();
            // The seven-days case is chosen by comparing medicalType to the enum's integer value
            // written as a string.
            if (medicalType == Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString())
            {

                // Aggregates every record of the approval number. Bill counts and amounts are
                // summed, and the latest fee date is also used as the admission and discharge
                // date.
                sb.AppendFormat(@"
                                Select Sum(Bill_Count) As Bill_Count, Min(Start_Date) As Diag_Start_Date,Max(Fee_Date) As Diag_Fee_Date,
                                        SUM(FEE_AMNT) AS FEE_AMNT,MAX(MEDI_ORG) AS MEDI_ORG,MAX(WAIGOUFLAG) AS WAIGOUFLAG
                                From M_Exchange_Record
                                Where Approve_Tab_No ={0}
                            ", ToSqlNumber(sAppTabNo));
                DataSet dsHandCraft = db.GetDataSet(sb.ToString());
                if (dsHandCraft != null || dsHandCraft.Tables.Count > 0 && dsHandCraft.Tables[0].Rows.Count > 0)
                {
                    drExport["FEE_COUNT"] = dsHandCraft.Tables[0].Rows[0]["Bill_Count"];
                    drExport["FEE_DATE"] = dsHandCraft.Tables[0].Rows[0]["Diag_Fee_Date"];
                    drExport["INH_IN_DATE"] = dsHandCraft.Tables[0].Rows[0]["Diag_Fee_Date"];
                    drExport["INH_OUT_DATE"] = dsHandCraft.Tables[0].Rows[0]["Diag_Fee_Date"];
                    drExport["FEE_AMNT"] = dsHandCraft.Tables[0].Rows[0]["FEE_AMNT"];
                    drExport["HOS_CODE"] = dsHandCraft.Tables[0].Rows[0]["MEDI_ORG"];
                    drExport["WAIGOUFLAG"] = dsHandCraft.Tables[0].Rows[0]["WAIGOUFLAG"];
                }

                // The builder is cleared so the second query does not carry the first query's
                // text.
                sb.Clear();
                // Ordering by SN descending makes the first row the most recently numbered record,
                // whose CHARGE_NO becomes FEE_CODE; with no records FEE_CODE is set to an empty
                // string.
                sb.AppendFormat(@" SELECT  CHARGE_NO  FROM M_Exchange_Record
                                Where Approve_Tab_No ={0}
                                order by sn desc 
                                ", ToSqlNumber(sAppTabNo));
                DataTable dtChargeNo = db.ExecuteDataTable(sb.ToString());
                string sNo = string.Empty;
                if (dtChargeNo != null && dtChargeNo.Rows.Count > 0)
                {
                    sNo = dtChargeNo.Rows[0]["CHARGE_NO"].ToString();
                }
                drExport["FEE_CODE"] = sNo;
            }
            else
            {
                // Lists the approval's records one per row, with inpatient type and mode names
                // from left joins, so a record with no matching dictionary code still appears,
                // with a null name.
                sb.AppendLine("SELECT M_EXCHANGE_RECORD.DIAG_INH_NO, M_EXCHANGE_RECORD.BILL_COUNT, M_EXCHANGE_RECORD.FEE_DATE, ");
                sb.AppendLine("M_EXCHANGE_RECORD.MEDI_ORG, M_EXCHANGE_RECORD.START_DATE, M_EXCHANGE_RECORD.END_DATE, ");
                sb.AppendLine("M_EXCHANGE_RECORD.INH_TYPE, D_INH_TYPE.NAME AS INH_TYPE_NAME, ");
                sb.AppendLine("M_EXCHANGE_RECORD.INH_MODE, D_INH_MODE.NAME AS INH_MODE_NAME, M_EXCHANGE_RECORD.FEE_AMNT, ");
                sb.AppendLine("M_EXCHANGE_RECORD.waigouflag ");
                sb.AppendLine("FROM (M_EXCHANGE_RECORD LEFT JOIN D_INH_TYPE ON M_EXCHANGE_RECORD.INH_TYPE = D_INH_TYPE.CODE) ");
                sb.AppendLine("LEFT JOIN D_INH_MODE ON M_EXCHANGE_RECORD.INH_MODE = D_INH_MODE.CODE ");
                sb.AppendLine("WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO = ").Append(ToSqlNumber(sAppTabNo));
                DataSet dsInhExport = db.GetDataSet(sb.ToString());
                if (dsInhExport != null && dsInhExport.Tables.Count > 0 && dsInhExport.Tables[0].Rows.Count > 0)
                {
                    //获取住院信息
                    drExport["FEE_CODE"] = dsInhExport.Tables[0].Rows[0]["DIAG_INH_NO"];
                    drExport["FEE_COUNT"] = dsInhExport.Tables[0].Rows[0]["BILL_COUNT"];

                    // Merges the rows into one date range. The first row seeds empty values, and
                    // later rows widen it to the latest fee date, earliest start and latest end.
                    // Example: rows (fee 2023-05-01, start 2023-04-20, end 2023-05-01) and (fee
                    // 2023-05-10, start 2023-05-03, end 2023-05-10) give FEE_DATE 2023-05-10,
                    // INH_IN_DATE 2023-04-20, INH_OUT_DATE 2023-05-10.
                    foreach (DataRow rows in dsInhExport.Tables[0].Rows)
                    {
                        // An empty or "0" fee date on the export row counts as unset and is taken
                        // from the current record.
                        if (drExport["FEE_DATE"] == null || drExport["FEE_DATE"].ToString() == "" || drExport["FEE_DATE"].ToString() == "0")
                        {
                            drExport["FEE_DATE"] = rows["FEE_DATE"];
                        }

                        if (drExport["INH_IN_DATE"] == null || drExport["INH_IN_DATE"].ToString() == "" || drExport["INH_IN_DATE"].ToString() == "0")
                        {
                            // A record with no start date falls back to its fee date for both the
                            // admission and discharge date.
                            if (rows["START_DATE"].ToString() == "" || rows["START_DATE"].ToString() == "0")
                            {
                                drExport["INH_IN_DATE"] = drExport["FEE_DATE"];
                                drExport["INH_OUT_DATE"] = drExport["FEE_DATE"];
                            }
                            else
                            {
                                drExport["INH_IN_DATE"] = rows["START_DATE"];
                                drExport["INH_OUT_DATE"] = rows["END_DATE"];
                            }
                        }
                        else
                        {
                            // Widening runs only when the admission date was already set, so the
                            // row that seeded it is not compared with itself.
                            if (rows["FEE_DATE"] != null && rows["FEE_DATE"].ToString() != "" && rows["FEE_DATE"].ToString() != "0")
                            {
                                // Dates are compared as integers after removing dashes, e.g.
                                // "2023-05-07" becomes 20230507. Convert.ToInt32 throws
                                // FormatException on any value that is not all digits after that,
                                // so an empty START_DATE or END_DATE is not compared.
                                if (Convert.ToInt32(drExport["FEE_DATE"].ToString().Replace("-", "")) < Convert.ToInt32(rows["FEE_DATE"].ToString().Replace("-", "")))
                                {
                                    drExport["FEE_DATE"] = rows["FEE_DATE"];

                                }

                                if (rows["START_DATE"].ToString() != "" && Convert.ToInt32(drExport["INH_IN_DATE"].ToString().Replace("-", "")) > Convert.ToInt32(rows["START_DATE"].ToString().Replace("-", "")))
                                {
                                    drExport["INH_IN_DATE"] = rows["START_DATE"];

                                }

                                if (rows["END_DATE"].ToString() != "" && Convert.ToInt32(drExport["INH_OUT_DATE"].ToString().Replace("-", "")) < Convert.ToInt32(rows["END_DATE"].ToString().Replace("-", "")))
                                {
                                    drExport["INH_OUT_DATE"] = rows["END_DATE"];

                                }
                            }
                        }


                    }

                    // Type and mode fields come from the first row. HOS_CODE is looked up by
                    // approval number instead of being taken from MEDI_ORG.
                    drExport["INH_TYPE"] = dsInhExport.Tables[0].Rows[0]["INH_TYPE"];
                    drExport["INH_TYPE_NAME"] = dsInhExport.Tables[0].Rows[0]["INH_TYPE_NAME"];
                    drExport["INH_MODE"] = dsInhExport.Tables[0].Rows[0]["INH_MODE"];
                    drExport["INH_MODE_NAME"] = dsInhExport.Tables[0].Rows[0]["INH_MODE_NAME"];
                    drExport["HOS_CODE"] = getHOS_CODE(sAppTabNo);
                    drExport["FEE_AMNT"] = dsInhExport.Tables[0].Rows[0]["FEE_AMNT"];
                    // Here WAIGOUFLAG is stored as a string, while the seven-days branch copies
                    // the raw column value.
                    drExport["WAIGOUFLAG"] = dsInhExport.Tables[0].Rows[0]["WAIGOUFLAG"].ToString();
                }
            }
        }

        #region IExchangeService 成员
        /// <summary>
        /// 删除交换表数据
        /// </summary>
        /// <param name="exchangeSNList">交换表标识编号列表</param>
        public void DeleteExchangeInfo(List<string> exchangeSNList)
        {
            // Three statements are sent together. A main record is removed only while it has no
            // approval number, and detail and self-pay rows are removed only if their SN has no
            // approved main record.
            List<string> cmdTextList = new List<string>();
            //删除主表数据
            cmdTextList.Add(String.Format("Delete From M_Exchange_Record Where SN in({0}) And Approve_Tab_No Is Null", String.Join(",", exchangeSNList.ConvertAll(ToSqlNumber).ToArray())));
            //删除明细
            cmdTextList.Add(String.Format("Delete From M_Exchange_Detail Where SN in ({0}) And SN Not In (Select SN From M_Exchange_Record Where Approve_Tab_No Is Not Null) ", String.Join(",", exchangeSNList.ConvertAll(ToSqlNumber).ToArray())));
            //删除大病个人自付交换表
            cmdTextList.Add(string.Format("Delete From M_EXCHANGE_PERSONPAY Where SN in ({0}) And SN Not In (Select SN From M_Exchange_Record Where Approve_Tab_No Is Not Null) ", String.Join(",", exchangeSNList.ConvertAll(ToSqlNumber).ToArray())));
            // All three statements in the list are passed to the database object in a single call.
            db.ExecuteUpdate(cmdTextList);
        }

        /// <summary>
        /// 判断单据号是否已经存在
        /// </summary>
        /// <param name="danjuhao"></param>
        /// <param name="currentRowSN"></param>
        /// <returns></returns>
        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            StringBuilder strSql = new StringBuilder();

            // Counts records that already use this charge number. The text is quote-doubled
            // because it sits inside a string literal.
            strSql.AppendFormat("SELECT COUNT(*) FROM M_Exchange_Record WHERE CHARGE_NO = '{0}' ", QuoteSqlText(danjuhao));

            // When editing, the row's own SN is excluded so an unchanged number does not count as
            // a duplicate of itself.
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.AppendFormat(" AND SN <> {0} ", ToSqlNumber(currentRowSN));
            }

            return Convert.ToInt32(db.ExecuteScalar(strSql.ToString())) > 0;
        }

        /// <summary>
        /// 电子票据校验
        /// </summary>
        /// <param name="code"></param>
        /// <param name="no"></param>
        /// <param name="currentRowSN"></param>
        /// <param name="person"></param>
        /// <returns></returns>
        public bool IsELECTRONICINVOICE(string code, string no, string currentRowSN, out string person)
        {
            StringBuilder strSql = new StringBuilder();

            // Looks for the invoice code and number pair among both ordinary persons and red-list
            // persons, returning "name-idcard" of the holder.
            strSql.AppendFormat(@"SELECT NAME+'-'+IDCARD  FROM M_Exchange_Record  
                                                                INNER JOIN M_PERSON_COMMON 
		                                                            ON M_Exchange_Record.PSNSN = M_PERSON_COMMON.PSNSN 
                                WHERE ELECTRONICINVOICE_CODE = '{0}' and ELECTRONICINVOICE_NO='{1}' ", QuoteSqlText(code), QuoteSqlText(no));

            // The current row is excluded in each half of the UNION ALL so editing a record does
            // not match its own invoice.
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.AppendFormat(" AND SN <> {0} ", ToSqlNumber(currentRowSN));
            }

            strSql.AppendFormat(" UNION ALL ", code, no);

            strSql.AppendFormat(@"SELECT  NAME+'-'+IDCARD FROM M_Exchange_Record  
                                                             INNER JOIN M_PSN_RED_LIST 
		                                                            ON M_Exchange_Record.PSNSN = M_PSN_RED_LIST.PSNSN 
                                    WHERE ELECTRONICINVOICE_CODE = '{0}' and ELECTRONICINVOICE_NO='{1}' ", QuoteSqlText(code), QuoteSqlText(no));

            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.AppendFormat(" AND SN <> {0} ", ToSqlNumber(currentRowSN));
            }
            // person receives the first value returned, or an empty string when none, and a
            // non-empty person means the invoice is already used.
            person = db.ExecuteScalar(strSql.ToString()) == null ? string.Empty : db.ExecuteScalar(strSql.ToString()).ToString();
            return !string.IsNullOrEmpty(person);
        }

        /// <summary>
        /// 判断单据号是否已经存在
        /// </summary>
        /// <param name="danjuhao"></param>
        /// <returns></returns>
        public bool IsDanJuHaoExistsPerPay(string danjuhao)
        {
            StringBuilder strSql = new StringBuilder();

            // Checks the self-pay exchange table by TRANS_FEECODE, with no current-row exclusion.
            strSql.AppendFormat("SELECT COUNT(*) FROM M_EXCHANGE_PERSONPAY WHERE TRANS_FEECODE = '{0}' ", QuoteSqlText(danjuhao));

            return Convert.ToInt32(db.ExecuteScalar(strSql.ToString())) > 0;
        }
        #endregion

        #region IExchangeService 成员

        /// <summary>
        /// 查询符合条件的人员信息
        /// </summary>
        /// <param name="personName"></param>
        /// <param name="corpSN"></param>
        /// <param name="feePsnType"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataSet QueryChargeInputInfo(string IDCard,
            string personName, string corpSN,
            string feePsnType,  string startDate,
            string endDate, string dataSource,string appInfo)
        {
            
            StringBuilder strSql = new StringBuilder();

            // DISTINCT collapses the many exchange records of one person into one row. Only
            // records whose declaring corporation has STATUS 1 are listed.
            strSql.AppendLine(@"
SELECT DISTINCT
	M_PERSON_COMMON.psnsn,
	M_PERSON_COMMON.IDCARD,
	M_PERSON_COMMON.NAME,
	M_CORPORATION_COMMON.NAME AS CORPNAME,
	M_CORPORATION_COMMON.SSN AS SSN,
	D_FEEPSNTYPE.NAME AS FEEPSNTYPE,
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE
FROM 
	M_EXCHANGE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_PERSON_COMMON.PSNSN = M_EXCHANGE_RECORD.PSNSN
	INNER JOIN M_CORPORATION_COMMON
		ON M_CORPORATION_COMMON.CORPSN = DECLARE_CORP
	LEFT JOIN  M_PERSON_MEDICAL
		ON M_PERSON_MEDICAL.PSNSN = M_PERSON_COMMON.PSNSN
	LEFT JOIN D_FEEPSNTYPE
		ON D_FEEPSNTYPE.CODE = M_PERSON_COMMON.FEEPSNTYPE
	LEFT JOIN D_MEDPSNTYPE
		ON D_MEDPSNTYPE.CODE = M_PERSON_MEDICAL.MEDPSNTYPE
WHERE 	M_CORPORATION_COMMON.STATUS = 1
");
            //根据应用系统
            if (!string.IsNullOrEmpty(appInfo))
            {
                //铺滴单位和门特
                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    // PTDW keeps corporations outside types 81-84, ZJRC keeps types 82 and 83, and
                    // any other non-empty appInfo, JD included, keeps types 81 and 84.
                    strSql.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82', '83','84') ");
                }
                //自由人参保
                else if (appInfo.ToUpper().Equals("ZJRC"))
                {
                    strSql.AppendLine(" AND (M_CORPORATION_COMMON.CORPTYPE = '82' OR M_CORPORATION_COMMON.CORPTYPE = '83')");
                }
                // 零星支出及其他
                else
                {
                    strSql.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE IN( '81','84') ");
                }
            }
            
            if (!string.IsNullOrEmpty(IDCard))
            {
                strSql.AppendFormat(" AND M_PERSON_COMMON.IDCARD = '{0}'", QuoteSqlText(IDCard)).AppendLine();
            }

            if (!string.IsNullOrEmpty(personName))
            {
                strSql.AppendFormat(" AND M_PERSON_COMMON.NAME = '{0}'", QuoteSqlText(personName)).AppendLine();
            }

            if (!string.IsNullOrEmpty(corpSN))
            {
               
             strSql.AppendFormat(" AND M_CORPORATION_COMMON.CORPSN = {0}", ToSqlNumber(corpSN)).AppendLine();
            }
  
            if (!string.IsNullOrEmpty(feePsnType))
            {
                //如果是 离退休则12、13
                if (feePsnType == "0")
                {
                    strSql.AppendLine(@" AND  M_PERSON_COMMON.FEEPSNTYPE IN ('12','13')");
                }

                if (feePsnType == "1")
                {
                    strSql.AppendLine(@" AND  M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12','13')");
                }
            }

  
            if (!string.IsNullOrEmpty(startDate))
            {
                // A yyyyMMdd day is padded to a 14-digit bound, so 20230507 gives 20230507000000
                // here and 20230507999999 for the end date, covering any six-digit suffix on that
                // day.
                strSql.AppendFormat(" AND  M_EXCHANGE_RECORD.OPDATE >= {0}", ToSqlNumber(startDate + "000000")).AppendLine();
            }

            if (!string.IsNullOrEmpty(endDate))
            {
                strSql.AppendFormat(" AND M_EXCHANGE_RECORD.OPDATE  <= {0}", ToSqlNumber(endDate + "999999")).AppendLine();
            }

            if (!string.IsNullOrEmpty(dataSource))
            {
                strSql.AppendFormat(" AND  M_EXCHANGE_RECORD.DATASOURCE = '{0}'", QuoteSqlText(dataSource)).AppendLine();
            }

            // Only JD adds red-list persons. UNION, not UNION ALL, drops a person appearing
            // identically in both halves.
            if (!string.IsNullOrEmpty(appInfo) && appInfo.ToUpper().Equals("JD"))
            {
                // Red-list persons have no fee or medical type of their own, so the left joins on
                // the fixed codes '12' and '21' supply the displayed type names.
                strSql.AppendLine(@"
UNION 

SELECT DISTINCT
	M_PSN_RED_LIST.psnsn,
	M_PSN_RED_LIST.IDCARD,
	M_PSN_RED_LIST.NAME,
	M_CORPORATION_COMMON.NAME AS CORPNAME,
	M_CORPORATION_COMMON.SSN AS SSN,
	D_FEEPSNTYPE.NAME AS FEEPSNTYPE,
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE
FROM 
	M_EXCHANGE_RECORD 
	INNER JOIN M_PSN_RED_LIST
		ON M_PSN_RED_LIST.PSNSN = M_EXCHANGE_RECORD.PSNSN
	INNER JOIN M_CORPORATION_COMMON
		ON M_CORPORATION_COMMON.CORPSN = DECLARE_CORP
	LEFT JOIN D_MEDPSNTYPE  
		ON D_MEDPSNTYPE.CODE = '21' 
	LEFT JOIN D_FEEPSNTYPE
		ON D_FEEPSNTYPE.CODE = '12'
WHERE 	M_CORPORATION_COMMON.STATUS = 1
");
                //根据应用系统
                if (!string.IsNullOrEmpty(appInfo))
                {
                    //铺滴单位和门特
                    if (appInfo.ToUpper().Equals("PTDW"))
                    {
                        strSql.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82', '83','84') ");
                    }
                    //自由人参保
                    else if (appInfo.ToUpper().Equals("ZJRC"))
                    {
                        strSql.AppendLine(" AND (M_CORPORATION_COMMON.CORPTYPE = '82' OR M_CORPORATION_COMMON.CORPTYPE = '83')");
                    }
                    // 零星支出及其他
                    else
                    {
                        strSql.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE IN( '81','84') ");
                    }
                }

                if (!string.IsNullOrEmpty(IDCard))
                {
                    strSql.AppendFormat(" AND M_PSN_RED_LIST.IDCARD = '{0}'", QuoteSqlText(IDCard)).AppendLine();
                }

                if (!string.IsNullOrEmpty(personName))
                {
                    strSql.AppendFormat(" AND M_PSN_RED_LIST.NAME = '{0}'", QuoteSqlText(personName)).AppendLine();
                }

                if (!string.IsNullOrEmpty(corpSN))
                {
                    // The corporation filter for red-list persons uses the red list's own CORPSN
                    // column rather than the corporation table's.
                    strSql.AppendFormat(" AND M_PSN_RED_LIST.CORPSN = {0}", ToSqlNumber(corpSN)).AppendLine();
                }

                if (!string.IsNullOrEmpty(feePsnType))
                {
                    //如果是 离退休则12、13
                    if (feePsnType == "0")
                    {
                        // Red-list persons are treated as fee type 12, so "0" keeps every red-list
                        // row and "1" makes this half return no rows.
                        strSql.AppendLine(@" AND  '12' IN ('12','13')");
                    }

                    if (feePsnType == "1")
                    {
                        strSql.AppendLine(@" AND  '12' NOT IN ('12','13')");
                    }
                }

                if (!string.IsNullOrEmpty(startDate))
                {
                    strSql.AppendFormat(" AND  M_EXCHANGE_RECORD.OPDATE >= {0}", ToSqlNumber(startDate + "000000")).AppendLine();
                }

                if (!string.IsNullOrEmpty(endDate))
                {
                    strSql.AppendFormat(" AND M_EXCHANGE_RECORD.OPDATE  <= {0}", ToSqlNumber(endDate + "999999")).AppendLine();
                
                }

                if (!string.IsNullOrEmpty(dataSource))
                {
                    strSql.AppendFormat(" AND  M_EXCHANGE_RECORD.DATASOURCE = '{0}'", QuoteSqlText(dataSource)).AppendLine();
                }
            }
            DataSet ds = db.ExecuteDataSet(strSql.ToString());

            return ds;
        }


        /// <summary>
        /// 查询个人住院和门诊明细
        /// </summary>
        /// <param name="psnSN">       个人标识编号   </param>
        /// <param name="startDate">开始时间yyyyMMdd</param>
        /// <param name="endDate">结束时间yyyyMMdd</param>
        /// <param name="dataSource"></param>
        /// <param name="hasApprove">0没有审批，1有审批</param>
        /// <returns></returns>
        public DataSet QueryChargeInputDetailInfo(
            string psnSN,
            string startDate,
            string endDate, string dataSource, string hasApprove)
        {

            if (String.IsNullOrEmpty(psnSN))
            {
                // A person identifier is required, so an empty or null psnSN is rejected before
                // any SQL is built.
                throw new ArgumentNullException("参数个人标识为空");
            }
            StringBuilder strSql = new StringBuilder();

            // Medical type and area flag are inner joins, so records without matching codes are
            // left out. The institution name comes from VIEW_AREA, falling back to D_Out_hospital.
            // The treatment-fee name is joined only for DATASOURCE '2' records, using CHARGE_NO as
            // its code.
            strSql.AppendFormat(@"
SELECT 
	M_EXCHANGE_RECORD.SN,
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE,
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE,
	case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end AS MEDI_ORG,
    D_INH_TYPE.NAME AS INH_TYPE,
    D_INH_MODE.NAME AS INH_MODE,
	M_EXCHANGE_RECORD.FEE_DATE,
	M_EXCHANGE_RECORD.BILL_COUNT,
	M_EXCHANGE_RECORD.FEE_AMNT,
    D_OUT_ZHENLIAOFEIYONG.NAME AS ZHENLIAOFEIYONG
FROM 
	M_EXCHANGE_RECORD
	INNER JOIN D_MEDICAL_TYPE 
		ON D_MEDICAL_TYPE.CODE = M_EXCHANGE_RECORD.MEDICAL_TYPE
	INNER JOIN D_LOCAL_OR_OTHER_CITIES 
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_EXCHANGE_RECORD.AREA_FLAG
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON D_OTHER_CITIES_TYPE.CODE = M_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN VIEW_AREA 
		ON VIEW_AREA.MI_CODE = M_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_EXCHANGE_RECORD.MEDI_ORG
	LEFT JOIN D_INH_TYPE 
		ON D_INH_TYPE.CODE = M_EXCHANGE_RECORD.INH_TYPE
	LEFT JOIN D_INH_MODE 
		ON D_INH_MODE.CODE = M_EXCHANGE_RECORD.INH_MODE
    LEFT JOIN D_OUT_ZHENLIAOFEIYONG
        ON D_OUT_ZHENLIAOFEIYONG.CODE = M_EXCHANGE_RECORD.CHARGE_NO
        AND M_EXCHANGE_RECORD.DATASOURCE = '2'
WHERE 1=1
");

            // WHERE 1=1 above lets this and every optional filter begin with AND.
            strSql.AppendFormat(" AND M_EXCHANGE_RECORD.PSNSN = {0}", ToSqlNumber(psnSN)).AppendLine();

            if (!string.IsNullOrEmpty(dataSource))
            {
                strSql.AppendFormat(" AND M_EXCHANGE_RECORD.DATASOURCE = '{0}' ", QuoteSqlText(dataSource)).AppendLine();
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                strSql.AppendFormat(" AND M_EXCHANGE_RECORD.OPDATE >= {0}\r\n", ToSqlNumber(startDate + "000000")).AppendLine();
            }

            if (!string.IsNullOrEmpty(endDate))
            {
                strSql.AppendFormat(" AND M_EXCHANGE_RECORD.OPDATE <= {0}\r\n", ToSqlNumber(endDate + "999999")).AppendLine();
            }

            if (!string.IsNullOrEmpty(hasApprove))
            {
                // "0" lists only records without an approval number, "1" only approved ones, and
                // any other value adds no approval filter.
                switch (hasApprove)
                {
                    case "0":
                        strSql.AppendLine(" AND M_EXCHANGE_RECORD.APPROVE_TAB_NO  IS NULL ");
                        break;
                    case "1":
                        strSql.AppendLine(" AND M_EXCHANGE_RECORD.APPROVE_TAB_NO  IS NOT NULL ");
                        break;
                }
            }

            DataSet ds = db.ExecuteDataSet(strSql.ToString());

            return ds;


        }

        #endregion
    }

}
