/*
 * Declares bank-account operations keyed by person, ID card or corp: lookups, export of bank data,
 * import of fee and returned-payment data, and setters for several per-person flags. Lookups
 * return a DataSet or a plain string. Writes return bool, and imports report their log through an
 * out string or a string result.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 银行信息服务接口
    /// </summary>
    public interface IBankInfoService
    {
        DataSet GetBankInfoByIdCard(string idCard, List<string> QueryList);
        /// <summary>
        /// endTime comes before startTime in this parameter list, so callers must pass them in that
        /// order. Both are strings, so the compiler cannot catch a swap.
        /// </summary>
        DataSet GetDataSetLtxPsn(string corpSN, string endTime, string startTime, string cjState, bool ISclwt);
        string GetDjzhByCorpsn(string corpSn);
        int GetEXP_NO(string CorpSn);
        DataSet GetExportBankData(string corpSN, bool isFirstExport, string beginTime, string endTime);
        string GetNameByCode(string tableName, string code);
        DataSet GetNameByIdCard(string idCard);
        string GetPsnsnByIdCard(string idCard);
        string GetSSNByIdCard(string idCard);
        DataSet GetUnSameInfoByCorpsn(string corpSn);
        DataSet GetZfBackInfoBy(string corpsn, string idCard, string name, string flag);
        /// <summary>
        /// ImportPcFeeInfo and NewImportPcFeeInfo take the same four tables. Overloading cannot
        /// tell them apart, so callers choose by method name.
        /// </summary>
        string ImportPcFeeInfo(DataTable dtdwxx, DataTable dtgrxx, DataTable dtjfxx, DataTable dtsnbj);
        bool ImportZfBackPersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, string flag, out string strLog);
        bool IsOrNotHaveRinfo(string psnsn);
        bool IsOrNotJd(string idcard);
        string NewImportPcFeeInfo(DataTable dtdwxx, DataTable dtgrxx, DataTable dtjfxx, DataTable dtsnbj);
        bool SaveBackBankInfo(DataSet dsBankBackInfo, string operatorID);
        /// <summary>
        /// Seventeen positional strings with no defaults. Every argument has the same type, so a
        /// swapped pair compiles silently.
        /// </summary>
        bool SaveBankInfo(string ywlx, string psnsn, string zjlx, string zjhm, string ffdd, string khyh, string kzlx, string yhzh, string yjfs, string yjdz, string yzbm, string yczh, string ycjh, string qxmc, string jdbm, string dcbs, string operat);
        bool SetBdxx(string idcard, string bdjg, string bgjg, string bgyy);
        bool SetBpbs(string psnsn, string expno, int bpbs);
        bool SetRinfo(string psnsn);
    }
}
