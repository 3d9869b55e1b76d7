/*
 * Client wrapper over a single IDataExchangeService created in the constructor. It forwards
 * imports of person fees, hospitals and unsuccessful bank and post-office results, plus counts,
 * queries and exports of unit, person and change records. Every argument and result passes through
 * unchanged. The void imports report nothing back, so their callers learn of a failure only
 * through an exception.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    public class DataExchangeFacade
    {
        /// <summary>
        /// Assigned only in the constructor and used by every method.
        /// </summary>
        private IDataExchangeService dataExchangeService;
        public DataExchangeFacade()
        {
            dataExchangeService = ServiceAccess.CreateObject<IDataExchangeService>(ServiceInformation.IsRemoting,
                ServiceInformation.DataExchangeServiceTypeName);
        }

        public void ImportPersonFee(DataTable dt, string ssn, string accountMonth)
        {
            // ssn and accountMonth travel with the table as given. Nothing here checks the month
            // format.
            dataExchangeService.ImportPersonFee(dt, ssn, accountMonth);
        }
        public bool ImportAppointedHospital(DataTable dtHospital, out string ErrMsg)
        {
            return dataExchangeService.ImportAppointedHospital(dtHospital, out ErrMsg);
        }
        public void ImportUnsuccessFromBankAndPostOffice(DataTable dt, string ssn, string accountMonth)
        {
            dataExchangeService.ImportUnsuccessFromBankAndPostOffice(dt, ssn, accountMonth);
        }
        public int GetCount(string type, string ssn, string accountMonth)
        {
            // The three strings are forwarded as they are, and the int is returned unchanged.
            return dataExchangeService.GetCount(type, ssn, accountMonth);
        }
        public DataSet GetUnsuccessFromBankAndPostOffice(string idCard, string name, string timeBegin, string timeEnd)
        {
            return dataExchangeService.GetUnsuccessFromBankAndPostOffice(idCard, name, timeBegin, timeEnd);
        }
        public DataSet GetPersonFee(DataTable dt)
        {
            return dataExchangeService.GetPersonFee(dt);
        }

        public DataSet PSNChgInfo(string corpsn, int type, string beginTime, string endTime)
        {
            // type is a plain int whose meaning is defined by the service. The time bounds stay as
            // strings.
            return dataExchangeService.PSNChgInfo(corpsn, type, beginTime, endTime);
        }
        public DataSet DataExpPsnHospChangeRecord(string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            return dataExchangeService.DataExpPsnHospChangeRecord(p_sCorpSN, p_sExpDateBegin, p_sExpDateEnd, p_bIsNew);
        }
        public bool PSNChgExport(List<string> para, string sExp_Batch_No)
        {
            // Sends the list and the batch number sExp_Batch_No to the service, which returns the
            // only success signal.
            return dataExchangeService.PSNChgExport(para, sExp_Batch_No);
        }
        public DataSet QueryDataExpPsnHospChangeDetail(string p_sPsnSN, string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            return dataExchangeService.QueryDataExpPsnHospChangeDetail(p_sPsnSN, p_sCorpSN, p_sExpDateBegin, p_sExpDateEnd, p_bIsNew);
        }
        public bool ExportComChgInfo(string now, string sExp_Batch_No, string corpSN, DataSet dsExportCorp)
        {
            // now is a string, so the caller supplies the timestamp text. This method and the two
            // export calls below all carry the batch number sExp_Batch_No.
            return dataExchangeService.ExportComChgInfo(now, sExp_Batch_No, corpSN, dsExportCorp);
        }
        public bool ExportAddPsnInfo(string personSN, string now, string sExp_Batch_No, string psnChgSn)
        {
            return dataExchangeService.ExportAddPsnInfo(personSN, now, sExp_Batch_No, psnChgSn);
        }
        public bool ExportIncrOrDecr(string now, string sExp_Batch_No, string personSN, string psnChgSn)
        {
            return dataExchangeService.ExportIncrOrDecr(now, sExp_Batch_No, personSN, psnChgSn);
        }
    }
}
