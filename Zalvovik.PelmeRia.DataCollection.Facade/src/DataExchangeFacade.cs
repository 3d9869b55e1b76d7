/*
 * Passes export and import requests to the data exchange service, and builds one combined export
 * data set from several sources. These requests cover employer and staff change exports, hospital
 * import and export status updates. The services are created when the object is built, from
 * ServiceInformation settings, so those settings must be in place first. GetExportData is the only
 * member with its own logic. It takes the employer export from a new CorpFacade, joins the
 * employer common and medical details into it by CORPSN, then joins per-person insured data into
 * three staff tables by PSNSN and adds derived columns.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
	/// <summary>
	/// DataExchangeFacade 的摘要说明。
	/// </summary>
	public class DataExchangeFacade
	{
        /// <summary>
        /// Set once in the constructor and never replaced; most members forward to it unchanged,
        /// passing their arguments through without checks.
        /// </summary>
        private IService.IDataExchangeService dataExchangeService;
        private IService.ICommonService commonService;
        private IService.IQueryService queryService;
		/// <summary>
		/// All three services are made at construction with the same remoting setting; the query
		/// service is used only by QueryCorpInfo.
		/// </summary>
		public DataExchangeFacade()
		{
            // CreateObject receives IsRemoting and the configured type name, and both are read at
            // this point, so later changes to ServiceInformation do not reach a facade that is
            // already built.
            this.dataExchangeService = ServiceFactory.ServiceAccess.CreateObject<IService.IDataExchangeService>(ServiceInformation.IsRemoting, ServiceInformation.DataExchangeServiceTypeName);
            this.commonService = ServiceFactory.ServiceAccess.CreateObject<IService.ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
            this.queryService = ServiceFactory.ServiceAccess.CreateObject<IService.IQueryService>(ServiceInformation.IsRemoting, ServiceInformation.QueryServiceTypeName);
		}
        #region  单位变更转出
        /// <summary>
        /// 单位变更数据转出
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public bool CorpChgExport(List<string> para)
        {
            return this.dataExchangeService.CorpChgExport(para);
        }

        /// <summary>
        /// 单位变更转出
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="type"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet CorpChgInfo(string corpsn, int type, string beginTime, string endTime)
        {
            return this.dataExchangeService.CorpChgInfo(corpsn, type, beginTime, endTime);
        }
        #endregion

        #region 人员状态变更导出

        public bool UpdatePsnOffiInfo(IList<string> sPsnUpdate)
        {
            return dataExchangeService.UpdatePsnOffiInfo(sPsnUpdate);
        }

        /// <summary>
        /// 获取导出的数据
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="isFirstExport">是否第一次导出（true:是 false:否）</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">查询截止时间</param>
        /// <returns>导出的数据集</returns>
        public DataSet GetOffiExportData(string corpSN, bool isFirstExport, string beginTime, string endTime)
        {
            return dataExchangeService.GetOffiExportData(corpSN, isFirstExport, beginTime, endTime);
        }

        #endregion
        #region 医疗机构维护功能
        ///<summary>
        /// 导入直属医疗机构信息
		/// </summary>
        /// <param name="dtHospital">存储需要导入的信息的DataTable</param>
        /// <param name="ErrMsg">出错原因</param>
		/// <returns>true成功,false失败</returns>
        public bool ImportAppointedHospital(DataTable dtHospital, out string ErrMsg)
        {
            return this.dataExchangeService.ImportAppointedHospital(dtHospital, out ErrMsg);
        }		
		#endregion
        
        #region 人员数据上传

        /// <summary>
        /// 获取指定单位人员变更列表
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="type"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet PSNChgInfo(string corpsn, int type, string beginTime, string endTime)
        {
            return this.dataExchangeService.PSNChgInfo(corpsn, type, beginTime, endTime);
        }

        #endregion

        /// <summary>
        /// 查询待导出的医疗保险变更信息列表
        /// </summary>
        /// <param name="p_sCorpSN">待查单位编号</param>
        /// <param name="p_sExpDateBegin">待查询医疗保险变更申请受理开始日期</param>
        /// <param name="p_sExpDateEnd">待查询医疗保险变更申请受理截至日期</param>
        /// <returns></returns>
        public DataSet DataExpPsnHospChangeRecord(string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            return dataExchangeService.DataExpPsnHospChangeRecord(p_sCorpSN, p_sExpDateBegin, p_sExpDateEnd, p_bIsNew);
        }

        /// <summary>
        /// 查询待导出的医疗保险变更人员列表
        /// </summary>
        /// <param name="p_sPsnSN">待查人员编码</param>
        /// <param name="p_sCorpSN">待查单位编号</param>
        /// <param name="p_sExpDateBegin">待查询医疗保险变更申请受理开始日期</param>
        /// <param name="p_sExpDateEnd">待查询医疗保险变更申请受理截至日期</param>
        /// <returns></returns>
        public DataSet QueryDataExpPsnHospChangeDetail(string p_sPsnSN, string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            return dataExchangeService.QueryDataExpPsnHospChangeDetail(p_sPsnSN, p_sCorpSN, p_sExpDateBegin, p_sExpDateEnd, p_bIsNew);
        }

        /// <summary>
        /// 变更数据导出
        /// </summary>
        /// <param name="para">要导出的人员编号列表</param>
        /// <param name="sExp_Batch_No">批次号</param>
        /// <returns>true成功，false失败</returns>
        public bool PSNChgExport(List<string> para, string sExp_Batch_No)
        {
            return (dataExchangeService.PSNChgExport(para, sExp_Batch_No));
        }
        #region 医保中心报送业务开始
        public DataSet QuaryExportSocializedInfo(string corpsn, bool flag, string beginTime, string endTime)
        {
            return dataExchangeService.QuaryExportSocializedInfo(corpsn, flag, beginTime, endTime);
        }

		/// <summary>
		/// 查询新增人员数据上传
		/// </summary>
		/// <param name="corpSn"></param>
		/// <param name="isNewExport">是否新导出或修改重导</param>
		/// <param name="startDate">起始日期</param>
		/// <param name="endDate">终止日期</param>
		/// <returns></returns>
        public DataSet QueryNewInsuredDataExportData(string corpSn,bool isNewExport=true,string startDate="",string endDate="")
        {
            // The parameter order differs from the service's, which takes isNewExport first. A
            // call that gives only corpSn asks for a new export with both dates empty.
            return this.dataExchangeService.QueryNewInsuredDataExportData(isNewExport, corpSn, startDate, endDate);
        }

        public DataSet QueryCorpInfo(string corpsn, string appInfo)
        {
            // This goes to the query service, not the data exchange service, unlike the rest of
            // this region.
            return this.queryService.QueryCorpInfo(corpsn, appInfo);
        }
        #endregion
        /// <summary>
        /// 按PSNCHGSN查新增人员变更详细信息
        /// </summary>
        /// <param name="psnSnList">待查PSNCHGSN列表</param>
        /// <returns>新增人员数据集信息</returns>
        public DataSet GetNewInsuredData(List<string> psnSnList)
        {
            return this.dataExchangeService.GetNewInsuredData(psnSnList);
        }

        /// <summary>
        /// 修改PSNCHGDATAEXP表中的出口状态
        /// </summary>
        /// <param name="psnChgSnList">PSNCHGSN列表</param>
        public void UpdateNewInsuredExportStatus(IList<string> psnChgSnList)
        {
            this.dataExchangeService.UpdateNewInsuredExportStatus(psnChgSnList);
        }

        /// <summary>
        /// 查询单位的报盘数据（单位、新参保、增员、减员）
        /// </summary>
        public DataSet GetExportData(string corpSN, bool isFirstExport, string beginTime, string endTime)
        {
            // A fresh CorpFacade, with its own corp and common services, is made on each call. The
            // operator's App_info comes from shared ClientCommon state, not from a parameter.
            CorpFacade corpFacade = new CorpFacade();
            DataSet ds = corpFacade.GetExportData(corpSN, isFirstExport, beginTime, endTime, ClientCommon.Common.AppVersionInfo.App_info);
            //并入报盘文件所需的单位基本、医疗信息
            DataSet dsCorp = corpFacade.GetExportCorp(corpSN);
            // With CORPSN as the key, Merge matches incoming rows to existing ones and adds the
            // missing columns to them instead of appending separate rows. For example, an export
            // row with CORPSN 7 and a common row with CORPSN 7 end up as one row carrying both
            // sets of columns. Rows whose CORPSN is not in the export are appended.
            ds.Tables["M_CORPORATION"].PrimaryKey = new DataColumn[] { ds.Tables["M_CORPORATION"].Columns["CORPSN"] };
            ds.Tables["M_CORPORATION"].Merge(dsCorp.Tables["M_CORPORATION_COMMON"], false, MissingSchemaAction.Add);
            // The medical table is merged second with preserveChanges false, so any column it
            // shares with the common table ends up holding the medical value.
            ds.Tables["M_CORPORATION"].Merge(dsCorp.Tables["M_CORPORATION_MEDICAL"], false, MissingSchemaAction.Add);
            //并入人员基本、医疗、定点医院信息，变更原因取医疗变更原因，增减员的变更类型为各自查询的类型
            foreach (string tableName in new string[] { "M_PERSON", "M_INCREASE", "M_DECREASE" })
            {
                // All three tables must be present in the export result; if one is missing, dt is
                // null and the following loop throws.
                DataTable dt = ds.Tables[tableName];
                List<string> psnSnList = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    // A DBNull PSNSN becomes an empty string in the list sent to the service.
                    psnSnList.Add(dr["PSNSN"].ToString());
                }
                // Setting the key throws if the table has two rows with the same PSNSN or a row
                // with a null PSNSN, so each person may appear at most once per table.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["PSNSN"] };
                // The service is called once per table, which makes three calls per export.
                // Incoming rows join the matching person row by PSNSN, and rows for persons not
                // already in the table are added as new rows.
                dt.Merge(this.dataExchangeService.GetNewInsuredData(psnSnList).Tables[0], false, MissingSchemaAction.Add);
                // CHGREASON is a read-only expression column that mirrors PSNFEEREASONMEDICALCODE.
                // That column must exist after the merge, or adding the expression fails.
                dt.Columns.Add("CHGREASON", typeof(string), "PSNFEEREASONMEDICALCODE");
            }
            // Constant expressions give every increase row change type '1' and every decrease row
            // '2'; M_PERSON gets no CHG_TYPE column.
            ds.Tables["M_INCREASE"].Columns.Add("CHG_TYPE", typeof(string), "'1'");
            ds.Tables["M_DECREASE"].Columns.Add("CHG_TYPE", typeof(string), "'2'");
            return ds;
        }

        /// <summary>
        /// 取得没有定点医疗机构的人员
        /// </summary>
        public DataTable ContainsPsnHasNoAppHos(List<string> psnsnList)
        {
            // A new PersonFacade, with whatever services it builds, is created just for this one
            // call.
            return new PersonFacade().ContainsPsnHasNoAppHos(psnsnList);
        }

        /// <summary>
        /// 将人员指定类型的未报盘变更记录置为已报盘
        /// </summary>
        /// <param name="psnSnList">人员PSNSN列表</param>
        /// <param name="chgTypes">变更类型，如“'1','2'”</param>
        public void UpdatePsnChgRecordExportBatchNo(IList<string> psnSnList, string chgTypes)
        {
            // chgTypes travels as a single string of quoted, comma-separated values, such as
            // '1','2', and is not split or checked here.
            this.dataExchangeService.UpdatePsnChgRecordExportBatchNo(psnSnList, chgTypes);
        }

        /// <summary>
        /// 取得打印用的人员基本信息（按PSNSN）
        /// </summary>
        public DataSet GetExportDataForReport(List<string> psnSnList, bool isFirstExport, string beginTime, string endTime)
        {
            return this.dataExchangeService.GetNewInsuredData(psnSnList);
        }
    }
}
