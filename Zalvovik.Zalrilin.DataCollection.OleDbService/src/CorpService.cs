/*
 * Reads and writes corporation (M_CORPORATION), department (M_Department) and person records
 * through OleDbHelper, mostly as SQL text built here, and returns DataSets or flags. Each
 * corporation owns a head department whose Id equals its CORPSN, with Dept_Belong set to -1 or to
 * the number of the corporation it reports to; the add, import and change paths in this class
 * create or update that head row alongside the corporation. New keys come from Util.GetSerialNo or
 * CommonService.GetSerialNo before any row is written. Corporation changes and cancellations go
 * through M_CORPCHGRECORD and M_CORPCHGDETAIL. Depending on Util.NeedApprove, they are applied at
 * once or left with APPROVEFLAG 0 until UpdateCorpApprove or SaveCorpLogoutApprove records a
 * decision. The import paths match incoming corporations to stored ones by SSN and persons by
 * IDCARD, reusing the stored keys they find.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalvovik.Zalrilin.DataCollection.IService;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using System.Data.OleDb;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// 单位管理
    /// </summary>
    public class CorpService : MarshalByRefObject, ICorpService
    {
        #region 导入用SQL常量
        /// <summary>
        /// Positional OLE DB statements: the provider binds each '?' by its place, not by its name.
        /// Each Build...Parameters array further down must therefore list its parameters in exactly
        /// the column order of the matching statement in this block.
        /// </summary>
        private const string SQL_SELECT_CORPSN_FROM_M_CORPORATION = "SELECT CorpSN FROM M_Corporation WHERE SSN = ?";
        private const string SQL_DELETE_FROM_M_CORPORATION = "DELETE FROM M_Corporation WHERE CorpSN = ?";
        /// <summary>
        /// Fifty-one columns. BuildCorporationInfoParameters returns its parameters in the same
        /// order, and ImportCorpBasicInfo fills them by name and runs this once per imported
        /// corporation. Any stored row with the same SSN has already been deleted at that point.
        /// </summary>
        private const string SQL_INSERT_INTO_M_CORPORATION = "INSERT INTO M_Corporation (CORPSN, SSN, FEEAREACODE, NAME, SHORTNAME, CORPTYPE, BELONG, ECOTYPE, SCHOOLTYPE, SCHOOLCREATOR, TRADEPROPERTY, TRADECODE, TRADE, SUPERIOR, INCOREGSTATE, INCOREGADDR, INCOLICENSETYPE, INCOLICENSENO, INCOLICENSEDATE, INCOLICENSEUSEFULLIFE, APPROVECORP, APPROVEDATE, APPROVEFILENO, DELEGATECORPTYPE, DELEGATENAME, DELEGATEIDNO, DELEGATETEL, FEEMANAGER, FEEMANAGERDEPT, FEEMANAGERTEL, FEEBANK, FEEBANKACCNAME, FEEBANKACCOUNT, ORGCODE, SSREGORG, LICENSEDDATE, DIRECTORCODE, DISTRICTCODE, ADDRESS, ZIP, TEL, FAX, URL, EMAIL, JOINDATE, STATUS, OPERATOR, OPDATE, EXP_STATUS, EXP_BATCH_NO, EXP_DATE) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        private const string SQL_DELETE_FROM_M_DEPARTMENT = "DELETE FROM M_Department WHERE Id = ?";
        /// <summary>
        /// Used for the head department of each imported corporation, with ID and CORP_BELONG both
        /// set to the corporation number, and for departments created while persons are imported.
        /// Values are bound in the order of BuildDepartmentInfoParameters.
        /// </summary>
        private const string SQL_INSERT_INTO_M_DEPARTMENT = "INSERT INTO M_Department (ID, CORP_BELONG, DEPT_BELONG, CUSTOM_ID, NAME, DEPT_TYPE, STATUS) VALUES (?, ?, ?, ?, ?, ?, ?)";
        private const string SQL_SELECT_PSNSN_FROM_M_PERSON = "SELECT PsnSN FROM M_Person WHERE IDCard = ?";
        private const string SQL_DELETE_FROM_M_PERSON = "DELETE FROM M_Person WHERE PsnSN = ?";
        /// <summary>
        /// Forty-nine columns, matching BuildPersonInfoParameters one to one. ImportPsnBasicInfo
        /// overrides the key, date, status and defaulted columns and copies every other value from
        /// the M_Person input row by upper-cased column name.
        /// </summary>
        private const string SQL_INSERT_INTO_M_PERSON = "INSERT INTO M_Person (PSNSN, DEPT_ID, CORPSN, IDCARD, NAME, SEX, BIRTH, NATION, HOMEPLACE, RESIDENTTYPE, RESIDENTADDR, ADDRESS, ZIP, TEL, FEEPSNTYPE, MEDPSNTYPE, ICCARD, KinfolksName, KinfolksIDCard, KinfolksSex, KinfolksRelation, KinfolksTel, KinfolksAddr, KinfolksZipCode, FeeMan, FeeMethod, DeductMode, DeductCreditCardNo, ResidentProvince, MedicalSubsidy, JoinDate, Status, Operator, OpDate, Exp_Status, Exp_Batch_No, Exp_Date, LSCBRYBS,DNCBBS, ResidentDistrict, Resident, KINFOLKSCARDTYPE,KINFOLKSMOBILE,PayMan,DEPUTYBANK,DEPUTYBANKACCOUNT,ZJLX,ZJHM,Country) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ,?,?,?)";
        /// <summary>
        /// These three person side-table deletes and the M_Person delete share the single-parameter
        /// array from BuildPsnSNParameters. Together they clear a person's stored rows before the
        /// person is inserted again under the same PsnSN.
        /// </summary>
        private const string SQL_DELETE_FROM_M_PSNAPPOINTEDHOSPITAL = "DELETE FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = ?";
        /// <summary>
        /// Filled by index from BuildAppointedHospitalInfoParameters in ImportPsnBasicInfo, where
        /// HOSP_5 is always sent as DBNull.
        /// </summary>
        private const string SQL_INSERT_INTO_M_PSNAPPOINTEDHOSPITAL = "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1, HOSP_2, HOSP_3, HOSP_4, HOSP_5, OPERATOR, OPDATE) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
        private const string SQL_DELETE_FROM_M_PSNOTHERDEALINFO = "DELETE FROM M_PSNOTHERDEALINFO WHERE PSNSN = ?";
        private const string SQL_INSERT_INTO_M_PSNOTHERDEALINFO = "INSERT INTO M_PSNOTHERDEALINFO (PSNSN, ALLOCDATE, ENDDATE, LINKMAN, LINKMANTEL, ADDRESS, ZIP) VALUES (?, ?, ?, ?, ?, ?, ?)";
        private const string SQL_DELETE_FROM_M_PSNOTHERHOSPINFO = "DELETE FROM M_PSNOTHERHOSPINFO WHERE PSNSN = ?";
        private const string SQL_INSERT_INTO_M_PSNOTHERHOSPINFO = "INSERT INTO M_PSNOTHERHOSPINFO (PSNSN, HOSPSN, HOSPFULLNAME, HOSPADDR, HOSPZIP, HOSPTEL, HOSPLEVEL, BEGINDATE, ENDDATE) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
        #endregion

        /// <summary>
        /// The class holds no fields, so every call works only from its arguments and the database.
        /// As a MarshalByRefObject, an instance can be called by reference across
        /// application-domain boundaries.
        /// </summary>
        public CorpService()
        {
        }

        /// <summary>
        /// 导入 Excel 单位信息
        /// </summary>
        /// <param name="operatorId">操作员标识</param>
        /// <param name="ds">单位信息集合</param>
        public bool ImportCorporations(string operatorId, DataSet ds)
        {
            #region 2009-3-5修改
            // Builds one UPDATE or INSERT for each corporation row, plus one statement for its
            // head department, and sends them all to OleDbHelper.ExecuteUpdate in a single call at
            // the end. It returns false without touching the database when there is no table or
            // the first table is empty; otherwise it returns true once ExecuteUpdate returns.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            // One timestamp covers the whole batch, so every row gets the same OPDATE. Its first
            // eight characters become EXP_DATE, so Util.GetSysDate must return at least eight
            // characters or Substring throws.
            string opDate = Util.GetSysDate();
            List<string> updateSentences = new List<string>();
            // Reused for every row and emptied at the end of each iteration, so each corporation
            // contributes exactly one department statement to the list.
            StringBuilder deptSQL = new StringBuilder();
            string corpSN;
            // The loop bound comes from Tables[0], but rows are read from the table named
            // m_corporation. The caller must therefore make m_corporation the first table in the
            // set, or the index can run past its rows.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dataRow = ds.Tables["m_corporation"].Rows[i];
                // These stamps are written into the row itself, which is where makeInsertSentence
                // and makeUpdateSentence read them. EXP_DATE is always non-empty, so it ends up as
                // the last SET item of the generated UPDATE.
                dataRow["OPDATE"] = opDate;
                dataRow["OPERATOR"] = operatorId;
                dataRow["STATUS"] = "1";
                // DBNull gives an empty string from ToString. The insert therefore writes null for
                // EXP_BATCH_NO, and the update leaves the stored value unchanged.
                dataRow["EXP_BATCH_NO"] = DBNull.Value;
                dataRow["EXP_DATE"] = opDate.Substring(0, 8);
                dataRow["EXP_STATUS"] = 1;
                //判断是新增单位，还是更新单位,CorpSN不为-1的是更新，为-1的是新增
                corpSN = "";
                // A CORPSN other than DBNull or -1 means the corporation already exists and is
                // updated under that number. DBNull or -1 means a new corporation. Convert.ToInt32
                // throws if CORPSN holds text that is not a whole number.
                if ((dataRow["CORPSN"] != DBNull.Value) && Convert.ToInt32(dataRow["CORPSN"]) != -1)
                {
                    corpSN = Convert.ToString(dataRow["CORPSN"]);//单位编码
                    dataRow["CORPSN"] = corpSN;
                    // Fee corporation rule: with a superior corporation and FEETYPE '1', the
                    // superior pays; in every other case the corporation pays for itself. Example:
                    // CORPSN 700 with SUPERIORCORP 500 and FEETYPE '1' gives FEECORP 500, while
                    // the same row with FEETYPE '2' gives FEECORP 700.
                    if (dataRow["SUPERIORCORP"] != null && !dataRow["SUPERIORCORP"].ToString().Equals(""))
                    {
                        if (dataRow["FEETYPE"].ToString().Trim().Equals("1"))
                        {
                            dataRow["FEECORP"] = dataRow["SUPERIORCORP"];
                        }
                        else
                        {
                            dataRow["FEECORP"] = Convert.ToInt64(corpSN);
                        }

                    }
                    else
                    {
                        dataRow["FEECORP"] = Convert.ToInt64(corpSN);
                    }
                    //修改单位
                    updateSentences.Add(makeUpdateSentence(dataRow));


                    //将主管部门覆盖为当前单位信息
                    deptSQL.Append("update m_department set name='")
                        .Append(Convert.ToString(dataRow["name"]).Replace("'", "''"));
                    // The head department (Id = corpSN) is rewritten with the corporation's name
                    // and parent, with single quotes in the name doubled. With SUPERIORCORP set,
                    // Dept_Belong takes FEECORP, so in the FEETYPE '2' example it becomes 700, the
                    // corporation's own number. Without a superior it becomes -1.
                    if (dataRow["SUPERIORCORP"] != null && !dataRow["SUPERIORCORP"].ToString().Trim().Equals(""))
                    {
                        deptSQL.Append("',dept_belong=").Append(dataRow["FEECORP"]);
                    }
                    else
                    {
                        deptSQL.Append("',dept_belong=-1");
                    }
                    // Status is forced back to 1. The statement targets Id = corpSN, the head
                    // department written when the corporation was first added.
                    deptSQL.Append(",Status = 1 Where Id = ").Append(corpSN);
                    updateSentences.Add(deptSQL.ToString());
                }
                else
                {
                    // A new corporation takes a fresh number here. That number is both its CORPSN
                    // and the ID of the head department inserted below.
                    corpSN = Util.GetSerialNo("CORPSN");

                    dataRow["CORPSN"] = corpSN;
                    if (dataRow["SUPERIORCORP"] != null && !dataRow["SUPERIORCORP"].ToString().Equals(""))
                    {

                        if (dataRow["FEETYPE"].ToString().Trim().Equals("1"))
                        {
                            dataRow["FEECORP"] = dataRow["SUPERIORCORP"];
                        }
                        else
                        {
                            dataRow["FEECORP"] = Convert.ToInt64(corpSN);
                        }

                    }
                    else
                    {
                        dataRow["FEECORP"] = Convert.ToInt64(corpSN);
                    }

                    //增加单位
                    updateSentences.Add(makeInsertSentence(dataRow));

                    //增加然后单位与部门信息关联
                    deptSQL.Append("INSERT INTO M_DEPARTMENT (");
                    deptSQL.Append("ID,");
                    deptSQL.Append("CORP_BELONG,");
                    deptSQL.Append("DEPT_BELONG,");
                    deptSQL.Append("NAME,");
                    deptSQL.Append("STATUS");
                    deptSQL.Append(") VALUES (");
                    deptSQL.Append(corpSN).Append(",");
                    deptSQL.Append(corpSN).Append(",");
                    // Same parent rule as the update branch: FEECORP when a superior is set,
                    // otherwise -1.
                    if (dataRow["SUPERIORCORP"] != null && !dataRow["SUPERIORCORP"].ToString().Trim().Equals(""))
                    {
                        deptSQL.Append(dataRow["FEECORP"]).Append(",");
                    }
                    else
                    {
                        deptSQL.Append("-1,");
                    }

                    // The department name is the only quoted value in this insert, and its single
                    // quotes are doubled so the literal stays intact.
                    deptSQL.Append("'").Append(dataRow["NAME"].ToString().Replace("'", "''")).Append("',");
                    deptSQL.Append("0,");
                    deptSQL.Append("1");
                    deptSQL.Append(")");

                    updateSentences.Add(deptSQL.ToString());
                }
                // Empties the builder for the next row. Without this, every later department
                // statement would repeat the text of the earlier rows.
                deptSQL.Remove(0, deptSQL.Length);
            }
            // For each row the corporation statement comes first and its department statement
            // second, and ExecuteUpdate receives them in that order.
            string[] sens = updateSentences.ToArray();
            #endregion
            OleDbHelper.ExecuteUpdate(sens);
            return true;
        }



        /// <summary>
        /// 通过单位编码取得单位和部门信息
        /// </summary>
        /// <param name="Ssn">单位编码</param>
        /// <returns>单位和部门信息DataSet</returns>
        public DataSet GetCorpDeptPsnBySsn(string Ssn)
        {
            #region 2009-3-5修改
            /*
            第一个是单位表：M_CORPORATION
            第二个是部门表：M_DEPARTMENT
            第三个是人员和M_CORPORATION的联合表:M_PERSON
            第四个是单位待遇享受情况与单位表的联合表:M_YLYX_SJQK
           */
            string[] strSelArr = new string[4];
            // Null becomes an empty string and single quotes are doubled, so the value can sit
            // inside the quoted literal of all four queries.
            Ssn = (Ssn ?? "").Replace("'", "''");
            strSelArr[0] = string.Format("SELECT * FROM M_CORPORATION WHERE SSN = '{0}'", Ssn);
            // Departments are found through M_CORPORATION by SSN, so every department whose
            // CORP_BELONG is that corporation is returned, the head department included.
            strSelArr[1] = string.Format("SELECT D.* FROM M_DEPARTMENT D INNER JOIN M_CORPORATION C ON D.CORP_BELONG = C.CORPSN WHERE C.SSN = '{0}'", Ssn);
            // This join selects every column of both tables, so the M_PERSON result also carries
            // the corporation's columns next to each person.
            strSelArr[2] = string.Format("SELECT * FROM M_PERSON,M_CORPORATION WHERE M_PERSON.CORPSN = M_CORPORATION.CORPSN AND M_CORPORATION.SSN='{0}'", Ssn);
            strSelArr[3] = string.Format("SELECT M_YLYX_SJQK.* FROM M_YLYX_SJQK,M_CORPORATION WHERE M_YLYX_SJQK.CORPSN = M_CORPORATION.CORPSN AND M_CORPORATION.SSN='{0}'", Ssn);

            // The names are given in the same order as the four queries above and label the tables
            // of the returned DataSet.
            string[] strTableNameArr = new string[4] { "M_CORPORATION", "M_DEPARTMENT", "M_PERSON", "M_YLYX_SJQK" };
            #endregion
            return OleDbHelper.GetDataSetFromTables(strSelArr, strTableNameArr);
        }

        /// <summary>
        /// 增加单位
        /// </summary>
        /// <param name="ds">参数DateSet</param>
        /// <param name="corpSN">用于返回新增的CorpSN</param>
        /// <returns>增加单位是否成功</returns>
        public bool AddCorporation(DataSet ds, out string corpSN, out string errorMessage)
        {
            // Both out values start empty. errorMessage is never set anywhere below, and corpSN
            // ends as the number of the last row handled.
            errorMessage = "";
            corpSN = "";
            #region 2009-3-6修改
            // Besides being non-empty, the set must hold a table named m_corporation (the name
            // indexer returns null for a missing table, and Rows then throws). It must also hold
            // m_department, which receives the head-department rows.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables["m_corporation"].Rows.Count == 0)//参数为空
            {
                return false;
            }
            for (int i = 0; i < ds.Tables["m_corporation"].Rows.Count; i++)
            {
                DataRow dataRow = ds.Tables["m_corporation"].Rows[i];
                string id = dataRow["OPERATOR"].ToString();
                // Read once per row. Convert.ToInt64 below needs it to contain digits only.
                string date = Util.GetSysDate();
                StringBuilder strSQL = new StringBuilder();
                //判断是新增单位，还是更新单位,CorpSN不为-1的是更新，为-1的是新增
                if ((dataRow["CORPSN"] != DBNull.Value) && Convert.ToInt32(dataRow["CORPSN"]) != -1)
                {
                    // An existing number (not DBNull and not -1) is kept; otherwise a new one is
                    // taken from Util.GetSerialNo('CORPSN') just below.
                    corpSN = Convert.ToString(dataRow["CORPSN"]);
                }
                else
                {
                    corpSN = Util.GetSerialNo("CORPSN");
                }

                // Both values go back into the row as Int64 so that the DataSet update writes
                // numbers into these columns.
                dataRow["Opdate"] = Convert.ToInt64(date);
                dataRow["CORPSN"] = Convert.ToInt64(corpSN);
                // Because self is set to true just above, the head department row below gets
                // Dept_Belong -1.
                bool self = true;

                // The head department row is added to the caller's own m_department table. It is
                // written together with the corporation by the UpdateDataSet call at the end.
                DataTable dt = ds.Tables["m_department"];
                //支付方式为单位划账 部门信息也在M_CORPORATION 
                //但是支付方式为单位直付 部门表新建一条记录
                DataRow drDept = dt.NewRow();
                // Head department: Id and Corp_Belong both equal the corporation number, Status is
                // 1, and the name is copied from the corporation row.
                drDept["Status"] = 1;
                drDept["Id"] = Convert.ToInt64(corpSN);
                drDept["Corp_Belong"] = Convert.ToInt64(corpSN);
                drDept["Name"] = dataRow["Name"];
                if (self)
                {
                    drDept["Dept_Belong"] = "-1";
                }
                else
                {
                    drDept["Dept_Belong"] = dataRow["FeeCorp"];
                }
                dt.Rows.Add(drDept);
            }

            // The 'Where 1 = 0' queries return no rows but carry each table's columns. They
            // describe the two tables to OleDbHelper.UpdateDataSet, while the rows to write come
            // from ds.
            string[] strSelArr = new string[2];
            strSelArr[0] = "Select * From m_corporation Where 1 = 0";
            strSelArr[1] = "Select * From m_department Where 1 = 0";
            string[] strTableNameArr = new string[] { "m_corporation", "m_department" };
            #endregion
            // The value returned by UpdateDataSet is not examined, and the method reports true
            // whenever the call returns.
            OleDbHelper.UpdateDataSet(ds, strSelArr, strTableNameArr, true);
            return true;
        }

        /// <summary>
        /// 获取新增单位用数据集
        /// </summary>
        /// <returns>单位数据集</returns>
        public DataSet GetEmptyCorp()
        {
            #region 2009-3-6修改
            // Returns empty m_corporation and m_department tables that have all their columns. A
            // caller fills them and hands them back to AddCorporation, whose table names match
            // these.
            string[] sqls = new string[2];
            sqls[0] = "select * from m_corporation where 1=0";
            sqls[1] = "select * from m_department where 1=0";
            string[] tableNames = new string[] { "m_corporation", "m_department" };
            #endregion
            return OleDbHelper.GetDataSetFromTables(sqls, tableNames);
        }

        /// <summary>
        /// 获取所有的单位
        /// </summary>
        /// <returns>单位信息数据集</returns>
        public DataSet GetAllCorps(string condition)
        {
            #region 2009-3-9修改
            // condition is appended as raw WHERE text, so it must be valid SQL over M_CORPORATION
            // columns. A null or empty condition returns null rather than every row; the
            // parameterless overload below covers the unfiltered case.
            if (!String.IsNullOrEmpty(condition))
            {
                String sqlSentence = "select * from M_CORPORATION where " + condition;
                return OleDbHelper.GetDataSet(sqlSentence);
            }
            return null;
            #endregion
        }

        /// <summary>
        /// 获取所有单位用于预加载缓存
        /// </summary>
        /// <returns>单位信息数据集</returns>
        public DataSet GetAllCorps()
        {
            // Returns every row of M_CORPORATION, whatever its STATUS.
            string sql = "select * from M_CORPORATION";
            return OleDbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// 取得单位部门
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <returns>单位的数据集</returns>
        public DataSet GetCorpAndDept(string corpSN)
        {
            #region 2009-3-9修改
            // corpSN goes unquoted into both queries, so it must be a number. The second table
            // holds every department of the corporation, the head department included.
            string[] sql = new string[2];
            sql[0] = "select * from m_corporation where corpsn=" + corpSN;
            sql[1] = "select * from m_department where CORP_BELONG=" + corpSN;
            string[] tableNames = new string[] { "m_corporation", "m_department" };
            #endregion
            return OleDbHelper.GetDataSetFromTables(sql, tableNames);
        }

        /// <summary>
        /// 取单位
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <returns>单位数据集</returns>
        public DataSet GetCorp(string corpSN)
        {
            // Reads M_Department, not M_CORPORATION. The head department stands for its
            // corporation because its Id equals the CORPSN.
            StringBuilder sb = new StringBuilder();
            sb.Append(" Select  a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, ");
            sb.Append(" a.Name, a.Dept_Type, a.Status from m_department a ");
            // '-1' selects the head departments of all corporations whose SUPERIORCORP is null;
            // any other value selects the single department with that Id. A null corpSN throws on
            // Equals.
            if (corpSN.Equals("-1"))
            {
                sb.Append(" where a.id  in (select corpsn as id from m_corporation where superiorcorp is null )");
            }
            else
            {
                sb.Append(" where a.id=")
                    .Append(corpSN);
            }
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 获取所有下级单位
        /// </summary>
        /// <param name="corpSN">单位顺序号</param>
        /// <returns>所有下级单位DataSet</returns>
        public DataSet GetFeeCorps(string corpSN)
        {
            #region 2009-3-9修改
            // Lists the corporations that pay through the given one (FEECORP equal to it), leaving
            // out the given one itself. The constant flag column marks every row as 'corp' for the
            // caller.
            string strSql = "Select 'corp' as flag,corpsn as id,name From M_Corporation Where feecorp<>corpsn and feecorp =" + corpSN;
            #endregion
            return OleDbHelper.GetDataSet(strSql);
        }

        /// <summary>
        /// 取得下级部门数据集
        /// </summary>
        /// <param name="deptId">部门编码</param>
        /// <returns>下级部门数据集</returns>
        public DataSet GetChildDepartments(string deptId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Select Id, Corp_Belong, Dept_Belong, Custom_Id, Name, Dept_Type, Status ");
            sb.Append(" From M_Department ");
            // Id <> Corp_Belong drops head departments. Without this test, the head department of
            // a corporation whose Dept_Belong points at deptId would be listed as a child
            // department.
            sb.Append(" Where Id <> Corp_Belong ");
            sb.Append(" And Dept_Belong = ").Append(deptId);
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 取得一级部门信息
        /// </summary>
        /// <param name="corpSN">单位编码（-1：取全部一级部门）</param>
        /// <returns>一级部门数据集</returns>
        public DataSet GetFirstLevelDepartmentInfo(string corpSN)
        {
            // '-1' returns every top-level department (Dept_Belong -1), which includes the head
            // departments of corporations without a superior. Any other value returns the single
            // department whose Id is corpSN, that is, the corporation's head department. Both
            // lists are ordered by Id.
            StringBuilder sb = new StringBuilder();
            //查询参数的单位下的所有一级部门
            if (corpSN.Equals("-1"))
            {
                sb.Append("Select a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, a.Name, a.Dept_Type, a.Status ");
                sb.Append("From M_Department a ");
                sb.Append("Where a.Dept_Belong = -1 ");
                sb.Append("Order By a.Id");
            }
            else
            {
                sb.Append("Select a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, a.Name, a.Dept_Type, a.Status ");
                sb.Append("From M_Department a ");
                sb.Append("Where Id = ").Append(corpSN).Append(" ");
                sb.Append("Order By a.Id");

            }
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 增加或修改部门
        /// </summary>
        /// <param name="dsPara">参数DateSet</param>
        /// <returns>成功或失败</returns>
        public bool AddOrUpdateDept(DataSet dsPara)
        {
            // Only the first row of the first table is read. A null set or a set without tables
            // returns false, but an empty first table throws at Rows[0].
            if (dsPara == null || dsPara.Tables.Count == 0)//参数为空
            {
                return false;
            }
            StringBuilder strSQL = new StringBuilder();
            // An ID of '-1', ignoring surrounding spaces, means a new department. It gets a number
            // from Util.GetSerialNo under the same 'CORPSN' key used for corporations. Any other
            // ID updates that department.
            string id = Convert.ToString(dsPara.Tables[0].Rows[0]["ID"]);
            //判断是增加部门还是修改部门
            if (id.Trim().Equals("-1"))//id为-1,增加部门，不为-1，修改部门
            {
                id = Util.GetSerialNo("CORPSN");
                #region 增加部门
                strSQL.Append("INSERT INTO M_DEPARTMENT (");
                strSQL.Append("ID,");
                strSQL.Append("CORP_BELONG,");
                strSQL.Append("DEPT_BELONG,");
                strSQL.Append("CUSTOM_ID,");
                strSQL.Append("NAME,");
                strSQL.Append("DEPT_TYPE,");
                strSQL.Append("STATUS");
                strSQL.Append(") VALUES (");
                strSQL.Append(id).Append(",");
                // CORP_BELONG, DEPT_BELONG and STATUS are written without quotes, so the row must
                // hold numbers in them.
                strSQL.Append("")
                    .Append(dsPara.Tables[0].Rows[0]["CORP_BELONG"].ToString())
                    .Append(",");
                strSQL.Append("")
                    .Append(dsPara.Tables[0].Rows[0]["DEPT_BELONG"].ToString())
                    .Append(",");
                // A blank CUSTOM_ID or DEPT_TYPE becomes SQL Null instead of an empty string.
                // Spaces are ignored by this test but kept when a non-blank value is written.
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString().Trim()))
                {
                    strSQL.Append("").Append("Null, ");
                }
                else
                {
                    strSQL.Append("'")
                    .Append(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString())
                    .Append("',");
                }

                // The name is the only value whose single quotes are doubled before it goes into
                // the statement.
                strSQL.Append("'")
                    .Append(dsPara.Tables[0].Rows[0]["NAME"].ToString().Replace("'", "''"))
                    .Append("',");
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["DEPT_TYPE"].ToString().Trim()))
                {
                    strSQL.Append("").Append("Null, ");
                }
                else
                {
                    strSQL.Append("'")
                    .Append(dsPara.Tables[0].Rows[0]["DEPT_TYPE"].ToString())
                    .Append("',");
                }

                strSQL.Append("")
                    .Append(dsPara.Tables[0].Rows[0]["STATUS"].ToString())
                    .Append("");
                strSQL.Append(")");
                #endregion
            }
            else
            {
                #region 修改部门
                // The update rewrites every column except ID and CORP_BELONG, so this path never
                // moves a department to another corporation.
                strSQL.Append("UPDATE M_DEPARTMENT SET ");
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString().Trim()))
                {
                    strSQL.Append("CUSTOM_ID = ").Append("Null, ");
                }
                else
                {
                    strSQL.Append("CUSTOM_ID = '")
                        .Append(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString())
                        .Append("',");
                }
                strSQL.Append("NAME = '")
                    .Append(dsPara.Tables[0].Rows[0]["NAME"].ToString().Replace("'", "''"))
                    .Append("',");
                strSQL.Append("DEPT_BELONG = '")
                    .Append(dsPara.Tables[0].Rows[0]["DEPT_BELONG"].ToString())
                    .Append("',");
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["DEPT_Type"].ToString().Trim()))
                {
                    strSQL.Append("DEPT_Type = ").Append("Null, ");
                }
                else
                {
                    strSQL.Append("DEPT_Type ='")
                        .Append(dsPara.Tables[0].Rows[0]["DEPT_Type"])
                        .Append("',");
                }
                strSQL.Append("STATUS = ")
                    .Append(dsPara.Tables[0].Rows[0]["STATUS"].ToString())
                    .Append("");
                strSQL.Append(" WHERE ");
                // id here is still the ID read from the row, because only the insert branch
                // replaces it with a new number.
                strSQL.Append(" ID  = ").Append(id);
                #endregion

            }
            // A single statement is sent either way. true is returned whenever ExecuteUpdate
            // returns.
            OleDbHelper.ExecuteUpdate(strSQL.ToString());
            return true;
        }

        /// <summary>
        /// 增加Insert语句
        /// </summary>
        /// <param name="dataRow">单位数据DataRow</param>
        /// <returns>Insert语句</returns>
        private string makeInsertSentence(DataRow dataRow)
        {
            // Builds one literal INSERT for M_CORPORATION from a corporation row. The column list
            // and the value blocks after VALUES must stay in the same order, with exactly one
            // block per column.
            StringBuilder insertSentence = new StringBuilder();
            insertSentence.Append("INSERT INTO M_CORPORATION (");
            insertSentence.Append("CORPSN,");

            #region 2009-3-9修改
            insertSentence.Append("SSN,");
            insertSentence.Append("FEEAREACODE,");
            insertSentence.Append("PAYAREA,");
            insertSentence.Append("SUPERIORCORP,");
            insertSentence.Append("FEETYPE,");
            insertSentence.Append("FEECORP,");
            insertSentence.Append("NAME,");
            insertSentence.Append("SHORTNAME,");
            insertSentence.Append("CORPTYPE,");
            insertSentence.Append("BELONG,");
            insertSentence.Append("ECOTYPE,");
            insertSentence.Append("TRADEPROPERTY,");
            insertSentence.Append("TRADECODE,");
            insertSentence.Append("TRADE,");
            insertSentence.Append("SUPERIOR,");
            insertSentence.Append("INCOREGSTATE,");
            insertSentence.Append("INCOREGADDR,");
            insertSentence.Append("INCOLICENSETYPE,");
            insertSentence.Append("INCOLICENSENO,");
            insertSentence.Append("INCOLICENSEDATE,");
            insertSentence.Append("INCOLICENSEUSEFULLIFE,");
            insertSentence.Append("APPROVECORP,");
            insertSentence.Append("APPROVEDATE,");
            insertSentence.Append("APPROVEFILENO,");
            insertSentence.Append("DELEGATECORPTYPE,");
            insertSentence.Append("DELEGATENAME,");
            insertSentence.Append("DELEGATEIDNO,");
            insertSentence.Append("DELEGATETEL,");
            insertSentence.Append("FEEMANAGER,");
            insertSentence.Append("FEEMANAGERDEPT,");
            insertSentence.Append("FEEMANAGERTEL,");
            insertSentence.Append("FEEBANK,");
            insertSentence.Append("FEEBANKACCNAME,");
            insertSentence.Append("FEEBANKACCOUNT,");
            insertSentence.Append("PAYBANK,");
            insertSentence.Append("PAYBANKACCNAME,");
            insertSentence.Append("PAYBANKACCOUNT,");
            insertSentence.Append("ORGCODE,");
            insertSentence.Append("SSREGORG,");
            insertSentence.Append("LICENSEDDATE,");
            insertSentence.Append("DIRECTORCODE,");
            insertSentence.Append("DISTRICTCODE,");
            insertSentence.Append("ADDRESS,");
            insertSentence.Append("ZIP,");
            insertSentence.Append("TEL,");
            insertSentence.Append("FAX,");
            insertSentence.Append("URL,");
            insertSentence.Append("EMAIL,");
            insertSentence.Append("FEEMETHOD,");
            insertSentence.Append("FEEPERIOD,");
            insertSentence.Append("DEALDELIVERTYPE,");
            insertSentence.Append("OFFIFLAG,");
            insertSentence.Append("OFFICORPTYPE,");
            insertSentence.Append("CORPOFFIFEETYPE,");
            insertSentence.Append("OFFIAPPROVEFLAG,");
            insertSentence.Append("OFFIONEOFFFLAG,");
            insertSentence.Append("OFFIONEOFFSTD,");
            insertSentence.Append("OFFIONEOFFENDDATE,");
            insertSentence.Append("SRETFLAG,");
            insertSentence.Append("CORPSRETFEETYPE,");
            insertSentence.Append("AGENTTYPE,");
            insertSentence.Append("DEPUTYBANK,");
            insertSentence.Append("PSNACCTMANAGESTATEOFCORP,");
            insertSentence.Append("ZGCCORP,");
            insertSentence.Append("JOINDISEASEMONTH,");
            insertSentence.Append("TRANSTYPE,");
            insertSentence.Append("CONFDATE,");
            insertSentence.Append("STATUS,");
            insertSentence.Append("OPERATOR,");
            insertSentence.Append("OPDATE,");
            insertSentence.Append("EXP_STATUS,");
            insertSentence.Append("EXP_BATCH_NO,");
            insertSentence.Append("EXP_DATE");
            insertSentence.Append(") VALUES (");
            // Every block follows one pattern. A DataRow column yields DBNull rather than null,
            // and DBNull's ToString is empty, so a blank or whitespace-only value writes null and
            // anything else writes its text. Quoted values are text columns; unquoted ones are
            // written as bare numbers.
            if (dataRow["CORPSN"] != null && !dataRow["CORPSN"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["CORPSN"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["SSN"] != null && !dataRow["SSN"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["SSN"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEAREACODE"] != null && !dataRow["FEEAREACODE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEAREACODE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["PAYAREA"] != null && !dataRow["PAYAREA"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["PAYAREA"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // SUPERIORCORP and FEECORP are written as bare numbers, matching the Int64 that
            // ImportCorporations stores in FEECORP.
            if (dataRow["SUPERIORCORP"] != null && !dataRow["SUPERIORCORP"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["SUPERIORCORP"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEETYPE"] != null && !dataRow["FEETYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEETYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEECORP"] != null && !dataRow["FEECORP"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["FEECORP"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // NAME is the only column here whose single quotes are doubled.
            if (dataRow["NAME"] != null && !dataRow["NAME"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["NAME"].ToString().Replace("'", "''")).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["SHORTNAME"] != null && !dataRow["SHORTNAME"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["SHORTNAME"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["CORPTYPE"] != null && !dataRow["CORPTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["CORPTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["BELONG"] != null && !dataRow["BELONG"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["BELONG"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["ECOTYPE"] != null && !dataRow["ECOTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["ECOTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }

            if (dataRow["TRADEPROPERTY"] != null && !dataRow["TRADEPROPERTY"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["TRADEPROPERTY"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["TRADECODE"] != null && !dataRow["TRADECODE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["TRADECODE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["TRADE"] != null && !dataRow["TRADE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["TRADE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["SUPERIOR"] != null && !dataRow["SUPERIOR"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["SUPERIOR"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["INCOREGSTATE"] != null && !dataRow["INCOREGSTATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["INCOREGSTATE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }

            if (dataRow["INCOREGADDR"] != null && !dataRow["INCOREGADDR"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["INCOREGADDR"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }

            if (dataRow["INCOLICENSETYPE"] != null && !dataRow["INCOLICENSETYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["INCOLICENSETYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["INCOLICENSENO"] != null && !dataRow["INCOLICENSENO"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["INCOLICENSENO"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // This column and the other unquoted ones after it (such as INCOLICENSEUSEFULLIFE,
            // APPROVEDATE, LICENSEDDATE, FEEPERIOD and CONFDATE) go in as bare text, so the row
            // must hold digits in them.
            if (dataRow["INCOLICENSEDATE"] != null && !dataRow["INCOLICENSEDATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["INCOLICENSEDATE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["INCOLICENSEUSEFULLIFE"] != null && !dataRow["INCOLICENSEUSEFULLIFE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["INCOLICENSEUSEFULLIFE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }

            if (dataRow["APPROVECORP"] != null && !dataRow["APPROVECORP"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["APPROVECORP"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["APPROVEDATE"] != null && !dataRow["APPROVEDATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["APPROVEDATE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["APPROVEFILENO"] != null && !dataRow["APPROVEFILENO"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["APPROVEFILENO"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }

            if (dataRow["DELEGATECORPTYPE"] != null && !dataRow["DELEGATECORPTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DELEGATECORPTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DELEGATENAME"] != null && !dataRow["DELEGATENAME"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DELEGATENAME"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DELEGATEIDNO"] != null && !dataRow["DELEGATEIDNO"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DELEGATEIDNO"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DELEGATETEL"] != null && !dataRow["DELEGATETEL"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DELEGATETEL"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEMANAGER"] != null && !dataRow["FEEMANAGER"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEMANAGER"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEMANAGERDEPT"] != null && !dataRow["FEEMANAGERDEPT"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEMANAGERDEPT"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEMANAGERTEL"] != null && !dataRow["FEEMANAGERTEL"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEMANAGERTEL"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEBANK"] != null && !dataRow["FEEBANK"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEBANK"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEBANKACCNAME"] != null && !dataRow["FEEBANKACCNAME"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEBANKACCNAME"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEBANKACCOUNT"] != null && !dataRow["FEEBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEBANKACCOUNT"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }

            if (dataRow["PAYBANK"] != null && !dataRow["PAYBANK"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["PAYBANK"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["PAYBANKACCNAME"] != null && !dataRow["PAYBANKACCNAME"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["PAYBANKACCNAME"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["PAYBANKACCOUNT"] != null && !dataRow["PAYBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["PAYBANKACCOUNT"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["ORGCODE"] != null && !dataRow["ORGCODE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["ORGCODE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["SSREGORG"] != null && !dataRow["SSREGORG"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["SSREGORG"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["LICENSEDDATE"] != null && !dataRow["LICENSEDDATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["LICENSEDDATE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DIRECTORCODE"] != null && !dataRow["DIRECTORCODE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DIRECTORCODE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DISTRICTCODE"] != null && !dataRow["DISTRICTCODE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DISTRICTCODE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // A blank ADDRESS is not written as null: the fixed text '100000' is stored in its
            // place.
            if (dataRow["ADDRESS"] != null && !dataRow["ADDRESS"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["ADDRESS"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("'100000',");
            }
            if (dataRow["ZIP"] != null && !dataRow["ZIP"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["ZIP"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["TEL"] != null && !dataRow["TEL"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["TEL"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FAX"] != null && !dataRow["FAX"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FAX"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["URL"] != null && !dataRow["URL"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["URL"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["EMAIL"] != null && !dataRow["EMAIL"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["EMAIL"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEMETHOD"] != null && !dataRow["FEEMETHOD"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["FEEMETHOD"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["FEEPERIOD"] != null && !dataRow["FEEPERIOD"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["FEEPERIOD"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DEALDELIVERTYPE"] != null && !dataRow["DEALDELIVERTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DEALDELIVERTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["OFFIFLAG"] != null && !dataRow["OFFIFLAG"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["OFFIFLAG"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["OFFICORPTYPE"] != null && !dataRow["OFFICORPTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["OFFICORPTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["CORPOFFIFEETYPE"] != null && !dataRow["CORPOFFIFEETYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["CORPOFFIFEETYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["OFFIAPPROVEFLAG"] != null && !dataRow["OFFIAPPROVEFLAG"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["OFFIAPPROVEFLAG"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["OFFIONEOFFFLAG"] != null && !dataRow["OFFIONEOFFFLAG"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["OFFIONEOFFFLAG"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // A blank OFFIONEOFFSTD writes 0 instead of null.
            if (dataRow["OFFIONEOFFSTD"] != null && !dataRow["OFFIONEOFFSTD"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["OFFIONEOFFSTD"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("0,");
            }
            if (dataRow["OFFIONEOFFENDDATE"] != null && !dataRow["OFFIONEOFFENDDATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["OFFIONEOFFENDDATE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["SRETFLAG"] != null && !dataRow["SRETFLAG"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["SRETFLAG"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["CORPSRETFEETYPE"] != null && !dataRow["CORPSRETFEETYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["CORPSRETFEETYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["AGENTTYPE"] != null && !dataRow["AGENTTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["AGENTTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["DEPUTYBANK"] != null && !dataRow["DEPUTYBANK"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["DEPUTYBANK"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["PSNACCTMANAGESTATEOFCORP"] != null && !dataRow["PSNACCTMANAGESTATEOFCORP"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["PSNACCTMANAGESTATEOFCORP"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["ZGCCORP"] != null && !dataRow["ZGCCORP"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["ZGCCORP"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["JOINDISEASEMONTH"] != null && !dataRow["JOINDISEASEMONTH"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["JOINDISEASEMONTH"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["TRANSTYPE"] != null && !dataRow["TRANSTYPE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["TRANSTYPE"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["CONFDATE"] != null && !dataRow["CONFDATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["CONFDATE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["STATUS"] != null && !dataRow["STATUS"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("'").Append(dataRow["STATUS"].ToString()).Append("',");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // OPERATOR, OPDATE, EXP_STATUS and EXP_BATCH_NO are bare numbers. ImportCorporations
            // fills the first three for every row and sets EXP_BATCH_NO to DBNull, which becomes
            // null here.
            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["OPERATOR"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["OPDATE"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["EXP_STATUS"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            if (dataRow["EXP_BATCH_NO"] != null && !dataRow["EXP_BATCH_NO"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["EXP_BATCH_NO"].ToString()).Append(",");
            }
            else
            {
                insertSentence.Append("null,");
            }
            // EXP_DATE is the last value, so its text is followed directly by the closing
            // parenthesis. ImportCorporations always sets it, so that caller always takes the
            // non-empty branch.
            if (dataRow["EXP_DATE"] != null && !dataRow["EXP_DATE"].ToString().Trim().Equals(""))
            {
                insertSentence.Append("").Append(dataRow["EXP_DATE"].ToString()).Append("");
            }
            else
            {
                insertSentence.Append("null,");
            }
            insertSentence.Append(")");
            #endregion
            return insertSentence.ToString();
        }

        /// <summary>
        /// 增加Update语句
        /// </summary>
        /// <param name="dataRow">单位数据DataRow</param>
        /// <returns>Update语句</returns>
        private string makeUpdateSentence(DataRow dataRow)
        {
            // Builds a literal UPDATE that sets only the columns holding a non-blank value. Blank
            // or DBNull columns are left out, so this path can change a stored value but never
            // clears one to null.
            StringBuilder updateSentence = new StringBuilder();
            updateSentence.Append("UPDATE M_CORPORATION SET ");
            #region 2009-3-9修改
            // Same test and quoting as makeInsertSentence: text columns are quoted, numeric ones
            // bare, NAME has its quotes doubled, and every item ends with a comma.
            if (dataRow["SSN"] != null && !dataRow["SSN"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("SSN = '").Append(dataRow["SSN"].ToString()).Append("',");
            }
            if (dataRow["FEEAREACODE"] != null && !dataRow["FEEAREACODE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEAREACODE = '").Append(dataRow["FEEAREACODE"].ToString()).Append("',");
            }
            if (dataRow["PAYAREA"] != null && !dataRow["PAYAREA"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("PAYAREA = '").Append(dataRow["PAYAREA"].ToString()).Append("',");
            }
            if (dataRow["SUPERIORCORP"] != null && !dataRow["SUPERIORCORP"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("SUPERIORCORP = ").Append(dataRow["SUPERIORCORP"].ToString()).Append(",");

            }
            if (dataRow["FEETYPE"] != null && !dataRow["FEETYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEETYPE = '").Append(dataRow["FEETYPE"].ToString()).Append("',");

            }
            if (dataRow["FEECORP"] != null && !dataRow["FEECORP"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEECORP = ").Append(dataRow["FEECORP"].ToString()).Append(",");
            }
            if (dataRow["NAME"] != null && !dataRow["NAME"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("NAME = '").Append(dataRow["NAME"].ToString().Replace("'", "''")).Append("',");
            }
            if (dataRow["SHORTNAME"] != null && !dataRow["SHORTNAME"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("SHORTNAME = '").Append(dataRow["SHORTNAME"].ToString()).Append("',");
            }
            if (dataRow["CORPTYPE"] != null && !dataRow["CORPTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("CORPTYPE = '").Append(dataRow["CORPTYPE"].ToString()).Append("',");
            }
            if (dataRow["BELONG"] != null && !dataRow["BELONG"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("BELONG = '").Append(dataRow["BELONG"].ToString()).Append("',");
            }
            if (dataRow["ECOTYPE"] != null && !dataRow["ECOTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("ECOTYPE = '").Append(dataRow["ECOTYPE"].ToString()).Append("',");
            }

            if (dataRow["TRADEPROPERTY"] != null && !dataRow["TRADEPROPERTY"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("TRADEPROPERTY = '").Append(dataRow["TRADEPROPERTY"].ToString()).Append("',");
            }
            if (dataRow["TRADECODE"] != null && !dataRow["TRADECODE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("TRADECODE = '").Append(dataRow["TRADECODE"].ToString()).Append("',");
            }
            if (dataRow["TRADE"] != null && !dataRow["TRADE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("TRADE = '").Append(dataRow["TRADE"].ToString()).Append("',");
            }
            if (dataRow["SUPERIOR"] != null && !dataRow["SUPERIOR"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("SUPERIOR = '").Append(dataRow["SUPERIOR"].ToString()).Append("',");
            }
            if (dataRow["INCOREGSTATE"] != null && !dataRow["INCOREGSTATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("INCOREGSTATE = '").Append(dataRow["INCOREGSTATE"].ToString()).Append("',");
            }
            if (dataRow["INCOREGADDR"] != null && !dataRow["INCOREGADDR"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("INCOREGADDR = '").Append(dataRow["INCOREGADDR"].ToString()).Append("',");
            }
            if (dataRow["INCOLICENSETYPE"] != null && !dataRow["INCOLICENSETYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("INCOLICENSETYPE = '").Append(dataRow["INCOLICENSETYPE"].ToString()).Append("',");
            }
            if (dataRow["INCOLICENSENO"] != null && !dataRow["INCOLICENSENO"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("INCOLICENSENO = '").Append(dataRow["INCOLICENSENO"].ToString()).Append("',");
            }
            if (dataRow["INCOLICENSEDATE"] != null && !dataRow["INCOLICENSEDATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("INCOLICENSEDATE = ").Append(dataRow["INCOLICENSEDATE"].ToString()).Append(",");
            }
            if (dataRow["INCOLICENSEUSEFULLIFE"] != null && !dataRow["INCOLICENSEUSEFULLIFE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("INCOLICENSEUSEFULLIFE = ").Append(dataRow["INCOLICENSEUSEFULLIFE"].ToString()).Append(",");
            }
            if (dataRow["APPROVECORP"] != null && !dataRow["APPROVECORP"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("APPROVECORP = '").Append(dataRow["APPROVECORP"].ToString()).Append("',");
            }
            if (dataRow["APPROVEDATE"] != null && !dataRow["APPROVEDATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("APPROVEDATE = ").Append(dataRow["APPROVEDATE"].ToString()).Append(",");
            }
            if (dataRow["APPROVEFILENO"] != null && !dataRow["APPROVEFILENO"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("APPROVEFILENO = '").Append(dataRow["APPROVEFILENO"].ToString()).Append("',");
            }

            if (dataRow["DELEGATECORPTYPE"] != null && !dataRow["DELEGATECORPTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DELEGATECORPTYPE = '").Append(dataRow["DELEGATECORPTYPE"].ToString()).Append("',");
            }
            if (dataRow["DELEGATENAME"] != null && !dataRow["DELEGATENAME"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DELEGATENAME = '").Append(dataRow["DELEGATENAME"].ToString()).Append("',");
            }
            if (dataRow["DELEGATEIDNO"] != null && !dataRow["DELEGATEIDNO"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DELEGATEIDNO = '").Append(dataRow["DELEGATEIDNO"].ToString()).Append("',");
            }
            if (dataRow["DELEGATETEL"] != null && !dataRow["DELEGATETEL"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DELEGATETEL = '").Append(dataRow["DELEGATETEL"].ToString()).Append("',");
            }
            if (dataRow["FEEMANAGER"] != null && !dataRow["FEEMANAGER"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEMANAGER = '").Append(dataRow["FEEMANAGER"].ToString()).Append("',");
            }
            if (dataRow["FEEMANAGERDEPT"] != null && !dataRow["FEEMANAGERDEPT"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEMANAGERDEPT = '").Append(dataRow["FEEMANAGERDEPT"].ToString()).Append("',");
            }
            if (dataRow["FEEMANAGERTEL"] != null && !dataRow["FEEMANAGERTEL"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEMANAGERTEL = '").Append(dataRow["FEEMANAGERTEL"].ToString()).Append("',");
            }
            if (dataRow["FEEBANK"] != null && !dataRow["FEEBANK"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEBANK = '").Append(dataRow["FEEBANK"].ToString()).Append("',");
            }
            if (dataRow["FEEBANKACCNAME"] != null && !dataRow["FEEBANKACCNAME"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEBANKACCNAME = '").Append(dataRow["FEEBANKACCNAME"].ToString()).Append("',");
            }
            if (dataRow["FEEBANKACCOUNT"] != null && !dataRow["FEEBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEBANKACCOUNT = '").Append(dataRow["FEEBANKACCOUNT"].ToString()).Append("',");
            }

            if (dataRow["PAYBANK"] != null && !dataRow["PAYBANK"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("PAYBANK = '").Append(dataRow["PAYBANK"].ToString()).Append("',");
            }
            if (dataRow["PAYBANKACCNAME"] != null && !dataRow["PAYBANKACCNAME"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("PAYBANKACCNAME = '").Append(dataRow["PAYBANKACCNAME"].ToString()).Append("',");
            }
            if (dataRow["PAYBANKACCOUNT"] != null && !dataRow["PAYBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("PAYBANKACCOUNT = '").Append(dataRow["PAYBANKACCOUNT"].ToString()).Append("',");
            }
            if (dataRow["ORGCODE"] != null && !dataRow["ORGCODE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("ORGCODE = '").Append(dataRow["ORGCODE"].ToString()).Append("',");
            }
            if (dataRow["SSREGORG"] != null && !dataRow["SSREGORG"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("SSREGORG = '").Append(dataRow["SSREGORG"].ToString()).Append("',");
            }
            if (dataRow["LICENSEDDATE"] != null && !dataRow["LICENSEDDATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("LICENSEDDATE = ").Append(dataRow["LICENSEDDATE"].ToString()).Append(",");
            }
            if (dataRow["DIRECTORCODE"] != null && !dataRow["DIRECTORCODE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DIRECTORCODE = '").Append(dataRow["DIRECTORCODE"].ToString()).Append("',");
            }
            if (dataRow["DISTRICTCODE"] != null && !dataRow["DISTRICTCODE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DISTRICTCODE = '").Append(dataRow["DISTRICTCODE"].ToString()).Append("',");
            }
            if (dataRow["ADDRESS"] != null && !dataRow["ADDRESS"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("ADDRESS = '").Append(dataRow["ADDRESS"].ToString()).Append("',");
            }
            if (dataRow["ZIP"] != null && !dataRow["ZIP"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("ZIP = '").Append(dataRow["ZIP"].ToString()).Append("',");
            }
            if (dataRow["TEL"] != null && !dataRow["TEL"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("TEL = '").Append(dataRow["TEL"].ToString()).Append("',");
            }
            if (dataRow["FAX"] != null && !dataRow["FAX"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FAX = '").Append(dataRow["FAX"].ToString()).Append("',");
            }
            if (dataRow["URL"] != null && !dataRow["URL"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("URL = '").Append(dataRow["URL"].ToString()).Append("',");
            }
            if (dataRow["EMAIL"] != null && !dataRow["EMAIL"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("EMAIL = '").Append(dataRow["EMAIL"].ToString()).Append("',");
            }
            if (dataRow["FEEMETHOD"] != null && !dataRow["FEEMETHOD"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEMETHOD = '").Append(dataRow["FEEMETHOD"].ToString()).Append("',");
            }
            if (dataRow["FEEPERIOD"] != null && !dataRow["FEEPERIOD"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("FEEPERIOD = ").Append(dataRow["FEEPERIOD"].ToString()).Append(",");
            }
            if (dataRow["DEALDELIVERTYPE"] != null && !dataRow["DEALDELIVERTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DEALDELIVERTYPE = '").Append(dataRow["DEALDELIVERTYPE"].ToString()).Append("',");
            }
            if (dataRow["OFFIFLAG"] != null && !dataRow["OFFIFLAG"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OFFIFLAG = '").Append(dataRow["OFFIFLAG"].ToString()).Append("',");
            }
            if (dataRow["OFFICORPTYPE"] != null && !dataRow["OFFICORPTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OFFICORPTYPE = '").Append(dataRow["OFFICORPTYPE"].ToString()).Append("',");
            }
            if (dataRow["CORPOFFIFEETYPE"] != null && !dataRow["CORPOFFIFEETYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("CORPOFFIFEETYPE = '").Append(dataRow["CORPOFFIFEETYPE"].ToString()).Append("',");
            }
            if (dataRow["OFFIAPPROVEFLAG"] != null && !dataRow["OFFIAPPROVEFLAG"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OFFIAPPROVEFLAG = '").Append(dataRow["OFFIAPPROVEFLAG"].ToString()).Append("',");
            }
            if (dataRow["OFFIONEOFFFLAG"] != null && !dataRow["OFFIONEOFFFLAG"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OFFIONEOFFFLAG = '").Append(dataRow["OFFIONEOFFFLAG"].ToString()).Append("',");
            }
            if (dataRow["OFFIONEOFFSTD"] != null && !dataRow["OFFIONEOFFSTD"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OFFIONEOFFSTD = ").Append(dataRow["OFFIONEOFFSTD"].ToString()).Append(",");
            }
            if (dataRow["OFFIONEOFFENDDATE"] != null && !dataRow["OFFIONEOFFENDDATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OFFIONEOFFENDDATE = ").Append(dataRow["OFFIONEOFFENDDATE"].ToString()).Append(",");
            }
            if (dataRow["SRETFLAG"] != null && !dataRow["SRETFLAG"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("SRETFLAG = '").Append(dataRow["SRETFLAG"].ToString()).Append("',");
            }
            if (dataRow["CORPSRETFEETYPE"] != null && !dataRow["CORPSRETFEETYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("CORPSRETFEETYPE = '").Append(dataRow["CORPSRETFEETYPE"].ToString()).Append("',");
            }
            if (dataRow["AGENTTYPE"] != null && !dataRow["AGENTTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("AGENTTYPE = '").Append(dataRow["AGENTTYPE"].ToString()).Append("',");
            }
            if (dataRow["DEPUTYBANK"] != null && !dataRow["DEPUTYBANK"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("DEPUTYBANK = '").Append(dataRow["DEPUTYBANK"].ToString()).Append("',");
            }
            if (dataRow["PSNACCTMANAGESTATEOFCORP"] != null && !dataRow["PSNACCTMANAGESTATEOFCORP"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("PSNACCTMANAGESTATEOFCORP = '").Append(dataRow["PSNACCTMANAGESTATEOFCORP"].ToString()).Append("',");
            }
            if (dataRow["ZGCCORP"] != null && !dataRow["ZGCCORP"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("ZGCCORP = '").Append(dataRow["ZGCCORP"].ToString()).Append("',");
            }
            if (dataRow["JOINDISEASEMONTH"] != null && !dataRow["JOINDISEASEMONTH"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("JOINDISEASEMONTH = ").Append(dataRow["JOINDISEASEMONTH"].ToString()).Append(",");
            }
            if (dataRow["TRANSTYPE"] != null && !dataRow["TRANSTYPE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("TRANSTYPE = '").Append(dataRow["TRANSTYPE"].ToString()).Append("',");
            }
            if (dataRow["CONFDATE"] != null && !dataRow["CONFDATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("CONFDATE =").Append(dataRow["CONFDATE"].ToString()).Append(",");
            }
            if (dataRow["STATUS"] != null && !dataRow["STATUS"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("STATUS = '").Append(dataRow["STATUS"].ToString()).Append("',");
            }
            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OPERATOR = ").Append(dataRow["OPERATOR"].ToString()).Append(",");
            }
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("OPDATE = ").Append(dataRow["OPDATE"].ToString()).Append(",");
            }
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("EXP_STATUS = ").Append(dataRow["EXP_STATUS"].ToString()).Append(",");
            }
            if (dataRow["EXP_BATCH_NO"] != null && !dataRow["EXP_BATCH_NO"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("EXP_BATCH_NO = ").Append(dataRow["EXP_BATCH_NO"].ToString()).Append(",");
            }
            // EXP_DATE is the last SET item and the only one without a trailing comma. The list
            // ends cleanly only when EXP_DATE is filled, which ImportCorporations does for every
            // row.
            if (dataRow["EXP_DATE"] != null && !dataRow["EXP_DATE"].ToString().Trim().Equals(""))
            {
                updateSentence.Append("EXP_DATE = ").Append(dataRow["EXP_DATE"].ToString()).Append("");
            }
            updateSentence.Append(" WHERE ");
            // The key goes in as a quoted literal, taken from the CORPSN that the caller copied
            // back into the row.
            updateSentence.Append(" CORPSN  = '")
                          .Append(dataRow["CORPSN"].ToString())
                          .Append("' ");
            #endregion
            return updateSentence.ToString();
        }

        /// <summary>
        /// 导出数据时，获取单位信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <param name="operatorCorpSN">操作员隶属单位编码</param>
        /// <param name="applicationInfo">用户类型</param>
        /// <returns>单位和部门信息</returns>
        public DataSet GetExportCorp(string corpSN, string operatorCorpSN, string applicationInfo)
        {
            StringBuilder sql = new StringBuilder();

            // Only corporations with STATUS '1' are returned. The text 'SELECT * FROM' is
            // rewritten further down to build the department subquery, so it must keep exactly
            // this spelling.
            sql.Append("SELECT * FROM M_CORPORATION WHERE STATUS = '1' ");

            // 'school' keeps corporations with a CORPTYPE other than '80'; every other
            // applicationInfo keeps only CORPTYPE '80'.
            if (applicationInfo.Equals("school"))
            {
                sql.Append(" AND CORPTYPE <>'80'");
            }
            else
            {
                sql.Append(" AND CORPTYPE = '80'");
            }

            // A non-blank corpSN narrows the list to that one corporation and takes precedence
            // over operatorCorpSN. Otherwise a non-empty operatorCorpSN keeps that corporation
            // plus every corporation whose FEECORP points at it. With both empty, all matching
            // corporations are returned.
            if (!corpSN.Trim().Equals(""))
            {
                sql.Append("  AND CORPSN = ").Append(corpSN);
            }
            else if (!operatorCorpSN.Equals(""))
            {
                sql.Append(" AND (FEECORP = ").Append(operatorCorpSN).Append(" OR CORPSN = ").Append(operatorCorpSN).Append(") ");
            }
            //用查询出这些单位的信息
            string[] sqls = new string[2];

            sqls[0] = sql.ToString();
            // Departments come either by the single CORP_BELONG or, for a list, by turning the
            // corporation query into a CORPSN subquery. Example: 'SELECT * FROM M_CORPORATION
            // WHERE STATUS = '1' AND CORPTYPE = '80'' becomes 'SELECT CORPSN FROM M_CORPORATION
            // WHERE ...' inside IN (...).
            sqls[1] = corpSN.Trim().Equals("")
                ? "select * from m_department where CORP_BELONG in (" + sql.ToString().Replace("SELECT * FROM", "SELECT CORPSN FROM") + ")"
                : "select * from m_department where CORP_BELONG=" + corpSN;
            string[] tableNames = new string[] { "m_corporation", "m_department" };

            return OleDbHelper.GetDataSetFromTables(sqls, tableNames);
        }

        /// <summary>
        /// 导出数据时，获取人员基本信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <param name="deptId">部门编码</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <returns>人员、定点医院及待遇享受信息</returns>
        public DataSet GetExportPerson(string corpSN, string deptId, string idCard, string name)
        {
            // idCard and name go into quoted literals, so their single quotes are doubled. corpSN
            // and deptId go in bare and must be numbers.
            if (!String.IsNullOrEmpty(idCard)) idCard = idCard.Replace("'", "''");
            if (!String.IsNullOrEmpty(name)) name = name.Replace("'", "''");
            StringBuilder sql = new StringBuilder();
            // The inner join to M_DEPARTMENT leaves out any person whose DEPT_ID has no department
            // row. DEPT_NAME carries that department's name.
            sql.Append("SELECT M_PERSON.*,M_DEPARTMENT.NAME AS DEPT_NAME ");
            sql.Append("FROM M_PERSON, M_DEPARTMENT ");
            sql.Append("WHERE M_PERSON.DEPT_ID = M_DEPARTMENT.ID ");

            // Each filter is added only when its argument is non-empty. With all four empty, every
            // person that has a department is returned.
            if (!String.IsNullOrEmpty(corpSN))
            {
                sql.Append(" AND  M_PERSON.CORPSN = ").Append(corpSN);
            }
            if (!String.IsNullOrEmpty(deptId))
            {
                sql.Append(" AND M_PERSON.DEPT_ID = ").Append(deptId);
            }

            if (!String.IsNullOrEmpty(idCard))
            {
                sql.Append(" AND M_PERSON.IDCARD = '").Append(idCard).Append("'");
            }

            if (!String.IsNullOrEmpty(name))
            {
                sql.Append(" AND M_PERSON.NAME = '").Append(name).Append("'");
            }

            // The three queries share the same four filters and differ only in the table joined to
            // M_PERSON.
            string[] sqls = new string[3];
            sqls[0] = sql.ToString();

            //指定定点医院
            sql.Length = 0;
            // Appointed hospitals of the same persons. The filters are repeated because they test
            // M_PERSON columns through the join.
            sql.Append("SELECT M_PSNAPPOINTEDHOSPITAL.* FROM M_PSNAPPOINTEDHOSPITAL,M_PERSON ");
            sql.Append("WHERE M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON.PSNSN ");
            if (!String.IsNullOrEmpty(corpSN))
            {
                sql.Append(" AND  M_PERSON.CORPSN = ").Append(corpSN);
            }
            if (!String.IsNullOrEmpty(deptId))
            {
                sql.Append(" AND M_PERSON.DEPT_ID = ").Append(deptId);
            }

            if (!String.IsNullOrEmpty(idCard))
            {
                sql.Append(" AND M_PERSON.IDCARD = '").Append(idCard).Append("'");
            }

            if (!String.IsNullOrEmpty(name))
            {
                sql.Append(" AND M_PERSON.NAME = '").Append(name).Append("'");
            }
            sqls[1] = sql.ToString();
            sql.Length = 0;
            sql.Append("SELECT M_YLYX_SJQK.*,M_PERSON.NAME,M_PERSON.IDCARD ");
            sql.Append("FROM M_YLYX_SJQK,M_PERSON ");
            sql.Append("WHERE M_YLYX_SJQK.PSNSN = M_PERSON.PSNSN ");
            // Keeps only the M_YLYX_SJQK rows whose FEEYEAR equals the largest BIZYEAR in
            // P_YLYX_JFBZ for the same FEEPSNTYPE. A FEEPSNTYPE without any P_YLYX_JFBZ row yields
            // a null maximum, so its rows never match.
            sql.Append("AND FEEYEAR=(SELECT MAX(BIZYEAR) FROM P_YLYX_JFBZ WHERE FEEPSNTYPE = M_YLYX_SJQK.FEEPSNTYPE ) ");
            if (!String.IsNullOrEmpty(corpSN))
            {
                sql.Append(" AND  M_PERSON.CORPSN = ").Append(corpSN);
            }
            if (!String.IsNullOrEmpty(deptId))
            {
                sql.Append(" AND M_PERSON.DEPT_ID = ").Append(deptId);
            }

            if (!String.IsNullOrEmpty(idCard))
            {
                sql.Append(" AND M_PERSON.IDCARD = '").Append(idCard).Append("'");
            }

            if (!String.IsNullOrEmpty(name))
            {
                sql.Append(" AND M_PERSON.NAME = '").Append(name).Append("'");
            }
            sqls[2] = sql.ToString();

            // The names follow the query order: persons, appointed hospitals, then M_YLYX_SJQK
            // rows.
            string[] tableNames = new string[] { "M_PERSON", "M_PSNAPPOINTEDHOSPITAL", "M_YLYX_SJQK" };
            return OleDbHelper.GetDataSetFromTables(sqls, tableNames);
        }

        /// <summary>
        /// 获取空的单位信息数据集(为导入)
        /// </summary>
        /// <returns>空的单位信息数据集</returns>
        public DataSet GetEmptyCorpAndPerson()
        {
            // Seven empty tables that have all their columns. ImportCorpAndPerson fills this set,
            // and UpdateImportCorpAndPerson writes it back using the same seven queries and names,
            // so the two lists must change together.
            string[] sels = new string[7];
            sels[0] = "select * from m_corporation where 1=0";
            sels[1] = "select * from m_department where 1=0";
            sels[2] = "SELECT * FROM M_PERSON WHERE 1 = 0";
            sels[3] = "SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE 1 = 0";
            sels[4] = "SELECT * FROM M_PSNOTHERDEALINFO WHERE 1 = 0";
            sels[5] = "SELECT * FROM M_PSNOTHERHOSPINFO WHERE 1 = 0";
            sels[6] = "SELECT * FROM M_PSNSALARY WHERE 1 = 0";
            string[] names = new string[]{
                                              "m_corporation",
                                              "m_department",
                                              "M_PERSON",
                                              "M_PSNAPPOINTEDHOSPITAL",
                                              "M_PSNOTHERDEALINFO",
                                              "M_PSNOTHERHOSPINFO",
                                              "M_PSNSALARY"
                                          };

            return OleDbHelper.GetDataSetFromTables(sels, names);
        }

        /// <summary>
        /// 增加或修改人员信息
        /// </summary>
        /// <param name="ds">COPY的人员信息数据集</param>
        /// <param name="personSN">人员编码</param>
        /// <returns>成功:true 失败:false</returns>
        public bool UpdatePersonInfo(DataSet ds, string personSN)
        {
            // Each query selects one person's stored rows by PsnSn, with personSN placed bare, so
            // it must be a number. The boolean from OleDbHelper.UpdateDataSet is returned
            // unchanged.
            string[] strSelArr = new string[5];
            strSelArr[0] = "SELECT * FROM M_PERSON  WHERE PsnSn = " + personSN + "";
            strSelArr[1] = "SELECT * FROM M_PSNAPPOINTEDHOSPITAL  WHERE PsnSn = " + personSN + "";
            strSelArr[2] = "SELECT * FROM M_PSNOTHERDEALINFO    WHERE PsnSn = " + personSN + "";
            strSelArr[3] = "SELECT * FROM M_PSNOTHERHOSPINFO   WHERE PsnSn = " + personSN + "";
            strSelArr[4] = "SELECT * FROM M_PSNSALARY   WHERE PsnSn = " + personSN + "";
            string[] strTableNameArr = new string[] { "M_PERSON", "M_PSNAPPOINTEDHOSPITAL", "M_PSNOTHERDEALINFO", "M_PSNOTHERHOSPINFO", "M_PSNSALARY" };

            return OleDbHelper.UpdateDataSet(ds, strSelArr, strTableNameArr, false);
        }

        /// <summary>
        /// 取得导出数据
        /// </summary>
        /// <param name="corpSN">单位编码（-1：所有）</param>
        /// <param name="deptId">部门编码</param>
        /// <param name="iMode">人员处理方式</param>
        /// <param name="isFirstExport">是否第一次导出</param>
        /// <param name="beginTime">导出时间（开始）</param>
        /// <param name="endTime">导出时间（结束）</param>
        /// <returns>导出数据集</returns>
        public DataSet GetExportData(string corpSN, string deptId, int iMode, bool isFirstExport, string beginTime, string endTime)
        {

            // Builds four queries: the corporation itself, then three person lists from
            // CreateSQLExportData in modes 0, 1 and 2, which become M_PERSON, M_INCREASE and
            // M_DECREASE in that order.
            List<string> sqls = new List<string>();

            StringBuilder sb = new StringBuilder();
            // corpSN is appended here with no emptiness check, so this query needs a number, even
            // though CreateSQLExportData skips an empty corpsn.
            sb.Append("SELECT CORPSN, SSN, NAME FROM M_CORPORATION WHERE STATUS = '1' and corpsn=")
                .Append(corpSN);
            sqls.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.Append(CreateSQLExportData(corpSN, deptId, 0,
                isFirstExport, beginTime, endTime));
            // Orders each list by department, change reason and ID card. The ORDER BY is added
            // here because CreateSQLExportData ends with its WHERE clause.
            sb.Append(" ORDER BY M_PERSON.DEPT_ID,M_PSNCHGRECORD.CHGREASON, M_PERSON.IDCARD");
            sqls.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.Append(CreateSQLExportData(corpSN, deptId, 1, isFirstExport, beginTime, endTime));
            sb.Append(" ORDER BY M_PERSON.DEPT_ID,M_PSNCHGRECORD.CHGREASON ASC, M_PERSON.IDCARD ASC ");
            sqls.Add(sb.ToString());
            sb.Remove(0, sb.Length);

            sb.Append(CreateSQLExportData(corpSN, deptId, 2, isFirstExport, beginTime, endTime));
            sb.Append(" ORDER BY M_PERSON.DEPT_ID,M_PSNCHGRECORD.CHGREASON ASC, M_PERSON.IDCARD ASC");
            sqls.Add(sb.ToString());
            sb.Remove(0, sb.Length);

            string[] sqllist = sqls.ToArray();
            // The names line up with the four queries: mode 0 becomes M_PERSON, mode 1 M_INCREASE
            // and mode 2 M_DECREASE.
            string[] tableNames = new string[] { "M_CORPORATION", "M_PERSON", "M_INCREASE", "M_DECREASE" };
            return OleDbHelper.GetDataSetFromTables(sqllist, tableNames);
        }

        /// <summary>
        /// 导出数据时,取得人员变动信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <param name="iMode">变动类型</param>
        /// <param name="beginTime">审批时间（开始）</param>
        /// <param name="endTime">审批时间（结束）</param>
        /// <param name="deptId">部门编码</param>
        /// <param name="idcard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <returns>人员变动信息</returns>
        public DataSet GetPrintData(string corpSN, int iMode,string beginTime, string endTime, string deptId, string idcard, string name)
        {
            try
            {
                //首先准备要查询的变动的视图
                StringBuilder strSQL = new StringBuilder();
                // iMode chooses the change set. 0 is the union of modes 0 and 1 of
                // CreateSQLPrintData, 1 is mode 0 alone, 2 is mode 1 alone, and 3 is mode 2. Any
                // other value leaves the text empty, and that empty text is what GetDataSet
                // receives.
                if (iMode == 0)
                {
                    // The union is wrapped as derived table t so that one ORDER BY covers both
                    // halves. This works because CreateSQLPrintData adds its own ORDER BY only in
                    // mode 2.
                    strSQL.Append("select * from (");
                    strSQL.Append(CreateSQLPrintData(corpSN, 0, beginTime, endTime, deptId, idcard, name));
                    strSQL.Append(" union ");
                    strSQL.Append(CreateSQLPrintData(corpSN, 1, beginTime, endTime, deptId, idcard, name));
                    strSQL.Append(") t order by DEPT_ID ASC,IdCard ASC");
                }
                else if (iMode == 1)
                {
                    strSQL.Append(CreateSQLPrintData(corpSN, 0, beginTime, endTime, deptId, idcard, name));
                    strSQL.Append(" order by DEPT_ID ASC,IdCard ASC ");
                }
                else if (iMode == 2)
                {
                    strSQL.Append(CreateSQLPrintData(corpSN, 1, beginTime, endTime, deptId, idcard, name));
                    strSQL.Append(" order by DEPT_ID ASC,IdCard ASC ");
                }
                else if (iMode == 3)
                {
                    // No ORDER BY is appended here because CreateSQLPrintData already ends mode 2
                    // with one.
                    strSQL.Append(CreateSQLPrintData(corpSN, 2, beginTime, endTime, deptId, idcard, name));
                }

                return OleDbHelper.GetDataSet(strSQL.ToString());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region 私有方法
        /// <summary>
        /// 创建SQl语句
        /// </summary>
        /// <param name="corpsn">单位编码</param>
        /// <returns>SQl语句</returns>
        private string CreateSQLExportData(string corpsn,string  deptId, int iMode, bool isFirstExport, string beginTime, string endTime)
        {
            #region 2009-3-10修改

            // Joins each person to sex, corporation, department, fee-type and medical-type lookups
            // and to the change records. D_MedicalSubsidy is the only left join, so a person
            // without a matching MedicalSubsidy code stays in the list. A missing match in any
            // inner-joined table drops the person.
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("  select M_Person.dept_id,M_Person.PSNSN,M_PSNCHGRECORD.PSNCHGSN,M_Person.IdCard,M_Person.Name as Name,M_CORPORATION.Name as CORP_NAME ,M_CORPORATION.SSN as SSN,  ");
            strSQL.Append("  M_DEPARTMENT.Name as DEPARTMENT_NAME,M_Person.DEPT_ID as DEPT_ID,D_Sex.Name as Sex,D_MedicalSubsidy.Name as MedicalSubsidy, ");
            strSQL.Append(" D_FEEPSNTYPE.NAME as FEEPSNTYPE_NAME,D_FEEPSNTYPE.CODE as FEEPSNTYPE, M_PSNCHGRECORD.CHGREASON, ");
            strSQL.Append(" CHGReason.NAME as CHGREASON_MAME,D_MEDPSNTYPE.NAME as MEDPSNTYPE_NAMe,D_MEDPSNTYPE.CODE as MEDPSNTYPE,M_PSNCHGRECORD.CHGTYPE,M_Person.photo ");
            // Each join closes one parenthesis, so the leading run of '(' must equal the number of
            // joins. Adding a join means adding one more '(' at the front.
            strSQL.Append(
            @"  from ((((((((M_Person inner join D_Sex on M_Person.Sex = D_Sex.Code) inner join
                                M_CORPORATION on M_Person.CORPSN = M_CORPORATION.CORPSN) inner join
                                M_DEPARTMENT on M_Person.DEPT_ID = M_DEPARTMENT.ID)inner join
                                D_FEEPSNTYPE on D_FEEPSNTYPE.CODE = M_Person.FEEPSNTYPE)inner join
                                D_MEDPSNTYPE on M_Person.MEDPSNTYPE = D_MEDPSNTYPE.CODE)inner join
                                M_PSNCHGRECORD on M_PSNCHGRECORD.PSNSN = M_Person.PSNSN) left join
                                D_MedicalSubsidy on D_MedicalSubsidy.code = M_Person.MedicalSubsidy)inner join ");

            // Change reasons come from D_PsnFeeReason in modes 0 and 1 and from D_PsnStopFeeReason
            // in mode 2. Both are aliased CHGReason, so the selected CHGREASON_MAME column does
            // not change between modes.
            if (iMode == 0 || iMode == 1)
            {
                strSQL.Append(" D_PsnFeeReason as CHGReason  ");
            }
            else if (iMode == 2)
            {
                strSQL.Append(" D_PsnStopFeeReason as CHGReason  ");
            }
            strSQL.Append(" on M_PSNCHGRECORD.CHGREASON = CHGReason.CODE)");
            strSQL.Append("  where 1 = 1   ");
            // Keeps each person's latest change record among CHGTYPE '1' and '2', meaning the
            // highest PSNCHGSN. Example: a person with record 15 of type '1' and record 20 of type
            // '2' keeps only 20, so that person appears only in mode 2.
            strSQL.Append("  and  M_PSNCHGRECORD.psnchgsn in (select max(psnchgsn) from  M_PSNCHGRECORD Chg where Chg.PSNSN=M_PSNCHGRECORD.PSNSN and Chg.CHGTYPE in ('1','2'))  ");

            // Persons with these MedPsnType codes are left out in every mode.
            strSQL.Append(" AND M_Person.MedPsnType NOT IN ('10', '18', '19', '20', '50', '79', '80') ");
            // Mode 0 takes CHGTYPE '1' with CHGREASON '12', mode 1 takes CHGTYPE '1' with any
            // other reason, and mode 2 takes CHGTYPE '2'.
            if (iMode == 0)
            {
                strSQL.Append(" and M_PSNCHGRECORD.CHGTYPE = '1'  and M_PSNCHGRECORD.CHGREASON = '12' ");
            }
            else if (iMode == 1)
            {
                strSQL.Append(" and M_PSNCHGRECORD.CHGTYPE = '1'  and M_PSNCHGRECORD.CHGREASON <> '12' ");
            }
            else if (iMode == 2)
            {
                strSQL.Append(" and M_PSNCHGRECORD.CHGTYPE = '2' ");
            }

            // A first export takes records still marked EXP_STATUS 0, and a repeat export takes
            // those already marked 1.
            if (isFirstExport)
            {
                strSQL.Append(" and M_PSNCHGRECORD.EXP_STATUS = 0 ");
            }
            else
            {
                strSQL.Append(" and M_PSNCHGRECORD.EXP_STATUS = 1 ");
            }
            // corpsn, deptId and both time bounds are each added only when non-empty, and go in
            // bare, so they must be numbers. The time bounds include both ends.
            if (!string.IsNullOrEmpty(corpsn))
            {
                strSQL.AppendFormat(" AND M_Person.CORPSN = {0} ", corpsn);
            }
            if (!string.IsNullOrEmpty(deptId))
            {
                strSQL.AppendFormat(" AND M_Person.Dept_ID = {0} ", deptId);
            }

            if (!String.IsNullOrEmpty(beginTime))
            {
                strSQL.AppendFormat(" AND M_PSNCHGRECORD.EXP_DATE >= {0} ", beginTime);
            }
            if (!String.IsNullOrEmpty(endTime))
            {
                strSQL.AppendFormat(" AND M_PSNCHGRECORD.EXP_DATE <= {0} ", endTime);
            }
            #endregion
            return strSQL.ToString();
        }

        /// <summary>
        /// 创建查询导出的人员变动信息视图SQl语句
        /// </summary>
        /// <param name="corpsn">单位编码</param>
        /// <param name="iMode">变动类型</param>
        /// <param name="beginTime">审批时间（开始）</param>
        /// <param name="endTime">审批时间（结束）</param>
        /// <param name="deptId">部门编码</param>
        /// <param name="idcard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <returns>SQl语句</returns>
        private string CreateSQLPrintData(string corpsn, int iMode, string beginTime, string endTime,string deptId, string idcard, string name)
        {
            #region 2009-3-10修改

            // Same joins, latest-record rule and mode filters as CreateSQLExportData, but with no
            // EXP_STATUS test. The time bounds apply to APPROVEDATE, and filters on ID card and
            // name are added.
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("  select M_Person.PSNSN,M_CORPORATION.SSN,M_PSNCHGRECORD.PSNCHGSN,M_Person.IdCard,M_Person.Name as Name,M_CORPORATION.Name as CORP_NAME ,  ");
            strSQL.Append("  M_DEPARTMENT.Name as DEPARTMENT_NAME,M_Person.DEPT_ID as DEPT_ID,D_Sex.Name as Sex,D_MedicalSubsidy.Name as MedicalSubsidy,D_FEEPSNTYPE.NAME as FEEPSNTYPE_NAME,D_FEEPSNTYPE.CODE as FEEPSNTYPE, ");
            // CHGDATE is the first eight characters of the change record's OPDATE.
            strSQL.Append("  M_PSNCHGRECORD.CHGREASON,CHGReason.NAME as CHGREASON_MAME,D_MEDPSNTYPE.NAME as MEDPSNTYPE_NAMe,D_MEDPSNTYPE.CODE as MEDPSNTYPE,M_PSNCHGRECORD.CHGTYPE, left(M_PSNCHGRECORD.OPDATE,8) as CHGDATE  ");
            strSQL.Append(
            @"  from ((((((((M_Person inner join D_Sex on M_Person.Sex = D_Sex.Code) inner join
                                M_CORPORATION on M_Person.CORPSN = M_CORPORATION.CORPSN) inner join
                                M_DEPARTMENT on M_Person.DEPT_ID = M_DEPARTMENT.ID)inner join
                                D_FEEPSNTYPE on D_FEEPSNTYPE.CODE = M_Person.FEEPSNTYPE)inner join
                                D_MEDPSNTYPE on M_Person.MEDPSNTYPE = D_MEDPSNTYPE.CODE)inner join
                                M_PSNCHGRECORD on M_PSNCHGRECORD.PSNSN = M_Person.PSNSN) left join
                                D_MedicalSubsidy on D_MedicalSubsidy.code = M_Person.MedicalSubsidy)inner join ");

            if (iMode == 0 || iMode == 1)
            {
                strSQL.Append(" D_PsnFeeReason as CHGReason  ");
            }
            else if (iMode == 2)
            {
                strSQL.Append(" D_PsnStopFeeReason as CHGReason  ");
            }
            strSQL.Append(" on M_PSNCHGRECORD.CHGREASON = CHGReason.CODE)");
            strSQL.Append("  where 1 = 1   ");
            strSQL.Append("  and  M_PSNCHGRECORD.psnchgsn in (select max(psnchgsn) from  M_PSNCHGRECORD Chg where Chg.PSNSN=M_PSNCHGRECORD.PSNSN and Chg.CHGTYPE in ('1','2'))  ");
            strSQL.Append(" AND M_Person.MedPsnType NOT IN ('10', '18', '19', '20', '50', '79', '80') ");
            if (iMode == 0)
            {
                strSQL.Append(" and M_PSNCHGRECORD.CHGTYPE = '1'  and M_PSNCHGRECORD.CHGREASON = '12' ");
            }
            else if (iMode == 1)
            {
                strSQL.Append(" and M_PSNCHGRECORD.CHGTYPE = '1'  and M_PSNCHGRECORD.CHGREASON <> '12' ");
            }
            else if (iMode == 2)
            {
                strSQL.Append(" and M_PSNCHGRECORD.CHGTYPE = '2' ");
            }
            if (!string.IsNullOrEmpty(corpsn))
            {
                strSQL.AppendFormat(" AND M_Person.CORPSN = {0} ", corpsn);
            }
            if (!String.IsNullOrEmpty(beginTime))
            {
                strSQL.AppendFormat(" AND M_PSNCHGRECORD.APPROVEDATE >= {0} ", beginTime);
            }
            if (!String.IsNullOrEmpty(endTime))
            {
                strSQL.AppendFormat(" AND M_PSNCHGRECORD.APPROVEDATE <= {0} ", endTime);
            }
            if (!String.IsNullOrEmpty(deptId))
            {
                strSQL.AppendFormat(" AND M_Person.DEPT_ID = {0} ",deptId);
            }
            // idcard must match exactly, while name matches by prefix (LIKE 'name%'). Both go into
            // their quoted literals unchanged.
            if (!String.IsNullOrEmpty(idcard))
            {
                strSQL.AppendFormat(" AND M_Person.idcard = '{0}' ", idcard);
            }
            if (!String.IsNullOrEmpty(name))
            {
                strSQL.AppendFormat(" AND M_Person.NAME   like '{0}%'", name);
            }
            // Only mode 2 ends with ORDER BY. Modes 0 and 1 stay open so that GetPrintData can
            // union them or append its own ordering.
            if (iMode == 2)
            {
                strSQL.AppendFormat(" order by  M_Person.DEPT_ID ASC,M_Person.IdCard ASC ");
            }
            #endregion
            return strSQL.ToString();
        }
        #endregion

        #region 导入单位和人员信息
        /// <summary>
        /// 导入单位和人员信息
        /// </summary>
        /// <param name="dsPara">参数DateSet</param>
        /// <param name="deptId">人员导入的指定部门编码</param>
        /// <param name="succeedCorpCount">新增单位数</param>
        /// <param name="succeedPersonCount">新增人员数</param>
        public void ImportCorpAndPerson(DataSet dsPara, string deptId, out int succeedCorpCount, out int succeedPersonCount)
        {
            // Placeholder FeeCorp and dept_belong for a corporation paid by another one. The
            // payer's new number is known only after every corporation is numbered, so these rows
            // are found again by FeeCorp=-999 in the fix-up after the main loop.
            string minusOne = "-999";
            string minusOne1 = "-999";
            succeedCorpCount = 0;
            succeedPersonCount = 0;
            DataTable dtCorps = dsPara.Tables["m_corporation"];
            DataTable dtDepts = dsPara.Tables["m_department"];
            // New rows are collected in this empty set and written by one
            // UpdateImportCorpAndPerson call at the end. Until then, only serial-number and lookup
            // calls reach the database.
            DataSet corpPersonDs = GetEmptyCorpAndPerson();
            string sql;
            DataSet dsTmp;
            foreach (DataRow dataRow in dtCorps.Rows)
            {
                // Corporations are matched by SSN, with quotes doubled. An existing one keeps its
                // stored CORPSN and gets no new row, but its departments and persons are still
                // processed below.
                sql = "Select * From M_Corporation Where SSN = '" + Convert.ToString(dataRow["SSN"]).Replace("'", "''") + "'";
                dsTmp = OleDbHelper.GetDataSet(sql);
                string corpSN = "";
                if (dsTmp.Tables[0].Rows.Count > 0)
                {
                    corpSN = Convert.ToString(dsTmp.Tables[0].Rows[0]["CORPSN"]);
                }
                else
                {
                    // Counts only corporations that were not stored yet, so the out value is the
                    // number of new corporations.
                    succeedCorpCount = succeedCorpCount + 1;
                    corpSN = Util.GetSerialNo("CorpSN");
                    DataRow newRowCorp = corpPersonDs.Tables["m_corporation"].NewRow();
                    // Copies every input column by name into the new row, so each column of the
                    // input m_corporation table must also exist in M_CORPORATION.
                    for (int i = 0; i < dtCorps.Columns.Count; i++)
                    {
                        string orgColName = dtCorps.Columns[i].ColumnName;
                        newRowCorp[orgColName] = dataRow[i];
                    }

                    newRowCorp["CORPSN"] = Convert.ToInt64(corpSN);
                    bool self = true;
                    // A FeeCorp equal to the row's own input CORPSN marks a self-paying
                    // corporation, which takes its new number as FeeCorp. Any other FeeCorp refers
                    // to another input CORPSN whose new number may not exist yet, so -999 is
                    // stored for now.
                    if (Convert.ToString(dataRow["FeeCorp"]).Equals(Convert.ToString(dataRow["CORPSN"])))//划账单位为自身的为主管部门，否则为划账单位
                    {
                        newRowCorp["FeeCorp"] = Convert.ToInt64(corpSN);
                        self = true;
                    }
                    else
                    {
                        newRowCorp["FeeCorp"] = minusOne;
                        self = false;
                    }

                    corpPersonDs.Tables["m_corporation"].Rows.Add(newRowCorp);


                    // Input department ids use the input numbering, so the head department is the
                    // input row whose Id equals the input CORPSN. It is copied and renumbered to
                    // the new corporation number.
                    DataRow[] deptData = dtDepts.Select("Id = " + Convert.ToString(dataRow["CORPSN"] + " "));
                    if (deptData.Length != 0)
                    {
                        DataRow newRowDept = corpPersonDs.Tables["m_department"].NewRow();


                        for (int i = 0; i < dsPara.Tables["m_department"].Columns.Count; i++)
                        {
                            string orgColName = dsPara.Tables["m_department"].Columns[i].ColumnName;
                            newRowDept[orgColName] = deptData[0][orgColName];
                        }

                        newRowDept["id"] = corpSN;
                        newRowDept["corp_belong"] = corpSN;
                        // A self-paying corporation's head department is top level (-1). The other
                        // kind waits for the fix-up, like its FeeCorp.
                        if (self)
                        {
                            newRowDept["dept_belong"] = "-1";
                        }
                        else
                        {
                            newRowDept["dept_belong"] = minusOne1;
                        }
                        corpPersonDs.Tables["m_department"].Rows.Add(newRowDept);
                    }

                }

                string tmpDeptId = "";
                // Walks every input department of this corporation, the head department included,
                // to place its persons.
                DataRow[] tmpDataRow = dtDepts.Select("Corp_Belong =" + Convert.ToString(dataRow["CORPSN"] + " "));
                foreach (DataRow drDept in tmpDataRow)
                {
                    //判断部门是否选择导入xls对应某一单位
                    if (!String.IsNullOrEmpty(deptId))
                    {
                        // A deptId from the caller sends every person in the file to that one
                        // department, and no department lookup or creation happens.
                        tmpDeptId = deptId;
                    }
                    else
                    {
                        // The input head department maps to the corporation number, which is also
                        // the Id of its head department.
                        if (Convert.ToString(drDept["Id"]).Equals(Convert.ToString(drDept["Corp_Belong"])))
                        {
                            tmpDeptId = corpSN;
                        }
                        else
                        {
                            // Other departments are matched by name within the stored corporation.
                            // A match reuses its ID; otherwise a new department is added to the
                            // import set.
                            string deptSql = "Select * From M_Department Where Corp_Belong = " + corpSN + " and name='" + drDept["Name"] + "'";
                            DataSet dsDept = OleDbHelper.GetDataSet(deptSql);
                            if (dsDept != null && dsDept.Tables.Count > 0 && dsDept.Tables[0].Rows.Count > 0)
                            {
                                tmpDeptId = Convert.ToString(dsDept.Tables[0].Rows[0]["ID"]);
                            }
                            else
                            {
                                //从数据库中取得部门编码
                                tmpDeptId = Util.GetSerialNo("CORPSN");
                                // A new department gets a fresh number, its input columns, and
                                // dept_belong -999. The fix-up below changes only the row whose id
                                // is the corporation number, so this value is what gets written
                                // for such departments.
                                DataRow newRowDept = corpPersonDs.Tables["m_department"].NewRow();
                                for (int i = 0; i < dsPara.Tables["m_department"].Columns.Count; i++)
                                {
                                    string orgColName = dsPara.Tables["m_department"].Columns[i].ColumnName;
                                    newRowDept[orgColName] = drDept[orgColName];
                                }
                                newRowDept["id"] = tmpDeptId;
                                newRowDept["corp_belong"] = corpSN;
                                newRowDept["dept_belong"] = minusOne1;
                                corpPersonDs.Tables["m_department"].Rows.Add(newRowDept);
                            }
                        }
                    }
                    string sPsnOwnSn = "";

                    //根据部门编码，取得人员信息
                    DataRow[] psnData = dsPara.Tables["m_person"].Select("dept_id=" + drDept["ID"]);
                    // Persons are selected by the input department Id, not by tmpDeptId, because
                    // the input file keeps its own numbering.
                    foreach (DataRow drPsn in psnData)
                    {
                        // A person whose IDCARD is already stored is skipped entirely. Only new
                        // persons are counted, renumbered and copied together with their side
                        // rows.
                        sPsnOwnSn = Convert.ToString(drPsn["IDCARD"]);
                        DataSet dsTempPerson = GetPersonAndOtherInfoByIdCard(sPsnOwnSn);
                        if (dsTempPerson.Tables["m_person"].Rows.Count == 0)
                        {
                            succeedPersonCount = succeedPersonCount + 1;
                            //从数据库中取得人员唯一编码
                            string psnSN = Util.GetSerialNo("PSNSN");
                            DataRow newRowPerson = corpPersonDs.Tables["m_person"].NewRow();
                            for (int i = 0; i < dsPara.Tables["m_person"].Columns.Count; i++)
                            {
                                string orgColName = dsPara.Tables["m_person"].Columns[i].ColumnName;
                                newRowPerson[orgColName] = drPsn[orgColName];
                            }

                            // The copied row is pointed at the resolved department and corporation
                            // and given a new PSNSN.
                            newRowPerson["dept_id"] = tmpDeptId;
                            newRowPerson["corpSN"] = corpSN;
                            newRowPerson["PSNSN"] = psnSN;

                            corpPersonDs.Tables["m_person"].Rows.Add(newRowPerson);

                          

                            // Side rows are found by the person's input psnsn and renumbered to
                            // the new PSNSN. The same pattern repeats for the other-deal,
                            // other-hospital and salary tables.
                            DataRow[] tmpPsn = dsPara.Tables["M_PSNAPPOINTEDHOSPITAL"].Select("PsnSn=" + drPsn["psnsn"]);
                            foreach (DataRow psnInfo in tmpPsn)
                            {
                                DataRow newRowPsnInfo = corpPersonDs.Tables["M_PSNAPPOINTEDHOSPITAL"].NewRow();
                                for (int i = 0; i < dsPara.Tables["M_PSNAPPOINTEDHOSPITAL"].Columns.Count; i++)
                                {
                                    string orgColName = dsPara.Tables["M_PSNAPPOINTEDHOSPITAL"].Columns[i].ColumnName;
                                    newRowPsnInfo[orgColName] = psnInfo[orgColName];
                                }

                                newRowPsnInfo["psnsn"] = psnSN;
                                corpPersonDs.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows.Add(newRowPsnInfo);
                            }

                            tmpPsn = dsPara.Tables["M_PSNOTHERDEALINFO"].Select("PsnSn=" + drPsn["psnsn"]);
                            foreach (DataRow psnInfo in tmpPsn)
                            {
                                DataRow newRowPsnInfo = corpPersonDs.Tables["M_PSNOTHERDEALINFO"].NewRow();
                                for (int i = 0; i < dsPara.Tables["M_PSNOTHERDEALINFO"].Columns.Count; i++)
                                {
                                    string orgColName = dsPara.Tables["M_PSNOTHERDEALINFO"].Columns[i].ColumnName;
                                    newRowPsnInfo[orgColName] = psnInfo[orgColName];
                                }

                                newRowPsnInfo["psnsn"] = psnSN;
                                corpPersonDs.Tables["M_PSNOTHERDEALINFO"].Rows.Add(newRowPsnInfo);
                            }
                            tmpPsn = dsPara.Tables["M_PSNOTHERHOSPINFO"].Select("PsnSn=" + drPsn["psnsn"]);
                            foreach (DataRow psnInfo in tmpPsn)
                            {
                                DataRow newRowPsnInfo = corpPersonDs.Tables["M_PSNOTHERHOSPINFO"].NewRow();
                                for (int i = 0; i < dsPara.Tables["M_PSNOTHERHOSPINFO"].Columns.Count; i++)
                                {
                                    string orgColName = dsPara.Tables["M_PSNOTHERHOSPINFO"].Columns[i].ColumnName;
                                    newRowPsnInfo[orgColName] = psnInfo[orgColName];
                                }

                                newRowPsnInfo["psnsn"] = psnSN;
                                corpPersonDs.Tables["M_PSNOTHERHOSPINFO"].Rows.Add(newRowPsnInfo);
                            }
                            tmpPsn = dsPara.Tables["M_PSNSALARY"].Select("PsnSn=" + drPsn["psnsn"]);
                            foreach (DataRow psnInfo in tmpPsn)
                            {
                                DataRow newRowPsnInfo = corpPersonDs.Tables["M_PSNSALARY"].NewRow();
                                for (int i = 0; i < dsPara.Tables["M_PSNSALARY"].Columns.Count; i++)
                                {
                                    string orgColName = dsPara.Tables["M_PSNSALARY"].Columns[i].ColumnName;
                                    newRowPsnInfo[orgColName] = psnInfo[orgColName];
                                }

                                newRowPsnInfo["psnsn"] = psnSN;
                                corpPersonDs.Tables["M_PSNSALARY"].Rows.Add(newRowPsnInfo);
                            }
                        }
                    }
                }
            }
            {
                // Fix-up for corporations paid by another one. Example: input A (CORPSN 1, FeeCorp
                // 1, SSN 'A1') and B (CORPSN 2, FeeCorp 1) become 9001 and 9002, with B holding
                // FeeCorp -999. B's input FeeCorp 1 leads to input row 1 with SSN 'A1', which is
                // 9001 among the new rows, so B gets FeeCorp and SUPERIORCORP 9001.
                DataRow[] row1 = corpPersonDs.Tables["m_corporation"].Select("FeeCorp=-999");
                foreach (DataRow drCorp in row1)
                {
                    string corpSN = Convert.ToString(drCorp["corpsn"]);
                    string ssn = Convert.ToString(drCorp["ssn"]);


                    // Finds the input row by SSN to recover the input FeeCorp, which is still in
                    // input numbering.
                    DataRow[] dr2 = dsPara.Tables["m_corporation"].Select("SSN = '" + ssn + "'");//单位社会保险登记证号
                    string ssn2 = Convert.ToString(dr2[0]["FeeCorp"]);//单位对应的划账单位编码


                    // Looks up the paying corporation by its input CORPSN to get its SSN. That
                    // corporation must be in the same input table; otherwise dr3 is empty and [0]
                    // throws.
                    DataRow[] dr3 = dsPara.Tables["m_corporation"].Copy().Select(" CorpSN = " + ssn2);
                    string ssn3 = Convert.ToString(dr3[0]["ssn"]);//单位对应划账单位的社会保险登记证号




                    // A paying corporation created in this run is found among the new rows.
                    // Otherwise its number is read from the database by SSN.
                    DataRow[] dr4 = corpPersonDs.Tables["m_corporation"].Copy().Select("ssn='" + ssn3 + "'");
                    string sFeeCorp = "";
                    if (dr4 == null || dr4.Length == 0)
                    {
                        // Convert.ToString turns a null or DBNull result into an empty string, and
                        // that empty value is what gets stored.
                        object obj = OleDbHelper.GetOneValue("select corpsn from m_corporation where ssn='" + ssn3 + "'");
                        sFeeCorp = Convert.ToString(obj);
                    }
                    else
                    {
                        sFeeCorp = Convert.ToString(dr4[0]["corpsn"]);
                    }
                    drCorp["feecorp"] = sFeeCorp;
                    drCorp["SUPERIORCORP"] = sFeeCorp;
                    // Only the head department row is updated. dr5 holds that row only if the
                    // input had a department whose Id equals the input CORPSN.
                    DataRow[] dr5 = corpPersonDs.Tables["m_department"].Select("id=" + corpSN);
                    dr5[0]["dept_belong"] = sFeeCorp;
                }
				
                // Every new corporation, department, person and side row is written in this one
                // call.
                UpdateImportCorpAndPerson(corpPersonDs);
            }
        }

        private DataSet GetPersonAndOtherInfoByIdCard(string idCard)
        {
            // Five queries keyed by IDCARD, returned under the names below. ImportCorpAndPerson
            // only checks whether the M_PERSON table comes back empty.
            string[] sels = new string[5];
            sels[0] = "SELECT * FROM M_PERSON WHERE idcard = '" + idCard + "'";
            sels[1] = "SELECT a.* FROM M_PSNAPPOINTEDHOSPITAL a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + idCard + "'";
            sels[2] = "SELECT a.* FROM M_PSNOTHERDEALINFO a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + idCard + "'";
            sels[3] = "SELECT a.* FROM M_PSNOTHERHOSPINFO a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + idCard + "'";
            sels[4] = "SELECT a.* FROM M_PSNSALARY a,m_person b  WHERE a.psnsn=b.psnsn and b.idcard = '" + idCard + "'";
            string[] names = new string[]{
                                              "M_PERSON",
                                              "M_PSNAPPOINTEDHOSPITAL",
                                              "M_PSNOTHERDEALINFO",
                                              "M_PSNOTHERHOSPINFO",
                                              "M_PSNSALARY"
                                          };

            return OleDbHelper.GetDataSetFromTables(sels, names);
        }

        private void UpdateImportCorpAndPerson(DataSet ds)
        {
            // The empty queries give the helper each table's columns, while the rows to write come
            // from ds. The names must match those of GetEmptyCorpAndPerson.
            string[] sels = new string[7];
            sels[0] = "select * from m_corporation where 1=0";
            sels[1] = "select * from m_department where 1=0";
            sels[2] = "SELECT * FROM M_PERSON WHERE 1 = 0";
            sels[3] = "SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE 1 = 0";
            sels[4] = "SELECT * FROM M_PSNOTHERDEALINFO WHERE 1 = 0";
            sels[5] = "SELECT * FROM M_PSNOTHERHOSPINFO WHERE 1 = 0";
            sels[6] = "SELECT * FROM M_PSNSALARY WHERE 1 = 0";
            string[] names = new string[]{
                                              "m_corporation",
                                              "m_department",
                                              "M_PERSON",
                                              "M_PSNAPPOINTEDHOSPITAL",
                                              "M_PSNOTHERDEALINFO",
                                              "M_PSNOTHERHOSPINFO",
                                              "M_PSNSALARY"
                                          };

            OleDbHelper.UpdateDataSet(ds, sels, names, false);
        }


        #endregion

        #region 单位变更
        /// <summary>
        /// 取得变更单位信息及变更单位的部门信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <returns>单位变更信息</returns>
        public DataSet GetCorpAndChangeInfo(string corpSN)
        {
            #region 2009-3-12修改
            // Returns the stored corporation row, empty change tables for the caller to fill, and
            // the head department (Id = Corp_Belong). UpdateCorp expects these four table names
            // back.
            string[] sqls = new string[4];
            //首先准备单位的时点数据
            sqls[0] = "SELECT * FROM m_corporation WHERE corpsn = " + corpSN;
            sqls[1] = "select * from m_corpchgdetail where 1=0";
            sqls[2] = "select * from m_corpchgrecord where 1=0";
            sqls[3] = "select * from m_department Where Id = Corp_Belong And Corp_Belong = " + corpSN;
            string[] tableNames = new string[4] { "m_corporation", "m_corpchgdetail", "m_corpchgrecord", "m_department" };
            #endregion
            return OleDbHelper.GetDataSetFromTables(sqls, tableNames);
        }

        /// <summary>
        /// 取得变更单位信息
        /// </summary>
        /// <param name="corpSN">单位顺序号</param>
        /// <param name="operatorCorpSN">操作员隶属单位顺序号</param>
        /// <returns>单位变更信息数据</returns>
        public DataSet GetCorpChange(string corpSN, string operatorCorpSN, string appInfo)
        {
            // Lists the corporations that can be changed: status '0' or '1', and no change of type
            // 'C' waiting with approveflag 0. A corporation with a pending change is therefore not
            // offered again until that change is decided.
            StringBuilder sb = new StringBuilder(" select CorpSN,ssn,name,corptype from m_corporation ");
            sb.Append(" where 1 = 1 ");
            if (!String.IsNullOrEmpty(corpSN))
            {
                sb.Append(" and CorpSN = ").Append(corpSN).Append(" ");
            }

            #region 2009-3-12修改
            sb.Append(" And Status In ('0', '1') and corpsn not in (select corpSN from m_corpchgrecord where approveflag=0 and corpchgtype='C') ");
            #endregion

            // '-1' means no restriction. Any other number keeps that corporation and the
            // corporations whose FeeCorp is that number.
            if (!operatorCorpSN.Equals("-1"))//隶属单位不为主管单位
            {
                sb.Append(" And (FeeCorp = ")
                 .Append(operatorCorpSN)
                 .Append(" Or CorpSN = ")
                 .Append(operatorCorpSN)
                 .Append(") ");
            }
            //如果我是民政公司，只查询街道下的民政单位
            if (appInfo.Equals("school"))
            {
                // 'school' and 'street' filter on CorpType; any other appInfo adds no type filter.
                sb.Append(" And CorpType <> '80' ");
            }
            else if (appInfo.Equals("street"))
            {
                sb.Append(" And CorpType = '80' ");
            }
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 修改单位信息
        /// </summary>
        /// <param name="dsCorp">参数DateSet</param>
        public void UpdateCorp(string operatorId, DataSet dsCorp, out string corpChgSn, out string errorMessage)
        {
            // Flag '1' means the change is applied at once, and '0' means it waits for approval.
            // Util.NeedApprove decides which.
            corpChgSn = "";
            errorMessage = "";
            #region 2009-3-12修改

            string flag = "1";
            //根据开关表是否需要复核
            bool isApprove = Util.NeedApprove();
            if (isApprove)
            {
                flag = "0";
            }
            //变更数据
            DataRow drCorp = dsCorp.Tables["m_corporation"].Rows[0];

            // Only the first m_corporation row is used. Its CORPSN selects the rows that are read
            // back for the update when no approval is needed.
            string strCorpSN = Convert.ToString(drCorp["CORPSN"]);
            string date = Util.GetSysDate();
            //得到流水号
            corpChgSn = Util.GetSerialNo("CORP_CHG_SN");

            // OPDATE is written as a number, so Util.GetSysDate must return digits only.
            drCorp["Opdate"] = Convert.ToInt64(date);
            string corpName = Convert.ToString(drCorp["name"]);
            //往变更详细信息中增加变更流水号
            foreach (DataRow drCorpChgDetail in dsCorp.Tables["m_corpchgdetail"].Rows)
            {
                // Every detail row and record row in this call gets the same new CORP_CHG_SN,
                // which links them together.
                drCorpChgDetail["CorpChgSN"] = corpChgSn;
            }
            foreach (DataRow drCorpChgRecord in dsCorp.Tables["m_corpchgrecord"].Rows)
            {
                {
                    //若需要复核，状态设为'0',否则为'1'
                    drCorpChgRecord["ApproveFlag"] = flag;
                    //取得变更流水号
                    drCorpChgRecord["CorpChgSN"] = corpChgSn;
                    //唯一流水顺序号
                    drCorpChgRecord["OPDATE"] = date;
                    //取得操作员
                    drCorpChgRecord["Operator"] = operatorId;
                }
                // Without approval, the record is stamped as approved at once, with the same
                // operator and time.
                if (!isApprove)
                {
                    drCorpChgRecord["ApproveDate"] = date;
                    drCorpChgRecord["APPROVER"] = operatorId;
                }
            }

            //修改参数时同时修改名称
            if (dsCorp.Tables["m_department"].Rows.Count > 0)
            {
                // The head department's name follows the corporation's new name.
                dsCorp.Tables["m_department"].Rows[0]["name"] = corpName;
            }

            // With approval on, only the two change tables are saved. The corporation and
            // department rows in dsCorp stay unsaved; UpdateCorpApprove applies the details later.
            if (isApprove)
            {
                string[] strSQL = new string[2];
                strSQL[0] = "select * from m_corpchgdetail where 1=0";
                strSQL[1] = "select * from m_corpchgrecord where 1=0";
                string[] strTableName = new string[2] { "m_corpchgdetail", "m_corpchgrecord" };

                DataSet ds = new DataSet();
                // The tables are copied because a DataTable can belong to only one DataSet; adding
                // the originals to the new set would throw.
                ds.Tables.Add(dsCorp.Tables["m_corpchgdetail"].Copy());
                ds.Tables.Add(dsCorp.Tables["m_corpchgrecord"].Copy());
                OleDbHelper.UpdateDataSet(ds, strSQL, strTableName, true);
                return;
            }
            //不复核则修改单位信息后增加变更记录信息
            {
                // Without approval, all four tables are written together: the corporation and its
                // head department along with the change record and details.
                string[] strSQL = new string[4];
                strSQL[0] = "SELECT * FROM m_corporation WHERE corpsn = " + strCorpSN;
                strSQL[1] = "select * from m_corpchgdetail where 1=0";
                strSQL[2] = "select * from m_corpchgrecord where 1=0";
                strSQL[3] = "select * from m_department where Id = Corp_Belong And CORP_BELONG = " + strCorpSN;
                string[] strTableName = new string[4] { "m_corporation", "m_corpchgdetail", "m_corpchgrecord", "m_department" };
                OleDbHelper.UpdateDataSet(dsCorp, strSQL, strTableName, true);
                #endregion
            }
        }
        #endregion
        #region 修改后单位检查
        /// <summary>
        /// 得到要打印的单位变更信息
        /// </summary>
        /// <param name="appInfo">用户类型</param>
        /// <param name="ssn">社会保险登记证编码</param>
        /// <param name="corpSN">单位顺序号</param>
        /// <returns>待修改单位信息DATASET</returns>
        public DataSet GetCorpForPrepareReport4(string appInfo, string ssn, string corpSN)
        {
            #region 2009-3-12修改
            StringBuilder sb = new StringBuilder();
            sb.Append("select a.CorpSN,a.ssn,a.name as corpname,b.name as corptypename, ");
            sb.Append("a.address,d.name as belongname,c.name as statusname ");
            sb.Append("from ((m_corporation a left join d_corptype b on a.corptype=b.code) ");
            sb.Append("left join d_belong d on a.belong =d.code) ");
            sb.Append("left join D_CORPSSSTATE c on a.status = c.code ");
            // ssn matches anywhere within SSN (LIKE '%ssn%'), with null treated as empty, so an
            // empty value matches every corporation.
            sb.Append("where a.ssn like '%").Append((ssn ?? "").Replace("'", "''")).Append("%' ");
            // '-1' turns off the FeeCorp group filter; any other number keeps that corporation and
            // those it pays for.
            if (!corpSN.Equals("-1"))//隶属单位不为主管单位
            {
                sb.Append("And (a.FeeCorp = ")
                                  .Append(corpSN)
                                  .Append(" Or a.CorpSN = ")
                                  .Append(corpSN)
                                  .Append(") ");
            }
            // 'enterprise' keeps CorpType other than '80', 'career' keeps '80' with AgentType
            // other than '3', and any other value keeps '80' with AgentType '3'.
            if (appInfo.Equals("enterprise"))
            {
                sb.Append(" And a.CorpType <> '80' ");
            }
            else if (appInfo.Equals("career"))
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType <> '3'  ");
            }
            else
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType = '3' ");
            }
            #endregion
            return OleDbHelper.GetDataSet(sb.ToString());

        }

        /// <summary>
        /// 得到待审批单位基本信息
        /// </summary>
        /// <param name="appInfo">用户类型</param>
        /// <param name="corpSN">单位顺序号</param>
        /// <returns>待审批单位信息</returns>
        public DataSet GetCorpForPrepareReport12(string appInfo, string corpSN)
        {
            #region 2009-3-12修改
            StringBuilder sb = new StringBuilder();
            sb.Append("Select a.CorpSN, a.SSN, a.Name, b.Name As Status, a.TEL, a.ADDRESS ");
            // The comma join to D_CORPSSSTATE is an inner join, so a corporation whose Status has
            // no code there is left out.
            sb.Append("From M_Corporation a, D_CORPSSSTATE b  Where a.Status = b.Code ");
            if (!corpSN.Equals("-1"))
            {
                sb.Append("And (a.FeeCorp = ")
                .Append(corpSN)
                .Append(" Or a.CorpSN = ")
                .Append(corpSN)
                .Append(") ");
            }
            if (appInfo.Equals("enterprise"))
            {
                sb.Append(" And a.CorpType <> '80' ");
            }
            else if (appInfo.Equals("career"))
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType <> '3'  ");
            }
            else
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType = '3' ");
            }
            #endregion
            return OleDbHelper.GetDataSet(sb.ToString());
        }
        //PrintReport4  变更单位
        /// <summary>
        /// 取得要打印单位变更信息
        /// </summary>
        /// <param name="info">sql中的查询条件</param>
        /// <returns>被修改单位信息</returns>
        public DataSet GetCorpForPrintReport4(string info)
        {
            #region 2009-3-12修改
            StringBuilder sb = new StringBuilder();
            sb.Append("select a.name as corpname,d.name as corptypename,a.ssn,e.name as belongname, ");
            sb.Append("b.FIELDDISPLAYNAME as FIELDDISPLAYNAME,c.olddisplayvalue,c.newdisplayvalue ");
            sb.Append("from ((m_corporation a left join d_corptype d on a.corptype=d.code) ");
            sb.Append("left join d_belong e on a.belong = e.code) ");
            sb.Append("left join (m_corpchgrecord left join ");
            sb.Append("(m_corpchgdetail c left join m_fieldcanbechanged b on c.fieldname = b.fieldname) ");
            sb.Append("on m_corpchgrecord.CORPCHGSN=c.CORPCHGSN)  ");
            sb.Append("on a.corpsn = m_corpchgrecord.corpsn ");
            // Because the WHERE tests b.tableName, corporations with no matching change detail
            // drop out even though the joins are left joins. info is appended after ' and ' and
            // must be a complete SQL condition.
            sb.Append("where b.tableName = 'M_CORPORATION' ");
            sb.Append(" and ");
            sb.Append(info);
            #endregion
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        ///  取得要打印的单位信息
        /// </summary>
        /// <param name="info">sql中的查询条件</param>
        /// <returns>被修改单位信息</returns>
        public DataSet GetCorpForPrintReport12(string info)
        {
            StringBuilder sb = new StringBuilder();
            // Selects corporation rows with lookup names for most coded columns. The self-join 'b'
            // on FEECORP adds the paying corporation's SSN, ORGCODE and name.
            sb.Append("Select a.CorpSN, a.FeeCorp, a.SSN As SSN, a.Name As MName,a.TEL As TEL,a.ADDRESS As ADDRESS,a.ZIP As ZIP, ");
            sb.Append(" a.INCOLICENSETYPE As INCOLICENSETYPE,a.INCOLICENSENO As INCOLICENSENO,a.INCOLICENSEDATE As INCOLICENSEDATE, ");
            sb.Append(" a.INCOLICENSEUSEFULLIFE As INCOLICENSEUSEFULLIFE, a.APPROVECORP As APPROVECORP,a.APPROVEDATE As APPROVEDATE, ");

            sb.Append(" a.APPROVEFILENO As APPROVEFILENO,a.DELEGATENAME As DELEGATENAME,a.DELEGATEIDNO As DELEGATEIDNO, ");
            sb.Append(" a.DELEGATETEL As DELEGATETEL, a.FEEMANAGER As FEEMANAGER,a.FEEMANAGERDEPT As FEEMANAGERDEPT,a.FEEMANAGERTEL As FEEMANAGERTEL, ");
            sb.Append(" D_INCOLICENSETYPE.NAME As DIName, D_BELONG.Name As DBName,a.SUPERIOR As SUPERIOR, d3.Name As DD3Name, ");
            sb.Append(" a.FEEBANKACCNAME As FEEBANKACCNAME,a.FEEBANKACCOUNT As FEEBANKACCOUNT, a.SUPERIORCORP As SUPERIORCORP, a.CORPTYPE As CORPTYPE,a.INCOREGADDR As INCOREGADDR,");
            sb.Append(" a.SHORTNAME As SHORTNAME,a.ECOTYPE As ECOTYPE,P_SSORG.NAME As SSREGORG,a.ORGCODE as AORGCODE, a.LICENSEDDATE As LICENSEDDATE,a.ZGCCORP As ZGCCORP,a.TRADE As TRADE, a.TRADEPROPERTY As TRADEPROPERTY,");
            sb.Append(" a.TRADECODE As TRADECODE,b.SSN As FEE_CORP_SSN,b.ORGCODE As FEE_CORP_ORG_CODE, b.NAME as FEE_CORP_NAME,D_DISTRICT.NAME As DDNAME, D_FEEAREA.NAME As DFNAME,D_ECOTYPE.NAME As DETName,D_CORPTYPE.NAME As DCTEName,");
            sb.Append(" a.FAX As FAX,a.URL As URL,a.EMAIL As EMAIL, D_TRADE.NAME As DTName,D_ISZGC.NAME As DISName,D_TRADECODE.NAME As DTCName, D_TRADEPROPERTY.Name As DTPName, ");
            sb.Append(" D_FEETYPE.Name As DFTName,a.CORPSRETFEETYPE, D_FEEMETHOD.NAME As DFMName,a.CORPTYPE,a.FEEAREACODE,a.FEEMETHOD,a.FEETYPE,a.SRETFLAG,d1.Name As DD1Name,d2.NAME As DD2Name,D_CORPOFFIFLAG.NAME As DCFName,D_RETFEETYPE.NAME As DRFName, D_CORPSRETFLAG.NAME As DCSName,D_PAYAREA.NAME As DPAName,");
            sb.Append(" D_CORPOFFIFEETYPE.NAME As DCOFName,D_DEALDELIVERTYPE.NAME As DDLName, D_AGENCYTYPE.NAME As DATName,D_PSNACCTMANAGESTATEOFCORP.NAME As DPMName,a.PAYBANK,a.PAYBANKACCNAME,");
            sb.Append(" a.PAYBANKACCOUNT,a.JOINDISEASEMONTH,a.OFFIFLAG,a.CORPOFFIFEETYPE,");
            sb.Append(" a.OFFICORPTYPE,a.PSNACCTMANAGESTATEOFCORP,a.AGENTTYPE,a.DEALDELIVERTYPE,D_DEPUTYBANKNAME.name as DDTBName, D_DELEGATECORPTYPE.NAME AS DELEGATECORPTYPE_NAME ");
            // One '(' per join: each joined line closes one, so the leading run must change with
            // every join added or removed.
            sb.Append(" From ((((((((((((((((((((((((((((M_CORPORATION a Left Join D_INCOLICENSETYPE On a.IncolicenseType = D_INCOLICENSETYPE.CODE) ");
            sb.Append(" LEFT JOIN D_DELEGATECORPTYPE ON a.DELEGATECORPTYPE = D_DELEGATECORPTYPE.CODE) ");
            sb.Append(" LEFT JOIN P_SSORG ON a.SSREGORG = P_SSORG.CODE) ");
            sb.Append(" Left Join D_CORPTYPE On a.CORPTYPE = D_CORPTYPE.Code) ");
            sb.Append(" Left Join D_BELONG On a.BELONG = D_BELONG.CODE ) ");
            sb.Append(" Left Join P_BANKNO d3 On a.FEEBANK = d3.Code)  ");
            sb.Append(" Left Join D_DISTRICT On a.DISTRICTCODE = D_DISTRICT.CODE) ");
            sb.Append(" Left Join D_ISZGC On a.ZGCCORP = D_ISZGC.CODE) ");
            sb.Append(" Left Join D_ECOTYPE On a.ECOTYPE = D_ECOTYPE.CODE) ");
            sb.Append(" Left Join D_FEEAREA On a.FEEAREACODE = D_FEEAREA.CODE) ");
            sb.Append(" Left Join M_CORPORATION b On a.FEECORP = b.CORPSN) ");
            sb.Append(" Left Join D_TRADE On a.TRADE = D_TRADE.CODE ) ");
            sb.Append(" Left Join D_TRADECODE On a.TRADECODE = D_TRADECODE.CODE ) ");
            sb.Append(" Left Join D_TRADEPROPERTY On a.TRADEPROPERTY = D_TRADEPROPERTY.CODE) ");
            sb.Append(" Left Join D_CORPSRETFLAG On D_CORPSRETFLAG.CODE = a.SRETFLAG) ");
            sb.Append(" Left Join D_PAYAREA On D_PAYAREA.CODE = a.PAYAREA) ");
            sb.Append(" Left Join D_DEALDELIVERTYPE On D_DEALDELIVERTYPE.CODE = a.DEALDELIVERTYPE) ");
            sb.Append(" Left join D_AGENCYTYPE On D_AGENCYTYPE.CODE = a.AGENTTYPE) ");
            sb.Append(" Left Join D_PSNACCTMANAGESTATEOFCORP On D_PSNACCTMANAGESTATEOFCORP.CODE = a.PSNACCTMANAGESTATEOFCORP) ");
            sb.Append(" Left Join D_CORPOFFIFEETYPE On D_CORPOFFIFEETYPE.CODE = a.CORPOFFIFEETYPE) ");
            sb.Append(" Left Join D_CORPOFFIFLAG On a.OFFIFLAG = D_CORPOFFIFLAG.CODE ) ");
            sb.Append(" Left Join D_OFFICORPTYPE On a.OFFICORPTYPE = D_OFFICORPTYPE.CODE ) ");
            sb.Append(" Left Join D_RETFEETYPE On  D_RETFEETYPE.CODE = a.CORPSRETFEETYPE )");
            sb.Append(" Left Join D_FEETYPE On D_FEETYPE.CODE = a.FEETYPE) ");
            sb.Append(" Left Join D_FEEMETHOD On D_FEEMETHOD.CODE = a.FEEMETHOD) ");
            sb.Append(" Left Join P_BANKNO d1 On d1.CODE = a.FEEBANK ) ");
            sb.Append(" Left Join P_BANKNO d2 On d2.CODE = a.PAYBANK) ");
            sb.Append(" Left Join D_DEPUTYBANKNAME On D_DEPUTYBANKNAME.CODE = a.DEPUTYBANK) ");
            // info follows 'and' and must be a complete condition over the aliases used above,
            // such as 'a' for the corporation.
            sb.Append("where (1=1) and ");
            sb.Append(info);

            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// Same select as GetCorpForPrintReport12, plus UNIQUE_NO, CONFDATE, the OFFIONEOFF values,
        /// and lookup names for registration state, subsidy flag, deputy bank, transfer type and
        /// fee period. queryInfo is appended raw after 'and'.
        /// </summary>
        public DataSet QueryCorp(string queryInfo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select a.CorpSN, a.FeeCorp, a.SSN As SSN, a.Name As MName,a.TEL As TEL,a.ADDRESS As ADDRESS,a.ZIP As ZIP, ");
            sb.Append(" a.INCOLICENSETYPE As INCOLICENSETYPE,a.INCOLICENSENO As INCOLICENSENO,a.INCOLICENSEDATE As INCOLICENSEDATE, ");
            sb.Append(" a.INCOLICENSEUSEFULLIFE As INCOLICENSEUSEFULLIFE, a.APPROVECORP As APPROVECORP,a.APPROVEDATE As APPROVEDATE, ");

            sb.Append(" a.APPROVEFILENO As APPROVEFILENO,a.DELEGATENAME As DELEGATENAME,a.DELEGATEIDNO As DELEGATEIDNO, ");
            sb.Append(" a.DELEGATETEL As DELEGATETEL, a.FEEMANAGER As FEEMANAGER,a.FEEMANAGERDEPT As FEEMANAGERDEPT,a.FEEMANAGERTEL As FEEMANAGERTEL, ");
            sb.Append(" D_INCOLICENSETYPE.NAME As DIName, D_BELONG.Name As DBName,a.SUPERIOR As SUPERIOR, d3.Name As DD3Name, ");
            sb.Append(" a.FEEBANKACCNAME As FEEBANKACCNAME,a.FEEBANKACCOUNT As FEEBANKACCOUNT, a.SUPERIORCORP As SUPERIORCORP, a.CORPTYPE As CORPTYPE,a.INCOREGADDR As INCOREGADDR,");
            sb.Append(" a.SHORTNAME As SHORTNAME,a.ECOTYPE As ECOTYPE,P_SSORG.NAME As SSREGORG,a.ORGCODE as AORGCODE, a.LICENSEDDATE As LICENSEDDATE,a.ZGCCORP As ZGCCORP,a.TRADE As TRADE, a.TRADEPROPERTY As TRADEPROPERTY,");
            sb.Append(" a.TRADECODE As TRADECODE,b.SSN As FEE_CORP_SSN,b.ORGCODE As FEE_CORP_ORG_CODE, b.NAME as FEE_CORP_NAME,D_DISTRICT.NAME As DDNAME, D_FEEAREA.NAME As DFNAME,D_ECOTYPE.NAME As DETName,D_CORPTYPE.NAME As DCTEName,");
            sb.Append(" a.FAX As FAX,a.URL As URL,a.EMAIL As EMAIL,a.unique_no as UNIQUE_NO, D_TRADE.NAME As DTName,D_ISZGC.NAME As DISName,D_TRADECODE.NAME As DTCName, D_TRADEPROPERTY.Name As DTPName, ");
            sb.Append(" D_FEETYPE.Name As DFTName,a.CORPSRETFEETYPE, D_FEEMETHOD.NAME As DFMName,a.CORPTYPE,a.FEEAREACODE,a.FEEMETHOD,a.FEETYPE,a.SRETFLAG,d1.Name As DD1Name,d2.NAME As DD2Name,D_CORPOFFIFLAG.NAME As DCFName,D_RETFEETYPE.NAME As DRFName, D_CORPSRETFLAG.NAME As DCSName,D_PAYAREA.NAME As DPAName,");
            sb.Append(" D_CORPOFFIFEETYPE.NAME As DCOFName,D_DEALDELIVERTYPE.NAME As DDLName, D_AGENCYTYPE.NAME As DATName,D_PSNACCTMANAGESTATEOFCORP.NAME As DPMName,a.PAYBANK,a.PAYBANKACCNAME,");
            sb.Append(" a.PAYBANKACCOUNT,a.JOINDISEASEMONTH,a.OFFIFLAG,a.CORPOFFIFEETYPE,");
            sb.Append(" D_state.name as DICSName,D_OFFICORPTYPE.name as DOFFICORPTYPE,D_RETIREOFFISUBSIDYFLAG.name as DOffiOneOffFlag,D_DEPUTYBANKNAME.name as DDeputyBank,D_TransPeasants.name as DTransType,D_FEEPERIOD.name as DFeePeriod,a.CONFDATE as CONFDATE,a.OFFIONEOFFSTD as OFFIONEOFFSTD,a.OFFIONEOFFENDDATE as OFFIONEOFFENDDATE,");
            sb.Append(" a.OFFICORPTYPE,a.PSNACCTMANAGESTATEOFCORP,a.AGENTTYPE,a.DEALDELIVERTYPE,a.DEPUTYBANK, D_DELEGATECORPTYPE.NAME AS DELEGATECORPTYPE_NAME ");
            // The same nesting rule applies: the leading '(' run must equal the number of join
            // lines below.
            sb.Append(" From ((((((((((((((((((((((((((((((((M_CORPORATION a Left Join D_INCOLICENSETYPE On a.IncolicenseType = D_INCOLICENSETYPE.CODE) ");
            sb.Append(" Left Join D_state  on\ta.INCOREGSTATE=D_state.code) ");
            sb.Append(" Left Join D_RETIREOFFISUBSIDYFLAG on a.OFFIONEOFFFLAG=D_RETIREOFFISUBSIDYFLAG.code) ");
            sb.Append(" Left Join  D_DEPUTYBANKNAME on a.DEPUTYBANK=D_DEPUTYBANKNAME.code) ");
            sb.Append(" Left Join  D_TransPeasants on   a.TRANSTYPE=D_TransPeasants.code) ");
            sb.Append(" Left Join D_FEEPERIOD on a.FEEPERIOD=D_FEEPERIOD.code) ");
            sb.Append(" LEFT JOIN D_DELEGATECORPTYPE ON a.DELEGATECORPTYPE = D_DELEGATECORPTYPE.CODE) ");
            sb.Append(" LEFT JOIN P_SSORG ON a.SSREGORG = P_SSORG.CODE) ");
            sb.Append(" Left Join D_CORPTYPE On a.CORPTYPE = D_CORPTYPE.Code) ");
            sb.Append(" Left Join D_BELONG On a.BELONG = D_BELONG.CODE ) ");
            sb.Append(" Left Join P_BANKNO d3 On a.FEEBANK = d3.Code)  ");
            sb.Append(" Left Join D_DISTRICT On a.DISTRICTCODE = D_DISTRICT.CODE) ");
            sb.Append(" Left Join D_ISZGC On a.ZGCCORP = D_ISZGC.CODE) ");
            sb.Append(" Left Join D_ECOTYPE On a.ECOTYPE = D_ECOTYPE.CODE) ");
            sb.Append(" Left Join D_FEEAREA On a.FEEAREACODE = D_FEEAREA.CODE) ");
            sb.Append(" Left Join M_CORPORATION b On a.FEECORP = b.CORPSN) ");
            sb.Append(" Left Join D_TRADE On a.TRADE = D_TRADE.CODE ) ");
            sb.Append(" Left Join D_TRADECODE On a.TRADECODE = D_TRADECODE.CODE ) ");
            sb.Append(" Left Join D_TRADEPROPERTY On a.TRADEPROPERTY = D_TRADEPROPERTY.CODE) ");
            sb.Append(" Left Join D_CORPSRETFLAG On D_CORPSRETFLAG.CODE = a.SRETFLAG) ");
            sb.Append(" Left Join D_PAYAREA On D_PAYAREA.CODE = a.PAYAREA) ");
            sb.Append(" Left Join D_DEALDELIVERTYPE On D_DEALDELIVERTYPE.CODE = a.DEALDELIVERTYPE) ");
            sb.Append(" Left join D_AGENCYTYPE On D_AGENCYTYPE.CODE = a.AGENTTYPE) ");
            sb.Append(" Left Join D_PSNACCTMANAGESTATEOFCORP On D_PSNACCTMANAGESTATEOFCORP.CODE = a.PSNACCTMANAGESTATEOFCORP) ");
            sb.Append(" Left Join D_CORPOFFIFEETYPE On D_CORPOFFIFEETYPE.CODE = a.CORPOFFIFEETYPE) ");
            sb.Append(" Left Join D_CORPOFFIFLAG On a.OFFIFLAG = D_CORPOFFIFLAG.CODE ) ");
            sb.Append(" Left Join D_OFFICORPTYPE On a.OFFICORPTYPE = D_OFFICORPTYPE.CODE ) ");
            sb.Append(" Left Join D_RETFEETYPE On  D_RETFEETYPE.CODE = a.CORPSRETFEETYPE )");
            sb.Append(" Left Join D_FEETYPE On D_FEETYPE.CODE = a.FEETYPE) ");
            sb.Append(" Left Join D_FEEMETHOD On D_FEEMETHOD.CODE = a.FEEMETHOD) ");
            sb.Append(" Left Join P_BANKNO d1 On d1.CODE = a.FEEBANK ) ");
            sb.Append(" Left Join P_BANKNO d2 On d2.CODE = a.PAYBANK) ");
            sb.Append("where (1=1) and ");
            sb.Append(queryInfo);

            return OleDbHelper.GetDataSet(sb.ToString());
        }



        /// <summary>
        /// 批量审核通过修改后的单位
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="dsPara">包含修改和未修改的DataSet</param>
        public bool UpdateCorpApprove(string operatorId, DataSet dsPara)
        {
            #region 2009-3-12修改
            var count = dsPara.Tables[0].Rows.Count;
            List<string> sqls = new List<string>();
            StringBuilder sb = new StringBuilder();
            StringBuilder tmpStr = new StringBuilder("");
            string date = Util.GetSysDate();
            // Each row is the decision for one corporation. ResultStatus '通过' applies its pending
            // changes and sets APPROVEFLAG 1; any other value sets 2 and applies nothing.
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                string corpSN = dsPara.Tables[0].Rows[i]["CorpSN"].ToString();
                string resultStatus = Convert.ToString(dsPara.Tables[0].Rows[i]["ResultStatus"]);
                string flag = "";
                if (resultStatus.Equals("通过"))
                {
                    flag = "1";
                    //首先要找出所有的要修改的明细
                    sb.Append("SELECT  M_CORPCHGDETAIL.TABLENAME , M_CORPCHGDETAIL.FIELDNAME , M_CORPCHGDETAIL.NEWVALUE ");
                    // Reads every pending detail of the corporation, meaning change type 'C' with
                    // approveflag 0, as table name, field name and new value.
                    sb.Append("FROM M_CORPCHGRECORD INNER JOIN    M_CORPCHGDETAIL ON  M_CORPCHGRECORD.CORPCHGSN = M_CORPCHGDETAIL.CORPCHGSN");
                    sb.Append(" where M_CORPCHGRECORD.corpchgtype='C' and M_CORPCHGRECORD.approveflag=0 and M_CORPCHGRECORD.corpSN=").Append(corpSN);

                    //部门信息中保存SUPERIORCOR和Name
                    string tmpName = "";
                    string tmpStr2 = "";

                    DataSet dsChg = OleDbHelper.GetDataSet(sb.ToString());
                    if (dsChg != null && dsChg.Tables.Count > 0 && dsChg.Tables[0].Rows.Count > 0)
                    {
                        // Builds "update m_corporation set F1='v1',F2='v2'" from the details. Each
                        // NEWVALUE is quoted with its single quotes doubled, and FIELDNAME is used
                        // as the column name exactly as stored.
                        tmpStr.Append(" update m_corporation set ");
                        foreach (DataRow dataRow in dsChg.Tables[0].Rows)
                        {
                            tmpStr.Append(dataRow["FIELDNAME"])
                                .Append("='")
                                .Append(Convert.ToString(dataRow["NEWVALUE"]).Replace("'", "''"))
                                .Append("',");
                            // A SUPERIORCORP change also moves the head department. An empty new
                            // value makes it top level (-1).
                            if (Convert.ToString(dataRow["FIELDNAME"]).ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("SUPERIORCORP"))
                            {
                                if (!Convert.ToString(dataRow["NEWVALUE"]).Equals(""))
                                {
                                    tmpStr2 = "update m_department set dept_belong=" + Convert.ToString(dataRow["NEWVALUE"]) + " where  id=" + corpSN;
                                }
                                else
                                {
                                    tmpStr2 = "update m_department set dept_belong=-1 where id=" + corpSN;
                                }
                                sqls.Add(tmpStr2);
                            }
                            // A NAME change is mirrored into the head department's name.
                            if (Convert.ToString(dataRow["FIELDNAME"]).ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("NAME"))
                            {
                                tmpName = Convert.ToString(dataRow["NEWVALUE"]);
                                sqls.Add("update m_department set name='" + tmpName.Replace("'", "''") + "' where id=" + corpSN);
                            }
                        }
                        // Drops the trailing comma after the last SET item.
                        tmpStr.Remove(tmpStr.Length - 1, 1);
                        tmpStr.Append(" where corpSN=").Append(corpSN);
                        sqls.Add(tmpStr.ToString());
                        // Emptied so the next corporation starts a fresh statement.
                        tmpStr.Remove(0, tmpStr.Length);
                    }
                    sb.Remove(0, sb.Length);
                }
                else
                {
                    flag = "2";
                }
                // Marks the corporation's pending 'C' records with the decision, approver and
                // time. For an approved row, the department and corporation updates are already in
                // the list ahead of this statement.
                sqls.Add("update M_corpChgRecord set APPROVEFLAG="
                       + flag
                       + ",Approver="
                       + operatorId
                       + ",APPROVEDATE="
                       + date
                       + " where corpsn="
                       + corpSN
                       + " and corpChgType='C' and APPROVEFLAG=0");
            }
            string[] sqllist = sqls.ToArray();
            #endregion
            //开始事务
            OleDbHelper.ExecuteUpdate(sqllist);
            return true;
        }

        /// <summary>
        /// 获取待审批的单位变更
        /// </summary>
        /// <param name="ssn">社会保险登记证编码</param>
        /// <param name="corpSN">单位编码</param>
        /// <param name="appInfo">用户类型</param>
        /// <returns>待修改单位信息</returns>
        public DataSet GetCorpChangeApprove(string ssn, string corpSN, string appInfo)
        {
            #region 2009-3-12修改
            StringBuilder sb = new StringBuilder();
            sb.Append("select a.CorpSN,a.ssn,a.name as corpname,b.name as corptypename, ");
            // '' as ResultStatus gives the caller an empty column to fill with the decision that
            // UpdateCorpApprove reads.
            sb.Append("a.address,d.name as belongname,c.name as statusname,'' as ResultStatus ");
            sb.Append("from ((m_corporation a left join d_corptype b on a.corptype=b.code) ");
            sb.Append("left join d_belong d on a.belong =d.code) ");
            sb.Append("left join D_CORPSSSTATE c on a.status = c.code ");
            // ssn goes into the LIKE pattern unchanged.
            sb.Append("where a.ssn like '%").Append(ssn).Append("%' ");
            if (!corpSN.Equals("-1"))//隶属单位不为主管单位
            {
                sb.Append("And (a.FeeCorp = ")
                               .Append(corpSN)
                               .Append(" Or a.CorpSN = ")
                               .Append(corpSN)
                               .Append(") ");
            }
            if (appInfo.Equals("enterprise"))
            {
                sb.Append(" And a.CorpType <> '80' ");
            }
            else if (appInfo.Equals("career"))
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType <> '3'  ");
            }
            else
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType = '3' ");
            }
            // Only corporations with a pending 'C' change are listed.
            sb.Append(" and  a.CorpSN in (select corpsn from m_corpchgrecord where corpchgtype='C' and approveflag=0 )");
            #endregion
            return OleDbHelper.GetDataSet(sb.ToString());
        }
        #endregion

        #region 单位注销申请
        /// <summary>
        /// 取得待注销单位
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <returns>待注销单位</returns>
        public DataSet GetCorpForLogout(string corpSN)
        {
            #region 2009-3-13修改
            // Returns two tables: the corporation with the names of its coded fields, and its
            // insured persons with sex, fee-type and status names.
            string[] sqls = new string[2];
            string[] names = new string[] { "m_corporation", "m_person" };
            //首先查询单位的基本信息
            StringBuilder sb = new StringBuilder();

            sb.Append("select a.ssn,a.name,a.shortname,b.name as feeareacodename,c.name as payareaname,");
            sb.Append("d.name as corptypename,e.name as ecotypename,f.name as belongname,g.name as offiflagname,h.name as sretflagname,a.status ");
            sb.Append("from ((((((m_corporation a left join d_feearea b on a.feeareacode =b.code) ");
            sb.Append("left join d_payarea c on a.payarea=c.code) left join d_corptype d on a.corptype=d.code) ");
            sb.Append("left join d_ecotype e on a.ecotype=e.code) left join d_belong f on a.belong = f.code) ");
            sb.Append("left join d_corpoffiflag g on a.offiflag=g.code) left join d_corpsretflag h on a.sretflag=h.code ");
            sb.Append("where a.corpsn = ").Append(corpSN);
            // If the corporation already has a pending record of type '4', '2' or '9', the first
            // table comes back empty.
            sb.Append(" and  a.corpsn not in (select corpsn from m_corpchgrecord where corpchgtype in ('4','2','9') and approveflag=0 ) ");
            sqls[0] = sb.ToString();
            sb.Remove(0, sb.Length);

            //然后再取得单位下的参保人员,其中包括所有的在职和退休的人员
            sb.Append("select a.name,b.name as sexname,a.idcard,c.name as feepsntypename, d.name as statusname,a.status ");
            // The comma list is an inner join, so persons whose sex, fee-type or status code is
            // missing from the lookup tables are left out.
            sb.Append("from m_person a, d_sex b, d_feepsntype c, d_psnssstate d ");
            sb.Append("where a.sex = b.code ");
            sb.Append("and a.feepsntype = c.code ");
            sb.Append("and a.status = d.code ");
            // Persons are found through every department of the corporation, not through
            // M_Person.CORPSN.
            sb.Append("and a.dept_id in (select id from m_department where corp_belong = ").Append(corpSN).Append(")");
            sqls[1] = sb.ToString();
            #endregion
            return OleDbHelper.GetDataSetFromTables(sqls,names);
        }

        /// <summary>
        /// 插入撤销单位信息
        /// </summary>
        /// <param name="deptRow">撤销单位信息</param>
        /// <param name="Id">撤销单位顺序号</param>
        public void InsertDept(DataRow deptRow, out string Id)
        {
            #region 2009-3-13修改
            // Takes a new number from the CORPSN sequence and returns it through Id.
            Id = Util.GetSerialNo("CORPSN");  
            
            // NAME is the only value the template quotes itself. CUSTOM_ID and DEPT_TYPE arrive
            // either quoted or as the word null, and the other values go in bare.
            string sqlStr = "Insert into m_department(id,CORP_BELONG,DEPT_BELONG,CUSTOM_ID,NAME,DEPT_TYPE,STATUS) values ({0},{1},{2},{3},'{4}',{5},{6});";
            //let DEPT_Type and CUSTOM_ID to be Null when they are DBNull
            StringBuilder sb = new StringBuilder();
            string customID = "null";
            string deptType = "null";
            // A DBNull CUSTOM_ID or DEPT_TYPE is written as SQL null; any other value is wrapped
            // in single quotes.
            if (!Convert.IsDBNull(deptRow["CUSTOM_ID"]))
            {
                customID = "'" + deptRow["CUSTOM_ID"].ToString() + "'";
            }
            if (!Convert.IsDBNull(deptRow["DEPT_TYPE"]))
            {
                deptType = "'" + deptRow["DEPT_TYPE"].ToString() + "'";
            }
            sb.AppendFormat(sqlStr, Id, deptRow["CORP_BELONG"], deptRow["DEPT_BELONG"], customID, deptRow["NAME"], deptType, deptRow["STATUS"]);
            #endregion
            OleDbHelper.ExecuteUpdate(sb.ToString());
        }

        /// <summary>
        /// 保存单位注销信息
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="dtCorpChg">单位变更信息表</param>
        public void SaveCorpLogout(string operatorId, DataTable dtCorpChg)
        {
            #region 2009-3-12修改

            // Flag '1' is written when no review is needed, and '0' when Util.NeedApprove reports
            // that review is on.
            string flag = "1";
            //根据开关表是否需要复核
            bool isApprove = Util.NeedApprove();
            if (isApprove)
            {
                flag = "0";//复核
            }

            // date is the time of the operation. CHGDATE below is next month in yyyyMM form,
            // formatted with the invariant culture so its digits do not depend on the server's
            // settings.
            string date = Util.GetSysDate();
            //变更时间
            string chgDate = System.DateTime.Now.AddMonths(1).ToString("yyyyMM", System.Globalization.CultureInfo.InvariantCulture);
            //生成变更流水顺序号
            string corpChgSn = Util.GetSerialNo("CORP_CHG_SN");
            //第一个DataRow
            DataRow dataRow = dtCorpChg.Rows[0];

            //获取单位编号
            string corpSn = Convert.ToString(dataRow["CorpSn"]);
            //插入变更基本信息
            StringBuilder sb = new StringBuilder();
            // Only the first row of dtCorpChg is read, for CorpSn, CORPCHGTYPE and CHGREASON.
            // CORPCHGTYPE and CHGREASON go into quoted literals.
            sb.Append("INSERT INTO M_CORPCHGRECORD (");
            sb.Append("CORPCHGSN,");
            sb.Append("CORPSN,");
            sb.Append("CHGDATE,");
            sb.Append("CORPCHGTYPE,");
            sb.Append("CHGREASON,");
            sb.Append("OPERATOR,");
            sb.Append("OPDATE,");
            sb.Append("APPROVEFLAG,");
            // APPROVER and APPROVEDATE are added only when Util.NeedApprove is true. The value
            // list below repeats the same test, so column and value counts stay equal.
            if (isApprove)
            {
                sb.Append("APPROVER,");
                sb.Append("APPROVEDATE,");
            }
            sb.Append("EXP_STATUS");
            sb.Append(") VALUES (");
            sb.Append("").Append(corpChgSn).Append(",");
            sb.Append("").Append(corpSn).Append(",");
            sb.Append("").Append(chgDate).Append(",");
            sb.Append("").Append("'" + dataRow["CORPCHGTYPE"] + "'").Append(",");
            sb.Append("").Append("'" + dataRow["CHGREASON"] + "'").Append(",");
            sb.Append("").Append(operatorId).Append(",");
            sb.Append("").Append(date).Append(",");
            sb.Append("").Append(flag).Append(",");
            if (isApprove)
            {
                sb.Append("").Append(operatorId).Append(",");
                sb.Append("").Append(date).Append(",");
            }
            // EXP_STATUS starts at 0.
            sb.Append("0");
            sb.Append(")");
            List<string> lst = new List<string>();
            lst.Add(sb.ToString());
            // Without review, the corporation's status changes to '3' at once, but only if it is
            // still 1.
            if (!isApprove)
            {
                //同时将单位状态修改为撤销
                sb.Remove(0, sb.Length);
                sb.Append("Update M_Corporation Set Status = '3'  where corpsn=")
                    .Append(corpSn)
                    .Append(" and status=1");
                lst.Add(sb.ToString());
            }
            string[] sqls = lst.ToArray();
            #endregion
            // The record insert and, when present, the status update go to ExecuteUpdate in one
            // call, in that order.
            OleDbHelper.ExecuteUpdate(sqls);

        }

        /// <summary>
        /// 单位注销审批
        /// </summary>
        /// <param name="ssn">社会保险登记证编码</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="appInfo">用户类型</param>
        /// <returns>待注销单位表</returns>
        public DataSet GetCorpLogoutApprove(string ssn, string corpSN, string appInfo)
        {
            #region 2009-3-13修改
            StringBuilder sb = new StringBuilder();
            sb.Append("select a.CorpSN,a.SSN,a.name as corpname,b.name as corptypename, ");
            // Joins each corporation to its change records. The WHERE below keeps only pending
            // records of types '4', '2' and '9', so a corporation with several such records
            // appears once per record, each with its own CorpChgSN.
            sb.Append("a.address,d.name as belongname,c.name as statusname, D_CORPSTOPFEEREASON.name as chgreason,'' as ResultStatus, m_corpchgrecord.CorpChgSN ");
            sb.Append(" FROM M_CORPORATION a LEFT OUTER JOIN");
            sb.Append(" D_CORPTYPE b ON a.CORPTYPE = b.CODE LEFT OUTER JOIN");
            sb.Append("  D_BELONG d ON a.BELONG = d.CODE LEFT OUTER JOIN");
            sb.Append(" M_CORPCHGRECORD ON " );
            sb.Append(" M_CORPCHGRECORD.CORPSN = a.CORPSN LEFT OUTER JOIN");
            sb.Append(" D_CORPSTOPFEEREASON ON " );
            sb.Append(" D_CORPSTOPFEEREASON.CODE = M_CORPCHGRECORD.CHGREASON LEFT OUTER JOIN");
            sb.Append(" D_CORPSSSTATE c ON a.STATUS = c.CODE");

            sb.Append(" where a.ssn like '%").Append(ssn).Append("%' ");
            if (!corpSN.Equals("-1"))//隶属单位不为主管单位
            {
                sb.Append("And (a.FeeCorp = ")
                               .Append(corpSN)
                               .Append(" Or a.CorpSN = ")
                               .Append(corpSN)
                               .Append(") ");
            }
            if (appInfo.Equals("enterprise"))
            {
                sb.Append(" And a.CorpType <> '80' ");
            }
            else if (appInfo.Equals("career"))
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType <> '3'  ");
            }
            else
            {
                sb.Append(" And a.CorpType = '80' And a.AgentType = '3' ");
            }
            sb.Append(" and  m_corpchgrecord.corpchgtype in ('4','2','9') and m_corpchgrecord.approveflag=0 ");
            #endregion
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 保存单位注销审批结果
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="dsPara">dataset</param>
        /// <returns>true or false</returns>
        public bool SaveCorpLogoutApprove(string operatorId, DataSet dsPara)
        {
            #region 2009-3-13修改
            var count = dsPara.Tables[0].Rows.Count;
            List<string> sqls = new List<string>();
            StringBuilder sb = new StringBuilder();
            string date = Util.GetSysDate();
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                // Each row carries CorpSN and CorpChgSN, as returned by GetCorpLogoutApprove with
                // ResultStatus filled in.
                string corpSN = dsPara.Tables[0].Rows[i]["CorpSN"].ToString();
                string corpChgSN = dsPara.Tables[0].Rows[i]["CorpChgSN"].ToString();
                string resultStatus = Convert.ToString(dsPara.Tables[0].Rows[i]["ResultStatus"]);
                string flag = "";
                //设置审批状态
                if (resultStatus.Equals("通过"))
                {
                    // Approval sets the corporation's status to '3'.
                    flag = "1";
                    sb.Append("update m_corporation set status='3' where corpsn=")
                        .Append(corpSN);
                    sqls.Add(sb.ToString());
                    sb.Remove(0, sb.Length);
                }
                else
                {
                    // A rejection leaves the corporation unchanged. In both cases the record is
                    // updated by its own CorpChgSN, so only the decided record changes.
                    flag = "2";
                }

                //修改变更记录表
                sqls.Add("update M_corpChgRecord set APPROVEFLAG="
                    + flag
                    + ",Approver="
                    + operatorId
                    + ",APPROVEDATE="
                    + date
                    + " where corpchgsn="
                    + corpChgSN);
                
            }
            #endregion

            string[] sqllist = sqls.ToArray();
            //开始事务
            OleDbHelper.ExecuteUpdate(sqllist);
            return true;
        }
        #endregion

        #region 撤销单位
        /// <summary>
        /// 取得业务操作列表中要撤销的单位信息
        /// </summary>
        /// <param name="operatorCorpSN">操作员隶属单位编码</param>
        /// <param name="queryDataTable">查询条件</param>
        /// <returns>业务操作列表数据集</returns>
        public DataSet GetCorpForDelete(string operatorCorpSN, DataTable queryDataTable, string appInfo)
        {
            #region 2009-3-13修改
            StringBuilder sb = new StringBuilder();
            sb.Append("Select M_Corporation.CorpSN, M_Corporation.SSN, M_Corporation.Name As Corp_Name, ");
            sb.Append("D_FeeArea.Name As Fee_Area, D_CorpType.Name As Corp_Type, ");
            sb.Append("D_EcoType.Name As Eco_Type, D_Belong.Name As Belong,creator.Name as SchoolCreator,sType.Name as SchoolType ");
            sb.Append("From ((((((M_Corporation Left Join D_FeeArea On M_Corporation.FeeAreaCode = D_FeeArea.Code) ");
            sb.Append("Left Join D_CorpType On M_Corporation.CorpType = D_CorpType.Code) ");
            sb.Append("Left Join D_EcoType On M_Corporation.EcoType = D_EcoType.Code) ");
            sb.Append("Left Join D_Belong On M_Corporation.Belong = D_Belong.Code) ");
            sb.Append("Left Join D_SchoolCreator creator On M_Corporation.SchoolCreator=creator.Code) ");
            sb.Append("Left Join D_SchoolType sType On M_Corporation.SchoolType = sType.Code) ");

            sb.Append("Where 1 = 1 ");
            // '-1' lists all corporations. Any other value lists only that one corporation, with
            // no FeeCorp group as in the other queries here.
            if (!operatorCorpSN.Equals("-1"))
            {
                sb.Append(" And (M_Corporation.CorpSN = ").Append(operatorCorpSN).Append(") ");
            }

            //如果我是民政公司，只查询街道下的民政单位
            if (appInfo.Equals("school"))
            {
                sb.Append(" And M_Corporation.CorpType <> '80' ");
            }
            else if (appInfo.Equals("street"))
            {
                sb.Append(" And M_Corporation.CorpType = '80' ");
            }

            //附加查询条件
            if (queryDataTable != null && queryDataTable.Rows.Count > 0)
            {
                // Only the first row of queryDataTable is read. SSN and Name are partial matches
                // with quotes doubled, and a blank one is skipped.
                if (!string.IsNullOrEmpty(Convert.ToString(queryDataTable.Rows[0]["SSN"]).Trim()))
                {
                    sb.Append(" And M_Corporation.SSN Like '%").Append(Convert.ToString(queryDataTable.Rows[0]["SSN"]).Replace("'", "''")).Append("%' ");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(queryDataTable.Rows[0]["Name"]).Trim()))
                {
                    sb.Append(" And M_Corporation.Name Like '%").Append(Convert.ToString(queryDataTable.Rows[0]["Name"]).Replace("'", "''")).Append("%' ");
                }
            }
            #endregion
            return OleDbHelper.ExecuteDataSet(sb.ToString());
        }

        /// <summary>
        /// 判断所选单位中是否有人员
        /// </summary>
        /// <param name="corpSnString">所选单位的corpSN字符串(以","分割)</param>
        /// <returns>有人员(true)或无人员(false)</returns>
        public bool IfExistPerson(string corpSnString, out string corpInfo)
        {
            #region 2009-3-16修改
            corpInfo = "";
            // corpSnString is split on commas. Each part goes into the query bare, so it must be a
            // number.
            string[] userChoiceArray = corpSnString.Split(',');
            foreach (string corpSN in userChoiceArray)
            {
                StringBuilder sb = new StringBuilder();
                // Counts persons through the corporation's departments. GROUP BY gives one row per
                // corporation and no row when it has no persons.
                sb.Append("Select c.CorpSN, c.SSN, c.Name, Count(*) As Psn_Count From M_Person a, M_Department b, M_Corporation c ");
                sb.Append(" Where a.Dept_Id = b.Id ");
                sb.Append(" And b.Corp_Belong = c.CorpSN ");
                sb.Append(" And c.CorpSN = ").Append(corpSN);
                sb.Append(" Group By c.CorpSN, c.SSN, c.Name");
                DataSet ds = OleDbHelper.GetDataSet(sb.ToString());
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        int intTmp = Convert.ToInt32(dataRow["Psn_Count"]);
                        if (intTmp > 0)
                        {
                            // Stops at the first corporation that has persons and reports it as
                            // 'SSN/Name'. corpInfo stays empty when none has any.
                            corpInfo = Convert.ToString(dataRow["SSN"]) + "/" + Convert.ToString(dataRow["Name"]);
                            return true;
                        }
                    }
                }
                sb.Remove(0, sb.Length);
            }
            #endregion
            return false;
        }

        /// <summary>
        /// 业务撤销单位
        /// </summary>
        /// <param name="corpSnString">所选单位的corpSN字符串(以","分割)</param>
        public void DeleteCorp(string corpSnString)
        {
            #region 2009-3-16修改
            // For each corporation, rows are removed child before parent: users, change details,
            // change records, monthly accounts, departments, then the corporation itself.
            string[] corpSNList = corpSnString.Split(',');
            List<string> lst = new List<string>();
            foreach (string corpSN in corpSNList)
            {
                //S_User,M_CorpChgDetail,M_CorpChgRecord,M_DeptMonthAccount,M_Department,M_Corporation
                StringBuilder sb = new StringBuilder();
                
                sb.Append("Delete From S_User Where CorpSN = ").Append(corpSN);
                lst.Add(sb.ToString());
                sb.Remove(0, sb.Length);
                
                // Details are found through their change records, so this delete must run before
                // the M_CorpChgRecord delete.
                sb.Append("Delete From M_CorpChgDetail Where Exists (Select CorpChgSN From M_CorpChgRecord Where CorpSN = ").Append(corpSN).Append(" And CorpChgSN = M_CorpChgDetail.CorpChgSN)");
                lst.Add(sb.ToString());
                sb.Remove(0, sb.Length);


                sb.Append("Delete From M_CorpChgRecord Where CorpSN = ").Append(corpSN);
                lst.Add(sb.ToString());
                sb.Remove(0, sb.Length);


                sb.Append("Delete From M_DeptMonthAccount Where CorpSN = ").Append(corpSN);
                lst.Add(sb.ToString());
                sb.Remove(0, sb.Length);


                // Removes every department of the corporation, the head department included.
                // Persons are not touched here; IfExistPerson reports whether any exist.
                sb.Append("Delete From M_Department Where Corp_Belong = ").Append(corpSN);
                lst.Add(sb.ToString());
                sb.Remove(0, sb.Length);


                sb.Append("Delete From M_Corporation Where CorpSN = ").Append(corpSN);
                lst.Add(sb.ToString());
                sb.Remove(0, sb.Length);

                string[] sqls = lst.ToArray();
                OleDbHelper.ExecuteUpdate(sqls);

            }
            #endregion
        }

        /// <summary>
        /// 删除选择的部门
        /// </summary>
        /// <param name="deptId">部门编号</param>
        public void DeleteDept(string deptId, out string errorMessage)
        {
            // The department is deleted only if no person is assigned to it and no department
            // names it as Dept_Belong. Otherwise errorMessage is set and the method returns
            // without deleting.
            errorMessage = "";
            //判断该部门下是否存在人员
            object objResult = OleDbHelper.GetOneValue("select count(*) from m_person where dept_id=" + deptId);
            int iResult = 0;
            if (objResult != null)
            {
                iResult = Convert.ToInt32(objResult);
                if (iResult > 0)
                {
                    errorMessage = "此部门下存在人员，不能删除";
                    return;
                }
            }
            //判断是否存在子部门
            objResult = OleDbHelper.GetOneValue("select count(*) from m_department where dept_belong=" + deptId);
            // A null count skips its test, so deletion then depends only on the other check.
            iResult = 0;
            if (objResult != null)
            {
                iResult = Convert.ToInt32(objResult);
                if (iResult > 0)
                {
                    errorMessage = "此部门下存在子部门，不能删除";
                    return;
                }
            }
            // deptId goes in bare, so it must be a number.
            OleDbHelper.ExecuteUpdate("delete from m_department where id=" + deptId);

        }

        /// <summary>
        /// 取得父单位信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <returns>父单位信息数据</returns>
        public DataSet GetParentCorpInfo(string corpSN, out string errMsg)
        {
            #region 2009-3-16修改
            errMsg = "";	//暂时未使用此errMsg
            // Returns the head department of the corporation that pays for corpSN, whose Id equals
            // that FeeCorp. A self-paying corporation gives an empty table.
            string sql = "Select a.* From M_Department a, M_Corporation b Where a.Id = b.FeeCorp And b.CorpSN <> b.FeeCorp And b.CorpSN = " + corpSN;
            #endregion
            DataSet ds = OleDbHelper.GetDataSet(sql);
            return ds;
        }


        /// <summary>
        /// 取得单位的直属下级部门
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <returns>下级部门信息</returns>
        public DataSet GetActualDepartment(string corpSN)
        {
            #region 2009-3-16修改
            StringBuilder sb = new StringBuilder();
            sb.Append(" Select  a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, ");
            sb.Append(" a.Name, a.Dept_Type, a.Status ");
            sb.Append(" From M_Department a ");
            // Same query as GetChildDepartments: head departments (Id = Corp_Belong) are left out.
            sb.Append(" Where a.Id <> a.Corp_Belong ");
            sb.Append(" And a.Dept_Belong = ").Append(corpSN);
            #endregion
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 设置部门父级部门
        /// </summary>
        /// <param name="childDeptId">子部门编码</param>
        /// <param name="parentDeptId">父部门编码</param>
        /// <returns>成功：1 失败：0</returns>
        public int SetParentDepartment(string childDeptId, string parentDeptId)
        {
            // Both ids go in bare, and the count from ExecuteUpdate is returned unchanged.
            string sql = "Update M_Department Set Dept_Belong = " + parentDeptId + " Where Id = " + childDeptId;
            return OleDbHelper.ExecuteUpdate(sql);
        }

        /// <summary>
        /// 取得单位列表
        /// </summary>
        /// <param name="operatorCorpSN">指定单位</param>
        /// <param name="corpLevel">取得单位的级别</param>
        /// <returns>单位列表数据</returns>
        public DataSet GetCorporationList(string operatorCorpSN, CorporationLevel corpLevel)
        {
            #region 2009-3-16修改
            StringBuilder sb = new StringBuilder();
            // Lists only active corporations (Status '1').
            sb.Append("Select SSN, Name, CorpSN From M_Corporation Where Status = '1' ");
            // An operatorCorpSN other than '-1' narrows the list to that one corporation.
            if (operatorCorpSN != "-1")
            {
                sb.Append(" And CorpSN = " + operatorCorpSN + " ");
            }

            //级别取值 First = 1, Second
            if (corpLevel == CorporationLevel.First)
            {
                // First keeps self-paying corporations (CorpSN = FeeCorp) and Second keeps those
                // paid by another; any other level adds no filter.
                sb.Append(" And CorpSN = FeeCorp ");
            }
            else if (corpLevel == CorporationLevel.Second)
            {
                sb.Append(" And CorpSN <> FeeCorp ");
            }
            #endregion

            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 取得部门
        /// </summary>
        /// <param name="p_sCorpSN">单位编码</param>
        /// <returns>部门信息数据</returns>
        public DataSet GetDepartments(string p_sCorpSN)
        {
            // Lists active direct children of the given number. Passing a corporation number can
            // also return the head departments of other corporations whose Dept_Belong points at
            // it.
            string sql = "Select Id, Name From M_Department Where Status = 1 And Dept_Belong = " + p_sCorpSN;
            return OleDbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// 判断是否存在同级部门
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <param name="parentDeptId">父部门编码</param>
        /// <returns>存在true 未存在false</returns>
        public bool IsExistedDeptInSameLevel(string deptName, string parentDeptId)
        {
            #region 2009-3-16修改
            bool bReturn = true;
            StringBuilder sb = new StringBuilder();
            // Positional parameters: NAME, then DEPT_BELONG, matching the two '?' in order.
            sb.Append("Select Count(*) From M_Department Where Name = ? And Dept_Belong = ?");
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("@NAME", OleDbType.VarChar),
                new OleDbParameter("@DEPT_BELONG", OleDbType.BigInt)};
            // A null argument is sent as DBNull. In SQL, '= NULL' matches nothing, so a null name
            // or parent gives a count of 0 and a result of false.
            prams[0].Value = (object)deptName ?? DBNull.Value;
            prams[1].Value = (object)parentDeptId ?? DBNull.Value;
            #endregion
            object obj = OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, sb.ToString(), prams);
            int i = Convert.ToInt32(obj);
            // Any count above zero means a department of that name already sits under the parent.
            if (i == 0)
            {
                bReturn = false;
            }
            else
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// 判断是否存在同级部门
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <param name="corpSN">父单位编码</param>
        /// <returns>存在true 未存在false</returns>
        public bool IsExistedDeptInSameCorp(string deptName, string corpSN)
        {
            #region 2009-3-16修改
            bool bReturn = false;
            StringBuilder sb = new StringBuilder();
            // Positional parameters: NAME, then CORP_BELONG.
            sb.Append("Select Name From M_Department Where Name = ? And Corp_Belong = ?");
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("@NAME", OleDbType.VarChar),
                new OleDbParameter("@CORP_BELONG", OleDbType.BigInt)};
            prams[0].Value = (object)deptName ?? DBNull.Value;
            prams[1].Value = (object)corpSN ?? DBNull.Value;
            #endregion
            DataTable dtTable = OleDbHelper.ExecuteDataTable(OleDbHelper.ConnectionString, CommandType.Text, sb.ToString(), prams);
            // Each returned name is rechecked with string.Equals, an ordinal, case-sensitive
            // comparison. A row the database matched under a looser comparison, for example one
            // differing only in case, does not count.
            for (int i = 0; i < dtTable.Rows.Count; i++)
            {
                string name = dtTable.Rows[i]["Name"].ToString();
                if (name.Equals(deptName))
                {
                    bReturn = true;
                    break;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// 数据是否存在
        /// </summary>
        /// <param name="ssn">社会保险登记证编码</param>
        /// <returns>true:存在 false:不存在</returns>
        public bool IsExistedCorporation(string ssn)
        {
            #region 2009-3-16修改
            // A null ssn is sent as DBNull, which matches no row, so the result is false.
            var selectSQL = "SELECT COUNT(*) FROM M_CORPORATION WHERE SSN = ?";
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("@SSN", OleDbType.VarChar)};
            prams[0].Value = (object)ssn ?? DBNull.Value;
            #endregion
            // Any count above zero means at least one corporation has that SSN.
            var result = OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, selectSQL, prams);
            return Convert.ToInt32(result) > 0;
        }

        /// <summary>
        /// 导入人员和单位的基本信息数据
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="operatorId">操作员编码</param>
        /// <returns>导入结果</returns>
        public string ImportBasicInfo(DataSet ds, string operatorId)
        {
            // An empty result means success. Any error text is returned in place of an exception.
            var result = string.Empty;
            try
            {
                // Corporations and persons are imported on one connection inside one transaction.
                // Corporations go first because the person import looks up each person's
                // corporation by SSN and throws if it is missing; its queries run on the same
                // transaction, so they see rows just inserted.
                using (OleDbConnection cnn = new OleDbConnection(OleDbHelper.ConnectionString))
                {
                    cnn.Open();
                    OleDbTransaction trans = cnn.BeginTransaction();
                    try
                    {
                        this.ImportCorpBasicInfo(ds, operatorId, trans);
                        this.ImportPsnBasicInfo(ds, operatorId, trans);
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failure in either import rolls back both, leaving the database as it
                        // was, and the message is returned.
                        trans.Rollback();
                        result = ex.Message;
                    }
                    cnn.Close();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction, such as opening the connection.
                result = ex.Message;
            }
            return result;
        }

        #region 私有方法

        /// <summary>
        /// 创建SQL语句带有的单位顺序号参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildCorpSNParameters()
        {
            #region 2009-3-16修改
            // Each builder returns a new array on every call, with types set and no values. The
            // import methods fill Value before each command and reuse the array from row to row.
            OleDbParameter[] prams = new OleDbParameter[] { 
                new OleDbParameter("@CORPSN", OleDbType.BigInt)};
            #endregion
            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的部门顺序号参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildDeptIdParameters()
        {
            #region 2009-3-16修改
            OleDbParameter[] prams = new OleDbParameter[] { 
                new OleDbParameter("@ID", OleDbType.BigInt)};
            #endregion

            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的人员顺序号参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildPsnSNParameters()
        {
            #region 2009-3-16修改
            OleDbParameter[] prams = new OleDbParameter[] { 
                new OleDbParameter("@PSNSN", OleDbType.BigInt)};
            #endregion
            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的单位基本信息参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildCorporationInfoParameters()
        {
            #region 2009-3-16修改
            // Order must match SQL_INSERT_INTO_M_CORPORATION. Each name, with '@' stripped and
            // upper-cased, also names the input column read by default, so changing a name changes
            // which column is read.
            OleDbParameter[] prams = new OleDbParameter[] { 
                new OleDbParameter("@CORPSN", OleDbType.BigInt), 
                new OleDbParameter("@SSN", OleDbType.VarChar), 
                new OleDbParameter("@FEEAREACODE", OleDbType.VarChar), 
                new OleDbParameter("@NAME", OleDbType.VarChar), 
                new OleDbParameter("@SHORTNAME", OleDbType.VarChar), 
                new OleDbParameter("@CORPTYPE", OleDbType.VarChar), 
                new OleDbParameter("@BELONG", OleDbType.VarChar), 
                new OleDbParameter("@ECOTYPE", OleDbType.VarChar), 
                new OleDbParameter("@SCHOOLTYPE", OleDbType.VarChar), 
                new OleDbParameter("@SCHOOLCREATOR", OleDbType.VarChar), 
                new OleDbParameter("@TRADEPROPERTY", OleDbType.VarChar), 
                new OleDbParameter("@TRADECODE", OleDbType.VarChar), 
                new OleDbParameter("@TRADE", OleDbType.VarChar), 
                new OleDbParameter("@SUPERIOR", OleDbType.VarChar), 
                new OleDbParameter("@INCOREGSTATE", OleDbType.VarChar), 
                new OleDbParameter("@INCOREGADDR", OleDbType.VarChar), 
                new OleDbParameter("@INCOLICENSETYPE", OleDbType.VarChar), 
                new OleDbParameter("@INCOLICENSENO", OleDbType.VarChar), 
                new OleDbParameter("@INCOLICENSEDATE", OleDbType.BigInt), 
                new OleDbParameter("@INCOLICENSEUSEFULLIFE", OleDbType.BigInt), 
                new OleDbParameter("@APPROVECORP", OleDbType.VarChar), 
                new OleDbParameter("@APPROVEDATE", OleDbType.BigInt), 
                new OleDbParameter("@APPROVEFILENO", OleDbType.VarChar), 
                new OleDbParameter("@DELEGATECORPTYPE", OleDbType.VarChar), 
                new OleDbParameter("@DELEGATENAME", OleDbType.VarChar), 
                new OleDbParameter("@DELEGATEIDNO", OleDbType.VarChar), 
                new OleDbParameter("@DELEGATETEL", OleDbType.VarChar), 
                new OleDbParameter("@FEEMANAGER", OleDbType.VarChar), 
                new OleDbParameter("@FEEMANAGERDEPT", OleDbType.VarChar), 
                new OleDbParameter("@FEEMANAGERTEL", OleDbType.VarChar), 
                new OleDbParameter("@FEEBANK", OleDbType.VarChar), 
                new OleDbParameter("@FEEBANKACCNAME", OleDbType.VarChar), 
                new OleDbParameter("@FEEBANKACCOUNT", OleDbType.VarChar), 
                new OleDbParameter("@ORGCODE", OleDbType.VarChar), 
                new OleDbParameter("@SSREGORG", OleDbType.VarChar), 
                new OleDbParameter("@LICENSEDDATE", OleDbType.BigInt), 
                new OleDbParameter("@DIRECTORCODE", OleDbType.VarChar), 
                new OleDbParameter("@DISTRICTCODE", OleDbType.VarChar), 
                new OleDbParameter("@ADDRESS", OleDbType.VarChar), 
                new OleDbParameter("@ZIP", OleDbType.VarChar), 
                new OleDbParameter("@TEL", OleDbType.VarChar), 
                new OleDbParameter("@FAX", OleDbType.VarChar), 
                new OleDbParameter("@URL", OleDbType.VarChar), 
                new OleDbParameter("@EMAIL", OleDbType.VarChar),  
                new OleDbParameter("@JOINDATE", OleDbType.BigInt), 
                new OleDbParameter("@STATUS", OleDbType.VarChar), 
                new OleDbParameter("@OPERATOR", OleDbType.BigInt), 
                new OleDbParameter("@OPDATE", OleDbType.BigInt), 
                new OleDbParameter("@EXP_STATUS", OleDbType.BigInt), 
                new OleDbParameter("@EXP_BATCH_NO", OleDbType.BigInt),
                new OleDbParameter("@EXP_DATE", OleDbType.BigInt) };
            #endregion
            return prams;

        }

        /// <summary>
        /// 创建SQL语句带有的部门基本信息参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildDepartmentInfoParameters()
        {
            #region 2009-3-16修改
            // Filled by index in the order ID, CORP_BELONG, DEPT_BELONG, CUSTOM_ID, NAME,
            // DEPT_TYPE, STATUS, which is the column order of SQL_INSERT_INTO_M_DEPARTMENT.
            OleDbParameter[] prams = new OleDbParameter[]
            {
                new OleDbParameter("@ID", OleDbType.BigInt),
                new OleDbParameter("@CORP_BELONG", OleDbType.BigInt),
                new OleDbParameter("@DEPT_BELONG", OleDbType.BigInt),
                new OleDbParameter("@CUSTOM_ID", OleDbType.VarChar),
                new OleDbParameter("@NAME", OleDbType.VarChar),
                new OleDbParameter("@DEPT_TYPE", OleDbType.VarChar),
                new OleDbParameter("@STATUS", OleDbType.BigInt)
            };
            #endregion
            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的人员基本信息参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildPersonInfoParameters()
        {
            #region 2009-3-16修改
            // After upper-casing, these names also serve as input column names. Mixed-case names
            // such as KinfolksName still find their column because DataTable column lookup falls
            // back to a case-insensitive match.
            OleDbParameter[] prams = new OleDbParameter[]
            {
                new OleDbParameter("@PSNSN", OleDbType.BigInt),
                new OleDbParameter("@DEPT_ID", OleDbType.BigInt),
                new OleDbParameter("@CORPSN", OleDbType.BigInt),
                new OleDbParameter("@IDCARD", OleDbType.VarChar),
                new OleDbParameter("@NAME", OleDbType.VarChar),
                new OleDbParameter("@SEX", OleDbType.VarChar),
                new OleDbParameter("@BIRTH", OleDbType.BigInt),
                new OleDbParameter("@NATION", OleDbType.VarChar),
                new OleDbParameter("@HOMEPLACE", OleDbType.VarChar),
                new OleDbParameter("@RESIDENTTYPE", OleDbType.VarChar),
                new OleDbParameter("@RESIDENTADDR", OleDbType.VarChar),
                new OleDbParameter("@ADDRESS", OleDbType.VarChar),
                new OleDbParameter("@ZIP", OleDbType.VarChar),
                new OleDbParameter("@TEL", OleDbType.VarChar),
                new OleDbParameter("@FEEPSNTYPE", OleDbType.VarChar),
                new OleDbParameter("@MEDPSNTYPE", OleDbType.VarChar),
                new OleDbParameter("@ICCARD", OleDbType.VarChar),
                new OleDbParameter("@KinfolksName", OleDbType.VarChar),
                new OleDbParameter("@KinfolksIDCard", OleDbType.VarChar),
                new OleDbParameter("@KinfolksSex", OleDbType.VarChar),
                new OleDbParameter("@KinfolksRelation", OleDbType.VarChar),
                new OleDbParameter("@KinfolksTel", OleDbType.VarChar),
                new OleDbParameter("@KinfolksAddr", OleDbType.VarChar),
                new OleDbParameter("@KinfolksZipCode", OleDbType.VarChar),
                new OleDbParameter("@FeeMan", OleDbType.VarChar),
                new OleDbParameter("@FeeMethod", OleDbType.VarChar),
                new OleDbParameter("@DeductMode", OleDbType.VarChar),
                new OleDbParameter("@DeductCreditCardNo", OleDbType.VarChar),
                new OleDbParameter("@ResidentProvince", OleDbType.VarChar),
                new OleDbParameter("@MedicalSubsidy", OleDbType.VarChar),
                new OleDbParameter("@JoinDate", OleDbType.BigInt),
                new OleDbParameter("@Status", OleDbType.VarChar),
                new OleDbParameter("@Operator", OleDbType.BigInt),
                new OleDbParameter("@OpDate", OleDbType.BigInt),
                new OleDbParameter("@Exp_Status", OleDbType.BigInt),
                new OleDbParameter("@Exp_Batch_No", OleDbType.BigInt),
                new OleDbParameter("@Exp_Date", OleDbType.BigInt),
                new OleDbParameter("@LSCBRYBS", OleDbType.VarChar),
                new OleDbParameter("@DNCBBS", OleDbType.BigInt),
                new OleDbParameter("@ResidentDistrict", OleDbType.VarChar),
                new OleDbParameter("@Resident", OleDbType.VarChar),
                new OleDbParameter("@KINFOLKSCARDTYPE",OleDbType.VarChar),
                new OleDbParameter("@KINFOLKSMOBILE",OleDbType.VarChar),
                new OleDbParameter("@PayMan", OleDbType.VarChar),
                new OleDbParameter("@DEPUTYBANK", OleDbType.VarChar),
                new OleDbParameter("@DEPUTYBANKACCOUNT", OleDbType.VarChar),
                new OleDbParameter("@ZJLX", OleDbType.VarChar),
                new OleDbParameter("@ZJHM", OleDbType.VarChar),
                new OleDbParameter("@COUNTRY", OleDbType.VarChar)
            };
            #endregion
            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的人员指定医院信息参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildAppointedHospitalInfoParameters()
        {
            #region 2009-3-16修改
            // Order matches SQL_INSERT_INTO_M_PSNAPPOINTEDHOSPITAL: PSNSN, five hospital columns,
            // operator and time.
            OleDbParameter[] prams = new OleDbParameter[]
            {
                new OleDbParameter("@PSNSN", OleDbType.BigInt),
                new OleDbParameter("@HOSP_1", OleDbType.VarChar),
                new OleDbParameter("@HOSP_2", OleDbType.VarChar),
                new OleDbParameter("@HOSP_3", OleDbType.VarChar),
                new OleDbParameter("@HOSP_4", OleDbType.VarChar),
                new OleDbParameter("@HOSP_5", OleDbType.VarChar),
                new OleDbParameter("@OPERATOR", OleDbType.BigInt),
                new OleDbParameter("@OPDATE", OleDbType.BigInt)
            };
            #endregion
            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的人员其他待遇信息参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildOtherDealInfoParameters()
        {
            #region 2009-3-16修改
            // Types follow the column order of SQL_INSERT_INTO_M_PSNOTHERDEALINFO.
            OleDbParameter[] prams = new OleDbParameter[]
            {
                new OleDbParameter("@PSNSN", OleDbType.BigInt),
                new OleDbParameter("@ALLOCDATE", OleDbType.BigInt),
                new OleDbParameter("@ENDDATE", OleDbType.BigInt),
                new OleDbParameter("@LINKMAN", OleDbType.VarChar),
                new OleDbParameter("@LINKMANTEL", OleDbType.VarChar),
                new OleDbParameter("@ADDRESS", OleDbType.VarChar),
                new OleDbParameter("@ZIP", OleDbType.VarChar)
            };
            #endregion
            return prams;
        }

        /// <summary>
        /// 创建SQL语句带有的人员其他医院信息参数
        /// </summary>
        /// <returns>参数</returns>
        private OleDbParameter[] BuildOtherHospInfoParameters()
        {
            #region 2009-3-16修改
            // Types follow the column order of SQL_INSERT_INTO_M_PSNOTHERHOSPINFO.
            OleDbParameter[] prams = new OleDbParameter[]
            {
                new OleDbParameter("@PSNSN", OleDbType.BigInt),
                new OleDbParameter("@HOSPSN", OleDbType.BigInt),
                new OleDbParameter("@HOSPFULLNAME", OleDbType.VarChar),
                new OleDbParameter("@HOSPADDR", OleDbType.VarChar),
                new OleDbParameter("@HOSPZIP", OleDbType.VarChar),
                new OleDbParameter("@HOSPTEL", OleDbType.VarChar),
                new OleDbParameter("@HOSPLEVEL", OleDbType.VarChar),
                new OleDbParameter("@BEGINDATE", OleDbType.BigInt),
                new OleDbParameter("@ENDDATE", OleDbType.BigInt)
            };
            #endregion
            return prams;
        }

        /// <summary>
        /// 导入单位基本信息
        /// </summary>
        /// <param name="ds">单位信息数据集</param>
        /// <param name="operatorId">操作员编码</param>
        /// <param name="trans">事务</param>
        private void ImportCorpBasicInfo(DataSet ds, string operatorId, OleDbTransaction trans)
        {
            #region 2009-3-16修改
            // A set without an M_Corporation table imports no corporations and is not treated as
            // an error.
            if (!ds.Tables.Contains("M_Corporation"))
            {
                return;
            }

            int idx = 0;
            OleDbParameter[] corpSNParams = BuildCorpSNParameters();
            OleDbParameter[] deptIdParams = BuildDeptIdParameters();
            OleDbParameter[] corpParams = BuildCorporationInfoParameters();
            OleDbParameter[] deptParams = BuildDepartmentInfoParameters();

            // Each row replaces or creates a corporation. A stored row with the same SSN is
            // deleted with its head department and inserted again under the same number.
            for (int i = 0; i < ds.Tables["M_Corporation"].Rows.Count; i++)
            {
                //社会保险登记证号
                string ssn = ds.Tables["M_Corporation"].Rows[i]["SSN"].ToString();
                //根据社会保险登记证号查询单位信息
                DataTable corpInfo = GetCorporationInfo(ssn, trans);
                string corpSn;
                // Exactly one match counts as existing. Zero or several matches both lead to a new
                // number, and any stored rows with that SSN are left in place.
                if (corpInfo.Rows.Count == 1)
                {
                    //将该单位编码保存到变量中
                    corpSn = corpInfo.Rows[0]["CorpSN"].ToString();
                    //删除指定编码的单位记录
                    corpSNParams[0].Value = Convert.ToInt32(corpSn);
                    // Because the row is deleted and inserted afresh, every column takes the input
                    // value, blanks included.
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_DELETE_FROM_M_CORPORATION, corpSNParams);
                    //删除指定编码的主管部门记录
                    deptIdParams[0].Value = Convert.ToInt32(corpSn);
                    // The head department shares the corporation number as its ID.
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_DELETE_FROM_M_DEPARTMENT, deptIdParams);
                }
                else
                {
                    //如果需要插入数据,新增一个单位顺序号
                    corpSn = new CommonService().GetSerialNo("CorpSN");                    
                }

                //插入单位基本信息
                for (int j = 0; j < corpParams.Length; j++)
                {
                    string prmName = corpParams[j].ParameterName;
                    // '@CORPSN' becomes 'CORPSN'. The name either selects one of the override
                    // cases below or names the input column to copy.
                    string clmName = prmName.Substring(1, prmName.Length - 1).ToUpper();
                    switch (clmName)
                    {
                        case "CORPSN":
                            corpParams[j].Value = Convert.ToInt32(corpSn);
                            break;
                        // JOINDATE is always written as null on import.
                        case "JOINDATE":
                            corpParams[j].Value = System.DBNull.Value;
                            break;
                        case "OPERATOR":
                            // operatorId must be a whole number that fits Int32.
                            corpParams[j].Value = Convert.ToInt32(operatorId);
                            break;
                        case "OPDATE":
                            // OPDATE is yyyyMMddHHmmss, fourteen digits, which exceeds Int32 and
                            // so is converted to Int64. EXP_DATE below is eight digits and fits
                            // Int32.
                            corpParams[j].Value = Convert.ToInt64(System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                            break;
                        case "EXP_STATUS":
                            corpParams[j].Value = 1;
                            break;
                        case "EXP_BATCH_NO":
                            corpParams[j].Value = 0;
                            break;
                        case "EXP_DATE":
                            corpParams[j].Value = Convert.ToInt32(System.DateTime.Now.ToString("yyyyMMdd"));
                            break;
                        default:
                            // Every other parameter takes the input column of the same name. A
                            // missing column throws, and ImportBasicInfo then rolls back.
                            corpParams[j].Value = ds.Tables["M_Corporation"].Rows[i][clmName];
                            break;
                    }
                }
                // The insert runs inside the caller's transaction, after any delete for the same
                // SSN.
                OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_INSERT_INTO_M_CORPORATION, corpParams);

                //插入单位对应的主管部门
                idx = 0;
                // Head department: ID and CORP_BELONG are the corporation number, DEPT_BELONG is
                // -1, the name is copied from the corporation, and STATUS is 1. CUSTOM_ID and
                // DEPT_TYPE stay null.
                deptParams[idx++].Value = Convert.ToInt32(corpSn);
                deptParams[idx++].Value = Convert.ToInt32(corpSn); ;
                deptParams[idx++].Value = -1;
                deptParams[idx++].Value = System.DBNull.Value;
                deptParams[idx++].Value = ds.Tables["M_Corporation"].Rows[i]["Name"];
                deptParams[idx++].Value = System.DBNull.Value;
                deptParams[idx++].Value = 1;
                OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_INSERT_INTO_M_DEPARTMENT, deptParams);
            }
            #endregion
        }

        /// <summary>
        /// 导入人员基本信息
        /// </summary>
        /// <param name="ds">人员信息数据集</param>
        /// <param name="operatorId">操作员编码</param>
        /// <param name="trans">事务</param>
        private void ImportPsnBasicInfo(DataSet ds, string operatorId, OleDbTransaction trans)
        {
            #region 2009-3-16修改
            // Both M_Person and M_PsnAppointedHospital are required; if either is missing, no
            // person is imported.
            if (!ds.Tables.Contains("M_Person") || !ds.Tables.Contains("M_PsnAppointedHospital"))
            {
                return;
            }

            // One view over the input hospital table, re-filtered for each person.
            DataView dvAppointedHospital = new DataView(ds.Tables["M_PsnAppointedHospital"]);
            int idx = 0;
            OleDbParameter[] psnSNParams = BuildPsnSNParameters();
            OleDbParameter[] psnParams = BuildPersonInfoParameters();
            OleDbParameter[] appHospParams = BuildAppointedHospitalInfoParameters();
            OleDbParameter[] otDealParams = BuildOtherDealInfoParameters();
            OleDbParameter[] otHospParams = BuildOtherHospInfoParameters();
            OleDbParameter[] deptParams = BuildDepartmentInfoParameters();
            // Caches for this run: htCorpSN maps SSN to CORPSN, and htDeptId maps
            // 'corpSN|department name' to a department Id, so each corporation and department is
            // resolved once.
            Hashtable htCorpSN = new Hashtable();
            Hashtable htDeptId = new Hashtable();
            DataTable dtDept = new DataTable();
            for (int i = 0; i < ds.Tables["M_Person"].Rows.Count; i++)
            {
                string idCard = ds.Tables["M_Person"].Rows[i]["IdCard"].ToString();
                // The input PsnSN is kept to find this person's hospital row, because the stored
                // PSNSN may differ from it.
                string orgPsnSN = ds.Tables["M_Person"].Rows[i]["PsnSN"].ToString();
                string ssn = ds.Tables["M_Person"].Rows[i]["SSN"].ToString();

                //依据Id，查询单位编码
                //首先判断缓存中是否存在该单位编码
                string corpSN;
                // Queried for every person, even when the SSN is cached, because its Name is
                // needed below for persons without a department.
                DataTable dtCorp = GetCorporationInfo(ssn, trans);
                if (htCorpSN.Contains(ssn))
                {
                    corpSN = htCorpSN[ssn].ToString();
                }
                else
                {

                    //缓存中不存在该单位编码，需要查询数据库
                    if (!dtCorp.Rows.Count.Equals(1))
                    {
                        // A corporation that is missing from the database, or stored more than
                        // once, aborts the whole import, and ImportBasicInfo rolls everything
                        // back.
                        throw new Exception(string.Format("社会保险登记证编码为'{0}'的单位不存在！无法导入个人基本信息！",ssn));
                    }

                    //查询出单位编码后，将该单位编码交由缓存管理
                    corpSN = dtCorp.Rows[0]["CorpSN"].ToString();
                    htCorpSN.Add(ssn, corpSN);
                }

                string deptId;
                // Dept holds a department name, not an id.
                string psnDept = ds.Tables["M_Person"].Rows[i]["Dept"].ToString();
                int dept_blog = 0;
                // Cache key example: corporation 9001 and department 'Sales' give '9001|Sales'.
                if (htDeptId.Contains(corpSN + "|" + psnDept))
                {
                    //缓存中已处理的部门，直接查询缓存
                    deptId = htDeptId[corpSN + "|" + psnDept].ToString();
                }
                else
                {
                    //未指定部门的人员归入单位的主管部门
                    if (psnDept.Equals(""))
                    {
                        // A blank department is replaced by a department named after the
                        // corporation, with DEPT_BELONG -1. The key is stored under that name, so
                        // the next person with a blank department misses the cache and finds the
                        // row through GetDepartmentInfo.
                        psnDept = dtCorp.Rows[0]["Name"].ToString();
                        dept_blog = -1;
                    }

                    //缓存中未存在的部门，查询部门在数据库中是否存在
                    DataTable dtRes = this.GetDepartmentInfo(corpSN, psnDept, trans);
                    // A department not yet stored is inserted inside the transaction with a number
                    // from the CorpSN sequence. Named departments go under the corporation's head
                    // department (DEPT_BELONG = corpSN).
                    if (dtRes.Rows.Count == 0)
                    {
                        deptId = new CommonService().GetSerialNo("CorpSN");
                        idx = 0;
                        deptParams[idx++].Value = Convert.ToInt32(deptId);
                        deptParams[idx++].Value = Convert.ToInt32(corpSN);
                        if (dept_blog == -1)
                        {
                            deptParams[idx++].Value = -1;
                        }
                        else
                        {
                            deptParams[idx++].Value = Convert.ToInt32(corpSN);
                        }
                        deptParams[idx++].Value = DBNull.Value;
                        deptParams[idx++].Value = psnDept;
                        deptParams[idx++].Value = DBNull.Value;
                        deptParams[idx++].Value = 1;
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_INSERT_INTO_M_DEPARTMENT, deptParams);
                    }
                    else
                    {
                        // When several departments share the name, the lowest Id is taken, because
                        // GetDepartmentInfo orders by Id.
                        deptId = dtRes.Rows[0]["Id"].ToString();
                    }

                    //将处理过的部门编码加入缓存
                    if (!htDeptId.Contains(corpSN + "|" + psnDept))
                    {
                        htDeptId.Add(corpSN + "|" + psnDept, deptId);
                    }
                }

                //在数据库中查询当前要导入的人员是否存在
                string psnSN;
                // Persons are matched by IdCard. Exactly one match is deleted together with its
                // appointed-hospital, other-deal and other-hospital rows and inserted again under
                // the same PsnSN. Zero or several matches get a new number.
                DataTable dtPsn = GetPersonInfo(idCard, trans);
                if (dtPsn.Rows.Count == 1)
                {
                    //如果已经存在，则依据顺序号，删除对应的记录
                    psnSN = dtPsn.Rows[0]["PsnSN"].ToString();
                    psnSNParams[0].Value = Convert.ToInt32(psnSN);
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_DELETE_FROM_M_PERSON, psnSNParams);
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_DELETE_FROM_M_PSNAPPOINTEDHOSPITAL, psnSNParams);
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_DELETE_FROM_M_PSNOTHERDEALINFO, psnSNParams);
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_DELETE_FROM_M_PSNOTHERHOSPINFO, psnSNParams);
                }
                else
                {
                    //如果不存在，则产生一个新的唯一的编码。
                    psnSN = new CommonService().GetSerialNo("PsnSN");
                }

                //向数据库中插入当前要导入的数据
                for (int j = 0; j < psnParams.Length; j++)
                {
                    string prmName = psnParams[j].ParameterName;
                    string clmName = prmName.Substring(1, prmName.Length - 1).ToUpper();
                    switch (clmName)
                    {
                        case "PSNSN":
                            psnParams[j].Value = Convert.ToInt32(psnSN);
                            break;
                        case "CORPSN":
                            psnParams[j].Value = Convert.ToInt32(corpSN);
                            break;
                        case "DEPT_ID":
                            psnParams[j].Value = Convert.ToInt32(deptId);
                            break;
                        // JOINDATE takes the input column FIRSTJIONDATE.
                        case "JOINDATE":
                            //首次参保日期
                            psnParams[j].Value = ds.Tables["M_Person"].Rows[i]["FIRSTJIONDATE"];
                            break;
                        case "OPERATOR":
                            psnParams[j].Value = Convert.ToInt32(operatorId);
                            break;
                        case "OPDATE":
                            psnParams[j].Value =Convert.ToInt64(System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                            break;
                        // STATUS and EXP_STATUS are both set to 1, so the input row's status is
                        // not used.
                        case "STATUS":
                        case "EXP_STATUS":
                            psnParams[j].Value = 1;
                            break;
                        case "EXP_BATCH_NO":
                            psnParams[j].Value = 0;
                            break;
                        case "EXP_DATE":
                            psnParams[j].Value =Convert.ToInt32(System.DateTime.Now.ToString("yyyyMMdd"));
                            break;
                        // Defaults for blank values: DNCBBS becomes '0', ZJLX becomes '1', COUNTRY
                        // becomes 'CHN', and ZJHM takes the IDCARD value.
                        case "DNCBBS":
                            if (String.IsNullOrEmpty(ds.Tables["M_Person"].Rows[i][clmName].ToString()))
                            {
                                psnParams[j].Value = "0";
                            }
                            else
                            {
                                psnParams[j].Value = ds.Tables["M_Person"].Rows[i][clmName];
                            }
                            break;
                        case "ZJLX":
                            if (String.IsNullOrEmpty(ds.Tables["M_Person"].Rows[i][clmName].ToString()))
                                psnParams[j].Value = "1";
                            else
                                psnParams[j].Value = ds.Tables["M_Person"].Rows[i][clmName];
                            break;
                        case "COUNTRY":
                            if (String.IsNullOrEmpty(ds.Tables["M_Person"].Rows[i][clmName].ToString()))
                                psnParams[j].Value = "CHN";
                            else
                                psnParams[j].Value = ds.Tables["M_Person"].Rows[i][clmName];
                            break;
                        case "ZJHM":
                            if (String.IsNullOrEmpty(ds.Tables["M_Person"].Rows[i][clmName].ToString()))
                                psnParams[j].Value = ds.Tables["M_Person"].Rows[i]["IDCARD"].ToString();
                            else
                                psnParams[j].Value = ds.Tables["M_Person"].Rows[i][clmName];
                            break;
                        default:
                            psnParams[j].Value = ds.Tables["M_Person"].Rows[i][clmName];
                            break;
                    }
                }
                OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_INSERT_INTO_M_PERSON, psnParams);

                //插入当前人员对应的定点医院信息
                dvAppointedHospital.RowFilter = string.Format("PsnSN = {0}", orgPsnSN);
                // A row is inserted only when exactly one hospital row matches. HOSP_5 is sent as
                // DBNull, and operator and time are stamped as they are for the person.
                if (dvAppointedHospital.Count == 1)
                {
                    idx = 0;
                    appHospParams[idx++].Value = Convert.ToInt32(psnSN);
                    appHospParams[idx++].Value = dvAppointedHospital[0]["Hosp_1"];
                    appHospParams[idx++].Value = dvAppointedHospital[0]["Hosp_2"];
                    appHospParams[idx++].Value = dvAppointedHospital[0]["Hosp_3"];
                    appHospParams[idx++].Value = dvAppointedHospital[0]["Hosp_4"];
                    appHospParams[idx++].Value = DBNull.Value;
                    appHospParams[idx++].Value = Convert.ToInt32(operatorId);
                    appHospParams[idx++].Value = Convert.ToInt64(System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, SQL_INSERT_INTO_M_PSNAPPOINTEDHOSPITAL, appHospParams);
                }
            }
            #endregion
        }

        /// <summary>
        /// 通过社会保险登记证编码取得单位信息
        /// </summary>
        /// <param name="ssn">社会保险登记证编码</param>
        /// <param name="trans">事务</param>
        /// <returns>单位基本信息</returns>
        private DataTable GetCorporationInfo(string ssn, OleDbTransaction trans)
        {
            #region 2009-3-16修改
            // These parameterized lookups run on the caller's transaction, so they see rows
            // inserted earlier in the same import.
            string selectSQL = "SELECT * FROM M_Corporation WHERE SSN = ?";
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("@SSN", OleDbType.VarChar)};
            prams[0].Value = (object)ssn ?? DBNull.Value;
            #endregion
            DataTable dt = OleDbHelper.ExecuteDataTable(trans, CommandType.Text, selectSQL, prams);

            return dt;
        }

        /// <summary>
        /// 通过单位编码和部门名称取得部门信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <param name="deptName">部门名称</param>
        /// <param name="trans">事务</param>
        /// <returns>部门基本信息</returns>
        private DataTable GetDepartmentInfo(string corpSN, string deptName, OleDbTransaction trans)
        {
            #region 2009-3-16修改
            // ORDER BY Id makes the lowest Id come first when a name repeats within a corporation.
            string selectSQL = "SELECT * FROM M_Department WHERE Corp_Belong = ? AND Name = ? ORDER BY Id";
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("@CORP_BELONG", OleDbType.BigInt),
                new OleDbParameter("@NAME", OleDbType.VarChar)};
            prams[0].Value = (object)corpSN ?? DBNull.Value;
            prams[1].Value = (object)deptName ?? DBNull.Value;
            #endregion
            DataTable dt = OleDbHelper.ExecuteDataTable(trans, CommandType.Text, selectSQL, prams);

            return dt;
        }

        /// <summary>
        /// 通过身份证号取得人员信息
        /// </summary>
        /// <param name="idCard">身份证号</param>
        /// <param name="trans">事务</param>
        /// <returns>人员基本信息</returns>
        private DataTable GetPersonInfo(string idCard, OleDbTransaction trans)
        {
            #region 2009-3-16修改
            // A null idCard is sent as DBNull and matches no row, which the caller treats as a new
            // person.
            string selectSQL = "SELECT * FROM M_Person WHERE IdCard = ?";
            OleDbParameter[] prams = new OleDbParameter[] {
                new OleDbParameter("@IDCARD", OleDbType.VarChar)};
            prams[0].Value = (object)idCard ?? DBNull.Value;
            #endregion
            DataTable dt = OleDbHelper.ExecuteDataTable(trans, CommandType.Text, selectSQL, prams);

            return dt;
        }
        #endregion
        #endregion
    }
}
