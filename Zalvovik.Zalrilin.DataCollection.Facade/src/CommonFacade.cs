/*
 * Thin client wrapper that obtains an ICommonService once in its constructor. It forwards
 * dictionary lookups and serial-number requests to that service unchanged.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    public class CommonFacade
    {
        /// <summary>
        /// Readonly, so the service obtained by the constructor stays fixed for the lifetime of the
        /// facade.
        /// </summary>
        private readonly ICommonService commonService;

        public CommonFacade()
        {
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting,
                ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// 获取数据字典
        /// </summary>
        /// <param name="tableNames">字典名称</param>
        /// <param name="dictionaryItemStatus">字典记录有效性（己删除、未删除、所有）</param>
        /// <returns></returns>
        public DataSet GetDictionaries(string[] tableNames, DictionaryItemStatus dictionaryItemStatus)
        {
            return commonService.GetDictionaries(tableNames, dictionaryItemStatus);
        }

        /// <summary>
        /// 获取序列号
        /// </summary>
        /// <param name="item">要取序列号的关键字</param>
        /// <returns></returns>
        public string GetSerialNo(string item)
        {
            // Each call makes a new service request for the given key, and nothing is cached here.
            return commonService.GetSerialNo(item);
        }
    }
}
