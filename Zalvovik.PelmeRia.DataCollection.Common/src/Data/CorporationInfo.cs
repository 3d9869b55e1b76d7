using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{    
    /// <summary>
    /// Wraps a caller-supplied DataTable and a single current row. setDataTable must be called
    /// before any other method, because the constructor leaves the table null and every other
    /// member dereferences it.
    /// </summary>
    public class CorporationInfo
    {
        /// <summary>
        /// Owned by the caller. This class never creates the table or its columns, so every column
        /// name used by the setters must already exist in the table passed to setDataTable.
        /// </summary>
        private DataTable m_corporationDataTable;
        /// <summary>
        /// The row every setter writes into. It is either a detached row from setNewRow or an
        /// existing row from getRow, and it stays null until one of those is called.
        /// </summary>
        private DataRow dataRow;

        public CorporationInfo()
        {

        }

        /// <summary>
        /// Creates a detached row with the table's schema and defaults. Values set on it stay out
        /// of the table until addNewRow is called. Calling this again before addNewRow discards the
        /// previous unsaved row.
        /// </summary>
        public void setNewRow()
        {
            dataRow = m_corporationDataTable.NewRow();
        }

        /// <summary>
        /// Selects an existing row for editing. Setters then change that row in place, and
        /// addNewRow must not follow, because DataRowCollection.Add throws for a row that already
        /// belongs to a table. An index outside 0..Rows.Count-1 throws IndexOutOfRangeException.
        /// </summary>
        public void getRow(int i)
        {
            dataRow = m_corporationDataTable.Rows[i];
        }

        /// <summary>
        /// 医疗机构
        /// </summary>
        /// <param name="value"></param>
        public void setCORPSN(Object value)
        {
            // Each setter assigns by column name. A name missing from the table throws
            // ArgumentException, and a value that cannot be converted to the column type throws as
            // well. Pass DBNull.Value, not null, to store an empty value reliably.
            dataRow["CORPSN"] = value;
        }
        /// <summary>
        /// 社会保险编号
        /// </summary>
        /// <param name="value"></param>
        public void setSSN(Object value)
        {
            dataRow["SSN"] = value;
        }
        /// <summary>
        /// 费用统筹地
        /// </summary>
        /// <param name="value"></param>
        public void setFEEAREACODE(Object value)
        {
            dataRow["FEEAREACODE"] = value;
        }
        /// <summary>
        /// 支付地
        /// </summary>
        /// <param name="value"></param>
        public void setPAYAREA(Object value)
        {
            dataRow["PAYAREA"] = value;
        }
        /// <summary>
        /// 上级管理机构编号
        /// </summary>
        /// <param name="value"></param>
        public void setSUPERIORCORP(Object value)
        {
            dataRow["SUPERIORCORP"] = value;
        }
        /// <summary>
        /// 费用划入比例类型
        /// </summary>
        /// <param name="value"></param>
        public void setFEETYPE(Object value)
        {
            dataRow["FEETYPE"] = value;
        }
        /// <summary>
        /// 费用划入名称
        /// </summary>
        /// <param name="value"></param>
        public void setFEECORP(Object value)
        {
            dataRow["FEECORP"] = value;
        }
        /// <summary>
        /// 医疗机构名称
        /// </summary>
        /// <param name="value"></param>
        public void setNAME(Object value)
        {
            dataRow["NAME"] = value;
        }
        /// <summary>
        /// 医疗机构简称
        /// </summary>
        /// <param name="value"></param>
        public void setSHORTNAME(Object value)
        {
            dataRow["SHORTNAME"] = value;
        }
        /// <summary>
        /// 医疗机构类型
        /// </summary>
        /// <param name="value"></param>
        public void setCORPTYPE(Object value)
        {
            dataRow["CORPTYPE"] = value;
        }
        /// <summary>
        /// 隶属关系
        /// </summary>
        /// <param name="value"></param>
        public void setBELONG(Object value)
        {
            dataRow["BELONG"] = value;
        }
        /// <summary>
        /// 经济类型
        /// </summary>
        /// <param name="value"></param>
        public void setECOTYPE(Object value)
        {
            dataRow["ECOTYPE"] = value;
        }
        /// <summary>
        /// 医疗机构行业属性
        /// </summary>
        /// <param name="value"></param>
        public void setTRADEPROPERTY(Object value)
        {
            dataRow["TRADEPROPERTY"] = value;
        }
        /// <summary>
        /// 医疗机构行业代码
        /// </summary>
        /// <param name="value"></param>
        public void setTRADECODE(Object value)
        {
            dataRow["TRADECODE"] = value;
        }
        /// <summary>
        /// 医疗机构行业名称
        /// </summary>
        /// <param name="value"></param>
        public void setTRADE(Object value)
        {
            dataRow["TRADE"] = value;
        }
        /// <summary>
        /// 上级主管部门编号
        /// </summary>
        /// <param name="value"></param>
        public void setSUPERIOR(Object value)
        {
            dataRow["SUPERIOR"] = value;
        }
        /// <summary>
        /// 工商登记状态
        /// </summary>
        /// <param name="value"></param>
        public void setINCOREGSTATE(Object value)
        {
            dataRow["INCOREGSTATE"] = value;
        }
        /// <summary>
        /// 工商登记地址
        /// </summary>
        /// <param name="value"></param>
        public void setINCOREGADDR(Object value)
        {
            dataRow["INCOREGADDR"] = value;
        }
        /// <summary>
        /// 工商注册号类型
        /// </summary>
        /// <param name="value"></param>
        public void setINCOLICENSETYPE(Object value)
        {
            dataRow["INCOLICENSETYPE"] = value;
        }
        /// <summary>
        /// 工商注册号
        /// </summary>
        /// <param name="value"></param>
        public void setINCOLICENSENO(Object value)
        {
            dataRow["INCOLICENSENO"] = value;
        }
        /// <summary>
        /// 工商发照日期
        /// </summary>
        /// <param name="value"></param>
        public void setINCOLICENSEDATE(Object value)
        {
            dataRow["INCOLICENSEDATE"] = value;
        }
        /// <summary>
        /// 工商营业执照有效期
        /// </summary>
        /// <param name="value"></param>
        public void setINCOLICENSEUSEFULLIFE(Object value)
        {
            dataRow["INCOLICENSEUSEFULLIFE"] = value;
        }
        /// <summary>
        /// 批准机构
        /// </summary>
        /// <param name="value"></param>
        public void setAPPROVECORP(Object value)
        {
            dataRow["APPROVECORP"] = value;
        }
        /// <summary>
        /// 批准日期
        /// </summary>
        /// <param name="value"></param>
        public void setAPPROVEDATE(Object value)
        {
            dataRow["APPROVEDATE"] = value;
        }
        /// <summary>
        /// 批准文号
        /// </summary>
        /// <param name="value"></param>
        public void setAPPROVEFILENO(Object value)
        {
            dataRow["APPROVEFILENO"] = value;
        }
        /// <summary>
        /// 指定代表证件类型
        /// </summary>
        /// <param name="value"></param>
        public void setDELEGATECORPTYPE(Object value)
        {
            dataRow["DELEGATECORPTYPE"] = value;
        }
        /// <summary>
        /// 指定代表姓名
        /// </summary>
        /// <param name="value"></param>
        public void setDELEGATENAME(Object value)
        {
            dataRow["DELEGATENAME"] = value;
        }
        /// <summary>
        /// 指定代表身份证号
        /// </summary>
        /// <param name="value"></param>
        public void setDELEGATEIDNO(Object value)
        {
            dataRow["DELEGATEIDNO"] = value;
        }
        /// <summary>
        /// 指定代表电话
        /// </summary>
        /// <param name="value"></param>
        public void setDELEGATETEL(Object value)
        {
            dataRow["DELEGATETEL"] = value;
        }
        /// <summary>
        /// 经办人名称
        /// </summary>
        /// <param name="value"></param>
        public void setFEEMANAGER(Object value)
        {
            dataRow["FEEMANAGER"] = value;
        }
        /// <summary>
        /// 经办人科室或部门
        /// </summary>
        /// <param name="value"></param>
        public void setFEEMANAGERDEPT(Object value)
        {
            dataRow["FEEMANAGERDEPT"] = value;
        }
        /// <summary>
        /// 经办人电话
        /// </summary>
        /// <param name="value"></param>
        public void setFEEMANAGERTEL(Object value)
        {
            dataRow["FEEMANAGERTEL"] = value;
        }
        /// <summary>
        /// 统筹基金银行名称
        /// </summary>
        /// <param name="value"></param>
        public void setFEEBANK(Object value)
        {
            dataRow["FEEBANK"] = value;
        }
        /// <summary>
        /// 统筹基金银行户名
        /// </summary>
        /// <param name="value"></param>
        public void setFEEBANKACCNAME(Object value)
        {
            dataRow["FEEBANKACCNAME"] = value;
        }
        /// <summary>
        /// 统筹基金账号
        /// </summary>
        /// <param name="value"></param>
        public void setFEEBANKACCOUNT(Object value)
        {
            dataRow["FEEBANKACCOUNT"] = value;
        }
        /// <summary>
        /// 支付基金银行名称
        /// </summary>
        /// <param name="value"></param>
        public void setPAYBANK(Object value)
        {
            dataRow["PAYBANK"] = value;
        }
        /// <summary>
        /// 支付基金银行户名
        /// </summary>
        /// <param name="value"></param>
        public void setPAYBANKACCNAME(Object value)
        {
            dataRow["PAYBANKACCNAME"] = value;
        }
        /// <summary>
        /// 支付基金银行账号
        /// </summary>
        /// <param name="value"></param>
        public void setPAYBANKACCOUNT(Object value)
        {
            dataRow["PAYBANKACCOUNT"] = value;
        }
        /// <summary>
        /// 医疗机构编码
        /// </summary>
        /// <param name="value"></param>
        public void setORGCODE(Object value)
        {
            dataRow["ORGCODE"] = value;
        }
        /// <summary>
        /// 社保认证编号
        /// </summary>
        /// <param name="value"></param>
        public void setSSREGORG(Object value)
        {
            dataRow["SSREGORG"] = value;
        }
        /// <summary>
        /// 成立日期
        /// </summary>
        /// <param name="value"></param>
        public void setLICENSEDDATE(Object value)
        {
            dataRow["LICENSEDDATE"] = value;
        }
        /// <summary>
        /// 主管部门编码
        /// </summary>
        /// <param name="value"></param>
        public void setDIRECTORCODE(Object value)
        {
            dataRow["DIRECTORCODE"] = value;
        }
        /// <summary>
        /// 区划代码
        /// </summary>
        /// <param name="value"></param>
        public void setDISTRICTCODE(Object value)
        {
            dataRow["DISTRICTCODE"] = value;
        }
        /// <summary>
        /// 机构地址
        /// </summary>
        /// <param name="value"></param>
        public void setADDRESS(Object value)
        {
            dataRow["ADDRESS"] = value;
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        /// <param name="value"></param>
        public void setZIP(Object value)
        {
            dataRow["ZIP"] = value;
        }
        /// <summary>
        /// 电话
        /// </summary>
        /// <param name="value"></param>
        public void setTEL(Object value)
        {
            dataRow["TEL"] = value;
        }
        /// <summary>
        /// 传真号
        /// </summary>
        /// <param name="value"></param>
        public void setFAX(Object value)
        {
            dataRow["FAX"] = value;
        }
        /// <summary>
        /// 网址
        /// </summary>
        /// <param name="value"></param>
        public void setURL(Object value)
        {
            dataRow["URL"] = value;
        }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        /// <param name="value"></param>
        public void setEMAIL(Object value)
        {
            dataRow["EMAIL"] = value;
        }
        /// <summary>
        /// 唯一码 
        /// </summary>
        /// <param name="value"></param>
        public void setUNIQUE_NO(Object value)
        {
            dataRow["UNIQUE_NO"] = value;
        }
        /// <summary>
        /// 费用结算方式
        /// </summary>
        /// <param name="value"></param>
        public void setFEEMETHOD(Object value)
        {
            dataRow["FEEMETHOD"] = value;
        }
        /// <summary>
        /// 费用结算周期
        /// </summary>
        /// <param name="value"></param>
        public void setFEEPERIOD(Object value)
        {
            dataRow["FEEPERIOD"] = value;
        }
        /// <summary>
        /// 单据传递方式类型
        /// </summary>
        /// <param name="value"></param>
        public void setDEALDELIVERTYPE(Object value)
        {
            dataRow["DEALDELIVERTYPE"] = value;
        }
        /// <summary>
        /// 单方认定标志
        /// </summary>
        /// <param name="value"></param>
        public void setOFFIFLAG(Object value)
        {
            dataRow["OFFIFLAG"] = value;
        }
        /// <summary>
        /// 单方认定类型
        /// </summary>
        /// <param name="value"></param>
        public void setOFFICORPTYPE(Object value)
        {
            dataRow["OFFICORPTYPE"] = value;
        }
        /// <summary>
        /// 单方认定费用结算比例类型
        /// </summary>
        /// <param name="value"></param>
        public void setCORPOFFIFEETYPE(Object value)
        {
            dataRow["CORPOFFIFEETYPE"] = value;
        }
        /// <summary>
        /// 单方认定批准文号
        /// </summary>
        /// <param name="value"></param>
        public void setOFFIAPPROVEFLAG(Object value)
        {
            dataRow["OFFIAPPROVEFLAG"] = value;
        }
        /// <summary>
        /// 单方认定起始标志
        /// </summary>
        /// <param name="value"></param>
        public void setOFFIONEOFFFLAG(Object value)
        {
            dataRow["OFFIONEOFFFLAG"] = value;
        }
        /// <summary>
        /// 批准单方认定起始线
        /// </summary>
        /// <param name="value"></param>
        public void setOFFIONEOFFSTD(Object value)
        {
            dataRow["OFFIONEOFFSTD"] = value;
        }
        /// <summary>
        /// 单方认定截至日期
        /// </summary>
        /// <param name="value"></param>
        public void setOFFIONEOFFENDDATE(Object value)
        {
            dataRow["OFFIONEOFFENDDATE"] = value;
        }
        /// <summary>
        /// 减收标志
        /// </summary>
        /// <param name="value"></param>
        public void setSRETFLAG(Object value)
        {
            dataRow["SRETFLAG"] = value;
        }
        /// <summary>
        /// 批准费用减收比例类型
        /// </summary>
        /// <param name="value"></param>
        public void setCORPSRETFEETYPE(Object value)
        {
            dataRow["CORPSRETFEETYPE"] = value;
        }
        /// <summary>
        /// 直接结算模式类型
        /// </summary>
        /// <param name="value"></param>
        public void setAGENTTYPE(Object value)
        {
            dataRow["AGENTTYPE"] = value;
        }
        /// <summary>
        /// 代理银行
        /// </summary>
        /// <param name="value"></param>
        public void setDEPUTYBANK(Object value)
        {
            dataRow["DEPUTYBANK"] = value;
        }
        /// <summary>
        /// 定点机构职工个人账户管理状态
        /// </summary>
        /// <param name="value"></param>
        public void setPSNACCTMANAGESTATEOFCORP(Object value)
        {
            dataRow["PSNACCTMANAGESTATEOFCORP"] = value;
        }
        /// <summary>
        /// 职工门急诊统筹医疗机构
        /// </summary>
        /// <param name="value"></param>
        public void setZGCCORP(Object value)
        {
            dataRow["ZGCCORP"] = value;
        }
        /// <summary>
        /// 年度统扣起始月份
        /// </summary>
        /// <param name="value"></param>
        public void setJOINDISEASEMONTH(Object value)
        {
            dataRow["JOINDISEASEMONTH"] = value;
        }
        /// <summary>
        /// 异动类型
        /// </summary>
        /// <param name="value"></param>
        public void setTRANSTYPE(Object value)
        {
            dataRow["TRANSTYPE"] = value;
        }
        /// <summary>
        /// 批准日期
        /// </summary>
        /// <param name="value"></param>
        public void setCONFDATE(Object value)
        {
            // Both APPROVEDATE and CONFDATE carry the same description, but they are separate
            // columns and each needs its own setter call.
            dataRow["CONFDATE"] = value;
        }
        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="value"></param>
        public void setSTATUS(Object value)
        {
            dataRow["STATUS"] = value;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        /// <param name="value"></param>
        public void setOPERATOR(Object value)
        {
            dataRow["OPERATOR"] = value;
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        /// <param name="value"></param>
        public void setOPDATE(Object value)
        {
            dataRow["OPDATE"] = value;
        }
        /// <summary>
        /// 导出状态
        /// </summary>
        /// <param name="value"></param>
        public void setEXP_STATUS(Object value)
        {
            dataRow["EXP_STATUS"] = value;
        }
        /// <summary>
        /// 导出批次号
        /// </summary>
        /// <param name="value"></param>
        public void setEXP_BATCH_NO(Object value)
        {
            dataRow["EXP_BATCH_NO"] = value;
        }
        /// <summary>
        /// 导出日期
        /// </summary>
        /// <param name="value"></param>
        public void setEXP_DATE(Object value)
        {
            dataRow["EXP_DATE"] = value;
        }

        /// <summary>
        /// Appends the current row to the table. This is valid only after setNewRow, and only once
        /// per row, because adding the same row a second time throws.
        /// </summary>
        public void addNewRow()
        {
            m_corporationDataTable.Rows.Add(dataRow);
        }
        /// <summary>
        /// Replaces the target table without resetting the current row, so a row taken from the
        /// previous table can still be written to or added afterwards. Call setNewRow or getRow
        /// again after switching tables.
        /// </summary>
        public void setDataTable(DataTable dt)
        {
            m_corporationDataTable = dt;
        }

        /// <summary>
        /// Returns the same instance that was passed in, not a copy, so changes made through this
        /// class appear in the caller's table.
        /// </summary>
        public DataTable getDataTable()
        {
            return m_corporationDataTable;
        }

    }
}
