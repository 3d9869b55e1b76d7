using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 结算服务（配置项ExchangeService同时供Facade的IService.IExchangeService使用）
    /// </summary>
    public partial class ExchangeService : IService.IExchangeService
    {
        /// <summary>
        /// 根据单位编号取单位社保登记号
        /// </summary>
        public string GetCorpSsnByCorpSn(string corpSn)
        {
            object ssn = db.ExecuteScalar("SELECT SSN FROM M_CORPORATION_COMMON WHERE CORPSN = @CORPSN", db.CreateParameter("CORPSN", DbType.String, corpSn));
            return ssn == null || ssn == DBNull.Value ? string.Empty : ssn.ToString();
        }

        /// <summary>
        /// 一条结算的分类金额：西药、中药、检查、治疗、化验、材料、其他、合计
        /// </summary>
        public decimal[] GetFeeDetailInfo(string SN)
        {
            DataSet ds = db.ExecuteDataSet("SELECT ITEM, SUM(SUM) AS SUMMARY, SUM(AMOUNT) AS COUNT FROM M_EXCHANGE_DETAIL WHERE SN = @SN GROUP BY ITEM", db.CreateParameter("SN", DbType.String, SN));
            ItemSummary summary = new DiaItemSummary(ds);
            return new[] { summary.WEST_FEE_AMNT, summary.CHINESE_FEE_AMNT, summary.CHECK_FEE_AMNT, summary.CURE_FEE_AMNT, summary.TEST_FEE_AMNT,
                           summary.MATERIAL_FEE_AMNT, summary.OTHER_FEE_AMNT, summary.TOTAL_AMNT };
        }

        /// <summary>
        /// 按导出批次、结算流水、人员、单位、类别等查询结算信息（空条件不限）
        /// </summary>
        /// <param name="arg5">本地外埠</param>
        /// <param name="arg6">外地类别</param>
        /// <param name="expStatus">审批表导出状态</param>
        public DataSet GetExchangeInfo(List<string> batchNos, string exchangeSn, string psnSN, string corpSN, string arg5, string arg6, string medicalType, string expStatus)
        {
            List<string> exchangeSNs = string.IsNullOrEmpty(exchangeSn) ? null : new List<string> { exchangeSn };
            return QueryExchangeRecords(batchNos, exchangeSNs, psnSN, corpSN, null, medicalType, arg5, arg6, null, null, expStatus);
        }

        /// <summary>
        /// 手工结算导出信息：按导出批次、结算流水列表、单位、身份证号、类别、本地外埠、费用日期起止、导出状态（空条件不限）
        /// </summary>
        public DataSet GetHandFeeExchangeInfo(string sExpNo, List<string> exchangeSNList, string corpSN, string idCard, string medicalType, string areaFlag, string startDate, string endDate, string expStatus)
        {
            List<string> batchNos = string.IsNullOrEmpty(sExpNo) ? null : new List<string> { sExpNo };
            return QueryExchangeRecords(batchNos, exchangeSNList, null, corpSN, idCard, medicalType, areaFlag, null, startDate, endDate, expStatus);
        }

        /// <summary>
        /// 城乡保险导出：所列结算（或该导出批次）的结算信息
        /// </summary>
        public DataSet GetSGBXDataForExport(List<string> exchangeSnList, string sExpNo)
        {
            return GetHandFeeExchangeInfo(sExpNo, exchangeSnList, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// 结算信息查询（含人员、单位、审批表导出批次和状态）
        /// </summary>
        private DataSet QueryExchangeRecords(List<string> batchNos, List<string> exchangeSNs, string psnSN, string corpSN, string idCard, string medicalType, string areaFlag, string otherCityType, string startDate, string endDate, string expStatus)
        {
            StringBuilder sql = new StringBuilder(@"
SELECT M_EXCHANGE_RECORD.SN, M_EXCHANGE_RECORD.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,
    M_EXCHANGE_RECORD.DECLARE_CORP, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,
    M_EXCHANGE_RECORD.MEDICAL_TYPE, D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, M_EXCHANGE_RECORD.AREA_FLAG, M_EXCHANGE_RECORD.OTHER_CITY_TYPE,
    M_EXCHANGE_RECORD.MEDI_ORG, M_EXCHANGE_RECORD.CHARGE_NO, M_EXCHANGE_RECORD.DIAG_INH_NO, M_EXCHANGE_RECORD.START_DATE, M_EXCHANGE_RECORD.END_DATE,
    M_EXCHANGE_RECORD.FEE_DATE, M_EXCHANGE_RECORD.BILL_COUNT, M_EXCHANGE_RECORD.FEE_AMNT, M_EXCHANGE_RECORD.DATASOURCE, M_EXCHANGE_RECORD.APPROVE_TAB_NO,
    M_APPROVE_TABLE_RECORD.EXP_BATCH_NO, M_APPROVE_TABLE_RECORD.EXP_DATE, M_APPROVE_TABLE_RECORD.EXP_STATUS
FROM M_EXCHANGE_RECORD
    INNER JOIN M_PERSON_COMMON ON M_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN
    LEFT JOIN M_CORPORATION_COMMON ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
    LEFT JOIN D_MEDICAL_TYPE ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
    LEFT JOIN M_APPROVE_TABLE_RECORD ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN
WHERE 1 = 1
");
            List<DbParameter> parameters = new List<DbParameter>();
            AddInFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.EXP_BATCH_NO", "EXP_BATCH_NO", batchNos);
            AddInFilter(sql, parameters, "M_EXCHANGE_RECORD.SN", "SN", exchangeSNs);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.PSNSN", "PSNSN", psnSN);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.DECLARE_CORP", "DECLARE_CORP", corpSN);
            AddFilter(sql, parameters, "M_PERSON_COMMON.IDCARD", "IDCARD", idCard);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.MEDICAL_TYPE", "MEDICAL_TYPE", medicalType);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.AREA_FLAG", "AREA_FLAG", areaFlag);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.OTHER_CITY_TYPE", "OTHER_CITY_TYPE", otherCityType);
            AddFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.EXP_STATUS", "EXP_STATUS", expStatus);
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.AppendLine(" AND M_EXCHANGE_RECORD.FEE_DATE >= @START_DATE");
                parameters.Add(db.CreateParameter("START_DATE", DbType.Decimal, Convert.ToDecimal(startDate.Replace("-", ""))));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.AppendLine(" AND M_EXCHANGE_RECORD.FEE_DATE <= @END_DATE");
                parameters.Add(db.CreateParameter("END_DATE", DbType.Decimal, Convert.ToDecimal(endDate.Replace("-", ""))));
            }
            sql.Append(" ORDER BY M_EXCHANGE_RECORD.SN");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 列表不为空时加一个“列 IN (@参数0, …)”条件
        /// </summary>
        private void AddInFilter(StringBuilder sql, List<DbParameter> parameters, string column, string name, List<string> values)
        {
            if (values == null || values.Count == 0)
            {
                return;
            }
            List<string> names = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                names.Add("@" + name + i);
                parameters.Add(db.CreateParameter(name + i, DbType.String, values[i]));
            }
            sql.AppendFormat(" AND {0} IN ({1})", column, string.Join(", ", names.ToArray())).AppendLine();
        }

        /// <summary>
        /// 按导出批次查询手工理赔的导出信息
        /// </summary>
        public void GetHandcraftExportDetail(List<string> batchNos, ref DataTable dtDetail)
        {
            GetHandcraftExportDetail(string.Empty, batchNos, string.Empty, ref dtDetail);
        }

        /// <summary>
        /// 查询手工理赔导出记录（不限数据来源）
        /// </summary>
        public DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string startDate, string endDate, string batchNo)
        {
            return GetHandcraftExportRecord(corpSN, handcraftExportType, null, startDate, endDate, batchNo);
        }

        /// <summary>
        /// 导入回盘单（回盘文件本身带单位社保登记号）
        /// </summary>
        public bool ImportHuipanInfo(string ssn, DataSet dsImport, string operatorId, out string out_message)
        {
            return ImportHuipanInfo(dsImport, out out_message);
        }

        /// <summary>
        /// 查询回盘结算数据（不含人员资格特殊名单）
        /// </summary>
        public DataSet QueryPay_Detail(string[] QueryCondition, out string out_message)
        {
            return QueryPay_Detail(QueryCondition, string.Empty, out out_message);
        }

        /// <summary>
        /// 手工理赔对账：所列结算（exchangesn，逗号分隔，空为不限）中单位、费用日期起止、医疗类别符合的结算，合并入dtExport
        /// </summary>
        void IService.IExchangeService.MakeDialogHandcraftExportData(string exchangesn, string corpsn, string startDate, string endDate, string medicalType, ref DataTable dtExport)
        {
            List<string> exchangeSNs = string.IsNullOrEmpty(exchangesn) ? null : new List<string>(exchangesn.Split(','));
            DataTable result = QueryExchangeRecords(null, exchangeSNs, null, corpsn, null, medicalType, null, null, startDate, endDate, null).Tables[0];
            if (dtExport == null)
            {
                dtExport = result;
            }
            else
            {
                dtExport.Merge(result, false, MissingSchemaAction.Ignore);
            }
        }

        #region 尚无表结构的接口方法 [P-DATA]

        // [P-DATA] 特殊病、院外就医、城乡数据（Zlxmfy）导入三组方法：程序中没有它们的表，也没有窗体调用，留待确定表结构
        bool IService.IExchangeService.DeleteSpecialMedical(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList) { throw new NotImplementedException(); }
        DataTable IService.IExchangeService.QuerySpecialMedicalDetail(string[] QuerList) { throw new NotImplementedException(); }
        DataTable IService.IExchangeService.QuerySpecialMedicalForPrint(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList) { throw new NotImplementedException(); }
        DataTable IService.IExchangeService.QuerySpecialMedicalInfo(string sPsnSN) { throw new NotImplementedException(); }
        bool IService.IExchangeService.SaveSpecialMedical(DataTable dtSpecialMedicalDetail, string[] recordList) { throw new NotImplementedException(); }
        DataTable IService.IExchangeService.QueryOutHospitalInfoByCorpSN(string sCorpSN, string sReport_Staus) { throw new NotImplementedException(); }
        bool IService.IExchangeService.UpdateOutHospExportStatus(string SSN, DataTable dtExport, out string sReturnMessage) { throw new NotImplementedException(); }
        bool IService.IExchangeService.ImportSGBXData(DataSet dsImport, out string errMsg) { throw new NotImplementedException(); }

        #endregion
    }
}
