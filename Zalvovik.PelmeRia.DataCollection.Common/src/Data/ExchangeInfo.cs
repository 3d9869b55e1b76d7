/*
 * Models one bill with its per-category detail lines and turns it into a two-table DataSet.
 * ExchangeInfo holds the bill's fields as strings plus a list of ExchangeDetailInfo lines. Setting
 * its SN copies that number onto the lines already in the list. ConvertToDataSet builds an
 * "Exchange" table and an "ExchangeDetail" table, in that order. FillNewData then writes one
 * header row and one row per detail line into those tables, which it finds by position. Text
 * values bound for numeric columns are converted by the DataTable when they are assigned, and that
 * conversion fails if the text is not numeric.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 市二套转盘信息（单据明细信息）
    /// </summary>
    [Serializable]
    public class ExchangeDetailInfo
    {
        /// <summary>
        /// 单据号
        /// </summary>
        private String sn;
        
        /// <summary>
        /// 类别代码
        /// </summary>
        private String item;
        
        /// <summary>
        /// 类别金额
        /// </summary>
        private String amnt;

        /// <summary>
        /// 明细序号
        /// </summary>
        private int count = 1;

        /// <summary>
        /// For lines already in a bill's list, ExchangeInfo.SN fills this in; otherwise it keeps
        /// whatever was set here directly.
        /// </summary>
        public String SN
        {
            get { return sn; }
            set { this.sn = value; }
        }

        public String Item
        {
            get { return item; }
            set { this.item = value; }
        }

        /// <summary>
        /// The category amount is kept as text. FillNewData writes it to the decimal SUM column, so
        /// it must be a valid number whenever it is not null.
        /// </summary>
        public String Sum
        {
            get { return amnt; }
            set { this.amnt = value; }
        }

        /// <summary>
        /// A new line starts with a count of 1, and FillNewData always writes this value to the
        /// AMOUNT column. On that path the column's own default of 0 is never used.
        /// </summary>
        public int COUNT
        {
            get { return count; }
            set { this.count = value; }
        }

        /// <summary>
        /// 类别费用明细信息DataTable模块
        /// </summary>
        /// <returns></returns>
        public static DataTable ConvertDataTableSchema()
        {
            // Builds an empty table with SN and ITEM as strings, SUM as decimal and AMOUNT as
            // Int32. The two numeric columns default to 0, so a row that never sets them holds 0
            // instead of DBNull.
            DataTable schemaTable = new DataTable("ExchangeDetail");

            DataColumn schemaColumn = null;

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "SN";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "ITEM";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.Decimal");
            schemaColumn.DefaultValue = 0;
            schemaColumn.ColumnName = "SUM";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.Int32");
            schemaColumn.DefaultValue = 0;
            schemaColumn.ColumnName = "AMOUNT";
            schemaTable.Columns.Add(schemaColumn);

            return schemaTable;
        }

    }

    /// <summary>
    /// 市二套转盘（单据信息）
    /// </summary>
    [Serializable]
    public class ExchangeInfo
    {
        /// <summary>
        /// 单据号
        /// </summary>
        private String sn;
        
        /// <summary>
        /// 申报机构
        /// </summary>
        private String declare_corp;
        
        /// <summary>
        /// 个人编号
        /// </summary>
        private String psnsn;
        
        /// <summary>
        /// 医疗服务类型
        /// </summary>
        private String medical_type;
        
        /// <summary>
        /// 地方标志
        /// </summary>
        private String area_flag;
        
        /// <summary>
        /// 本市外来人员类型
        /// </summary>
        private String other_city_type;
        
        /// <summary>
        /// 就医医疗机构
        /// </summary>
        private String medi_org;
        
        /// <summary>
        /// 非定点医疗结构名称
        /// </summary>
        private String outhosp_name;
        
        /// <summary>
        /// 门诊号
        /// </summary>
        private String diag_inh_no;
        
        /// <summary>
        /// 收费发票号
        /// </summary>
        private String charg_no;
        
        /// <summary>
        /// 收费发票号2(外购药用)
        /// </summary>
        private String charg_no2;
		
        /// <summary>
        /// 病种编号
        /// </summary>
        private String inh_type;
		
        /// <summary>
        /// 门特编号
        /// </summary>
        private String inh_mode;
		
        /// <summary>
        /// 开始日期
        /// </summary>
        private String start_date;
		
        /// <summary>
        /// 结束日期
        /// </summary>
        private String end_date;
		
        /// <summary>
        /// 单据日期
        /// </summary>
        private String fee_date;
		
        /// <summary>
        /// 单据张数
        /// </summary>
        private String bill_count;
		
        /// <summary>
        /// 单据金额
        /// </summary>
        private String fee_amnt;
		
        /// <summary>
        /// 审批表单号
        /// </summary>
        private String approve_tab_no;
		
        /// <summary>
        /// 单据操作员
        /// </summary>
        private String _operator;
		
       /// <summary>
        ///  数据来源
       /// </summary>
        private String dataSource;
       
        //5.0.0新增
        /// <summary>
        /// 电子票据代码
        /// </summary>
        private String eLECTRONICINVOICE_CODE;

        /// <summary>
        ///电子票据号 
        /// </summary>
        private String eLECTRONICINVOICE_NO;

        /// <summary>
        /// 电子票据金额
        /// </summary>
        private String eLECTRONICINVOICE_FEE;

        /// <summary>
        /// 操作时间
        /// </summary>
        private String opdate;
        
        /// <summary>
        ///医保事业编码标识
        /// </summary>
        private String waigouflag;

        /// <summary>
        /// 二套转盘单据明细表信息，每个病人的明细信息列表
        /// </summary>
        private IList<ExchangeDetailInfo> exchangeDetailInfoList = new List<ExchangeDetailInfo>();

        /// <summary>
        /// The detail list is already created by its field initializer, so the SN setter and
        /// FillNewData can run on a freshly built bill without a list being assigned.
        /// </summary>
        public ExchangeInfo()
        {
            
        }

        /// <summary>
        /// 单据号
        /// </summary>
        public String SN
        {
            get { return sn; }
            set
            {
                this.sn = value;
                // Only lines already in the list get the number. Lines added later, or a list
                // assigned afterwards, keep their own SN, and FillNewData writes that SN as it is.
                // Set SN after filling the list to keep header and detail rows in step.
                foreach (ExchangeDetailInfo detail in exchangeDetailInfoList)
                {
                    detail.SN = sn;
                }
            }
        }

        /// <summary>
        /// 申报机构
        /// </summary>
        public String DeclareCorp
        {
            get { return declare_corp; }
            set { this.declare_corp = value; }
        }

        /// <summary>
        /// 个人编号
        /// </summary>
        public String PsnSN
        {
            get { return psnsn; }
            set { this.psnsn = value; }
        }

        /// <summary>
        /// 医疗服务类型
        /// </summary>
        public String MedicalType
        {
            get { return medical_type; }
            set { this.medical_type = value; }
        }

        /// <summary>
        /// 地方标识
        /// </summary>
        public String AreaFlag
        {
            get { return area_flag; }
            set { this.area_flag = value; }
        }

        /// <summary>
        /// 本市外来人员类型
        /// </summary>
        public String OtherCityType
        {
            get { return other_city_type; }
            set { this.other_city_type = value; }
        }

        /// <summary>
        /// 就医医疗机构
        /// </summary>
        public String MediOrg
        {
            get { return medi_org; }
            set { this.medi_org = value; }
        }

        /// <summary>
        /// 非定点医疗机构名称
        /// </summary>
        public String Outhosp_name
        {
            get { return outhosp_name; }
            set { this.outhosp_name = value; }
        }

        /// <summary>
        /// 门诊号
        /// </summary>
        public String DiagInhNo
        {
            get { return diag_inh_no; }
            set { this.diag_inh_no = value; }
        }

        /// <summary>
        /// 收费发票号
        /// </summary>
        public String ChargNo
        {
            get { return charg_no; }
            set { this.charg_no = value; }
        }

        /// <summary>
        /// 收费发票号2(外购药用)
        /// </summary>
        public String ChargNo2
        {
            get { return charg_no2; }
            set { this.charg_no2 = value; }
        }

        /// <summary>
        /// 病种编号
        /// </summary>
        public String InhType
        {
            get { return inh_type; }
            set { this.inh_type = value; }
        }

        /// <summary>
        /// 门特编号
        /// </summary>
        public String InhMode
        {
            get { return inh_mode; }
            set { this.inh_mode = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        public String StartDate
        {
            get { return start_date; }
            set { this.start_date = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        public String EndDate
        {
            get { return end_date; }
            set { this.end_date = value; }
        }

        /// <summary>
        /// 单据日期
        /// </summary>
        public String FeeDate
        {
            get { return fee_date; }
            set { this.fee_date = value; }
        }

        /// <summary>
        /// 单据张数
        /// </summary>
        public String BillCount
        {
            // Kept as text, but FillNewData converts it into the Int32 BILL_COUNT column, so any
            // non-null value must be a whole number.
            get { return bill_count; }
            set { this.bill_count = value; }
        }

        /// <summary>
        /// 单据金额
        /// </summary>
        public String FeeAmnt
        {
            // Kept as text, but FillNewData converts it into the decimal FEE_AMNT column, so any
            // non-null value must be numeric.
            get { return fee_amnt; }
            set { this.fee_amnt = value; }
        }

        /// <summary>
        /// 审批表单号
        /// </summary>
        public String ApproveTabNo
        {
            get { return approve_tab_no; }
            set { this.approve_tab_no = value; }
        }

        /// <summary>
        /// 单据操作员
        /// </summary>
        public String Operator
        {
            get { return _operator; }
            set { this._operator = value; }
        }
		/// <summary>
        /// 数据来源
		/// </summary>
        public String DataSource
        {
            get { return dataSource; }
            set { this.dataSource = value; }
        }

        /// <summary>
        /// 电子票据代码
        /// </summary>
        public String ELECTRONICINVOICE_CODE
        {
          // The electronic invoice values, Outhosp_name and WaigouFlag have no column in the
          // Exchange table and FillNewData never writes them, so they are not carried into the
          // DataSet.
          get { return eLECTRONICINVOICE_CODE; }
          set {this.eLECTRONICINVOICE_CODE = value; }
        }
        /// <summary>
        /// 电子票据号 
        /// </summary>
        public String ELECTRONICINVOICE_NO
        {
          get { return eLECTRONICINVOICE_NO; }
          set { this.eLECTRONICINVOICE_NO = value; }
        }

        /// <summary>
        /// 电子票据金额
        /// </summary>
        public String ELECTRONICINVOICE_FEE
        {
          get { return eLECTRONICINVOICE_FEE; }
          set {this.eLECTRONICINVOICE_FEE = value; }
        }

        /// <summary>
        /// 电子票据校验码
        /// </summary>
        public String ELECTRONICINVOICE_CHECK { get; set; }

        /// <summary>
        /// 电子票据日期
        /// </summary>
        public String ELECTRONICINVOICE_DATE { get; set; }
        
        /// <summary>
        /// 操作时间
        /// </summary>
        public String OPDate
        {
            get { return opdate; }
            set { this.opdate = value; }
        }
        
        /// <summary>
        /// 医保事业编码标志
        /// </summary>
        public String WaigouFlag
        {
            get { return waigouflag; }
            set { this.waigouflag = value; }
        }
        
        /// <summary>
        /// 二套转盘单据明细表信息，每个病人的明细信息列表
        /// </summary>
        public IList<ExchangeDetailInfo> ExchangeDetailInfoList
        {
            get {return exchangeDetailInfoList;}
            // Replaces the whole list without copying SN onto its lines. If null is assigned, the
            // SN setter and FillNewData throw NullReferenceException.
            set {exchangeDetailInfoList = value;}
        }

        /// <summary>
        /// 市保二套转盘，单据信息DataTable模块
        /// </summary>
        /// <returns></returns>
        private static DataTable ConvertDataTableSchema()
        {
            // Callers only reach this layout through ConvertToDataSet, which puts it at Tables[0],
            // where FillNewData expects it. The table has 21 columns. All are strings except
            // BILL_COUNT (Int32) and FEE_AMNT (decimal), and those two default to 0.
            DataTable schemaTable = new DataTable("Exchange");

            DataColumn schemaColumn = null;
            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "SN";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "DECLARE_CORP";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "PSNSN";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "MEDICAL_TYPE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "AREA_FLAG";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "OTHER_CITY_TYPE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "MEDI_ORG";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "DIAG_INH_NO";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            // The column is spelled CHARGE_NO, unlike the field charg_no, and FillNewData uses the
            // column spelling for both invoice numbers.
            schemaColumn.ColumnName = "CHARGE_NO";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "CHARGE_NO2";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "INH_TYPE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "INH_MODE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "START_DATE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "END_DATE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "FEE_DATE";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            // The column is numeric while BillCount is text. Its default of 0 is what a row keeps
            // when BillCount is null, because FillNewData then skips the assignment.
            schemaColumn.DataType = System.Type.GetType("System.Int32");
            schemaColumn.ColumnName = "BILL_COUNT";
            schemaColumn.DefaultValue = 0;
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.Decimal");
            schemaColumn.DefaultValue = 0;
            schemaColumn.ColumnName = "FEE_AMNT";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "APPROVE_TAB_NO";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "OPERATOR";
            schemaTable.Columns.Add(schemaColumn);

            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            schemaColumn.ColumnName = "DATASOURCE";
            schemaTable.Columns.Add(schemaColumn);

            //5.0.0新增
            schemaColumn = new DataColumn();
            schemaColumn.DataType = System.Type.GetType("System.String");
            // OPDATE is a plain string column, so whatever text OPDate holds is stored without any
            // date parsing.
            schemaColumn.ColumnName = "OPDATE";
            schemaTable.Columns.Add(schemaColumn);

            return schemaTable;
        }

        /// <summary>
        /// 把对象内的数据转换为datasteet格式
        /// </summary>
        /// <returns></returns>
        public DataSet ConvertToDataSet()
        {
            DataSet ds = new DataSet();
            // The order of these two lines matters. FillNewData addresses the header table as
            // Tables[0] and the detail table as Tables[1], not by name.
            ds.Tables.Add(ConvertDataTableSchema());
            ds.Tables.Add(ExchangeDetailInfo.ConvertDataTableSchema());

            // The new DataSet therefore holds exactly one header row and one row for each detail
            // line.
            FillNewData(ds);
            return ds;
        }

        /// <summary>
        /// 把对象内的数据填写到已建立的dataset内
        /// </summary>
        /// <param name="ds"></param>
        public void FillNewData(DataSet ds)
        {
            //填充主表数据
            DataRow row = ds.Tables[0].NewRow();
            // Column names here are in a different case from the schema. They still resolve
            // because DataTable matches column names without regard to case when no exact match
            // exists, so "approve_tab_no" reaches APPROVE_TAB_NO. A DataSet passed in directly
            // must have the same two tables in the same order. Each call appends new rows, so
            // calling it twice on one DataSet writes the bill twice.
            row["approve_tab_no"] = approve_tab_no;
            row["area_flag"] = area_flag;
            // Skipping null leaves the 0 that NewRow filled in from the column default. A non-null
            // value is converted to Int32 when assigned, so "3" becomes 3, while text that is not
            // a whole number makes the assignment throw.
            if (bill_count != null)
                row["bill_count"] =  bill_count;
            row["CHARGE_NO"] = charg_no;
            row["CHARGE_NO2"] = charg_no2;
            row["declare_corp"] = declare_corp;
            row["diag_inh_no"] =  diag_inh_no ;
            row["end_date"] =  end_date;
            // FEE_AMNT gets the same treatment: null keeps the default 0, and any other value is
            // converted to decimal and throws if it is not numeric.
            if (fee_amnt != null)
                row["fee_amnt"] = fee_amnt;
            row["fee_date"] =  fee_date ;
            row["inh_mode"] = inh_mode;
            row["inh_type"] = inh_type;
            row["medi_org"] = medi_org;
            row["medical_type"] = medical_type;
            row["opdate"] = opdate;
            row["other_city_type"] = other_city_type;
            row["psnsn"] = psnsn;
            row["sn"] = sn;
            row["start_date"] =start_date;
            row["operator"] = _operator;
            // "DataSource" resolves to the DATASOURCE column through the same case-insensitive
            // lookup.
            row["DataSource"] = dataSource;
            // The header row is added before any detail rows, and no relation or key links the two
            // tables, so the only link between them is the SN text each row carries.
            ds.Tables[0].Rows.Add(row);

            //填充明细数据
            foreach (ExchangeDetailInfo detail in exchangeDetailInfoList)
            {
                DataRow detailRow = ds.Tables[1].NewRow();
                // A null Sum keeps the SUM default of 0; any other value is converted to decimal
                // when assigned.
                if (detail.Sum != null)
                    detailRow["SUM"] = detail.Sum;
                detailRow["Item"] = detail.Item;
                // Each detail row takes the SN held on its own line. That SN matches the header
                // only if the bill's SN was set after the lines were already in the list.
                detailRow["SN"] = detail.SN;
                // COUNT goes to the column named AMOUNT. The money value goes to SUM, not to this
                // column.
                detailRow["AMOUNT"] = detail.COUNT;
                ds.Tables[1].Rows.Add(detailRow);
            }
        }
    }
}
