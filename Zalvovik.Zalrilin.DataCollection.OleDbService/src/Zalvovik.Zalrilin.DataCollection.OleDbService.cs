/*
 * Reads hospital, corporation, department, person and dictionary data from an OLE DB database by
 * building SQL text and passing it to OleDbHelper, which returns DataSets, single scalar values or
 * a data reader. The class holds no fields, so each public method stands alone and calls need no
 * particular order. Text values are placed inside quoted literals through EscapeSqlText, and
 * values used as numbers go through SqlNumber, which throws FormatException before any query runs
 * if the value does not parse. GetDisplayValue hands each stored value to getDisplayValue for a
 * dictionary lookup, and GetLowerDepartments calls itself to walk a department tree.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.IService;
using System.Data.OleDb;
using System.Globalization;
using Zalvovik.Zalrilin.DataCollection.Common;
namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// Because it derives from MarshalByRefObject, callers across an application domain or remoting
    /// boundary get a proxy, and the queries run in the domain where the object lives.
    /// </summary>
    public  class CommonService: MarshalByRefObject,ICommonService
    {
        #region ICommonService 成员

        public DataSet GetHospital()
        {
            // The iif calls and the parenthesised joins follow Access (Jet) SQL syntax. The LEFT
            // JOINs keep hospitals that have no matching level or type row, and those rows show
            // null names. The fourth column has no alias, so its column name is chosen by the
            // provider. Only rows with STATUS = 1 are returned.
            string selectString = "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME,  iif(manage_class='1','A类','')  as is_a,iif(HOS_CLASS='1' OR HOS_CLASS='2' ,  ' 社区医院' ,  '' )  ,D_HOS_TYPE.NAME AS HOS_TYPE,D_HOS_LEVEL.NAME AS HOS_LEVEL, " +
                                  "VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_LEVEL as HOSLEVELCODE,VIEW_AREA.SHORT_NAME " +
                                  "FROM ((VIEW_AREA LEFT JOIN D_HOS_LEVEL " +
                                  "ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE) left join D_HOS_TYPE on D_HOS_TYPE.code=VIEW_AREA.HOS_TYPE )WHERE VIEW_AREA.STATUS = 1";
            return OleDbHelper.GetDataSet(selectString);
        }

        public DataSet GetOutAppointedHospitals()
        {
            // This has the same shape as GetHospital but reads d_out_hospital. It has a single
            // LEFT JOIN, so a hospital with no level row still appears, with a null HOS_LEVEL.
            string selectString =
                                @"SELECT d_out_hospital.MI_CODE, d_out_hospital.NAME, d_out_hospital.SHORT_NAME,
                                                D_HOS_LEVEL.NAME AS HOS_LEVEL, d_out_hospital.ADDR, d_out_hospital.INPUT_METHOD  
                                  from d_out_hospital LEFT JOIN D_HOS_LEVEL ON d_out_hospital.HOS_LEVEL = D_HOS_LEVEL.CODE 
                                  WHERE d_out_hospital.STATUS = 1
                                ";
            return OleDbHelper.GetDataSet(selectString);
        }
        /// <summary>
        /// 取得社区基层医院
        /// </summary>
        /// <returns></returns>
        public DataSet GetHospitalForSheQuJiCeng()
        {
            // HOS_LEVEL holds the joined level name and HOSLEVEL holds the raw level code.
            // HOS_CLASS is returned unfiltered, so the caller picks out community hospitals
            // itself.
            string selectString =
                                "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD,VIEW_AREA.HOS_LEVEL AS HOSLEVEL,VIEW_AREA.HOS_CLASS  " +
                "FROM VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE WHERE VIEW_AREA.STATUS = 1";

            return OleDbHelper.GetDataSet(selectString);
        }
        /// <summary>
        /// 取得管理类型
        /// </summary>
        /// <param name="mi_code"></param>
        /// <returns></returns>
        public bool CheckLocalHospitalType(string mi_code)
        {
            string sql = "";
            // This is the same HOS_CLASS '1' or '2' test that GetHospital uses for its label. A
            // null mi_code comes back null from EscapeSqlText, and string concatenation turns it
            // into an empty literal, so the query searches MI_CODE = ''.
            sql = "SELECT COUNT(*) FROM VIEW_AREA WHERE (HOS_CLASS='1' or HOS_CLASS='2') and  MI_CODE = '" + EscapeSqlText(mi_code) + "' ";
            object obj = OleDbHelper.GetOneValue(sql.ToString());
            // COUNT(*) is converted to int. If the helper returns null, Convert.ToInt32 gives 0
            // and the result is false.
            return Convert.ToInt32(obj) > 0;
        }



        public DataSet GetAppointedHospitalForPeasantry()
        {
            // The INNER JOIN keeps only hospitals listed in D_HOSPITAL_PEASANTRY. Both the view
            // row and the list row must have STATUS = 1.
            string selectString =
                                "SELECT VIEW_AREA.MI_CODE, VIEW_AREA.NAME, VIEW_AREA.SHORT_NAME, D_HOS_LEVEL.NAME AS HOS_LEVEL, D_HOS_TYPE.NAME AS HOS_TYPE, VIEW_AREA.ADDR, VIEW_AREA.INPUT_METHOD FROM ((VIEW_AREA LEFT JOIN D_HOS_LEVEL ON VIEW_AREA.HOS_LEVEL = D_HOS_LEVEL.CODE) LEFT JOIN D_HOS_TYPE ON VIEW_AREA.HOS_TYPE = D_HOS_TYPE.CODE) INNER JOIN D_HOSPITAL_PEASANTRY ON VIEW_AREA.MI_CODE = D_HOSPITAL_PEASANTRY.MI_CODE WHERE VIEW_AREA.STATUS = 1 AND D_HOSPITAL_PEASANTRY.STATUS = 1";
            return OleDbHelper.GetDataSet(selectString);
        }

        public DataSet GetCorpInfo(string corpSN)
        {
            // SqlNumber returns the original text unchanged, so " 12 " enters the SQL with its
            // spaces. A non-numeric corpSN throws before any query runs.
            string selectString = "Select * From M_Corporation Where CorpSN =" + SqlNumber(corpSN);
            return OleDbHelper.GetDataSet(selectString);
        }

        public DataSet GetPersonInfo(string psnSN)
        {
            // The value is validated once and reused in both statements.
            string psnNumber = SqlNumber(psnSN);
            string[] sqlCommand = { "Select * From  M_Person Where PsnSN = " + psnNumber,
                                      "Select * From  M_PsnAppointedHospital Where PsnSN = " + psnNumber };
            string[] tableNames = { "M_Person", "M_PsnAppointedHospital" };

            // The statements and table names are passed as parallel arrays in the same order:
            // person first, then appointed hospitals.
            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }
        public DataSet GetPersonDEPUTYBANK(string psnSN)
        {
            // Only the payee and bank columns of the person row are returned.
            string selectString = "Select PayMan,DEPUTYBANK,DEPUTYBANKACCOUNT From  M_Person Where PsnSN = " + SqlNumber(psnSN);

            return OleDbHelper.GetDataSet(selectString);
        }
        
        public DataSet GetPersonInfoByIdCard(string idCard)
        {
            // The comma joins with their conditions in the WHERE clause act as inner joins. A
            // person whose department or owning corporation row is missing is not returned.
            StringBuilder selectStr = new StringBuilder("Select a.PsnSN, c.CorpSN, c.FeeCorp From M_Person a, M_Department b, M_Corporation c ");
            selectStr.Append("Where a.Dept_Id = b.Id ");
            selectStr.Append("And b.Corp_Belong = c.CorpSN ");
            selectStr.Append("And a.IDCard = '").Append(EscapeSqlText(idCard)).Append("'");

            return OleDbHelper.GetDataSet(selectStr.ToString());
        }

        /// <summary>
        /// 取得字段真实含义
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fieldName">字段名</param>
        /// <param name="oldStoredValue">存储值</param>
        /// <param name="oldDisplayValue">显示值</param>
        public void GetDisplayValue(string tableName, string fieldName, string oldStoredValue,
            string newStoredValue, out string oldDisplayValue, out string newDisplayValue)
        {
            // Both outputs start empty, so every early return below leaves them assigned.
            oldDisplayValue = "";
            newDisplayValue = "";

            StringBuilder sqlCommand = new StringBuilder("Select * From M_FieldCanBeChanged ");
            // Names are trimmed before lookup. A null tableName or fieldName throws
            // NullReferenceException on Trim.
            sqlCommand.Append("Where TableName = '").Append(EscapeSqlText(tableName.Trim())).Append("' ")
                .Append("And FieldName = '").Append(EscapeSqlText(fieldName.Trim())).Append("'");
            DataSet FieldSet = OleDbHelper.GetDataSet(sqlCommand.ToString());
            // If no configuration row exists for the field, both outputs stay empty.
            if (FieldSet == null || FieldSet.Tables[0].Rows.Count == 0)
            {
                //没有找到显示的对应值，却出现存储值没有意义
                return;
            }

            // The DataRow indexer gives DBNull rather than null for a database null.
            // DBNull.ToString() is "", so the Equals("") test catches that case, and the stored
            // values are then returned as their own display values.
            if (FieldSet.Tables[0].Rows[0]["DictionaryName"] == null ||
               FieldSet.Tables[0].Rows[0]["DictionaryName"].ToString().Equals(""))
            {
                oldDisplayValue = oldStoredValue;
                newDisplayValue = newStoredValue;
                return;
            }

            // The dictionary table and the field type come from the first configuration row only.
            string sqlDicName = FieldSet.Tables[0].Rows[0]["DictionaryName"].ToString();
            string dicFieldType = FieldSet.Tables[0].Rows[0]["FieldType"].ToString();

            // Each value is looked up separately. For example, oldStoredValue "01" with FieldType
            // CHAR and DictionaryName D_DISTRICT queries Select Name From D_DISTRICT Where Code =
            // '01'.
            oldDisplayValue = getDisplayValue(oldStoredValue, dicFieldType, sqlDicName);
            newDisplayValue = getDisplayValue(newStoredValue, dicFieldType, sqlDicName);

        }

        /// <summary>
        /// Builds one lookup query for a single stored value and returns the matching name, or ""
        /// when nothing matches.
        /// </summary>
        private string getDisplayValue(string storedValue, string type, string dictionaryName)
        {
            string displayvalue;
            StringBuilder sqlCommand;

            // A null or empty stored value maps to "" without querying.
            if ( string.IsNullOrEmpty(storedValue) )
            {
                displayvalue=string.Empty;
                return displayvalue;
            }

            // Dictionaries are read by Code and Name. The view_area case, matched ignoring case,
            // reads Mi_Code and aliases Short_Name as Name, so the read at the end works for both
            // shapes.
            sqlCommand = new StringBuilder("Select Name From " + dictionaryName + " Where Code = ");
            if (dictionaryName.ToLower().Equals("view_area"))
            {
                sqlCommand = new StringBuilder("Select Short_Name As Name From " + dictionaryName + " Where Mi_Code = ");
            }

            // CHAR values are quoted with quotes doubled. NUMBER values are checked by SqlNumber
            // and appended bare.
            if (type.Equals("CHAR"))
            {
                sqlCommand.Append("'").Append(EscapeSqlText(storedValue)).Append("'");
            }
            else if (type.Equals("NUMBER"))
            {
                sqlCommand.Append(SqlNumber(storedValue));
            }

            DataSet result = OleDbHelper.GetDataSet(sqlCommand.ToString());
            // If the lookup finds no row, the display value is "".
            if (result == null || result.Tables[0].Rows.Count == 0)
            {
                displayvalue = "";
            }
            else
            {
                // If several rows match the code, the first one's Name is used.
                displayvalue = result.Tables[0].Rows[0]["Name"].ToString();
            }
            return displayvalue;
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s and reads back as one quote inside a
        /// quoted literal. Null stays null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture, allowing surrounding whitespace, a leading sign and a
        /// decimal point. For example, "-1.5" passes, while "1,000", "1e3" and null throw
        /// FormatException. The original text is returned, not the parsed number.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(value,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException("Numeric value expected: " + value);
            }
            return value;
        }

        public DataSet GetDepartmentInfo(string corpSN)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("Select Name, Custom_Id, Id From M_Department ");
            // "-1" skips both the corporation filter and the Status = 1 filter, returning every
            // department. A null corpSN throws NullReferenceException.
            if (!corpSN.Equals("-1"))
            {
                sqlCommand.Append("Where Status = 1  And Corp_Belong =").Append(SqlNumber(corpSN));
            }
            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        public DataSet GetDepartmentInfoBySsn(string ssn)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT M_DEPARTMENT.NAME, M_DEPARTMENT.ID ");
            sqlCommand.Append("FROM M_DEPARTMENT, M_CORPORATION ");
            sqlCommand.Append("WHERE M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN ");
            // Departments are found through their corporation's SSN, with no status filter.
            sqlCommand.Append("AND M_CORPORATION.SSN = '").Append(EscapeSqlText(ssn)).Append("'");

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        /// <summary>
        /// 取得数据字典表
        /// </summary>
        /// <param name="sqlCommand">查询语句</param>
        /// <param name="tableNames">数据字典表名</param>
        /// <returns>数据字典表</returns>
        public DataSet GetDictionary(string[] sqlCommand, string[] tableNames)
        {
            // The caller builds the statements. Each statement is paired with the table name in
            // the same position.
            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }

        /// <summary>
        /// 取得数据字典表(含外键约束)
        /// </summary>
        /// <param name="tableName">数据字典表名,各数据字典请以英文逗号(,)分隔，并且不要包含空格</param>
        /// <returns>数据字典表</returns>
        public DataSet GetDictionaryExtension(string tableName)
        {
            string str = tableName;
            // The split does not trim. The first two branches trim before comparing, while the
            // last two branches and every FROM clause use the piece as given, which is why the
            // summary asks for no spaces.
            string[] tableNames = str.Split(',');
            string[] sqlCommand = new string[tableNames.Length];

            for (int i = 0; i < tableNames.Length; i++)
            {

                if (tableNames[i].Trim().ToUpper().Equals("R_FEEAREA_2_DISTRICT"))
                {
                    // This table is read without a STATUS filter or ordering.
                    sqlCommand[i] = "SELECT FEEAREA,DISTRICT FROM " + tableNames[i].ToString();
                }
                else if (tableNames[i].Trim().ToUpper().Equals("D_ZHENLIAOXIANGMUFEIYONG"))
                {
                    sqlCommand[i] = "SELECT ITEM_CODE,ITEM_NAME,ITEM_COST FROM " + tableNames[i] + " WHERE STATUS = 1 ORDER BY ITEM_CODE";
                }
                //门诊诊疗
                else if (tableNames[i].ToUpper().Equals("D_MEDICALSERVICECHARGE"))
                {
                    sqlCommand[i] = "SELECT Item_Name,Item_Cost,Item_Code,ITEM_SN,HOS_LEVEL FROM " + tableNames[i] + " WHERE STATUS = 1 ORDER BY Item_Code desc";
                }
                else if (tableNames[i].ToUpper().Equals("D_OUT_HOSPITAL"))
                {//重症病种医院信息
                    sqlCommand[i] = "SELECT MI_CODE,NAME FROM " + tableNames[i] + " WHERE STATUS = 1 ORDER BY MI_CODE";
                }
                else
                {
                    // The default shape reads CODE and NAME from active rows, sorted by code.
                    sqlCommand[i] = "SELECT CODE,NAME FROM " + tableNames[i] + " WHERE STATUS = 1 ORDER BY CODE";
                }
            }
            // The split pieces double as the result table names, so each table is named after its
            // source.
            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }


        public DataSet GetDictionaries(string[] tableNames, DictionaryItemStatus dictionaryItemStatus)
        {
            string[] sqlCommand = new string[tableNames.Length];
            StringBuilder sqlBuilder = new StringBuilder();

            for (int i = 0; i < tableNames.Length; i++)
            {
                // Setting Length to 0 clears the builder so it can be reused for each table.
                sqlBuilder.Length = 0;
                sqlBuilder.AppendFormat("Select Code, Name, Status From {0} ", tableNames[i]);
                // Available adds Status = 1 and Unavailable adds Status = 0. Any other value adds
                // no WHERE clause and returns every row.
                if (dictionaryItemStatus == DictionaryItemStatus.Available)
                {
                    sqlBuilder.Append("Where Status = 1 ");
                }
                else if (dictionaryItemStatus == DictionaryItemStatus.Unavailable)
                {
                    sqlBuilder.Append("Where Status = 0 ");
                }
                // Order By is always appended. The trailing spaces in the earlier fragments keep
                // the clauses separate.
                sqlBuilder.Append("Order By Code");

                sqlCommand[i] = sqlBuilder.ToString();
            }
            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }

        public DataSet GetCorpInfoBySsn(string ssn)
        {
            // Matches the SSN exactly, with quotes doubled.
            string selectString = "select * from M_Corporation where  SSN ='" + EscapeSqlText(ssn) + "'";
            return OleDbHelper.GetDataSet(selectString);
        }

        public DataSet GetCorpInfoByName(string name)
        {            
            // Finds corporations whose name contains the text anywhere. An empty or null name
            // produces '%%'.
            string selectString = "select * from M_Corporation where  NAME  like '%"+EscapeSqlText(name)+"%'";
            return OleDbHelper.GetDataSet(selectString);
        }

        public DataSet GetCorpInfoByCondition(string condition)
        {
            // Returns one row per corporation, with each coded field joined to its dictionary
            // name. Each of the fourteen LEFT JOINs is wrapped in parentheses in the Jet style,
            // and corporations with unmatched codes still appear with null names.
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("Select a.CorpSN,  a.SSN As SSN, a.Name As MName,a.TEL As TEL,a.ADDRESS As ADDRESS,a.ZIP As ZIP, ");
            sqlCommand.Append(" a.INCOLICENSETYPE As INCOLICENSETYPE,a.INCOLICENSENO As INCOLICENSENO,a.INCOLICENSEDATE As INCOLICENSEDATE, ");
            sqlCommand.Append(" a.INCOLICENSEUSEFULLIFE As INCOLICENSEUSEFULLIFE, a.APPROVECORP As APPROVECORP,a.APPROVEDATE As APPROVEDATE, ");
            sqlCommand.Append(" a.APPROVEFILENO As APPROVEFILENO,a.DELEGATENAME As DELEGATENAME,a.DELEGATEIDNO As DELEGATEIDNO, ");
            sqlCommand.Append(" a.DELEGATETEL As DELEGATETEL, a.FEEMANAGER As FEEMANAGER,a.FEEMANAGERDEPT As FEEMANAGERDEPT,a.FEEMANAGERTEL As FEEMANAGERTEL, ");
            sqlCommand.Append(" D_INCOLICENSETYPE.NAME As DIName, D_BELONG.Name As DBName,a.SUPERIOR As SUPERIOR,  ");
            sqlCommand.Append("   a.CORPTYPE As CORPTYPE,a.INCOREGADDR As INCOREGADDR,");
            sqlCommand.Append(" a.SHORTNAME As SHORTNAME,a.ECOTYPE As ECOTYPE,P_SSORG.NAME As SSREGORG,a.ORGCODE as AORGCODE, a.LICENSEDDATE As LICENSEDDATE,a.TRADE As TRADE, a.TRADEPROPERTY As TRADEPROPERTY,");
            sqlCommand.Append(" a.TRADECODE As TRADECODE,D_DISTRICT.NAME As DDNAME, D_FEEAREA.NAME As DFNAME,D_ECOTYPE.NAME As DETName,D_CORPTYPE.NAME As DCTEName,");
            sqlCommand.Append(" a.FAX As FAX,a.URL As URL,a.EMAIL As EMAIL, D_TRADE.NAME As DTName,D_TRADECODE.NAME As DTCName, D_TRADEPROPERTY.Name As DTPName, ");
            sqlCommand.Append("  a.CORPTYPE,a.FEEAREACODE,");
            sqlCommand.Append(" sType.Name as SCHOOLTYPE,sCreator.Name as SCHOOLCREATOR,");
            sqlCommand.Append("  D_DELEGATECORPTYPE.NAME AS DELEGATECORPTYPE_NAME,");
            sqlCommand.Append(" bankNo.Name as FeeBank,a.FeeBankAccount,a.FeeBankAccName ");
            sqlCommand.Append(" From ((((((((((((((M_CORPORATION a Left Join D_INCOLICENSETYPE On a.IncolicenseType = D_INCOLICENSETYPE.CODE) ");
            sqlCommand.Append(" LEFT JOIN D_DELEGATECORPTYPE ON a.DELEGATECORPTYPE = D_DELEGATECORPTYPE.CODE) ");
            sqlCommand.Append(" LEFT JOIN P_SSORG ON a.SSREGORG = P_SSORG.CODE) ");
            sqlCommand.Append(" Left Join D_CORPTYPE On a.CORPTYPE = D_CORPTYPE.Code) ");
            sqlCommand.Append(" Left Join D_BELONG On a.BELONG = D_BELONG.CODE ) ");
            sqlCommand.Append(" Left Join D_DISTRICT On a.DISTRICTCODE = D_DISTRICT.CODE) ");
            sqlCommand.Append(" Left Join D_ECOTYPE On a.ECOTYPE = D_ECOTYPE.CODE) ");
            sqlCommand.Append(" Left Join D_FEEAREA On a.FEEAREACODE = D_FEEAREA.CODE) ");
            sqlCommand.Append(" Left Join D_TRADE On a.TRADE = D_TRADE.CODE ) ");
            sqlCommand.Append(" Left Join D_TRADECODE On a.TRADECODE = D_TRADECODE.CODE ) ");
            sqlCommand.Append(" Left Join D_TRADEPROPERTY On a.TRADEPROPERTY = D_TRADEPROPERTY.CODE) ");
            sqlCommand.Append(" Left Join P_BANKNO bankNo On a.FeeBank = bankNo.Code) ");
            sqlCommand.Append(" Left Join D_SchoolType sType On a.SchoolType = sType.Code) ");
            sqlCommand.Append(" Left Join D_SchoolCreator sCreator On a.SchoolCreator = sCreator.Code) ");
            // The always-true (1=1) lets condition start with AND, for example " AND a.SSN =
            // '123'". The condition is appended as given, so it must be complete SQL.
            sqlCommand.Append("where (1=1) ");
            sqlCommand.Append(condition);
            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }
        
        //取得空的人员信息
        public DataSet GetEmptyPerson()
        {
            // WHERE 1 = 0 returns no rows but keeps each table's column schema, giving empty
            // tables shaped like the real ones.
            string[] sqlCommand = { "SELECT * FROM M_PERSON WHERE 1 = 0",
                                    "SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE 1 = 0",
                                    "SELECT * FROM M_PSNOTHERDEALINFO WHERE 1 = 0",
                                    "SELECT * FROM M_PSNOTHERHOSPINFO WHERE 1 = 0",
                                    "SELECT * FROM M_PSNSALARY WHERE 1 = 0"};           
            string[] tableNames = { "M_PERSON","M_PSNAPPOINTEDHOSPITAL","M_PSNOTHERDEALINFO",
                                    "M_PSNOTHERHOSPINFO","M_PSNSALARY"};           

            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }
        /// <summary>
        /// 取得个人信息 和其他信息
        /// </summary>
        /// <param name="personSN"></param>
        /// <returns></returns>
        public DataSet GetPersonAndOtherInfo(string personSN)
        {
            string psnNumber = SqlNumber(personSN);
            // Only the person query joins M_DEPARTMENT, adding the department name as DEPT. The
            // LEFT JOIN keeps persons who have no department row.
            string[] sqlCommand = { string.Format("SELECT p.*,dept.NAME AS DEPT FROM M_PERSON p LEFT JOIN M_DEPARTMENT dept ON p.DEPT_ID=dept.ID  WHERE p.Psnsn = {0}",psnNumber),
                                    "SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE Psnsn = " + psnNumber,
                                    "SELECT * FROM M_PSNOTHERDEALINFO WHERE Psnsn = " + psnNumber,
                                    "SELECT * FROM M_PSNOTHERHOSPINFO WHERE Psnsn = " + psnNumber,
                                    "SELECT * FROM M_PSNSALARY  WHERE Psnsn = " + psnNumber};
            string[] tableNames = { "M_PERSON", "M_PSNAPPOINTEDHOSPITAL", "M_PSNOTHERDEALINFO",
                                    "M_PSNOTHERHOSPINFO","M_PSNSALARY"};

            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }
        /// <summary>
        /// 根据证件号查取个人信息 和其他信息
        /// </summary>
        /// <param name="idcard"></param>
        /// <returns></returns>
        public DataSet GetPersonAndOtherInfoByIdCard(string idcard)
        {
            string safeIdCard = EscapeSqlText(idcard);
            // Each child query joins back to m_person by ID card. If several persons share the
            // card, every table holds rows for all of them.
            string[] sqlCommand = { "SELECT * FROM M_PERSON WHERE idcard = '" + safeIdCard + "'",
                                    "SELECT a.* FROM M_PSNAPPOINTEDHOSPITAL a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + safeIdCard + "'",
                                    "SELECT a.* FROM M_PSNOTHERDEALINFO a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + safeIdCard + "'",
                                    "SELECT a.* FROM M_PSNOTHERHOSPINFO a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + safeIdCard + "'",
                                    "SELECT a.* FROM M_PSNSALARY a,m_person b WHERE  a.psnsn=b.psnsn and b.idcard = '" + safeIdCard + "'"};
            string[] tableNames = { "M_PERSON", "M_PSNAPPOINTEDHOSPITAL", "M_PSNOTHERDEALINFO",
                                    "M_PSNOTHERHOSPINFO","M_PSNSALARY"};

            return OleDbHelper.GetDataSetFromTables(sqlCommand, tableNames);
        }
        /// <summary>
        /// 取得流水号
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetSerialNo(string item)
        {
            // The serial number comes from Util.
            return Util.GetSerialNo(item);
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="sql"></param>
        public void UpdateSql(string sql)
        {
            // The single statement is wrapped in an array because ExecuteUpdate takes a batch.
            string[] sqlCommand = { sql };
            
            OleDbHelper.ExecuteUpdate(sqlCommand);
        }

        public DataSet GetOperatorCorps(string appInfo, string corpSN)
        {
            StringBuilder sqlCommand = new StringBuilder("Select SSN, Name, CorpSN From M_Corporation Where Status = '1' ");
            // "-1" returns every active corporation. "school" excludes CorpType '80', "street"
            // keeps only '80', and any other appInfo applies no type filter. A null corpSN or
            // appInfo throws.
            if (!corpSN.Equals("-1"))
            {
                sqlCommand.Append("And CorpSN = ").Append(SqlNumber(corpSN)).Append(" ");
            }
            if (appInfo.Equals("school"))
            {
                sqlCommand.Append(" And CorpType <> '80' ");
            }
            else if (appInfo.Equals("street"))
            {
                sqlCommand.Append(" And CorpType = '80' ");
            }

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        public DataSet GetOperatorPartCorps(string corpSN)
        {
            // Same as GetOperatorCorps, but without the CorpType filter.
            StringBuilder sqlCommand = new StringBuilder("Select SSN, Name, CorpSN From M_Corporation Where Status = '1' ");
            if (!corpSN.Equals("-1"))
            {
                sqlCommand.Append("And CorpSN = ").Append(SqlNumber(corpSN)).Append(" ");
            }
            
            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }
        /// <summary>
        /// 取得复核配置信息
        /// </summary>
        /// <returns></returns>
        public bool NeedApprove()
        {
            // Both of these settings are delegated to Util.
            return Util.NeedApprove();
        }
        /// <summary>
        /// 取得数据库当前时间
        /// </summary>
        /// <returns></returns>
        public string GetSysDate()
        {
            return Util.GetSysDate();
        }

        /// <summary>
        /// 根据SQL语句返回DataSet
        /// </summary>
        /// <param name="sqlCommand"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sqlCommand)
        {
            // The statement is passed to the helper unchanged.
            return OleDbHelper.GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 检查唯一标识是否存在
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueNO"></param>
        /// <returns></returns>
        public bool CheckUnique(string type, string uniqueNO, string primaryKeyValue)
        {
            // "person" checks m_person and "corporation" checks m_corporation by unique_no. Any
            // other type checks m_department by custom_id. When given, primaryKeyValue excludes
            // the record being edited, so editing person 5 with an unchanged unique_no does not
            // count itself. The department branch does not use primaryKeyValue.
            StringBuilder sqlStr = new StringBuilder("Select count(*) from ");
            if (type.Equals("person"))
            {
                sqlStr.Append(" m_person where ");
                sqlStr.Append(" unique_no=").Append("'").Append(EscapeSqlText(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    sqlStr.Append(" and psnsn<>").Append(SqlNumber(primaryKeyValue));
                }
            }
            else if (type.Equals("corporation"))
            {
                sqlStr.Append(" m_corporation");
                sqlStr.Append(" where unique_no=").Append("'").Append(EscapeSqlText(uniqueNO)).Append("'");
                if (!string.IsNullOrEmpty(primaryKeyValue))
                {
                    sqlStr.Append(" and corpsn<>").Append(SqlNumber(primaryKeyValue));
                }
            }
            else
            {
                sqlStr.Append(" m_department");
                sqlStr.Append(" where custom_id=").Append("'").Append(EscapeSqlText(uniqueNO)).Append("'");
            }
            object obj = OleDbHelper.GetOneValue(sqlStr.ToString());
            // A count above zero means the identifier is already taken.
            return Convert.ToInt32(obj) > 0;
        }

        /// <summary>
        /// Returns the parent first, then each child followed by its descendants. For example, if 1
        /// has children 2 and 3, and 2 has child 4, the result is [1, 2, 4, 3]. The order among
        /// siblings follows the reader's row order, since there is no ORDER BY.
        /// </summary>
        public List<string> GetLowerDepartments(string parentDeptId)
        {
            List<string> deptIds = new List<string>();
            List<string> lowerDeptIds = new List<string>();
            string sql = "SELECT Id FROM M_Department WHERE Dept_Belong = " + SqlNumber(parentDeptId);
            // All child ids are read and the reader is closed before recursing, so only one reader
            // is open at a time. Each level runs one query.
            using (OleDbDataReader reader = OleDbHelper.ExecuteReader(sql))
            {
                while (reader.Read())
                {
                    lowerDeptIds.Add(reader.GetValue(0).ToString());
                }
                reader.Close();
            }
            // The parent id is added exactly as passed in, while child ids come from the reader's
            // ToString.
            deptIds.Add(parentDeptId);
            foreach (string id in lowerDeptIds)
            {
                deptIds.AddRange(GetLowerDepartments(id));
            }

            return deptIds;

        }

        //查询征收机构是否存在
        /// <summary>
        /// 查询征收机构是否存在
        /// </summary>
        /// <param name="sSSN">社会编号</param>
        /// <param name="operatorCorpSN">当前经办人的企业,-1表示大管理几不受限制</param>
        /// <returns>true: 存在，false：不存在</returns>
        public bool IsExistCorp(string sSSN, long operatorCorpSN)
        {
            string sql = "";
            sql = "SELECT COUNT(*) FROM M_CORPORATION WHERE SSN = '" + EscapeSqlText(sSSN) + "' ";

            // -1 leaves the operator unrestricted. Otherwise the corporation must also have this
            // CORPSN, and the long is appended as a number.
            if (operatorCorpSN != -1)
            {
                sql = sql + "AND CORPSN =" + operatorCorpSN + " ";
            }

            object obj = OleDbHelper.GetOneValue(sql.ToString());
            return Convert.ToInt32(obj) > 0;
        }

        #endregion
    }
}
