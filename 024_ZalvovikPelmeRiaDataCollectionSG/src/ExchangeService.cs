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
                batchNo = ToNumericLiteral(batchNo);
            }
            if (!String.IsNullOrEmpty(corpSN))
            {
                corpSN = ToNumericLiteral(corpSN);
            }

            // The main SELECT and the optional UNION ALL branch must list the same columns in the
            // same order. Any column added to one branch has to be added to the other.
            StringBuilder sqlExport = new StringBuilder();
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
                // A comma-separated list becomes a quoted IN list, and embedded quotes are
                // doubled. For example, "11,12" gives IN ('11','12'). A trailing comma adds an
                // empty '' entry.
                sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
            }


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
                    sqlExport.AppendLine(@" ,
	M_EXCHANGE_RECORD.CHARGE_NO
    ,M_EXCHANGE_RECORD.SN AS EXCHANGESN,
 M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE
");
                }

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
                    sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
                }


                if (!String.IsNullOrEmpty(dataSource))
                {
                    sqlExport.AppendFormat(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
                }
            }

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
	M_APPROVE_TABLE_RECORD.OPDATE 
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
WHERE 1=1
");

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
                    sqlExport.AppendLine(" AND M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN (" + String.Format("'{0}'", string.Join("','", medType.Replace("'", "''").Split(",".ToCharArray()))) + ")");
                }


                if (!String.IsNullOrEmpty(dataSource))
                {
                    sqlExport.AppendFormat(" AND EXISTS(SELECT * FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN AND DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
                }
            }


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
            drExport["ONELEVEL_TCM_AMNT"] = exisSum.ItemCollection["9921"].Count;
            drExport["SECONDARY_TCM_AMNT"] = exisSum.ItemCollection["9922"].Count;
            drExport["TERTIARY_TCM_AMNT"] = exisSum.ItemCollection["9923"].Count;
            drExport["ONELEVEL_EXPERT_TCM_AMNT"] = exisSum.ItemCollection["9924"].Count;
            drExport["SECONDARY_EXPERT_TCM_AMNT"] = exisSum.ItemCollection["9925"].Count;
            drExport["ONELEVEL_EMERGEN_TCM_AMNT"] = exisSum.ItemCollection["9927"].Count;
            drExport["SECONDARY_EMERGEN_TCM_AMNT"] = exisSum.ItemCollection["9928"].Count;
            drExport["TERTIARY_EMERGEN_TCM_AMNT"] = exisSum.ItemCollection["9929"].Count;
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

            StringBuilder strSql = new StringBuilder();
            // DISTINCT collapses several exchange records from the same organisation into one row,
            // so that case still counts as a single match.
            strSql.AppendFormat(@"
                        select distinct medi_org 
                        from M_Exchange_Record 
                        where approve_tab_no={0}    
                        ", ToNumericLiteral(approveNo));
            DataSet ds0 = db.GetDataSet(strSql.ToString());
            if (ds0 != null && ds0.Tables.Count > 0 && ds0.Tables[0].Rows.Count == 1)
            {
                retStr = ds0.Tables[0].Rows[0][0].ToString();
            }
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

            StringBuilder strSql = new StringBuilder();
            // The name is searched in both VIEW_AREA and d_out_hospital. UNION removes duplicates,
            // so the same name in both tables still counts as one match. A null code is searched
            // as an empty string.
            strSql.AppendFormat(@"
                        select name from VIEW_AREA where mi_code='{0}'
                        union 
                        select name from d_out_hospital where mi_code='{0}'  
                        ", (hosCode ?? string.Empty).Replace("'", "''"));
            DataSet ds0 = db.GetDataSet(strSql.ToString());
            // An empty string is returned when no name is found or when several different names
            // match.
            if (ds0 != null && ds0.Tables.Count > 0 && ds0.Tables[0].Rows.Count == 1)
            {
                retStr = ds0.Tables[0].Rows[0][0].ToString();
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
                sqlSelect.AppendLine(string.Format(CultureInfo.CurrentCulture, "AND M_EXCHANGE_RECORD.APPROVE_TAB_NO = {0} ", ToNumericLiteral(approveSN)));
            }

            DataSet ds = db.GetDataSet(sqlSelect.ToString());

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
                        strElectInvoices += string.IsNullOrEmpty(strElectInvoices) ? strElectInvoice : "," + strElectInvoice;
                    }
                }
            }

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
            return db.ExecuteDataSet("SELECT CORPSN, LINKNAME AS LinkName, LINKTEL AS LinkTel FROM S_LINK WHERE CORPSN = @CORPSN",
                db.CreateParameter("CORPSN", DbType.String, sCorpSN));
        }

        #region 待实现的接口方法 [P-DATA]

        public void AddOrUpdateExchangeInfo(DataSet ds)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public void AddOrUpdateExchangeInfo(List<ExchangeInfo> exchangeInfoList, DataTable PerPay)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet FillItemSummaryELECTRONICINVOICE(string sAppTabNo)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet FillItemSummaryPerPay(string sAppTabNo)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetAppointedHospitals(string p_HospStatus)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetDataSetZlxmfyByItemCode(string Item_Code)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetDictionaryExtension(string tableName)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetExchangeInfo(string personSN, string corpSN, string medicalType, string dataSource)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetExchangePerPayInfo(string exchangeSN)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string dataSource, string startDate, string endDate, string batchNo)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }


        public DataSet GetOutAppointedHospitals()
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetPsnSSState(string psnSN)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetSpecialHospital(string filter)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetTrsnsExchangeInfo(string psnSN, string corpSN)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet GetWaiBuHospitals(string p_HospStatus)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string dataSource, ref DataTable dtExport)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public void MakeInHospitalHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public void MakeJZLGHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string dataSource, ref DataTable dtApprove, out string errorMessage, string sBarCode)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public DataSet QueryLinkInfoByCorp(string sCorpSN)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        public bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private void SetOtherCityType(DataRow row, DataRow dr)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private DataSet GetItemSummaryRecordByAppTabNo(string sAppTabNo)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private DataSet GetItemSummaryRecordByExchangeSN(string sExchangeSN)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private DataSet GetItemSummaryRecord(string appTabNo, string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource, string sWaigouFlag, string medi_org)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private DataSet GetPersonPayRecord(string appTabNo, string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource, string sWaigouFlag, string medi_org)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private void FillItemSummaryAmnt(DataRow row, DataSet dsItemSummary, bool flag)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        private string GetCurrentBarCodeNo(string barCodePrefix)
        {
            // [P-DATA] 尚无实现
            throw new NotImplementedException();
        }

        #endregion
    }
}
