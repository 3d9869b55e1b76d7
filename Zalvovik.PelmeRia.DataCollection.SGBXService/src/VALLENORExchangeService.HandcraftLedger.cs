/*
 * Produces ledger export rows for manually entered approval records, plus dictionary lookups, for
 * this exchange service. GetHandcraftExportDetail calls GetExportDataBySN. That method assembles
 * one SQL statement, which joins up to three person sources with UNION ALL depending on appInfo.
 * GetHandcraftExportDetail then maps each result row into the caller's DataTable, using per-row
 * helpers and extra queries that differ between the Normal type and the rest.
 * GetDictionaryExtension builds one query per requested table and runs them together. ToSqlInList
 * and QuoteTableName escape values and identifiers before they are spliced into the SQL text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 工伤、生育手工业务数据交换服务
    /// </summary>
    public partial class VALLENORExchangeService : System.MarshalByRefObject, IGSSYExchangeService
    {
        #region 手工业务台账

        /// <summary>
        /// 根据报盘批次号、医疗类别获取业务数据
        /// </summary>
        private DataSet GetExportDataBySN(List<string> batchNos, string medType, string isGS, string appInfo)
        {
            // Every fragment below is appended in order to one statement, so each branch's SELECT,
            // FROM and WHERE pieces must stay in this sequence; the statement is sent only once,
            // at the end.
            StringBuilder strSql = new StringBuilder();
            // Only the Normal code is queried as given; every other medType is widened to the two
            // codes 21 and 31, so the caller's own value is not used as a filter in that case.
            string strMedType = medType.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()) ? medType : "21,31";
            // The first branch reads name and ID card from M_PERSON_COMMON. The later UNION ALL
            // branches repeat this column list in the same order from other person tables, because
            // UNION ALL matches columns by position. A column added here must be added to every
            // branch.
            strSql.AppendLine(@"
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
	                            M_VALLENOR_APPROVE_TABLE_RECORD.EXP_DATE ,
                                M_VALLENOR_APPROVE_TABLE_RECORD.OpDate,
                                M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
                            ");
            // The exchange-record columns are added only outside Normal. The same test guards the
            // matching join in each branch, so the select list and the FROM clause always agree.
            if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
            {
                strSql.AppendLine(@" 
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
    ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO 
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO ");
            }

            // The INNER JOIN keeps only approve records whose PSNSN exists in M_PERSON_COMMON. The
            // other joins are LEFT, so a missing dictionary row leaves its name column null rather
            // than dropping the record.
            strSql.AppendLine(@"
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
                strSql.AppendLine(@" LEFT JOIN M_VALLENOR_EXCHANGE_RECORD
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN ");
            }
            // The corporation is LEFT JOINed, but testing its STATUS here drops approve records
            // with no matching corporation from this branch, since their STATUS is null.
            strSql.AppendLine(@"
WHERE M_CORPORATION_COMMON.STATUS = '1'
AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
 AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 
");
            // Example: a non-Normal medType gives strMedType "21,31", which becomes MEDICAL_TYPE
            // IN ('21','31'); the Normal value yields a one-item list.
            strSql.AppendLine(string.Format(" AND M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ({0})", ToSqlInList(strMedType.Split(",".ToCharArray()))));
            // When reached from GetHandcraftExportDetail, batchNos has already been checked to be
            // non-null and non-empty.
            strSql.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO IN ({0}) ", ToSqlInList(batchNos)));
            // A null or empty isGS adds no ISGS filter, so records of both kinds in the batches
            // are returned.
            if (!string.IsNullOrEmpty(isGS))
            {
                strSql.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.ISGS='{0}' ", isGS.Replace("'", "''")));
            }
            // appInfo is upper-cased for both branch tests, so it must be non-null, and the match
            // ignores case. "JD" adds the M_PSN_RED_LIST branch, and because "JD" is not "ZJRC" it
            // also gets the M_PSN_NOTINSTREET branch below.
            if (appInfo.ToUpper() == "JD")
            {
                // This branch reaches the corporation through M_PSN_RED_LIST.CORPSN rather than
                // the approve record's DECLARE_CORP. It has no corporation STATUS filter, so rows
                // without a corporation stay, with null SSN and CORP_NAME.
                strSql.AppendLine(@"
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
    M_VALLENOR_APPROVE_TABLE_RECORD.EXP_DATE ,
	M_VALLENOR_APPROVE_TABLE_RECORD.OPDATE  ,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
");
                // Uses the same medType test as the first branch, so this SELECT has the same
                // column count for the UNION ALL.
                if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    strSql.AppendLine(@" 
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
    ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO ");
                }

                strSql.AppendLine(@"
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
                    strSql.AppendLine(@" LEFT JOIN M_VALLENOR_EXCHANGE_RECORD
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN ");
                }

                // WHERE 1=1 lets each following condition start with AND.
                strSql.AppendLine(@"
WHERE 1=1
 AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
 AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 
");
                // The medical type, batch and ISGS filters are repeated because each UNION ALL
                // branch filters only its own rows.
                strSql.AppendLine(string.Format(" AND M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ({0})", ToSqlInList(strMedType.Split(",".ToCharArray()))));
                strSql.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO IN ({0}) ", ToSqlInList(batchNos)));
                if (!string.IsNullOrEmpty(isGS))
                {
                    strSql.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.ISGS='{0}' ", isGS.Replace("'", "''")));
                }
            }
            // Every appInfo except "ZJRC" (in any case) gets this M_PSN_NOTINSTREET branch.
            // Example: "jd" gives three branches, "zjrc" gives one, and any other value gives two.
            if (appInfo.ToUpper() != "ZJRC")
            {
                strSql.AppendLine(@"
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
    M_VALLENOR_APPROVE_TABLE_RECORD.EXP_DATE ,
	M_VALLENOR_APPROVE_TABLE_RECORD.OPDATE  ,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
");
                if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    strSql.AppendLine(@" 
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
    ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
   ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE
    ,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO 
");
                }

                // Here the corporation comes from M_PSN_NOTINSTREET.DECLARE_CORP, again with no
                // corporation STATUS filter.
                strSql.AppendLine(@"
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
                    strSql.AppendLine(@" LEFT JOIN M_VALLENOR_EXCHANGE_RECORD
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN ");
                }

                strSql.AppendLine(@"
WHERE 1=1
    AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
    AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 
");
                strSql.AppendLine(string.Format(" AND M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ({0})", ToSqlInList(strMedType.Split(",".ToCharArray()))));
                strSql.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO IN ({0}) ", ToSqlInList(batchNos)));
                if (!string.IsNullOrEmpty(isGS))
                {
                    strSql.AppendLine(string.Format(" AND  M_VALLENOR_APPROVE_TABLE_RECORD.ISGS='{0}' ", isGS.Replace("'", "''")));
                }
            }
            // All branches run as one statement. The combined rows arrive in the first table of
            // the returned DataSet, which is the only table the caller reads.
            DataSet ds = db.GetDataSet(strSql.ToString());
            return ds;
        }

        /// <summary>
        /// 将取值列表转为带引号的 SQL IN 列表
        /// </summary>
        private static string ToSqlInList(IEnumerable<string> values)
        {
            List<string> quoted = new List<string>();
            foreach (string value in values)
            {
                // A null value becomes an empty string, and each single quote is doubled so a
                // value cannot end the literal early.
                quoted.Add((value ?? string.Empty).Replace("'", "''"));
            }
            // Example: ["A", "O'B"] gives 'A','O''B'. An empty sequence gives '', a single empty
            // literal, so the IN list stays syntactically valid.
            return string.Format("'{0}'", string.Join("','", quoted.ToArray()));
        }

        /// <summary>
        /// 获取手工业务台账明细
        /// </summary>
        public void GetHandcraftExportDetail(string appInfo, List<string> batchNos, string corpSN, string isGS, string medType, ref DataTable dtExport)
        {
            // Both null and an empty list are rejected before any query runs.
            if (batchNos == null || batchNos.Count == 0)
            {
                throw new ArgumentNullException("bachNos", "报盘批号不能为空");
            }
            DataSet dsExport = GetExportDataBySN(batchNos, medType, isGS, appInfo);
            // With no rows the method returns without touching dtExport, so the caller keeps
            // whatever the table already held.
            if (dsExport == null || dsExport.Tables.Count == 0 || dsExport.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // Link info is read once for corpSN, and its first row fills Link_Man and Link_Tel on
            // every export row. When it has no rows, those columns are left unset.
            DataSet dsLinkInfo = GetMedicalLinkInfo(corpSN, "-1");//获取联系人信息
            int i = 0;
            foreach (DataRow dr in dsExport.Tables[0].Rows)
            {
                // dtExport must already define every column written below; indexing a column name
                // it lacks throws.
                DataRow newRow = dtExport.NewRow();

                string appSN = Convert.ToString(dr["SN"]);
                // Example: SN "123" becomes "00000000000000000123"; an SN of 20 or more characters
                // is kept unchanged.
                newRow["DIAG_HAND_ID"] = appSN.PadLeft(20, '0');
                newRow["REPORT_DATE"] = dr["EXP_DATE"];
                // Takes the first eight characters of OpDate as text. A value shorter than eight
                // characters throws ArgumentOutOfRangeException.
                newRow["INPUT_DATE"] = Convert.ToString(dr["OpDate"]).Substring(0, 8);
                newRow["UNIT_CODE"] = dr["SSN"];
                newRow["PER_NAME"] = dr["Psn_Name"];
                newRow["ID_CARD"] = dr["IDCard"];
                newRow["M_CLASS"] = dr["Medical_Type"];
                newRow["M_CLASS_NAME"] = dr["Medical_Type_Name"];
                newRow["UPDATE_DATE"] = "";
                newRow["REPORT_AGAIN_DATE"] = "";
                newRow["UNIT_NAME"] = dr["Corp_Name"];
                newRow["Sign_Flag"] = dr["BARCODE"];
                newRow["AREA_FLAG"] = dr["AREA_FLAG"];
                newRow["AREA_FLAG_NAME"] = dr["AREA_FLAG_NAME"];
                newRow["OTHER_CITY_TYPE_NAME"] = dr["OTHER_CITIES_TYPE_NAME"];
                if (dsLinkInfo != null && dsLinkInfo.Tables.Count > 0 && dsLinkInfo.Tables[0].Rows.Count > 0)
                {
                    newRow["Link_Man"] = dsLinkInfo.Tables[0].Rows[0]["LinkName"];
                    newRow["Link_Tel"] = dsLinkInfo.Tables[0].Rows[0]["LinkTel"];
                }


                // Normal rows take fees from helper methods and an aggregate over exchange
                // records. All other types read them straight from the exchange-record columns the
                // query added.
                if (medType == Convert.ToInt16(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.HandCraftTypeEnum.Normal).ToString())
                {
                    #region 公免救助
                    // isGS is compared with the GS enum value's number as text. Any other value,
                    // including null or empty, takes the non-GS path.
                    if (Convert.ToInt16((VALLENORTypeEnum.GS)).ToString().Equals(isGS))
                    {
                        GSNormalCount(dr, ref newRow);
                    }
                    else
                    {
                        SYNormalCount(dr, ref newRow);
                        // Tests AREA_FLAG in newRow as it stands after SYNormalCount; only the
                        // value 3 triggers the fee and hospital lookup by approval number.
                        if (newRow["AREA_FLAG"].ToString().Equals(3.ToString()))
                        {
                            GetFeeAndHosByAppNo(appSN, ref newRow);
                        }


                        newRow["ELEC_BILL_INFO"] = GetExchangeELECTRONICINVOICE(appSN);
                    }
                    StringBuilder sbCharge = new StringBuilder();
                    // Without GROUP BY, this aggregate returns exactly one row even when no
                    // exchange record matches, with nulls in all three columns. So Rows[0] exists
                    // whenever the query succeeds. appSN is inserted without quotes.
                    sbCharge.AppendFormat(@"SELECT 
	                                    Convert(nvarchar,MIN(FEE_DATE)) AS FEE_Date, 
	                                    Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT,
                                        Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT
                                    FROM M_VALLENOR_EXCHANGE_RECORD  
                                    WHERE APPROVE_TAB_NO={0}", appSN);
                    DataSet dsCharge = db.GetDataSet(sbCharge.ToString());

                    if (dsCharge != null && dsCharge.Tables.Count > 0 && dsCharge.Tables[0].Rows.Count > 0)
                    {
                        newRow["Fee_Date"] = dsCharge.Tables[0].Rows[0]["FEE_Date"];
                        newRow["FEE_COUNT"] = dsCharge.Tables[0].Rows[0]["BILL_COUNT"];
                    }
                    // DataRow is a reference type, so the helper writes into the same row that is
                    // added below.
                    GetExportExchangeChargeNo(isGS, newRow, appSN);
                    // Written after all the helpers, so this SUM is the FEE_AMNT value the row
                    // keeps. A null sum becomes an empty string through Convert.ToString.
                    newRow["FEE_AMNT"] = Convert.ToString(dsCharge.Tables[0].Rows[0]["FEE_AMNT"]);
                    #endregion
                }
                else
                {
                    #region 公务员、劳模
                    if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                    {
                        // These columns exist only because the query added the exchange-record
                        // columns for non-Normal types. A LEFT JOIN miss leaves them DBNull.
                        newRow["FEE_CODE"] = dr["CHARGE_NO"];
                        newRow["FEE_COUNT"] = dr["BILL_COUNT"];
                        newRow["CASE_CODE"] = dr["DIAG_INH_NO"];
                        newRow["Inh_In_Date"] = dr["Inh_In_Date"];
                        newRow["Inh_Out_Date"] = dr["Inh_Out_Date"];
                        newRow["FEE_DATE"] = dr["FEE_DATE"];
                        newRow["AREA_FLAG"] = Convert.ToString(dr["Area_Flag"]);
                        newRow["AREA_FLAG_NAME"] = Convert.ToString(dr["AREA_FLAG_NAME"]);
                        newRow["HOS_CODE"] = dr["MEDI_ORG"];
                        newRow["OUT_HOS_NAME"] = dr["NOMEDI_ORG"];
                        // Uses NOMEDI_ORG when it is non-empty; otherwise looks up a name for the
                        // MEDI_ORG code through getHOS_Name.
                        newRow["Medi_Org_Name"] = !string.IsNullOrEmpty(dr["NOMEDI_ORG"].ToString()) ? dr["NOMEDI_ORG"] : getHOS_Name(dr["MEDI_ORG"].ToString());
                        newRow["FEE_AMNT"] = dr["FEE_AMNT"];
                        newRow["Inh_Mode"] = dr["Inh_Mode"];
                        newRow["CASE_CODE"] = dr["DIAG_INH_NO"];
                        if (Convert.ToInt16((VALLENORTypeEnum.GS)).ToString().Equals(isGS))
                        {
                            GSInHCount(dr, ref newRow);
                        }
                        else
                        {
                            SYInHCount(dr, ref newRow);
                            //电子票据
                            if (!string.IsNullOrEmpty(dr["ELECTRONICINVOICE_NO"].ToString()) && !string.IsNullOrEmpty(dr["ELECTRONICINVOICE_CODE"].ToString()))
                            {
                                // Set only when both the invoice code and the number are present.
                                // Example: code "A1" and number "77" give "(A1,77)". GS rows get
                                // no ELEC_BILL_INFO on this path.
                                newRow["ELEC_BILL_INFO"] = "(" + dr["ELECTRONICINVOICE_CODE"].ToString() + "," + dr["ELECTRONICINVOICE_NO"].ToString() + ")";
                            }
                        }
                    }
                    #endregion
                }
                // Numbers the rows 1, 2, 3 in query order. The count restarts at 1 on every call,
                // even if dtExport already had rows.
                newRow["Input_ID"] = ++i;
                dtExport.Rows.Add(newRow);
            }
            // Marks every row in dtExport as Unchanged, including any added before this call, so
            // the table reports no pending changes afterwards.
            dtExport.AcceptChanges();
        }
        /// <summary>
        /// 获取公免救助相关字典扩展接口
        /// </summary>
        public DataSet GetDictionaryExtension(string tableName, bool isAll = false)
        {
           // tableName is a comma-separated list. Each item yields one query at the same index in
           // sqlList, and items is passed along with the queries to GetDataSetFromTables. Example:
           // "D_A,D_B" gives two queries.
           string[] items = tableName.Split(",".ToCharArray());
           string[] sqlList = new string[items.Length];
           for (int i = 0; i < items.Length; i++)
           {
               string quotedTable = QuoteTableName(items[i]);
               // The name test uses the untrimmed item, upper-cased. A name with surrounding
               // spaces therefore falls to the generic CODE, NAME query, even though
               // QuoteTableName trims it.
               if (items[i].ToUpper().Equals("D_ZHENLIAOXIANGMUFEIYONG"))
               {
                   // When isAll is true, the STATUS = 1 filter is dropped and inactive rows are
                   // returned too; WHERE 1=1 lets the optional AND be appended.
                   sqlList[i] = "SELECT Item_Name,Item_Cost,Item_Code FROM " + quotedTable + " WHERE 1=1" + (isAll ? "" : " and STATUS = 1") + " ORDER BY Item_Code";
               }
               else if (items[i].ToUpper().Equals("D_MEDICALSERVICECHARGE"))
               {
                   // Ordered by Item_Code descending, unlike the ascending order of the other two
                   // query shapes.
                   sqlList[i] = "SELECT Item_Name,Item_Cost,Item_Code,ITEM_SN,HOS_LEVEL FROM " + quotedTable + " WHERE 1=1" + (isAll ? "" : " and STATUS = 1") + " ORDER BY Item_Code desc";
               }
               else
               {
                   // Every other table must have CODE and NAME columns, and also STATUS when isAll
                   // is false.
                   sqlList[i] = "SELECT CODE, NAME FROM " + quotedTable + " WHERE 1=1" + (isAll ? "" : " and STATUS = 1") + "  ORDER BY CODE";
               }
           }
           return db.GetDataSetFromTables(sqlList,items);
        }

        /// <summary>
        /// 将表名按分隔标识符方式加方括号引用
        /// </summary>
        private static string QuoteTableName(string name)
        {
            // Each dot-separated part is trimmed and bracketed, so a dot is always treated as a
            // separator. Example: "dbo.D_X" gives "[dbo].[D_X]", and null gives "[]".
            string[] parts = (name ?? string.Empty).Trim().Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // A closing bracket inside a part is doubled so it cannot end the identifier
                // early: "a]b" gives "[a]]b]".
                parts[i] = "[" + parts[i].Trim().Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #endregion
    }
}
