/*
 * Declares person maintenance: saving and deleting persons, photos, official information and
 * transfer information. It also covers changing appointed hospitals and recording out-of-hospital
 * stays. Saves return bool with error text or new keys through out or ref strings. Deletes of
 * several persons report only through an out errorMessage.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 人员服务接口
    /// </summary>
    public interface IPersonService
    {
        bool AddPersonInnerImport(string psnSn, DataSet dsSource, string operatorID, out string errorMessage);
        DataTable ContainsPsnHasNoAppHos(List<string> psnsnList);
        void DeletePsn(IList<string> psnSN, out string errorMessage);
        void DeleteTransInfo(List<string> IDCardList, out string errorMessage);
        DataSet GetPSNAppHos(string psnsn);
        DataTable GetPersonAllInfoByIDCard(IList<string> IdCardList);
        DataSet GetPersonForPrintHospitalChange(string condition);
        /// <summary>
        /// Returns an int, while GetPsnSSState returns a DataSet for the same person SN.
        /// </summary>
        int GetPersonSSState(string psnSN);
        DataSet GetPsnHospChangeInfo(string corpSN, IList<string> psnSNs);
        DataSet GetPsnListWantToModifyAppointedHospital(string p_sCorpSN, string p_sDeptId, string p_sIDCard, string p_sPsnName);
        DataSet GetPsnSSState(string psnSN);
        bool IsExistTransInfo(string sIDCard);
        bool ModifyHospital(DataSet dsPerson);
        DataSet QueryPersonForModifyHospitalInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet QueryPsnInfoForDelete(string corpSN, string idCard, string name);
        DataSet QueryPsnInfoForUpdatePhoto(string corpSN, string idCard, string name);
        DataSet QueryPsnOffiInfo(string sPsnSN);
        DataTable QueryTransInfo(List<string> QueryList);
        bool SavePersonInfo(DataSet dsInfo, out string sErrMsg, out string sPsnSN);
        /// <summary>
        /// Takes the raw image bytes. The signature has no result or error channel.
        /// </summary>
        void SavePersonPhoto(string psnsn, byte[] imageData);
        bool SavePsnOffiChgInfo(DataSet dsPerson, out string psnChgSn, out string errorMessage);
        bool SavePsnOffiInfo(DataSet dsPsnOffiInfo, out string sErrMsg);
        bool SaveTransInfo(DataTable dtTransInfo, out string sReturnEsg);
        /// <summary>
        /// localPsnSN is the extra key that separates this from AddPersonInnerImport.
        /// </summary>
        bool UpdatePersonInnerImport(string psnSn, DataSet dsSource, string localPsnSN, string operatorID, out string errorMessage);
        bool UpdateTransExpStatus(IList<string> IdCardList);
        DataSet GetPersonByIdCard(string idCard, string corpSN, string appInfo);
        DataTable NewQueryOutHospitalInfo(string sPsnSN);
        /// <summary>
        /// sReturn is ref, so the caller must assign it before the call, unlike an out parameter.
        /// </summary>
        bool SaveOutHospitalInfo(DataSet dsOutHospitalInfo, ref string sReturn);
        /// <summary>
        /// sMessage is ref and must be assigned by the caller before the call.
        /// </summary>
        bool DeleteOutHospitalInfo(List<string> lstValue, ref string sMessage);
        DataTable QueryOutHospitalInfoForPrint(List<string> lstValue);
    }
}
