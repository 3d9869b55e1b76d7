/*
 * Declares person change operations: increases and decreases, moves inside a corp,
 * active-to-retire changes and reason edits, plus the queries that feed them. Queries mostly take
 * condition lists, a version string and the operator's corp SN. Saves return bool and hand back
 * the created change SNs.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 人员变更服务接口
    /// </summary>
    public interface IPsnChgService
    {
        DataSet GetPersonCanBeMoveInside(DataTable queryDataTable);
        DataSet GetPersonChgInfoForPrintReport(string psnChgSn);
        DataSet GetPersonForPrintMoveInside(string corpsn, string deptid, string psnname, string idcard, string startMoveDate, string endMoveDate);
        bool GetPsnDecreaseSSInfo(string psnSN);
        DataSet GetPsnInfo(string sPsnSN);
        DataSet GetPsnListForModify(List<string> QueryList, string version, string sOperatorCorpSN);
        DataSet GetPsnOffiListForModify(List<string> QueryList, string version, string sOperatorCorpSN);
        DataTable GetRecordSetForActiveToRetire(string sPsnList, string version);
        /// <summary>
        /// Three out values come back together: error text, the created change SNs and the
        /// NoSalaryPsnSNList.
        /// </summary>
        bool IncreaseOrDecrease(string operatorId, DataSet dsPara, string chgType, string sversion, out string sErrMsg, out List<string> sPsnChgSNList, out List<string> NoSalaryPsnSNList);
        DataSet QueryActiveToRetire(List<string> QueryList, string sOperatorCorpSN);
        DataSet QueryIncrORDecr(List<string> QueryList, string chgtype, string sOperatorCorpSN, string version);
        DataSet QueryIncrORDecrByPsnSNList(string PsnSNList, string chgtype, string sOperatorCorpSN, string version);
        DataSet QueryIncrORDecrByPsnsn(string sPsnList, string chgtype, string sYear, string version);
        /// <summary>
        /// ErrMsg and sPsnChgList are ref, so callers must assign them before calling.
        /// </summary>
        bool SaveActiveToRetire(string operatorId, DataSet dsPara, string version, ref string ErrMsg, ref string sPsnChgList);
        /// <summary>
        /// List&lt;Array&gt; is untyped, so the element types inside each Array are not checked at
        /// compile time.
        /// </summary>
        void SaveIncOrDecReasonChanged(string chgType, List<Array> chgList);
        bool SavePersonMoveInside(DataSet dsPara, string operatorId, out string errorMessage);
        bool SavePsnChgInfo(DataSet dsPerson, out string psnChgSn, out string errorMessage);
    }
}
