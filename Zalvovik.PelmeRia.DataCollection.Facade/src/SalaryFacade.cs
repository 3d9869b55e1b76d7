/*
 * Gives client code one object for salary, contribution-base, rate and monthly fee-report work.
 * Each call is forwarded to a salary service, except person lookup by ID card and department
 * lists, which go to a common service. Both services are created once in the constructor from
 * ServiceInformation settings, so every method of an instance shares the same pair. Most methods
 * add no logic: arguments, DataSets and results pass through unchanged, and no method catches
 * anything, so service exceptions reach the caller as they are. The methods that hand values to
 * the service by ref first assign them, because ref needs definitely assigned variables.
 */
using Zalvovik.PelmeRia.DataCollection.IService;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;





namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// 功能描述：工资管理
    /// 创建日期：2006-09-10
    /// </summary>
    public class SalaryFacade
    {
        /// <summary>
        /// Serves every salary, rate, base and report call in this class. It is set once in the
        /// constructor and never replaced, so all calls on one instance share it.
        /// </summary>
        private ISalaryService salaryService;

        /// <summary>
        /// Used only by GetPersonInfoByIdCard and GetDepartmentInfo; every other method goes
        /// through salaryService.
        /// </summary>
        private ICommonService commonService;

        
        /// <summary>
        /// 创建实例
        /// </summary>
        public SalaryFacade()
        {
            // The IsRemoting flag and the configured type name decide what ServiceAccess builds.
            // Both come from ServiceInformation static fields read from app settings, so a missing
            // SalaryService key reaches the factory as null.
            this.salaryService = ServiceAccess.CreateObject<ISalaryService>(ServiceInformation.IsRemoting, ServiceInformation.SalaryServiceTypeName);
            // Built the same way from the CommonService key. Each new SalaryFacade asks the
            // factory again, so constructing many facades means many factory calls.
            this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// 插入或者更新工资DataSet
        /// 创建时间2006-09-10
        /// </summary>
        public bool insertOrUpdateSalary_ds(DataSet info)
        {
            return true;
        }

        /// <summary>
        /// 获取最低工资
        /// </summary>
        /// <returns></returns>
        public decimal GetBottomSalary()
        {
            return this.salaryService.GetBottomSalary();
        }


        /// <summary>
        /// 调整工资
        /// 20100528
        /// </summary>
        /// <returns></returns>
        public void ChangeSalary(DataSet dsPara)
        {
            // The caller's DataSet goes to the service as is, with no checks here, so its tables
            // and columns must already match what the service reads.
            salaryService.ChangeSalary(dsPara);
        }


        /// <summary>
        /// 调整工资[双休非强制]
        /// 20110713
        /// </summary>
        /// <returns></returns>
        public void ChangeSalarysx(DataSet dsPara)
        {
            // This is a separate service entry from ChangeSalary and ChangeSalaryForSecData. The
            // caller chooses the variant; this class never picks between them.
            salaryService.ChangeSalarysx(dsPara);
        }



        public DataTable GetAvgSaralyByYearAndPsnsn(string year)
        {
            // The year arrives as text and is forwarded unparsed, so any format check is left to
            // the service.
            return salaryService.GetAvgSaralyByYearAndPsnsn(year);
        }

        /// <summary>
        /// 通过年份得到该年最小缴费月的耗用基数
        /// </summary>
        public DataTable GetBaselevByYear(string year)
        {
            return salaryService.GetBaselevByYear(year);
        }

        /// <summary>
        /// 调整工资[双休强制版]
        /// 20100528
        /// </summary>
        /// <returns></returns>
        public void ChangeSalaryForSecData(DataSet dsPara)
        {
            salaryService.ChangeSalaryForSecData(dsPara);
        }


        /// <summary>
        /// Returns the service's flag; startMonth and endMonth hold whatever the service leaves in
        /// them after the call.
        /// </summary>
        public bool GetBeginAndEndMonthOfBizYear(string year, out string startMonth, out string endMonth)
        {
            // Both outputs are assigned before the call because the service takes them by ref, and
            // C# only passes definitely assigned variables by ref. If the service leaves them
            // untouched, these starting values are what the caller receives.
            startMonth = "";
            endMonth = "";
            return salaryService.GetBeginAndEndMonthOfBizYear(year, ref startMonth, ref endMonth);
        }

        /// <summary>
        /// Forwards the ID card array together with year and operatorCorpSN, in that order, without
        /// copying or filtering it here.
        /// </summary>
        public DataSet GetSalaryInfoForSecData(string[] idcards, string year, string operatorCorpSN)
        {
            return salaryService.GetSalaryInfoForSecData(idcards, year, operatorCorpSN);
        }


        /// <summary>
        /// 缴费基数设置
        /// 20100706
        /// </summary>
        /// <returns></returns>
        public void ChangeBaselev(DataSet dsPara)
        {
            salaryService.ChangeBaselev(dsPara);
        }


        /// <summary>
        /// 获取职工的缴费档次
        /// 2010-07-06
        /// </summary>
        /// <returns></returns>
        public DataSet GetSalaryDangci()
        {
            return salaryService.GetSalaryDangci();
        }

        /// <summary>
        /// Unlike the neighbouring lookups, this one is served by commonService rather than
        /// salaryService.
        /// </summary>
        public DataSet GetPersonInfoByIdCard(string idCard)
        {
            return this.commonService.GetPersonInfoByIdCard(idCard);
        }

        /// <summary>
        /// 20100910
        /// </summary>
        /// <param name="idcard"></param>
        /// <returns></returns>
        public bool IsHavePersonByIdcard(string idcard)
        {
            // Only reports whether a person exists; GetPsnssinfoByIdcard below is the call that
            // returns that person's data.
            return this.salaryService.IsHavePersonByIdcard(idcard);
        }

        public DataSet GetPsnssinfoByIdcard(string idcard)
        {
            return this.salaryService.GetPsnssinfoByIdcard(idcard);
        }

        public void InputSalary(DataSet dsPara)
        {
            salaryService.InputSalary(dsPara);
        }

        /// <summary>
        /// Follows the same ref pattern as GetBeginAndEndMonthOfBizYear: both limits start at 0 so
        /// they can be passed by ref. The returned bool is the service's own result.
        /// </summary>
        public bool GetTopBottomSalary(string month, out decimal topSalary, out decimal bottomSalary)
        {
            topSalary = 0;
            bottomSalary = 0;
            return salaryService.GetTopBottomSalary(month, ref topSalary, ref bottomSalary);
        }

        public DataSet GetDataSetOtherPalaceFeeBaseRateSX(string startmonth, string sstype)
        {
            return salaryService.GetDataSetOtherPalaceFeeBaseRateSX(startmonth, sstype);
        }

        public DataSet GetDataSetTopBottomSX(string startmonth, string sstype, string corpnum)
        {
            return salaryService.GetDataSetTopBottomSX(startmonth, sstype, corpnum);
        }


        /// <summary>
        /// Because dslist is a params array, callers may list any number of DataSets, and with none
        /// an empty array is forwarded. The four spsaraly values and personSalary are passed
        /// positionally, so their order here must match the service signature, for example the _gs
        /// value first and _shiye last.
        /// </summary>
        public decimal[] CalculatePersonSxFeeBase(string startmonth, string feepsntype, decimal spsaraly_gs, decimal spsaraly_sy, decimal spsaraly_yl, decimal spsaraly_shiye, decimal personSalary, params DataSet[] dslist)
        {
            return salaryService.CalculatePersonSxFeeBase(startmonth, feepsntype, spsaraly_gs, spsaraly_sy, spsaraly_yl, spsaraly_shiye, personSalary, dslist);
        }

        /// <summary>
        /// 调工资缴费基数的计算
        /// </summary>
        /// <param name="dFeeBaseHighest"></param>
        /// <param name="dFeeBaseLowest"></param>
        /// <param name="dPsnSalary"></param>
        /// <returns></returns>
        public decimal CalculatePersonFeeBase(decimal dFeeBaseHighest, decimal dFeeBaseLowest, decimal dPsnSalary)
        {
            // Forwards the highest limit, lowest limit and salary in that order; how the salary is
            // placed between the limits is decided by the service.
            return salaryService.CalculatePersonFeeBase(dFeeBaseHighest, dFeeBaseLowest, dPsnSalary);
        }

        public bool GetAverageSalary(string sYear, string sstype, out decimal dAvgSalary)
        {
            // The service takes dAvgSalary as out and must assign it before returning normally.
            // The 0 set here therefore never reaches a caller once the call completes.
            dAvgSalary = 0;
            return salaryService.GetAverageSalary(sYear, sstype, out dAvgSalary);
        }


        /// <summary>
        /// 缴费工资月份上下限
        /// </summary>
        /// <param name="month"></param>
        /// <param name="topRate"></param>
        /// <param name="bottomRate"></param>
        /// <returns></returns>
        public bool GetTopBottomRate(string month, out decimal topRate, out decimal bottomRate)
        {
            // This has the same shape as GetAverageSalary: the zero starts are replaced by the
            // service's out values.
            topRate = 0;
            bottomRate = 0;
            return salaryService.GetTopBottomRate(month, out topRate, out bottomRate);
        }

        /// <summary>
        /// 获得当前操作员可以查询的部门List
        /// </summary>
        /// <returns></returns>
        public DataSet GetDepartmentInfo(string corpSN)
        {
            // This is the second commonService lookup, with corpSN passed unchanged.
            return this.commonService.GetDepartmentInfo(corpSN);
        }

        public string GetExportFileName(DataTable queryDataTable)
        {
            return this.salaryService.GetExportFileName(queryDataTable);
        }

        /// <summary>
        /// queryDataTable comes first here and in GetSalaryInfoForDangCiModify. The two print
        /// methods below take it last, after year and operatorCorpSN.
        /// </summary>
        public DataSet GetSalaryInfoForModify(DataTable queryDataTable, string year, string operatorCorpSN)
        {
            return this.salaryService.GetSalaryInfoForModify(queryDataTable, year, operatorCorpSN);
        }

        public DataSet GetSalaryInfoForDangCiModify(DataTable queryDataTable, string year, string operatorCorpSN)
        {
            return this.salaryService.GetSalaryInfoForDangCiModify(queryDataTable, year, operatorCorpSN);
        }

        /// <summary>
        /// The order is year, operatorCorpSN, queryDataTable, which differs from the modify queries
        /// above; the Lhjy variant uses the same order.
        /// </summary>
        public DataSet GetPersonForPrintSalary(string year, string operatorCorpSN, DataTable queryDataTable)
        {
            return this.salaryService.GetPersonForPrintSalary(year, operatorCorpSN, queryDataTable);
        }

        public DataSet GetPersonForPrintSalaryLhjy(string year, string operatorCorpSN, DataTable queryDataTable)
        {
            return this.salaryService.GetPersonForPrintSalaryLhjy(year, operatorCorpSN, queryDataTable);
        }

        public string GetCorpSSN(string sCorpSN)
        {
            return this.salaryService.GetCorpSSN(sCorpSN);
        }

        public string GetMedCorpFeeAreaCode(string sCorpSN)
        {
            return this.salaryService.GetMedCorpFeeAreaCode(sCorpSN);
        }
        /// <summary>
        /// 企业社保状态标识
        /// </summary>
        /// <param name="sCorpSN">企业注册号</param>
        /// <returns>0:封存；1：欠费；2：正常; -1:没有此企业</returns>
        public int CorpSSStateFlag(string sCorpSN)
        {
            return this.salaryService.CorpSSStateFlag(sCorpSN);
        }

        /// <summary>
        /// 是否已生成户月缴费
        /// </summary>
        /// <param name="accountMonth">账务月</param>
        /// <param name="corpSN">单位序号</param>
        /// <param name="orgCode">机构</param>
        /// <param name="includedSubCorp">是否包含下属单位</param>
        /// <param name="iType">单位类型，在这个方法中无效，和同名两参数方法一致，供以后兼容</param>
        /// <returns></returns>
        public bool MonthAccountHasBeenGenerated(string accountMonth, string corpSN, string orgCode, bool includedSubCorp, int iType)
        {
            // Forwards to the service overload with the same five parameters, passing iType along
            // as given.
            return this.salaryService.MonthAccountHasBeenGenerated(accountMonth, corpSN, orgCode, includedSubCorp, iType);
        }

        /// <summary>
        /// 是否已生成户月缴费
        /// </summary>
        /// <param name="accountMonth">账务月</param>
        /// <param name="corpSN">单位序号</param>
        /// <param name="orgCode">机构</param>
        /// <param name="deptId">部门id</param>
        /// <param name="includedSubCorp">是否包含下属单位</param>
        /// <param name="iType">单位类型，1是医疗缴费单位（非会计师事务所），2是医疗缴费单位（会计师事务所）</param>
        /// <returns></returns>
        public bool MonthAccountHasBeenGenerated(string accountMonth, string corpSN, string orgCode, string deptId, bool includedSubCorp, int iType)
        {
            // C# picks this six-parameter overload only when a string deptId stands between
            // orgCode and includedSubCorp. Otherwise the five-parameter form is bound.
            return this.salaryService.MonthAccountHasBeenGenerated(accountMonth, corpSN, orgCode, deptId, includedSubCorp, iType);
        }

        /// <summary>
        /// 获取单位户月缴费信息
        /// </summary>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="corpSN">单位注册号</param>
        /// <param name="includeSubCorp">是否包含下属单位</param>
        public DataSet GetMonthReport(string accountMonth, string corpSN, bool includeSubCorp, string type)
        {
            // The four arguments, including type, go to the service unchanged; filtering by
            // includeSubCorp happens there.
            return this.salaryService.GetMonthReport(accountMonth, corpSN, includeSubCorp, type);
        }

        /// <summary>
        /// 获取个人户月缴费信息
        /// </summary>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="corpSN">单位注册号,“ALL”：全部单位</param>
        /// <param name="includeSubCorp">是否包含下属单位,参数corpSN=“ALL”时为true为有效</param>
        public DataSet GetPersonFeeMonth(string accountMonth, string corpSN, bool includeSubCorp)
        {
            return this.salaryService.GetPersonFeeMonth(accountMonth, corpSN, includeSubCorp);
        }

        /// <summary>
        /// 生成单位户月缴费报表
        /// </summary>
        /// <param name="operatorId">操作员id</param>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="corpSN">单位注册号</param>
        /// <param name="includeSubCorp">是否包含下属单位</param>
        /// <param name="errorMessage">错误信息</param>
        public void MakeMonthReport(string operatorId, string accountMonth, string corpSN, bool includeSubCorp, out string errorMessage)
        {
            // This method returns nothing, so errorMessage, taken straight from the service's out
            // parameter, is the caller's only outcome signal.
            this.salaryService.MakeMonthReport(operatorId, accountMonth, corpSN, includeSubCorp, out errorMessage);
        }

        /// <summary>
        /// 基本医疗保险缴费比例
        /// </summary>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="corpRate">单位交纳比率</param>
        /// <param name="personRate">个人交纳比率</param>
        /// <param name="dShengYuCorpRare">剩余算术单位比例</param>
        /// <param name="dShengYuPsnRate">剩余算术个人比例</param>
        public bool GetBaseRate(string accountMonth, out decimal corpRate, out decimal personRate, out decimal dShengYuCorpRare, out decimal dShengYuPsnRate)
        {
            // All four out values are assigned by the service; nothing is defaulted or adjusted in
            // this facade.
            return this.salaryService.GetBaseRate(accountMonth, out corpRate, out personRate, out dShengYuCorpRare, out dShengYuPsnRate);
        }

        /// <summary>
        /// 大额医疗缴费比例
        /// </summary>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="corpRate">单位交纳比率</param>
        /// <param name="personRate">个人交纳比率</param>
        public bool GetVastRate(string accountMonth, out decimal corpRate, out decimal personRate)
        {
            return salaryService.GetVastRate(accountMonth, out corpRate, out personRate);
        }

        /// <summary>
        /// 其他费用比例(军转干，免缴)
        /// </summary>
        /// <param name="accountMonth">账户年月</param>
        /// <param name="otherPalaceFeeBaseRate">其他费用基本医疗比率</param>
        /// <param name="otherPalaceBaseRate">个人交纳其他费用</param>
        /// <param name="otherPalaceVastRate">个人交纳其他费用</param>
        public bool GetOtherPalaceFeeBaseRate(string accountMonth, out decimal otherPalaceFeeBaseRate, out decimal otherPalaceBaseRate, out decimal otherPalaceVastRate)
        {
            // The three out rates are filled by the service and handed back in the same order they
            // are declared.
            return this.salaryService.GetOtherPalaceFeeBaseRate(accountMonth, out otherPalaceFeeBaseRate, out otherPalaceBaseRate, out otherPalaceVastRate);
        }

        /// <summary>
        /// 获取个人平均工资
        /// </summary>
        /// <param name="personSN">个人注册号</param>
        /// <param name="year">年度</param>
        /// <param name="avgSalary">平均工资</param>
        /// <returns>存在返回true，否则返回false</returns>
        public bool GetPersonSalary(string personSN, string year, out decimal avgSalary)
        {
            return this.salaryService.GetPersonSalary(personSN, year, out avgSalary);
        }


        /// <summary>
        /// 获取单位双休户月缴费信息
        /// </summary>
        /// <param name="reportMonth">账户年月</param>
        /// <param name="corpSN">单位注册号</param>
        /// <param name="orgCode">机构</param>
        public DataSet GetSXMonthReport(string reportMonth, string corpSN, string orgCode, string type)
        {
            // Takes orgCode where GetMonthReport takes includeSubCorp; the two report families are
            // separate service calls.
            return this.salaryService.GetSXMonthReport(reportMonth, corpSN, orgCode, type);
        }


        /// <summary>
        /// 获取个人双休户月缴费信息
        /// </summary>
        /// <param name="reportMonth">账户年月</param>
        /// <param name="corpSN">单位注册号</param>
        /// <param name="orgCode">机构</param>
        public DataSet GetPersonFeeSXMonth(string reportMonth, string corpSN, string orgCode)
        {
            return this.salaryService.GetPersonFeeSXMonth(reportMonth, corpSN, orgCode);
        }

        /// <summary>
        /// 生成双休单位月户缴费报表
        /// </summary>
        /// <param name="operatorId">操作员id</param>
        /// <param name="reportMonth">账户年月</param>
        /// <param name="corpSN">单位注册号</param>
        /// <param name="errorMessage">错误信息</param>
        public bool MakeSXMonthReport(string reportMonth, string corpSN, string operatorId, out string errorMessage)
        {
            // Unlike MakeMonthReport, this returns a success flag as well as errorMessage. Its
            // argument order is reportMonth, corpSN, operatorId, which differs from
            // MakeMonthReport, where operatorId comes first.
            return this.salaryService.MakeSXMonthReport(reportMonth, corpSN, operatorId, out errorMessage);
        }



    }
}
