/*
 * Declares the contract through which salary and monthly report logic is reached, with ADO.NET
 * DataSet and DataTable as the exchange format for both queries and updates. Lookups that may find
 * nothing return bool and pass their values back through out or ref parameters, so callers should
 * check the bool before using those values. The generation methods sit beside
 * MonthAccountHasBeenGenerated, which takes the same month and corporation keys plus an iType
 * selector.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 工资服务接口
    /// </summary>
    public interface ISalaryService
    {
        decimal CalculatePersonFeeBase(decimal dFeeBaseHighest, decimal dFeeBaseLowest, decimal dPsnSalary);
        /// <summary>
        /// The four spsaraly_ arguments and personSalary are passed in together with an array of
        /// DataSets, and the result is a decimal array whose element order is set by the
        /// implementation, not by this signature.
        /// </summary>
        decimal[] CalculatePersonSxFeeBase(string startmonth, string feepsntype, decimal spsaraly_gs, decimal spsaraly_sy, decimal spsaraly_yl, decimal spsaraly_shiye, decimal personSalary, DataSet[] dslist);
        void ChangeBaselev(DataSet dsPara);
        void ChangeSalary(DataSet dsPara);
        void ChangeSalaryForSecData(DataSet dsPara);
        void ChangeSalarysx(DataSet dsPara);
        int CorpSSStateFlag(string sCorpSN);
        bool GetAverageSalary(string year, string sstype, out decimal averageSalary);
        DataTable GetAvgSaralyByYearAndPsnsn(string year);
        bool GetBaseRate(string accountMonth, out decimal corpRate, out decimal personRate, out decimal dShengYuCorpRare, out decimal dShengYuPsnRate);
        DataTable GetBaselevByYear(string year);
        /// <summary>
        /// Because startMonth and endMonth are ref, the caller must assign both before the call;
        /// the bool is the success signal.
        /// </summary>
        bool GetBeginAndEndMonthOfBizYear(string year, ref string startMonth, ref string endMonth);
        decimal GetBottomSalary();
        bool GetBusinessYear(string yearMonth, out string year);
        string GetCorpSSN(string sCorpSN);
        DataSet GetDataSetOtherPalaceFeeBaseRateSX(string startmonth, string sstype);
        DataSet GetDataSetTopBottomSX(string startmonth, string sstype, string corpnum);
        string GetExportFileName(DataTable queryDataTable);
        string GetMedCorpFeeAreaCode(string sCorpSN);
        DataSet GetMonthReport(string accountMonth, string corpSN, bool includedSubCorp, string type);
        bool GetOtherPalaceFeeBaseRate(string accountMonth, out decimal otherPalaceFeeBaseRate, out decimal otherPalaceBaseRate, out decimal otherPalaceVastRate);
        DataSet GetPersonFeeMonth(string accountMonth, string corpSN, bool includeSubCorp);
        DataSet GetPersonFeeSXMonth(string reportMonth, string corpSN, string orgCode);
        DataSet GetPersonForPrintSalary(string year, string operatorCorpSN, DataTable queryDataTable);
        DataSet GetPersonForPrintSalaryLhjy(string year, string operatorCorpSN, DataTable queryDataTable);
        bool GetPersonSalary(string personSN, string year, out decimal averageSalary);
        DataSet GetPsnssinfoByIdcard(string idcard);
        DataSet GetSXMonthReport(string reportMonth, string corpSN, string orgCode, string type);
        DataSet GetSalaryDangci();
        DataSet GetSalaryInfoForDangCiModify(DataTable queryDataTable, string year, string operatorCorpSN);
        DataSet GetSalaryInfoForModify(DataTable queryDataTable, string year, string operatorCorpSN);
        DataSet GetSalaryInfoForSecData(string[] idcards, string year, string operatorCorpSN);
        bool GetTopBottomRate(string yearMonth, out decimal topRate, out decimal bottomRate);
        /// <summary>
        /// Unlike GetTopBottomRate, which uses out, this method uses ref, so topSalary and
        /// bottomSalary must hold values before the call.
        /// </summary>
        bool GetTopBottomSalary(string month, ref decimal topSalary, ref decimal bottomSalary);
        bool GetVastRate(string accountMonth, out decimal corpRate, out decimal personStatus);
        void InputSalary(DataSet dsPara);
        bool IsHavePersonByIdcard(string idcard);
        /// <summary>
        /// This method returns void, so errorMessage is its only result channel short of an
        /// exception, whereas MakeSXMonthReport also returns a bool.
        /// </summary>
        void MakeMonthReport(string operatorId, string accountMonth, string corpSN, bool includeSubCorp, out string errorMessage);
        bool MakeSXMonthReport(string reportMonth, string corpSN, string operatorId, out string errorMessage);
        bool MonthAccountHasBeenGenerated(string accountMonth, string corpSN, string orgCode, bool includedSubCorp, int iType);
        /// <summary>
        /// This overload adds deptId between orgCode and includedSubCorp; both are strings, so a
        /// call with the two swapped still compiles.
        /// </summary>
        bool MonthAccountHasBeenGenerated(string accountMonth, string corpSN, string orgCode, string deptId, bool includedSubCorp, int iType);
    }
}
