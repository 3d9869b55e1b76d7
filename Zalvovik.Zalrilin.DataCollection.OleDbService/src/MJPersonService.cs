/*
 * Reads and writes rows of the M_PERSON_MJ person table through OleDbHelper: it inserts one person
 * per call, updates or deletes persons, saves photos, runs the lookup, delete-candidate and export
 * queries, and checks for duplicate ID cards. SQL is built in two ways: positional ? markers bound
 * from OleDbParameter arrays, or literal text where strings pass through QuoteText and numbers
 * through NumberText. AddPerson, ModifyMJPerson and SaveMJPersonPhoto open their own connection
 * and transaction, while the other methods hand finished SQL to OleDbHelper. Exporting is a
 * two-call sequence: GetExportData selects rows by Exp_Status, and SaveExportMJInfo then sets
 * EXP_STATUS to 1 with a new EXP_DATE, so exported rows move into the set a later re-export
 * searches by date range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.Common;
using System.Globalization;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// 门急病账户　服务
    /// </summary>
    public class MJPersonService : MarshalByRefObject, IMJPersonService
    {
        /// <summary>
        /// 字符串常量中的单引号转义
        /// </summary>
        private static string QuoteText(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil and is read back as O'Neil. Null stays null, and the callers'
            // concatenation, Append or string.Format then writes nothing, which leaves an empty
            // literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 数值常量，非数值时返回 NULL
        /// </summary>
        private static string NumberText(string value)
        {
            decimal number;
            // Only an optional sign, digits and one decimal point are accepted, using invariant
            // culture, so "12", "-3.5" and "+7" pass while "1,000", "1e3", "" or a number past the
            // decimal range fail. Trim is applied first because the styles do not allow
            // surrounding white space.
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                // Returns the trimmed text, not the parsed number, so "007" is written into the
                // SQL as 007.
                return value.Trim();
            }
            // In a WHERE comparison such as MJPSNSN = NULL, standard SQL never evaluates to true,
            // so invalid input matches no row. In a SET clause it stores NULL.
            return "NULL";
        }

        #region 新增

        /// <summary>
        /// Inserts at most one person. This happens only when the table named "Person" has exactly
        /// one row. personSN is filled before the insert and is returned even when no row is
        /// written. errorMessage stays empty on every shown path, and exceptions from the database
        /// calls are not caught here.
        /// </summary>
        public bool AddPerson(DataSet dsPerson, out string personSN, out string errorMessage)
        {
            errorMessage = "";
            personSN = "";

            // Returns false with personSN still empty, before any serial number is taken or any
            // connection is opened.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                return false;
            }

            DataRow drPerson = null;
            string sOperator = string.Empty;
            // The server date is read once and becomes OPDATE. Any OPDATE in the incoming row is
            // ignored.
            string sDate = Util.GetSysDate();
            StringBuilder sbSql = new StringBuilder();

            //包住所有表的操作
            personSN = Util.GetSerialNo("MJPSNSN");

            List<string> xTableName = new List<string>();

            // When the DataSet has no table named Person, the name indexer returns null and this
            // line throws. With zero or several rows, drPerson stays null and nothing is inserted.
            if (dsPerson.Tables["Person"].Rows.Count == 1)
            {
                drPerson = dsPerson.Tables["Person"].Rows[0];
                // The operator comes from the row's OPERATOR column and is written into OPERATOR
                // below.
                sOperator = drPerson["OPERATOR"].ToString();
            }
            // The insert runs inside this transaction. If ExecuteNonQuery throws, the Commit below
            // is not reached and the using block closes the connection.
            using (OleDbConnection conn = OleDbHelper.CreateConnection())
            {
                conn.Open();
                OleDbTransaction trans = conn.BeginTransaction();

                // When drPerson is null, the empty transaction is committed and the method still
                // returns true.
                if (drPerson != null)
                {
                    //门急病人员信息表
                    sbSql.Append("INSERT INTO M_PERSON_MJ (MJPSNSN,BUREAUS,IDCARD,NAME,SEX,BIRTH,NATION,RESIDENTTYPE,ResidentDistrict,\r\n                        Resident,RESIDENTADDR,ADDRESS,KinfolksName,KinfolksRelation,\r\n                        KinfolksTel,DEDUCTMODE,DEDUCTCREDITCARDNO,ResidentProvince,MedicalSubsidy,\r\n                        STATUS,EXP_STATUS,EXP_BATCH_NO,EXP_DATE,OPERATOR,OPDATE,\r\n                        KINFOLKSMOBILE,PHOTOS,CANCELFLAG,BUREAUSSTATE,STUDENTFLAG,TREATMENT_START,TREATMENT_END\r\n                        ) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)");

                    // OLE DB binds ? markers by position, so the @ names are only labels. This
                    // array must keep the same order as the 32 columns in the INSERT list. Adding
                    // a column means adding its name, a ? and a parameter at the same position.
                    OleDbParameter[] prams = new OleDbParameter[]{
                        new OleDbParameter("@MJPSNSN", OleDbType.Decimal),  
                        new OleDbParameter("@BUREAUS", OleDbType.VarChar),
                        new OleDbParameter("@IDCARD", OleDbType.VarChar),
                        new OleDbParameter("@NAME", OleDbType.VarChar), 
                        new OleDbParameter("@SEX", OleDbType.VarChar),
                        new OleDbParameter("@BIRTH", OleDbType.Decimal),
                        new OleDbParameter("@NATION", OleDbType.VarChar),
                        new OleDbParameter("@RESIDENTTYPE", OleDbType.VarChar),
                        new OleDbParameter("@ResidentDistrict", OleDbType.VarChar),
                        new OleDbParameter("@Resident", OleDbType.VarChar),
                        new OleDbParameter("@RESIDENTADDR", OleDbType.VarChar),
                        new OleDbParameter("@ADDRESS", OleDbType.VarChar),
                        new OleDbParameter("@KinfolksName", OleDbType.VarChar),
                        new OleDbParameter("@KinfolksRelation", OleDbType.VarChar),
                        new OleDbParameter("@KinfolksTel", OleDbType.VarChar),
                        new OleDbParameter("@DEDUCTMODE", OleDbType.VarChar),
                        new OleDbParameter("@DEDUCTCREDITCARDNO", OleDbType.VarChar),
                        new OleDbParameter("@ResidentProvince", OleDbType.VarChar),
                        new OleDbParameter("@MedicalSubsidy", OleDbType.VarChar), 
                        new OleDbParameter("@STATUS", OleDbType.VarChar),
                        new OleDbParameter("@EXP_STATUS", OleDbType.Decimal),
                        new OleDbParameter("@EXP_BATCH_NO", OleDbType.Decimal),
                        new OleDbParameter("@EXP_DATE", OleDbType.Decimal),
                        new OleDbParameter("@OPERATOR", OleDbType.VarChar),
                        new OleDbParameter("@OPDATE", OleDbType.Decimal),
                        new OleDbParameter("@KINFOLKSMOBILE", OleDbType.VarChar),
                        new OleDbParameter("@PHOTOS", OleDbType.LongVarBinary),
                        new OleDbParameter("@CANCELFLAG", OleDbType.VarChar),
                        new OleDbParameter("@BUREAUSSTATE", OleDbType.VarChar),
                        new OleDbParameter("@STUDENTFLAG", OleDbType.VarChar),
                        new OleDbParameter("@TREATMENT_START", OleDbType.Decimal),
                        new OleDbParameter("@TREATMENT_END", OleDbType.Decimal)
                    };

                    // The serial number string goes into a Decimal parameter, which is converted
                    // when the command executes.
                    prams[0].Value = personSN;
                    // DBNull.ToString() returns an empty string, so these mandatory columns
                    // receive "" rather than NULL when the cell is empty.
                    prams[1].Value = drPerson["BUREAUS"].ToString();
                    prams[2].Value = drPerson["IDCARD"].ToString();
                    prams[3].Value = drPerson["NAME"].ToString();
                    prams[4].Value = drPerson["SEX"].ToString();
                    prams[5].Value = drPerson["BIRTH"].ToString();
                    prams[6].Value = drPerson["NATION"].ToString();
                    prams[7].Value = drPerson["RESIDENTTYPE"].ToString();
                    // Pattern for optional columns: an empty or DBNull cell becomes DBNull.Value
                    // so the column stores NULL; otherwise the raw cell object is passed with its
                    // own type. For example ResidentDistrict "" gives NULL and "3201" gives
                    // "3201".
                    prams[8].Value = string.IsNullOrEmpty(drPerson["ResidentDistrict"].ToString()) ? DBNull.Value : drPerson["ResidentDistrict"];
                    prams[9].Value = string.IsNullOrEmpty(drPerson["Resident"].ToString()) ? DBNull.Value : drPerson["Resident"];
                    prams[10].Value = string.IsNullOrEmpty(drPerson["RESIDENTADDR"].ToString()) ? DBNull.Value : drPerson["RESIDENTADDR"];
                    prams[11].Value = string.IsNullOrEmpty(drPerson["ADDRESS"].ToString()) ? DBNull.Value : drPerson["ADDRESS"];
                    prams[12].Value = string.IsNullOrEmpty(drPerson["KinfolksName"].ToString()) ? DBNull.Value : drPerson["KinfolksName"];
                    prams[13].Value = string.IsNullOrEmpty(drPerson["KinfolksRelation"].ToString()) ? DBNull.Value : drPerson["KinfolksRelation"];
                    prams[14].Value = string.IsNullOrEmpty(drPerson["KinfolksTel"].ToString()) ? DBNull.Value : drPerson["KinfolksTel"];
                    prams[15].Value = string.IsNullOrEmpty(drPerson["DEDUCTMODE"].ToString()) ? DBNull.Value : drPerson["DEDUCTMODE"];
                    prams[16].Value = string.IsNullOrEmpty(drPerson["DEDUCTCREDITCARDNO"].ToString()) ? DBNull.Value : drPerson["DEDUCTCREDITCARDNO"];
                    prams[17].Value = string.IsNullOrEmpty(drPerson["ResidentProvince"].ToString()) ? DBNull.Value : drPerson["ResidentProvince"];
                    prams[18].Value = string.IsNullOrEmpty(drPerson["MedicalSubsidy"].ToString()) ? DBNull.Value : drPerson["MedicalSubsidy"];
                    // Status and Exp_Status are sent as text even when empty, unlike the optional
                    // columns around them.
                    prams[19].Value = drPerson["Status"].ToString();
                    prams[20].Value = drPerson["Exp_Status"].ToString();
                    prams[21].Value = string.IsNullOrEmpty(drPerson["EXP_BATCH_NO"].ToString()) ? DBNull.Value : drPerson["EXP_BATCH_NO"];
                    prams[22].Value = string.IsNullOrEmpty(drPerson["EXP_DATE"].ToString()) ? DBNull.Value : drPerson["EXP_DATE"];
                    // OPERATOR and OPDATE come from the row's OPERATOR column and the server date
                    // read above, not from the row's own OPDATE.
                    prams[23].Value = sOperator;
                    prams[24].Value = sDate;
                    prams[25].Value = string.IsNullOrEmpty(drPerson["KINFOLKSMOBILE"].ToString()) ? DBNull.Value : drPerson["KINFOLKSMOBILE"];
                    // A byte[] cell turns into the non-empty text "System.Byte[]", so the array
                    // itself is bound. A DBNull cell turns into "" and the photo is stored as
                    // NULL.
                    prams[26].Value = string.IsNullOrEmpty(drPerson["PHOTOS"].ToString()) ? DBNull.Value : drPerson["PHOTOS"];
                    prams[27].Value = string.IsNullOrEmpty(drPerson["CANCELFLAG"].ToString()) ? DBNull.Value : drPerson["CANCELFLAG"];
                    prams[28].Value = string.IsNullOrEmpty(drPerson["BUREAUSSTATE"].ToString()) ? DBNull.Value : drPerson["BUREAUSSTATE"];
                    prams[29].Value = string.IsNullOrEmpty(drPerson["STUDENTFLAG"].ToString()) ? DBNull.Value : drPerson["STUDENTFLAG"];
                    prams[30].Value = string.IsNullOrEmpty(drPerson["TREATMENT_START"].ToString()) ? DBNull.Value : drPerson["TREATMENT_START"];
                    prams[31].Value = string.IsNullOrEmpty(drPerson["TREATMENT_END"].ToString()) ? DBNull.Value : drPerson["TREATMENT_END"];
                    
                    // Passing trans ties this command to the transaction begun above.
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), prams);
                }

                // The commit makes the insert permanent. It also runs when nothing was inserted.
                trans.Commit();
            }
            return true;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 门急病账户　删除。
        /// </summary>
        /// <param name="dtPerson">门急病账户数据表</param>
        public bool DeleteMJPerson(DataTable dtPerson)
        {
            // Returns false for a null or empty table. Otherwise it builds one DELETE per row.
            if (dtPerson == null || dtPerson.Rows.Count == 0)
            {
                return false;
            }

            int iRowsCount = dtPerson.Rows.Count;

            string[] Sqls = new string[iRowsCount];

            for (int i = 0; i < iRowsCount; i++)
            {
                int iSqls = i;
                string sSN = dtPerson.Rows[i]["MJPsnSN"].ToString();
                // The key goes through NumberText. "1024" gives "Delete From M_PERSON_MJ Where
                // MJPsnSN = 1024", while "abc" or an empty cell gives "= NULL", which deletes
                // nothing.
                Sqls[iSqls] = "Delete From M_PERSON_MJ Where MJPsnSN = " + NumberText(sSN);
            }

            //执行DELETE语句
            OleDbHelper.ExecuteUpdate(Sqls);
            // Returns true once ExecuteUpdate returns. Any exception from it reaches the caller.
            return true;
        }


        /// <summary>
        /// 查询可以被手工删除的门急病信息
        /// </summary>
        /// <param name="queryDataTable"></param>
        /// <returns></returns>
        public DataSet GetMJPersonCanBeDelete(DataTable queryDataTable)
        {
            // Only the first row of queryDataTable is read, and it must have BUREAUS,
            // MEDICALSUBSIDY, IDCARD and NAME columns. An empty table makes Rows[0] throw
            // IndexOutOfRangeException. All four filters use exact equality, unlike the LIKE
            // matching in QueryMJPersonModifyList.
            StringBuilder sbSql = new StringBuilder();

            // Each join is wrapped in its own parentheses, the nesting Access-style SQL needs to
            // chain many tables. The INNER joins drop persons whose BUREAUS or Sex code has no
            // lookup row, while the LEFT joins keep the person with a null name column. The
            // payment mode name is aliased DEDUCTMODENAME here and DEPUTBANKNAME in the export and
            // detail queries. "Where 1 = 1" lets every filter start with And.
            sbSql.Append("Select M_PERSON_MJ.*,\r\n                           D_BUREAUS.Name        As BUREAUSName,\r\n                           D_Sex.Name            As SexName,\r\n                           D_MedicalSubsidy.Name As MedicalSubsidyName,\r\n                           D_CANCELFLAG.Name     As CANCELFLAGNAME,\r\n                           D_STUDENTFLAG.Name    As STUDENTFLAGNAME,\r\n                           D_BUREAUSSTATE.name   as BUREAUSSTATENAME,\r\n                           D_NATION.NAME AS NATIONNAME,\r\n                           D_ResidentProvince.NAME AS ResidentProvinceNAME,\r\n                           D_Resident.NAME AS ResidentNAME,\r\n                           D_RESIDENTTYPE.NAME AS RESIDENTTYPENAME,\r\n                           d_paymode.NAME AS DEDUCTMODENAME,\r\n                           D_Relation.NAME AS RelationNAME,\r\n                           D_ResidentDistrict.NAME AS ResidentDistrictNAME\r\n                      From (((((((((((((M_PERSON_MJ\r\n                      INNER  join D_BUREAUS on M_PERSON_MJ.BUREAUS = D_BUREAUS.CODE)\r\n                      INNER join D_Sex on M_PERSON_MJ.Sex = D_Sex.Code)\r\n                      left join D_MedicalSubsidy on M_PERSON_MJ.MEDICALSUBSIDY = D_MedicalSubsidy.code)\r\n                      left join D_BUREAUSSTATE   on M_PERSON_MJ.BUREAUSSTATE = D_BUREAUSSTATE.code)\r\n                      left join D_CANCELFLAG  on M_PERSON_MJ.CANCELFLAG = D_CANCELFLAG.code)\r\n                      left join D_STUDENTFLAG   on M_PERSON_MJ.STUDENTFLAG = D_STUDENTFLAG.code)\r\n                        LEFT JOIN D_NATION  ON M_PERSON_MJ.NATION=D_NATION.CODE)\r\n                        LEFT JOIN D_RESIDENTTYPE ON D_RESIDENTTYPE.CODE=M_PERSON_MJ.RESIDENTTYPE)\r\n                        LEFT JOIN D_ResidentProvince ON D_ResidentProvince.CODE=M_PERSON_MJ.ResidentProvince)\r\n                        LEFT JOIN D_ResidentDistrict ON D_ResidentDistrict.CODE=M_PERSON_MJ.ResidentDistrict)\r\n                        LEFT JOIN  D_Resident ON D_Resident.CODE=M_PERSON_MJ.Resident)\r\n                        LEFT JOIN D_Relation ON D_Relation.CODE=M_PERSON_MJ.KINFOLKSRELATION)\r\n                        LEFT JOIN d_paymode ON d_paymode.CODE=M_PERSON_MJ.DEDUCTMODE) \r\n                     Where 1 = 1\r\n                        ");
            
            // An empty cell comes back as DBNull, whose text is empty, so the trimmed-empty test
            // is what skips a filter.
            if (queryDataTable.Rows[0]["BUREAUS"] != null && !queryDataTable.Rows[0]["BUREAUS"].ToString().Trim().Equals(""))
            {
                // The value is trimmed before quoting, so " 01 " adds "  And M_PERSON_MJ.BUREAUS =
                // '01'".
                sbSql.Append("  And M_PERSON_MJ.BUREAUS =  '").Append(QuoteText(queryDataTable.Rows[0]["BUREAUS"].ToString().Trim())).Append("'");
            }

            if (queryDataTable.Rows[0]["MEDICALSUBSIDY"] != null && !queryDataTable.Rows[0]["MEDICALSUBSIDY"].ToString().Trim().Equals(""))
            {
                sbSql.Append("  And M_PERSON_MJ.MEDICALSUBSIDY =  '").Append(QuoteText(queryDataTable.Rows[0]["MEDICALSUBSIDY"].ToString().Trim())).Append("'");
            }

            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                // Exact ID card match. Whitespace inside the value stays part of the comparison.
                sbSql.Append(" And M_PERSON_MJ.IDCard = '").Append(QuoteText(queryDataTable.Rows[0]["IDCARD"].ToString().Trim())).Append("'");
            }
            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                sbSql.Append(" And M_PERSON_MJ.NAME = '").Append(QuoteText(queryDataTable.Rows[0]["NAME"].ToString().Trim())).Append("'");
            }

            // Returns whatever OleDbHelper.GetDataSet yields for the finished SQL.
            return OleDbHelper.GetDataSet(sbSql.ToString());
        }

        #endregion

        #region 维护

        #region 修改图片

        #region 获得需要维护图片的门急病账户信息
        /// <summary>
        /// 获得需要维护图片的　门急病账户信息
        /// </summary>
        /// <param name="BUREAUS">单位编码</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <returns></returns>
        public DataSet QueryMJPsnInfoForUpdatePhoto(string BUREAUS, string idCard, string name)
        {
            // Unlike the other queries, the LEFT JOIN on D_BUREAUS keeps persons whose unit code
            // has no match, and BUREAUSNAME is then null. The result carries the PHOTOS column for
            // display.
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.AppendLine(@"
SELECT M_PERSON_MJ.MJPSNSN, 
       M_PERSON_MJ.NAME, 
       M_PERSON_MJ.IDCARD, 
       M_PERSON_MJ.SEX, 
       M_PERSON_MJ.BUREAUS, 
       D_BUREAUS.NAME as BUREAUSNAME, 
       M_PERSON_MJ.PHOTOS
FROM  M_PERSON_MJ       
       LEFT JOIN D_BUREAUS
              ON D_BUREAUS.CODE = M_PERSON_MJ.BUREAUS 
WHERE 1=1 ");

            //比如，如果单位编码为空，那么会查询出所有人员的信息
            if (!string.IsNullOrEmpty(BUREAUS))
            {
                // Filters are neither trimmed nor case-folded here. Only quotes are doubled, and a
                // null or empty argument adds no condition.
                sbSelect.AppendLine(string.Format(" AND M_PERSON_MJ.BUREAUS ='{0}' ", QuoteText(BUREAUS)));
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                sbSelect.AppendLine(string.Format(" AND M_PERSON_MJ.IDCARD ='{0}' ", QuoteText(idCard)));
            }
            if (!string.IsNullOrEmpty(name))
            {
                sbSelect.AppendLine(string.Format(" AND M_PERSON_MJ.NAME ='{0}' ", QuoteText(name)));
            }

            // Uses ExecuteDataSet, where the other queries use GetDataSet or GetDataSetFromTables.
            return OleDbHelper.ExecuteDataSet(sbSelect.ToString());
        }
        #endregion


        /// <summary>
        /// Overwrites the photo of the person whose MJPSNSN equals psnsn, inside its own
        /// transaction. A psnsn that matches no row updates nothing.
        /// </summary>
        public void SaveMJPersonPhoto(string psnsn, byte[] imageData)
        {
            string sql = "UPDATE M_PERSON_MJ SET PHOTOS = ? WHERE MJPSNSN = ?;";

            using (OleDbConnection conn = OleDbHelper.CreateConnection())
            {
                conn.Open();
                OleDbTransaction trans = conn.BeginTransaction();

                // The parameter order must match the ? order: photo first, key second.
                OleDbParameter[] prams = new OleDbParameter[]{                        
                        new OleDbParameter("@PHOTOS",OleDbType.LongVarBinary),
                        new OleDbParameter("@MJPSNSN",OleDbType.Decimal)            
                    };

                // A null or zero-length array clears the photo to NULL. The (object) cast gives
                // both branches of the conditional a common type.
                prams[0].Value = (imageData != null && imageData.Length > 0) ? imageData : (object)DBNull.Value;
                // The string key is bound to a Decimal parameter.
                prams[1].Value = psnsn;

                OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), prams);
                trans.Commit();
            }
        }
        #endregion

        #endregion

        #region 导出
        /// <summary>
        /// 获取导出数据
        /// </summary>
        /// <param name="bUREAUS"></param>
        /// <param name="mEDICALSUBSIDY"></param>
        /// <param name="isFirstExport"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet GetExportData(string bUREAUS, string mEDICALSUBSIDY, bool isFirstExport, string beginTime, string endTime)
        {
            // Bureau and subsidy are both required filters. A null value becomes an empty literal
            // '' and matches only empty-string columns.
            List<string> xSelectSql = new List<string>();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(@"
                              Select M_PERSON_MJ.*,
                           D_BUREAUS.Name        As BUREAUSName,
                           D_Sex.Name            As SexName,
                           D_MedicalSubsidy.Name As MedicalSubsidyName,
                           D_CANCELFLAG.Name     As CANCELFLAGNAME,
                           D_STUDENTFLAG.Name    As STUDENTFLAGNAME,
                           D_BUREAUSSTATE.name   as BUREAUSSTATENAME,
                           D_NATION.NAME AS NATIONNAME,
                           D_ResidentProvince.NAME AS ResidentProvinceNAME,
                           D_Resident.NAME AS ResidentNAME,
                           D_RESIDENTTYPE.NAME AS RESIDENTTYPENAME,
                           d_paymode.NAME AS DEPUTBANKNAME,
                           D_Relation.NAME AS RelationNAME,
                           D_ResidentDistrict.NAME AS ResidentDistrictNAME
                      From (((((((((((((M_PERSON_MJ
                      INNER  join D_BUREAUS on M_PERSON_MJ.BUREAUS = D_BUREAUS.CODE)
                      INNER join D_Sex on M_PERSON_MJ.Sex = D_Sex.Code)
                      left join D_MedicalSubsidy on M_PERSON_MJ.MEDICALSUBSIDY = D_MedicalSubsidy.code)
                      left join D_BUREAUSSTATE   on M_PERSON_MJ.BUREAUSSTATE = D_BUREAUSSTATE.code)
                      left join D_CANCELFLAG  on M_PERSON_MJ.CANCELFLAG = D_CANCELFLAG.code)
                      left join D_STUDENTFLAG   on M_PERSON_MJ.STUDENTFLAG = D_STUDENTFLAG.code)
                        LEFT JOIN D_NATION  ON M_PERSON_MJ.NATION=D_NATION.CODE)
                        LEFT JOIN D_RESIDENTTYPE ON D_RESIDENTTYPE.CODE=M_PERSON_MJ.RESIDENTTYPE)
                        LEFT JOIN D_ResidentProvince ON D_ResidentProvince.CODE=M_PERSON_MJ.ResidentProvince)
                        LEFT JOIN D_ResidentDistrict ON D_ResidentDistrict.CODE=M_PERSON_MJ.ResidentDistrict)
                        LEFT JOIN  D_Resident ON D_Resident.CODE=M_PERSON_MJ.Resident)
                        LEFT JOIN D_Relation ON D_Relation.CODE=M_PERSON_MJ.KINFOLKSRELATION)
                        LEFT JOIN d_paymode ON d_paymode.CODE=M_PERSON_MJ.DEDUCTMODE) 
                     Where 1 = 1
                        ");

            // isFirstExport chooses rows not yet exported (Exp_Status=0) or already exported ones
            // (Exp_Status=1). For example bureau "01", subsidy "2", first export gives " and
            // M_PERSON_MJ.BUREAUS='01' and M_PERSON_MJ.MEDICALSUBSIDY='2' and Exp_Status=0 ".
            sbSql.Append(string.Format(" and M_PERSON_MJ.BUREAUS='{0}' and M_PERSON_MJ.MEDICALSUBSIDY='{1}' and Exp_Status={2} ",
                QuoteText(bUREAUS), QuoteText(mEDICALSUBSIDY), isFirstExport ? "0" : "1"));
            // A re-export also limits Exp_Date to an inclusive numeric range. The bounds must use
            // the same eight-character form that SaveExportMJInfo writes. A non-numeric bound
            // becomes NULL, and the comparison then returns no rows.
            if (!isFirstExport)
            {
                sbSql.Append(string.Format(" and M_PERSON_MJ.Exp_Date>={0} ", NumberText(beginTime)));
                sbSql.Append(string.Format(" and M_PERSON_MJ.Exp_Date<={0} ", NumberText(endTime)));
            }

            // The list holds this single query. The builder is cleared afterwards but not reused.
            xSelectSql.Add(sbSql.ToString());
            sbSql.Remove(0, sbSql.Length);

            string[] sSqlSelects = xSelectSql.ToArray();
            string[] sTableName = { "M_PERSON_MJ" };

            // Passes the query and the name M_PERSON_MJ as one-element arrays of the same length.
            return OleDbHelper.GetDataSetFromTables(sSqlSelects, sTableName);
        }
        /// <summary>
        /// 记录已导出的ＩＤＣＡＲＤ信息
        /// </summary>
        /// <param name="IDCARD"></param>
        /// <param name="batch_No"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public bool SaveExportMJInfo(string[] IDCARD, bool isFirstExport, string batch_No, string operatorId, out string ErrMsg)
        {
            // Marks each ID card as exported with one UPDATE per entry. Because the key is IDCARD,
            // every row sharing that card is updated together. Only the ExecuteUpdate call is
            // guarded, so statement building happens before the try.
            ErrMsg = "";
            List<string> xSql = new List<string>();
            StringBuilder sbSql = new StringBuilder();
            // Read once, so every statement in the call shares the same EXP_DATE and OPDATE.
            string optdate = Util.GetSysDate();
            for (int i = 0; i < IDCARD.Length; i++)
            {
                sbSql.Append("UPDATE M_PERSON_MJ SET EXP_STATUS = 1,");
                // A batch number is written only on the first export, so a re-export keeps the
                // earlier EXP_BATCH_NO.
                if (isFirstExport)
                {
                    sbSql.Append("EXP_BATCH_NO = ").Append(NumberText(batch_No)).Append(",");
                }
                // EXP_DATE takes the first eight characters of the system date and is written
                // unquoted, as a number. Substring throws when GetSysDate returns fewer than eight
                // characters.
                sbSql.Append("EXP_DATE = ").Append(optdate.Substring(0, 8)).Append(",");
                // The operator goes through NumberText, so a non-numeric id stores NULL.
                // AddPerson, by contrast, binds OPERATOR as VarChar text.
                sbSql.Append("OPERATOR = ").Append(NumberText(operatorId)).Append(",");
                sbSql.Append("OPDATE = ").Append(optdate).Append(" ");
                sbSql.Append(" WHERE IDCARD = '");
                // For card "X1", first export, batch "5" and operator "12", the result is "UPDATE
                // M_PERSON_MJ SET EXP_STATUS = 1,EXP_BATCH_NO = 5,EXP_DATE = <8 chars>,OPERATOR =
                // 12,OPDATE = <date>  WHERE IDCARD = 'X1'".
                sbSql.Append(QuoteText(IDCARD[i])).Append("'");
                xSql.Add(sbSql.ToString());
                // Empties the builder so the next card starts a fresh statement.
                sbSql.Remove(0, sbSql.Length);
            }
            try
            {
                string[] array = xSql.ToArray();

                OleDbHelper.ExecuteUpdate(array);
                return true;
            }
            catch (Exception ex)
            {
                // A failure from ExecuteUpdate is reported through ErrMsg with a false result
                // instead of being thrown.
                ErrMsg = ex.Message;
                return false;
            }

        }
        #endregion

        #region 查询

        #region  查询门急病账户信息

        /// <summary>
        /// 查询门急病账户信息
        /// </summary>
        /// <param name="mjPsnsn"></param>
        /// <returns></returns>
        public DataSet QueryMJPersonModifyInfo(string mjPsnsn)
        {
            // Loads one person with the full set of lookup names, keyed by serial number. A
            // non-numeric mjPsnsn becomes "= NULL" and the result table is empty.
            StringBuilder sbSql = new StringBuilder();

            string[] sbSelect = new string[1];

            sbSql.Append(@"Select M_PERSON_MJ.*,
                           D_BUREAUS.Name        As BUREAUSName,
                           D_Sex.Name            As SexName,
                           D_MedicalSubsidy.Name As MedicalSubsidyName,
                           D_CANCELFLAG.Name     As CANCELFLAGNAME,
                           D_STUDENTFLAG.Name    As STUDENTFLAGNAME,
                           D_BUREAUSSTATE.name   as BUREAUSSTATENAME,
                           D_NATION.NAME AS NATIONNAME,
                           D_ResidentProvince.NAME AS ResidentProvinceNAME,
                           D_Resident.NAME AS ResidentNAME,
                           D_RESIDENTTYPE.NAME AS RESIDENTTYPENAME,
                           d_paymode.NAME AS DEPUTBANKNAME,
                           D_Relation.NAME AS RelationNAME,
                           D_ResidentDistrict.NAME AS ResidentDistrictNAME
                      From (((((((((((((M_PERSON_MJ
                      INNER  join D_BUREAUS on M_PERSON_MJ.BUREAUS = D_BUREAUS.CODE)
                      INNER join D_Sex on M_PERSON_MJ.Sex = D_Sex.Code)
                      left join D_MedicalSubsidy on M_PERSON_MJ.MEDICALSUBSIDY = D_MedicalSubsidy.code)
                      left join D_BUREAUSSTATE   on M_PERSON_MJ.BUREAUSSTATE = D_BUREAUSSTATE.code)
                      left join D_CANCELFLAG  on M_PERSON_MJ.CANCELFLAG = D_CANCELFLAG.code)
                      left join D_STUDENTFLAG   on M_PERSON_MJ.STUDENTFLAG = D_STUDENTFLAG.code)
                        LEFT JOIN D_NATION  ON M_PERSON_MJ.NATION=D_NATION.CODE)
                        LEFT JOIN D_RESIDENTTYPE ON D_RESIDENTTYPE.CODE=M_PERSON_MJ.RESIDENTTYPE)
                        LEFT JOIN D_ResidentProvince ON D_ResidentProvince.CODE=M_PERSON_MJ.ResidentProvince)
                        LEFT JOIN D_ResidentDistrict ON D_ResidentDistrict.CODE=M_PERSON_MJ.ResidentDistrict)
                        LEFT JOIN  D_Resident ON D_Resident.CODE=M_PERSON_MJ.Resident)
                        LEFT JOIN D_Relation ON D_Relation.CODE=M_PERSON_MJ.KINFOLKSRELATION)
                        LEFT JOIN d_paymode ON d_paymode.CODE=M_PERSON_MJ.DEDUCTMODE) 

                     Where 1 = 1
                        ");

            // Appended after the fixed text, so this is the only filter on the query.
            sbSql.Append(" And M_PERSON_MJ.MJPSNSN =").Append(NumberText(mjPsnsn));

            sbSelect[0] = sbSql.ToString();

            string[] tableNames = { "M_PERSON_MJ" };

            return OleDbHelper.GetDataSetFromTables(sbSelect, tableNames);
        }
        #endregion


        #region 查询门急病账户列表

        /// <summary>
        /// 查询门急病账户列表
        /// </summary>
        /// <param name="queryDataTable"></param>
        /// <returns></returns>
        public DataSet QueryMJPersonModifyList(DataTable queryDataTable)
        {
            // Only the first row of queryDataTable is read, so an empty table throws. This query
            // joins just five lookup tables. Bureau and subsidy match exactly, while ID card and
            // name use substring LIKE.
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("Select M_PERSON_MJ.*,\r\n                           D_BUREAUS.Name        As BUREAUSName,\r\n                           D_Sex.Name            As SexName,\r\n                           D_MedicalSubsidy.Name As MedicalSubsidyName,\r\n                           D_CANCELFLAG.Name     As CANCELFLAGNAME,\r\n                           D_BUREAUSSTATE.name   as BUREAUSSTATENAME\r\n                      From (((((M_PERSON_MJ\r\n                      INNER  join D_BUREAUS on M_PERSON_MJ.BUREAUS = D_BUREAUS.CODE)\r\n                      INNER join D_Sex on M_PERSON_MJ.Sex = D_Sex.Code)\r\n                      left join D_MedicalSubsidy on M_PERSON_MJ.MEDICALSUBSIDY = D_MedicalSubsidy.code)\r\n                      left join D_BUREAUSSTATE   on M_PERSON_MJ.BUREAUSSTATE = D_BUREAUSSTATE.code)\r\n                      left join D_CANCELFLAG  on M_PERSON_MJ.CANCELFLAG = D_CANCELFLAG.code)\r\n                     Where 1 = 1\r\n                        ");

            if (queryDataTable.Rows[0]["BUREAUS"] != null && !queryDataTable.Rows[0]["BUREAUS"].ToString().Trim().Equals(""))
            {
                sbSql.Append("  And M_PERSON_MJ.BUREAUS =  '").Append(QuoteText(queryDataTable.Rows[0]["BUREAUS"].ToString().Trim())).Append("'");
            }

            if (queryDataTable.Rows[0]["MEDICALSUBSIDY"] != null && !queryDataTable.Rows[0]["MEDICALSUBSIDY"].ToString().Trim().Equals(""))
            {
                sbSql.Append("  And M_PERSON_MJ.MEDICALSUBSIDY =  '").Append(QuoteText(queryDataTable.Rows[0]["MEDICALSUBSIDY"].ToString().Trim())).Append("'");
            }

            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                // '%value%' matches anywhere, so "Li" finds every name containing Li. A % or _
                // typed by the user stays a wildcard because QuoteText only doubles quotes.
                sbSql.Append(" And M_PERSON_MJ.IDCard Like '%").Append(QuoteText(queryDataTable.Rows[0]["IDCARD"].ToString().Trim())).Append("%'");
            }
            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                sbSql.Append(" And M_PERSON_MJ.NAME Like '%").Append(QuoteText(queryDataTable.Rows[0]["NAME"].ToString().Trim())).Append("%'");
            }

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }

        #endregion


        #endregion

        #region  保存

        #region 验证重复性

        /// <summary>
        /// 验证重复性
        /// </summary>
        /// <param name="Idcard"></param>
        /// <returns></returns>
        public bool CheckCard(string Idcard, string psnsn, out string name)
        {
            // Returns true with the name from another row that has the same ID card. When psnsn is
            // given, that person's own row is excluded, for the edit case. For example Idcard "A"
            // and psnsn "7" give "Select name From M_PERSON_MJ Where IDCard = 'A' and MJPSNSN<>7".
            name = "";
            string sql = "";

            sql = "Select name From M_PERSON_MJ Where IDCard = '" + QuoteText(Idcard) + "'";

            if (!string.IsNullOrEmpty(psnsn))
            { sql += " and MJPSNSN<>" + NumberText(psnsn); }

            // Anything other than null returned by GetOneValue counts as a duplicate.
            object o = OleDbHelper.GetOneValue(sql);

            if (o != null)
            {
                name = o.ToString();
                return true;
            }

            return false;
        }

        #endregion

        #region 修改门急病账户
        /// <summary>
        /// 修改门急病账户服务。
        /// </summary>
        /// <param name="dsPerson">门急病账户数据集　</param>
        /// <param name="oPerator">操作员</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool ModifyMJPerson(DataSet dsPerson, string oPerator, out string errorMessage)
        {
            errorMessage = "";

            // Read before the null check. When it is true, no update is issued, the empty
            // transaction is still committed, and the method returns true.
            bool needApprove = Util.NeedApprove();

            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                // The only path in this method that sets errorMessage.
                errorMessage = "没有数据！";
                return false;
            }
            DataRow p_mjperson = null;

            //包住所有表的操作
            int i;
            string tablename;
            for (i = 0; i < dsPerson.Tables.Count; i++)
            {
                // The table is found by an uppercase comparison of its name. When several tables
                // match, the last one wins, and its first row is read, which throws if that table
                // has no rows.
                tablename = dsPerson.Tables[i].TableName;	//表名
                if (tablename.ToUpper(CultureInfo.CurrentCulture).Equals("M_PERSON_MJ"))
                {
                    p_mjperson = dsPerson.Tables[i].Rows[0];	//主表＿基础信息
                }
            }
            string sDate = Util.GetSysDate();

            StringBuilder sbSql = new StringBuilder();

            List<string> xTableName = new List<string>();

            using (OleDbConnection conn = OleDbHelper.CreateConnection())
            {
                conn.Open();
                OleDbTransaction trans = conn.BeginTransaction();

                if (!needApprove)
                {
                    //门急病人员信息表
                    
                    if (p_mjperson != null)
                    {
                        // 26 markers, 25 in SET and one in WHERE. BUREAUS, PHOTOS, STATUS and the
                        // EXP_ columns are not listed, so the unit, the photo and the export state
                        // survive an edit.
                        sbSql.Append(@"UPDATE M_PERSON_MJ
                                           SET IDCARD            = ?,
                                               NAME              = ?,
                                               SEX               = ?,
                                               BIRTH             = ?,
                                               NATION            = ?,
                                               RESIDENTTYPE      = ?,
                                               ResidentDistrict  = ?,
                                               Resident          = ?,
                                               RESIDENTADDR      = ?,
                                               ADDRESS           = ?,
                                               KinfolksName      = ?,
                                               KinfolksRelation  = ?,
                                               KinfolksTel       = ?,
                                               ResidentProvince  = ?,
                                               MedicalSubsidy    = ?,
                                               OPERATOR          = ?,
                                               OPDATE            = ?,
                                               KINFOLKSMOBILE    = ?,
                                               DEDUCTMODE        = ?,
                                               DEDUCTCREDITCARDNO = ?,
                                               STUDENTFLAG       = ?,
                                               TREATMENT_START   = ?,
                                               TREATMENT_END     = ?,
                                               CANCELFLAG        = ?,
                                               BUREAUSSTATE      = ?
                                         WHERE MJPSNSN = ?");

                        // Binding is positional, so this order must match the SET list followed by
                        // the key. Unlike AddPerson, OPDATE, TREATMENT_START, TREATMENT_END and
                        // MJPSNSN are bound as VarChar here.
                        OleDbParameter[] prams = new OleDbParameter[]{
                                    new OleDbParameter("@IDCARD", OleDbType.VarChar),
                                    new OleDbParameter("@NAME", OleDbType.VarChar),
                                    new OleDbParameter("@SEX", OleDbType.VarChar),										
                                    new OleDbParameter("@BIRTH", OleDbType.Decimal),
                                    new OleDbParameter("@NATION", OleDbType.VarChar),
                                    new OleDbParameter("@RESIDENTTYPE", OleDbType.VarChar),
                                    new OleDbParameter("@ResidentDistrict", OleDbType.VarChar),   
                                    new OleDbParameter("@Resident", OleDbType.VarChar),
                                    new OleDbParameter("@RESIDENTADDR", OleDbType.VarChar),
                                    new OleDbParameter("@ADDRESS", OleDbType.VarChar),
                                    new OleDbParameter("@KinfolksName", OleDbType.VarChar),
                                    new OleDbParameter("@KinfolksRelation", OleDbType.VarChar),
                                    new OleDbParameter("@KinfolksTel", OleDbType.VarChar),
                                    new OleDbParameter("@ResidentProvince", OleDbType.VarChar),
                                    new OleDbParameter("@MedicalSubsidy", OleDbType.VarChar),
                                    new OleDbParameter("@OPERATOR", OleDbType.VarChar),
                                    new OleDbParameter("@OPDATE", OleDbType.VarChar),
                                    new OleDbParameter("@KINFOLKSMOBILE", OleDbType.VarChar),
                                    new OleDbParameter("@DEDUCTMODE", OleDbType.VarChar),
                                    new OleDbParameter("@DEDUCTCREDITCARDNO", OleDbType.VarChar),
                                    new OleDbParameter("@STUDENTFLAG", OleDbType.VarChar),
                                    new OleDbParameter("@TREATMENT_START", OleDbType.VarChar),
                                    new OleDbParameter("@TREATMENT_END", OleDbType.VarChar),
                                    new OleDbParameter("@CANCELFLAG", OleDbType.VarChar),
                                    new OleDbParameter("@BUREAUSSTATE", OleDbType.VarChar),
                                    new OleDbParameter("@MJPSNSN", OleDbType.VarChar)                        
                                };

                        prams[0].Value = p_mjperson["IDCARD"].ToString();
                        prams[1].Value = p_mjperson["NAME"].ToString();
                        prams[2].Value = p_mjperson["SEX"].ToString();
                        prams[3].Value = p_mjperson["BIRTH"].ToString();
                        prams[4].Value = p_mjperson["NATION"].ToString();
                        prams[5].Value = p_mjperson["RESIDENTTYPE"].ToString();
                        prams[6].Value = string.IsNullOrEmpty(p_mjperson["ResidentDistrict"].ToString()) ? DBNull.Value : p_mjperson["ResidentDistrict"];
                        prams[7].Value = string.IsNullOrEmpty(p_mjperson["Resident"].ToString()) ? DBNull.Value : p_mjperson["Resident"];
                        prams[8].Value = string.IsNullOrEmpty(p_mjperson["RESIDENTADDR"].ToString()) ? DBNull.Value : p_mjperson["RESIDENTADDR"];
                        prams[9].Value = string.IsNullOrEmpty(p_mjperson["ADDRESS"].ToString()) ? DBNull.Value : p_mjperson["ADDRESS"];
                        prams[10].Value = string.IsNullOrEmpty(p_mjperson["KinfolksName"].ToString()) ? DBNull.Value : p_mjperson["KinfolksName"];
                        prams[11].Value = string.IsNullOrEmpty(p_mjperson["KinfolksRelation"].ToString()) ? DBNull.Value : p_mjperson["KinfolksRelation"];
                        prams[12].Value = string.IsNullOrEmpty(p_mjperson["KinfolksTel"].ToString()) ? DBNull.Value : p_mjperson["KinfolksTel"];
                        prams[13].Value = string.IsNullOrEmpty(p_mjperson["ResidentProvince"].ToString()) ? DBNull.Value : p_mjperson["ResidentProvince"];
                        prams[14].Value = string.IsNullOrEmpty(p_mjperson["MedicalSubsidy"].ToString()) ? DBNull.Value : p_mjperson["MedicalSubsidy"];
                        // The operator comes from the argument, not from the row.
                        prams[15].Value = oPerator;
                        prams[16].Value = sDate;
                        prams[17].Value = string.IsNullOrEmpty(p_mjperson["KINFOLKSMOBILE"].ToString()) ? DBNull.Value : p_mjperson["KINFOLKSMOBILE"];
                        prams[18].Value = string.IsNullOrEmpty(p_mjperson["DEDUCTMODE"].ToString()) ? DBNull.Value : p_mjperson["DEDUCTMODE"];
                        prams[19].Value = string.IsNullOrEmpty(p_mjperson["DEDUCTCREDITCARDNO"].ToString()) ? DBNull.Value : p_mjperson["DEDUCTCREDITCARDNO"];
                        prams[20].Value = string.IsNullOrEmpty(p_mjperson["STUDENTFLAG"].ToString()) ? DBNull.Value : p_mjperson["STUDENTFLAG"];
                        prams[21].Value = string.IsNullOrEmpty(p_mjperson["TREATMENT_START"].ToString()) ? DBNull.Value : p_mjperson["TREATMENT_START"];
                        prams[22].Value = string.IsNullOrEmpty(p_mjperson["TREATMENT_END"].ToString()) ? DBNull.Value : p_mjperson["TREATMENT_END"];
                        prams[23].Value = string.IsNullOrEmpty(p_mjperson["CANCELFLAG"].ToString()) ? DBNull.Value : p_mjperson["CANCELFLAG"];
                        prams[24].Value = string.IsNullOrEmpty(p_mjperson["BUREAUSSTATE"].ToString()) ? DBNull.Value : p_mjperson["BUREAUSSTATE"];
                        // An empty key becomes NULL, so WHERE MJPSNSN = NULL updates no row while
                        // the method still returns true.
                        prams[25].Value = string.IsNullOrEmpty(p_mjperson["MJPSNSN"].ToString()) ? DBNull.Value : p_mjperson["MJPSNSN"];
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), prams);
                        // Empties the builder after the command has run.
                        sbSql.Remove(0, sbSql.Length);  //清空sbSql					
                    }
                }
                // Commits the update, or an empty transaction when approval is needed or no
                // M_PERSON_MJ table was found.
                trans.Commit();
            }
            return true;
        }
        #endregion
        #endregion
    }
}
