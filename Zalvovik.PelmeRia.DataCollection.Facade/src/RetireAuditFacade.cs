/*
 * Gives callers retirement-audit operations without touching the service layer: the constructor
 * gets two service objects from ServiceAccess, and the methods then call the retire-audit service.
 * Most methods are pass-throughs that hand their arguments unchanged to the method of the same
 * name and return its DataTable, DataSet, flag or value. GetLowAnnuityByRetireDate has its own
 * logic. It reads a table of dated minimum-pension standards, picks the row in effect at a
 * retirement date, and returns one of that row's two amounts according to the retirement type. The
 * final region covers adding, updating, deleting and looking up records by SN, and exporting them
 * in batches.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class RetireAuditFacade
    {
        /// <summary>
        /// Set once in the constructor; every public method except the constructor goes through
        /// this reference.
        /// </summary>
        private IRetireAuditService retireAuditService;
        private ICommonService commonService;

        /// <summary>
        /// Both services are resolved here, local or remote according to
        /// ServiceInformation.IsRemoting, so any exception from ServiceAccess.CreateObject escapes
        /// the constructor and no facade is created.
        /// </summary>
        public RetireAuditFacade()
        {
            this.retireAuditService = ServiceAccess.CreateObject<IRetireAuditService>(
                ServiceInformation.IsRemoting, ServiceInformation.RetireAuditServiceTypeName);
            this.commonService = ServiceAccess.CreateObject<ICommonService>(
                ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        public int GetPersonJFMonths(int retirementAge)
        {
            return this.retireAuditService.GetPersonJFMonths(retirementAge);
        }

        public DataTable GetPersonBaseInfo(string psnsn)
        {
            return this.retireAuditService.GetPersonBaseInfo(psnsn);
        }

        public bool IsExistPsnFeeInfo(string psnsn)
        {
            return this.retireAuditService.IsExistPsnFeeInfo(psnsn);
        }

        public DataTable GetPersonFeeInfo(string psnsn)
        {
            return this.retireAuditService.GetPersonFeeInfo(psnsn);
        }

        public DataTable GetPersonsByCorp(string djzh, string psnName, string psnSSN,string retireYM)
        {
            return this.retireAuditService.GetPersonsByCorp(djzh, psnName, psnSSN, retireYM);
        }

        public decimal GetCAverageByYear(int year)
        {
            return this.retireAuditService.GetCAverageByYear(year);
        }

        public DataTable GetAllCAverage()
        {
            return this.retireAuditService.GetAllCAverage();
        }

        public DataTable GetAllXFeeBase(string psnsn)
        {
            return this.retireAuditService.GetAllXFeeBase(psnsn);
        }        

        public DataTable GetOrdersType()
        {
            return this.retireAuditService.GetOrdersType();
        }

        public DataTable GetSex()
        {
            return this.retireAuditService.GetSex();
        }

        public DataTable GetRetireType()
        {
            return this.retireAuditService.GetRetireType();
        }

        public DataTable GetInsurReason()
        {
            return this.retireAuditService.GetInsurReason();
        }

        public DataTable GetCategories()
        {
            return this.retireAuditService.GetCategories();
        }

        public DataTable GetNation()
        {
            return this.retireAuditService.GetNation();
        }

        public DataTable GetTotalDisablity()
        {
            return this.retireAuditService.GetTotalDisablity();
        }

        public DataTable GetResidentType()
        {
            return this.retireAuditService.GetResidentType();
        }

        public DataTable GetEmpDegree()
        {
            return this.retireAuditService.GetEmpDegree();
        }

        public DataTable GetExpertise()
        {
            return this.retireAuditService.GetExpertise();
        }

        public DataTable GetPersonFeeStopInfo(string psnsn)
        {
            return this.retireAuditService.GetPersonFeeStopInfo(psnsn);
        }       

        public DataTable GetAverageSalaryDetail()
        {
            return this.retireAuditService.GetAverageSalaryDetail();
        }

        public void UpdatePersonInfo(string[] psnInfo)
        {
            this.retireAuditService.UpdatePersonInfo(psnInfo);
        }

        public void AddTreaCompResult(string[] compResult)
        {
            this.retireAuditService.AddTreaCompResult(compResult);
        }

        public void DeleteTreaCompResult(string psnSn)
        {
            this.retireAuditService.DeleteTreaCompResult(psnSn);
        }

        /// <summary>
        /// The person key is an int here, while DeleteTreaCompResult takes the same kind of key as
        /// a string.
        /// </summary>
        public DataTable GetTreaCompResult(int psnSn)
        {
            return this.retireAuditService.GetTreaCompResult(psnSn);
        }

        /// <summary>
        /// The forecast values arrive as a plain string array; their order and meaning are decided
        /// by the service, not checked here.
        /// </summary>
        public void AddZSFORECAST(string[] dataInfo)
        {
            this.retireAuditService.AddZSFORECAST(dataInfo);
        }

        public DataTable GetZSFORECAST(int psnSn)
        {
            return this.retireAuditService.GetZSFORECAST(psnSn);
        }        

        public void SavePersonFeeStopInfo(string psnsn, DataTable dataTable)
        {
            this.retireAuditService.SavePersonFeeStopInfo(psnsn, dataTable);
        }

        public void SavePersonFeeInfo(string psnsn, DataTable dataTable)
        {
            this.retireAuditService.SavePersonFeeInfo(psnsn, dataTable);
        }

        public DataTable GetRetireApplyInfo(string djzh, string retireYM)
        {
            return this.retireAuditService.GetRetireApplyInfo(djzh, retireYM);
        }

        public DataTable GetRecordByIDCARD(string idcard)
        {
            return this.retireAuditService.GetRecordByIDCARD(idcard);
        }

        public string GetPsnCorpName(string djzh)
        {
            return this.retireAuditService.GetPsnCorpName(djzh);
        }

        /// <summary>
        /// Returns the minimum pension for a retirement date, taken from the standard whose STADATE
        /// is the latest one not after that date. Example with rows STADATE 100, 200, 300: date 250
        /// gets the 200 row, 200 gets the 200 row, 50 gets the first row and 400 gets the last row.
        /// </summary>
        public decimal GetLowAnnuityByRetireDate(string retireDate,string retireType)
        {
            DataTable dt = this.retireAuditService.GetAnnuityStandard();
            // Only a null table is treated as an error; an empty table skips the loop and the
            // method returns 0.
            if (dt == null)
            {
                throw new Exception("查询最低退休金标准发生错误!");
            }
            // Dates are compared as whole integers, so retireDate and every STADATE must parse as
            // integers or Convert.ToInt32 throws.
            int i_retiredate = Convert.ToInt32(retireDate);
            decimal normal = 0;
            decimal leave = 0;
            // The scan assumes the rows come back in ascending STADATE order; the table is used in
            // the order the service returns it.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                int i_stadate = Convert.ToInt32(dr["STADATE"]);

                // The first standard that starts after the retirement date ends the search,
                // because the row before it was the one in effect.
                if (i_retiredate < i_stadate)
                {
                    // A date earlier than every standard falls back to the first row rather than
                    // returning 0.
                    if (i == 0)
                    {
                        normal = Convert.ToDecimal(dr["NORMALRETIRE"]);
                        leave = Convert.ToDecimal(dr["LEAVERETIRE"]);
                        break;
                    }
                    else
                    {
                        // Step back one row, for example to STADATE 200 when date 250 first meets
                        // 300.
                        normal = Convert.ToDecimal(dt.Rows[i - 1]["NORMALRETIRE"]);
                        leave = Convert.ToDecimal(dt.Rows[i - 1]["LEAVERETIRE"]);
                        break;
                    }
                }
                else if (i_retiredate == i_stadate)
                {
                    normal = Convert.ToDecimal(dr["NORMALRETIRE"]);
                    leave = Convert.ToDecimal(dr["LEAVERETIRE"]);
                    break;
                }
                else
                {
                    // A date after every start is only resolved on the last row, which is still
                    // the one in effect; earlier rows just continue the loop.
                    if(i == dt.Rows.Count-1)
                    {
                        normal = Convert.ToDecimal(dr["NORMALRETIRE"]);
                        leave = Convert.ToDecimal(dr["LEAVERETIRE"]);
                        break;
                    }
                }
            }
            // Only the 离休 type (PsnType_Enum.LiXiu = 3) returns the leave amount; every other number
            // returns the normal amount. retireType must parse as an integer, or Convert.ToInt32
            // throws.
            if (Convert.ToInt32(retireType) == (int)(Common.PsnType_Enum.LiXiu))
            {
                return leave;
            }
            else
            {
                return normal;
            }
        }

        /// <summary>
        /// 获取特殊单位的缴费数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllTSCorpInfo()
        {
            return this.retireAuditService.GetAllTSCorpInfo();
        }


        /// <summary>
        /// The person info, forecast data and three computation arrays travel together in one
        /// service call, so the service sees the whole result at once.
        /// </summary>
        public void SaveTreatmentComputeResult(string psnsn, string[] psnInfo, string[] zsDataInfo, string[] compInfo1, string[] compInfo2, string[] compInfo3)
        {
            this.retireAuditService.SaveTreatmentComputeResult(psnsn, psnInfo, zsDataInfo, compInfo1, compInfo2, compInfo3);
        }

        #region 医院转归
        /// <summary>
        /// Reports the service's success flag instead of throwing on a failed delete.
        /// </summary>
        public bool DeleteRecordBySN(string SN)
        {
            return this.retireAuditService.DeleteRecordBySN(SN);
        }

        /// <summary>
        /// OUTSN is filled by the service and passed back to the caller unchanged, so it holds
        /// whatever key the service assigns to the new record.
        /// </summary>
        public bool AddRecord(string idcard, string name, string corpsn, string hosp1, string hosp2, string hosp3, string hosp4, string hosp5, string operatorID, out string OUTSN)
        {
            return this.retireAuditService.AddRecord(idcard, name, corpsn, hosp1, hosp2, hosp3, hosp4, hosp5, operatorID, out OUTSN);
        }

        /// <summary>
        /// Only the five hospital fields and the operator are sent; the record is found by sn.
        /// </summary>
        public bool UpdateRecordBySn(string sn, string hosp1, string hosp2, string hosp3, string hosp4, string hosp5, string operatorID)
        {
            return this.retireAuditService.UpdateRecordBySn(sn, hosp1, hosp2, hosp3, hosp4, hosp5, operatorID);
        }

        public DataTable GetRecordBySN(string SN)
        {
            return this.retireAuditService.GetRecordBySN(SN);
        }

        /// <summary>
        /// Lists the export batch numbers for a unit within a start and end date range, which can
        /// then be passed as BatchNo to GetExpRecords.
        /// </summary>
        public IList<string> GetExpNoListByDate(string corpsn, string startDate, string endDate)
        {
            return this.retireAuditService.GetExpNoListByDate(corpsn, startDate, endDate);
        }

        public DataTable GetExpRecords(string CorpSN, string BatchNo)
        {
            return this.retireAuditService.GetExpRecords(CorpSN, BatchNo);
        }

        /// <summary>
        /// The para list and batch number go to the service unchanged; the returned flag is the
        /// only sign of success.
        /// </summary>
        public bool RetireHospChgExport(List<string> para, string sExp_Batch_No)
        {
            return this.retireAuditService.RetireHospChgExport(para, sExp_Batch_No);
        }

        /// <summary>
        /// All five filters are passed as given; how empty values are handled is left to the
        /// service.
        /// </summary>
        public DataTable GetPrintRecords(string CorpSN, string idcard, string name, string startDate, string endDate)
        {
            return this.retireAuditService.GetPrintRecords(CorpSN, idcard, name, startDate, endDate);
        }
        #endregion
    }
}
