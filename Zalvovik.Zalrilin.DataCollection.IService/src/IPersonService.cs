/*
 * Declares person maintenance: adding, modifying, deleting, hospital changes, approval, fee rows,
 * photos and data for several printed reports. Most queries take a DataTable of conditions with
 * the application info and operator corporation. Changes take DataSet or DataRow objects the
 * caller prepares. Most results are untyped DataSets whose layout callers must know.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 人员信息管理服务接口
    /// </summary>
    public interface IPersonService
    {
        bool AddPerson(DataSet dsPerson, out string personSN, out string errorMessage);
        bool ModifyPerson(DataSet dsPerson, out string psnChgSn, out string errorMessage);
        bool ModifyHospital(DataSet dsPerson);
        void DeletePersonInfo(string psnIDCard);
        /// <summary>
        /// Takes a person row and a hospital row and returns void, so failures surface only as
        /// exceptions.
        /// </summary>
        void UpdatePerson(DataRow drPerson, DataRow drAppointedHospital);
        bool DeletePerson(DataTable dtPerson);
        /// <summary>
        /// CheckCard is overloaded. This form takes only the card type and number, while the next
        /// form also takes psnSN. Both return the name through an out string.
        /// </summary>
        bool CheckCard(string cardType, string cardNo, out string name);
        bool CheckCard(string cardType, string cardNo, string psnSN, out string psnName);
        DataSet GetPersonAccountManageState(string applicationInfo);
        DataSet GetFeePersonType(string applicationInfo);
        DataSet QueryPersonModifyInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet QueryPersonForModifyHospitalInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet GetPsnListWantToModifyAppointedHospital(string p_sCorpSN, string p_sDeptId, string p_sIDCard, string p_sPsnName);
        DataSet GetPersonCanBeDelete(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet GetOutInfo(string personSN);
        DataSet GetPersonForPrepareReport3(DataTable dtPerson, string operatorCorpSN);
        /// <summary>
        /// Takes an untyped ArrayList, so the element type is not checked at compile time.
        /// </summary>
        DataTable GetPersonForPrintReport3(ArrayList personArray);
        DataSet GetPersonForPrepareReport6(DataTable dtPerson, string operatorCorpSN);
        DataSet GetPersonForPrepareReport6a(DataTable dtPerson, string operatorCorpSN, string txtBeginDate, string txtEndDate);
        string GetPersonSex(string personSN);
        DataSet GetCorpForReport6(string corpSN);
        DataSet GetPersonForPrintReport6(string psnChgSn);
        DataSet GetPersonForPrintReport(string personSN, string txtBeginDate, string txtEndDate);
        DataSet GetPersonForPrintHospitalChange(string condition);
        DataSet GetPsnHospChangeInfo(string corpSN, IList<string> psnSNs);
        DataTable QueryPerson(string personSN);
        bool ModifyPersonApprove(string operatorId, DataSet dsPerson);
        DataSet GetPersonForModifyApprove(DataTable dtPerson, string operatorCorpSN);
        DataSet GetPersonYJQK(string CorpSN, string Year, string DepartId, string psnType);
        DataSet GetSubsidyPsn(string BizYear, string CorpSN, string deptID, string psnType, string condition);
        /// <summary>
        /// UpdateFeeInfo and AddFeeInfo each take a single DataRow and return void, so failures
        /// reach the caller only as exceptions.
        /// </summary>
        void UpdateFeeInfo(DataRow drFeeInfo);
        void AddFeeInfo(DataRow drFeeInfo);
        bool IsExistedPerson(string idCard);
        DataSet GetPSNAppHos(string psnsn);
        void SavePersonPhoto(string psnsn, byte[] imageData);
        DataSet QueryPsnInfoForUpdatePhoto(string corpSN, string idCard, string name);
    }
}
