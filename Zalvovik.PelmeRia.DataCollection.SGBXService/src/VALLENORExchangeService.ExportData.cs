/*
 * Builds SQL text for exchange-record fee summaries and for export rows, and fills export rows
 * from the query results. The two summary methods group charge rows by MEDICALSERVICECHARGE,
 * either for one approval table or for records not yet approved that match the given filters.
 * GetExportData builds a SELECT over approval records, optionally joined to their exchange
 * records. Depending on appInfo, it adds up to two more UNION ALL blocks drawn from other person
 * tables. The Count methods take one row of that result and write mapped area codes, copied fields
 * and fee totals into a prepared export row. All SQL runs through the shared db field. Caller text
 * goes into the SQL through SqlNumber or by doubling single quotes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness.Exchange;
using ItemSummary = Zalvovik.PelmeRia.DataCollection.Common.Bussiness.ItemSummary;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        /// <summary>
        /// Returns value unchanged when it parses as a long integer under the invariant culture.
        /// Otherwise it returns value wrapped in single quotes, with each inner quote doubled, and
        /// null becomes ''. Examples: "123" gives 123, "12a" gives '12a', and O'B gives 'O''B'.
        /// NumberStyles.Integer allows surrounding whitespace and a leading sign, so " -5 " is
        /// returned with its spaces.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            // The parsed number is discarded; only whether the parse succeeds decides between a
            // bare and a quoted literal.
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Sums FEE_AMNT and BILL_COUNT for each MEDICALSERVICECHARGE over the charge rows whose
        /// exchange record belongs to approval table sAppTabNo. hos_code is the largest MEDI_ORG in
        /// each group, so a group that spans several organisations reports only one of them.
        /// </summary>
        public DataSet GetYiShiSummaryRecordByAppTabNo(string sAppTabNo)
        {
            StringBuilder sbSql = new StringBuilder();
            // Each fragment ends with a space so the appended pieces do not run together into one
            // token.
            sbSql.Append("Select b.MEDICALSERVICECHARGE, Sum(b.FEE_AMNT) As Summary , Sum(b.BILL_COUNT) As COUNT,max(b.MEDI_ORG) as hos_code ");
            sbSql.Append("From M_VALLENOR_EXCHANGE_RECORD a, M_SY_MEDICALSERVICECHARGE b ");
            // This is the only join condition for the comma-listed tables; without it every record
            // would pair with every charge row.
            sbSql.Append("Where a.SN = b.SN ");
            sbSql.Append("And a.Approve_Tab_No = ").Append(SqlNumber(sAppTabNo)).Append(" ");
            sbSql.Append("Group By b.MEDICALSERVICECHARGE");

            return this.db.GetDataSet(sbSql.ToString());
        }

        /// <summary>
        /// Gives the same grouping as the method above, but only for exchange records not yet
        /// attached to an approval table. Each filter that is null or empty is left out of the
        /// WHERE clause. personSN and corpSN go through SqlNumber, and the text filters are quoted
        /// with their inner quotes doubled.
        /// </summary>
        public DataSet GetYiShiSummaryRecordByCondition(string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string isGS)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select b.MEDICALSERVICECHARGE, Sum(b.FEE_AMNT) As Summary , Sum(b.BILL_COUNT) As COUNT,max(b.MEDI_ORG) as hos_code ");
            sbSql.Append("From M_VALLENOR_EXCHANGE_RECORD a, M_SY_MEDICALSERVICECHARGE b ");
            sbSql.Append("Where a.SN = b.SN ");
            // AppendLine keeps each optional condition on its own line, so every later fragment
            // can start with "and".
            sbSql.AppendLine("And a.Approve_Tab_No Is Null ");

            if (!string.IsNullOrEmpty(personSN))
            {
                sbSql.AppendLine(string.Format("and  a.PsnSN = {0}", SqlNumber(personSN)));
            }

            if (!string.IsNullOrEmpty(corpSN))
            {
                sbSql.AppendLine(string.Format("and  a.Declare_Corp = {0}", SqlNumber(corpSN)));
            }

            if (!string.IsNullOrEmpty(medicalType))
            {
                sbSql.AppendLine(string.Format("and  a.Medical_Type = '{0}'", medicalType.Replace("'", "''")));
            }

            if (!string.IsNullOrEmpty(isGS))
            {
                sbSql.AppendLine(string.Format("and  a.ISGS = '{0}'", isGS.Replace("'", "''")));
            }

            // When both isGS and medicalType match the GS and Normal codes, the area and other-city
            // filters are skipped entirely, so those rows are totalled across every area and
            // other-city type.
            if (!(
                Convert.ToInt32(VALLENORTypeEnum.GS).ToString().Equals(isGS)
                && Convert.ToInt32(HandCraftTypeEnum.Normal).ToString().Equals(medicalType)
                ))
            {
                // An empty sAreaFlag adds no area condition, so all areas are included.
                if (!string.IsNullOrEmpty(sAreaFlag))
                {
                    sbSql.AppendLine(string.Format("and  a.Area_Flag = '{0}'", sAreaFlag.Replace("'", "''")));
                }

                // An empty sOtherCityType is not "no filter": it keeps only rows whose
                // Other_City_Type is null or an empty string.
                if (string.IsNullOrEmpty(sOtherCityType))
                {
                    sbSql.AppendLine(" And (a.Other_City_Type Is Null Or a.Other_City_Type = '')");
                }
                else
                {
                    sbSql.AppendLine(string.Format(" And a.Other_City_Type = '{0}' ", sOtherCityType.Replace("'", "''")));
                }
            }

            // The last condition always ends with a line break, so Group By starts cleanly on a
            // new line.
            sbSql.Append("Group By b.MEDICALSERVICECHARGE");
            return db.GetDataSet(sbSql.ToString());
        }

        /// <summary>
        /// Builds one query of up to three SELECT blocks joined by UNION ALL. The first takes
        /// person data from M_PERSON_COMMON. The second, added only when appInfo in upper case is
        /// "JD", uses M_PSN_RED_LIST. The third, added whenever appInfo is not "ZJRC", uses
        /// M_PSN_NOTINSTREET. For example, "jd" gives all three blocks, "ZJRC" gives the first
        /// only, and any other value gives the first and third. appInfo must not be null because
        /// ToUpper is called on it.
        /// </summary>
        private DataSet GetExportData(string batchNo, string corpSN, string medType, string isGS, string appInfo)
        {

            StringBuilder sbSQL = new StringBuilder();
            // The column order here must match the later blocks, because UNION ALL pairs columns
            // by position.
            sbSQL.AppendLine(@"
                            SELECT 
	                            M_VALLENOR_APPROVE_TABLE_RECORD.SN, 
	                            M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	                            D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	                            M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	                            D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	                            M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	                            D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	                            M_PERSON_COMMON.IDCARD, 
	                            M_PERSON_COMMON.NAME AS PSN_NAME, 
	                            M_CORPORATION_COMMON.SSN, 
	                            M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	                            M_VALLENOR_APPROVE_TABLE_RECORD.OPDATE ,
                                M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
                            ");
            // For Normal requests the exchange-record columns and join are left out, so each approved
            // claim yields one row. Any other medType adds these columns and can yield one row per
            // exchange record.
            if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
            {
                // These columns name M_VALLENOR_EXCHANGE_RECORD, so they are valid only together
                // with the matching join added below under the same medType test.
                sbSQL.AppendLine(@" 
	,M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO
    ,M_VALLENOR_EXCHANGE_RECORD.SN AS EXCHANGESN 
    ,M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO 
    ,M_VALLENOR_EXCHANGE_RECORD.BILL_COUNT
    ,M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT
    ,M_VALLENOR_EXCHANGE_RECORD.FEE_DATE
    ,M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    ,M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG
    ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
    ,M_VALLENOR_EXCHANGE_RECORD.START_DATE as Inh_In_Date
    ,M_VALLENOR_EXCHANGE_RECORD.END_DATE as Inh_Out_Date
    ,M_VALLENOR_EXCHANGE_RECORD.First_IN_DATE
    ,M_VALLENOR_EXCHANGE_RECORD.Inh_Type
    ,M_VALLENOR_EXCHANGE_RECORD.Inh_Mode
    ,M_VALLENOR_EXCHANGE_RECORD.Out_MODE
    ,M_VALLENOR_EXCHANGE_RECORD.Diag_Type
    ,M_VALLENOR_EXCHANGE_RECORD.Diag_Info
    ,M_VALLENOR_EXCHANGE_RECORD.SPECIALTYPE as SPEC_ID
    ,M_VALLENOR_EXCHANGE_RECORD.GS_Card as GS_ID
    ,M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT
    ,M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT 
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO ");
            }

            // The inner join drops approval records that have no person row. The lookup tables are
            // left joins, so a missing code only yields a null name.
            sbSQL.AppendLine(@"
FROM ((((M_VALLENOR_APPROVE_TABLE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN = M_Person_Common.PSNSN) 
	LEFT JOIN M_CORPORATION_COMMON 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_Common.CORPSN) 
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE) 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE) 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE  ");
            if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
            {
                sbSQL.AppendLine(@" LEFT JOIN M_VALLENOR_EXCHANGE_RECORD
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN ");
            }


            // A corporation row missing from the left join has a null STATUS and so fails this
            // test, which means the first block keeps only records with an active corporation. The
            // later blocks use WHERE 1=1 and keep rows with no corporation.
            sbSQL.AppendLine(@"
WHERE M_CORPORATION_COMMON.STATUS = '1'
");

            // With a batch number, the records of that export batch are returned whatever their
            // status. Without one, only records with EXP_STATUS 0 and STATUS 1 are selected.
            if (!string.IsNullOrEmpty(batchNo))
            {
                sbSQL.AppendLine(string.Format("  AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO ={0}", SqlNumber(batchNo)));
            }
            else
            {
                sbSQL.AppendLine(@"
    AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 ");             
            }

            if (!string.IsNullOrEmpty(corpSN))
            {
                sbSQL.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = {0}", SqlNumber(corpSN)));
            }
            // medType may hold a comma-separated list. For example, "1,2" becomes IN ('1','2'). A
            // list containing a comma never equals the single Normal code, so it always takes the
            // joined form with the exchange columns.
            if (!string.IsNullOrEmpty(medType))
            {
                sbSQL.AppendLine(string.Format(" AND M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ({0})",
                    string.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray())))));
            }
            if (!string.IsNullOrEmpty(isGS))
            {
                // EXISTS filters on ISGS without adding rows. It keeps an approval record if at
                // least one of its exchange records has that ISGS value.
                sbSQL.AppendFormat(" AND EXISTS(SELECT * FROM M_VALLENOR_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN AND ISGS = '{0}') ", isGS.Replace("'", "''")).AppendLine();
            }

            if (appInfo.ToUpper() == "JD")
            {
                // In this block the identity fields come from M_PSN_RED_LIST, and the corporation
                // is joined through the red-list row's CORPSN rather than the approval record's
                // DECLARE_CORP.
                sbSQL.AppendLine(@"
UNION ALL
SELECT 
	M_VALLENOR_APPROVE_TABLE_RECORD.SN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PSN_RED_LIST.IDCARD, 
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME,  
	M_VALLENOR_APPROVE_TABLE_RECORD.OPDATE  ,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
");
                if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    sbSQL.AppendLine(@" 
	,M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO
    ,M_VALLENOR_EXCHANGE_RECORD.SN AS EXCHANGESN 
    ,M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO 
    ,M_VALLENOR_EXCHANGE_RECORD.BILL_COUNT
    ,M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT
    ,M_VALLENOR_EXCHANGE_RECORD.FEE_DATE
    ,M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    ,M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG
    ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
    ,M_VALLENOR_EXCHANGE_RECORD.START_DATE as Inh_In_Date
    ,M_VALLENOR_EXCHANGE_RECORD.END_DATE as Inh_Out_Date
    ,M_VALLENOR_EXCHANGE_RECORD.First_IN_DATE
    ,M_VALLENOR_EXCHANGE_RECORD.Inh_Type
    ,M_VALLENOR_EXCHANGE_RECORD.Inh_Mode
    ,M_VALLENOR_EXCHANGE_RECORD.Out_MODE
    ,M_VALLENOR_EXCHANGE_RECORD.Diag_Type
    ,M_VALLENOR_EXCHANGE_RECORD.Diag_Info
    ,M_VALLENOR_EXCHANGE_RECORD.SPECIALTYPE as SPEC_ID
    ,M_VALLENOR_EXCHANGE_RECORD.GS_Card as GS_ID
    ,M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT
    ,M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO");
                }


                sbSQL.AppendLine(@"
FROM M_VALLENOR_APPROVE_TABLE_RECORD 
	INNER JOIN M_PSN_RED_LIST 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN M_CORPORATION_COMMON
        ON M_PSN_RED_LIST.CORPSN = M_CORPORATION_COMMON.CORPSN
");
                if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    sbSQL.AppendLine(@" LEFT JOIN M_VALLENOR_EXCHANGE_RECORD
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN ");
                }


                // WHERE 1=1 lets each following condition start with AND. Unlike the first block,
                // it has no corporation status test.
                sbSQL.AppendLine(@"
WHERE 1=1
");

                if (!string.IsNullOrEmpty(batchNo))
                {
                    sbSQL.AppendLine(string.Format("  AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO ={0}", SqlNumber(batchNo)));
                }
                else
                {
                    sbSQL.AppendLine(@"
    AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 ");
                }

                if (!string.IsNullOrEmpty(corpSN))
                {
                    sbSQL.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = {0}", SqlNumber(corpSN)));
                }
                if (!string.IsNullOrEmpty(medType))
                {
                    sbSQL.AppendLine(string.Format(" AND M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ({0})",
                        string.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray())))));
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sbSQL.AppendFormat(" AND EXISTS(SELECT * FROM M_VALLENOR_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN AND ISGS = '{0}')", isGS.Replace("'", "''")).AppendLine();
                }
            }

            // The filters below repeat the first block's batch, corporation, medical type and ISGS
            // rules, so every block selects the same approval records.
            if (appInfo.ToUpper() != "ZJRC")
            {
                sbSQL.AppendLine(@"
UNION ALL
SELECT 
	M_VALLENOR_APPROVE_TABLE_RECORD.SN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PSN_NOTINSTREET.IDCARD, 
	M_PSN_NOTINSTREET.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME,  
	M_VALLENOR_APPROVE_TABLE_RECORD.OPDATE  ,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
");
                if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    sbSQL.AppendLine(@" 
	,M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO
    ,M_VALLENOR_EXCHANGE_RECORD.SN AS EXCHANGESN 
    ,M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO 
    ,M_VALLENOR_EXCHANGE_RECORD.BILL_COUNT
    ,M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT
    ,M_VALLENOR_EXCHANGE_RECORD.FEE_DATE
    ,M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    ,M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG
    ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
    ,M_VALLENOR_EXCHANGE_RECORD.START_DATE as Inh_In_Date
    ,M_VALLENOR_EXCHANGE_RECORD.END_DATE as Inh_Out_Date
    ,M_VALLENOR_EXCHANGE_RECORD.First_IN_DATE
    ,M_VALLENOR_EXCHANGE_RECORD.Inh_Type
    ,M_VALLENOR_EXCHANGE_RECORD.Inh_Mode
    ,M_VALLENOR_EXCHANGE_RECORD.Out_MODE
    ,M_VALLENOR_EXCHANGE_RECORD.Diag_Type
    ,M_VALLENOR_EXCHANGE_RECORD.Diag_Info
    ,M_VALLENOR_EXCHANGE_RECORD.SPECIALTYPE as SPEC_ID
    ,M_VALLENOR_EXCHANGE_RECORD.GS_Card as GS_ID
    ,M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT
    ,M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT 
   ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO");
                }


                // Here the corporation is joined through M_PSN_NOTINSTREET.DECLARE_CORP.
                sbSQL.AppendLine(@"
FROM M_VALLENOR_APPROVE_TABLE_RECORD 
	INNER JOIN M_PSN_NOTINSTREET 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN = M_PSN_NOTINSTREET.PSNSN
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN M_CORPORATION_COMMON
        ON  M_PSN_NOTINSTREET.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
");
                if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    sbSQL.AppendLine(@" LEFT JOIN M_VALLENOR_EXCHANGE_RECORD
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN ");
                }


                sbSQL.AppendLine(@"
WHERE 1=1
");

                if (!string.IsNullOrEmpty(batchNo))
                {
                    sbSQL.AppendLine(string.Format("  AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO ={0}", SqlNumber(batchNo)));
                }
                else
                {
                    sbSQL.AppendLine(@"
    AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 ");
                }

                if (!string.IsNullOrEmpty(corpSN))
                {
                    sbSQL.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = {0}", SqlNumber(corpSN)));
                }
                if (!string.IsNullOrEmpty(medType))
                {
                    sbSQL.AppendLine(string.Format(" AND M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ({0})",
                        string.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray())))));
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sbSQL.AppendFormat(" AND EXISTS(SELECT * FROM M_VALLENOR_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN AND ISGS = '{0}')", isGS.Replace("'", "''")).AppendLine();
                }
            }

            // The whole union runs as one statement, and the result takes its column names from
            // the first block.
            DataSet ds = db.GetDataSet(sbSQL.ToString());
            return ds;
        }

        /// <summary>
        /// Writes one export-data row into a prepared export row: the mapped other-city code, the
        /// inpatient fields, and the fee totals from the item summary. drTemp must carry the
        /// exchange columns, which only the non-Normal shape of GetExportData provides. drExport is
        /// passed by ref, but only its columns are written.
        /// </summary>
        public void GSInHCount(System.Data.DataRow drTemp, ref DataRow drExport)
        {
            // Area BB maps to "1" and other-city type WBQT maps to "3". Any other value passes
            // through unchanged. The area check is tested first, so a BB row gives "1" whatever
            // its other-city type is.
            drExport["OTHER_CITY_TYPE"] = Convert.ToString(drTemp["Area_Flag"]) == Convert.ToInt16(LOCAL_OR_OTHER_CITIES_Enums.BB).ToString() ? "1" : Convert.ToString(drTemp["OTHER_CITIES_TYPE"]) == Convert.ToInt16(OTHER_CITIES_TYPE.WBQT).ToString() ? "3" : Convert.ToString(drTemp["OTHER_CITIES_TYPE"]);
            // Values are copied as they are, so DBNull in the source stays DBNull in the export.
            drExport["First_IN_DATE"] = drTemp["First_IN_DATE"];
            drExport["Inh_Type"] = drTemp["Inh_Type"];
            drExport["Inh_Mode"] = drTemp["Inh_Mode"];
            drExport["Out_MODE"] = drTemp["Out_MODE"];
            drExport["Diag_Type"] = drTemp["Diag_Type"];
            drExport["Diag_Info"] = drTemp["Diag_Info"];
            drExport["SPEC_ID"] = drTemp["SPEC_ID"];
            drExport["GS_ID"] = drTemp["GS_ID"];

            // The summary is looked up by whatever the row's SN column holds. In GetExportData
            // rows that is the approval record's SN, while the exchange SN is returned as
            // EXCHANGESN.
            string sExchangeSN = drTemp["SN"].ToString();
            DataSet dsItem = GetItemSummaryRecordByExchangeSN(null, sExchangeSN);

            // When no summary rows come back, the fee columns of drExport are left untouched.
            if (dsItem != null && dsItem.Tables.Count > 0 && dsItem.Tables[0].Rows.Count > 0)
            {
                // The first flag is true here and false in GSNormalCount; this is the only
                // difference in how the two methods fill fees.
                FillItemSummaryAmnt(drExport, dsItem, true, true);
            }
        }

        /// <summary>
        /// Sets only the other-city code and the fee totals. It reads just SN, Area_Flag and
        /// OTHER_CITIES_TYPE, so it also works on Normal-shape rows that lack exchange columns.
        /// </summary>
        public void GSNormalCount(System.Data.DataRow drTemp, ref DataRow drExport)
        {
            string sExchangeSN = drTemp["SN"].ToString();
            // This uses the same mapping as the inpatient case: BB gives "1", WBQT gives "3",
            // and anything else is passed through.
            drExport["OTHER_CITY_TYPE"] = Convert.ToString(drTemp["Area_Flag"]) == Convert.ToInt16(LOCAL_OR_OTHER_CITIES_Enums.BB).ToString() ? "1" : Convert.ToString(drTemp["OTHER_CITIES_TYPE"]) == Convert.ToInt16(OTHER_CITIES_TYPE.WBQT).ToString() ? "3" : Convert.ToString(drTemp["OTHER_CITIES_TYPE"]);

            DataSet dsItem = GetItemSummaryRecordByExchangeSN(null, sExchangeSN);

            if (dsItem != null && dsItem.Tables.Count > 0 && dsItem.Tables[0].Rows.Count > 0)
            {
                FillItemSummaryAmnt(drExport, dsItem, false, true);
            }
        }

        /// <summary>
        /// Fills an SY export row: a two-value area code, child and difficulty fields, and every
        /// fee column from an SYDiaItemSummary built over the item summary.
        /// </summary>
        public void SYInHCount(System.Data.DataRow drTemp, ref DataRow drExport)
        {
            // The SY export reduces the area to two values: "0" for BB and "1" for every other
            // area. This differs from the GS mapping.
            drExport["OTHER_CITY_TYPE"] = Convert.ToString(drTemp["Area_Flag"]) == Convert.ToInt16(LOCAL_OR_OTHER_CITIES_Enums.BB).ToString() ? "0" : "1";
            // The source column BABY_COUNT is written to the export column CHILD_NUM.
            drExport["CHILD_NUM"] = drTemp["BABY_COUNT"];
            drExport["IS_DIFFICULT"] = drTemp["IS_DIFFICULT"];
            // Reading ExchangeSN throws if the column is absent, so drTemp must come from the
            // non-Normal shape that includes EXCHANGESN.
            string sExchangeSN = drTemp["ExchangeSN"].ToString();
            string sAppSN = drTemp["SN"].ToString();
            // Unlike the GS methods, there is no empty-result check. Every fee column is always
            // written from whatever the summary object returns.
            DataSet dsItem = GetItemSummaryRecordByExchangeSN(null, sAppSN);
            SYDiaItemSummary SYItemSummary = new SYDiaItemSummary(dsItem);
            // IsNormal is set before any amount is read, so every read below sees the non-normal
            // setting.
            SYItemSummary.IsNormal = false;
            // The casts make these reads use ItemSummary's members, which matters if
            // SYDiaItemSummary declares members with the same names. The fees from OPER_FEE_AMNT
            // onward are read from the SY type directly.
            drExport["WEST_FEE_AMNT"] = ((ItemSummary)SYItemSummary).WEST_FEE_AMNT;
            drExport["CHINESE_FEE_AMNT"] = ((ItemSummary)SYItemSummary).CHINESE_FEE_AMNT;
            drExport["CHECK_FEE_AMNT"] = ((ItemSummary)SYItemSummary).CHECK_FEE_AMNT;
            drExport["CURE_FEE_AMNT"] = ((ItemSummary)SYItemSummary).CURE_FEE_AMNT;
            drExport["TEST_FEE_AMNT"] = ((ItemSummary)SYItemSummary).TEST_FEE_AMNT;
            drExport["MATERIAL_FEE_AMNT"] = ((ItemSummary)SYItemSummary).MATERIAL_FEE_AMNT;
            drExport["OPER_FEE_AMNT"] = SYItemSummary.OPER_FEE_AMNT;
            drExport["BLOOD_FEE_AMNT"] = SYItemSummary.BLOOD_FEE_AMNT;
            drExport["OXY_FEE_AMNT"] = SYItemSummary.OXY_FEE_AMNT;
            drExport["NURS_FEE_AMNT"] = SYItemSummary.NURS_FEE_AMNT;
            drExport["DIAG_FEE_AMNT"] = SYItemSummary.DIAG_FEE_AMNT;
            drExport["BED_FEE_AMNT"] = SYItemSummary.BED_FEE_AMNT;
            drExport["ANES_FEE_AMNT"] = SYItemSummary.ANES_FEE_AMNT;
            drExport["WARM_FEE_AMNT"] = SYItemSummary.WARM_FEE_AMNT;
            drExport["ACCO_FEE_AMNT"] = SYItemSummary.ACCO_FEE_AMNT;
            drExport["AIRCON_FEE_AMNT"] = SYItemSummary.AIRCON_FEE_AMNT;
            drExport["DELI_FEE_AMNT"] = SYItemSummary.DELI_FEE_AMNT;
            // The export column MEDSRV_FEE_AMNT takes the base class's
            // MEDICALSERVICECHARGE_FEE_AMNT.
            drExport["MEDSRV_FEE_AMNT"] = ((ItemSummary)SYItemSummary).MEDICALSERVICECHARGE_FEE_AMNT;
            drExport["OTHER_FEE_AMNT"] = ((ItemSummary)SYItemSummary).OTHER_FEE_AMNT;
        }
    }
}
