using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// Every method forwards its arguments unchanged to the bank-info service and returns that
    /// service's result. No argument is checked here, so null or empty values and any exception
    /// from the service pass straight through to the caller.
    /// </summary>
    public class BankInfoFacade
    {
        /// <summary>
        /// Both services are assigned only in the constructor and never replaced, so one facade
        /// instance always talks to the same pair.
        /// </summary>
        IBankInfoService bankInfoService;
        /// <summary>
        /// The common service is created together with the bank-info service, even though none of
        /// the methods below call it.
        /// </summary>
        ICommonService commonService;

        public BankInfoFacade()
        {
            // Whether the services run in this process or remotely depends on
            // ServiceInformation.IsRemoting at construction time. A facade built before that
            // setting changes keeps its original services.
            bankInfoService = ServiceAccess.CreateObject<IBankInfoService>(ServiceInformation.IsRemoting, ServiceInformation.BankInfoServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// 保存返盘信息
        /// </summary>
        /// <param name="dsBankBackInfo">返盘信息</param>
        /// <param name="operatorID">操作员</param>
        /// <returns></returns>
        public bool SaveBackBankInfo(DataSet dsBankBackInfo, string operatorID)
        {
            return bankInfoService.SaveBackBankInfo(dsBankBackInfo, operatorID);
        }

        /// <summary>
        /// 通过身份证号获得信息
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <returns></returns>
        public DataSet GetBankInfoByIdCard(string idCard)
        {
            // A null list here marks a plain lookup by ID card number, as opposed to the
            // conditional query below.
            return bankInfoService.GetBankInfoByIdCard(idCard, null);
        }
        /// <summary>
        /// 带条件的获取银行信息
        /// </summary>
        /// <param name="QueryList"></param>
        /// <returns></returns>
        public DataSet GetBankInfoByIdCard(List<string> QueryList)
        {
            // The query-list overload sends string.Empty as the ID card, while the single-card
            // overload sends a null list. The two overloads differ only in which argument carries
            // the input, so keep that pairing when changing either one.
            return bankInfoService.GetBankInfoByIdCard(string.Empty, QueryList);
        }

        /// <summary>
        /// 通过身份证号获得姓名
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <returns></returns>
        public DataSet GetNameByIdCard(string idCard)
        {
            return bankInfoService.GetNameByIdCard(idCard);
        }
        
        /// <summary>
        /// 通过身份证获得个人编号
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public string GetPsnsnByIdCard(string idCard)
        {
            return bankInfoService.GetPsnsnByIdCard(idCard);
        }

        /// <summary>
        /// 通过身份证号获得证件号
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <returns></returns>
        public string GetSSNByIdCard(string idCard)
        {
            return bankInfoService.GetSSNByIdCard(idCard);
        }

        /// <summary>
        /// All seventeen arguments are strings and are passed by position, so a swapped pair still
        /// compiles and reaches the service under the wrong field. Keep this order identical to the
        /// service signature whenever either side changes.
        /// </summary>
        public bool SaveBankInfo(string ywlx, string psnsn, string zjlx, string zjhm, string ffdd, string khyh, string kzlx, string yhzh, string yjfs, string yjdz, string yzbm, string yczh, string ycjh, string qxmc, string jdbm, string dcbs, string operat)
        {
            return bankInfoService.SaveBankInfo(ywlx, psnsn, zjlx, zjhm, ffdd, khyh, kzlx, yhzh, yjfs, yjdz, yzbm, yczh, ycjh, qxmc, jdbm, dcbs, operat);
        }
        /// <summary>
        /// 获得需要导出的银行数据
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="isFirstExport">是否初次导出</param>
        /// <param name="beginTime">缴费开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public DataSet GetExportBankData(string corpSN, bool isFirstExport, string beginTime, string endTime)
        {
            return bankInfoService.GetExportBankData(corpSN, isFirstExport, beginTime, endTime);
        }

        /// <summary>
        /// 设置批量缴费标志
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <param name="expno">批量缴费标志</param>
        /// <param name="bpbs">批量缴费批次</param>
        /// <returns></returns>
        public bool SetBpbs(string psnsn, string expno, int bpbs)
        {
            // The person number and the batch flag are strings, while the batch number is an int.
            // The values are passed in the same order the service expects.
            return bankInfoService.SetBpbs(psnsn, expno, bpbs);
        }
        /// <summary>
        /// 获得单位最大EXP_NO
        /// </summary>
        /// <param name="CorpSn">单位编号</param>
        /// <returns></returns>
        public int GetEXP_NO(string CorpSn)
        {
            return bankInfoService.GetEXP_NO(CorpSn);
        }
        /// <summary>
        /// 设置单位的缴费标志
        /// </summary>
        /// <param name="psnsn"></param>
        /// <returns></returns>
        public bool SetRinfo(string psnsn)
        {
            return bankInfoService.SetRinfo(psnsn);
        }
        /// <param name="psnsn"></param>
        /// <returns></returns>
        public bool IsOrNotHaveRinfo(string psnsn)
        {
            return bankInfoService.IsOrNotHaveRinfo(psnsn);
        }
        /// <param name="idcard"></param>
        /// <returns></returns>
        public bool IsOrNotJd(string idcard)
        {
            return bankInfoService.IsOrNotJd(idcard);
        }
        /// <summary>
        /// 查收入不相同的
        /// </summary>
        /// <param name="corpSn"></param>
        /// <returns></returns>
        public DataSet GetUnSameInfoByCorpsn(string corpSn)
        {
            return bankInfoService.GetUnSameInfoByCorpsn(corpSn);
        }
        /// <summary>
        /// 获取对应单位收入户帐号
        /// </summary>
        /// <param name="corpSn"></param>
        /// <returns></returns>
        public string GetDjzhByCorpsn(string corpSn)
        {
            return bankInfoService.GetDjzhByCorpsn(corpSn);
        }
        /// <summary>
        /// 通过编码获得名称
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetNameByCode(string tableName, string code)
        {
            return bankInfoService.GetNameByCode(tableName, code);
        }
        /// <summary>
        /// 变更对比
        /// </summary>
        /// <param name="idcard"></param>
        /// <param name="bdjg"></param>
        /// <param name="bgjg"></param>
        /// <param name="bgyy"></param>
        /// <returns></returns>
        public bool SetBdxx(string idcard, string bdjg, string bgjg, string bgyy)
        {
            return bankInfoService.SetBdxx(idcard, bdjg, bgjg, bgyy);
        }

        /// <summary>
        ///获得要和银行核对的离退休人信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="endTime">缴费截止日期</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="cjState">是否初次</param>
        /// <param name="ISclwt">是否送存录入</param>
        /// <returns></returns>
        public DataSet GetDataSetLtxPsn(string corpSN, string endTime, string startTime, string cjState, bool ISclwt)
        {
            return bankInfoService.GetDataSetLtxPsn(corpSN, endTime, startTime, cjState, ISclwt);
        }

        /// <summary>
        /// 导入进返盘信息
        /// </summary>
        /// <param name="dtdwxx"></param>
        /// <param name="dtgrxx"></param>
        /// <param name="dtjfxx"></param>
        /// <param name="dtsnbj"></param>
        public string ImportPcFeeInfo(DataTable dtdwxx, DataTable dtgrxx, DataTable dtjfxx, DataTable dtsnbj)
        {
            return bankInfoService.ImportPcFeeInfo(dtdwxx, dtgrxx, dtjfxx, dtsnbj);
        }
        /// <summary>
        /// 导入进返盘信息
        /// </summary>
        /// <param name="dtdwxx"></param>
        /// <param name="dtgrxx"></param>
        /// <param name="dtjfxx"></param>
        /// <param name="dtsnbj"></param>
        public string NewImportPcFeeInfo(DataTable dtdwxx, DataTable dtgrxx, DataTable dtjfxx, DataTable dtsnbj)
        {
            // This method takes the same four tables as ImportPcFeeInfo but calls a separate
            // service method. Changing one does not change the other.
            return bankInfoService.NewImportPcFeeInfo(dtdwxx, dtgrxx, dtjfxx, dtsnbj);
        }

        /// <summary>
        /// 导入医保返回数据
        /// </summary>
        /// <param name="dsImportInfo"></param>
        /// <param name="corpInfoTableName"></param>
        /// <param name="personInfoTableName"></param>
        /// <param name="operatorId"></param>
        public bool ImportZfBackPersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, string flag, out string strLog)
        {
            // The log text comes back only through strLog, in addition to the bool result. The
            // flag argument is forwarded as given.
            return bankInfoService.ImportZfBackPersonInfo(dsImportInfo, corpInfoTableName, personInfoTableName, operatorId, flag, out strLog);
        }
        /// <summary>
        /// 获取指定单位的指定人员的信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="idCard"></param>
        /// <param name="name"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public DataSet GetZfBackInfoBy(string corpsn, string idCard, string name, string flag)
        {
            return bankInfoService.GetZfBackInfoBy(corpsn, idCard, name, flag);
        }
    }
}
