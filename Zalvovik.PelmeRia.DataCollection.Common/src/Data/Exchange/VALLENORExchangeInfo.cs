using System;
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 工伤生育转盘（单据信息）
    /// </summary>
    [Serializable]
    public class VALLENORExchangeInfo
    {
        /// <summary>
        /// 单据号
        /// </summary>
        public String SN { get; set; }

        /// <summary>
        /// 申报机构
        /// </summary>
        public String DeclareCorp { get; set; }

        /// <summary>
        /// 个人编号
        /// </summary>
        public String PsnSN { get; set; }

        /// <summary>
        /// 工伤认定书编号
        /// </summary>
        public String GS_Card { get; set; }

        /// <summary>
        /// 医疗服务类型
        /// </summary>
        public String MedicalType { get; set; }

        /// <summary>
        /// 地方标识
        /// </summary>
        public String AreaFlag { get; set; }

        /// <summary>
        /// 本市外来人员类型
        /// </summary>
        public String OtherCityType { get; set; }

        /// <summary>
        /// 就医医疗机构
        /// </summary>
        public String MediOrg { get; set; }

        /// <summary>
        /// 非定点医疗机构名称
        /// </summary>
        public String NoMEDI_ORG { get; set; }

        /// <summary>
        /// 门诊号
        /// </summary>
        public String DiagInhNo { get; set; }

        /// <summary>
        /// 收费发票号
        /// </summary>
        public String ChargNo { get; set; }

        /// <summary>
        /// 病种编号
        /// </summary>
        public String InhType { get; set; }

        /// <summary>
        /// 门特编号
        /// </summary>
        public String InhMode { get; set; }

        /// <summary>
        /// 特殊类型
        /// </summary>
        public String Specialtype { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        public String StartDate { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public String EndDate { get; set; }

        /// <summary>
        /// 首次入院日期
        /// </summary>
        public String First_IN_DATE { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public String FeeDate { get; set; }

        /// <summary>
        /// 单据张数
        /// </summary>
        public String BillCount { get; set; }

        /// <summary>
        /// 单据金额
        /// </summary>
        public String FeeAmnt { get; set; }

        /// <summary>
        /// 审批表单号
        /// </summary>
        public String ApproveTabNo { get; set; }

        /// <summary>
        /// 单据操作员
        /// </summary>
        public String Operator { get; set; }

        /// <summary>
        /// 出院方式
        /// </summary>
        public String Out_Mode { get; set; }

        /// <summary>
        /// 诊断类别
        /// </summary>
        public String Diag_Type { get; set; }

        /// <summary>
        /// 诊断信息
        /// </summary>
        public String Diag_Info { get; set; }

        /// <summary>
        /// 胎儿数
        /// </summary>
        public String Baby_Count { get; set; }

        /// <summary>
        /// 是否难产
        /// </summary>
        public String Is_Difficult { get; set; }

        /// <summary>
        /// 工伤生育标志
        /// </summary>
        public String IsGS { get; set; }

        /// <summary>
        /// 电子票据代码
        /// </summary>
        public String ELECTRONICINVOICE_CODE { get; set; }

        /// <summary>
        /// 电子票据号
        /// </summary>
        public String ELECTRONICINVOICE_NO { get; set; }

        /// <summary>
        /// 电子票据金额
        /// </summary>
        public String ELECTRONICINVOICE_FEE { get; set; }

        /// <summary>
        /// 电子票据校验码
        /// </summary>
        public String ELECTRONICINVOICE_CHECK { get; set; }

        /// <summary>
        /// 电子票据日期
        /// </summary>
        public String ELECTRONICINVOICE_DATE { get; set; }

        /// <summary>
        /// 单据明细信息列表
        /// </summary>
        public IList<ExchangeDetailInfo> ExchangeDetailInfoList { get; set; } = new List<ExchangeDetailInfo>();

        /// <summary>
        /// 门特药师服务费明细（ConvertYiShiFeeTable 的结构）
        /// </summary>
        public DataTable Dt_YiShi { get; set; }

        /// <summary>
        /// 药师服务费明细DataTable模块
        /// </summary>
        /// <returns></returns>
        public static DataTable ConvertYiShiFeeTable()
        {
            DataTable schemaTable = new DataTable("YiShiFee");
            schemaTable.Columns.Add("SN", typeof(String));
            schemaTable.Columns.Add("medi_org", typeof(String));
            schemaTable.Columns.Add("medicalservicecharge", typeof(String));
            schemaTable.Columns.Add("bill_count", typeof(Int32)).DefaultValue = 0;
            schemaTable.Columns.Add("fee_amnt", typeof(Decimal)).DefaultValue = 0;
            return schemaTable;
        }
    }
}
