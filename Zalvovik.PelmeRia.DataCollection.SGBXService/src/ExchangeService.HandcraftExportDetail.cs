/*
 * Builds the export detail rows for manual reimbursement batches. A SQL query is assembled over
 * approval records, filtered to the given export batch numbers, with extra columns and joins that
 * depend on the data source. When appInfo is "JD", a UNION ALL half is added that takes person
 * data from the red-list table. Each result row becomes a new row in the caller's DataTable,
 * filled with IDs, dates, person, company, fee, item-summary and invoice data by helper methods.
 * MakeRowNoApproveInfo lists exchange records that have no approval yet, and two private helpers
 * turn raw values into SQL literals for these queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 刷卡服务类型
    /// </summary>
    public partial class ExchangeService : MarshalByRefObject, ISGBXService.IExchangeService
    {
        /// <summary>
        /// 获取手工报销信息
        /// </summary>
        /// <param name="appInfo">报盘单位 JD:我局 非JD:外省市</param>
        /// <param name="batchNos">报盘批次号</param>
        /// <param name="dataSource">数据来源</param>
        public void GetHandcraftExportDetail(String appInfo, List<String> batchNos, string dataSource, ref DataTable dtExportDetail)
        {
            // An empty list would produce an empty IN () list further down, so empty and null are
            // both rejected before any SQL is built.
            if (batchNos == null || batchNos.Count == 0)
            {
                throw new ArgumentNullException("bachNos", "报盘批号不能为空");
            }

            // The query is built in pieces. The column list of each UNION ALL half must match the
            // other by position, so a column added to one half's SELECT must also be added to the
            // other.
            StringBuilder strSql = new StringBuilder();
            //共用部分查询语句
            strSql.AppendLine(@"
SELECT DISTINCT 
    M_APPROVE_TABLE_RECORD.EXP_BATCH_NO,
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
    M_APPROVE_TABLE_RECORD.EXP_DATE, 
	M_APPROVE_TABLE_RECORD.OPDATE,
    S_LINK.LINKNAME AS LINK_MAN,
    S_LINK.LINKTEL AS LINK_TEL  ,
    M_APPROVE_TABLE_RECORD.BARCODE ,
    M_APPROVE_TABLE_RECORD.OLD_BATCH
");
            // The data source is compared with the enum's numeric value as a string. A value
            // matching neither Input nor Import adds no exchange columns or joins.
            if (dataSource == Convert.ToInt32(HandCraftDataSource.Input).ToString())
            {
                strSql.AppendLine(@",
	M_EXCHANGE_RECORD.CHARGE_NO,
    M_EXCHANGE_RECORD.SN AS EXCHANGESN,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE
");
            }
            else if (dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString())
            {
                // Only the Import path returns ZHENLIAOFEIYONG. The per-row loop reads that column
                // only when the data source is Import.
                strSql.AppendLine(@",
	M_EXCHANGE_RECORD.CHARGE_NO,
    D_OUT_ZHENLIAOFEIYONG.NAME AS ZHENLIAOFEIYONG");
            }

            // The INNER JOIN drops approval records with no matching M_PERSON_COMMON row. The LEFT
            // JOINs keep records whose corporation or code lookups are missing, with NULL names.
            strSql.AppendLine(@"

FROM 
	M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN 
	LEFT JOIN M_CORPORATION_COMMON 
		ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN S_LINK 
        ON M_CORPORATION_COMMON.CORPSN=S_LINK.CORPSN  ");

            if (dataSource == Convert.ToInt32(HandCraftDataSource.Input).ToString())
            {
                strSql.AppendLine(" LEFT JOIN M_EXCHANGE_RECORD\r\n" +
               "		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN ");
            }
            else if (dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString())
            {
                // The DATASOURCE = '2' test sits in the ON clause of the left join. It only
                // decides whether a ZHENLIAOFEIYONG name is found and never removes the approval
                // row itself.
                strSql.AppendLine(" LEFT JOIN M_EXCHANGE_RECORD\r\n" +
              "		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN \r\n" +
              "        LEFT JOIN D_OUT_ZHENLIAOFEIYONG\r\n" +
              "            ON D_OUT_ZHENLIAOFEIYONG.CODE = M_EXCHANGE_RECORD.CHARGE_NO\r\n" +
              "            AND M_EXCHANGE_RECORD.DATASOURCE = '2'");
            }


            // WHERE 1=1 lets every later condition start with AND.
            strSql.AppendLine(@"
WHERE 1=1
AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
 AND M_APPROVE_TABLE_RECORD.STATUS = 1 
");
            // Each batch number goes through ToSqlNumberLiteralForNoApprove. For example,
            // ["1001","A7"] becomes IN (1001,'A7').
            strSql.AppendLine(string.Format(" AND  M_APPROVE_TABLE_RECORD.EXP_BATCH_NO IN ({0}) ", string.Join(",", batchNos.Select(b => ToSqlNumberLiteralForNoApprove(b)).ToArray())));

            // ToUpper makes the match case-insensitive, so "jd" also adds the second half. A null
            // appInfo throws a NullReferenceException here.
            if (appInfo.ToUpper() == "JD")
            {
                // UNION ALL keeps rows that appear in both halves. DISTINCT only removes
                // duplicates inside each half.
                strSql.AppendLine(" UNION ALL ");

                // This half differs from the first only in taking IDCard and Name from
                // M_PSN_RED_LIST. The column order and the data-source extras are repeated so the
                // positional UNION stays aligned.
                strSql.AppendLine(@"
SELECT DISTINCT 
    M_APPROVE_TABLE_RECORD.EXP_BATCH_NO,
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PSN_RED_LIST.IDCard, 
	M_PSN_RED_LIST.Name AS Psn_Name, 
	M_CORPORATION_Common.SSN, 
    M_CORPORATION_Common.Name AS CORP_NAME, 
    M_APPROVE_TABLE_RECORD.EXP_DATE, 
	M_APPROVE_TABLE_RECORD.OPDATE,
    S_LINK.LINKNAME AS LINK_MAN,
    S_LINK.LINKTEL AS LINK_TEL ,
    M_APPROVE_TABLE_RECORD.BARCODE ,
    M_APPROVE_TABLE_RECORD.OLD_BATCH 
");
                if (dataSource == Convert.ToInt32(HandCraftDataSource.Input).ToString())
                {
                    strSql.AppendLine(@",
	M_EXCHANGE_RECORD.CHARGE_NO,
    M_EXCHANGE_RECORD.SN AS EXCHANGESN ,
        M_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
    M_EXCHANGE_RECORD.ELECTRONICINVOICE_FEE
");
                }
                else if (dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString())
                {
                    strSql.AppendLine(@",
	M_EXCHANGE_RECORD.CHARGE_NO,
    D_OUT_ZHENLIAOFEIYONG.NAME AS ZHENLIAOFEIYONG");
                }

                // The joins mirror the first half, with the INNER JOIN on M_PSN_RED_LIST instead
                // of M_PERSON_COMMON.
                strSql.AppendLine(@"
FROM 
	M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PSN_RED_LIST 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN 
	LEFT JOIN M_CORPORATION_Common 
		ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_Common.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
    LEFT JOIN S_LINK 
        ON M_CORPORATION_COMMON.CORPSN=S_LINK.CORPSN 
");
                if (dataSource == Convert.ToInt32(HandCraftDataSource.Input).ToString())
                {
                    strSql.AppendLine(" LEFT JOIN M_EXCHANGE_RECORD\r\n" +
                  "		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN ");
                }
                else if (dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString())
                {
                    strSql.AppendLine(" LEFT JOIN M_EXCHANGE_RECORD\r\n" +
                  "		ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN \r\n" +
                  "        LEFT JOIN D_OUT_ZHENLIAOFEIYONG\r\n" +
                  "            ON D_OUT_ZHENLIAOFEIYONG.CODE = M_EXCHANGE_RECORD.CHARGE_NO\r\n" +
                  "            AND M_EXCHANGE_RECORD.DATASOURCE = '2'");
                }


                strSql.AppendLine(@"
WHERE 1=1
AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
 AND M_APPROVE_TABLE_RECORD.STATUS = 1 
");
                // The same batch filter as the first half, so both halves cover the same batches.
                strSql.AppendLine(string.Format(" AND  M_APPROVE_TABLE_RECORD.EXP_BATCH_NO IN ({0}) ", string.Join(",", batchNos.Select(b => ToSqlNumberLiteralForNoApprove(b)).ToArray())));
            }

            // The combined result of both halves arrives as a single table.
            DataSet ds = db.ExecuteDataSet(strSql.ToString());
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // The approval record SN is the key for every helper lookup below.
                string appTabNo = Convert.ToString(row["SN"]);
                DataRow dr = dtExportDetail.NewRow();

                // Normal type records fill DIAG_HAND_ID and all others fill INH_ID. Either way the
                // SN is left-padded to 20 digits, so "12345" becomes "00000000000000012345".
                if (row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    dr["DIAG_HAND_ID"] = appTabNo.PadLeft(20, '0');
                }
                else
                {
                    dr["INH_ID"] = appTabNo.PadLeft(20, '0');
                }
                dr["EXP_BATCH_NO"] = row["EXP_BATCH_NO"];
                // Names such as "Exp_Date" and "OpDate" still resolve to EXP_DATE and OPDATE,
                // because DataRow column lookup falls back to a case-insensitive match.
                dr["REPORT_DATE"] = row["Exp_Date"];
                dr["INPUT_DATE"] = row["OpDate"];
                dr["UNIT_CODE"] = row["SSN"];
                dr["PER_NAME"] = row["Psn_Name"];
                dr["ID_CARD"] = row["IDCard"];
                dr["M_CLASS"] = row["Medical_Type"];
                dr["M_CLASS_NAME"] = row["Medical_Type_Name"];
                dr["LINK_MAN"] = row["LINK_MAN"];
                dr["LINK_TEL"] = row["LINK_TEL"];
                dr["UNIT_NAME"] = row["Corp_Name"];
                dr["BARCODE"] = row["BARCODE"];
                // Only Import queries select ZHENLIAOFEIYONG. Reading it for other sources would
                // throw because the column is missing.
                if (dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString())
                {
                    dr["ZHENLIAOFEIYONG"] = row["ZHENLIAOFEIYONG"];
                }

                string chargeNo = string.Empty;
                //门诊不需要处理就诊信息
                if (Convert.ToInt32(HandCraftDataSource.Input).ToString().Equals(dataSource))
                {
                    //就诊信息
                    chargeNo = GetExchangeChargeNo(appTabNo);
                    // For Input, FEE_CODE first gets the charge number from GetExchangeChargeNo.
                    dr["FEE_CODE"] = chargeNo;
                }

                //困难残疾门诊
                if (row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    // Normal type rows get their fee count and dates from
                    // SetExportFeeCountAndDate. Other types use the inpatient variant, which also
                    // receives the medical type.
                    SetExportFeeCountAndDate(appTabNo, dr);
                }
                //困难民众住院
                else
                {
                    SetInhExportFeeCountAndDate(appTabNo, dr, row["Medical_Type"].ToString());
                }

                //处理外省市和异地信息
                SetOtherCityType(row, dr);

                // The item summary is fetched once per approval. It is shared by FillItemSummary,
                // which runs only for Normal, and by the amount totals below, which run for every
                // type.
                DataSet dsItem = GetItemSummaryRecordByAppTabNo(appTabNo);
                #region 费用明细

                //困难残疾门诊
                if (row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.Normal).ToString())
                {
                    //将明细信息固定放入对应的列中
                    FillItemSummary(dr, dsItem);
                }

                #endregion
                //费用汇总信息               
                FillItemSummaryAmnt(dr, dsItem, Convert.ToInt32(dr["M_CLASS"]).Equals(Convert.ToInt32(HandCraftTypeEnum.Special)));

                //就诊信息
                if (dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
                {
                    // For Input, FEE_CODE is taken from the charge number on the joined exchange
                    // row.
                    dr["FEE_CODE"] = row["CHARGE_NO"];
                    // This looks up the single exchange record for this approval and this row's
                    // EXCHANGESN. The text values are escaped and the approval number goes through
                    // the number-literal helper.
                    DataTable dt = db.ExecuteDataTable(string.Format("SELECT FEE_AMNT,BILL_COUNT FROM M_EXCHANGE_RECORD WHERE DATASOURCE = '{0}' AND APPROVE_TAB_NO = {1} AND SN = '{2}' ", EscapeSqlTextForNoApprove(dataSource), ToSqlNumberLiteralForNoApprove(appTabNo), EscapeSqlTextForNoApprove(row["EXCHANGESN"].ToString())));
                    // Only the first matching row supplies BILL_COUNT and FEE_AMNT.
                    if (dt.Rows.Count > 0)
                    {
                        dr["FEE_COUNT"] = dt.Rows[0]["BILL_COUNT"];
                        dr["FEE_AMNT"] = dt.Rows[0]["FEE_AMNT"];
                    }
                    else
                    {
                        // A missing exchange record aborts the whole export. Rows added before
                        // this point stay in dtExportDetail, but AcceptChanges is not reached.
                        throw new Exception("没有找到对应的数据");
                    }

                    // The invoice is shown as "(code,no)", for example "(A1,0009)", and only when
                    // a code is present.
                    if (!string.IsNullOrEmpty(row["ELECTRONICINVOICE_CODE"].ToString()))
                    {
                        dr["ELEC_BILL_INFO"] = "(" + row["ELECTRONICINVOICE_CODE"].ToString() + "," + row["ELECTRONICINVOICE_NO"].ToString() + ")";
                    }

                }
                else
                {
                    // Sources other than Input take the invoice text from
                    // GetExchangeELECTRONICINVOICE.
                    dr["ELEC_BILL_INFO"] = GetExchangeELECTRONICINVOICE(appTabNo);
                }

                // A zero fee amount is replaced by the sum of FEE_AMNT over every exchange record
                // of this approval.
                if (Convert.ToDecimal(dr["FEE_AMNT"]) == 0)
                {
                    dr["FEE_AMNT"] = db.ExecuteScalar(string.Format("SELECT SUM(FEE_AMNT) AS FEE_AMNT FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = {0}", appTabNo));
                }

                //处理慢性病，开始支付人
                if (row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.Special).ToString() && row["OLD_BATCH"].ToString() == "1")
                {
                    // The per-payer figures are only gathered for Special type rows whose
                    // OLD_BATCH is "1".
                    DataSet dsPerPayTime = FillItemSummaryPerPay(appTabNo);
                    if (dsPerPayTime != null && dsPerPayTime.Tables.Count > 0 && dsPerPayTime.Tables[0].Rows.Count > 0)
                    {
                        // The loop counts the per-pay rows and totals their fee and per-pay
                        // amounts. For example, rows of 100.50 and 20 give a count of "2" and a
                        // fee of "120.50". All three values are stored as strings.
                        int rowCount = 0;
                        decimal dFeeAmnt = 0;
                        decimal dPerPayAmnt = 0;
                        foreach (DataRow drPerPay in dsPerPayTime.Tables[0].Rows)
                        {
                            rowCount++;
                            dFeeAmnt += Convert.ToDecimal(drPerPay["TRANS_FEEAMNT"]);
                            dPerPayAmnt += Convert.ToDecimal(drPerPay["TRANS_PERPAYAMNT"]);
                        }
                        dr["Bill_CountPerPay"] = rowCount.ToString();
                        dr["FEE_AMNTPERPAY"] = dFeeAmnt.ToString();
                        dr["PerPay_Summary"] = dPerPayAmnt.ToString();
                    }
                }
                // The row is added only after all its columns are filled, so a row that throws is
                // never added.
                dtExportDetail.Rows.Add(dr);
            }
            // AcceptChanges marks every added row as Unchanged.
            dtExportDetail.AcceptChanges();
        }

        /// <summary>
        /// 取符合条件的无审核表的报盘信息
        /// </summary>
        /// <param name="personSN">个人编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">参保类型</param>
        /// <param name="sDataSource">业务分类：门诊（单次2）、住院（多次1）</param>
        /// <returns></returns>
        public DataTable MakeRowNoApproveInfo(String personSN, String corpSN, String medicalType, String sDataSource)
        {
            // This returns the distinct fee date, medical organisation, area and city-type
            // combinations of exchange records that match the person, company, medical type and
            // data source. Approve_Tab_No must be null, so only records not yet linked to an
            // approval are included.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"
                     select distinct fee_date,medi_org,area_flag,other_city_type
	                    from M_EXCHANGE_RECORD a
                     Where a.PsnSN = {0} And a.Declare_Corp = {1} And a.Medical_Type = '{2}' And a.DataSource = '{3}' And a.Approve_Tab_No Is Null    
                   ");

            // {0} and {1} go in unquoted through the number-literal helper. {2} and {3} already
            // sit inside quotes in the template, so they only have their single quotes doubled.
            string sql = string.Format(strSql.ToString(), ToSqlNumberLiteralForNoApprove(personSN), ToSqlNumberLiteralForNoApprove(corpSN), EscapeSqlTextForNoApprove(medicalType), EscapeSqlTextForNoApprove(sDataSource));
            return db.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 数字值原样返回，否则作为转义后的字符串常量返回
        /// </summary>
        private static string ToSqlNumberLiteralForNoApprove(string value)
        {
            // Null and empty input come back unchanged, and all-digit strings come back unquoted.
            // Anything else, including "-5" or "1.5", is quoted, so "12a" becomes '12a' and
            // "O'Neil" becomes 'O''Neil'.
            if (string.IsNullOrEmpty(value) || value.All(ch => ch >= '0' && ch <= '9'))
            {
                return value;
            }
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// 转义字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlTextForNoApprove(string value)
        {
            // This only doubles single quotes, and the caller must supply the surrounding quotes.
            // Null stays null, which string.Format renders as nothing.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
