/*
 * Wraps a caller-supplied DataTable and edits it one row at a time through a single cursor row.
 * setDataTable must be called first, since the constructor creates no table. After that, either
 * setNewRow starts a detached row that addNewRow later appends, or getRow(i) points the cursor at
 * an existing row so the setters change it in place. Each setter writes one named column, so the
 * table must already contain that column; getDataTable returns the same table object that was
 * passed in, including every change made through this class.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// 单位数据表结构类
    /// </summary>
    public class CorporationInfo
    {
        #region "属性定义"

        /// <summary>
        /// Null until setDataTable runs. setNewRow, getRow and addNewRow dereference it and throw
        /// NullReferenceException while it is null, and getDataTable returns null.
        /// </summary>
        private DataTable m_corporationDataTable;
        /// <summary>
        /// The cursor shared by every setter: either a detached row from setNewRow or a row already
        /// in the table from getRow. Setters called before either method find it null and throw.
        /// </summary>
        private DataRow dataRow;

        #endregion "属性定义"

        #region "方法定义及实现"

        /// <summary>
        /// 默认构造函数
        /// </summary>
		public CorporationInfo()
        {
        }

        /// <summary>
        /// 设置新行
        /// </summary>
        public void setNewRow()
        {
            // NewRow gives the row the table's columns and their default values but does not add
            // it. The row stays detached, and it is dropped if setNewRow or getRow runs again
            // before addNewRow.
            dataRow = m_corporationDataTable.NewRow();
        }

        /// <summary>
        /// 取某行
        /// </summary>
        /// <param name="i">行标</param>
        public void getRow(int i)
        {
            // Rows are indexed from 0: with three rows, getRow(2) selects the last one and
            // getRow(3) throws IndexOutOfRangeException. The setters then change that row
            // directly, so no addNewRow is needed, and calling addNewRow would throw because the
            // row already belongs to the table.
            dataRow = m_corporationDataTable.Rows[i];
        }

        /// <summary>
        /// 设置CORPSN
        /// </summary>
        public void setCORPSN(object value)
        {
            // Like every setter below, this looks up the column by name. If the table has no
            // CORPSN column, or if the value cannot be converted to the column's DataType, the
            // DataRow throws ArgumentException.
            dataRow["CORPSN"] = value;
        }

        /// <summary>
        /// 设置SSN
        /// </summary>
        public void setSSN(object value)
        {
            // Passing DBNull.Value stores a database null, which is how a value is cleared,
            // subject to the column's AllowDBNull setting.
            dataRow["SSN"] = value;
        }

        /// <summary>
        /// 设置FEEAREACODE
        /// </summary>
        public void setFEEAREACODE(object value)
        {
            dataRow["FEEAREACODE"] = value;
        }

        /// <summary>
        /// 设置SUPERIORCORP
        /// </summary>
        public void setSUPERIORCORP(object value)
        {
            dataRow["SUPERIORCORP"] = value;
        }

        /// <summary>
        /// 设置NAME
        /// </summary>
        public void setNAME(object value)
        {
            dataRow["NAME"] = value;
        }

        /// <summary>
        /// 设置SHORTNAME
        /// </summary>
        public void setSHORTNAME(object value)
        {
            dataRow["SHORTNAME"] = value;
        }

        /// <summary>
        /// 设置CORPTYPE
        /// </summary>
        public void setCORPTYPE(object value)
        {
            dataRow["CORPTYPE"] = value;
        }

        /// <summary>
        /// 设置BELONG
        /// </summary>
        public void setBELONG(object value)
        {
            dataRow["BELONG"] = value;
        }

        /// <summary>
        /// 设置ECOTYPE
        /// </summary>
        public void setECOTYPE(object value)
        {
            dataRow["ECOTYPE"] = value;
        }

        /// <summary>
        /// 设置TRADEPROPERTY
        /// </summary>
        public void setTRADEPROPERTY(object value)
        {
            dataRow["TRADEPROPERTY"] = value;
        }

        /// <summary>
        /// 设置TRADECODE
        /// </summary>
        public void setTRADECODE(object value)
        {
            dataRow["TRADECODE"] = value;
        }

        /// <summary>
        /// 设置TRADE
        /// </summary>
        public void setTRADE(object value)
        {
            dataRow["TRADE"] = value;
        }

        /// <summary>
        /// 设置SUPERIOR
        /// </summary>
        public void setSUPERIOR(object value)
        {
            dataRow["SUPERIOR"] = value;
        }

        /// <summary>
        /// 设置INCOREGSTATE
        /// </summary>
        public void setINCOREGSTATE(object value)
        {
            dataRow["INCOREGSTATE"] = value;
        }

        /// <summary>
        /// 设置INCOREGADDR
        /// </summary>
        public void setINCOREGADDR(object value)
        {
            dataRow["INCOREGADDR"] = value;
        }

        /// <summary>
        /// 设置INCOLICENSETYPE
        /// </summary>
        public void setINCOLICENSETYPE(object value)
        {
            dataRow["INCOLICENSETYPE"] = value;
        }

        /// <summary>
        /// 设置INCOLICENSENO
        /// </summary>
        public void setINCOLICENSENO(object value)
        {
            dataRow["INCOLICENSENO"] = value;
        }

        /// <summary>
        /// 设置INCOLICENSEDATE
        /// </summary>
        public void setINCOLICENSEDATE(object value)
        {
            dataRow["INCOLICENSEDATE"] = value;
        }

        /// <summary>
        /// 设置INCOLICENSEUSEFULLIFE
        /// </summary>
        public void setINCOLICENSEUSEFULLIFE(object value)
        {
            dataRow["INCOLICENSEUSEFULLIFE"] = value;
        }

        /// <summary>
        /// 设置APPROVECORP
        /// </summary>
        public void setAPPROVECORP(object value)
        {
            dataRow["APPROVECORP"] = value;
        }

        /// <summary>
        /// 设置APPROVEDATE
        /// </summary>
        public void setAPPROVEDATE(object value)
        {
            // This class defines no schema, so whether a string or a DateTime is accepted depends
            // on the DataType of APPROVEDATE in the caller's table.
            dataRow["APPROVEDATE"] = value;
        }

        /// <summary>
        /// 设置APPROVEFILENO
        /// </summary>
        public void setAPPROVEFILENO(object value)
        {
            dataRow["APPROVEFILENO"] = value;
        }

        /// <summary>
        /// 设置DELEGATECORPTYPE
        /// </summary>
        public void setDELEGATECORPTYPE(object value)
        {
            dataRow["DELEGATECORPTYPE"] = value;
        }

        /// <summary>
        /// 设置DELEGATENAME
        /// </summary>
        public void setDELEGATENAME(object value)
        {
            dataRow["DELEGATENAME"] = value;
        }

        /// <summary>
        /// 设置DELEGATEIDNO
        /// </summary>
        public void setDELEGATEIDNO(object value)
        {
            dataRow["DELEGATEIDNO"] = value;
        }

        /// <summary>
        /// 设置DELEGATETEL
        /// </summary>
        public void setDELEGATETEL(object value)
        {
            dataRow["DELEGATETEL"] = value;
        }

        /// <summary>
        /// 设置FEEMANAGER
        /// </summary>
        public void setFEEMANAGER(object value)
        {
            dataRow["FEEMANAGER"] = value;
        }

        /// <summary>
        /// 设置FEEMANAGERDEPT
        /// </summary>
        public void setFEEMANAGERDEPT(object value)
        {
            dataRow["FEEMANAGERDEPT"] = value;
        }

        /// <summary>
        /// 设置FEEMANAGERTEL
        /// </summary>
        public void setFEEMANAGERTEL(object value)
        {
            dataRow["FEEMANAGERTEL"] = value;
        }

        /// <summary>
        /// 设置FEEBANK
        /// </summary>
        public void setFEEBANK(object value)
        {
            dataRow["FEEBANK"] = value;
        }

        /// <summary>
        /// 设置FEEBANKACCNAME
        /// </summary>
        public void setFEEBANKACCNAME(object value)
        {
            dataRow["FEEBANKACCNAME"] = value;
        }

        /// <summary>
        /// 设置FEEBANKACCOUNT
        /// </summary>
        public void setFEEBANKACCOUNT(object value)
        {
            dataRow["FEEBANKACCOUNT"] = value;
        }

        /// <summary>
        /// 设置ORGCODE
        /// </summary>
        public void setORGCODE(object value)
        {
            dataRow["ORGCODE"] = value;
        }

        /// <summary>
        /// 设置SSREGORG
        /// </summary>
        public void setSSREGORG(object value)
        {
            dataRow["SSREGORG"] = value;
        }

        /// <summary>
        /// 设置LICENSEDDATE
        /// </summary>
        public void setLICENSEDDATE(object value)
        {
            dataRow["LICENSEDDATE"] = value;
        }

        /// <summary>
        /// 设置DIRECTORCODE
        /// </summary>
        public void setDIRECTORCODE(object value)
        {
            dataRow["DIRECTORCODE"] = value;
        }

        /// <summary>
        /// 设置DISTRICTCODE
        /// </summary>
        public void setDISTRICTCODE(object value)
        {
            dataRow["DISTRICTCODE"] = value;
        }

        /// <summary>
        /// 设置ADDRESS
        /// </summary>
        public void setADDRESS(object value)
        {
            dataRow["ADDRESS"] = value;
        }

        /// <summary>
        /// 设置ZIP
        /// </summary>
        public void setZIP(object value)
        {
            dataRow["ZIP"] = value;
        }

        /// <summary>
        /// 设置TEL
        /// </summary>
        public void setTEL(object value)
        {
            dataRow["TEL"] = value;
        }

        /// <summary>
        /// 设置FAX
        /// </summary>
        public void setFAX(object value)
        {
            dataRow["FAX"] = value;
        }

        /// <summary>
        /// 设置URL
        /// </summary>
        public void setURL(object value)
        {
            dataRow["URL"] = value;
        }

        /// <summary>
        /// 设置EMAIL
        /// </summary>
        public void setEMAIL(object value)
        {
            dataRow["EMAIL"] = value;
        }

        /// <summary>
        /// 设置UNIQUE_NO
        /// </summary>
        public void setUNIQUE_NO(object value)
        {
            // UNIQUE_NO has no matching field in CorpInfo, so a CorpInfo holds nothing to fill it
            // with.
            dataRow["UNIQUE_NO"] = value;
        }

        /// <summary>
        /// 设置FEEMETHOD
        /// </summary>
        public void setFEEMETHOD(object value)
        {
            dataRow["FEEMETHOD"] = value;
        }

        /// <summary>
        /// 设置FEEPERIOD
        /// </summary>
        public void setFEEPERIOD(object value)
        {
            dataRow["FEEPERIOD"] = value;
        }

        /// <summary>
        /// 设置DEALDELIVERTYPE
        /// </summary>
        public void setDEALDELIVERTYPE(object value)
        {
            dataRow["DEALDELIVERTYPE"] = value;
        }

        /// <summary>
        /// 设置OFFIONEOFFSTD
        /// </summary>
        public void setOFFIONEOFFSTD(object value)
        {
            // OFFIONEOFFSTD and OFFIONEOFFENDDATE are the only OFFI values with setters here; the
            // other OFFI flags kept by CorpInfo have none.
            dataRow["OFFIONEOFFSTD"] = value;
        }

        /// <summary>
        /// 设置OFFIONEOFFENDDATE
        /// </summary>
        public void setOFFIONEOFFENDDATE(object value)
        {
            dataRow["OFFIONEOFFENDDATE"] = value;
        }

        /// <summary>
        /// 设置CORPSRETFEETYPE
        /// </summary>
        public void setCORPSRETFEETYPE(object value)
        {
            dataRow["CORPSRETFEETYPE"] = value;
        }

        /// <summary>
        /// 设置DEPUTYBANK
        /// </summary>
        public void setDEPUTYBANK(object value)
        {
            dataRow["DEPUTYBANK"] = value;
        }

        /// <summary>
        /// 设置PSNACCTMANAGESTATEOFCORP
        /// </summary>
        public void setPSNACCTMANAGESTATEOFCORP(object value)
        {
            dataRow["PSNACCTMANAGESTATEOFCORP"] = value;
        }

        /// <summary>
        /// 设置JOINDISEASEMONTH
        /// </summary>
        public void setJOINDISEASEMONTH(object value)
        {
            dataRow["JOINDISEASEMONTH"] = value;
        }

        /// <summary>
        /// 设置TRANSTYPE
        /// </summary>
        public void setTRANSTYPE(object value)
        {
            dataRow["TRANSTYPE"] = value;
        }

        /// <summary>
        /// 设置CONFDATE
        /// </summary>
        public void setCONFDATE(object value)
        {
            dataRow["CONFDATE"] = value;
        }
        /// <summary>
        /// 设置STATUS
        /// </summary>
        public void setSTATUS(object value)
        {
            dataRow["STATUS"] = value;
        }

        /// <summary>
        /// 设置OPERATOR
        /// </summary>
        public void setOPERATOR(object value)
        {
            // The column uses the plain name OPERATOR, while CorpInfo keeps the same value in a
            // field named operatorId.
            dataRow["OPERATOR"] = value;
        }

        /// <summary>
        /// 设置OPDATE
        /// </summary>
        public void setOPDATE(object value)
        {
            dataRow["OPDATE"] = value;
        }

        /// <summary>
        /// 设置EXP_STATUS
        /// </summary>
        public void setEXP_STATUS(object value)
        {
            dataRow["EXP_STATUS"] = value;
        }

        /// <summary>
        /// 设置EXP_BATCH_NO
        /// </summary>
        public void setEXP_BATCH_NO(object value)
        {
            dataRow["EXP_BATCH_NO"] = value;
        }

        /// <summary>
        /// 设置EXP_DATE
        /// </summary>
        public void setEXP_DATE(object value)
        {
            dataRow["EXP_DATE"] = value;
        }
        /// <summary>
        /// 设置学校类型；
        /// </summary>
        /// <param name="Value"></param>
        public void setSCHOOLTYPE(object Value)
        {
            // The column name must exist in the caller's table exactly as SCHOOLTYPE, or the write
            // throws ArgumentException; CorpInfo holds a value of the same name in its SchoolType
            // property.
            dataRow["SCHOOLTYPE"] = Value;
        }
        /// <summary>
        /// 设置学校综合类别；
        /// </summary>
        /// <param name="Value"></param>
        public void setSCHOOLCREATOR(object Value)
        {
            // Same rule for SCHOOLCREATOR, which shares its name with CorpInfo's SchoolCreator
            // property.
            dataRow["SCHOOLCREATOR"] = Value;
        }
        /// <summary>
        /// 新增行
        /// </summary>
        public void addNewRow()
        {
            // Rows.Add attaches the cursor row and applies the table's constraints, so a violation
            // such as a duplicate unique key surfaces here as an exception. Calling this twice for
            // the same row, or after getRow, throws ArgumentException because the row already
            // belongs to the table.
            m_corporationDataTable.Rows.Add(dataRow);
        }

        /// <summary>
        /// 设置DataTable
        /// </summary>
        /// <param name="dt">DataTable表</param>
        public void setDataTable(DataTable dt)
        {
            // Stores the reference, not a copy, so later changes made through this class show up
            // in the caller's table. Switching to a new table does not reset the cursor row, which
            // may still point into the previous table until setNewRow or getRow runs.
            m_corporationDataTable = dt;
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable getDataTable()
        {
            // Returns the same reference that was given to setDataTable, or null if none was
            // given.
            return m_corporationDataTable;
        }

        #endregion "方法定义及实现"
    }
}
