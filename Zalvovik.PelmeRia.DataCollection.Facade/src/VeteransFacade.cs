/*
 * Wraps veteran records keyed by ID card number: lookup, existence check, save, batch query,
 * delete and status update. Each operation is forwarded directly to a service object and adds no
 * logic of its own. The service is requested through ServiceAccess.CreateObject when the facade is
 * constructed, so one instance reuses the same service for every call. Results and out messages
 * come back exactly as the service produces them.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using System.Collections;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// 解放军服务类。
    /// </summary>
    public class VeteransFacade
    {
        #region Constructors

        /// <summary>
        /// This is built as the facade is constructed, because field initializers run for every new
        /// instance.
        /// </summary>
        private IVeteransService veteransService =
            ServiceAccess.CreateObject<IVeteransService>(
                ServiceInformation.IsRemoting, ServiceInformation.VeteransServiceTypeName);
        private ICommonService commonService = ServiceAccess.CreateObject<ICommonService>(
            ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);

        #endregion

        /// <summary>
        /// 查询解放军数据
        /// </summary>
        /// <param name="sIDCard">身份证号</param>
        /// <returns></returns>
        public DataTable PersonInfo(string sIDCard)
        {
            return veteransService.PersonInfo(sIDCard);
        }

        /// <summary>
        /// 根据身份证号判断表里是否存在该人
        /// </summary>
        /// <param name="sIDCard">身份证号</param>
        /// <returns></returns>
        public bool IsExistVeteransInfo(string sIDCard)
        {
            return veteransService.IsExistVeteransInfo(sIDCard);
        }

        /// <summary>
        /// 保存解放军信息
        /// </summary>
        /// <param name="dtInfo">解放军信息</param>
        /// <returns></returns>
        public bool SaveInfo(DataTable dtInfo, out string sReturnEsg)
        {
            // sReturnEsg is whatever the service assigns; the facade neither reads nor replaces
            // it.
            return veteransService.SaveInfo(dtInfo, out sReturnEsg);
        }

        /// <summary>
        /// 根据给定的身份证列表查询如果表里存在信息则返回，不存在时则不返回
        /// </summary>
        /// <param name="QueryList">查询身份证号列表</param>
        /// <returns></returns>
        public DataTable QueryInfo(List<string> QueryList)
        {
            // Because ID cards without a stored record yield no row, the table can have fewer rows
            // than QueryList has entries, or none.
            return veteransService.QueryInfo(QueryList);
        }

        /// <summary>
        /// 部分删除离开单位人员信息
        /// </summary>
        /// <param name="IDCardList">要删除的身份证列表</param>
        /// <param name="errorMessage">输出异常信息</param>
        public void DeleteInfo(List<string> IDCardList, out string errorMessage)
        {
            // This returns nothing, so errorMessage is the only outcome the caller sees.
            veteransService.DeleteInfo(IDCardList, out errorMessage);
        }
        /// <summary>
        /// 根据传入的人员身份证信息，校验是否存在离开单位人员中,存在的时候更新ExpStatus为0
        /// </summary>
        /// <param name="IdCardList">待校验的人员身份证列表</param>
        /// <returns>正确返回TRUE，否则返回FALSE</returns>
        public bool UpdatesExpStatus(IList<string> IdCardList)
        {
            // This forwards to the service's UpdateExpStatus and returns its result unchanged.
            return veteransService.UpdateExpStatus(IdCardList);
        }
    }
}
