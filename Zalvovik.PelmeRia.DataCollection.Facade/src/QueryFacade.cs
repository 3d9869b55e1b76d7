/*
 * Client-side query layer that forwards unit and person lookups to an IQueryService and hands back
 * the DataSet it returns. The service is resolved once in the constructor from ServiceInformation
 * settings, and every public method then goes through that one reference. Overloads that take a
 * single SN wrap it in a one-element list and reuse the list form. Other overloads fill the
 * service's argument slots they do not use with null or string.Empty, so one service method can be
 * driven either by explicit SN lists or by search criteria. The two detail queries also rewrite
 * date columns of the first result table through DataConvert.GetDisplayDatetimeEx before
 * returning.
 */
using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.IService;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// Holds no query state of its own beyond the two service references, so one instance can serve
    /// repeated calls. Most methods return the service's DataSet untouched; only GetCorpDetailInfo
    /// and GetPsnDetailInfo modify rows before returning.
    /// </summary>
    public class QueryFacade
    {
        /// <summary>
        /// Assigned only in the constructor and never reassigned, so every query issued through one
        /// facade instance reaches the same service object.
        /// </summary>
        private IQueryService queryService;

        private ICommonService commonService;

        /// <summary>
        /// Both services are created here, once per facade, using the remoting flag and type names
        /// from ServiceInformation; constructing a new QueryFacade resolves them again rather than
        /// sharing earlier instances.
        /// </summary>
        public QueryFacade()
        {
            queryService = ServiceAccess.CreateObject<IQueryService>(ServiceInformation.IsRemoting, ServiceInformation.QueryServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        #region 单位

        /// <summary>
        /// 单位信息查询
        /// </summary>
        /// <param name="corpSN">单位SN号</param>
        /// <param name="appInfo">应用版本号</param>
        /// <returns></returns>
        public DataSet QueryCorpInfo(string corpsn, string appInfo)
        {
            return queryService.QueryCorpInfo(corpsn, appInfo);
        }

        /// <summary>
        /// 人工对账查询单位详细信息
        /// </summary>
        /// <param name="corpsn">单位SN号</param>
        /// <param name="deptid">部门ID</param>
        /// <param name="sIDCard">身份证号</param>
        /// <param name="sName">姓名</param>
        /// <param name="startDate">起始日期</param>
        /// <param name="endDate">截止日期</param>
        /// <returns></returns>
        public DataSet QueryPsnOffiInfoForList(string corpsn, string deptid, string sIDCard, string sName, string startDate, string endDate, string sApp_info)
        {
            // Passes null in the service's SN-list slot and supplies the search criteria.
            // QueryPsnOffiInfoForPrint below makes the opposite choice with the same service
            // method: it fills the list and blanks every criterion.
            return queryService.QueryPsnOffiInfo(null, corpsn, deptid, sIDCard, sName, startDate, endDate, sApp_info);
        }

        /// <summary>
        /// 人工对账查询单位详细信息
        /// </summary>
        /// <param name="psnsn"></param>
        /// <param name="sApp_info"></param>
        /// <returns></returns>
        public DataSet QueryPsnOffiInfoForPrint(IList<string> psnsn, string sApp_info)
        {
            // Every filter slot gets string.Empty and only the SN list and app info are real, so
            // the rows requested are determined by the given person SNs alone.
            return queryService.QueryPsnOffiInfo(psnsn, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, sApp_info);
        }

        /// <summary>
        /// 人工对账查询单位详细信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet QueryOffiCorpInfoForPrint(IList<string> corpsn)
        {
            return queryService.QueryOffiCorpInfoForPrint(corpsn);
        }

        /// <summary>
        /// 查询单位缴费详细信息，本方法将时间类型的数据进行特殊处理：日期格式为yyyy-md
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet GetCorpDetailInfo(IList<string> corpsn)
        {
            // Tables[0] is indexed directly, so the service must return a non-null DataSet with at
            // least one table; a null result raises NullReferenceException, and an empty table
            // collection fails on the index. With zero rows the loop does nothing and the DataSet
            // comes back as received.
            DataSet ds = queryService.GetCorpDetailInfo(corpsn);
            // Only the first table is rewritten; any further tables in the DataSet are returned as
            // the service produced them. Each listed column must exist in that table, or the
            // DataRow indexer throws.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Each statement reads a column and writes the converted value back into the same
                // column of the same row. The DataSet is changed in place, so the caller receives
                // the service's object with display values rather than a copy. The order of the
                // statements does not matter because no two touch the same column.
                dr["APPROVEDATE"] = DataConvert.GetDisplayDatetimeEx(dr["APPROVEDATE"]);   //批准日期

                dr["INCOLICENSEDATE"] = DataConvert.GetDisplayDatetimeEx(dr["INCOLICENSEDATE"]);//营业调登记日期

                dr["ENDOWMENTDATE"] = DataConvert.GetDisplayDatetimeEx(dr["ENDOWMENTDATE"]);//养老缴费日期

                dr["UNEMPLOYMENTDATE"] = DataConvert.GetDisplayDatetimeEx(dr["UNEMPLOYMENTDATE"]);//失业缴费日期

                dr["COMPODATE"] = DataConvert.GetDisplayDatetimeEx(dr["COMPODATE"]); //工伤缴费日期

                dr["MEDICALDATE"] = DataConvert.GetDisplayDatetimeEx(dr["MEDICALDATE"]); //医疗缴费日期

                dr["BEARINGDATE"] = DataConvert.GetDisplayDatetimeEx(dr["BEARINGDATE"]); //生育缴费日期

                dr["CONSSTARTDATE"] = DataConvert.GetDisplayDatetimeEx(dr["CONSSTARTDATE"]); //誉安卡起始日期

                dr["CONSENDDATE"] = DataConvert.GetDisplayDatetimeEx(dr["CONSENDDATE"]); //誉安卡有效期截至日期

                dr["MAINTSTARTDATE"] = DataConvert.GetDisplayDatetimeEx(dr["MAINTSTARTDATE"]); //管理互帮金开始日期

                dr["MAINTENDDATE"] = DataConvert.GetDisplayDatetimeEx(dr["MAINTENDDATE"]); //管理互帮金截止日期

                dr["FINISHDATE"] = DataConvert.GetDisplayDatetimeEx(dr["FINISHDATE"]); //完工证明日期

                dr["DELAYDATE"] = DataConvert.GetDisplayDatetimeEx(dr["DELAYDATE"]); //展期日期

                dr["LICENSEDDATE"] = DataConvert.GetDisplayDatetimeEx(dr["LICENSEDDATE"]); //营业执照审验日期

                dr["JOINDATE"] = DataConvert.GetDisplayDatetimeEx(dr["JOINDATE"]); //备案日期

                dr["CONFDATE"] = DataConvert.GetDisplayDatetimeEx(dr["CONFDATE"]); //核定日期
            }

            return ds;
        }


        /// <summary>
        /// 查询单位缴费详细信息
        /// </summary>
        /// <param name="corpsn">单位SN号</param>
        /// <returns></returns>
        public DataSet GetCorpDetailInfo(string corpsn)
        {
            // Wrapping the single SN in a list lets this overload reuse the list version, so the
            // date-column rewriting is defined in one place; GetCorpDetailInfo("X") behaves
            // exactly like GetCorpDetailInfo(new List<string>{"X"}).
            IList<string> corplist = new List<string>();
            corplist.Add(corpsn);

            return GetCorpDetailInfo(corplist);
        }

        #endregion


        #region 个人

        /// <summary>
        /// 个人信息查询(姓名，身份证号)
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="appInfo">应用版本号</param>
        /// <returns></returns>
        public DataSet QueryPsnInfo(string corpSN, string idCard, string name, string appInfo)
        {
            // The overloads form a chain that adds one default per step: 4 arguments → 5 with an
            // empty deptId → 6 with an empty feePsnType → 8 with empty dates. For example,
            // QueryPsnInfo("C1","ID1","N1","A") reaches the service as
            // QueryPsnInfo("C1","","ID1","N1","","","","A"). The overloads differ only in argument
            // count (4, 5, 6, 8), which is how the compiler tells them apart.
            return QueryPsnInfo(corpSN, string.Empty, idCard, name, appInfo);
        }

        /// <summary>
        /// 个人信息查询(部门ID，姓名，身份证号)
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="deptId">部门ID</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="feePsnType">参保类型</param>
        /// <param name="appInfo">应用版本号</param>
        /// <returns></returns>
        public DataSet QueryPsnInfo(string corpSN, string deptId, string idCard, string name, string feePsnType, string appInfo)
        {
            // Fills both operation-date bounds with string.Empty and passes feePsnType through, so
            // this is the step that supplies the date defaults for the shorter overloads.
            return QueryPsnInfo(corpSN, deptId, idCard, name, feePsnType, string.Empty, string.Empty, appInfo);
        }

        /// <summary>
        /// 个人信息查询(部门ID，姓名，身份证号)
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="deptId">部门ID</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="appInfo">应用版本号</param>
        /// <returns></returns>
        public DataSet QueryPsnInfo(string corpSN, string deptId, string idCard, string name, string appInfo)
        {
            // Supplies string.Empty for feePsnType and continues into the 6-argument overload,
            // which in turn adds the empty dates.
            return QueryPsnInfo(corpSN, deptId, idCard, name, string.Empty, appInfo);
        }

        /// <summary>
        /// 个人信息查询(部门ID，姓名，身份证号,起始日期，截止日期)
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="deptId">部门ID</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="opStartDate"></param>
        /// <param name="opEndDate"></param>
        /// <param name="appInfo">应用版本号</param>
        /// <returns></returns>
        public DataSet QueryPsnInfo(string corpSN, string deptId, string idCard, string name, string feePsnType, string opStartDate, string opEndDate, string appInfo)
        {
            // This is the only QueryPsnInfo overload that calls the service; the others funnel
            // into it, so a change to the service call needs to be made here only.
            return queryService.QueryPsnInfo(corpSN, deptId, idCard, name, feePsnType, opStartDate, opEndDate, appInfo);
        }

        /// <summary>
        /// 查询个人缴费详细信息
        /// </summary>
        /// <param name="psnsn">个人SN号</param>
        /// <returns></returns>
        public DataSet GetPsnDetailInfo(IList<string> psnsn)
        {
            // Same precondition as the unit detail query: the result must contain at least one
            // table, and the loop only touches Tables[0]. The listed columns are rewritten in
            // place, one row at a time.
            DataSet ds = queryService.GetPsnDetailInfo(psnsn);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Each column is converted independently; the statements could be reordered
                // without changing the result. JOINDATE and WORKDATE are separate columns and are
                // each converted separately.
                dr["FEEFIRSTTIME"] = DataConvert.GetDisplayDatetimeEx(dr["FEEFIRSTTIME"]); //个人首次缴费时间

                dr["FEELASTTIME"] = DataConvert.GetDisplayDatetimeEx(dr["FEELASTTIME"]); //个人末次缴费时间

                dr["RETIREDATE"] = DataConvert.GetDisplayDatetimeEx(dr["RETIREDATE"]);//养老退休、终止日期

                dr["CONFDATE"] = DataConvert.GetDisplayDatetimeEx(dr["CONFDATE"]); //最近一次核定时间

                dr["SERVIEDDATE"] = DataConvert.GetDisplayDatetimeEx(dr["SERVIEDDATE"]); //服役期满时间

                dr["RETFROMARMYDATE"] = DataConvert.GetDisplayDatetimeEx(dr["RETFROMARMYDATE"]); //退伍时间

                dr["JOINDATE"] = DataConvert.GetDisplayDatetimeEx(dr["JOINDATE"]); //参加工作时间

                dr["RESIDENTENDTIME"] = DataConvert.GetDisplayDatetimeEx(dr["RESIDENTENDTIME"]); //居民卡缴费截至年月

                dr["WORKDATE"] = DataConvert.GetDisplayDatetimeEx(dr["WORKDATE"]); //参加工作时间

                dr["BIRTH"] = DataConvert.GetDisplayDatetimeEx(dr["BIRTH"]); //出生年月
            }

            return ds;
        }

        /// <summary>
        /// 查询个人缴费详细信息
        /// </summary>
        /// <param name="psnsn">个人SN号</param>
        /// <returns></returns>
        public DataSet GetPsnDetailInfo(string psnsn)
        {

            // Single-SN form; it delegates to the list overload so the same column conversions
            // apply.
            IList<string> psns = new List<string>();
            psns.Add(psnsn);

            return GetPsnDetailInfo(psns);
        }

        #endregion

        #region 单位/个人 变更
        /// <summary>
        /// 个单位/人变更信息(报表打印)
        /// </summary>
        /// <param name="psnSN">个人sn号</param>
        /// <returns></returns>
        public DataSet GetPsnChangeRecordForReport(string psnsn)
        {
            IList<string> psnlist = new List<string>();
            psnlist.Add(psnsn);

            // Sends an empty unit SN, a one-element person list, empty filters and the literal "C"
            // as the change type. GetPsnChangeHistory below builds the identical argument list
            // except that its change type is string.Empty, so the two methods differ only in that
            // last value.
            return queryService.GetPsnChangeRecordForReport(string.Empty, psnlist, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "C");
        }

        /// <summary>
        /// 个单位/人变更信息(报表打印)
        /// </summary>
        /// <param name="corpsn">单位sn</param>
        /// <param name="deptid">部门id</param>
        /// <param name="idcard">身份证</param>
        /// <param name="psnname">姓名</param>
        /// <param name="startYearMonth">变更起始年月</param>
        /// <param name="endYearMonth">变更截至年月</param>
        /// <param name="chgtype">调剂类型</param>
        /// <returns></returns>
        public DataSet GetPsnChangeRecordForReport(string corpsn, string deptid, string idcard, string psnname, string startYearMonth, string endYearMonth, string chgtype)
        {
            // Passes null for the person-SN list and supplies the search criteria instead, the
            // counterpart of the list-based call above.
            return queryService.GetPsnChangeRecordForReport(corpsn, null, deptid, idcard, psnname, startYearMonth, endYearMonth, chgtype);
        }

        /// <summary>
        /// 个人变更明细信息(报表打印)
        /// </summary>
        /// <param name="psnSN">个人SN</param>
        /// <param name="startYearMonth">起始时间</param>
        /// <param name="endYearMonth">截至时间</param>
        /// <param name="chgtype">调剂类型</param>
        /// <returns></returns>
        public DataSet GetPsnChangeDetailRecordForReport(string psnSN, string startYearMonth, string endYearMonth, string chgtype)
        {
            // Wraps the single person SN and delegates to the list overload, which supplies null
            // for the change-SN slot.
            IList<string> psnlist = new List<string>();
            psnlist.Add(psnSN);

            return GetPsnChangeDetailRecordForReport(psnlist, startYearMonth, endYearMonth, chgtype);
        }

        /// <summary>
        /// 个人变更明细信息(报表打印)
        /// </summary>
        /// <param name="psnSNList">个人SN</param>
        /// <param name="startYearMonth">起始时间</param>
        /// <param name="endYearMonth">截至时间</param>
        /// <param name="chgtype">调剂类型</param>
        /// <returns></returns>
        public DataSet GetPsnChangeDetailRecordForReport(IList<string> psnSNList, string startYearMonth, string endYearMonth, string chgtype)
        {
            // The service's second argument is the change-SN list. Here it is null because
            // selection is by person SN plus the month range and change type.
            return queryService.GetPsnChangeDetailRecordForReport(psnSNList, null, startYearMonth, endYearMonth,  chgtype);
        }

        /// <summary>
        /// 个人变更明细信息(报表打印)
        /// </summary>
        /// <param name="psnCHGSN">个人变更SN号</param>
        /// <returns></returns>
        public DataSet GetPsnChangeDetailRecordForReport(string psnCHGSN)
        {
            // Wraps one change SN and delegates to the change-SN list overload below.
            IList<string> psnclist = new List<string>();
            psnclist.Add(psnCHGSN);

            return GetPsnChangeDetailRecordForReport(psnclist);
        }

        /// <summary>
        /// 个人变更明细信息(报表打印)
        /// </summary>
        /// <param name="psnCHGSNList">个人变更SN号</param>
        /// <returns></returns>
        public DataSet GetPsnChangeDetailRecordForReport(IList<string> psnCHGSNList)
        {
            // Passes null for the person list, the change-SN list in the second slot, empty dates
            // and the literal "C". GetPsnChangeHistoryDetail makes the same call with an empty
            // change type instead.
            return queryService.GetPsnChangeDetailRecordForReport(null, psnCHGSNList, string.Empty, string.Empty, "C");
        }

        /// <summary>
        /// 个人变更信息
        /// </summary>
        /// <param name="psnSN">个人sn号</param>
        /// <returns></returns>
        public DataSet GetPsnChangeHistory(string psnsn)
        {
            // One-element person list; all other criteria and the change type are string.Empty.
            // See GetPsnChangeRecordForReport(string) for the variant that passes "C".
            IList<string> psnlist = new List<string>();
            psnlist.Add(psnsn);

            return queryService.GetPsnChangeRecordForReport(string.Empty, psnlist, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// 个人变更明细信息
        /// </summary>
        /// <param name="psnCHGSN">个人变更SN号</param>
        /// <returns></returns>
        public DataSet GetPsnChangeHistoryDetail(string psnCHGSN)
        {
            IList<string> psnclist = new List<string>();
            psnclist.Add(psnCHGSN);

            // Mirrors GetPsnChangeDetailRecordForReport(IList<string>) except for the final
            // change-type argument, which is string.Empty here rather than "C".
            return queryService.GetPsnChangeDetailRecordForReport(null, psnclist, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// 单位变更(报表打印)
        /// </summary>
        /// <param name="corpSN">单位SN号</param>
        /// <param name="appInfo">应用版本号</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">截至时间</param>
        /// <param name="sBasic">查询信息</param>
        /// <returns></returns>
        public DataSet GetCorpChangeRecordForReport(string corpSN, string startDate, string endDate, string appInfo, string sBasic)
        {
            // Wraps the unit SN and calls the service directly with the same arguments that the
            // list overload below would pass.
            IList<string> corpSNList = new List<string>();
            corpSNList.Add(corpSN);

            return queryService.GetCorpChangeRecordForReport(corpSNList, startDate, endDate, appInfo, sBasic);
        }

        /// <summary>
        /// 单位变更(报表打印)
        /// </summary>
        /// <param name="corpSNList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="appInfo"></param>
        /// <param name="sBasic"></param>
        /// <returns></returns>
        public DataSet GetCorpChangeRecordForReport(IList<string> corpSNList, string startDate, string endDate, string appInfo, string sBasic)
        {
            return queryService.GetCorpChangeRecordForReport(corpSNList, startDate, endDate, appInfo, sBasic);
        }

        /// <summary>
        /// 单位变更明细(报表打印)
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">截至时间</param>
        /// <param name="sBasic">查询信息</param>
        /// <returns></returns>
        public DataSet GetCorpChangeDetailRecordForReport(string corpSN, string startDate, string endDate, string sBasic)
        {
            // Builds a one-element unit list and calls the service directly instead of through the
            // list overload. The resulting call is the same: null change-SN list, given dates and
            // sBasic.
            IList<string> corpSNList = new List<string>();
            corpSNList.Add(corpSN);

            return queryService.GetCorpChangeDetailRecordForReport(corpSNList, null, startDate, endDate, sBasic);
        }

        /// <summary>
        /// 单位变更明细(报表打印)
        /// </summary>
        /// <param name="corpSNList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="sBasic"></param>
        /// <returns></returns>
        public DataSet GetCorpChangeDetailRecordForReport(IList<string> corpSNList, string startDate, string endDate, string sBasic)
        {
            return queryService.GetCorpChangeDetailRecordForReport(corpSNList, null, startDate, endDate, sBasic);
        }

        /// <summary>
        /// 单位变更明细(报表打印)
        /// </summary>
        /// <param name="corpCHGSNList"></param>
        /// <returns></returns>
        public DataSet GetCorpChangeDetailRecordForReport(IList<string> corpCHGSNList)
        {
            // Selection is by change SN, so the unit list slot is null and the dates and sBasic
            // are all string.Empty.
            return queryService.GetCorpChangeDetailRecordForReport(null, corpCHGSNList, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// 单位变更明细(报表打印)
        /// </summary>
        /// <param name="corpCHGSN"></param>
        /// <returns></returns>
        public DataSet GetCorpChangeDetailRecordForReport(string corpCHGSN)
        {
            // Wraps one change SN and reuses the change-SN list overload.
            IList<string> corpCHGSNList = new List<string>();
            corpCHGSNList.Add(corpCHGSN);

            return GetCorpChangeDetailRecordForReport(corpCHGSNList);
        }


        #endregion

        #region 减员

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="corpsn">单位sn</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecord(IList<string> psnsn, string psnName, string idCard, string deptid, string corpsn, string chgtype, string year, string startDate, string endDate)
        {
            // Every argument is forwarded unchanged, so the caller decides which of the person
            // list and the criteria are filled.
            return queryService.GetPsnIncreaseOrDecreaseRecord(psnsn, psnName, idCard, deptid, corpsn, chgtype, year, startDate, endDate);
        }

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="psnsn">个人SN号</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecordForReport(IList<string> psnsn, string chgtype, string year, string startDate, string endDate)
        {

            // The argument slots follow the order shown in the criteria overload below: person
            // list, change-SN list, a third slot, then name, id card, dept and unit. Here only the
            // person list, change type, year and dates are set; both list slots after it are null
            // and the four text criteria are string.Empty.
            return queryService.GetPsnIncreaseOrDecreaseRecordForReport(psnsn, null, null, string.Empty, string.Empty, string.Empty, string.Empty, chgtype, year, startDate, endDate);
        }

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="corpsn">单位sn</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecordForReport(string psnName, string idCard, string deptid, string corpsn, string chgtype, string year, string startDate, string endDate)
        {
            // Both SN-list slots and the third slot are null, so the text criteria, change type,
            // year and dates are what the service receives to select rows.
            return queryService.GetPsnIncreaseOrDecreaseRecordForReport(null, null, null, psnName, idCard, deptid, corpsn, chgtype, year, startDate, endDate);
        }

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="psnChgSN">减员SN号</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecordForReport(string chgtype, IList<string> psnChgSN, string year)
        {
            // The change-SN list goes in the second slot. The text criteria and both date bounds
            // are string.Empty, leaving change type and year as the only other inputs. None of the
            // three ForReport overloads fill the third slot; each passes null.
            return queryService.GetPsnIncreaseOrDecreaseRecordForReport(null, psnChgSN, null, string.Empty, string.Empty, string.Empty, string.Empty, chgtype, year, string.Empty, string.Empty);
        }

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="psnsn">个人SN号</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecordForOneReport(IList<string> psnsn, string chgtype, string year, string startDate, string endDate)
        {

            // Same pattern as the ForReport list overload, but this service method takes one fewer
            // list slot: person list, null change-SN list, then four empty text criteria.
            return queryService.GetPsnIncreaseOrDecreaseRecordForOneReport(psnsn, null, string.Empty, string.Empty, string.Empty, string.Empty, chgtype, year, startDate, endDate);
        }

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="corpsn">单位sn</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecordForOneReport(string psnName, string idCard, string deptid, string corpsn, string chgtype, string year, string startDate, string endDate)
        {
            // Both list slots are null; selection relies on name, id card, dept, unit, change
            // type, year and dates.
            return queryService.GetPsnIncreaseOrDecreaseRecordForOneReport(null, null, psnName, idCard, deptid, corpsn, chgtype, year, startDate, endDate);
        }

        /// <summary>
        /// 减员查看打印
        /// </summary>
        /// <param name="psnChgSN">减员SN号</param>
        /// <returns></returns>
        public DataSet GetPsnIncreaseOrDecreaseRecordForOneReport(string chgtype, IList<string> psnChgSN, string year)
        {
            // The change-SN list fills the second slot, with empty text criteria and empty dates,
            // mirroring the ForReport change-SN overload.
            return queryService.GetPsnIncreaseOrDecreaseRecordForOneReport(null, psnChgSN, string.Empty, string.Empty, string.Empty, string.Empty, chgtype, year, string.Empty, string.Empty);
        }

        /// <summary>
        /// 一览表报表打印
        /// </summary>
        /// <param name="ReportName">报表名称</param>
        /// <param name="useDate">日期</param>
        /// <returns></returns>
        public DataSet GetTabUlationInfo(string ReportName, string useDate)
        {
            // Forwards the report name and date unchanged to the service.
            return queryService.GetTabUlationInfo(ReportName, useDate);
        }

        #endregion

        #region 退休

        /// <summary>
        /// 退休查看打印
        /// </summary>
        /// <param name="corpsn">单位SN号</param>
        /// <param name="psnName">姓名</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="deptid">部门ID</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">截至时间</param>
        /// <returns></returns>
        public DataSet GetPsnActiveToRetireRecord(string corpsn, string psnName, string idCard, string deptid, string startDate, string endDate)
        {
            // Selects by unit and text criteria, so the person-SN list slot is null.
            return queryService.GetPsnActiveToRetireRecord(corpsn, null, psnName, idCard, deptid, startDate, endDate);
        }

        /// <summary>
        /// 退休查看打印
        /// </summary>
        /// <param name="psnsns">个人SN号列表</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">截至时间</param>
        /// <returns></returns>
        public DataSet GetPsnActiveToRetireRecord(IList<string> psnsns, string startDate, string endDate)
        {
            // Selects by person-SN list, so the unit SN and the three text criteria are
            // string.Empty; the date range is still passed through.
            return queryService.GetPsnActiveToRetireRecord(string.Empty, psnsns, string.Empty, string.Empty, string.Empty, startDate, endDate);
        }

        #endregion

        #region 工资表
        /// <summary>
        /// 工资表查看打印
        /// </summary>
        /// <param name="psnsn">个人SN号</param>
        /// <param name="appVersion">程序版本号，不可空，WSBZ两位，BD两位+PROJECT两位(WF,CS,PD)+ZM一位（GONGWU,QIYE）</param>
        /// <returns></returns>
        public DataSet GetPsnSalaryInfo(string psnsn, string appVersion)
        {
            // Forwards both arguments unchanged. The facade does not check appVersion, even though
            // the parameter description says it must not be empty.
            return queryService.GetPsnSalaryInfo(psnsn, appVersion);
        }
        #endregion
    }
}
