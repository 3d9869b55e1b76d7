/*
 * Defines the schema of a table named PersonForT3 and exposes it through getDataTable. Unlike the
 * other classes in this folder, it keeps no pending row and offers no setters. Callers add rows
 * themselves with the table's own NewRow and Rows.Add, and fill them by column name or by
 * position. Every column is a string except AVGSALARY, which is Decimal.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class PersonForT3Info
    {
        #region 属性
        
        /// <summary>
        /// The table is created once in the constructor, and every call to getDataTable returns
        /// this same instance.
        /// </summary>
        private DataTable dataTable; 

        #endregion

        public PersonForT3Info()
        {
            dataTable = this.makeDataTable();
        }


        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            // Returns the live table. Because this class has no row helpers, all rows are created
            // and added by the caller through this reference.
            return dataTable;
        }

        /// <summary>
        /// 制作表结构
        /// </summary>
        private DataTable makeDataTable()
        {

            // The table name PersonForT3 differs from the Person name used by MJPersonInfo and
            // MJQueryInfo, so this table can share a DataSet with either of them.
            DataTable table = new DataTable("PersonForT3");
            // One variable is reused, but each block assigns a new DataColumn. Adding the same
            // DataColumn instance a second time would throw, because a column can belong to only
            // one collection.
            System.Data.DataColumn datacolumn = null;

            //创建DataTable的列//
            datacolumn = new System.Data.DataColumn();
            // Type.GetType resolves the name at run time to the same type as typeof(string). A
            // misspelled name would not resolve to any type.
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "CORPSN";
            // CORPSN is ordinal 0. The order of the Add calls below fixes each column's position
            // in ItemArray and in positional copies.
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "SSN";  
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "CORP_NAME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // PSNSN is ordinal 3 here but ordinal 0 in MJPersonInfo, so copies between the two
            // tables must go by name, not by position.
            datacolumn.ColumnName = "PSNSN";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "IDCARD";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "UNIQUE_NO";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // This column is PSN_NAME, whereas MJPersonInfo uses NAME, so a copy by name between
            // the two will not carry the name across.
            datacolumn.ColumnName = "PSN_NAME";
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
            // The name is mixed case. Name lookup still finds it when written as RESIDENTPROVINCE,
            // because no other column differs from it only by case.
            datacolumn.ColumnName = "ResidentProvince";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "HOMEPLACE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "MARRIAGE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RESIDENTTYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "EDUCATION";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "PSNSTATUS";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // WORKDATE, like RETIREDATE and the other columns that follow, is typed String. The
            // table stores any text it is given, with no date check.
            datacolumn.ColumnName = "WORKDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "ADMINDUTY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "SPECDUTY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "TECHLEVEL";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RETIREDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RETIRETYPE";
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
            datacolumn.ColumnName = "ZIP";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "TEL";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "LINKMAN";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "LINKMANTEL";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FEEPSNTYPE";
            // FEEPSNTYPE and FEEPSNTYPE_CODE, added further down, are separate columns. Setting
            // one does not fill the other.
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "MEDPSNTYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "PSNACCTMANAGESTATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "CASHMETHOD";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "POSTBANKACCOUNT";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "POSTOFFICENO";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "EQUAL";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "PSNOFFIFLAG";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "PSNOFFIFEETYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "PSNSRETFEETYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "PSNDELEFEETYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RETFEETYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // This column is added in the middle of the schema, so it takes a position among the
            // other string fields. Inserting a new column before it would shift every later
            // ordinal.
            datacolumn.ColumnName = "JINGCARD";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FEEPOSTOFFICE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "ICCARD";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FEEPERIOD";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FEEFIRSTTIME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FEELASTTIME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // The two DECLARE_STREET_ columns are independent strings, and nothing links one value
            // to the other.
            datacolumn.ColumnName = "DECLARE_STREET_SSN";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "DECLARE_STREET_NAME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "SPECDISEASE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "TRANSTYPE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "REALCORPNAME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "CONFDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "AGEDMONTHS";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "SERVIEDDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "RETFROMARMYDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // STATUS also exists in MJPersonInfo and MJQueryInfo. Here it sits after
            // RETFROMARMYDATE rather than near the address fields.
            datacolumn.ColumnName = "STATUS";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // HOSP_1 to HOSP_5 are a fixed set of five columns. A sixth value has no column unless
            // another Add is written.
            datacolumn.ColumnName = "HOSP_1";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "HOSP_2";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "HOSP_3";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "HOSP_4";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "HOSP_5";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "ALLOCDATE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // OTHERHOSPFULLNAME_1 starts a group of four columns with suffix _1, and a matching
            // group with suffix _2 follows. Only these two groups exist.
            datacolumn.ColumnName = "OTHERHOSPFULLNAME_1";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPADDR_1";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPZIP_1";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPTEL_1";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPFULLNAME_2";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPADDR_2";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPZIP_2";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OTHERHOSPTEL_2";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FEEPSNTYPE_CODE";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            // This is the only Decimal column. An assigned string such as "3500.50" is converted
            // and stored as the decimal 3500.50. Text that is not a number throws when assigned
            // instead of being stored.
            datacolumn.DataType = System.Type.GetType("System.Decimal");
            datacolumn.ColumnName = "AVGSALARY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "DEPT_NAME";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // This group adds KinfolksSex, KinfolksAddr and KinfolksZipCode, which MJPersonInfo
            // lacks. MJPersonInfo's KINFOLKSMOBILE has no column here.
            datacolumn.ColumnName = "KinfolksName";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "KinfolksIDCard";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "KinfolksSex";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "KinfolksRelation";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "KinfolksTel";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "KinfolksAddr";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "KinfolksZipCode";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "MedicalSubsidy";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // DeductCreditCardNo and DeductMode differ from MJPersonInfo's names only by case.
            // Because name lookup ignores case, row["DEDUCTMODE"] also finds DeductMode.
            datacolumn.ColumnName = "DeductCreditCardNo";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "DeductMode";
            table.Columns.Add(datacolumn);


            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            // FeeMan and FeeMethod are the last two columns, so they come last in ItemArray.
            datacolumn.ColumnName = "FeeMan";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "FeeMethod";
            table.Columns.Add(datacolumn);

           

            // No primary key, constraint or default value is defined, so duplicate rows are
            // accepted and every column a caller leaves unset holds DBNull.
            return table;
        }

    }
}
