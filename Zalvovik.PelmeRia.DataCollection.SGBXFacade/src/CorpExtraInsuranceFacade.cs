/*
 * Forwards corporate extra-insurance operations to an ICorpExtraInsuranceService that it obtains
 * once from ServiceAccess when it is constructed. Each public method passes its arguments to the
 * same-named service method unchanged and returns the service's result, with no checks or logic of
 * its own. The export methods take a caller-supplied DataTable by ref, so the result arrives
 * through that argument rather than as a return value.
 */
using System.Data;
using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace Zalvovik.PelmeRia.DataCollection.SGBXFacade
{
    public class CorpExtraInsuranceFacade
    {
        /// <summary>
        /// Set only in the constructor and shared by every method, so all calls on one facade go to
        /// the same service object.
        /// </summary>
        private readonly ICorpExtraInsuranceService corpExtraInsuranceService;

        public CorpExtraInsuranceFacade()
        {
            // Whether the service is remote or local, and which type is created, both come from
            // the static ServiceInformation settings, so the choice is fixed when the facade is
            // built.
            this.corpExtraInsuranceService = ServiceAccess.CreateObject<ICorpExtraInsuranceService>(
                                                ServiceInformation.IsRemoting, ServiceInformation.CorpExtraInsuranceServiceTypeName);
        }

        /// <summary> 查询人员 单位额外参保信息 </summary>
        public System.Data.DataSet GetCorpExtraInfo(string corpsn, string psnsn, string year, bool isHistory)
        {
            return corpExtraInsuranceService.GetCorpExtraInfo(corpsn, psnsn, year, isHistory);
        }

        /// <summary> 人员 单位额外参保信息是否存在 </summary>
        public System.Data.DataSet isExistsCorpExtraInfo(string psnsn, string year)
        {
            return corpExtraInsuranceService.isExistsCorpExtraInfo(psnsn, year);
        }

        /// <summary> 删除人员 单位额外参保信息 </summary>
        public bool DelCorpExtraInfo(string SN)
        {
            return corpExtraInsuranceService.DelCorpExtraInfo(SN);
        }

        /// <summary> 添加人员 单位额外参保信息 </summary>
        public bool AddCorpExtraInfo(string psnsn, string year, string declare_corp, string fee, string note, string operateor)
        {
            return corpExtraInsuranceService.AddCorpExtraInfo(psnsn, year, declare_corp, fee, note, operateor);
        }

        /// <summary> 修改人员 单位额外参保信息 </summary>
        public bool UpdateCorpExtraInfo(string sn, string fee, string note)
        {
            return corpExtraInsuranceService.UpdateCorpExtraInfo(sn, fee, note);
        }

        /// <summary> 字段过滤，获取额外参保导出数据信息 </summary>
        public void GetCorpExtraExport(string corpsn, string year, ref System.Data.DataTable dtExport)
        {
            // Because dtExport is passed by ref, the service may replace the table instance, so
            // callers should read dtExport after the call rather than keep an earlier reference.
            corpExtraInsuranceService.GetCorpExtraExport(corpsn, year, ref dtExport);
        }

        /// <summary> 单位额外参保按批次导出 </summary>
        public void GetCorpExtraExportByBatchNo(string corpsn, List<string> batchNo, ref DataTable dtExport)
        {
            corpExtraInsuranceService.GetCorpExtraExportByBatchNo(corpsn, batchNo, ref dtExport);
        }

        /// <summary> 修改导出状态信息 </summary>
        public void UpdateExportStatus(List<string> sns, string corpSN, string year, string time)
        {
            // Unlike the add, delete and update methods, this gives the caller no success flag.
            corpExtraInsuranceService.UpdateExportStatus(sns, corpSN, year, time);
        }

        /// <summary> 重置导出状态信息 </summary>
        public void SetExportBack(List<string> expBatchNos)
        {
            // Works by export batch number, whereas UpdateExportStatus works by record serial
            // numbers plus corporation and year.
            corpExtraInsuranceService.SetExportBack(expBatchNos);
        }

        /// <summary> 查询额外参保导出记录信息 </summary>
        public System.Data.DataSet GetCorpExtraExportRecord(string corpSN, string startDate, string endDate, string batchNo)
        {
            return corpExtraInsuranceService.GetCorpExtraExportRecord(corpSN, startDate, endDate, batchNo);
        }

        /// <summary> 获取导出额外参保导出明细 </summary>
        public void GetCorpExtraExportDetail(string appInfo, List<string> batchNos, ref DataTable dtExport)
        {
            // Uses the same by-ref table pattern as the batch export above, filling dtExport for
            // the given batch numbers.
            corpExtraInsuranceService.GetCorpExtraExportDetail(appInfo, batchNos, ref dtExport);
        }
    }
}
