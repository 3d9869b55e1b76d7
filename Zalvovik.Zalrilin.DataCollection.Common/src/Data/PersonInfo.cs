/*
 * Builds an in-memory person table one row at a time, with every field held as text except a
 * binary photo. The constructor creates the table through makeDataTable and also a first detached
 * row. The set methods write into that pending row by column name, addNewRow attaches it to the
 * table, and setNewRow starts the next one. Callers repeat fill, addNewRow and setNewRow for each
 * record, then read the whole table through getDataTable. The table and the pending row are the
 * only state, and every method works on one or both of them.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class PersonInfo
    {
        #region 私有变量
        /// <summary>
        /// Holds every row added so far; its columns are fixed once by makeDataTable and no method
        /// in this class changes them afterwards.
        /// </summary>
        private DataTable m_personDataTable;
        /// <summary>
        /// The row being filled. It is created from m_personDataTable, so it carries that table's
        /// columns, but it stays detached and is not counted in the table's rows until addNewRow
        /// adds it.
        /// </summary>
        private DataRow m_dataRow;
        #endregion 

        public PersonInfo()
        {
            // makeDataTable has to run before NewRow, because the new row takes its columns from
            // the table at the moment it is created.
            m_personDataTable = makeDataTable();
            // Because a pending row already exists after construction, the first record can be
            // filled without calling setNewRow.
            m_dataRow = m_personDataTable.NewRow();
        }

        #region 定义SET方法，对应每个字段

        /// <summary>
        /// Like every set method below, this looks up the column by name in the pending row and
        /// replaces any earlier value there; a name missing from the table makes the DataRow
        /// indexer throw ArgumentException. Setter order need not follow column order, since ZJLX
        /// is among the last columns built yet is set first here.
        /// </summary>
        public void setZJLX(string value)
        {
            this.m_dataRow["ZJLX"] = value;
        }

        public void setZJHM(string value)
        {
            this.m_dataRow["ZJHM"] = value;
        }

        public void setCOUNTRY(string value)
        {
            this.m_dataRow["COUNTRY"] = value;
        }

        /// <summary>
        /// PSNSN is an ordinary string column with no key or unique constraint, so nothing here
        /// stops two added rows from sharing a value.
        /// </summary>
        public void setPSNSN(string value)
        {
            this.m_dataRow["PSNSN"] = value;
        }

        public void setDEPT_ID(string value)
        {
            this.m_dataRow["DEPT_ID"] = value;
        }

        public void setIDCARD(string value)
        {
            this.m_dataRow["IDCARD"] = value;
        }

        public void setNAME(string value)
        {
            this.m_dataRow["NAME"] = value;
        }

        public void setSEX(string value)
        {
            this.m_dataRow["SEX"] = value;
        }

        /// <summary>
        /// BIRTH is a string column, so the text is stored exactly as given, with no date parsing
        /// or format check; the same holds for OPDATE and EXP_DATE below.
        /// </summary>
        public void setBIRTH(string value)
        {
            this.m_dataRow["BIRTH"] = value;
        }

        public void setNATION(string value)
        {
            this.m_dataRow["NATION"] = value;
        }

        public void setHOMEPLACE(string value)
        {
            this.m_dataRow["HOMEPLACE"] = value;
        }

        public void setRESIDENTTYPE(string value)
        {
            this.m_dataRow["RESIDENTTYPE"] = value;
        }

        public void setResidentDistrict(string value)
        {
            this.m_dataRow["ResidentDistrict"] = value;
        }

        public void setResident(string value)
        {
            this.m_dataRow["Resident"] = value;
        }

        public void setRESIDENTADDR(string value)
        {
            this.m_dataRow["RESIDENTADDR"] = value;
        }

        public void setADDRESS(string value)
        {
            this.m_dataRow["ADDRESS"] = value;
        }

        public void setZIP(string value)
        {
            this.m_dataRow["ZIP"] = value;
        }

        public void setTEL(string value)
        {
            this.m_dataRow["TEL"] = value;
        }

        public void setFEEPSNTYPE(string value)
        {
            this.m_dataRow["FEEPSNTYPE"] = value;
        }

        public void setMEDPSNTYPE(string value)
        {
            this.m_dataRow["MEDPSNTYPE"] = value;
        }

        public void setICCARD(string value)
        {
            this.m_dataRow["ICCARD"] = value;
        }

        public void setSTATUS(string value)
        {
            this.m_dataRow["STATUS"] = value;
        }

        public void setOPERATOR(string value)
        {
            this.m_dataRow["OPERATOR"] = value;
        }

        public void setOPDATE(string value)
        {
            this.m_dataRow["OPDATE"] = value;
        }

        public void setEXP_STATUS(string value)
        {
            this.m_dataRow["EXP_STATUS"] = value;
        }

        public void setEXP_BATCH_NO(string value)
        {
            this.m_dataRow["EXP_BATCH_NO"] = value;
        }

        public void setEXP_DATE(string value)
        {
            this.m_dataRow["EXP_DATE"] = value;
        }

        public void setCORPSN(string value)
        {
            this.m_dataRow["CORPSN"] = value;
        }

        /// <summary>
        /// Any column whose setter is never called for a record, such as these Kinfolks columns,
        /// holds DBNull.Value in the added row, since makeDataTable gives no column a default
        /// value.
        /// </summary>
        public void setKinfolksName(string value)
        {
            this.m_dataRow["KinfolksName"] = value;
        }

        public void setKinfolksIDCard(string value)
        {
            this.m_dataRow["KinfolksIDCard"] = value;
        }

        public void setKinfolksSex(string value)
        {
            this.m_dataRow["KinfolksSex"] = value;
        }

        public void setKinfolksRelation(string value)
        {
            this.m_dataRow["KinfolksRelation"] = value;
        }

        public void setKinfolksTel(string value)
        {
            this.m_dataRow["KinfolksTel"] = value;
        }

        public void setKinfolksAddr(string value)
        {
            this.m_dataRow["KinfolksAddr"] = value;
        }

        public void setKinfolksZipCode(string value)
        {
            this.m_dataRow["KinfolksZipCode"] = value;
        }

        public void setFeeMan(string value)
        {
            this.m_dataRow["FeeMan"] = value;
        }

        public void setFeeMethod(string value)
        {
            this.m_dataRow["FeeMethod"] = value;
        }

        public void setDeductMode(string value)
        {
            this.m_dataRow["DeductMode"] = value;
        }

        public void setDeductCreditCardNo(string value)
        {
            this.m_dataRow["DeductCreditCardNo"] = value;
        }

        public void setResidentProvince(string value)
        {
            this.m_dataRow["ResidentProvince"] = value;
        }

        public void setMedicalSubsidy(string value)
        {
            this.m_dataRow["MedicalSubsidy"] = value;
        }

        /// <summary>
        /// LocalHosp1 to LocalHosp4 are four independent columns; nothing here checks for
        /// duplicates or order among their values.
        /// </summary>
        public void setLocalHosp1(string value)
        {
            this.m_dataRow["LocalHosp1"] = value;
        }

        public void setLocalHosp2(string value)
        {
            this.m_dataRow["LocalHosp2"] = value;
        }

        public void setLocalHosp3(string value)
        {
            this.m_dataRow["LocalHosp3"] = value;
        }

        public void setLocalHosp4(string value)
        {
            this.m_dataRow["LocalHosp4"] = value;
        }

        public void setLSCBRYBS(string value)
        {
            this.m_dataRow["LSCBRYBS"] = value;
        }

        public void setDNCBBS(string value)
        {
            this.m_dataRow["DNCBBS"] = value;
        }

        public void setOutsideStudentSign(string value)
        {
            this.m_dataRow["OutsideStudentSign"] = value;
        }

        public void setSpecialMedPsnSign(string value)
        {
            this.m_dataRow["SpecialMedPsnSign"] = value;
        }

        public void setFLAG90DAY(string value)
        {
            this.m_dataRow["FLAG90DAY"] = value;
        }

        public void setKINFOLKSMOBILE(string value)
        {
            this.m_dataRow["KINFOLKSMOBILE"] = value;
        }

        public void setKINFOLKSCARDTYPE(string value)
        {
            this.m_dataRow["KINFOLKSCARDTYPE"] = value;
        }

        public void setDEPUTYBANK(string value)
        {
            this.m_dataRow["DEPUTYBANK"] = value;
        }

        public void setDEPUTYBANKACCOUNT(string value)
        {
            this.m_dataRow["DEPUTYBANKACCOUNT"] = value;
        }

        public void setPAYMAN(string value)
        {
            this.m_dataRow["PAYMAN"] = value;
        }

        /// <summary>
        /// PHOTO is the only column typed byte[], so this is the only setter that takes bytes
        /// instead of text.
        /// </summary>
        public void setPHOTO(Byte[] value)
        {
            this.m_dataRow["PHOTO"] = value;
        }

        /// <summary>
        /// Replaces the pending row with a fresh detached one. Call it after addNewRow: otherwise
        /// the next set calls write into the row object already in the table and overwrite that
        /// record. Calling it before addNewRow discards the unsaved row.
        /// </summary>
        public void setNewRow()
        {
            m_dataRow = m_personDataTable.NewRow();
        }

        /// <summary>
        /// Attaches the pending row to the table. Adding the same row again without setNewRow in
        /// between makes Rows.Add throw, because the row already belongs to this table.
        /// </summary>
        public void addNewRow()
        {
            m_personDataTable.Rows.Add(m_dataRow);
        }
        #endregion

        #region 定义GET方法，对应每个字段
        /// <summary>
        /// Returns the live table held in the field, not a copy, so rows added later also appear in
        /// a table obtained earlier, and changes made by the caller affect this instance.
        /// </summary>
        public DataTable getDataTable()
        {
            return m_personDataTable;
        }
        #endregion

        #region 构造DataTable

        /// <summary>
        /// Defines the column set once per instance: a table named Person whose columns the set
        /// methods address by name. Each block creates a column, sets its type and name, and adds
        /// it. The three styles used below, Type.GetType with a type name, typeof, and
        /// Columns.Add(name, type), all produce the same string-typed column.
        /// </summary>
        private DataTable makeDataTable()
        {
            DataTable dt = new DataTable("Person");
            // One variable is reused for every column, but each block must assign a new
            // DataColumn, because adding a column object that already belongs to the table throws.
            DataColumn aColumn = null;
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "PSNSN";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "DEPT_ID";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "IDCARD";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "NAME";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "SEX";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "BIRTH";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "NATION";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "HOMEPLACE";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "RESIDENTTYPE";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "ResidentDistrict";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "Resident";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "RESIDENTADDR";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "ADDRESS";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "ZIP";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "TEL";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "FEEPSNTYPE";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "MEDPSNTYPE";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "ICCARD";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "STATUS";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "OPERATOR";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "OPDATE";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "EXP_STATUS";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "EXP_BATCH_NO";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "EXP_DATE";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "CORPSN";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            // typeof(string) names the same type that Type.GetType("System.String") resolved to
            // above, so the columns from here on do not differ in type from the earlier ones.
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksName";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksIDCard";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksSex";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksRelation";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksTel";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksAddr";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "KinfolksZipCode";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "FeeMan";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "FeeMethod";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "DeductMode";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "DeductCreditCardNo";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "ResidentProvince";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "MedicalSubsidy";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "LocalHosp1";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "LocalHosp2";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "LocalHosp3";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "LocalHosp4";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "LSCBRYBS";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = typeof(string);
            aColumn.ColumnName = "DNCBBS";
            dt.Columns.Add(aColumn);

            // This Columns.Add(name, type) overload creates and adds the column in one call; the
            // result matches the longer blocks above.
            dt.Columns.Add("OutsideStudentSign", typeof(string));
            dt.Columns.Add("SpecialMedPsnSign", typeof(string));
            dt.Columns.Add("FLAG90DAY", typeof(string));
            dt.Columns.Add("KINFOLKSMOBILE", typeof(string));
            dt.Columns.Add("KINFOLKSCARDTYPE", typeof(string));
            dt.Columns.Add("DEPUTYBANK", typeof(string));
            dt.Columns.Add("DEPUTYBANKACCOUNT", typeof(string));
            dt.Columns.Add("PAYMAN", typeof(string));

            // PHOTO is built separately because it is the single column typed byte[] rather than
            // string; setPHOTO is its only writer in this class.
            aColumn = new DataColumn();
            aColumn.DataType = typeof(Byte[]);
            aColumn.ColumnName = "PHOTO";
            dt.Columns.Add(aColumn);

            // These three columns come last although their setters come first in the class. Since
            // every access here is by name, only code that reads columns by position depends on
            // this order, and new columns appended here do not shift the positions of existing
            // ones.
            dt.Columns.Add("ZJLX", typeof(string));
            dt.Columns.Add("COUNTRY", typeof(string));
            dt.Columns.Add("ZJHM", typeof(string));

            // The table is returned with no rows, no primary key and no constraints, so addNewRow
            // accepts duplicate rows, including rows with identical PSNSN values.
            return dt;

        }
        #endregion

    }
}
