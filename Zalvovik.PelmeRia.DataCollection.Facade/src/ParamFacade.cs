/*
 * Maintains business parameter tables by forwarding reads, updates and deletes to a parameter
 * service, and supplies small dictionary lists through a common service. Both services are created
 * once in the constructor with ServiceAccess.CreateObject and the shared IsRemoting flag. Every
 * method that takes a table name upper-cases it before passing it on, so callers may use any
 * casing. All other arguments go through unchanged.
 */
using System;
using System.Data;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using System.Globalization;


namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// 参数维护操作的业务规则对象
    /// </summary>
    public class ParamFacade
    {
        private IParamService paramService;
        private ICommonService commonService;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ParamFacade()
        {
            // Both services are created here and only here, with the same IsRemoting flag and
            // different type names.
            this.paramService = ServiceAccess.CreateObject<IParamService>(ServiceInformation.IsRemoting, ServiceInformation.ParamServiceTypeName);
            this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        #region 查询
        /// <summary>
        /// 获取业务参数数据
        /// </summary>
        /// <param name="tableName">业务参数表</param>
        /// <returns></returns>
        public DataSet GetParameterDataSet(string tableName)
        {
            // Upper-casing uses CultureInfo.CurrentCulture, so the result follows the thread's
            // culture. A null tableName throws NullReferenceException here, before the service is
            // reached. The same holds for every tableName method in this class.
            return this.paramService.GetParameterDataSet(tableName.ToUpper(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Same as GetParameterDataSet with sstype added; only the table name is upper-cased.
        /// </summary>
        public DataSet GetParameterDataSet1(string tableName,string sstype)
        {
            return this.paramService.GetParameterDataSet1(tableName.ToUpper(CultureInfo.CurrentCulture), sstype);
        }

        /// <summary>
        /// 根据条件获取业务参数数据
        /// </summary>
        /// <param name="bizTime">业务月份</param>
        /// <param name="tableName">业务参数表</param>
        /// <returns></returns>
        public DataSet GetParameter(string bizTime, string tableName)
        {
            return this.paramService.GetParameter(bizTime, tableName.ToUpper(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// 根据条件获取业务参数数据
        /// </summary>
        /// <param name="bizTime">业务月份</param>
        /// <param name="sstype">保险类型</param>
        /// <param name="tableName">业务参数表</param>
        /// <returns></returns>
        public DataSet GetParameter1(string bizTime, string sstype, string tableName)
        {
            // bizTime and sstype pass as given; only the table name is normalized.
            return this.paramService.GetParameter1(bizTime, sstype, tableName.ToUpper(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// 根据条件获取业务参数数据
        /// </summary>
        /// <param name="bizTime">业务月份</param>
        /// <param name="sstype">保险类型</param>
        /// <param name="corpnum">单位号码</param>
        /// <param name="tableName">业务参数表</param>
        /// <returns></returns>
        public DataSet GetParameter2(string bizTime, string sstype, string corpnum, string tableName)
        {
            // corpnum joins bizTime and sstype as a further filter, all passed unchanged.
            return this.paramService.GetParameter2(bizTime, sstype, corpnum, tableName.ToUpper(CultureInfo.CurrentCulture));
        }
        #endregion

        #region 更新
        /// <summary>
        /// 更新业务参数
        /// </summary>
        /// <param name="dataTable">业务参数数据</param>
        /// <param name="tableName">业务参数表</param>
        /// <returns>更新业务参数的结果</returns>
        public bool UpdateParameter(DataTable dataTable, string tableName)
        {
            // The DataTable itself is passed untouched; only the name telling the service which
            // table to update is upper-cased.
            return this.paramService.UpdateParameter(dataTable, tableName.ToUpper(CultureInfo.CurrentCulture));
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除业务参数
        /// </summary>
        /// <param name="bizTime">业务月份</param>
        /// <param name="tableName">业务参数表</param>
        /// <returns>更新业务参数的结果</returns>
        public bool DeleteParameter(string bizTime, string tableName)
        {
            // Deletes by month and table only, and the service's bool result is returned
            // unchanged.
            return this.paramService.DeleteParameter(bizTime, tableName.ToUpper(CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// 删除业务参数
        /// </summary>
        /// <param name="bizTime">业务月份</param>
        /// <param name="sstype">社保类型</param>
        /// <param name="tableName">业务参数表</param>
        /// <returns>更新业务参数的结果</returns>
        public bool DeleteParameter1(string bizTime, string sstype, string tableName)
        {
            // Adds sstype to the delete criteria, passed as given.
            return this.paramService.DeleteParameter1(bizTime, sstype, tableName.ToUpper(CultureInfo.CurrentCulture));
        }

        #endregion

        #region IService.ISalaryService 成员

        /// <summary>
        /// 查询地区
        /// </summary>
        /// <returns></returns>
        public DataSet GetArea()
        {
            // Selects code and name from d_area rows with status=1. The SQL text and a name for
            // the result go to GetDictionary as two one-element arrays. Unlike the two lists
            // below, this query has no ORDER BY, so the row order is left to the database.
            return this.commonService.GetDictionary(new string[] { "select code,name from d_area where status=1" }, new string[] { "d_area" });
        }

        /// <summary>
        /// 查询社保类型
        /// </summary>
        /// <returns></returns>
        public DataSet GetSstype()
        {
            // Same pattern for d_sstype, with rows ordered by Code.
            return this.commonService.GetDictionary(new string[] { "select code,name from d_sstype where status=1 Order By Code" }, new string[] { "d_sstype" });
        }

        /// <summary>
        /// 查询缴费类别
        /// </summary>
        /// <returns></returns>
        public DataSet GetJisuType()
        {
            // Same pattern for d_jisutype, with rows ordered by Code.
            return this.commonService.GetDictionary(new string[] { "select code,name from d_jisutype where status=1 Order By Code" }, new string[] { "d_jisutype" });
        }

        /// <summary>
        /// 该月参数是否有缴费比例
        /// </summary>
        /// <param name="sstype"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool IsHaveRate(string sstype, string tableName)
        {
            // Only the table name is upper-cased; sstype passes as given.
            return this.paramService.IsHaveRate(sstype, tableName.ToUpper(CultureInfo.CurrentCulture));
        }


        #endregion

        #region IService.IParamService 成员

        /// <summary>
        /// 获得老退休人员补贴政策年月
        /// </summary>
        /// <returns></returns>
        public int GetLtxMonth()
        {
            // Returns the month as an int, while UpdateLtxMonth below takes it as a string.
            return this.paramService.GetLtxMonth();
        }

        /// <summary>
        /// 保存老退休人员补贴政策年月
        /// </summary>
        /// <param name="ltxMonth"></param>
        /// <returns></returns>
        public bool UpdateLtxMonth(string ltxMonth)
        {
            // ltxMonth is passed unchanged, and the service's bool result is returned.
            return this.paramService.UpdateLtxMonth(ltxMonth);
        }

        #endregion
    }
}
