/*
 * Builds a table named Person and fills it one row at a time. Unlike the other row builders, the
 * constructor already creates a first pending row. Each set method writes one column of the
 * pending row, and addNewRow attaches it. setNewRow starts the next row, and getDataTable returns
 * the accumulated table. Every column except PSNSN has a setter, and PHOTOS is the only column
 * that is not a string.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// 与面积财保通讯使用的结构体(基本信息)
    /// </summary>
    public class MJPersonInfo
    {
        /// <summary>
        /// The table is built once per instance. All added rows accumulate here, and getDataTable
        /// returns this same object.
        /// </summary>
        private DataTable m_personDataTable;    
        /// <summary>
        /// The row being filled. It is detached until addNewRow, and the setters write into it by
        /// column name.
        /// </summary>
        private DataRow m_dataRow;             

        public MJPersonInfo()
        {
            m_personDataTable = this.makeDataTable();
            // Creating the first row here lets a caller use the setters and addNewRow straight
            // away without calling setNewRow. Each later row still needs setNewRow.
            m_dataRow = m_personDataTable.NewRow();
        }

        /// <summary>
        /// Every setter follows this pattern: it assigns into the pending row by column name. A
        /// name not in the schema would throw, and any column left unset stays DBNull.
        /// </summary>
        public void setSTUDENTFLAG(string value)
        {
            this.m_dataRow["STUDENTFLAG"] = value;
        }

        public void setBUREAUS(string value)
        {
            this.m_dataRow["BUREAUS"] = value;
        }
        /// <summary>
        /// The setter order does not follow the column order. TREATMENT_START sits near the end of
        /// the schema, after PHOTOS, so code that reads ItemArray by position must use the schema
        /// order instead.
        /// </summary>
        public void setTREATMENT_START(string value)
        {
            this.m_dataRow["TREATMENT_START"] = value;
        }

        public void setTREATMENT_END(string value)
        {
            this.m_dataRow["TREATMENT_END"] = value;
        }


        public void setBUREAUSSTATE(string value)
        {
            this.m_dataRow["BUREAUSSTATE"] = value;
        }
        public void setCANCELFLAG(string value)
        {
            this.m_dataRow["CANCELFLAG"] = value;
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
        public void setBIRTH(string value) 
        {
            this.m_dataRow["BIRTH"] = value;
        }
        public void setNATION(string value)
        {
            this.m_dataRow["NATION"] = value;
        }
        public void setRESIDENTTYPE(string value)
        {
            this.m_dataRow["RESIDENTTYPE"] = value;
        }

        /// <summary>
        /// The column name is mixed case, but DataRow lookup by name also matches other casings
        /// when no two columns differ only by case.
        /// </summary>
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
        
        /// <summary>
        /// The three EXP_ setters write string columns. Values such as EXP_DATE are stored as plain
        /// text, with no date parsing.
        /// </summary>
        public void setEXP_STATUS(string value)
        {
            this.m_dataRow["EXP_STATUS"] = value;
        }
        public void setEXP_BATCH_NO(string value) 
        {
            this.m_dataRow["EXP_BATCH_NO"] =value;
        }
        public void setEXP_DATE(string value)
        {
            this.m_dataRow["EXP_DATE"] = value;
        }

        public void setKinfolksName(string value)
        {
            this.m_dataRow["KinfolksName"] = value;
        }
        public void setKinfolksIDCard(string value)
        {
            this.m_dataRow["KinfolksIDCard"] = value;
        }
        public void setKinfolksRelation(string value)
        {
            this.m_dataRow["KinfolksRelation"] = value;
        }
        public void setKinfolksTel(string value)
        {
            this.m_dataRow["KinfolksTel"] = value;
        }
        /// <summary>
        /// This writes the same KINFOLKSMOBILE column as setKINFOLKSMOBILE, so whichever of the two
        /// is called last sets the value.
        /// </summary>
        public void setKinfolksMobile(string value)
        {
            this.m_dataRow["KINFOLKSMOBILE"] = value;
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
        /// This is the same target as setKinfolksMobile.
        /// </summary>
        public void setKINFOLKSMOBILE(string value)
        {
            this.m_dataRow["KINFOLKSMOBILE"] = value;
        }

        public void setDEDUCTMODE(string value)
        {
            this.m_dataRow["DEDUCTMODE"] = value;
        }

        public void setDEDUCTCREDITCARDNO(string value)
        {
            this.m_dataRow["DEDUCTCREDITCARDNO"] = value;
        }
        /// <summary>
        /// The column is named PHOTOS and is typed Byte[], so the array is stored as a binary value
        /// rather than as text.
        /// </summary>
        public void setPHOTO(byte[] value)
        {
            this.m_dataRow["PHOTOS"] = value;
        } 

        public void setNewRow()
        {
            // Replaces the pending row with a fresh one. A row already added stays in the table,
            // while a row never added is dropped.
            this.m_dataRow = this.m_personDataTable.NewRow();
        }

        /// <summary>
        /// 加入一行数据
        /// </summary>
        public void addNewRow()
        {
            // Attaches the pending row. A second call without setNewRow in between tries to add a
            // row that already belongs to the table, which throws.
            this.m_personDataTable.Rows.Add(this.m_dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            // Returns the live table, so rows added later also appear to any caller holding this
            // reference.
            return m_personDataTable;
        }

        /// <summary>
        /// 制作表结构
        /// </summary>
        private DataTable makeDataTable()
        {

            // MJQueryInfo uses the same name, Person. Because of that, the two tables cannot both
            // be added to one DataSet unless one is renamed.
            DataTable table = new DataTable("Person");
            System.Data.DataColumn datacolumn = null;

            //创建DataTable的列//
            datacolumn = new System.Data.DataColumn();                    
            datacolumn.DataType = System.Type.GetType("System.String");   
            // PSNSN is ordinal 0, and it is the only column with no setter. It stays DBNull unless
            // the caller sets it through getDataTable.
            datacolumn.ColumnName = "PSNSN";                              
            table.Columns.Add(datacolumn);                                
            
            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "BUREAUS";  
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "STUDENTFLAG";  
            table.Columns.Add(datacolumn);
            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "IDCARD";                             
            table.Columns.Add(datacolumn);                                

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "NAME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "SEX";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "BIRTH";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "NATION";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RESIDENTTYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "ResidentDistrict";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "Resident";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RESIDENTADDR";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "ADDRESS";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "STATUS";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OPERATOR";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OPDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "EXP_STATUS";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "EXP_BATCH_NO";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "EXP_DATE";
            table.Columns.Add(datacolumn);


            datacolumn = new System.Data.DataColumn();
            // typeof(System.String) gives the same type that Type.GetType("System.String")
            // resolves to above. The only difference is that typeof is checked at compile time.
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "KinfolksName";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "KinfolksRelation";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "KinfolksTel";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "KINFOLKSMOBILE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "DEDUCTMODE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "DEDUCTCREDITCARDNO";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "ResidentProvince";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "MedicalSubsidy";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            // This is the only Byte[] column. Together with setPHOTO, it holds binary data inside
            // an otherwise all-string schema.
            datacolumn.DataType = typeof(System.Byte[]);
            datacolumn.ColumnName = "PHOTOS";
            table.Columns.Add(datacolumn);

            //上传面积数据新增字段
            datacolumn = new System.Data.DataColumn();
            // These columns take ordinals 28 to 32, after PHOTOS, so positional readers see them
            // last.
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "TREATMENT_START";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "TREATMENT_END";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "CANCELFLAG";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            datacolumn.ColumnName = "BUREAUSSTATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = typeof(System.String);
            // KinfolksIDCard is the final column, ordinal 32, although its setter sits beside
            // setKinfolksName.
            datacolumn.ColumnName = "KinfolksIDCard";
            table.Columns.Add(datacolumn);

            // No primary key, constraint or default value is set, so duplicate rows are accepted
            // and unset columns hold DBNull.
            return table;
        }

    }
}
