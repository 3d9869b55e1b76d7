/*
 * Declares late-fee handling for back payments. Records are stored and deleted as LateFeePsnModel,
 * and the contract supplies the lookups an amount depends on for a year-month. These lookups cover
 * bottom and average salaries, corp and person rates, top and bottom limits, and whether a span
 * crosses rate cycles. List queries take a where string and an order field. Rate lookups return
 * bool and give the value through out decimals.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 补缴滞纳金服务接口
    /// </summary>
    public interface IPsnLateFeeService
    {
        void AddLateFeeInfo(LateFeePsnModel model);
        /// <summary>
        /// List form of AddLateFeeInfo.
        /// </summary>
        void AddLateFeeInfoList(List<LateFeePsnModel> modelList);
        /// <summary>
        /// isMedical is a string here but a bool in SetLateFeeExportStatus.
        /// </summary>
        void DeleteLateFeeInfoList(List<string> psnSNlist, List<string> idList, string isMedical);
        DataSet GetAllLateFeePsnInfo(List<string> psnSNList, List<string> idList);
        DataTable GetAllSavingRate();
        DataSet GetBizYearSet();
        decimal GetBottomSalaryByYearMonth(string yearMonth);
        DataTable GetBottomSalaryTable();
        DataSet GetCorpAndSSInfoByCorpSN(string corpsn);
        List<string> GetExistsPsnsn(List<string> listPsn);
        List<string> GetExistsPsnsnDetailID(List<string> listID);
        DataTable GetFeePsnTypeConvertTable();
        DataSet GetLateFeeList(string strWhere, string filedOrder);
        /// <summary>
        /// Takes int keys, while most other members take SNs as strings.
        /// </summary>
        LateFeePsnModel GetLateFeeModel(int psnSN, int feeInfoId);
        DataSet GetLateFeePsnFeeInfo(string strWhere, string filedOrder);
        decimal GetOffiCorpFeeRate(string yearMonth);
        /// <summary>
        /// Returns the person SN as an int.
        /// </summary>
        int GetPsnSnByIDCard(string idCard);
        bool GetSXCorpFeeRate(string yearMonth, string ssType, string feePsnType, out decimal corpRate);
        bool GetSXPsnFeeRate(string yearMonth, string ssType, out decimal psnRate);
        /// <summary>
        /// Both limits come back together as out decimals.
        /// </summary>
        bool GetSXTopBottomLimit(string yearMonth, string ssType, string feePsnType, out decimal topLimit, out decimal bottomLimit);
        decimal GetYLCorpTransferScale(string yearMonth);
        decimal GetYearAverageSalaryForLateFee(int year);
        bool ImportLateFeeParamData(DataSet dsImport, out string strLog);
        bool IsPersonIncreased(string psnsn);
        bool IsTimeSpanInDifferentCorpRateCyc(string startYearMonth, string endYearMonth, string feePsnType, string sstype);
        /// <summary>
        /// The medical cycle check takes isFamer instead of the sstype used by the corp and person
        /// checks.
        /// </summary>
        bool IsTimeSpanInDifferentMedicalRateCyc(string startYearMonth, string endYearMonth, bool isFamer);
        bool IsTimeSpanInDifferentPersonRateCyc(string startYearMonth, string endYearMonth, string sstype);
        DataSet QueryLateFeeReportDataForMedical(List<string> idList);
        DataSet QueryPsnLateFeeInfo(string strWhere, string filedOrder, string medicalOrSX);
        bool SetLateFeeExportStatus(List<string> idList, bool isMedical, int exp_Status);
    }
}
