/*
 * Declares maintenance of one group of persons: adding, modifying and deleting, photo storage as
 * raw byte arrays, export and export marking, and card checks.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 免缴人员信息管理服务接口
    /// </summary>
    public interface IMJPersonService
    {
        /// <summary>
        /// AddPerson here and CheckCard below have the same signatures as AddPerson and the
        /// three-argument CheckCard in IPersonService. A class implementing both interfaces
        /// therefore serves both through one method unless it implements them explicitly.
        /// </summary>
        bool AddPerson(DataSet dsPerson, out string personSN, out string errorMessage);
        bool DeleteMJPerson(DataTable dtPerson);
        DataSet GetMJPersonCanBeDelete(DataTable queryDataTable);
        DataSet QueryMJPsnInfoForUpdatePhoto(string BUREAUS, string idCard, string name);
        void SaveMJPersonPhoto(string psnsn, byte[] imageData);
        DataSet GetExportData(string bUREAUS, string mEDICALSUBSIDY, bool isFirstExport, string beginTime, string endTime);
        bool SaveExportMJInfo(string[] IDCARD, bool isFirstExport, string batch_No, string operatorId, out string ErrMsg);
        DataSet QueryMJPersonModifyInfo(string mjPsnsn);
        DataSet QueryMJPersonModifyList(DataTable queryDataTable);
        bool CheckCard(string Idcard, string psnsn, out string name);
        bool ModifyMJPerson(DataSet dsPerson, string oPerator, out string errorMessage);
    }
}
