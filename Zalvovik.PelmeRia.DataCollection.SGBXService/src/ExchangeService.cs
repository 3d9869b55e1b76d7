/*
 * Builds and runs the queries behind manual claim settlement. It saves exchange records with their
 * item details and personal-pay rows, lists unapproved records and approval history, and turns
 * approved claims into export rows. The export path starts in the Make*HandcraftExportData
 * methods. They fix the medical-type list and call GetExportData, and MakeHandcraftExportData
 * expands its rows into the caller's table with fee sums, item summaries, contacts and invoice
 * text. Saving goes through the list overload of AddOrUpdateExchangeInfo, which writes each record
 * inside one transaction. The export queries splice numeric literals and quote-doubled strings
 * into SQL text, while the other queries pass named parameters built with CreateParameter.
 */
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Linq;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 结帐业务服务类
    /// </summary>
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {
        /// <summary>
        /// 获取上报数据
        /// </summary>
        /// <param name="batchNo">批次号</param>
        /// <param name="corpSN">单位号</param>
        /// <param name="medType">业务类型</param>
        /// <param name="dataSource">数据来源( 1手工录入 2医院上传 3电子申报)</param>
        /// <param name="appInfo">特殊人员</param>
        /// <returns>上报数据</returns>
        private DataSet GetExportData(string batchNo, string corpSN, string medType, string dataSource, string appInfo)
        {
            // Both numeric filters are reduced to bare number literals before being spliced into
            // the SQL text. A value that is not a number makes decimal.Parse throw here, before
            // any query runs.
            if (!String.IsNullOrEmpty(batchNo))
            {
                // For example, " 0042 " becomes 42, so the batch number is compared as a number,
                // not as text.
                batchNo = ToNumericLiteral(batchNo);
            }
            if (!String.IsNullOrEmpty(corpSN))
            {
                // The scale of the parsed value is kept, so "7.0" is spliced as 7.0 rather than 7.
                corpSN = ToNumericLiteral(corpSN);
            }

            // The main SELECT and the optional UNION ALL branch must list the same columns in the
            // same order. Any column added to one branch has to be added to the other.
            StringBuilder sqlExport = new StringBuilder();
            // These aliases are the names later code reads from each result row, such as SN,
            // OPDATE, SSN, CORP_NAME, PSN_NAME, IDCARD and BARCODE. MakeHandcraftExportData and
            // SetOtherCityType look them up by name, so renaming an alias breaks those readers.
            sqlExport.AppendLine(
@"
SELECT 
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PERSON_COMMON.IDCARD, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_APPROVE_TABLE_RECORD.OPDATE ,
    M_APPROVE_TABLE_RECORD.BARCODE
");

            // Manual-input exports also carry the exchange record's charge number and electronic
            // invoice fields. The matching LEFT JOIN is added further down under the same
            // condition, so the two tests must stay in step.
            if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Input).ToString())
            {
                // EXCHANGESN is the marker MakeHandcraftExportData tests with Columns.Contains.
                // When it is present, that method replaces the fee code, bill count and fee amount
                // with the values of the single exchange record on the row.
                sqlExport.AppendLine(
@" ,
	M_EXCHANGE_RECORD.CHARGE_NO
    ,M_EXCHANGE_RECORD.SN AS EXCHANGESN,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE
");
            }

            // The nested parentheses around the joins follow the Access-style join syntax. Keep
            // them balanced if a join is added or removed.
            sqlExport.AppendLine(
@"
FROM ((((M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_Person_Common.PSNSN) 
	LEFT JOIN M_CORPORATION_COMMON 
		ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_Common.CORPSN) 
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE) 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE) 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE ");

            // The LEFT JOIN can return one row per exchange record. An approval with several
            // manual exchange records therefore appears several times in the result.
            if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Input).ToString())
            {
                // No source filter sits on this join itself. An approval's exchange records from
                // any source are joined, and the EXISTS test further down only checks that at
                // least one of them has the requested source.
                sqlExport.AppendLine(@" LEFT JOIN M_EXCHANGE_RECORD
		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN ");
            }

            // Only claims whose declaring corporation has STATUS '1' are kept. Because this tests
            // a LEFT JOINed table, approvals with no matching corporation are dropped too.
            sqlExport.AppendLine(
                @"
WHERE M_CORPORATION_COMMON.STATUS = '1'
");

            // A batch number selects that batch whatever its export status, so an earlier export
            // can be produced again. Without a batch number, only approved claims (STATUS 1) not
            // yet exported (EXP_STATUS 0) are taken.
            if (!String.IsNullOrEmpty(batchNo))
            {
                // batchNo is already a bare numeric literal here, so it is spliced without quotes.
                sqlExport.AppendLine(@"  AND M_APPROVE_TABLE_RECORD.EXP_BATCH_NO =" + batchNo);
            }
            else
            {
                // This default is what makes a repeated call without a batch number pick up only
                // new work. Once rows are marked exported, they drop out of this branch.
                sqlExport.AppendLine(
                @"
    AND M_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_APPROVE_TABLE_RECORD.STATUS = 1 ");
            }

            if (!String.IsNullOrEmpty(corpSN))
            {
                // corpSN is spliced unquoted for the same reason as the batch number. An empty
                // corpSN leaves every declaring corporation in.
                sqlExport.AppendLine(" AND  M_APPROVE_TABLE_RECORD.DECLARE_CORP = " + corpSN);
            }

            // The Make*HandcraftExportData callers pass either a single code or a comma list built
            // from enum values, and both reach this IN clause.
            if (!String.IsNullOrEmpty(medType))
            {
                // A comma-separated list becomes a quoted IN list, and embedded quotes are
                // doubled. For example, "11,12" gives IN ('11','12'). A trailing comma adds an
                // empty '' entry.
                sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
            }


            // The in-hospital and emergency-observation callers pass null here, so for them
            // neither the source restriction nor the manual-input columns apply.
            if (!String.IsNullOrEmpty(dataSource))
            {
                // This restricts the claims to those with at least one exchange record from the
                // given source. It works independently of the manual-input join above.
                sqlExport.AppendFormat(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
            }

            // 普通 + 人员资格特殊
            if (appInfo.ToUpper() == "JD")
            {
                // With "JD", persons on M_PSN_RED_LIST are appended. Their identity comes from the
                // red list rather than M_PERSON_COMMON, and their corporation is found through the
                // red list's CORPSN. appInfo must not be null, since ToUpper is called on it.
                sqlExport.AppendLine(
@"
UNION ALL
SELECT 
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PSN_RED_LIST.IDCARD, 
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME,  
	M_APPROVE_TABLE_RECORD.OPDATE  ,
    M_APPROVE_TABLE_RECORD.BARCODE
");
                // This repeats the manual-input columns so that both branches of the UNION ALL
                // have the same column count.
                if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Input).ToString())
                {
                    // The select list of this branch must match the first branch column for
                    // column, both in count and in order. The manual-input block is therefore
                    // added at the same position, after BARCODE.
                    sqlExport.AppendLine(@" ,
	M_EXCHANGE_RECORD.CHARGE_NO
    ,M_EXCHANGE_RECORD.SN AS EXCHANGESN,
 M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE
");
                }

                // The INNER JOIN to M_PSN_RED_LIST means only approvals whose person is on the red
                // list come through this branch. A person in both M_PERSON_COMMON and the red list
                // can appear in both branches, and UNION ALL keeps both copies.
                // MakeHandcraftExportData then collapses them by SN, unless the target table has
                // DIAG_HAND_ID.
                sqlExport.AppendLine(@"
FROM M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PSN_RED_LIST 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN M_CORPORATION_COMMON
        ON M_PSN_RED_LIST.CORPSN = M_CORPORATION_COMMON.CORPSN
");


                if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Input).ToString())
                {
                    // This mirrors the join added to the first branch, so that the manual-input
                    // columns selected above have a source table.
                    sqlExport.AppendLine(@" LEFT JOIN M_EXCHANGE_RECORD
		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN ");
                }

                // This branch has no corporation STATUS filter. WHERE 1=1 lets every later
                // condition start with AND.
                sqlExport.AppendLine(
                @"
WHERE 1=1
");

                // The filters below mirror the first branch. A change made to one branch's filters
                // should be made to the other as well.
                if (!String.IsNullOrEmpty(batchNo))
                {
                    // The same batch rule as the first branch applies here, so a re-export of a
                    // batch also picks up its red-list approvals.
                    sqlExport.AppendLine(@"  AND M_APPROVE_TABLE_RECORD.EXP_BATCH_NO =" + batchNo);
                }
                else
                {
                    sqlExport.AppendLine(
                    @"
    AND M_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_APPROVE_TABLE_RECORD.STATUS = 1 ");
                }
                if (!String.IsNullOrEmpty(corpSN))
                {
                    // Here DECLARE_CORP still filters on the approval's declaring corporation,
                    // even though this branch takes the corporation name and SSN from the red
                    // list's CORPSN.
                    sqlExport.AppendLine(" AND  M_APPROVE_TABLE_RECORD.DECLARE_CORP = " + corpSN);
                }

                if (!String.IsNullOrEmpty(medType))
                {
                    // The same quote-doubled IN list is built a second time from medType, so both
                    // branches filter on identical codes.
                    sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
                }


                if (!String.IsNullOrEmpty(dataSource))
                {
                    // As in the first branch, dataSource goes into the text inside single quotes
                    // with embedded quotes doubled.
                    sqlExport.AppendFormat(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
                }
            }

            // Both branches run as one statement, so the result has a single table. Its column
            // names come from the first SELECT's aliases.
            DataSet dsExport = db.GetDataSet(sqlExport.ToString());
            return dsExport;
        }


        /// <summary>
        /// 获取上报数据
        /// </summary>
        /// <param name="batchNo">批次号</param>
        /// <param name="corpSN">单位号</param>
        /// <param name="medType">业务类型</param>
        /// <param name="dataSource">数据来源( 1手工录入 2医院上传 3电子申报)</param>
        /// <param name="appInfo">特殊人员</param>
        /// <returns>上报数据</returns>
        private DataSet GetExportDataForUpdate(string batchNo, string corpSN, string medType, string dataSource, string appInfo)
        {
            // The variant below always joins M_EXCHANGE_RECORD and selects CHARGE_NO in its first
            // branch, whatever the data source.
            if (!String.IsNullOrEmpty(batchNo))
            {
                batchNo = ToNumericLiteral(batchNo);
            }
            if (!String.IsNullOrEmpty(corpSN))
            {
                corpSN = ToNumericLiteral(corpSN);
            }

            StringBuilder sqlExport = new StringBuilder();
            // Unlike GetExportData, this select list ends at CHARGE_NO. It has no BARCODE,
            // EXCHANGESN or electronic-invoice columns, so rows from this query carry only the
            // charge number from the exchange record.
            sqlExport.AppendLine(
@"SELECT 
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PERSON_COMMON.IDCARD, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_APPROVE_TABLE_RECORD.OPDATE ,
	M_EXCHANGE_RECORD.CHARGE_NO	
FROM ((((M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_Person_Common.PSNSN) 
	LEFT JOIN M_CORPORATION_COMMON 
		ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_Common.CORPSN) 
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE) 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE) 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN M_EXCHANGE_RECORD
		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN
WHERE M_CORPORATION_COMMON.STATUS = '1'
");

            // The batch filter works as in GetExportData. A given batch number re-reads that batch
            // whatever its export status, while an empty one takes approved claims that have not
            // been exported.
            if (!String.IsNullOrEmpty(batchNo))
            {
                sqlExport.AppendLine(@"  AND M_APPROVE_TABLE_RECORD.EXP_BATCH_NO =" + batchNo);
            }
            else
            {
                sqlExport.AppendLine(
                @"
    AND M_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_APPROVE_TABLE_RECORD.STATUS = 1 ");
            }

            if (!String.IsNullOrEmpty(corpSN))
            {
                // corpSN was reduced to a numeric literal above, so it is appended unquoted.
                sqlExport.AppendLine(" AND  M_APPROVE_TABLE_RECORD.DECLARE_CORP = " + corpSN);
            }

            if (!String.IsNullOrEmpty(medType))
            {
                // This is the same comma-list to quoted IN conversion as in GetExportData. For
                // example, "61" gives IN ('61').
                sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
            }


            // This restricts the claims to those with an exchange record from the given source.
            // The string is quoted, with embedded quotes doubled.
            if (!String.IsNullOrEmpty(dataSource))
            {
                sqlExport.AppendFormat(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
            }

            // 普通 + 人员资格特殊
            if (appInfo.ToUpper() == "JD")
            {
                // The red-list branch of this query, appended only when appInfo is "JD" in any
                // letter case.
                sqlExport.AppendLine(
@"
UNION ALL
SELECT 
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PSN_RED_LIST.IDCARD, 
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME,  
	M_APPROVE_TABLE_RECORD.OPDATE ,
	M_EXCHANGE_RECORD.CHARGE_NO
FROM M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PSN_RED_LIST 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN M_CORPORATION_COMMON
        ON M_PSN_RED_LIST.CORPSN = M_CORPORATION_COMMON.CORPSN
    LEFT JOIN M_EXCHANGE_RECORD
		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN
WHERE 1=1
");

                // The red-list branch repeats the first branch's filters one for one. Because the
                // first branch always joins M_EXCHANGE_RECORD, this branch does too, and both
                // SELECTs end with CHARGE_NO so the column counts match.
                if (!String.IsNullOrEmpty(batchNo))
                {
                    sqlExport.AppendLine(@"  AND M_APPROVE_TABLE_RECORD.EXP_BATCH_NO =" + batchNo);
                }
                else
                {
                    sqlExport.AppendLine(
                    @"
    AND M_APPROVE_TABLE_RECORD.EXP_STATUS =  0 
	AND M_APPROVE_TABLE_RECORD.STATUS = 1 ");
                }
                if (!String.IsNullOrEmpty(corpSN))
                {
                    sqlExport.AppendLine(" AND  M_APPROVE_TABLE_RECORD.DECLARE_CORP = " + corpSN);
                }

                if (!String.IsNullOrEmpty(medType))
                {
                    // This uses the same medType list as the first branch.
                    sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
                }


                if (!String.IsNullOrEmpty(dataSource))
                {
                    sqlExport.AppendFormat(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
                }
            }


            // Since the exchange join is unconditional here, an approval with no exchange record
            // still appears once, with a null CHARGE_NO.
            DataSet dsExport = db.GetDataSet(sqlExport.ToString());
            return dsExport;
        }



        /// <summary>
        /// 填充项目汇总信息
        /// </summary>
        /// <param name="drExport">上报数据行</param>
        /// <param name="dsSum">项目汇总数据</param>
        private void FillItemSummary(DataRow drExport, DataSet dsSum)
        {
            // Each export column is taken from the summary entry with the given item code. Fee
            // columns use Amnt. The *_AMNT columns use Count, which is filled only for the
            // service-fee and TCM codes that have a count column.
            ExchangeItemSummary exisSum = new ExchangeItemSummary(dsSum);

            // 填充上报数据
            drExport["WEST_FEE"] = exisSum.ItemCollection["0100"].Amnt;
            // Each assignment copies one code's total into its own column. The code-to-column
            // pairing is fixed here, so a new item code needs a new line and a matching column in
            // the export table.
            drExport["CHINESE_ZHCH_FEE"] = exisSum.ItemCollection["0200"].Amnt;
            drExport["CHINESE_ZHC_FEE"] = exisSum.ItemCollection["0300"].Amnt;
            drExport["CHECK_CHG_FEE"] = exisSum.ItemCollection["0710"].Amnt;
            drExport["CHECK_CT_FEE"] = exisSum.ItemCollection["0724"].Amnt;
            drExport["CHECK_HC_FEE"] = exisSum.ItemCollection["0725"].Amnt;
            drExport["CHECK_FSH_FEE"] = exisSum.ItemCollection["0720"].Amnt;
            drExport["CHECK_BCH_FEE"] = exisSum.ItemCollection["0731"].Amnt;
            drExport["CURE_SHY_FEE"] = exisSum.ItemCollection["0816"].Amnt;
            drExport["CURE_SHX_FEE"] = exisSum.ItemCollection["0815"].Amnt;
            drExport["CURE_SHSH_FEE"] = exisSum.ItemCollection["0900"].Amnt;
            drExport["CURE_ZHL_FEE"] = exisSum.ItemCollection["0800"].Amnt;
            drExport["TEST_FEE"] = exisSum.ItemCollection["1000"].Amnt;
            drExport["OTHER_GCH_FEE"] = exisSum.ItemCollection["0600"].Amnt;
            drExport["OTHER_CHW_FEE"] = exisSum.ItemCollection["0500"].Amnt;
            drExport["OTHER_HL_FEE"] = exisSum.ItemCollection["1100"].Amnt;
            drExport["OTHER_JCH_FEE"] = exisSum.ItemCollection["0509"].Amnt;
            drExport["MATERIAL_FEE"] = exisSum.ItemCollection["9990"].Amnt;
            drExport["OTHER_FEE"] = exisSum.ItemCollection["9900"].Amnt;
            drExport["OTHER_OUTDIAG_FEE"] = exisSum.ItemCollection["9911"].Amnt;
            // For codes that have both a _FEE and an _AMNT column, the two values come from the
            // same summary entry: Amnt gives the money and Count gives the quantity.
            drExport["OTHER_OUTDIAG_AMNT"] = exisSum.ItemCollection["9911"].Count;
            drExport["OUTDIAG_FEE"] = exisSum.ItemCollection["9912"].Amnt;
            drExport["OUTDIAG_AMNT"] = exisSum.ItemCollection["9912"].Count;
            drExport["MEDSERV_FEE"] = exisSum.ItemCollection["9913"].Amnt;
            drExport["MEDSERV_AMNT"] = exisSum.ItemCollection["9913"].Count;
            drExport["EMERGEN_MEDSERV_FEE"] = exisSum.ItemCollection["9914"].Amnt;
            drExport["EMERGEN_MEDSERV_AMNT"] = exisSum.ItemCollection["9914"].Count;
            drExport["COUNTY_MEDSERV_FEE"] = exisSum.ItemCollection["9915"].Amnt;
            drExport["COUNTY_MEDSERV_AMNT"] = exisSum.ItemCollection["9915"].Count;
            drExport["COUNTY_EMERGEN_MEDSERV_FEE"] = exisSum.ItemCollection["9916"].Amnt;
            drExport["COUNTY_EMERGEN_MEDSERV_AMNT"] = exisSum.ItemCollection["9916"].Count;
            drExport["COUNTY_EXPERT_MEDSERV_FEE"] = exisSum.ItemCollection["9920"].Amnt;
            drExport["COUNTY_EXPERT_MEDSERV_AMNT"] = exisSum.ItemCollection["9920"].Count;
            drExport["ONELEVEL_MEDSERV_FEE"] = exisSum.ItemCollection["9917"].Amnt;
            drExport["ONELEVEL_MEDSERV_AMNT"] = exisSum.ItemCollection["9917"].Count;
            drExport["ONELEVEL_EMERGEN_MEDSERV_FEE"] = exisSum.ItemCollection["9918"].Amnt;
            drExport["ONELEVEL_EMERGEN_MEDSERV_AMNT"] = exisSum.ItemCollection["9918"].Count;
            drExport["ONELEVEL_EXPERT_MEDSERV_FEE"] = exisSum.ItemCollection["9919"].Amnt;
            drExport["ONELEVEL_EXPERT_MEDSERV_AMNT"] = exisSum.ItemCollection["9919"].Count;
            drExport["ONELEVEL_TCM_FEE"] = exisSum.ItemCollection["9921"].Amnt;
            drExport["SECONDARY_TCM_FEE"] = exisSum.ItemCollection["9922"].Amnt;
            drExport["TERTIARY_TCM_FEE"] = exisSum.ItemCollection["9923"].Amnt;
            drExport["ONELEVEL_EXPERT_TCM_FEE"] = exisSum.ItemCollection["9924"].Amnt;
            drExport["SECONDARY_EXPERT_TCM_FEE"] = exisSum.ItemCollection["9925"].Amnt;
            drExport["ONELEVEL_EMERGEN_TCM_FEE"] = exisSum.ItemCollection["9927"].Amnt;
            drExport["SECONDARY_EMERGEN_TCM_FEE"] = exisSum.ItemCollection["9928"].Amnt;
            drExport["TERTIARY_EMERGEN_TCM_FEE"] = exisSum.ItemCollection["9929"].Amnt;
            // The TCM count columns are written after all TCM fee columns. They read the same
            // codes in the same order as the fee lines above, from 9921 to 9929.
            drExport["ONELEVEL_TCM_AMNT"] = exisSum.ItemCollection["9921"].Count;
            drExport["SECONDARY_TCM_AMNT"] = exisSum.ItemCollection["9922"].Count;
            drExport["TERTIARY_TCM_AMNT"] = exisSum.ItemCollection["9923"].Count;
            drExport["ONELEVEL_EXPERT_TCM_AMNT"] = exisSum.ItemCollection["9924"].Count;
            drExport["SECONDARY_EXPERT_TCM_AMNT"] = exisSum.ItemCollection["9925"].Count;
            drExport["ONELEVEL_EMERGEN_TCM_AMNT"] = exisSum.ItemCollection["9927"].Count;
            drExport["SECONDARY_EMERGEN_TCM_AMNT"] = exisSum.ItemCollection["9928"].Count;
            drExport["TERTIARY_EMERGEN_TCM_AMNT"] = exisSum.ItemCollection["9929"].Count;
            // The HLWFZ codes run downward from tertiary at 9930 to one-level at 9932, the reverse
            // of the level order used by the TCM codes.
            drExport["TERTIARY_HLWFZ_FEE"] = exisSum.ItemCollection["9930"].Amnt;
            drExport["TERTIARY_HLWFZ_AMNT"] = exisSum.ItemCollection["9930"].Count;
            drExport["SECONDARY_HLWFZ_FEE"] = exisSum.ItemCollection["9931"].Amnt;
            drExport["SECONDARY_HLWFZ_AMNT"] = exisSum.ItemCollection["9931"].Count;
            drExport["ONELEVEL_HLWFZ_FEE"] = exisSum.ItemCollection["9932"].Amnt;
            drExport["ONELEVEL_HLWFZ_AMNT"] = exisSum.ItemCollection["9932"].Count;
            // FEE_AMNT is the summary's own Total. It is not recomputed from the columns written
            // above.
            drExport["FEE_AMNT"] = exisSum.Total;
        }

        /// <summary>
        /// 获取医院编码
        /// </summary>
        /// <param name="approveNo">申请流水号</param>
        /// <returns>医院编码</returns>
        public string getHOS_CODE(string approveNo)
        {
            // The default code is returned when the approval has no exchange record, or when its
            // records name more than one distinct medical organisation. Only exactly one distinct
            // org gives a real code.
            string retStr="66666666";

            // approveNo passes through ToNumericLiteral, so a null value makes decimal.Parse throw
            // ArgumentNullException and non-numeric text throws FormatException, before any query
            // runs.
            StringBuilder strSql = new StringBuilder();
            // DISTINCT collapses several exchange records from the same organisation into one row,
            // so that case still counts as a single match.
            strSql.AppendFormat(@"
                        select distinct medi_org 
                        from M_Exchange_Record 
                        where approve_tab_no={0}    
                        ", ToNumericLiteral(approveNo));
            // Several records from the same organisation collapse into one row. For example, three
            // records from org A give one row, while records from A and B give two rows, and then
            // the default is kept.
            DataSet ds = db.GetDataSet(strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
            {
                // If the single distinct value is NULL, ToString on DBNull gives an empty string.
                // In that case the method returns "" rather than the default code.
                retStr = ds.Tables[0].Rows[0][0].ToString();
            }
            // QueryApproveHistory stores this code in Medi_Org and then passes it to getHOS_Name.
            // The default code is looked up like any other code.
            return retStr;
        }
        /// <summary>
        /// 获取医院名称
        /// </summary>
        /// <param name="hosCode">医保机构代码</param>
        /// <returns>医院</returns>
        public string getHOS_Name(string hosCode)
        {
            string retStr = "";

            // Only quote-doubling is applied to hosCode, because the value is compared as a quoted
            // string literal.
            StringBuilder strSql = new StringBuilder();
            // The name is searched in both VIEW_AREA and d_out_hospital. UNION removes duplicates,
            // so the same name in both tables still counts as one match. A null code is searched
            // as an empty string.
            strSql.AppendFormat(@"
                        select name from VIEW_AREA where mi_code='{0}'
                        union 
                        select name from d_out_hospital where mi_code='{0}'  
                        ", (hosCode ?? string.Empty).Replace("'", "''"));
            // UNION, unlike UNION ALL, removes duplicate names across the two tables. So a code
            // named identically in both tables still produces a single row.
            DataSet ds = db.GetDataSet(strSql.ToString());
            // An empty string is returned when no name is found or when several different names
            // match.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
            {
                // A NULL name in the single matching row gives an empty string, the same result as
                // no match at all.
                retStr = ds.Tables[0].Rows[0][0].ToString();
            }
            return retStr;
        }

        /// <summary>
        /// 获取医院电子票据数据
        /// </summary>
        /// <param name="approveSN">申请流水号</param>
        /// <returns>医院电子票据数据</returns>
        private string GetExchangeELECTRONICINVOICE(string approveSN)
        {
            // This starts empty and grows only when a record has both an invoice code and an
            // invoice number.
            string strElectInvoices = string.Empty;

            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.AppendLine(
@"
SELECT M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE,M_EXCHANGE_RECORD.FEE_AMNT
FROM M_EXCHANGE_RECORD	
WHERE  1=1
");

            // With an empty approveSN, no filter is added and every exchange record is read.
            if (!String.IsNullOrEmpty(approveSN))
            {
                // approveSN goes through ToNumericLiteral before formatting, so non-numeric text
                // throws FormatException here.
                sqlSelect.AppendLine(string.Format(CultureInfo.CurrentCulture, "AND M_EXCHANGE_RECORD.APPROVE_TAB_NO = {0} ", ToNumericLiteral(approveSN)));
            }

            DataSet ds = db.GetDataSet(sqlSelect.ToString());

            // The query has no ORDER BY, so the entries are concatenated in whatever order the
            // rows come back.
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    //电子票据代码+电子票据号码+产生电子票据的发票金额
                    if (!string.IsNullOrEmpty(row["ELECTRONICINVOICE_NO"].ToString()) && !string.IsNullOrEmpty(row["ELECTRONICINVOICE_CODE"].ToString()))
                    {
                        // Each record becomes "(code,number,fee)", and the entries are
                        // comma-joined. For example, two records give
                        // "(C1,N1,10.00),(C2,N2,5.00)".
                        string strElectInvoice = "(" + row["ELECTRONICINVOICE_CODE"].ToString() + "," + row["ELECTRONICINVOICE_NO"].ToString() + "," + row["ELECTRONICINVOICE_FEE"].ToString() + ")";
                        // Only the first entry goes in without a leading comma. A record with a
                        // code but no number, or a number but no code, is left out entirely.
                        strElectInvoices += string.IsNullOrEmpty(strElectInvoices) ? strElectInvoice : "," + strElectInvoice;
                    }
                }
            }

            // The result is an empty string when no record has both parts. MakeHandcraftExportData
            // writes that value as is into ELEC_BILL_INFO.
            return strElectInvoices;
        }

        /// <summary>
        /// 将数值参数转换为SQL数值常量
        /// </summary>
        /// <param name="value">数值文本</param>
        /// <returns>数值常量</returns>
        private static string ToNumericLiteral(string value)
        {
            // NumberStyles.Float accepts surrounding whitespace, a sign, a decimal point and an
            // exponent. Anything else throws FormatException, and values out of decimal range
            // throw OverflowException.
            decimal number = decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            // Invariant formatting guarantees a '.' decimal separator whatever the server culture.
            // For example, "00123" gives "123".
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 获取单位联系人信息（LinkName、LinkTel）
        /// </summary>
        /// <param name="sCorpSN">单位编号</param>
        /// <param name="operatorSN">操作员单位编号</param>
        /// <returns>联系人信息</returns>
        public DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN)
        {
            // The aliases LinkName and LinkTel are the names that MakeHandcraftExportData and
            // QueryApproveHistory read. Those callers take only the first returned row, even when
            // a corporation has several S_LINK rows.
            return db.ExecuteDataSet("SELECT CORPSN, LINKNAME AS LinkName, LINKTEL AS LinkTel FROM S_LINK WHERE CORPSN = @CORPSN",
                db.CreateParameter("CORPSN", DbType.String, sCorpSN));
        }

        #region 结算录入、审批、导出、联系人

        /// <summary>
        /// 新建/更新结算信息（Tables[0]结算主表，Tables[1]结算明细，即ExchangeInfo.ConvertToDataSet()）
        /// </summary>
        public void AddOrUpdateExchangeInfo(DataSet ds)
        {
            // Converts a two-table DataSet into ExchangeInfo objects and hands them to the list
            // overload. Table 0 holds one row per exchange record, and table 1 holds the detail
            // rows.
            List<ExchangeInfo> exchangeInfoList = new List<ExchangeInfo>();
            // Each column named below must exist in table 0. DataRow's string indexer throws
            // ArgumentException for a missing column.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ExchangeInfo info = new ExchangeInfo();
                // Convert.ToString turns DBNull into an empty string. A master row with a null SN
                // is therefore treated as new by the list overload and gets a fresh serial number.
                info.SN = Convert.ToString(row["SN"]);
                info.DeclareCorp = Convert.ToString(row["DECLARE_CORP"]);
                info.PsnSN = Convert.ToString(row["PSNSN"]);
                info.MedicalType = Convert.ToString(row["MEDICAL_TYPE"]);
                info.AreaFlag = Convert.ToString(row["AREA_FLAG"]);
                info.OtherCityType = Convert.ToString(row["OTHER_CITY_TYPE"]);
                info.MediOrg = Convert.ToString(row["MEDI_ORG"]);
                info.DiagInhNo = Convert.ToString(row["DIAG_INH_NO"]);
                info.ChargNo = Convert.ToString(row["CHARGE_NO"]);
                info.InhType = Convert.ToString(row["INH_TYPE"]);
                info.InhMode = Convert.ToString(row["INH_MODE"]);
                info.StartDate = Convert.ToString(row["START_DATE"]);
                info.EndDate = Convert.ToString(row["END_DATE"]);
                info.FeeDate = Convert.ToString(row["FEE_DATE"]);
                info.BillCount = Convert.ToString(row["BILL_COUNT"]);
                info.FeeAmnt = Convert.ToString(row["FEE_AMNT"]);
                info.ApproveTabNo = Convert.ToString(row["APPROVE_TAB_NO"]);
                info.Operator = Convert.ToString(row["OPERATOR"]);
                info.DataSource = Convert.ToString(row["DATASOURCE"]);
                // 明细行的SN为空（新增）或与主表相同
                foreach (DataRow detail in ds.Tables[1].Rows)
                {
                    // Every master row walks every detail row, so this matching is the only place
                    // details are tied to their master.
                    string detailSN = Convert.ToString(detail["SN"]);
                    // Details with an empty SN are attached to every master in the set. For
                    // example, two new masters and three SN-less detail rows give each master all
                    // three details, so six detail rows are saved.
                    if (string.IsNullOrEmpty(detailSN) || detailSN == info.SN)
                    {
                        // Convert.ToInt32 on a DBNull AMOUNT throws InvalidCastException, so every
                        // detail row needs a quantity. An empty SUM is turned into zero later, in
                        // the list overload.
                        info.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = Convert.ToString(detail["ITEM"]), Sum = Convert.ToString(detail["SUM"]), COUNT = Convert.ToInt32(detail["AMOUNT"]) });
                    }
                }
                exchangeInfoList.Add(info);
            }
            // PerPay is passed as null, so saving through this overload leaves existing
            // personal-pay rows untouched.
            AddOrUpdateExchangeInfo(exchangeInfoList, null);
        }

        /// <summary>
        /// 新建/更新结算信息及其明细；PerPay（TRANS_FEECODE、TRANS_FEEAMNT、TRANS_PERPAYAMNT）不为空时替换个人自付信息。
        /// SN为空的记录取新的流水号（EXCHANGE_SN）并写回对象。全部记录在一个事务中保存。
        /// </summary>
        public void AddOrUpdateExchangeInfo(List<ExchangeInfo> exchangeInfoList, DataTable PerPay)
        {
            // The order of these 26 columns must match the values array below index by index.
            // Adding a column means adding its value at the same position.
            string[] columns = { "DECLARE_CORP", "PSNSN", "MEDICAL_TYPE", "AREA_FLAG", "OTHER_CITY_TYPE", "MEDI_ORG", "OUTHOSP_NAME", "DIAG_INH_NO", "CHARGE_NO", "CHARGE_NO2",
                                 "INH_TYPE", "INH_MODE", "START_DATE", "END_DATE", "FEE_DATE", "BILL_COUNT", "FEE_AMNT", "APPROVE_TAB_NO", "OPDATE", "DATASOURCE",
                                 "WAIGOUFLAG", "ELECTRONICINVOICE_CODE", "ELECTRONICINVOICE_NO", "ELECTRONICINVOICE_FEE", "ELECTRONICINVOICE_CHECK", "ELECTRONICINVOICE_DATE" };
            // string.Join(", @", columns) after a leading "@" yields one parameter name per
            // column. For example, the column list DECLARE_CORP, PSNSN gives the values list
            // @DECLARE_CORP, @PSNSN.
            string sqlInsert = "INSERT INTO M_EXCHANGE_RECORD (SN, " + string.Join(", ", columns) + ") VALUES (@SN, @" + string.Join(", @", columns) + ")";
            // The UPDATE sets every listed column, APPROVE_TAB_NO and OPDATE included. Updating a
            // record whose ApproveTabNo is empty therefore stores NULL and detaches it from any
            // approval.
            string sqlUpdate = "UPDATE M_EXCHANGE_RECORD SET " + string.Join(", ", columns.Select(c => c + " = @" + c).ToArray()) + " WHERE SN = @SN";
            // One timestamp is taken for the whole batch. Every inserted or updated record gets
            // the same OPDATE.
            string nowSysDate = Util.GetSysDate();

            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // Every insert, update and delete below runs on this transaction, so either all
                // records in the list are saved or none are.
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (ExchangeInfo info in exchangeInfoList)
                        {
                            bool isNew = string.IsNullOrEmpty(info.SN);
                            if (isNew)
                            {
                                // The serial number is requested on the same transaction and is
                                // written back into the object before any SQL runs. This is why
                                // the detail and personal-pay rows below can use info.SN.
                                info.SN = Util.GetSerialNo("EXCHANGE_SN", trans);
                            }
                            object[] values = { info.DeclareCorp, info.PsnSN, info.MedicalType, info.AreaFlag, info.OtherCityType, info.MediOrg, info.Outhosp_name,
                                                info.DiagInhNo, info.ChargNo, info.ChargNo2, info.InhType, info.InhMode, info.StartDate, info.EndDate, info.FeeDate, info.BillCount,
                                                info.FeeAmnt, info.ApproveTabNo, nowSysDate, info.DataSource, info.WaigouFlag, info.ELECTRONICINVOICE_CODE,
                                                info.ELECTRONICINVOICE_NO, info.ELECTRONICINVOICE_FEE, info.ELECTRONICINVOICE_CHECK, info.ELECTRONICINVOICE_DATE };
                            // SN is the first parameter. Its name matches @SN in both the INSERT
                            // and the WHERE of the UPDATE.
                            List<DbParameter> parameters = new List<DbParameter> { db.CreateParameter("SN", DbType.String, info.SN) };
                            for (int i = 0; i < columns.Length; i++)
                            {
                                // 空串按NULL保存（日期、金额、审批表号等数值列）；外购标识存空串，与生成审核表时按WAIGOUFLAG=''关联一致
                                parameters.Add(db.CreateParameter(columns[i], DbType.String, columns[i] == "WAIGOUFLAG" ? values[i] ?? string.Empty : string.IsNullOrEmpty(values[i] as string) ? (object)DBNull.Value : values[i]));
                            }
                            // isNew picks the INSERT for records that had no SN, and the UPDATE
                            // for records that had one. An UPDATE with an unknown SN changes no
                            // row and raises no error here.
                            db.ExecuteNonQuery(trans, CommandType.Text, isNew ? sqlInsert : sqlUpdate, parameters.ToArray());

                            // 明细整体替换
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_EXCHANGE_DETAIL WHERE SN = @SN", db.CreateParameter("SN", DbType.String, info.SN));
                            // The old details were deleted just above, so the saved details are
                            // exactly this list. An empty list leaves the record with no details.
                            foreach (ExchangeDetailInfo detail in info.ExchangeDetailInfoList)
                            {
                                // Stamping the SN on the detail object keeps the in-memory details
                                // consistent with what is written for a record that was new.
                                detail.SN = info.SN;
                                // An empty Sum is stored as 0. Other text goes through
                                // Convert.ToDecimal, which uses the current culture, and a failure
                                // there rolls back the whole batch.
                                db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_EXCHANGE_DETAIL (SN, ITEM, SUM, AMOUNT) VALUES (@SN, @ITEM, @SUM, @AMOUNT)",
                                    db.CreateParameter("SN", DbType.String, detail.SN), db.CreateParameter("ITEM", DbType.String, detail.Item),
                                    db.CreateParameter("SUM", DbType.Decimal, Convert.ToDecimal(string.IsNullOrEmpty(detail.Sum) ? "0" : detail.Sum)),
                                    db.CreateParameter("AMOUNT", DbType.Decimal, detail.COUNT));
                            }

                            // 门特个人自付
                            if (PerPay != null)
                            {
                                // PerPay is not split per record. The same rows are written under
                                // each record's SN. For example, two records and three PerPay rows
                                // give six M_EXCHANGE_PERSONPAY rows, three per SN.
                                db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_EXCHANGE_PERSONPAY WHERE SN = @SN", db.CreateParameter("SN", DbType.String, info.SN));
                                foreach (DataRow dr in PerPay.Rows)
                                {
                                    db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_EXCHANGE_PERSONPAY (SN, TRANS_FEECODE, TRANS_FEEAMNT, TRANS_PERPAYAMNT) VALUES (@SN, @TRANS_FEECODE, @TRANS_FEEAMNT, @TRANS_PERPAYAMNT)",
                                        db.CreateParameter("SN", DbType.String, info.SN), db.CreateParameter("TRANS_FEECODE", DbType.String, Convert.ToString(dr["TRANS_FEECODE"])),
                                        db.CreateParameter("TRANS_FEEAMNT", DbType.Decimal, Convert.ToDecimal(dr["TRANS_FEEAMNT"])),
                                        db.CreateParameter("TRANS_PERPAYAMNT", DbType.Decimal, Convert.ToDecimal(dr["TRANS_PERPAYAMNT"])));
                                }
                            }
                        }
                        // The commit happens only after every record in the list has been written.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback undoes every record written so far in the batch. SNs
                        // already written back into new objects stay set on those objects.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        // throw; rethrows the original exception after logging, keeping its stack
                        // trace for the caller.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 根据审批单号获取电子票据信息
        /// </summary>
        public DataSet FillItemSummaryELECTRONICINVOICE(string sAppTabNo)
        {
            // A NULL code or number fails the <> '' comparison as well, so only records with both
            // fields non-empty are returned.
            return db.ExecuteDataSet("SELECT ELECTRONICINVOICE_CODE, ELECTRONICINVOICE_NO, ELECTRONICINVOICE_FEE FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = @APPROVE_TAB_NO AND ELECTRONICINVOICE_CODE <> '' AND ELECTRONICINVOICE_NO <> ''",
                db.CreateParameter("APPROVE_TAB_NO", DbType.String, sAppTabNo));
        }

        /// <summary>
        /// 审批单下各结算的个人自付信息（每行一条）
        /// </summary>
        public DataSet FillItemSummaryPerPay(string sAppTabNo)
        {
            // Returns one row per personal-pay entry of each exchange record under the approval.
            // MakeHandcraftExportData counts these rows and adds up their two amount columns.
            return db.ExecuteDataSet(@"SELECT M_EXCHANGE_PERSONPAY.SN, M_EXCHANGE_PERSONPAY.TRANS_FEECODE, M_EXCHANGE_PERSONPAY.TRANS_FEEAMNT, M_EXCHANGE_PERSONPAY.TRANS_PERPAYAMNT
FROM M_EXCHANGE_PERSONPAY INNER JOIN M_EXCHANGE_RECORD ON M_EXCHANGE_PERSONPAY.SN = M_EXCHANGE_RECORD.SN
WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO = @APPROVE_TAB_NO", db.CreateParameter("APPROVE_TAB_NO", DbType.String, sAppTabNo));
        }

        /// <summary>
        /// 获取定点医院（与公共服务共用）
        /// </summary>
        public DataSet GetAppointedHospitals(string p_HospStatus)
        {
            // A new CommonService is created on every call. HospStatus is passed through
            // unchanged.
            return new SysUtil.CommonService().GetAppointedHospitals(p_HospStatus);
        }

        /// <summary>
        /// 获取诊疗项目费用（D_ZHENLIAOXIANGMUFEIYONG）中某项目
        /// </summary>
        public DataSet GetDataSetZlxmfyByItemCode(string Item_Code)
        {
            // Only items with STATUS 1 are returned. An unknown or inactive code gives an empty
            // table.
            return db.ExecuteDataSet("SELECT ITEM_NAME, ITEM_COST, ITEM_CODE FROM D_ZHENLIAOXIANGMUFEIYONG WHERE ITEM_CODE = @ITEM_CODE AND STATUS = 1",
                db.CreateParameter("ITEM_CODE", DbType.String, Item_Code));
        }

        /// <summary>
        /// 读取代码表（与工伤生育转盘共用）
        /// </summary>
        public DataSet GetDictionaryExtension(string tableName)
        {
            // A new VALLENORExchangeService is created per call, and the table name is passed
            // through unchanged.
            return new VALLENORExchangeService().GetDictionaryExtension(tableName);
        }

        /// <summary>
        /// 获取结算明细
        /// </summary>
        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            // Returns the detail rows in the shape that AddOrUpdateExchangeInfo writes: SN, ITEM,
            // SUM and AMOUNT.
            return db.ExecuteDataSet("SELECT SN, ITEM, SUM, AMOUNT FROM M_EXCHANGE_DETAIL WHERE SN = @SN", db.CreateParameter("SN", DbType.String, exchangeSN));
        }

        /// <summary>
        /// 获取尚未生成审批表的结算信息（空条件不限）
        /// </summary>
        public DataSet GetExchangeInfo(string personSN, string corpSN, string medicalType, string dataSource)
        {
            // APPROVE_TAB_NO IS NULL limits this to records not yet attached to an approval.
            // MEDI_ORG_NAME prefers the VIEW_AREA name and falls back to D_OUT_HOSPITAL when the
            // code is not in VIEW_AREA.
            StringBuilder sql = new StringBuilder(@"
SELECT 
    M_EXCHANGE_RECORD.SN, 
    M_EXCHANGE_RECORD.PSNSN, 
    M_EXCHANGE_RECORD.DECLARE_CORP, 
    M_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
    D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE,
    M_EXCHANGE_RECORD.AREA_FLAG AS AREA_FLAG_CODE, 
    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG,
    M_EXCHANGE_RECORD.OTHER_CITY_TYPE AS OTHER_CITY_TYPE_CODE, 
    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE,
    M_EXCHANGE_RECORD.MEDI_ORG, 
    CASE WHEN VIEW_AREA.NAME IS NULL THEN D_OUT_HOSPITAL.NAME ELSE VIEW_AREA.NAME END AS MEDI_ORG_NAME,
    M_EXCHANGE_RECORD.OUTHOSP_NAME,
    M_EXCHANGE_RECORD.DIAG_INH_NO, 
    M_EXCHANGE_RECORD.CHARGE_NO, 
    M_EXCHANGE_RECORD.CHARGE_NO2, 
    M_EXCHANGE_RECORD.START_DATE,
    M_EXCHANGE_RECORD.END_DATE,
    M_EXCHANGE_RECORD.FEE_DATE,
    M_EXCHANGE_RECORD.INH_TYPE,
    M_EXCHANGE_RECORD.INH_MODE,
    D_INH_TYPE.NAME AS INH_TYPE_NAME,
    D_INH_MODE.NAME AS INH_MODE_NAME,
    M_EXCHANGE_RECORD.BILL_COUNT, 
    M_EXCHANGE_RECORD.FEE_AMNT, 
    M_EXCHANGE_RECORD.APPROVE_TAB_NO,
    M_EXCHANGE_RECORD.DATASOURCE,
    M_EXCHANGE_RECORD.WAIGOUFLAG,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_CHECK,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_DATE
FROM M_EXCHANGE_RECORD    
    LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
        ON M_EXCHANGE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE
    LEFT JOIN D_OTHER_CITIES_TYPE 
        ON M_EXCHANGE_RECORD.OTHER_CITY_TYPE = D_OTHER_CITIES_TYPE.CODE
    LEFT JOIN D_MEDICAL_TYPE 
        ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
    LEFT JOIN VIEW_AREA 
        ON VIEW_AREA.MI_CODE = M_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_OUT_HOSPITAL 
        ON M_EXCHANGE_RECORD.MEDI_ORG = D_OUT_HOSPITAL.MI_CODE  
    LEFT JOIN D_INH_TYPE 
        ON D_INH_TYPE.CODE = M_EXCHANGE_RECORD.INH_TYPE
    LEFT JOIN D_INH_MODE 
        ON D_INH_MODE.CODE = M_EXCHANGE_RECORD.INH_MODE
WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
            // Each filter is skipped when its value is null or empty. GetTrsnsExchangeInfo relies
            // on this by passing empty type and source values.
            List<DbParameter> parameters = new List<DbParameter>();
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.PSNSN", "PSNSN", personSN);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.DECLARE_CORP", "DECLARE_CORP", corpSN);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.MEDICAL_TYPE", "MEDICAL_TYPE", medicalType);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.DATASOURCE", "DATASOURCE", dataSource);
            // Sorting by FEE_DATE and then SN keeps records with the same fee date in a stable
            // order.
            sql.Append(" ORDER BY M_EXCHANGE_RECORD.FEE_DATE, M_EXCHANGE_RECORD.SN");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 值不为空时加一个“列 = @参数”条件
        /// </summary>
        private void AddFilter(StringBuilder sql, List<DbParameter> parameters, string column, string name, string value)
        {
            // Null and empty values add nothing, so an unset criterion matches every row.
            if (!string.IsNullOrEmpty(value))
            {
                // For example, column M_EXCHANGE_RECORD.PSNSN with name PSNSN gives " AND
                // M_EXCHANGE_RECORD.PSNSN = @PSNSN ". Callers must pass distinct names within one
                // statement, since each name becomes its own parameter.
                sql.AppendFormat(" AND {0} = @{1} ", column, name).AppendLine();
                parameters.Add(db.CreateParameter(name, DbType.String, value));
            }
        }

        /// <summary>
        /// 结算的个人自付信息
        /// </summary>
        public DataSet GetExchangePerPayInfo(string exchangeSN)
        {
            // Rows are keyed by the exchange record's SN, the same key that
            // AddOrUpdateExchangeInfo writes them under.
            return db.ExecuteDataSet("SELECT SN, TRANS_FEECODE, TRANS_FEEAMNT, TRANS_PERPAYAMNT FROM M_EXCHANGE_PERSONPAY WHERE SN = @SN", db.CreateParameter("SN", DbType.String, exchangeSN));
        }

        /// <summary>
        /// 查询手工理赔导出记录（按批次）
        /// </summary>
        /// <param name="handcraftExportType">医疗类别（逗号分隔，空为全部）；门诊报盘类型（0）即普通门诊11</param>
        public DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string dataSource, string startDate, string endDate, string batchNo)
        {
            // A type of "0" stands for the ordinary outpatient export and is replaced by the
            // Normal enum value before the IN list is built.
            if (handcraftExportType == "0")
            {
                handcraftExportType = Convert.ToInt32(HandCraftTypeEnum.Normal).ToString();
            }
            // DISTINCT gives one row per batch number, export date and corporation. EXP_STATUS 1
            // restricts the list to approvals that have already been exported.
            StringBuilder sql = new StringBuilder(@"SELECT DISTINCT M_APPROVE_TABLE_RECORD.EXP_BATCH_NO, M_APPROVE_TABLE_RECORD.EXP_DATE, M_APPROVE_TABLE_RECORD.DECLARE_CORP, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME
FROM M_APPROVE_TABLE_RECORD INNER JOIN M_CORPORATION_COMMON ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
WHERE M_APPROVE_TABLE_RECORD.STATUS = 1 AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1
");
            List<DbParameter> parameters = new List<DbParameter>();
            AddFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.DECLARE_CORP", "DECLARE_CORP", corpSN);
            AddFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.EXP_BATCH_NO", "EXP_BATCH_NO", batchNo);
            if (!string.IsNullOrEmpty(handcraftExportType))
            {
                // Quotes are removed and the list is split on commas, with each entry trimmed. For
                // example, "11, 16" gives IN (@MEDICAL_TYPE0, @MEDICAL_TYPE1) with values 11 and
                // 16. A trailing comma adds an empty value.
                string[] types = handcraftExportType.Replace("'", "").Split(',');
                sql.Append(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (");
                for (int i = 0; i < types.Length; i++)
                {
                    sql.Append(i == 0 ? "@MEDICAL_TYPE" : ", @MEDICAL_TYPE").Append(i);
                    parameters.Add(db.CreateParameter("MEDICAL_TYPE" + i, DbType.String, types[i].Trim()));
                }
                sql.AppendLine(")");
            }
            if (!string.IsNullOrEmpty(dataSource))
            {
                sql.AppendLine(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = @DATASOURCE)");
                parameters.Add(db.CreateParameter("DATASOURCE", DbType.String, dataSource));
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.AppendLine(" AND M_APPROVE_TABLE_RECORD.EXP_DATE >= @START_DATE");
                // Hyphens are removed, so a yyyy-MM-dd string becomes the eight-digit yyyyMMdd
                // number used for EXP_DATE. Other text makes Convert.ToDecimal throw.
                parameters.Add(db.CreateParameter("START_DATE", DbType.Decimal, Convert.ToDecimal(startDate.Replace("-", ""))));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.AppendLine(" AND M_APPROVE_TABLE_RECORD.EXP_DATE <= @END_DATE");
                // The end date uses the same conversion and is inclusive, because EXP_DATE is
                // compared with <=.
                parameters.Add(db.CreateParameter("END_DATE", DbType.Decimal, Convert.ToDecimal(endDate.Replace("-", ""))));
            }
            // The highest batch number comes first.
            sql.Append(" ORDER BY M_APPROVE_TABLE_RECORD.EXP_BATCH_NO DESC");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取有效的外埠医院
        /// </summary>
        public DataSet GetOutAppointedHospitals()
        {
            // This passes the exact "AvailableItems" string that GetWaiBuHospitals checks, so only
            // STATUS 1 out-of-area hospitals are returned.
            return GetWaiBuHospitals("AvailableItems");
        }

        /// <summary>
        /// 根据身份证号获取人员信息（与工伤生育转盘共用）
        /// </summary>
        public DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo)
        {
            // A new VALLENORExchangeService is created per call, and all three arguments are
            // passed through unchanged.
            return new VALLENORExchangeService().GetPersonByIdCard(sIdCardN0_18, corpSN, appInfo);
        }

        /// <summary>
        /// 获取人员的险种状态（险种、参保状态）
        /// </summary>
        public DataSet GetPsnSSState(string psnSN)
        {
            // Returns one row per insurance entry of the person. A type or state code with no
            // dictionary row gets a null name.
            return db.ExecuteDataSet(@"
SELECT M_PSNSSINFO.PSNSN,
	M_PSNSSINFO.SSTYPE,
	D_SSTYPE.NAME AS SSTYPENAME,
	M_PSNSSINFO.PSNSSSTATE,
	D_PSNSSSTATE.NAME AS PSNSSSTATENAME
FROM M_PSNSSINFO 
	LEFT JOIN D_PSNSSSTATE ON D_PSNSSSTATE.CODE = M_PSNSSINFO.PSNSSSTATE
	LEFT JOIN D_SSTYPE ON D_SSTYPE.CODE = M_PSNSSINFO.SSTYPE
WHERE M_PSNSSINFO.PSNSN = @PSNSN", db.CreateParameter("PSNSN", DbType.String, psnSN));
        }

        /// <summary>
        /// 按条件获取定点医院，filter为界面拼好的条件，如"(Mi_Code = 'A')Or (Mi_Code = 'B')"，空为全部
        /// </summary>
        public DataSet GetSpecialHospital(string filter)
        {
            // The base query returns VIEW_AREA hospitals with STATUS 1 only. The level name comes
            // from D_HOS_LEVEL.
            string sql = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, VIEW_AREA.HOS_LEVEL, D_HOS_LEVEL.NAME AS HOS_LEVEL_NAME FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE WHERE VIEW_AREA.STATUS = 1";
            if (!string.IsNullOrEmpty(filter))
            {
                // The parentheses keep an OR inside the caller's condition from reaching past the
                // STATUS filter. For example, "(A) Or (B)" still applies only to STATUS 1 rows.
                sql += " AND (" + filter + ")";
            }
            // Rows are sorted by MI_CODE whether or not a filter is given.
            return db.GetDataSet(sql + " ORDER BY VIEW_AREA.MI_CODE");
        }

        /// <summary>
        /// 获取人员在该单位尚未生成审批表的结算信息
        /// </summary>
        public DataSet GetTrsnsExchangeInfo(string psnSN, string corpSN)
        {
            // Empty medical type and data source turn off those filters in GetExchangeInfo, so all
            // unapproved records of this person in this corporation are returned.
            return GetExchangeInfo(psnSN, corpSN, string.Empty, string.Empty);
        }

        /// <summary>
        /// 获取外埠医院（AvailableItems有效，UnAvailableItems无效，其他为全部）
        /// </summary>
        public DataSet GetWaiBuHospitals(string p_HospStatus)
        {
            string sql = "SELECT D_OUT_HOSPITAL.MI_CODE, D_OUT_HOSPITAL.NAME, D_OUT_HOSPITAL.HOS_LEVEL, D_HOS_LEVEL.NAME AS HOS_LEVEL_NAME, D_OUT_HOSPITAL.STATUS FROM D_OUT_HOSPITAL LEFT JOIN D_HOS_LEVEL ON D_OUT_HOSPITAL.HOS_LEVEL = D_HOS_LEVEL.CODE";
            // The comparison is exact and case-sensitive. Any other value, null included, returns
            // hospitals of every status.
            if (p_HospStatus == "AvailableItems")
            {
                sql += " WHERE D_OUT_HOSPITAL.STATUS = 1";
            }
            else if (p_HospStatus == "UnAvailableItems")
            {
                sql += " WHERE D_OUT_HOSPITAL.STATUS = 0";
            }
            return db.GetDataSet(sql + " ORDER BY D_OUT_HOSPITAL.MI_CODE");
        }

        /// <summary>
        /// 生成普通门诊手工理赔上报数据（报盘后按类别11更新导出标识）：批次号为空时取已审批未导出的
        /// </summary>
        public void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string dataSource, ref DataTable dtExport)
        {
            // Only the ordinary outpatient type is exported here. dataSource is passed through, so
            // the manual-input columns appear when it equals the Input value.
            string medType = Convert.ToInt32(HandCraftTypeEnum.Normal).ToString();
            // dtExport is passed by reference but never reassigned. Rows are added to the caller's
            // existing table, and perPay is false.
            MakeHandcraftExportData(GetExportData(batchNo, corpSN, medType, dataSource, appInfo), corpSN, operatorCorpSN, false, dtExport);
        }

        /// <summary>
        /// 生成住院、门诊特殊病、门诊按固定比例支付药品（61）手工理赔上报数据（与UpdateExportStatus非11、16类别所更新者相同）
        /// </summary>
        public void MakeInHospitalHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport)
        {
            // The string holds two enum values and the literal 61, joined with commas, which
            // GetExportData turns into a three-entry IN list.
            string medType = Convert.ToInt32(HandCraftTypeEnum.InHospital) + "," + Convert.ToInt32(HandCraftTypeEnum.Special) + ",61";
            // dataSource is null here, so the result has no source restriction and no EXCHANGESN
            // column. Each approval therefore gives at most one row unless the table has
            // DIAG_HAND_ID.
            MakeHandcraftExportData(GetExportData(batchNo, corpSN, medType, null, appInfo), corpSN, operatorCorpSN, false, dtExport);
        }

        /// <summary>
        /// 生成急诊留观（类别16，含个人自付）手工理赔上报数据
        /// </summary>
        public void MakeJZLGHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport)
        {
            // Only the SevenDays type is exported here. It is the one caller that passes perPay as
            // true, so its rows get the personal-pay totals.
            string medType = Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString();
            MakeHandcraftExportData(GetExportData(batchNo, corpSN, medType, null, appInfo), corpSN, operatorCorpSN, true, dtExport);
        }

        /// <summary>
        /// 按审批表生成上报数据行（字段同QueryInHospitalHandcraftExportData），perPay为true时填个人自付汇总
        /// </summary>
        private void MakeHandcraftExportData(DataSet ds, string corpSN, string operatorCorpSN, bool perPay, DataTable dtExport)
        {
            // A null set or a set without tables leaves dtExport untouched, and AcceptChanges is
            // not called.
            if (ds == null || ds.Tables.Count == 0)
            {
                return;
            }
            // The contact is looked up once, for the corpSN argument, and the same contact is
            // applied to every row, whatever each row's own corporation is.
            DataSet dsMedicalLinkInfo = GetMedicalLinkInfo(corpSN, operatorCorpSN);
            // done holds the approval SNs already written. It is used to skip repeats when the
            // target table has no DIAG_HAND_ID column.
            List<string> done = new List<string>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string approveNo = Convert.ToString(row["SN"]);
                // 手工录入时每条结算一行，其他来源每张审批表一行
                if (!dtExport.Columns.Contains("DIAG_HAND_ID") && done.Contains(approveNo))
                {
                    continue;
                }
                // The SN is added again even in the DIAG_HAND_ID case. The list only ever grows,
                // and the extra entries do no harm.
                done.Add(approveNo);
                DataRow newRow = dtExport.NewRow();
                // The approval SN is zero-padded to 20 characters, so "12345" becomes fifteen
                // zeros followed by 12345. It goes into DIAG_HAND_ID or INH_ID, whichever the
                // table has.
                newRow[dtExport.Columns.Contains("DIAG_HAND_ID") ? "DIAG_HAND_ID" : "INH_ID"] = approveNo.PadLeft(20, '0');
                // REPORT_DATE uses the server's local clock, formatted with the invariant culture.
                newRow["REPORT_DATE"] = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                // The names here differ in case from the query aliases. DataRow lookup falls back
                // to a case-insensitive match, so OpDate finds OPDATE.
                newRow["INPUT_DATE"] = row["OpDate"];
                newRow["UNIT_CODE"] = row["SSN"];
                newRow["UNIT_NAME"] = row["Corp_Name"];
                newRow["PER_NAME"] = row["Psn_Name"];
                newRow["ID_CARD"] = row["IDCard"];
                newRow["M_CLASS"] = row["Medical_Type"];
                newRow["M_CLASS_NAME"] = row["Medical_Type_Name"];
                newRow["BARCODE"] = row["BARCODE"];
                // Link_Man and Link_Tel are set only when a contact row exists. Otherwise they
                // keep the table's default values.
                if (dsMedicalLinkInfo != null && dsMedicalLinkInfo.Tables.Count > 0 && dsMedicalLinkInfo.Tables[0].Rows.Count > 0)
                {
                    newRow["Link_Man"] = dsMedicalLinkInfo.Tables[0].Rows[0]["LinkName"];
                    newRow["Link_Tel"] = dsMedicalLinkInfo.Tables[0].Rows[0]["LinkTel"];
                }
                // A DIAG_DATE column marks the outpatient layout, which also receives FEE_CODE
                // from the approval. The other layout is passed the row's medical type instead.
                if (dtExport.Columns.Contains("DIAG_DATE"))
                {
                    SetExportFeeCountAndDate(approveNo, newRow);
                    newRow["FEE_CODE"] = GetExchangeChargeNo(approveNo);
                }
                else
                {
                    SetInhExportFeeCountAndDate(approveNo, newRow, row["Medical_Type"].ToString());
                }
                SetOtherCityType(row, newRow);
                // The summary is read once and used for both the detailed columns and the grouped
                // amounts below.
                DataSet dsItem = GetItemSummaryRecordByAppTabNo(approveNo);
                if (dtExport.Columns.Contains("WEST_FEE"))
                {
                    // Only tables with WEST_FEE get the per-item breakdown. FillItemSummary also
                    // writes FEE_AMNT from the summary's own total.
                    FillItemSummary(newRow, dsItem);
                }
                // This runs after FillItemSummary, so where both write FEE_AMNT, this call's
                // TOTAL_AMNT is the value kept. The flag is true for every type except InHospital,
                // which selects the outpatient rules.
                FillItemSummaryAmnt(newRow, dsItem, !Convert.ToString(row["Medical_Type"]).Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()));
                // 同报盘历史明细：手工录入的每条结算取其单据号、张数和金额；无费用明细的审批表取其结算金额合计
                if (row.Table.Columns.Contains("EXCHANGESN"))
                {
                    // Rows[0] throws IndexOutOfRangeException when no exchange record has that SN,
                    // for example when EXCHANGESN is null.
                    DataRow fee = db.ExecuteDataTable("SELECT CHARGE_NO, BILL_COUNT, FEE_AMNT FROM M_EXCHANGE_RECORD WHERE SN = @SN", db.CreateParameter("SN", DbType.String, Convert.ToString(row["EXCHANGESN"]))).Rows[0];
                    newRow["FEE_CODE"] = fee["CHARGE_NO"];
                    newRow["FEE_COUNT"] = fee["BILL_COUNT"];
                    newRow["FEE_AMNT"] = fee["FEE_AMNT"];
                }
                // FEE_AMNT must hold a value here. Convert.ToDecimal on a DBNull cell throws
                // InvalidCastException rather than returning zero.
                if (Convert.ToDecimal(newRow["FEE_AMNT"]) == 0)
                {
                    // An approval whose items summed to zero takes the plain sum of its exchange
                    // records' FEE_AMNT instead.
                    newRow["FEE_AMNT"] = GetExchangeFeeAmnt(approveNo);
                }
                // Invoice text is rebuilt per approval, so several export rows for one approval
                // each carry the full list.
                newRow["ELEC_BILL_INFO"] = GetExchangeELECTRONICINVOICE(approveNo);
                if (perPay)
                {
                    DataSet dsPerPay = FillItemSummaryPerPay(approveNo);
                    decimal feeAmnt = 0;
                    decimal perPayAmnt = 0;
                    // For example, rows with fees 100 and 50 and personal pays 20 and 5 give
                    // Bill_CountPerPay "2", FEE_AMNTPERPAY "150" and PerPay_Summary "25".
                    foreach (DataRow drPerPay in dsPerPay.Tables[0].Rows)
                    {
                        feeAmnt += Convert.ToDecimal(drPerPay["TRANS_FEEAMNT"]);
                        perPayAmnt += Convert.ToDecimal(drPerPay["TRANS_PERPAYAMNT"]);
                    }
                    // The totals are stored as strings produced by decimal.ToString, which uses
                    // the current culture.
                    newRow["Bill_CountPerPay"] = dsPerPay.Tables[0].Rows.Count.ToString();
                    newRow["FEE_AMNTPERPAY"] = feeAmnt.ToString();
                    newRow["PerPay_Summary"] = perPayAmnt.ToString();
                }
                dtExport.Rows.Add(newRow);
            }
            // AcceptChanges marks every row in the table Unchanged, including rows that were in it
            // before this call.
            dtExport.AcceptChanges();
        }

        /// <summary>
        /// 查询已生成的审批表（审批历史），结果按审批表格式填入dtApprove
        /// </summary>
        public void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string dataSource, ref DataTable dtApprove, out string errorMessage, string sBarCode)
        {
            // errorMessage is empty on success. On any exception, only its message is returned,
            // and rows already added to dtApprove stay there.
            errorMessage = string.Empty;
            try
            {
                // Only approvals with STATUS 1 are listed. The LEFT JOIN to M_PERSON_MEDICAL can
                // repeat an approval when a person has several medical rows.
                StringBuilder sql = new StringBuilder(@"
SELECT 
    M_APPROVE_TABLE_RECORD.SN, M_APPROVE_TABLE_RECORD.PSNSN, M_APPROVE_TABLE_RECORD.DECLARE_CORP, M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME,
    M_APPROVE_TABLE_RECORD.AREA_FLAG, D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE, D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME,
    M_APPROVE_TABLE_RECORD.BARCODE, M_APPROVE_TABLE_RECORD.OPDATE,
    M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, D_SEX.NAME AS SEX, D_MEDPSNTYPE.NAME AS MEDPSNTYPE,
    M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME
FROM M_APPROVE_TABLE_RECORD 
    INNER JOIN M_PERSON_COMMON ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN
    LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN
    LEFT JOIN D_MEDPSNTYPE ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE
    LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE
    LEFT JOIN M_CORPORATION_COMMON ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
    LEFT JOIN D_MEDICAL_TYPE ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
    LEFT JOIN D_LOCAL_OR_OTHER_CITIES ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE
    LEFT JOIN D_OTHER_CITIES_TYPE ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE
WHERE M_APPROVE_TABLE_RECORD.STATUS = 1
");
                List<DbParameter> parameters = new List<DbParameter>();
                AddFilter(sql, parameters, "M_PERSON_COMMON.IDCARD", "IDCARD", idCard);
                AddFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.DECLARE_CORP", "DECLARE_CORP", corpSN);
                AddFilter(sql, parameters, "M_PERSON_COMMON.FEEPSNTYPE", "FEEPSNTYPE", feePsnType);
                AddFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.BARCODE", "BARCODE", sBarCode);
                if (!string.IsNullOrEmpty(name))
                {
                    // The name is matched as a substring through LIKE with % on both sides.
                    // Wildcard characters inside name are not escaped.
                    sql.AppendLine(" AND M_PERSON_COMMON.NAME LIKE @NAME");
                    parameters.Add(db.CreateParameter("NAME", DbType.String, "%" + name + "%"));
                }
                if (!string.IsNullOrEmpty(opStartDate))
                {
                    sql.AppendLine(" AND M_APPROVE_TABLE_RECORD.OPDATE >= @OP_START");
                    // OPDATE is compared as a 14-digit yyyyMMddHHmmss number. The start date is
                    // padded with 000000 and the end date with 235959, so the whole end day is
                    // included.
                    parameters.Add(db.CreateParameter("OP_START", DbType.Decimal, Convert.ToDecimal(opStartDate.Replace("-", "") + "000000")));
                }
                if (!string.IsNullOrEmpty(opEndDate))
                {
                    sql.AppendLine(" AND M_APPROVE_TABLE_RECORD.OPDATE <= @OP_END");
                    parameters.Add(db.CreateParameter("OP_END", DbType.Decimal, Convert.ToDecimal(opEndDate.Replace("-", "") + "235959")));
                }
                if (!string.IsNullOrEmpty(dataSource))
                {
                    sql.AppendLine(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = @DATASOURCE)");
                    parameters.Add(db.CreateParameter("DATASOURCE", DbType.String, dataSource));
                }
                sql.Append(" ORDER BY M_APPROVE_TABLE_RECORD.SN");

                // Tables[0] is read without a check, and any failure from here on is caught by the
                // handler below.
                DataSet ds = db.ExecuteDataSet(sql.ToString(), parameters.ToArray());
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string sn = Convert.ToString(dr["SN"]);
                    DataRow row = dtApprove.NewRow();
                    row["SN"] = sn;
                    row["PsnSN"] = dr["PSNSN"];
                    row["IDCard"] = dr["IDCARD"];
                    row["Psn_Name"] = dr["PSN_NAME"];
                    row["Sex"] = dr["SEX"];
                    row["MedPsnType"] = dr["MEDPSNTYPE"];
                    row["DECLARE_CORP"] = dr["DECLARE_CORP"];
                    row["SSN"] = dr["SSN"];
                    row["Corp_Name"] = dr["CORP_NAME"];
                    // Both the declaring and the belonging corporation columns get the same SSN
                    // and name.
                    row["SSN_Belong"] = dr["SSN"];
                    row["Corp_Name_Belong"] = dr["CORP_NAME"];
                    row["Medical_Type"] = dr["MEDICAL_TYPE"];
                    row["Medical_Type_Name"] = dr["MEDICAL_TYPE_NAME"];
                    row["BARCODE"] = dr["BARCODE"];
                    // DataSource receives the filter value, not a value from the row, so it is
                    // empty when no source filter was given.
                    row["DataSource"] = dataSource;
                    row["Medi_Org"] = getHOS_CODE(sn);
                    // The name is looked up by the code just stored. The default or an empty code
                    // from getHOS_CODE usually finds no name and yields "".
                    row["Medi_Org_Name"] = getHOS_Name(Convert.ToString(row["Medi_Org"]));
                    SetOtherCityType(dr, row);
                    // An aggregate query without GROUP BY returns exactly one row even when no
                    // record matches. fee[0] therefore exists, and its fields are null in that
                    // case.
                    DataRow[] fee = db.ExecuteDataTable("SELECT MIN(START_DATE) AS START_DATE, MAX(END_DATE) AS END_DATE, MAX(FEE_DATE) AS FEE_DATE, SUM(BILL_COUNT) AS BILL_COUNT FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = @APPROVE_TAB_NO",
                        db.CreateParameter("APPROVE_TAB_NO", DbType.String, sn)).Select();
                    row["Diag_Start_Date"] = fee[0]["START_DATE"];
                    row["Diag_End_Date"] = fee[0]["END_DATE"];
                    // The same earliest start and latest end dates go into both the Diag_ and the
                    // Inh_ columns, so either layout of dtApprove is filled.
                    row["Inh_Start_Date"] = fee[0]["START_DATE"];
                    row["Inh_End_Date"] = fee[0]["END_DATE"];
                    row["Inh_Fee_Date"] = fee[0]["FEE_DATE"];
                    row["Bill_Count"] = fee[0]["BILL_COUNT"];
                    row["FEE_CODE"] = GetExchangeChargeNo(sn);
                    // Unlike MakeHandcraftExportData, the contact here is looked up per row, using
                    // that approval's declaring corporation.
                    DataSet dsLinkInfo = GetMedicalLinkInfo(Convert.ToString(dr["DECLARE_CORP"]), operatorCorpSN);
                    if (dsLinkInfo.Tables[0].Rows.Count > 0)
                    {
                        row["Link_Man"] = dsLinkInfo.Tables[0].Rows[0]["LinkName"];
                        row["Link_Tel"] = dsLinkInfo.Tables[0].Rows[0]["LinkTel"];
                    }
                    // This follows the same amount rules as the export: outpatient rules unless
                    // the type is InHospital, and a fallback to the summed record amounts when the
                    // item total is zero.
                    FillItemSummaryAmnt(row, GetItemSummaryRecordByAppTabNo(sn), !Convert.ToString(dr["MEDICAL_TYPE"]).Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()));
                    if (Convert.ToDecimal(row["FEE_AMNT"]) == 0)
                    {
                        row["FEE_AMNT"] = GetExchangeFeeAmnt(sn);
                    }
                    dtApprove.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// 根据单位编号查询联系人信息（S_LINK）
        /// </summary>
        public DataSet QueryLinkInfoByCorp(string sCorpSN)
        {
            // The column names come back unaliased here, unlike GetMedicalLinkInfo, which returns
            // LinkName and LinkTel.
            return db.ExecuteDataSet("SELECT CORPSN, LINKNAME, LINKTEL FROM S_LINK WHERE CORPSN = @CORPSN", db.CreateParameter("CORPSN", DbType.String, sCorpSN));
        }

        /// <summary>
        /// 保存联系人信息：bFlag为true时新增，否则修改单位编号为smodifySN的那条
        /// </summary>
        /// <param name="LinkInfo">[0]单位编号，[1]联系人，[2]联系电话</param>
        public bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo)
        {
            // In update mode, CORPSN itself can change. The row is found by its old number through
            // MODIFY_SN.
            string sql = bFlag
                ? "INSERT INTO S_LINK (CORPSN, LINKNAME, LINKTEL) VALUES (@CORPSN, @LINKNAME, @LINKTEL)"
                : "UPDATE S_LINK SET CORPSN = @CORPSN, LINKNAME = @LINKNAME, LINKTEL = @LINKTEL WHERE CORPSN = @MODIFY_SN";
            // LinkInfo needs at least three entries, or the indexer throws
            // IndexOutOfRangeException.
            List<DbParameter> parameters = new List<DbParameter>
            {
                db.CreateParameter("CORPSN", DbType.String, LinkInfo[0]),
                db.CreateParameter("LINKNAME", DbType.String, LinkInfo[1]),
                db.CreateParameter("LINKTEL", DbType.String, LinkInfo[2])
            };
            if (!bFlag)
            {
                // MODIFY_SN is added only for the UPDATE, because the INSERT text has no such
                // placeholder.
                parameters.Add(db.CreateParameter("MODIFY_SN", DbType.String, smodifySN));
            }
            // The result is true when at least one row was affected. An update whose MODIFY_SN
            // matches no row returns false.
            return db.ExecuteNonQuery(sql, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 外地类别：无外地类别时显示本地外埠名称
        /// </summary>
        /// <param name="row">审批表查询行（AREA_FLAG、OTHER_CITIES_TYPE及其名称）</param>
        /// <param name="dr">上报或审批表行</param>
        private void SetOtherCityType(DataRow row, DataRow dr)
        {
            // Convert.ToString turns a DBNull type into "", so a missing other-city type follows
            // the Length == 0 path below.
            string otherCityType = Convert.ToString(row["OTHER_CITIES_TYPE"]);
            // The target table's column names decide the layout. Approval tables use
            // Other_Cities_Type, and export tables use OTHER_CITY_TYPE.
            bool approveRow = dr.Table.Columns.Contains("Other_Cities_Type");
            if (dr.Table.Columns.Contains("AREA_FLAG"))
            {
                dr["AREA_FLAG"] = row["AREA_FLAG"];
                dr["AREA_FLAG_NAME"] = row["AREA_FLAG_NAME"];
            }
            // An empty type is stored as DBNull rather than "", so the column stays null in the
            // target.
            dr[approveRow ? "Other_Cities_Type" : "OTHER_CITY_TYPE"] = otherCityType.Length == 0 ? (object)DBNull.Value : otherCityType;
            // Without an other-city type, the area flag's name is shown instead. For example, a
            // local record with no type shows its AREA_FLAG_NAME in the type-name column.
            dr[approveRow ? "Other_Cities_Type_Name" : "OTHER_CITY_TYPE_NAME"] = otherCityType.Length == 0 ? row["AREA_FLAG_NAME"] : row["OTHER_CITIES_TYPE_NAME"];
        }

        /// <summary>
        /// 审批表下各结算明细按项目汇总
        /// </summary>
        private DataSet GetItemSummaryRecordByAppTabNo(string sAppTabNo)
        {
            // Details are summed per item across every exchange record of the approval. For
            // example, two records each with item 0100 at 30 and 20 give one row with SUMMARY 50.
            return db.ExecuteDataSet(@"SELECT M_EXCHANGE_DETAIL.ITEM, SUM(M_EXCHANGE_DETAIL.SUM) AS SUMMARY, SUM(M_EXCHANGE_DETAIL.AMOUNT) AS COUNT
FROM M_EXCHANGE_RECORD INNER JOIN M_EXCHANGE_DETAIL ON M_EXCHANGE_RECORD.SN = M_EXCHANGE_DETAIL.SN
WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO = @APPROVE_TAB_NO
GROUP BY M_EXCHANGE_DETAIL.ITEM", db.CreateParameter("APPROVE_TAB_NO", DbType.String, sAppTabNo));
        }

        /// <summary>
        /// 审批表下各结算的金额合计（无费用明细的外埠诊疗、已上传费用取此金额，同生成审核表及报盘历史明细）
        /// </summary>
        private object GetExchangeFeeAmnt(string sAppTabNo)
        {
            // SUM over no matching rows yields SQL NULL. MakeHandcraftExportData and
            // QueryApproveHistory store the returned value directly into FEE_AMNT.
            return db.ExecuteScalar("SELECT SUM(FEE_AMNT) FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = @APPROVE_TAB_NO", db.CreateParameter("APPROVE_TAB_NO", DbType.String, sAppTabNo));
        }

        /// <summary>
        /// 一条未审批结算的明细按项目汇总
        /// </summary>
        private DataSet GetItemSummaryRecordByExchangeSN(string sExchangeSN)
        {
            // APPROVE_TAB_NO IS NULL means this returns nothing once the record has been attached
            // to an approval.
            return db.ExecuteDataSet(@"SELECT M_EXCHANGE_DETAIL.ITEM, SUM(M_EXCHANGE_DETAIL.SUM) AS SUMMARY, SUM(M_EXCHANGE_DETAIL.AMOUNT) AS COUNT
FROM M_EXCHANGE_RECORD INNER JOIN M_EXCHANGE_DETAIL ON M_EXCHANGE_RECORD.SN = M_EXCHANGE_DETAIL.SN
WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL AND M_EXCHANGE_RECORD.SN = @SN
GROUP BY M_EXCHANGE_DETAIL.ITEM", db.CreateParameter("SN", DbType.String, sExchangeSN));
        }

        /// <summary>
        /// 按审批分组条件筛选结算记录（appTabNo为空时取未审批的）的WHERE子句
        /// </summary>
        private string ExchangeGroupFilter(List<DbParameter> parameters, string appTabNo, string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource, string sWaigouFlag, string medi_org)
        {
            // The returned text starts with a space and a WHERE, so the caller appends it directly
            // after its FROM clause. The parameters are added to the caller's list.
            StringBuilder sql = new StringBuilder();
            if (string.IsNullOrEmpty(appTabNo))
            {
                // An empty appTabNo selects records not yet attached to any approval, which gives
                // the grouping for a new approval.
                sql.AppendLine(" WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL");
            }
            else
            {
                sql.AppendLine(" WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO = @APPROVE_TAB_NO");
                parameters.Add(db.CreateParameter("APPROVE_TAB_NO", DbType.String, appTabNo));
            }
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.PSNSN", "PSNSN", personSN);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.DECLARE_CORP", "DECLARE_CORP", corpSN);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.MEDICAL_TYPE", "MEDICAL_TYPE", medicalType);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.AREA_FLAG", "AREA_FLAG", sAreaFlag);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.DATASOURCE", "DATASOURCE", dataSource);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.WAIGOUFLAG", "WAIGOUFLAG", sWaigouFlag);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.MEDI_ORG", "MEDI_ORG", medi_org);
            if (string.IsNullOrEmpty(sOtherCityType))
            {
                // An empty type is matched explicitly against NULL or ''. Passing it to AddFilter
                // would drop the condition and mix records that have an other-city type into the
                // group.
                sql.AppendLine(" AND (M_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL OR M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
            }
            else
            {
                AddFilter(sql, parameters, "M_EXCHANGE_RECORD.OTHER_CITY_TYPE", "OTHER_CITY_TYPE", sOtherCityType);
            }
            // All seven AddFilter calls skip empty values, so only the approval and
            // other-city-type conditions are always present.
            return sql.ToString();
        }

        /// <summary>
        /// 一组结算（同人员、医院、类别、本地外埠、外地类别、来源、外购标志）的明细按项目汇总
        /// </summary>
        private DataSet GetItemSummaryRecord(string appTabNo, string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource, string sWaigouFlag, string medi_org)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            string where = ExchangeGroupFilter(parameters, appTabNo, personSN, corpSN, medicalType, sAreaFlag, sOtherCityType, dataSource, sWaigouFlag, medi_org);
            // The grouping filter sits between the join and GROUP BY, so the sums cover only the
            // selected group of records.
            return db.ExecuteDataSet(@"SELECT M_EXCHANGE_DETAIL.ITEM, SUM(M_EXCHANGE_DETAIL.SUM) AS SUMMARY, SUM(M_EXCHANGE_DETAIL.AMOUNT) AS COUNT
FROM M_EXCHANGE_RECORD INNER JOIN M_EXCHANGE_DETAIL ON M_EXCHANGE_RECORD.SN = M_EXCHANGE_DETAIL.SN" + where + " GROUP BY M_EXCHANGE_DETAIL.ITEM", parameters.ToArray());
        }

        /// <summary>
        /// 一组结算的个人自付记录（TRANS_FEEAMNT、TRANS_PERPAYAMNT）
        /// </summary>
        private DataSet GetPersonPayRecord(string appTabNo, string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource, string sWaigouFlag, string medi_org)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            string where = ExchangeGroupFilter(parameters, appTabNo, personSN, corpSN, medicalType, sAreaFlag, sOtherCityType, dataSource, sWaigouFlag, medi_org);
            // There is no grouping here, so one row comes back per personal-pay entry of each
            // record in the group.
            return db.ExecuteDataSet(@"SELECT M_EXCHANGE_PERSONPAY.SN, M_EXCHANGE_PERSONPAY.TRANS_FEECODE, M_EXCHANGE_PERSONPAY.TRANS_FEEAMNT, M_EXCHANGE_PERSONPAY.TRANS_PERPAYAMNT
FROM M_EXCHANGE_RECORD INNER JOIN M_EXCHANGE_PERSONPAY ON M_EXCHANGE_RECORD.SN = M_EXCHANGE_PERSONPAY.SN" + where, parameters.ToArray());
        }

        /// <summary>
        /// 按项目汇总填写分类金额及合计（flag为true按门诊口径，否则按住院口径）
        /// </summary>
        private void FillItemSummaryAmnt(DataRow row, DataSet dsItemSummary, bool flag)
        {
            // The cast to ItemSummary gives both branches of the conditional one type. true picks
            // DiaItemSummary, and false picks InHItemSummary.
            FillItemSummaryColumns(row, flag ? (ItemSummary)new DiaItemSummary(dsItemSummary) : new InHItemSummary(dsItemSummary));
        }

        /// <summary>
        /// 将分类金额写入行中存在的列
        /// </summary>
        internal static void FillItemSummaryColumns(DataRow row, ItemSummary summary)
        {
            // MEDSRV_FEE_AMNT and MEDICALSERVICECHARGE_FEE_AMNT receive the same value, so tables
            // using either name get the service charge. FEE_AMNT receives TOTAL_AMNT.
            Dictionary<string, decimal> amounts = new Dictionary<string, decimal>
            {
                { "WEST_FEE_AMNT", summary.WEST_FEE_AMNT },
                { "CHINESE_FEE_AMNT", summary.CHINESE_FEE_AMNT },
                { "CHECK_FEE_AMNT", summary.CHECK_FEE_AMNT },
                { "CURE_FEE_AMNT", summary.CURE_FEE_AMNT },
                { "TEST_FEE_AMNT", summary.TEST_FEE_AMNT },
                { "MATERIAL_FEE_AMNT", summary.MATERIAL_FEE_AMNT },
                { "OTHER_FEE_AMNT", summary.OTHER_FEE_AMNT },
                { "MEDICALSERVICECHARGE_FEE_AMNT", summary.MEDICALSERVICECHARGE_FEE_AMNT },
                { "MEDSRV_FEE_AMNT", summary.MEDICALSERVICECHARGE_FEE_AMNT },
                { "FEE_AMNT", summary.TOTAL_AMNT }
            };
            foreach (KeyValuePair<string, decimal> amount in amounts)
            {
                // Keys with no matching column in the row's table are skipped, so one method
                // serves export and approval tables of different shapes.
                if (row.Table.Columns.Contains(amount.Key))
                {
                    row[amount.Key] = amount.Value;
                }
            }
        }

        /// <summary>
        /// 取条形码前缀（身份证号+日期）下已用的最大序号，没有为0
        /// </summary>
        private string GetCurrentBarCodeNo(string barCodePrefix)
        {
            // The trailing % makes the prefix match barcodes that start with it, and MAX picks the
            // greatest of them.
            object barCode = db.ExecuteScalar("SELECT MAX(BARCODE) FROM M_APPROVE_TABLE_RECORD WHERE BARCODE LIKE @PREFIX",
                db.CreateParameter("PREFIX", DbType.String, barCodePrefix + "%"));
            string sBarCode = barCode == null || barCode == DBNull.Value ? string.Empty : barCode.ToString();
            // The number is whatever follows the prefix. For example, prefix "P1" with a maximum
            // of "P1003" gives "003". "0" is returned when nothing matches or the stored barcode
            // is no longer than the prefix.
            return sBarCode.Length > barCodePrefix.Length ? sBarCode.Substring(barCodePrefix.Length) : "0";
        }

        #endregion
    }
}
