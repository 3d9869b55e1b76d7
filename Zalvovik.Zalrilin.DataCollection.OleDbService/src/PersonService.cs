/***************************************************************/
/* 功能: 提供人员信息维护功能                                      */

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// PersonService
    /// </summary>
    public class PersonService : MarshalByRefObject, IPersonService
    {
        #region 增加对象属性

        #region 构造方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public PersonService()
        {
        }

        #endregion

        #region 增加人员信息

        /// <summary>
        /// 新增人员信息
        /// </summary>
        /// <param name="dsPerson"></param>
        /// <param name="personSN">人员编号</param>
        /// <param name="errorMessage">返回错误描述</param>
        /// <returns>成功返回:true 失败返回:false</returns>
        public bool AddPerson(DataSet dsPerson, out string personSN, out string errorMessage)
        {
            // 初始化错误信息
            errorMessage = "";
            // Both outputs are set before the first return. With a null DataSet or one without
            // tables, the method returns false with personSN and errorMessage both empty.
            personSN = "";
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                return false;
            }
            #region 定义变量

            DataRow drPerson = null; // 人员信息
            DataRow drAppointedHospital = null; // 指定医疗机构信息
            string iOperatorSN = string.Empty; // 操作员
            // The timestamp is taken once, so OPDATE and inputdate on the person and OPDATE on the
            // hospital row all carry the same value.
            string iOpDate = Util.GetSysDate(); // 操作日期
            StringBuilder sbSql = new StringBuilder();
            // The new PSNSN comes from Util.GetSerialNo before the connection opens. The same
            // value is written to M_PERSON, to the hospital row and into the copied PSNInCrease
            // row, which is how the three inserts are linked. It is also handed back through
            // personSN.
            personSN = Util.GetSerialNo("PSNSN");
            List<string> soSql = new List<string>();
            OleDbParameter[] insertParam;
            OleDbParameter[] insertAppointedHospitalParam;
            #endregion 定义变量
            // 取得DataSet中人员信息
            if (dsPerson.Tables["Person"].Rows.Count == 1)
            {
                // The DataSet must contain tables named Person and AppointedHospital. Only a table
                // with exactly one row is used. With zero or several rows, drPerson stays null,
                // the M_PERSON insert is skipped and OPERATOR stays empty for the later inserts.
                drPerson = dsPerson.Tables["Person"].Rows[0];
                iOperatorSN = drPerson["OPERATOR"].ToString();
            }            
            OleDbTransaction trans;
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                // Every insert below uses this one transaction, so the person, hospital and
                // change-record rows become visible together at the commit.
                trans = cn.BeginTransaction();
                #region 1增加人员基本信息
                if (drPerson != null)
                {
                    #region 组装带参数OleDbCommand对应的SQL语句
                    // The 52 columns and 52 placeholders match by position only; OleDb ignores the
                    // @ names given to the parameters below. A column added here therefore needs
                    // its parameter at the same index in the array and a value assigned to that
                    // index.
                    sbSql.Append(@"INSERT INTO M_PERSON (PSNSN,DEPT_ID,CORPSN,IDCARD,NAME,SEX,BIRTH,NATION,HOMEPLACE,RESIDENTTYPE,ResidentDistrict,
                        Resident,RESIDENTADDR,ADDRESS,ZIP,TEL,FEEPSNTYPE,MEDPSNTYPE,KinfolksName,KinfolksIDCard,KinfolksSex,KinfolksRelation,
                        KinfolksTel,KinfolksAddr,KinfolksZipCode,FeeMan,FeeMethod,DeductMode,DeductCreditCardNo,ResidentProvince,MedicalSubsidy,
                        OutsideStudentSign,SpecialMedPsnSign,STATUS,EXP_STATUS,EXP_BATCH_NO,EXP_DATE,LSCBRYBS,OPERATOR,OPDATE,
                        FLAG90DAY,KINFOLKSMOBILE,KINFOLKSCARDTYPE,inputdate,PayMan,DEPUTYBANK,DEPUTYBANKACCOUNT,PHOTO,DNCBBS,ZJLX,ZJHM,COUNTRY
                        ) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)");
                    #endregion
                    // 构造需要使用的Parameter
                    insertParam = new OleDbParameter[]
							{
                                new OleDbParameter("@PSNSN",OleDbType.Decimal),
                                new OleDbParameter("@DEPT_ID",OleDbType.VarChar),
                                new OleDbParameter("@CORPSN",OleDbType.Decimal),
                                new OleDbParameter("@IDCARD",OleDbType.VarChar),
                                new OleDbParameter("@NAME",OleDbType.VarChar),
                                new OleDbParameter("@SEX",OleDbType.VarChar),
                                new OleDbParameter("@BIRTH",OleDbType.Decimal),
                                new OleDbParameter("@NATION",OleDbType.VarChar),
                                new OleDbParameter("@HOMEPLACE",OleDbType.VarChar),
                                new OleDbParameter("@RESIDENTTYPE",OleDbType.VarChar),
                                new OleDbParameter("@ResidentDistrict",OleDbType.VarChar),
                                new OleDbParameter("@Resident",OleDbType.VarChar),
                                new OleDbParameter("@RESIDENTADDR",OleDbType.VarChar),
                                new OleDbParameter("@ADDRESS",OleDbType.VarChar),
                                new OleDbParameter("@ZIP",OleDbType.VarChar),
                                new OleDbParameter("@TEL",OleDbType.VarChar),
                                new OleDbParameter("@FEEPSNTYPE",OleDbType.VarChar),
                                new OleDbParameter("@MEDPSNTYPE",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksName",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksIDCard",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksSex",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksRelation",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksTel",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksAddr",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksZipCode",OleDbType.VarChar),
                                new OleDbParameter("@FeeMan",OleDbType.VarChar),
                                new OleDbParameter("@FeeMethod",OleDbType.VarChar),
                                new OleDbParameter("@DeductMode",OleDbType.VarChar),
                                new OleDbParameter("@DeductCreditCardNo",OleDbType.VarChar),
                                new OleDbParameter("@ResidentProvince",OleDbType.VarChar),
                                new OleDbParameter("@MedicalSubsidy",OleDbType.VarChar),
                                new OleDbParameter("@OutsideStudentSign",OleDbType.VarChar),
                                new OleDbParameter("@SpecialMedPsnSign",OleDbType.VarChar),
                                new OleDbParameter("@STATUS",OleDbType.VarChar),
                                new OleDbParameter("@EXP_STATUS",OleDbType.VarChar),
                                new OleDbParameter("@EXP_BATCH_NO",OleDbType.VarChar),
                                new OleDbParameter("@EXP_DATE",OleDbType.Decimal),
                                new OleDbParameter("@LSCBRYBS",OleDbType.VarChar),
                                new OleDbParameter("@OPERATOR",OleDbType.VarChar),
                                new OleDbParameter("@OPDATE",OleDbType.VarChar),
                                new OleDbParameter("@FLAG90DAY",OleDbType.VarChar),
                                new OleDbParameter("@KINFOLKSMOBILE",OleDbType.VarChar),
                                new OleDbParameter("@KINFOLKSCARDTYPE",OleDbType.VarChar),
                                new OleDbParameter("@inputdate",OleDbType.VarChar),
                                new OleDbParameter("@PayMan",OleDbType.VarChar),
                                new OleDbParameter("@DEPUTYBANK",OleDbType.VarChar),
                                new OleDbParameter("@DEPUTYBANKACCOUNT",OleDbType.VarChar),
                                new OleDbParameter("@PHOTO",OleDbType.LongVarBinary),
                                new OleDbParameter("@DNCBBS",OleDbType.VarChar),
                                new OleDbParameter("@ZJLX",OleDbType.VarChar),
                                new OleDbParameter("@ZJHM",OleDbType.VarChar),
                                new OleDbParameter("@COUNTRY",OleDbType.VarChar)
							};
                    // 设置参数
                    insertParam[0].Value = personSN;
                    // Required fields go through ToString, so a DBNull there is sent as an empty
                    // string rather than NULL. Optional fields use the other pattern: an empty
                    // text sends DBNull, and anything else sends the original cell value
                    // unchanged.
                    insertParam[1].Value = drPerson["DEPT_ID"].ToString();
                    insertParam[2].Value = drPerson["CORPSN"].ToString();
                    insertParam[3].Value = drPerson["IDCARD"].ToString();
                    insertParam[4].Value = drPerson["NAME"].ToString();
                    insertParam[5].Value = drPerson["SEX"].ToString();
                    insertParam[6].Value = drPerson["BIRTH"].ToString();
                    insertParam[7].Value = string.IsNullOrEmpty(drPerson["NATION"].ToString()) ? DBNull.Value : drPerson["NATION"];
                    insertParam[8].Value = string.IsNullOrEmpty(drPerson["HOMEPLACE"].ToString()) ? DBNull.Value : drPerson["HOMEPLACE"];
                    insertParam[9].Value = drPerson["RESIDENTTYPE"].ToString();
                    insertParam[10].Value = string.IsNullOrEmpty(drPerson["ResidentDistrict"].ToString()) ? DBNull.Value : drPerson["ResidentDistrict"];
                    insertParam[11].Value = string.IsNullOrEmpty(drPerson["Resident"].ToString()) ? DBNull.Value : drPerson["Resident"];
                    insertParam[12].Value = string.IsNullOrEmpty(drPerson["RESIDENTADDR"].ToString()) ? DBNull.Value : drPerson["RESIDENTADDR"];
                    insertParam[13].Value = string.IsNullOrEmpty(drPerson["ADDRESS"].ToString()) ? DBNull.Value : drPerson["ADDRESS"];
                    insertParam[14].Value = string.IsNullOrEmpty(drPerson["ZIP"].ToString()) ? DBNull.Value : drPerson["ZIP"];
                    insertParam[15].Value = string.IsNullOrEmpty(drPerson["TEL"].ToString()) ? DBNull.Value : drPerson["TEL"];
                    insertParam[16].Value = drPerson["FEEPSNTYPE"].ToString();
                    insertParam[17].Value = drPerson["MEDPSNTYPE"].ToString();
                    insertParam[18].Value = string.IsNullOrEmpty(drPerson["KinfolksName"].ToString()) ? DBNull.Value : drPerson["KinfolksName"];
                    insertParam[19].Value = string.IsNullOrEmpty(drPerson["KinfolksIDCard"].ToString()) ? DBNull.Value : drPerson["KinfolksIDCard"];
                    insertParam[20].Value = string.IsNullOrEmpty(drPerson["KinfolksSex"].ToString()) ? DBNull.Value : drPerson["KinfolksSex"];
                    insertParam[21].Value = string.IsNullOrEmpty(drPerson["KinfolksRelation"].ToString()) ? DBNull.Value : drPerson["KinfolksRelation"];
                    insertParam[22].Value = string.IsNullOrEmpty(drPerson["KinfolksTel"].ToString()) ? DBNull.Value : drPerson["KinfolksTel"];
                    insertParam[23].Value = string.IsNullOrEmpty(drPerson["KinfolksAddr"].ToString()) ? DBNull.Value : drPerson["KinfolksAddr"];
                    insertParam[24].Value = string.IsNullOrEmpty(drPerson["KinfolksZipCode"].ToString()) ? DBNull.Value : drPerson["KinfolksZipCode"];
                    insertParam[25].Value = string.IsNullOrEmpty(drPerson["FeeMan"].ToString()) ? DBNull.Value : drPerson["FeeMan"];
                    insertParam[26].Value = string.IsNullOrEmpty(drPerson["FeeMethod"].ToString()) ? DBNull.Value : drPerson["FeeMethod"];
                    insertParam[27].Value = string.IsNullOrEmpty(drPerson["DeductMode"].ToString()) ? DBNull.Value : drPerson["DeductMode"];
                    insertParam[28].Value = string.IsNullOrEmpty(drPerson["DeductCreditCardNo"].ToString()) ? DBNull.Value : drPerson["DeductCreditCardNo"];
                    insertParam[29].Value = string.IsNullOrEmpty(drPerson["ResidentProvince"].ToString()) ? DBNull.Value : drPerson["ResidentProvince"];
                    insertParam[30].Value = string.IsNullOrEmpty(drPerson["MedicalSubsidy"].ToString()) ? DBNull.Value : drPerson["MedicalSubsidy"];
                    insertParam[31].Value = string.IsNullOrEmpty(drPerson["OutsideStudentSign"].ToString()) ? DBNull.Value : drPerson["OutsideStudentSign"];
                    insertParam[32].Value = string.IsNullOrEmpty(drPerson["SpecialMedPsnSign"].ToString()) ? DBNull.Value : drPerson["SpecialMedPsnSign"];
                    insertParam[33].Value = drPerson["Status"].ToString();
                    insertParam[34].Value = drPerson["Exp_Status"].ToString();
                    insertParam[35].Value = string.IsNullOrEmpty(drPerson["EXP_BATCH_NO"].ToString()) ? DBNull.Value : drPerson["EXP_BATCH_NO"];
                    insertParam[36].Value = string.IsNullOrEmpty(drPerson["EXP_DATE"].ToString()) ? DBNull.Value : drPerson["EXP_DATE"];
                    insertParam[37].Value = string.IsNullOrEmpty(drPerson["LSCBRYBS"].ToString()) ? DBNull.Value : drPerson["LSCBRYBS"];
                    // OPERATOR comes from the Person row itself, and OPDATE and inputdate (index
                    // 43) both get the timestamp taken at the start.
                    insertParam[38].Value = iOperatorSN;
                    insertParam[39].Value = iOpDate;
                    insertParam[40].Value = string.IsNullOrEmpty(drPerson["FLAG90DAY"].ToString()) ? DBNull.Value : drPerson["FLAG90DAY"];
                    insertParam[41].Value = string.IsNullOrEmpty(drPerson["KINFOLKSMOBILE"].ToString()) ? DBNull.Value : drPerson["KINFOLKSMOBILE"];
                    insertParam[42].Value = string.IsNullOrEmpty(drPerson["KINFOLKSCARDTYPE"].ToString()) ? DBNull.Value : drPerson["KINFOLKSCARDTYPE"];
                    insertParam[43].Value = iOpDate;
                    insertParam[44].Value = string.IsNullOrEmpty(drPerson["PayMan"].ToString()) ? DBNull.Value : drPerson["PayMan"];
                    insertParam[45].Value = string.IsNullOrEmpty(drPerson["DEPUTYBANK"].ToString()) ? DBNull.Value : drPerson["DEPUTYBANK"];
                    insertParam[46].Value = string.IsNullOrEmpty(drPerson["DEPUTYBANKACCOUNT"].ToString()) ? DBNull.Value : drPerson["DEPUTYBANKACCOUNT"];
                    // A byte-array photo's ToString is its type name and is never empty, so only a
                    // DBNull or empty cell sends NULL. Otherwise the array itself is bound to the
                    // LongVarBinary parameter.
                    insertParam[47].Value = string.IsNullOrEmpty(drPerson["PHOTO"].ToString()) ? DBNull.Value : drPerson["PHOTO"];
                    insertParam[48].Value = string.IsNullOrEmpty(drPerson["DNCBBS"].ToString()) ? DBNull.Value : drPerson["DNCBBS"];
                    insertParam[49].Value = string.IsNullOrEmpty(drPerson["ZJLX"].ToString()) ? DBNull.Value : drPerson["ZJLX"];
                    insertParam[50].Value = string.IsNullOrEmpty(drPerson["ZJHM"].ToString()) ? DBNull.Value : drPerson["ZJHM"];
                    insertParam[51].Value = string.IsNullOrEmpty(drPerson["COUNTRY"].ToString()) ? DBNull.Value : drPerson["COUNTRY"];
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), insertParam);
                }
                #endregion

                #region 增加指定医疗机构信息
                // A fresh builder is needed because the old one still holds the person INSERT
                // text.
                sbSql = new StringBuilder();
                // 取得DataSet中指定医疗机构信息
                if (dsPerson.Tables["AppointedHospital"].Rows.Count == 1)
                {
                    // The same one-row rule applies as for the person: zero or several hospital
                    // rows skip the hospital insert.
                    drAppointedHospital = dsPerson.Tables["AppointedHospital"].Rows[0];
                }
                if (drAppointedHospital != null)
                {
                    #region 组装带参数OleDbCommand对应的SQL语句

                    // Eight positional placeholders: PSNSN, the five hospital codes, then operator
                    // and date, in the order of the parameter array below.
                    sbSql.Append(@"INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5,OPERATOR,OPDATE) 
                    VALUES (?,?,?,?,?,?,?,?)");
                    #endregion

                    insertAppointedHospitalParam = new OleDbParameter[]
							{
                                new OleDbParameter("@PSNSN",OleDbType.Decimal),
                                new OleDbParameter("@HOSP_1",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_2",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_3",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_4",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_5",OleDbType.VarChar),
                                new OleDbParameter("@OPERATOR",OleDbType.VarChar),
                                new OleDbParameter("@OPDATE",OleDbType.VarChar)
							};
                    // Each of the five hospital codes is optional; a blank slot is stored as NULL
                    // rather than as an empty string.
                    insertAppointedHospitalParam[0].Value = personSN;
                    insertAppointedHospitalParam[1].Value = string.IsNullOrEmpty(drAppointedHospital["HOSP_1"].ToString()) ? DBNull.Value : drAppointedHospital["HOSP_1"];
                    insertAppointedHospitalParam[2].Value = string.IsNullOrEmpty(drAppointedHospital["HOSP_2"].ToString()) ? DBNull.Value : drAppointedHospital["HOSP_2"];
                    insertAppointedHospitalParam[3].Value = string.IsNullOrEmpty(drAppointedHospital["HOSP_3"].ToString()) ? DBNull.Value : drAppointedHospital["HOSP_3"];
                    insertAppointedHospitalParam[4].Value = string.IsNullOrEmpty(drAppointedHospital["HOSP_4"].ToString()) ? DBNull.Value : drAppointedHospital["HOSP_4"];
                    insertAppointedHospitalParam[5].Value = string.IsNullOrEmpty(drAppointedHospital["HOSP_5"].ToString()) ? DBNull.Value : drAppointedHospital["HOSP_5"];
                    // The hospital row records the same operator and timestamp as the person row.
                    insertAppointedHospitalParam[6].Value = iOperatorSN;
                    insertAppointedHospitalParam[7].Value = iOpDate;
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), insertAppointedHospitalParam);
                }
                #endregion

                #region 增引入转入记录
                // PSNInCrease is optional. Its table is copied so the caller's DataSet keeps its
                // own values. Only the first copied row receives the new PSNSN, so the copy must
                // have at least one row. All copied rows are then passed to IncreaseOrDecrease
                // with change type "1".
                DataSet dsInCrease = new DataSet();
                if ((dsPerson != null) && dsPerson.Tables.Count > 0 && dsPerson.Tables["PSNInCrease"] != null)
                {
                    dsInCrease.Tables.Add(dsPerson.Tables["PSNInCrease"].Copy());
                    dsInCrease.Tables[0].Rows[0]["PsnSN"] = personSN;
                    
                    // A nonzero result rolls back the whole transaction, including the person and
                    // hospital inserts, and the method returns false with personSN already set.
                    if (IncreaseOrDecrease(trans,iOperatorSN, dsInCrease, "1") != 0)
                    {
                        trans.Rollback();
                        return false;
                    }
                }
                #endregion

                // Reached once every section present in the DataSet has executed; the commit
                // publishes the person, hospital and change records together.
                trans.Commit();
            }
            return true;
        }


        /// <summary>
        /// 增减引入引出表
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="operatorId">操作员</param>
        /// <param name="dsPara">包含DataSet.Table[0]</param>
        /// <param name="chgType">1引入转入2引出转出</param>
        /// <returns>成功返回0失败返回-1</returns>
        private int IncreaseOrDecrease(OleDbTransaction trans,string operatorId, DataSet dsPara, string chgType)
        {
            #region 定义变量

            // One statement slot per input row. The approval setting decides both the stored flag
            // and the change-type code: the flag is 0 when approval is needed and 1 otherwise, "1"
            // maps to "11" or "1", and "2" maps to "21" or "2".
            int iLen = dsPara.Tables[0].Rows.Count;
            string[] soSql = new string[iLen];
            bool isNeedApprove = Util.NeedApprove();
            string newChgType = "";
            string approveFlag = "1";
            if (isNeedApprove)
            {
                approveFlag = "0";
            }
            if (chgType.Equals("1"))
            {
                if (isNeedApprove)
                {
                    newChgType = "11";
                }
                else
                {
                    newChgType = "1";
                }
            }
            else if (chgType.Equals("2"))
            {
                if (isNeedApprove)
                {
                    newChgType = "21";
                }
                else
                {
                    newChgType = "2";
                }
            }

            #endregion 定义变量

            // Each row gets its own change serial number and reads its own system date inside the
            // loop, so records for different rows may carry different timestamps.
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                // 个人编号
                string psnSn = dsPara.Tables[0].Rows[i]["PsnSN"].ToString();
                // 单位编号
                string corpSN = dsPara.Tables[0].Rows[i]["CorpSN"].ToString();
                // 科室id
                string deptId = dsPara.Tables[0].Rows[i]["Dept_ID"].ToString();
                // 异动原因
                string reasonCode = dsPara.Tables[0].Rows[i]["FeeReasonCode"].ToString();
                // 异动编号
                string psnChgSn = Util.GetSerialNo("PSN_CHG_SN");
                // If no change serial number or system date is available, the loop stops, and the
                // statement slots for this row and later rows are not filled.
                if (psnChgSn == null)
                {
                    break;
                }
                // 操作日期
                string opdate = Util.GetSysDate();
                if (string.IsNullOrEmpty(opdate))
                {
                    break;
                }
                // Both branches record the same unit and department as old and new values, so the
                // record marks an entry or exit rather than a move. ChgMonth is the first six
                // characters of the date, so a date of 20240315103000 gives 202403.
                if (isNeedApprove)
                {
                    soSql[i] = "Insert Into M_PsnChgRecord (PsnChgSN, PsnSN, ChgMonth, ChgType, ChgReason, CorpSN, DeptID, NewCorpSN, NewDeptID, Operator, OpDate, ApproveFlag) Values ("
                         + psnChgSn + ", " + psnSn + ", " + opdate.Substring(0, 6) + ", '" + chgType + "', '" + reasonCode + "', " + corpSN + ", " + deptId + ", " + corpSN + ", " + deptId + ", " + operatorId + ", " + opdate + ", " + approveFlag + ") ";
                }
                else
                {
                    // Without approval, the record is entered as already approved: ApproveFlag 1,
                    // with Approver and ApproveDate set to the operator and the same date. Numeric
                    // values are spliced in unquoted, and the change type and reason go in quotes.
                    soSql[i] = "Insert Into M_PsnChgRecord (PsnChgSN, PsnSN, ChgMonth, ChgType, ChgReason, CorpSN, DeptID, NewCorpSN, NewDeptID, Operator, OpDate, ApproveFlag, Approver, ApproveDate) Values ("
                        + psnChgSn + ", " + psnSn + ", " + opdate.Substring(0, 6) + ", '" + newChgType + "', '" + reasonCode + "', " + corpSN + ", " + deptId + ", " + corpSN + ", " + deptId + ", " + operatorId + ", " + opdate + ", " + approveFlag
                        + ", " + operatorId + ", " + opdate + ")";

                }
            }

            // All statements run on the caller's transaction, so they commit or roll back together
            // with the caller's other writes.
            OleDbHelper.ExecuteUpdate(trans, soSql);
            return 0;
        }   
     
        #endregion

        #region 修改人员信息

        /// <summary>
        /// 修改人员信息
        /// </summary>
        /// <param name="dsPerson"></param>
        /// <param name="psnChgSn">人员异动序列号</param>
        /// <param name="errorMessage">返回错误描述</param>
        /// <returns>成功返回:true 失败返回:false</returns>
        public bool ModifyPerson(DataSet dsPerson, out string psnChgSn, out string errorMessage)
        {
            errorMessage = "";
            psnChgSn = "";
            // The approval setting is read once and decides two things: the flag written to the
            // change record, and whether the person and hospital tables are updated directly.
            string approveFlag = "1";
            bool isNeedApprove = Util.NeedApprove();
            if (isNeedApprove)
            {
                approveFlag = "0";
            }
            // An empty request returns false with a message; both out values are already
            // initialised.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                errorMessage = "没有数据！";
                return false;
            }
            #region 定义变量

            // Each of these stays null when its table is absent, and the matching section below is
            // then skipped. drPsnChg is the exception, because the operator is read from it
            // unconditionally after the scan.
            DataRow drPsnChg = null; // 单位职工异动表（M_PsnChg）
            DataRowCollection drsPsnChgDetail = null; // 个人异动明细（M_PsnChgDetail）
            DataRow drPerson = null; // 个人基本信息（M_Person）
            DataRow drAppointedHospital = null; // M_PsnAppointedHospital
            string iOperatorSN = string.Empty; // 操作员

            // 取得：人员信息，单位职工异动表，个人异动明细（操作前）、个人异动明细（操作后）(dsOldPerson,dsNewPerson)
            for (int i = 0; i < dsPerson.Tables.Count; i++)
            {
                // Tables are found by name. PsnChg and PsnChgDetail must match exactly, while
                // M_PERSON and M_PSNAPPOINTEDHOSPITAL are compared after upper-casing, so m_person
                // also matches. Only the first row of each single-row table is used, and a later
                // table with the same name replaces an earlier one.
                string tableName = dsPerson.Tables[i].TableName;
                if (tableName.Equals("PsnChg"))
                {
                    drPsnChg = dsPerson.Tables[i].Rows[0];
                }
                else if (tableName.Equals("PsnChgDetail"))
                {
                    drsPsnChgDetail = dsPerson.Tables[i].Rows;
                }
                else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PERSON"))
                {
                    drPerson = dsPerson.Tables[i].Rows[0];
                }
                else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PSNAPPOINTEDHOSPITAL"))
                {
                    drAppointedHospital = dsPerson.Tables[i].Rows[0];
                }

            }
            // 操作员
            iOperatorSN = drPsnChg["OPERATOR"].ToString();
            // 操作时间
            string iOpDate = Util.GetSysDate();
            #endregion 定义变量

            StringBuilder sbSql = new StringBuilder();
            // One change serial number is drawn per call and shared by the change record and every
            // detail row, which is how details are tied to their record. It is also returned
            // through psnChgSn.
            psnChgSn = Util.GetSerialNo("PSN_CHG_SN");
            string psnSN = "";
            List<string> soSql = new List<string>();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                #region 1修改人员基本信息
                // 不需要审核变更
                if (!isNeedApprove)
                {
                    // Direct updates happen only when no approval is needed. With approval,
                    // M_PERSON and the hospital table stay unchanged and only the change record
                    // and details are written. Records with CHGTYPE 'C' and APPROVEFLAG 0 are the
                    // ones ModifyPersonApprove later applies.
                    if (drPerson != null)
                    {
                        #region 组装带参数OleDbCommand对应的SQL语句
                        // The statement has 45 placeholders with PSNSN last for the WHERE clause,
                        // matching the array makeUpdatePersonSentence returns. DEPT_ID, CORPSN,
                        // ZJLX, PHOTO, EXP_BATCH_NO, EXP_DATE and inputdate are not in the SET
                        // list, so this path leaves them as stored.
                        sbSql.Append(@"UPDATE M_PERSON SET IDCARD = ?,NAME=?,SEX=?,BIRTH=?,NATION=?,HOMEPLACE=?,RESIDENTTYPE=?,ResidentDistrict=?,
                        Resident=?,RESIDENTADDR=?,ADDRESS=?,ZIP=?,TEL=?,FEEPSNTYPE=?,MEDPSNTYPE=?,KinfolksName=?,KinfolksIDCard=?,KinfolksSex=?,KinfolksRelation=?,
                        KinfolksTel=?,KinfolksAddr=?,KinfolksZipCode=?,FeeMan=?,FeeMethod=?,DeductMode=?,DeductCreditCardNo=?,ResidentProvince=?,MedicalSubsidy=?,
                        OutsideStudentSign=?,SpecialMedPsnSign=?,STATUS=?,EXP_STATUS=?,LSCBRYBS=?,OPERATOR=?,OPDATE=?,
                        FLAG90DAY=?,KINFOLKSMOBILE=?,KINFOLKSCARDTYPE=?,PayMan=?,DEPUTYBANK=?,DEPUTYBANKACCOUNT=?,DNCBBS=?,ZJHM=?,COUNTRY=? WHERE PSNSN = ?");
                        #endregion
                        var updatePsnSentence = this.makeUpdatePersonSentence(drPerson, iOperatorSN, iOpDate);
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), updatePsnSentence);
                        // The builder is cleared after each statement so the next section can
                        // reuse it.
                        sbSql.Remove(0, sbSql.Length);
                    }
                    if (drAppointedHospital != null)
                    {
                        #region 组装带参数OleDbCommand对应的SQL语句
                        // Five hospital codes and then PSNSN, in the order
                        // makeUpdatePsnHospitalSentence fills its array.
                        sbSql.Append(@"UPDATE M_PSNAPPOINTEDHOSPITAL SET HOSP_1=?,HOSP_2=?,HOSP_3=?,HOSP_4=?,HOSP_5=? WHERE PSNSN =? ");
                        #endregion
                        var updatePsnHospSentence = this.makeUpdatePsnHospitalSentence(drAppointedHospital, iOperatorSN, iOpDate);
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), updatePsnHospSentence);
                        sbSql.Remove(0, sbSql.Length);
                    }
                }

                #endregion

                #region 2增加异动记录（M_PsnChgRecord）
                if (drPsnChg != null)
                {
                    // The change record's PSNSN comes from the PsnChg row, not from the person
                    // row.
                    psnSN = drPsnChg["PSNSN"].ToString();
                    #region 组装带参数OleDbCommand对应的SQL语句
                    sbSql.Append("INSERT INTO M_PSNCHGRECORD (");
                    sbSql.Append("PSNCHGSN,");
                    sbSql.Append("PSNSN,");
                    sbSql.Append("CHGMONTH,");
                    sbSql.Append("CHGTYPE,");
                    sbSql.Append("CHGREASON,");
                    sbSql.Append("CORPSN,");
                    sbSql.Append("DEPTID,");
                    sbSql.Append("NEWCORPSN,");
                    sbSql.Append("NEWDEPTID,");
                    sbSql.Append("OPERATOR,");
                    sbSql.Append("OPDATE,");
                    sbSql.Append("APPROVEFLAG");
                    sbSql.Append(") VALUES (");
                    sbSql.Append(psnChgSn).Append(",");
                    sbSql.Append(psnSN).Append(",");
                    // Values from PsnChg are spliced in as text: CHGMONTH, units, departments and
                    // operator unquoted as numbers, CHGTYPE in quotes. CHGREASON is always NULL
                    // here, OPDATE is this call's timestamp, and APPROVEFLAG comes from the
                    // approval setting rather than from the row.
                    sbSql.Append(drPsnChg["CHGMONTH"]).Append(",");
                    sbSql.Append("'").Append(drPsnChg["CHGTYPE"]).Append("',");
                    // 修改异动的异动原因这里没有赋值
                    sbSql.Append("Null, ");
                    sbSql.Append(drPsnChg["CORPSN"]).Append(",");
                    sbSql.Append(drPsnChg["DEPTID"]).Append(",");
                    sbSql.Append(drPsnChg["NEWCORPSN"]).Append(",");
                    sbSql.Append(drPsnChg["NEWDEPTID"]).Append(",");
                    sbSql.Append(drPsnChg["OPERATOR"]).Append(",");
                    sbSql.Append(iOpDate).Append(",");
                    sbSql.Append(approveFlag);
                    sbSql.Append(")");
                    #endregion
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), null);
                    sbSql.Remove(0, sbSql.Length);
                }
                #endregion

                #region 3增加异动明细（M_PsnChgDetail）
                if (drsPsnChgDetail != null)
                {
                    // 循环明细集合
                    int iCount = drsPsnChgDetail.Count;
                    // Each detail row becomes one INSERT. An old or new value that is missing or
                    // only whitespace is written as NULL; anything else is quoted after passing
                    // through Util.GetSqlParamValueToString. The separators are placed so the last
                    // field has no trailing comma.
                    for (int index = 0; index < iCount; index++)
                    {
                        DataRow drDetail = drsPsnChgDetail[index];
                        // A new builder per detail keeps each INSERT separate from the one before.
                        StringBuilder sboSql = new StringBuilder();
                        #region 组装带参数OleDbCommand对应的SQL语句
                        sboSql.Append("INSERT INTO M_PSNCHGDETAIL (");
                        sboSql.Append("PSNCHGSN,");
                        sboSql.Append("TABLENAME,");
                        sboSql.Append("FIELDNAME,");
                        sboSql.Append("OLDVALUE,");
                        sboSql.Append("OLDDISPLAYVALUE,");
                        sboSql.Append("NEWVALUE,");
                        sboSql.Append("NEWDISPLAYVALUE");
                        sboSql.Append(") VALUES (");
                        sboSql.Append(psnChgSn).Append(",");
                        sboSql.Append("'").Append(drDetail["TABLENAME"]).Append("',");
                        sboSql.Append("'").Append(drDetail["FIELDNAME"]).Append("',");
                        if (drDetail["OLDVALUE"] == null || string.IsNullOrEmpty(drDetail["OLDVALUE"].ToString().Trim()))
                        {
                            sboSql.Append("Null").Append(", ");
                        }
                        else
                        {
                            sboSql.Append("'").Append(Util.GetSqlParamValueToString(drDetail["OLDVALUE"])).Append("',");
                        }
                        if (drDetail["OLDDISPLAYVALUE"] == null || string.IsNullOrEmpty(drDetail["OLDDISPLAYVALUE"].ToString().Trim()))
                        {
                            sboSql.Append("Null").Append(", ");
                        }
                        else
                        {
                            sboSql.Append("'").Append(Util.GetSqlParamValueToString(drDetail["OLDDISPLAYVALUE"])).Append("',");
                        }
                        if (drDetail["NEWVALUE"] == null || string.IsNullOrEmpty(drDetail["NEWVALUE"].ToString().Trim()))
                        {
                            sboSql.Append("Null").Append(", ");
                        }
                        else
                        {
                            sboSql.Append("'").Append(Util.GetSqlParamValueToString(drDetail["NEWVALUE"])).Append("',");
                        }
                        if (drDetail["NEWDISPLAYVALUE"] == null || string.IsNullOrEmpty(drDetail["NEWDISPLAYVALUE"].ToString().Trim()))
                        {
                            sboSql.Append("Null ");
                        }
                        else
                        {
                            sboSql.Append("'").Append(Util.GetSqlParamValueToString(drDetail["NEWDISPLAYVALUE"])).Append("'");
                        }
                        sboSql.Append(")");
                        #endregion
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sboSql.ToString(), null);
                        sboSql.Remove(0, sboSql.Length);
                    }
                }
                // The commit covers the direct updates, the change record and every detail written
                // above.
                trans.Commit();
                #endregion
            }
            return true;
        }

        #endregion

        #region 修改人员定点信息 /HospitalChange.aspx PersonManage_StreetAgent

        /// <summary>
        /// 修改人员定点信息
        /// </summary>
        /// <param name="dsPerson"></param>
        /// <returns>成功返回:true 失败返回:false</returns>
        public bool ModifyHospital(DataSet dsPerson)
        {
            // Returns false for an empty request. The table scan that follows works as in
            // ModifyPerson, except that the hospital table must be named exactly
            // AppointedHospital. PsnChg is required, because its OPERATOR is read after the scan.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                return false;
            }
            #region 定义变量

            // Each of these stays null when its table is absent, and the section that uses it is
            // skipped.
            DataRow drPsnChg = null; // 单位职工异动表（M_PsnChg）
            DataRowCollection drsPsnChgDetail = null; // 个人异动明细（M_PsnChgDetail）
            DataRow drPerson = null; // 个人基本信息（M_Person）
            DataRow drHospitalLog = null; // 定点单位变更

            // 取得：人员信息，单位职工异动表，个人异动明细（操作前）、个人异动明细（操作后）(dsOldPerson,dsNewPerson)
            for (int i = 0; i < dsPerson.Tables.Count; i++)
            {
                string tableName = dsPerson.Tables[i].TableName;
                if (tableName.Equals("PsnChg"))
                {
                    drPsnChg = dsPerson.Tables[i].Rows[0];
                }
                else if (tableName.Equals("PsnChgDetail"))
                {
                    drsPsnChgDetail = dsPerson.Tables[i].Rows;
                }
                else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PERSON"))
                {
                    drPerson = dsPerson.Tables[i].Rows[0];
                }
                else if (tableName.Equals("AppointedHospital"))
                {
                    drHospitalLog = dsPerson.Tables[i].Rows[0];
                }

            }
            // 操作员
            string iOperatorSN = drPsnChg["OPERATOR"].ToString();
            // 操作时间
            string iOpDate = Util.GetSysDate();
            #endregion 定义变量

            StringBuilder sbSql = new StringBuilder();

            // As in ModifyPerson, one change serial number links the change record and its detail
            // rows.
            string psnChgSn = Util.GetSerialNo("PSN_CHG_SN");

            string psnSN = "";

            // A separate builder holds the hospital UPDATE so it does not mix with the
            // change-record INSERT built in sbSql.
            StringBuilder sbHosSql = new StringBuilder();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();

                // Unlike ModifyPerson, failures here are caught: any exception rolls back the
                // hospital update and the change rows, and the method returns false.
                try
                {
                    #region 1修改定点医药机构信息

                    // 处理定点医药机构变更记录，需要更新表'个人定点信息'的数据
                    if (drHospitalLog != null)
                    {
                        // The person number for both the hospital update and the change record is
                        // read from the AppointedHospital row and trimmed.
                        psnSN = drHospitalLog["PSNSN"].ToString().Trim();
                        sbHosSql.Append("update M_PSNAPPOINTEDHOSPITAL ");
                        // HOSP_1 is always written from the row in quotes, while HOSP_2 to HOSP_5
                        // become null when empty. A row with only HOSP_1 and HOSP_3 filled
                        // therefore sets HOSP_2, HOSP_4 and HOSP_5 to null.
                        sbHosSql.Append(" set HOSP_1='").Append(drHospitalLog["HOSP_1"]).Append("' ");

                        if (!string.IsNullOrEmpty(drHospitalLog["HOSP_2"].ToString()))
                        {
                            sbHosSql.Append(",HOSP_2='").Append(drHospitalLog["HOSP_2"]).Append("' ");
                        }
                        else
                        {
                            sbHosSql.Append(",HOSP_2=null");
                        }
                        if (!string.IsNullOrEmpty(drHospitalLog["HOSP_3"].ToString()))
                        {
                            sbHosSql.Append(",HOSP_3='").Append(drHospitalLog["HOSP_3"]).Append("'");
                        }
                        else
                        {
                            sbHosSql.Append(",HOSP_3=null");
                        }
                        if (!string.IsNullOrEmpty(drHospitalLog["HOSP_4"].ToString()))
                        {
                            sbHosSql.Append(",HOSP_4='").Append(drHospitalLog["HOSP_4"]).Append("'");
                        }
                        else
                        {
                            sbHosSql.Append(",HOSP_4=null");
                        }
                        if (!string.IsNullOrEmpty(drHospitalLog["HOSP_5"].ToString()))
                        {
                            sbHosSql.Append(",HOSP_5='").Append(drHospitalLog["HOSP_5"]).Append("' ");
                        }
                        else
                        {
                            sbHosSql.Append(",HOSP_5=null");
                        }
                        // The WHERE clause compares PSNSN with the trimmed number unquoted, so it
                        // must be numeric text.
                        sbHosSql.Append("  where PSNSN=").Append(psnSN);
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbHosSql.ToString(), null);
                    }

                    #endregion

                    #region 2增加异动记录（M_PsnChgRecord）
                    // The change record is written only when a PsnChg table exists, and its PSNSN
                    // is the value taken from the hospital row above.
                    if (drPsnChg != null)
                    {
                        #region 组装带参数OleDbCommand对应的SQL语句
                        sbSql.Append("INSERT INTO M_PSNCHGRECORD (");
                        sbSql.Append("PSNCHGSN,");
                        sbSql.Append("PSNSN,");
                        sbSql.Append("CHGMONTH,");
                        sbSql.Append("CHGTYPE,");
                        sbSql.Append("CHGREASON,");
                        sbSql.Append("CORPSN,");
                        sbSql.Append("DEPTID,");
                        sbSql.Append("NEWCORPSN,");
                        sbSql.Append("NEWDEPTID,");
                        sbSql.Append("OPERATOR,");
                        sbSql.Append("OPDATE,");
                        sbSql.Append("APPROVEFLAG");
                        sbSql.Append(") VALUES (");
                        sbSql.Append(psnChgSn).Append(",");
                        sbSql.Append(psnSN).Append(",");
                        sbSql.Append(drPsnChg["CHGMONTH"]).Append(",");
                        sbSql.Append("'").Append(drPsnChg["CHGTYPE"]).Append("',");
                        // Unlike ModifyPerson, CHGREASON and APPROVEFLAG come from the PsnChg row
                        // itself, so the caller decides whether this change is already approved.
                        sbSql.Append("'").Append(drPsnChg["CHGREASON"]).Append("',");
                        sbSql.Append(drPsnChg["CORPSN"]).Append(",");
                        sbSql.Append(drPsnChg["DEPTID"]).Append(",");
                        sbSql.Append(drPsnChg["NEWCORPSN"]).Append(",");
                        sbSql.Append(drPsnChg["NEWDEPTID"]).Append(",");
                        sbSql.Append(drPsnChg["OPERATOR"]).Append(",");
                        sbSql.Append(iOpDate).Append(",");
                        sbSql.Append(drPsnChg["APPROVEFLAG"]);
                        sbSql.Append(")");
                        #endregion
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), null);
                        sbSql.Remove(0, sbSql.Length);
                    }
                    #endregion

                    #region 增加异动明细（M_PsnChgDetail）
                    if (drsPsnChgDetail != null)
                    {
                        // 循环明细集合
                        int iCount = drsPsnChgDetail.Count;
                        for (int index = 0; index < iCount; index++)
                        {
                            DataRow drDetail = drsPsnChgDetail[index];
                            StringBuilder sboSql = new StringBuilder();
                            #region 组装带参数OleDbCommand对应的SQL语句
                            sboSql.Append("INSERT INTO M_PSNCHGDETAIL (");
                            sboSql.Append("PSNCHGSN,");
                            sboSql.Append("TABLENAME,");
                            sboSql.Append("FIELDNAME,");
                            sboSql.Append("OLDVALUE,");
                            sboSql.Append("OLDDISPLAYVALUE,");
                            sboSql.Append("NEWVALUE,");
                            sboSql.Append("NEWDISPLAYVALUE");
                            sboSql.Append(") VALUES (");
                            sboSql.Append(psnChgSn).Append(",");
                            sboSql.Append("'").Append(drDetail["TABLENAME"]).Append("',");
                            sboSql.Append("'").Append(drDetail["FIELDNAME"]).Append("',");
                            // Detail values here are escaped with EscapeSql and become null only
                            // when exactly empty. Whitespace-only text is kept, whereas
                            // ModifyPerson trims before testing.
                            if (!string.IsNullOrEmpty(drDetail["OLDVALUE"].ToString()))
                            {
                                sboSql.Append("'").Append(EscapeSql(drDetail["OLDVALUE"].ToString())).Append("',");
                            }
                            else
                            {
                                sboSql.Append("null,");
                            }
                            if (!string.IsNullOrEmpty(drDetail["OLDDISPLAYVALUE"].ToString()))
                            {
                                sboSql.Append("'").Append(EscapeSql(drDetail["OLDDISPLAYVALUE"].ToString())).Append("',");
                            }
                            else
                            {
                                sboSql.Append("null,");
                            }
                            if (!string.IsNullOrEmpty(drDetail["NEWVALUE"].ToString()))
                            {
                                sboSql.Append("'").Append(EscapeSql(drDetail["NEWVALUE"].ToString())).Append("',");
                            }
                            else
                            {
                                sboSql.Append("null,");
                            }
                            if (!string.IsNullOrEmpty(drDetail["NEWDISPLAYVALUE"].ToString()))
                            {
                                sboSql.Append("'").Append(EscapeSql(drDetail["NEWDISPLAYVALUE"].ToString())).Append("'");
                            }
                            else
                            {
                                sboSql.Append("null");
                            }
                            sboSql.Append(")");
                            #endregion
                            OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sboSql.ToString(), null);
                        }
                    }
                    // The commit and the true result come only after the hospital update, the
                    // record and every detail have executed.
                    trans.Commit();
                    return true;

                    #endregion
                }
                catch (Exception)
                {
                    trans.Rollback();
                    return false;
                }
            }
            
        }

        #endregion

        #region 删除人员信息

        /// <summary>
        /// 根据职工身份证号删除人员信息
        /// </summary>
        /// <param name="psnIDCard">职工身份证号</param>
        public void DeletePersonInfo(string psnIDCard)
        {
            // Hospital rows are deleted first because they are found through a subquery on
            // M_PERSON by ID card; once the person rows are gone, that subquery would match
            // nothing. Every person with this ID card is removed, not just one, and the card text
            // is escaped in both statements.
            string[] sqlStr = new string[]
			{
				string.Format("delete from M_PSNAPPOINTEDHOSPITAL where psnsn in (select psnsn from m_person where IDCard='{0}')", EscapeSql(psnIDCard)),
				string.Format("delete from m_person where IDCard='{0}'", EscapeSql(psnIDCard))
			};

            // Both statements are handed over together in the order above.
            OleDbHelper.ExecuteUpdate(sqlStr);
        }
        #endregion

        #region 修改人员信息（DataRow）
        /// <summary>
        /// 修改人员信息
        /// </summary>
        /// <param name="drPerson">更新行</param>
        /// <param name="drAppointedHospital">人员定点信息</param>
        public void UpdatePerson(DataRow drPerson,DataRow drAppointedHospital)
        {
            // OPERATOR comes from the row and OPDATE from the system date. Both are written
            // unquoted and close the SET list.
            string operatorid = drPerson["OPERATOR"].ToString();
            string opDate = Util.GetSysDate();
            // 辅助参数
            StringBuilder sbDml = new StringBuilder();
            // The UPDATE is assembled as literal SQL. Optional columns follow one rule: a null or
            // whitespace-only value writes NULL, and anything else is written in quotes, with
            // free-text fields passed through EscapeSql. NAME is escaped and always written, and
            // SEX and NATION are always quoted as given.
            sbDml.Append("UPDATE M_PERSON SET ");
            sbDml.Append("NAME = '").Append(EscapeSql(drPerson["NAME"].ToString())).Append("',");
            // The row must carry every column read here, including ZJLX, COUNTRY, ICCARD and
            // PHOTO. Reading a column the row's table lacks throws ArgumentException before any
            // SQL runs.
            if (drPerson["ZJLX"] != null && !drPerson["ZJLX"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ZJLX = '").Append(drPerson["ZJLX"]).Append("',");
            }
            else
            {
                sbDml.Append("ZJLX = null,");
            }
            if (drPerson["COUNTRY"] != null && !drPerson["COUNTRY"].ToString().Trim().Equals(""))
            {
                sbDml.Append("COUNTRY = '").Append(drPerson["COUNTRY"]).Append("',");
            }
            else
            {
                sbDml.Append("COUNTRY = null,");
            }
            if (drPerson["ZJHM"] != null && !drPerson["ZJHM"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ZJHM = '").Append(EscapeSql(drPerson["ZJHM"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("ZJHM = null,");
            }
            sbDml.Append("SEX = '").Append(drPerson["SEX"]).Append("',");
            // BIRTH, CorpSN and DEPT_ID go in unquoted, so the row must hold numeric text in them.
            sbDml.Append("BIRTH = ").Append(drPerson["BIRTH"]).Append(",");
            sbDml.Append("NATION = '").Append(drPerson["NATION"]).Append("',");
            sbDml.Append("CorpSN=").Append(drPerson["CorpSN"]).Append(",");
            sbDml.Append("DEPT_ID=").Append(drPerson["DEPT_ID"]).Append(",");
            if (drPerson["HOMEPLACE"] != null && !drPerson["HOMEPLACE"].ToString().Trim().Equals(""))
            {
                sbDml.Append("HOMEPLACE = '").Append(EscapeSql(drPerson["HOMEPLACE"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("HOMEPLACE = null,");
            }
            if (drPerson["RESIDENTTYPE"] != null && !drPerson["RESIDENTTYPE"].ToString().Trim().Equals(""))
            {
                sbDml.Append("RESIDENTTYPE = '").Append(drPerson["RESIDENTTYPE"]).Append("',");
            }
            else
            {
                sbDml.Append("RESIDENTTYPE = null,");
            }
            if (drPerson["ResidentProvince"] != null && !drPerson["ResidentProvince"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ResidentProvince = '").Append(drPerson["ResidentProvince"]).Append("',");
            }
            else
            {
                sbDml.Append("ResidentProvince = null,");
            }
            if (drPerson["ResidentDistrict"] != null && !drPerson["ResidentDistrict"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ResidentDistrict = '").Append(drPerson["ResidentDistrict"]).Append("',");
            }
            else
            {
                sbDml.Append("ResidentDistrict = null,");
            }
            if (drPerson["Resident"] != null && !drPerson["Resident"].ToString().Trim().Equals(""))
            {
                sbDml.Append("Resident = '").Append(drPerson["Resident"]).Append("',");
            }
            else
            {
                sbDml.Append("Resident = null,");
            }
            if (drPerson["RESIDENTADDR"] != null && !drPerson["RESIDENTADDR"].ToString().Trim().Equals(""))
            {
                sbDml.Append("RESIDENTADDR = '").Append(EscapeSql(drPerson["RESIDENTADDR"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("RESIDENTADDR = null,");
            }
            if (drPerson["ADDRESS"] != null && !drPerson["ADDRESS"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ADDRESS = '").Append(EscapeSql(drPerson["ADDRESS"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("ADDRESS = null,");
            }
            if (drPerson["ZIP"] != null && !drPerson["ZIP"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ZIP = '").Append(EscapeSql(drPerson["ZIP"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("ZIP = null,");
            }
            if (drPerson["TEL"] != null && !drPerson["TEL"].ToString().Trim().Equals(""))
            {
                sbDml.Append("TEL = '").Append(EscapeSql(drPerson["TEL"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("TEL = null,");
            }
            // FEEPSNTYPE and MEDPSNTYPE are always written in quotes, so a blank type is stored as
            // an empty string rather than NULL.
            sbDml.Append("FEEPSNTYPE = '").Append(drPerson["FEEPSNTYPE"]).Append("',");
            sbDml.Append("MEDPSNTYPE = '").Append(drPerson["MEDPSNTYPE"]).Append("',");
            if (drPerson["ICCARD"] != null && !drPerson["ICCARD"].ToString().Trim().Equals(""))
            {
                sbDml.Append("ICCARD = '").Append(EscapeSql(drPerson["ICCARD"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("ICCARD = null,");
            }
            if (drPerson["FeeMan"] != null && !drPerson["FeeMan"].ToString().Trim().Equals(""))
            {
                sbDml.Append("FeeMan = '").Append(drPerson["FeeMan"]).Append("',");
            }
            else
            {
                sbDml.Append("FeeMan = Null,");
            }
            if (drPerson["PayMan"] != null && !drPerson["PayMan"].ToString().Trim().Equals(""))
            {
                sbDml.Append("PayMan = '").Append(drPerson["PayMan"]).Append("',");
            }
            else
            {
                sbDml.Append("PayMan = Null,");
            }
            if (drPerson["FeeMethod"] != null && !drPerson["FeeMethod"].ToString().Trim().Equals(""))
            {
                sbDml.Append("FeeMethod = '").Append(drPerson["FeeMethod"]).Append("',");
            }
            else
            {
                sbDml.Append("FeeMethod = Null,");
            }
            if (drPerson["DeductMode"] != null && !drPerson["DeductMode"].ToString().Trim().Equals(""))
            {
                sbDml.Append("DeductMode = '").Append(drPerson["DeductMode"]).Append("',");
            }
            else
            {
                sbDml.Append("DeductMode = Null,");
            }
            if (drPerson["DeductCreditCardNo"] != null && !drPerson["DeductCreditCardNo"].ToString().Trim().Equals(""))
            {
                sbDml.Append("DeductCreditCardNo = '").Append(EscapeSql(drPerson["DeductCreditCardNo"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("DeductCreditCardNo = Null,");
            }
            if (drPerson["MedicalSubsidy"] != null && !drPerson["MedicalSubsidy"].ToString().Trim().Equals(""))
            {
                sbDml.Append("MedicalSubsidy = '").Append(drPerson["MedicalSubsidy"]).Append("',");
            }
            else
            {
                sbDml.Append("MedicalSubsidy = Null,");
            }
            if (drPerson["KinfolksName"] != null && !drPerson["KinfolksName"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksName = '").Append(EscapeSql(drPerson["KinfolksName"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksName = Null,");
            }
            if (drPerson["KinfolksIDCard"] != null && !drPerson["KinfolksIDCard"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksIDCard = '").Append(EscapeSql(drPerson["KinfolksIDCard"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksIDCard = Null,");
            }
            if (drPerson["KinfolksSex"] != null && !drPerson["KinfolksSex"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksSex = '").Append(drPerson["KinfolksSex"]).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksSex = Null,");
            }
            if (drPerson["KinfolksRelation"] != null && !drPerson["KinfolksRelation"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksRelation = '").Append(drPerson["KinfolksRelation"]).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksRelation = Null,");
            }
            if (drPerson["KinfolksTel"] != null && !drPerson["KinfolksTel"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksTel = '").Append(EscapeSql(drPerson["KinfolksTel"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksTel = Null,");
            }
            if (drPerson["KinfolksAddr"] != null && !drPerson["KinfolksAddr"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksAddr = '").Append(EscapeSql(drPerson["KinfolksAddr"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksAddr = Null,");
            }
            if (drPerson["KinfolksZipCode"] != null && !drPerson["KinfolksZipCode"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KinfolksZipCode = '").Append(EscapeSql(drPerson["KinfolksZipCode"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("KinfolksZipCode = Null,");
            }
            if (drPerson["FLAG90DAY"] != null && !drPerson["FLAG90DAY"].ToString().Trim().Equals(""))
            {
                // FLAG90DAY is written unquoted as a number, unlike the quoted text columns around
                // it.
                sbDml.Append("FLAG90DAY = ").Append(drPerson["FLAG90DAY"]).Append(",");
            }
            else
            {
                sbDml.Append("FLAG90DAY = Null,");
            }
            if (drPerson["KINFOLKSMOBILE"] != null && !drPerson["KINFOLKSMOBILE"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KINFOLKSMOBILE = '").Append(EscapeSql(drPerson["KINFOLKSMOBILE"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("KINFOLKSMOBILE = Null,");
            }
            if (drPerson["KINFOLKSCARDTYPE"] != null && !drPerson["KINFOLKSCARDTYPE"].ToString().Trim().Equals(""))
            {
                sbDml.Append("KINFOLKSCARDTYPE = '").Append(drPerson["KINFOLKSCARDTYPE"]).Append("',");
            }
            else
            {
                sbDml.Append("KINFOLKSCARDTYPE = Null,");
            }
            if (drPerson["LSCBRYBS"] != null && !drPerson["LSCBRYBS"].ToString().Trim().Equals(""))
            {
                sbDml.Append("LSCBRYBS = '").Append(drPerson["LSCBRYBS"]).Append("',");
            }
            else
            {
                sbDml.Append("LSCBRYBS = Null,");
            }
            // DNCBBS is the one optional column whose blank value becomes 0 instead of NULL, and a
            // present value is written unquoted.
            if (drPerson["DNCBBS"] != null && !drPerson["DNCBBS"].ToString().Trim().Equals(""))
            {
                sbDml.Append("DNCBBS = ").Append(drPerson["DNCBBS"]).Append(",");
            }
            else
            {
                sbDml.Append("DNCBBS = 0,");
            }
            if (drPerson["DEPUTYBANK"] != null && !drPerson["DEPUTYBANK"].ToString().Trim().Equals(""))
            {
                sbDml.Append("DEPUTYBANK = '").Append(drPerson["DEPUTYBANK"]).Append("',");
            }
            else
            {
                sbDml.Append("DEPUTYBANK = Null,");
            }
            if (drPerson["DEPUTYBANKACCOUNT"] != null && !drPerson["DEPUTYBANKACCOUNT"].ToString().Trim().Equals(""))
            {
                sbDml.Append("DEPUTYBANKACCOUNT = '").Append(EscapeSql(drPerson["DEPUTYBANKACCOUNT"].ToString())).Append("',");
            }
            else
            {
                sbDml.Append("DEPUTYBANKACCOUNT = Null,");
            }
            // A present photo is not spliced into the text. Instead the SET gets a ? placeholder,
            // which phoParam fills with the byte array.
            if (drPerson["PHOTO"] != null && !drPerson["PHOTO"].ToString().Trim().Equals(""))
            {
                sbDml.Append("PHOTO = ?,");
            }
            else
            {
                sbDml.Append("PHOTO = Null,");
            }
            // STATUS is quoted and required. Operator and date come last so that the SET list ends
            // without a trailing comma.
            sbDml.Append("STATUS = '").Append(drPerson["STATUS"]).Append("',");
            sbDml.Append("OPERATOR = ").Append(operatorid).Append(",");
            sbDml.Append("OPDATE = ").Append(opDate);
            sbDml.Append(" WHERE ");
            // The WHERE clause matches on IDCARD, so this method cannot change a person's ID card
            // and updates every row carrying that card.
            sbDml.Append(" IDCARD = '").Append(EscapeSql(drPerson["IDCARD"].ToString())).Append("'");

            OleDbParameter[] phoParam;
            phoParam = new OleDbParameter[]
							{
                                new OleDbParameter("@PHOTO",OleDbType.LongVarBinary)
							};
            // The photo value is DBNull for an empty cell and otherwise the original object,
            // mirroring the NULL or ? choice made above.
            phoParam[0].Value = string.IsNullOrEmpty(drPerson["PHOTO"].ToString()) ? DBNull.Value : drPerson["PHOTO"];
            // The person update runs first, then the same builder is emptied and reused for the
            // hospital update.
            OleDbHelper.ExecuteNonQuery(sbDml.ToString(), phoParam);
            // 清空辅助对象
            sbDml.Remove(0, sbDml.Length);

            // 修改个人定点
            sbDml.Append("update M_PSNAPPOINTEDHOSPITAL ");
            // drAppointedHospital must not be null. HOSP_1 is always quoted from the row and the
            // other four become null when empty; the separators are arranged so HOSP_5 ends the
            // SET list without a comma.
            sbDml.Append(" set HOSP_1='").Append(drAppointedHospital["HOSP_1"]).Append("',");
            if (!string.IsNullOrEmpty(drAppointedHospital["HOSP_2"].ToString()))
            {
                sbDml.Append("HOSP_2='").Append(drAppointedHospital["HOSP_2"]).Append("',");
            }
            else
            {
                sbDml.Append("HOSP_2=null,");
            }
            if (!string.IsNullOrEmpty(drAppointedHospital["HOSP_3"].ToString()))
            {
                sbDml.Append("HOSP_3='").Append(drAppointedHospital["HOSP_3"]).Append("',");
            }
            else
            {
                sbDml.Append("HOSP_3=null,");
            }
            if (!string.IsNullOrEmpty(drAppointedHospital["HOSP_4"].ToString()))
            {
                sbDml.Append("HOSP_4='").Append(drAppointedHospital["HOSP_4"]).Append("',");
            }
            else
            {
                sbDml.Append("HOSP_4=null,");
            }
            if (!string.IsNullOrEmpty(drAppointedHospital["HOSP_5"].ToString()))
            {
                sbDml.Append("HOSP_5='").Append(drAppointedHospital["HOSP_5"]).Append("' ");
            }
            else
            {
                sbDml.Append("HOSP_5=null");
            }
            // The hospital row is located through the person's ID card with a subquery on
            // M_PERSON, not through a PSNSN carried in the row.
            sbDml.Append(" where PSNSN = (SELECT PSNSN FROM M_PERSON WHERE IDCARD= '" + EscapeSql(drPerson["IDCARD"].ToString()) + "')");
            OleDbHelper.ExecuteUpdate(sbDml.ToString());
        }
        #endregion

        #region 删除人员信息，包括删除涉及到人员的各个表的信息
        public bool DeletePerson(DataTable dtPerson)
        {
            // Returns false only for a null or empty table. Otherwise all statements are
            // generated, handed over in one call, and true is returned.
            if (dtPerson == null || dtPerson.Rows.Count == 0)
            {
                return false;
            }
            int iLength = dtPerson.Rows.Count;
            // Each person takes a fixed block of twelve statements: person i uses slots i*12 to
            // i*12+11. Three people fill 36 slots, and the second person's block starts at 12.
            string[] soSql = new string[iLength * 12];
            for (int i = 0; i < iLength; i++)
            {
                int index = i * 12;
                string psndSn = dtPerson.Rows[i]["PsnSN"].ToString();
                // Detail tables come before their parent record tables because their EXISTS
                // subqueries find the detail rows through the parent's PsnSN. Deleting
                // M_Exchange_Record or M_PsnChgRecord first would leave those details unmatched.
                soSql[index] = "Delete From M_Exchange_Detail Where Exists (Select SN From M_Exchange_Record Where PsnSN = " + psndSn + " And SN = M_Exchange_Detail.SN)";
                soSql[index + 1] = "Delete From M_Exchange_Record Where PsnSN = " + psndSn;
                soSql[index + 2] = "Delete From M_Approve_Table_Record Where PsnSN = " + psndSn;
                soSql[index + 3] = "Delete From M_PsnChgDetail Where Exists (Select PsnChgSN From M_PsnChgRecord Where PsnSN = " + psndSn + " And PsnChgSN = M_PsnChgDetail.PsnChgSN)";
                soSql[index + 4] = "Delete From M_PsnChgRecord Where PsnSN = " + psndSn;
                soSql[index + 5] = "Delete From M_PsnMonthAccount Where PsnSN = " + psndSn;
                soSql[index + 6] = "Delete From M_PsnOtherDealInfo Where PsnSN = " + psndSn;
                soSql[index + 7] = "Delete From M_PsnOtherHospInfo Where PsnSN = " + psndSn;
                soSql[index + 8] = "Delete From M_PsnAppointedHospital Where PsnSN = " + psndSn;
                soSql[index + 9] = "Delete From M_PsnSalary Where PsnSN = " + psndSn;
                // PsnSN is spliced in unquoted from the row's PsnSN column, so it must be numeric
                // text. The person row and the fee records are removed last.
                soSql[index + 10] = "Delete From M_Person Where PsnSN = " + psndSn;
                soSql[index + 11] = "Delete From M_YLYX_SJQK Where PsnSN = " + psndSn;
            }
            OleDbHelper.ExecuteUpdate(soSql);
            return true;

        }

        /// <summary>
        /// 删除人员信息
        /// </summary>
        /// <param name="psnSNList">人员序列号列表</param>
        /// <returns>成功返回:true 失败返回:false</returns>
        public bool DeletePerson(IList<string> psnSNList)
        {
            bool result = true;

            return result;
        } 
        #endregion
    	#endregion

        #region 卡检索

        /// <summary>
        /// 卡检索
        /// </summary>
        /// <param name="cardType">卡类型:(idcard:身份证号,jingcard:精防卡号)</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="name">姓名</param>
        /// <returns>成功返回:true 失败返回:false</returns>
        public bool CheckCard(string cardType, string cardNo, out string name)
        {
            name = "";
            string strSql = "";
            // cardType is compared case-sensitively with "idcard", "jingcard" and "zjhm", and each
            // selects a different M_Person column. The card number is escaped with EscapeSql.
            if (cardType.Equals("idcard"))
            {
                strSql = "Select name From M_Person Where IDCard = '" + EscapeSql(cardNo) + "'";
            }
            else if (cardType.Equals("jingcard"))
            {
                strSql = "Select Name From M_Person Where JingCard = '" + EscapeSql(cardNo) + "'";
            }
            else if (cardType.Equals("zjhm"))
            {
                strSql = "Select Name From M_Person Where zjhm = '" + EscapeSql(cardNo) + "'";
            }
            // A non-null result means a person with that card exists; the returned name is copied
            // to name and true is returned.
            object obj = OleDbHelper.GetOneValue(strSql);
            if (obj != null)
            {
                name = obj.ToString();
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 卡验证

        /// <summary>
        /// 卡验证
        /// </summary>
        /// <param name="cardType">卡类型:(idcard:身份证号,jingcard:精防卡号)</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="psnSN">人员序列号</param>
        /// <param name="psnName">姓名</param>
        /// <returns>成功返回:true 失败返回:false</returns>
        public bool CheckCard(string cardType, string cardNo, string psnSN, out string psnName)
        {
            psnName = "";
            string strSql = "";
            // The same lookup without the zjhm option. When psnSN is given, that person is
            // excluded, so checking a record's own card while editing it does not report a
            // duplicate. psnSN is appended unquoted.
            if (cardType.Equals("idcard"))
            {
                strSql = "Select Name From M_Person Where IDCard = '" + EscapeSql(cardNo) + "' ";
                if (!string.IsNullOrEmpty(psnSN))
                {
                    strSql += "And PsnSN <> " + psnSN;
                }
            }
            else if (cardType.Equals("jingcard"))
            {
                strSql = "Select Name From M_Person Where JingCard = '" + EscapeSql(cardNo) + "' ";
                if (!string.IsNullOrEmpty(psnSN))
                {
                    strSql += "And PsnSN <> " + psnSN;
                }
            }
            // true means another person already holds the card, and psnName is set to that
            // person's name.
            object obj = OleDbHelper.GetOneValue(strSql);
            if (obj != null)
            {
                psnName = obj.ToString();
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 查询个人账户管理状态

        /// <summary>
        /// 查询个人账户管理状态
        /// </summary>
        /// <param name="applicationInfo">应用信息</param>
        /// <returns>个人账户管理状态数据集合</returns>
        public DataSet GetPersonAccountManageState(string applicationInfo)
        {
            // Only codes with Status 1 are listed. Code '4' is kept only when applicationInfo is
            // exactly "enterprise"; the comparison is case-sensitive.
            string sSql = "Select Code, Name From D_PsnAcctManageState Where Status = 1 ";
            if (!applicationInfo.Equals("enterprise"))
            {
                sSql += " And Code <> '4'";
            }
            return OleDbHelper.GetDataSet(sSql);
        }

        #endregion

        #region 查询缴费人员类型

        /// <summary>
        /// 查询缴费人员类型
        /// </summary>
        /// <param name="applicationInfo">应用信息</param>
        /// <returns>缴费人员类型数据集合</returns>
        public DataSet GetFeePersonType(string applicationInfo)
        {
            string sSql = "Select Code, Name From D_FeePsnType Where Status = 1 ";
            // The application name is lower-cased first, so "School" and "school" behave alike.
            // Each known application gets its own fixed list of codes.
            if (applicationInfo.ToLower().Equals("school"))
            {
                sSql += " And Code In ('23', '24','53','54')";
            }
            else if (applicationInfo.ToLower().Equals("street"))
            {
                sSql += " And Code In ('23', '25', '26','28','29','30','53','55','56','57','58','59')";
            }
            else
            {
                // Any other application name appends Code Is Null, which matches only dictionary
                // rows without a code.
                sSql += " And Code Is Null";
            }
            return OleDbHelper.GetDataSet(sSql);
        }

        #endregion
	
        #region 查询需修改人员信息的人员基本信息

        /// <summary>
        /// 查询需修改的人员基本信息
        /// </summary>
        /// <param name="queryDataTable">查询条件 1.人员单位编号(CorpSN)；2.科室(DEPT_ID)；3.身份证号(IDCARD)；4.姓名(NAME)；5.人员缴费类型(FeePsnType)</param>
        /// <param name="applicationInfo">应用信息 school:学校;enterprise:企业</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <returns>需修改人员的基本信息，有序DataSet</returns>
        public DataSet QueryPersonModifyInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            // Uses comma joins, so a person is returned only when the department exists and
            // belongs to an existing unit. All filters come from the first row of queryDataTable,
            // which must have STATUS, CORPSN, DEPT_ID, IDCARD, NAME and FEETYPE columns. A DBNull
            // there turns into an empty string and is skipped like a blank value.
            StringBuilder sbSql = new StringBuilder("Select M_Person.PsnSN, M_Person.Name As Psn_Name, M_Person.IDCard, M_Person.Dept_Id, M_Corporation.CorpSN, M_Corporation.Name As Corp_Name, M_Corporation.SSN, M_Department.Name As Dept_Name,M_Person.LSCBRYBS ");
            sbSql.Append(" From M_Person, M_Department, M_Corporation ");
            sbSql.Append(" Where M_Person.Dept_Id = M_Department.Id ");
            sbSql.Append(" And M_Department.Corp_Belong = M_Corporation.CorpSN ");

            // 查询条件-人员状态
            if (queryDataTable.Rows[0]["STATUS"] != null && !queryDataTable.Rows[0]["STATUS"].ToString().Trim().Equals(""))
            {
                // 人员状态 1.有效 2.正在办理 0.停保
                sbSql.Append(" AND M_Person.Status = '").Append(queryDataTable.Rows[0]["STATUS"]).Append("' ");
            }
            // 单位编号不为空则根据它查询
            if (queryDataTable.Rows[0]["CORPSN"] != null && !queryDataTable.Rows[0]["CORPSN"].ToString().Trim().Equals(""))
            {
                // An explicit unit in the query wins. Only without one does the operator's unit
                // apply, and an operatorCorpSN of "-1" means no unit restriction at all.
                sbSql.Append(" And M_Corporation.CorpSN = ").Append(queryDataTable.Rows[0]["CORPSN"].ToString().Trim());
            }
            // 如果是单位操作，则查询出应用信息与单位类型相符的该单位及其附属单位中的人员
            else if (!operatorCorpSN.Equals("-1"))
            {
                // An operator unit sees its own people and those of units whose FeeCorp points to
                // it: operator unit 10 matches unit 10 and any unit with FeeCorp 10.
                sbSql.Append(" And (M_Corporation.FeeCorp = ").Append(operatorCorpSN).Append(" Or M_Corporation.CorpSN = ").Append(operatorCorpSN).Append(") ");
            }

            // 科室id不为空则根据它查询
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                sbSql.Append(" And M_Person.Dept_Id =").Append(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim());
            }
            // 身份证号码不为空则根据它查询
            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                // ID card and name are partial matches: the escaped text is wrapped in %, so
                // "3201" finds any card that contains it.
                sbSql.Append(" And M_Person.IDCard Like '%").Append(EscapeSql(queryDataTable.Rows[0]["IDCARD"].ToString().Trim())).Append("%'");
            }
            //人员姓名
            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                sbSql.Append(" And M_Person.NAME Like '%").Append(EscapeSql(queryDataTable.Rows[0]["NAME"].ToString().Trim())).Append("%'");
            }
            // 缴费类型不为空则根据它查询
            if (queryDataTable.Rows[0]["FEETYPE"] != null && !queryDataTable.Rows[0]["FEETYPE"].ToString().Trim().Equals(""))
            {
                sbSql.Append(" And M_Person.FEEPSNTYPE = '").Append(queryDataTable.Rows[0]["FEETYPE"].ToString().Trim()).Append("'");
            }

            #region 设置查询条件：企业应用和学校应用需要区分查询
            // "school" excludes units of type '80', "street" keeps only type '80', and any other
            // application value adds no type filter.
            if (applicationInfo.Equals("school"))
            {
                sbSql.Append(" And M_Corporation.CorpType <> '80' ");
            }
            //社保所应用：只查询街道和社保所
            else if (applicationInfo.Equals("street"))
            {
                sbSql.Append(" And M_Corporation.CorpType = '80' ");
            }
            #endregion

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion

        #region 查询人员基本信息  根据职工身份证号码查询符合条件的信息（修改人员定点信息时需要查询的人员信息）

        /// <summary>
        /// 查询人员基本信息  根据职工身份证号码查询符合条件的信息（修改人员定点信息时需要查询的人员信息）
        /// </summary>
        /// <param name="queryDataTable">含有查询条件的DataTable</param>
        /// <param name="applicationInfo">应用信息</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <returns>需查询人员的信息，DataSet</returns>
        public DataSet QueryPersonForModifyHospitalInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder strSql = new StringBuilder();
            // Inner joins to all dictionaries and to M_PsnAppointedHospital mean a person is
            // listed only when every code resolves and a hospital row exists. Code columns are
            // returned next to their names, as FeePsnType_Code beside FeePsnType.
            strSql.Append("Select a.PsnSN, a.IDCard, a.Name As Psn_Name, d.Name As Sex, ");
            strSql.Append("a.FeePsnType As FeePsnType_Code, e.Name As FeePsnType, a.MedPsnType As MedPsnType_Code, f.Name As MedPsnType, ");
            strSql.Append("a.Dept_Id, c.CorpSN, c.SSN, c.Name As Corp_Name, g.Hosp_1, g.Hosp_2, g.Hosp_3, g.Hosp_4, g.Hosp_5 ");
            strSql.Append("From M_Person a, M_Department b, M_Corporation c, D_Sex d, D_FeePsnType e, D_MedPsnType f, M_PsnAppointedHospital g ");
            strSql.Append("Where a.Dept_Id = b.Id ");
            strSql.Append("And b.Corp_Belong = c.CorpSN ");
            strSql.Append("And a.Sex = d.Code ");
            strSql.Append("And a.FeePsnType = e.Code ");
            strSql.Append("And a.MedPsnType = f.Code ");
            strSql.Append("And a.PsnSN = g.PsnSN ");
            // 单位编号不为空则根据它查询
            if (queryDataTable.Rows[0]["CORPSN"] != null && !queryDataTable.Rows[0]["CORPSN"].ToString().Trim().Equals(""))
            {
                // The unit filter has the same precedence as QueryPersonModifyInfo: an explicit
                // CORPSN first, then the operator unit and units whose FeeCorp points to it, and
                // nothing when the operator unit is "-1".
                strSql.Append(" And c.CorpSN = ").Append(queryDataTable.Rows[0]["CORPSN"].ToString().Trim());
            }
                // 如果是单位操作，则查询出可操作的相关单位
            else if (!operatorCorpSN.Equals("-1"))
            {
                strSql.Append(" And (c.FeeCorp = ").Append(operatorCorpSN).Append(" Or c.CorpSN = ").Append(operatorCorpSN).Append(") ");
            }

            // 科室id不为空则根据它查询
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                strSql.Append(" And a.Dept_Id =").Append(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim());
            }
            // 身份证号码不为空则根据它查询
            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                // ID card and name are partial LIKE matches on the trimmed text.
                strSql.Append(" And a.IDCard Like '%").Append(queryDataTable.Rows[0]["IDCARD"].ToString().Trim()).Append("%'");
            }
            //人员姓名
            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                strSql.Append(" And a.NAME Like '%").Append(queryDataTable.Rows[0]["NAME"].ToString().Trim()).Append("%'");
            }

            #region 设置查询条件：企业应用和学校应用之间需要区分查询；街道账户单位工和街道创业单位工之间也需要区分查询
            // Every application value filters here. "enterprise" excludes type '80', "career"
            // keeps type '80' with AgentType other than '3', and any other value keeps type '80'
            // with AgentType '3'.
            if (applicationInfo.Equals("enterprise"))
            {
                strSql.Append(" And c.CorpType <> '80' ");
            }
            else if (applicationInfo.Equals("career"))
            {
                // 创业单位职工
                strSql.Append(" And c.CorpType = '80' And c.AgentType <> '3'  ");
            }
            else
            {
                // 街道账户单位职工
                strSql.Append(" And c.CorpType = '80' And c.AgentType = '3' ");
            }
            #endregion

            return OleDbHelper.GetDataSet(strSql.ToString());
        }
        #endregion

        #region 修改定点变更查询 根据查询条件查询相关“单位-职工”信息 /WebApp/PersonManage_StreetAgent/HospitalChange.aspx
        /// <summary>
        /// 修改定点异动的查询
        /// </summary>
        /// <param name="p_sCorpSN"> 单位序列号</param>
        /// <param name="p_sDeptId"> 科室Id</param>
        /// <param name="p_sIDCard"> 身份证</param>
        /// <param name="p_sPsnName"> 姓名</param>
        /// <returns></returns>
        public DataSet GetPsnListWantToModifyAppointedHospital(string p_sCorpSN, string p_sDeptId, string p_sIDCard, string p_sPsnName)
        {
            // VIEW_AREA is joined five times under different aliases, one per hospital slot, to
            // turn each code into its SHORT_NAME. Those joins are LEFT, so an empty slot gives a
            // NULL name. The INNER joins to sex, types, department, unit and unit type drop people
            // whose codes do not resolve. Only STATUS '1' people of the given unit are listed.
            string strSql = "SELECT M_PERSON.PSNSN, M_PERSON.IDCARD, M_PERSON.NAME AS PSN_NAME, D_SEX.NAME AS SEX_NAME, M_PERSON.FEEPSNTYPE AS FEEPSNTYPE_CODE, D_FEEPSNTYPE.NAME"
                + " AS FEEPSNTYPE_NAME, M_PERSON.MEDPSNTYPE AS MEDPSNTYPE_CODE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE_NAME,"
                + " M_PSNAPPOINTEDHOSPITAL.HOSP_1 AS HOSP_1_CODE, VIEW_AREA_1.SHORT_NAME AS HOSP_1_NAME,"
                + " M_PSNAPPOINTEDHOSPITAL.HOSP_2 AS HOSP_2_CODE, VIEW_AREA_2.SHORT_NAME AS HOSP_2_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_3 AS HOSP_3_CODE, VIEW_AREA_3.SHORT_NAME AS HOSP_3_NAME,"
                + " M_PSNAPPOINTEDHOSPITAL.HOSP_4 AS HOSP_4_CODE, VIEW_AREA_4.SHORT_NAME AS HOSP_4_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_5 AS HOSP_5_CODE, VIEW_AREA_5.SHORT_NAME AS HOSP_5_NAME,"
                + " M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME, M_CORPORATION.CORPSN, M_DEPARTMENT.ID AS DEPT_ID,"
                + " D_CORPTYPE.NAME AS CORP_TYPE, D_BELONG.NAME AS BELONG"
                + " FROM ((((((((((((M_PERSON INNER JOIN M_PSNAPPOINTEDHOSPITAL ON M_PERSON.PSNSN = M_PSNAPPOINTEDHOSPITAL.PSNSN)"
                + " LEFT JOIN VIEW_AREA AS VIEW_AREA_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = VIEW_AREA_1.MI_CODE)"
                + " LEFT JOIN VIEW_AREA AS VIEW_AREA_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = VIEW_AREA_2.MI_CODE)"
                + " LEFT JOIN VIEW_AREA AS VIEW_AREA_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = VIEW_AREA_3.MI_CODE)"
                + " LEFT JOIN VIEW_AREA AS VIEW_AREA_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = VIEW_AREA_4.MI_CODE)"
                + " LEFT JOIN VIEW_AREA AS VIEW_AREA_5 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = VIEW_AREA_5.MI_CODE)"
                + " INNER JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE)"
                + " INNER JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE)"
                + " INNER JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE)"
                + " INNER JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID)"
                + " INNER JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN)"
                + " INNER JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE)"
                + " LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE"
                + " WHERE M_CORPORATION.CORPSN = " + p_sCorpSN + " AND M_PERSON.STATUS = '1' ";
            // p_sCorpSN is required and unquoted. The department is an unquoted numeric filter,
            // while ID card and name are exact, escaped matches.
            if (!string.IsNullOrEmpty(p_sDeptId))
            {
                strSql += " AND M_DEPARTMENT.ID = " + p_sDeptId + " ";
            }
            if (!string.IsNullOrEmpty(p_sIDCard))
            {
                strSql += " AND M_PERSON.IDCARD = '" + EscapeSql(p_sIDCard) + "' ";
            }
            if (!string.IsNullOrEmpty(p_sPsnName))
            {
                strSql += " AND M_PERSON.NAME = '" + EscapeSql(p_sPsnName) + "' ";
            }
            return OleDbHelper.GetDataSet(strSql);
        }
        #endregion

        #region 查询可以注销信息

        /// <summary>
        /// 查询可以注销的信息
        /// </summary>
        /// <param name="queryDataTable">查询条件 1.单位编号；2.科室；3.身份证号</param>
        /// <param name="applicationInfo">应用信息</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <returns>可以注销的信息，有序DataSet</returns>
        public DataSet GetPersonCanBeDelete(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select a.PsnSN, a.IDCard, a.Name As Psn_Name, c.SSN, c.Name As Corp_Name, d.Name As Sex, e.Name As FeePsnType, f.Name As MedPsnType, b.Name As Dept_Name ");
            strSql.Append("From M_Person a, M_Department b, M_Corporation c, D_Sex d, D_FeePsnType e, D_MedPsnType f ");
            strSql.Append("Where a.Dept_Id = b.Id ");
            strSql.Append("And b.Corp_Belong = c.CorpSN ");
            strSql.Append("And a.Sex = d.Code ");
            strSql.Append("And a.FeePsnType = e.Code ");
            strSql.Append("And a.MedPsnType = f.Code ");
            // Only people whose status is not '1' are candidates for deletion, and as in the other
            // queries every dictionary code must resolve for a row to appear.
            strSql.Append("And a.status <> '1' ");
            // 单位编号不为空则根据它查询
            if (queryDataTable.Rows[0]["CORPSN"] != null && !queryDataTable.Rows[0]["CORPSN"].ToString().Trim().Equals(""))
            {
                // Unit and department filters are numeric and unquoted, and ID card and name are
                // exact, escaped matches. There is no operator-unit fallback here, so without
                // CORPSN all units are searched.
                strSql.Append("  And c.CorpSN =  ").Append(queryDataTable.Rows[0]["CORPSN"].ToString().Trim());
            }
            // 科室id不为空则根据它查询
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                strSql.Append("  And b.Id =  ").Append(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim());
            }
            // 身份证号码不为空则根据它查询
            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                strSql.Append(" And a.IDCard = '").Append(EscapeSql(queryDataTable.Rows[0]["IDCARD"].ToString().Trim())).Append("'");
            }
            //人员姓名
            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                strSql.Append(" And a.NAME = '").Append(EscapeSql(queryDataTable.Rows[0]["NAME"].ToString().Trim())).Append("'");
            }

            #region 设置查询条件：企业应用和学校应用需要区分查询
            // The same application filter as QueryPersonModifyInfo: "school" excludes type '80',
            // "street" keeps only it, and other values add nothing.
            if (applicationInfo.Equals("school"))
            {
                strSql.Append(" And c.CorpType <> '80' ");
            }
            //社保所应用：只查询街道和社保所
            else if (applicationInfo.Equals("street"))
            {
                strSql.Append(" And c.CorpType = '80' ");
            }
            #endregion

            return OleDbHelper.GetDataSet(strSql.ToString());
        }
        #endregion
		
        #region 查询定点医药机构及异地就医信息

        /// <summary>
        /// 查询其他转诊信息和异地就医信息
        /// </summary>
        /// <param name="personSN">人员序列号</param>
        /// <returns>其他转诊信息和异地就医信息-DataSet</returns>
        public DataSet GetOutInfo(string personSN)
        {
            // Two independent queries keyed by the same unquoted person number. The arrays are
            // parallel, so the first result is named otherDeal and the second, ordered by HospSN,
            // is named otherHosp.
            string[] strSql = new string[]
			{
				"select * from M_PsnOtherDealInfo Where PsnSN = " + personSN, 
				"Select * From M_PsnOtherHospInfo Where PsnSN = " + personSN + " Order By HospSN"
			};
            string[] strTableName = new string[] { "otherDeal", "otherHosp" };
            return OleDbHelper.GetDataSetFromTables(strSql, strTableName);
        }
        #endregion

        #region 辅助方法

        #region 生成修改人员的sql语句
        /// <summary>
        /// 生成修改人员的sql语句
        /// </summary>
        /// <param name="drPerson">人员信息，DataRow</param>
        /// <param name="operatorid">操作员编号</param>
        /// <param name="opDate">操作日期</param>
        /// <returns></returns>
        private OleDbParameter[] makeUpdatePersonSentence(DataRow drPerson, string operatorid, string opDate)
        {
            StringBuilder sbSql = new StringBuilder();

            OleDbParameter[] updatePersonParam;
            // The 45 parameters follow the exact order of the placeholders in ModifyPerson's
            // UPDATE, with PSNSN last for the WHERE clause. Reordering one side without the other
            // writes values into the wrong columns.
            updatePersonParam = new OleDbParameter[]
							{
                                new OleDbParameter("@IDCARD",OleDbType.VarChar),
                                new OleDbParameter("@NAME",OleDbType.VarChar),
                                new OleDbParameter("@SEX",OleDbType.VarChar),
                                new OleDbParameter("@BIRTH",OleDbType.Decimal),
                                new OleDbParameter("@NATION",OleDbType.VarChar),
                                new OleDbParameter("@HOMEPLACE",OleDbType.VarChar),
                                new OleDbParameter("@RESIDENTTYPE",OleDbType.VarChar),
                                new OleDbParameter("@ResidentDistrict",OleDbType.VarChar),
                                new OleDbParameter("@Resident",OleDbType.VarChar),
                                new OleDbParameter("@RESIDENTADDR",OleDbType.VarChar),
                                new OleDbParameter("@ADDRESS",OleDbType.VarChar),
                                new OleDbParameter("@ZIP",OleDbType.VarChar),
                                new OleDbParameter("@TEL",OleDbType.VarChar),
                                new OleDbParameter("@FEEPSNTYPE",OleDbType.VarChar),
                                new OleDbParameter("@MEDPSNTYPE",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksName",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksIDCard",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksSex",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksRelation",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksTel",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksAddr",OleDbType.VarChar),
                                new OleDbParameter("@KinfolksZipCode",OleDbType.VarChar),
                                new OleDbParameter("@FeeMan",OleDbType.VarChar),
                                new OleDbParameter("@FeeMethod",OleDbType.VarChar),
                                new OleDbParameter("@DeductMode",OleDbType.VarChar),
                                new OleDbParameter("@DeductCreditCardNo",OleDbType.VarChar),
                                new OleDbParameter("@ResidentProvince",OleDbType.VarChar),
                                new OleDbParameter("@MedicalSubsidy",OleDbType.VarChar),
                                new OleDbParameter("@OutsideStudentSign",OleDbType.VarChar),
                                new OleDbParameter("@SpecialMedPsnSign",OleDbType.VarChar),
                                new OleDbParameter("@STATUS",OleDbType.VarChar),
                                new OleDbParameter("@EXP_STATUS",OleDbType.VarChar),
                                new OleDbParameter("@LSCBRYBS",OleDbType.VarChar),
                                new OleDbParameter("@OPERATOR",OleDbType.VarChar),
                                new OleDbParameter("@OPDATE",OleDbType.VarChar),
                                new OleDbParameter("@FLAG90DAY",OleDbType.VarChar),
                                new OleDbParameter("@KINFOLKSMOBILE",OleDbType.VarChar),
                                new OleDbParameter("@KINFOLKSCARDTYPE",OleDbType.VarChar),
                                new OleDbParameter("@PayMan",OleDbType.VarChar),
                                new OleDbParameter("@DEPUTYBANK",OleDbType.VarChar),
                                new OleDbParameter("@DEPUTYBANKACCOUNT",OleDbType.VarChar),
                                new OleDbParameter("@DNCBBS",OleDbType.VarChar),
                                new OleDbParameter("@ZJHM",OleDbType.VarChar),
                                new OleDbParameter("@COUNTRY",OleDbType.VarChar),
                                new OleDbParameter("@PSNSN",OleDbType.VarChar)
							};

            // Required fields go in as strings, so a DBNull becomes an empty string. NATION and
            // RESIDENTTYPE are handled this way here, whereas AddPerson stores an empty NATION as
            // NULL.
            updatePersonParam[0].Value = drPerson["IDCARD"].ToString();
            updatePersonParam[1].Value = drPerson["NAME"].ToString();
            updatePersonParam[2].Value = drPerson["SEX"].ToString();
            updatePersonParam[3].Value = drPerson["BIRTH"].ToString();
            updatePersonParam[4].Value = drPerson["NATION"].ToString();
            updatePersonParam[5].Value = string.IsNullOrEmpty(drPerson["HOMEPLACE"].ToString()) ? DBNull.Value : drPerson["HOMEPLACE"];
            updatePersonParam[6].Value = drPerson["RESIDENTTYPE"].ToString();
            updatePersonParam[7].Value = string.IsNullOrEmpty(drPerson["ResidentDistrict"].ToString()) ? DBNull.Value : drPerson["ResidentDistrict"];
            updatePersonParam[8].Value = string.IsNullOrEmpty(drPerson["Resident"].ToString()) ? DBNull.Value : drPerson["Resident"];
            updatePersonParam[9].Value = string.IsNullOrEmpty(drPerson["RESIDENTADDR"].ToString()) ? DBNull.Value : drPerson["RESIDENTADDR"];
            updatePersonParam[10].Value = string.IsNullOrEmpty(drPerson["ADDRESS"].ToString()) ? DBNull.Value : drPerson["ADDRESS"];
            updatePersonParam[11].Value = string.IsNullOrEmpty(drPerson["ZIP"].ToString()) ? DBNull.Value : drPerson["ZIP"];
            updatePersonParam[12].Value = string.IsNullOrEmpty(drPerson["TEL"].ToString()) ? DBNull.Value : drPerson["TEL"];
            updatePersonParam[13].Value = drPerson["FEEPSNTYPE"].ToString();
            updatePersonParam[14].Value = drPerson["MEDPSNTYPE"].ToString();
            updatePersonParam[15].Value = string.IsNullOrEmpty(drPerson["KinfolksName"].ToString()) ? DBNull.Value : drPerson["KinfolksName"];
            updatePersonParam[16].Value = string.IsNullOrEmpty(drPerson["KinfolksIDCard"].ToString()) ? DBNull.Value : drPerson["KinfolksIDCard"];
            updatePersonParam[17].Value = string.IsNullOrEmpty(drPerson["KinfolksSex"].ToString()) ? DBNull.Value : drPerson["KinfolksSex"];
            updatePersonParam[18].Value = string.IsNullOrEmpty(drPerson["KinfolksRelation"].ToString()) ? DBNull.Value : drPerson["KinfolksRelation"];
            updatePersonParam[19].Value = string.IsNullOrEmpty(drPerson["KinfolksTel"].ToString()) ? DBNull.Value : drPerson["KinfolksTel"];
            updatePersonParam[20].Value = string.IsNullOrEmpty(drPerson["KinfolksAddr"].ToString()) ? DBNull.Value : drPerson["KinfolksAddr"];
            updatePersonParam[21].Value = string.IsNullOrEmpty(drPerson["KinfolksZipCode"].ToString()) ? DBNull.Value : drPerson["KinfolksZipCode"];
            updatePersonParam[22].Value = string.IsNullOrEmpty(drPerson["FeeMan"].ToString()) ? DBNull.Value : drPerson["FeeMan"];
            updatePersonParam[23].Value = string.IsNullOrEmpty(drPerson["FeeMethod"].ToString()) ? DBNull.Value : drPerson["FeeMethod"];
            updatePersonParam[24].Value = string.IsNullOrEmpty(drPerson["DeductMode"].ToString()) ? DBNull.Value : drPerson["DeductMode"];
            updatePersonParam[25].Value = string.IsNullOrEmpty(drPerson["DeductCreditCardNo"].ToString()) ? DBNull.Value : drPerson["DeductCreditCardNo"];
            updatePersonParam[26].Value = string.IsNullOrEmpty(drPerson["ResidentProvince"].ToString()) ? DBNull.Value : drPerson["ResidentProvince"];
            updatePersonParam[27].Value = string.IsNullOrEmpty(drPerson["MedicalSubsidy"].ToString()) ? DBNull.Value : drPerson["MedicalSubsidy"];
            updatePersonParam[28].Value = string.IsNullOrEmpty(drPerson["OutsideStudentSign"].ToString()) ? DBNull.Value : drPerson["OutsideStudentSign"];
            updatePersonParam[29].Value = string.IsNullOrEmpty(drPerson["SpecialMedPsnSign"].ToString()) ? DBNull.Value : drPerson["SpecialMedPsnSign"];
            updatePersonParam[30].Value = drPerson["Status"].ToString();
            updatePersonParam[31].Value = drPerson["Exp_Status"].ToString();
            updatePersonParam[32].Value = string.IsNullOrEmpty(drPerson["LSCBRYBS"].ToString()) ? DBNull.Value : drPerson["LSCBRYBS"];
            // Indices 33 and 34 carry the operator and timestamp passed in, not values from the
            // row.
            updatePersonParam[33].Value = operatorid;
            updatePersonParam[34].Value = opDate;
            updatePersonParam[35].Value = string.IsNullOrEmpty(drPerson["FLAG90DAY"].ToString()) ? DBNull.Value : drPerson["FLAG90DAY"];
            updatePersonParam[36].Value = string.IsNullOrEmpty(drPerson["KINFOLKSMOBILE"].ToString()) ? DBNull.Value : drPerson["KINFOLKSMOBILE"];
            updatePersonParam[37].Value = string.IsNullOrEmpty(drPerson["KINFOLKSCARDTYPE"].ToString()) ? DBNull.Value : drPerson["KINFOLKSCARDTYPE"];
            updatePersonParam[38].Value = string.IsNullOrEmpty(drPerson["PayMan"].ToString()) ? DBNull.Value : drPerson["PayMan"];
            updatePersonParam[39].Value = string.IsNullOrEmpty(drPerson["DEPUTYBANK"].ToString()) ? DBNull.Value : drPerson["DEPUTYBANK"];
            updatePersonParam[40].Value = string.IsNullOrEmpty(drPerson["DEPUTYBANKACCOUNT"].ToString()) ? DBNull.Value : drPerson["DEPUTYBANKACCOUNT"];
            updatePersonParam[41].Value = string.IsNullOrEmpty(drPerson["DNCBBS"].ToString()) ? DBNull.Value : drPerson["DNCBBS"];
            updatePersonParam[42].Value = string.IsNullOrEmpty(drPerson["ZJHM"].ToString()) ? DBNull.Value : drPerson["ZJHM"];
            updatePersonParam[43].Value = string.IsNullOrEmpty(drPerson["COUNTRY"].ToString()) ? DBNull.Value : drPerson["COUNTRY"];
            // An empty PSNSN becomes DBNull, and WHERE PSNSN = NULL matches no row, so the update
            // then changes nothing.
            updatePersonParam[44].Value = string.IsNullOrEmpty(drPerson["PSNSN"].ToString()) ? DBNull.Value : drPerson["PSNSN"];

            return updatePersonParam;
        }
        #endregion

        #region 生成修改人员定点医药的sql语句
        /// <summary>
        /// 生成修改人员定点医药的sql语句
        /// </summary>
        /// <param name="drPsnHosp">人员定点医药信息</param>
        /// <param name="operatorId">操作员标识</param>
        /// <param name="opDate">操作时间</param>
        /// <returns></returns>
        private OleDbParameter[] makeUpdatePsnHospitalSentence(DataRow drPsnHosp, string operatorId, string opDate)
        {
            StringBuilder sbSql = new StringBuilder("Update M_PsnAppointedHospital Set ");

            OleDbParameter[] updatePsnHosParam;
            // Six values in placeholder order: the five hospital codes, each NULL when empty, then
            // PSNSN for the WHERE clause, taken unchanged from the row.
            updatePsnHosParam = new OleDbParameter[]
							{
                                new OleDbParameter("@HOSP_1",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_2",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_3",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_4",OleDbType.VarChar),
                                new OleDbParameter("@HOSP_5",OleDbType.VarChar),
                                new OleDbParameter("@PSNSN",OleDbType.Decimal)
							};

            updatePsnHosParam[0].Value = string.IsNullOrEmpty(drPsnHosp["HOSP_1"].ToString()) ? DBNull.Value : drPsnHosp["HOSP_1"];
            updatePsnHosParam[1].Value = string.IsNullOrEmpty(drPsnHosp["HOSP_2"].ToString()) ? DBNull.Value : drPsnHosp["HOSP_2"];
            updatePsnHosParam[2].Value = string.IsNullOrEmpty(drPsnHosp["HOSP_3"].ToString()) ? DBNull.Value : drPsnHosp["HOSP_3"];
            updatePsnHosParam[3].Value = string.IsNullOrEmpty(drPsnHosp["HOSP_4"].ToString()) ? DBNull.Value : drPsnHosp["HOSP_4"];
            updatePsnHosParam[4].Value = string.IsNullOrEmpty(drPsnHosp["HOSP_5"].ToString()) ? DBNull.Value : drPsnHosp["HOSP_5"];
            updatePsnHosParam[5].Value = drPsnHosp["PSNSN"];
            return updatePsnHosParam;
        }
        #endregion

        #region SQL字符串转义
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text can sit inside a '...' literal, so a'b becomes
            // a''b. null is returned unchanged, and all other characters are left as they are.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 查询需打印打印参合情况信息（失业）
        /// <summary>
        /// 查询需打印打印参合情况信息（失业）
        /// </summary>
        /// <param name="dtPerson">查询条件  1.个人编号；2.人员单位编号；3.科室；4.身份证号；5.姓名；6.起始日期；7.结束日期</param>
        /// <param name="operatorCorpSN">操作员单位编号（如果dtPerson中没有单位编号，根据它作为查询条件）</param>
        /// <returns>需打印打印参合情况信息（失业），显目集合</returns>
        public DataSet GetPersonForPrepareReport3(DataTable dtPerson, string operatorCorpSN)
        {
            StringBuilder sbSql = new StringBuilder();
            // Lists people with status '0' or '1', joining D_PsnSSState on the status code to show
            // its name. Every dictionary code must resolve for the person to appear.
            sbSql.Append("Select a.PsnSN, a.Name As Psn_Name, a.IDcard, d.Name As Sex, g.Name As Status, c.SSN, c.Name As Corp_Name, e.Name As FeePsnType, f.Name As MedPsnType ");
            sbSql.Append("From M_Person a, M_Department b, m_Corporation c, D_Sex d, D_FeePsnType e, D_MedPsnType f, D_PsnSSState g ");
            sbSql.Append("Where a.Status In ('0', '1') ");
            sbSql.Append("And a.Dept_Id = b.Id ");
            sbSql.Append("And b.Corp_Belong = c.CorpSN ");
            sbSql.Append("And a.Sex = d.Code ");
            sbSql.Append("And a.FeePsnType = e.Code ");
            sbSql.Append("And a.MedPsnType = f.Code ");
            sbSql.Append("And a.Status = g.Code ");

            #region   设置查询条件
            // 单位编号存在则根据它进行查询
            if (!Convert.ToString(dtPerson.Rows[0]["CORPSN"]).Equals(""))
            {
                // Convert.ToString turns a DBNull filter into an empty string, so a missing value
                // is skipped. An explicit CORPSN wins; otherwise the operator's own unit applies
                // unless it is "-1". Unlike the modify queries, units linked through FeeCorp are
                // not included.
                sbSql.Append(" and c.corpsn=").Append(dtPerson.Rows[0]["CORPSN"]);
            }
            // 单位为空则根据操作员单位编号进行查询
            else if (!operatorCorpSN.Equals("-1"))
            {
                sbSql.Append(" and c.corpsn=").Append(operatorCorpSN);
            }
            // 如果有身份证，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["IDCARD"]).Equals(""))
            {
                // ID card and name are exact matches here, taken from the row as given.
                sbSql.Append(" And a.IDCard = '").Append(dtPerson.Rows[0]["IDCARD"]).Append("' ");
            }
            // 如果有姓名，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["NAME"]).Equals(""))
            {
                sbSql.Append(" And a.NAME = '").Append(dtPerson.Rows[0]["NAME"]).Append("' ");
            }
            // 如果科室不为空则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["DEPT_ID"]).Equals(""))
            {
                sbSql.Append(" and dept_id =").Append(dtPerson.Rows[0]["DEPT_ID"]);
            }
            #endregion

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 查询参合情况-打印使用
        /// <summary>
        /// 查询参合情况-打印使用
        /// </summary>
        /// <param name="personArray">人员序列号集合</param>
        /// <returns>参合情况-打印使用-dataTable</returns>
        public DataTable GetPersonForPrintReport3(ArrayList personArray)
        {
            StringBuilder sbSql = new StringBuilder();
            #region SQL

            sbSql.Append("SELECT M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME,M_DEPARTMENT.NAME as DEPT_NAME, M_PERSON.PSNSN, M_PERSON.NAME AS PSN_NAME, M_PERSON.IDCARD, M_PERSON.FEEPSNTYPE AS FEEPSNTYPE_CODE, ");
            sbSql.Append(" M_PERSON.KinfolksName,M_PERSON.KinfolksIDCard, D_KinfolksSex.Name As KinfolksSex, D_Relation.Name As KinfolksRelation , M_PERSON.KinfolksTel ,M_PERSON.KinfolksAddr , M_PERSON.KinfolksZipCode, D_MedicalSubsidy.Name As MedicalSubsidy, ");
            sbSql.Append("D_SEX.NAME AS SEX, M_PERSON.BIRTH, D_NATION.NAME AS Nation, D_FEEPSNTYPE.NAME AS FEEPSNTYPE, M_PERSON.DeductCreditCardNo, D_DeductMode.Name As DeductMode,");
            sbSql.Append("D_MEDPSNTYPE.NAME AS MedPsnType, M_PERSON.HOMEPLACE, D_RESIDENTTYPE.NAME AS ResidentType, ");
            sbSql.Append("D_ResidentDistrict.NAME AS ResidentDistrict, D_Resident.NAME AS Resident, M_PERSON.RESIDENTADDR, M_PERSON.ADDRESS, M_PERSON.ZIP, M_PERSON.TEL,  ");
            // Payer and payment-method names are shown only for people with MedicalSubsidy '000';
            // everyone else gets empty strings there. HOSP_5 is always NULL in this result.
            sbSql.Append("IIF(M_Person.MedicalSubsidy = '000', D_FeeMan.Name, '') As FeeMan, IIF(M_Person.MedicalSubsidy = '000', D_YLYX_JFFS.Name, '') As FeeMethod, D_ResidentProvince.Name As ResidentProvince, ");
            sbSql.Append("VIEW_AREA_1.NAME AS HOSP_1, VIEW_AREA_2.NAME AS HOSP_2, VIEW_AREA_3.NAME AS HOSP_3, VIEW_AREA_4.NAME AS HOSP_4, NULL AS HOSP_5, ");
            sbSql.Append("M_PERSON.KINFOLKSMOBILE,D_ZJLX.NAME AS KINFOLKSCARDTYPE ");
            sbSql.Append(" ,d_paymode.NAME AS DEPUTYBANK,M_PERSON.DEPUTYBANKACCOUNT,M_PERSON.PHOTO  ");
            // Every lookup is a LEFT join, so each requested person appears even with missing
            // codes or no hospital row. D_Sex is joined a second time as D_KinfolksSex to name the
            // relative's sex.
            sbSql.Append("FROM ((((((((((((((((((M_PERSON LEFT JOIN (M_DEPARTMENT LEFT JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sbSql.Append("LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
            sbSql.Append("LEFT JOIN D_NATION ON M_PERSON.NATION = D_NATION.CODE) ");
            sbSql.Append("LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_RESIDENTTYPE ON M_PERSON.RESIDENTTYPE = D_RESIDENTTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_ResidentDistrict ON M_PERSON.ResidentDistrict = D_ResidentDistrict.CODE) ");
            sbSql.Append("LEFT JOIN D_Resident ON M_PERSON.Resident = D_Resident.CODE) ");
            sbSql.Append("LEFT JOIN D_Relation ON M_PERSON.KinfolksRelation = D_Relation.CODE) ");
            sbSql.Append("LEFT JOIN D_Sex D_KinfolksSex ON M_PERSON.KinfolksSex = D_KinfolksSex.CODE) ");
            sbSql.Append("Left Join D_FeeMan On M_Person.FeeMan = D_FeeMan.Code) ");
            sbSql.Append("Left Join D_YLYX_JFFS On M_Person.FeeMethod = D_YLYX_JFFS.Code) ");
            sbSql.Append("Left Join D_ResidentProvince On M_Person.ResidentProvince = D_ResidentProvince.Code) ");
            sbSql.Append("Left Join D_MedicalSubsidy On M_Person.MedicalSubsidy = D_MedicalSubsidy.Code) ");
            sbSql.Append("Left Join D_DeductMode On M_Person.DeductMode = D_DeductMode.Code) ");
            sbSql.Append("Left Join ((((M_PSNAPPOINTEDHOSPITAL LEFT JOIN VIEW_AREA AS VIEW_AREA_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = VIEW_AREA_1.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = VIEW_AREA_2.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = VIEW_AREA_3.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = VIEW_AREA_4.MI_CODE) On M_Person.PsnSN = M_PSNAPPOINTEDHOSPITAL.PsnSN) ");
            sbSql.Append("LEFT JOIN D_ZJLX ON M_PERSON.KINFOLKSCARDTYPE=D_ZJLX.CODE) ");
            sbSql.Append("LEFT JOIN d_paymode ON M_PERSON.DEPUTYBANK = d_paymode.CODE) ");
            sbSql.Append("WHERE M_PERSON.PSNSN IN ( ");
            // 添加选中的人员信息
            for (int i = 0; i < personArray.Count; i++)
            {
                // Each person number is appended with a trailing ", ", and the last two characters
                // are cut off afterwards. [1001, 1002] gives IN ( 1001, 1002 ), so personArray
                // must hold at least one entry.
                sbSql.Append(personArray[i].ToString()).Append(", ");
            }
            sbSql.Remove(sbSql.Length - 2, 2);
            sbSql.Append(" )");
            #endregion
            DataSet ds = OleDbHelper.GetDataSet(sbSql.ToString());
            // The table is renamed PersonForT3 and returned from the DataSet under that name.
            ds.Tables[0].TableName = "PersonForT3";
            return ds.Tables["PersonForT3"];
        }
        #endregion
        #region 打印参合情况
        /// <summary>
        /// 打印参合情况
        /// </summary>
        /// <param name="dtPerson">查询条件集合</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <returns>dataSet</returns>
        public DataSet GetPersonForPrepareReport6(DataTable dtPerson, string operatorCorpSN)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select a.PsnSN, a.IDCard,a.Name As Psn_Name,  b.CorpSN,b.name as Corp_Name ");
            sbSql.Append("From M_Person a, M_Corporation b, M_Department c ");
            sbSql.Append("Where a.Dept_Id = c.Id ");
            // A person qualifies when at least one type 'C' change record with approveflag 1
            // exists. The IN subquery lists a person once even when several such records exist.
            sbSql.Append("And b.CorpSN = c.Corp_Belong  and a.psnsn in(select psnsn from m_psnchgrecord where chgtype='C' and approveflag=1) ");

            #region   设置查询条件
            // The unit filter follows GetPersonForPrepareReport3's precedence, but ID card and
            // name are partial LIKE matches and the department is an unquoted number.
            if (!Convert.ToString(dtPerson.Rows[0]["CORPSN"]).Equals(""))
            {
                sbSql.Append(" and b.corpsn=").Append(dtPerson.Rows[0]["CORPSN"]);
            }
            else if (!operatorCorpSN.Equals("-1"))
            {
                sbSql.Append(" and b.corpsn=").Append(operatorCorpSN);
            }
            // 如果有身份证，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["IDCARD"]).Equals(""))
            {
                sbSql.Append(" And a.IDCard Like '%").Append(dtPerson.Rows[0]["IDCARD"]).Append("%' ");
            }
            // 如果有姓名，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["NAME"]).Equals(""))
            {
                sbSql.Append(" And a.NAME Like '%").Append(dtPerson.Rows[0]["NAME"]).Append("%' ");
            }
            // 如果科室不为空则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["DEPT_ID"]).Equals(""))
            {
                sbSql.Append(" And a.DEPT_ID = ").Append(dtPerson.Rows[0]["DEPT_ID"]).Append(" ");
            }
            #endregion

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 打印参合情况
        /// <summary>
        /// 打印参合情况
        /// </summary>
        /// <param name="dtPerson">查询条件集合</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <param name="txtBeginDate">异动起始日期</param>
        /// <param name="txtEndDate">异动终止日期</param>
        /// <returns>dataSet</returns>
        public DataSet GetPersonForPrepareReport6a(DataTable dtPerson, string operatorCorpSN,string txtBeginDate,string txtEndDate)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select a.PsnSN, a.IDCard,a.Name As Psn_Name,  b.CorpSN,b.name as Corp_Name ");
            sbSql.Append("From M_Person a, M_Corporation b, M_Department c  ");
            sbSql.Append("Where a.Dept_Id = c.Id ");
            sbSql.Append("And b.CorpSN = c.Corp_Belong  and a.psnsn in(select psnsn from m_psnchgrecord where chgtype='C' and approveflag=1) ");

            #region   设置查询条件
            if (!Convert.ToString(dtPerson.Rows[0]["CORPSN"]).Equals(""))
            {
                sbSql.Append(" and b.corpsn=").Append(dtPerson.Rows[0]["CORPSN"]);
            }
            else if (!operatorCorpSN.Equals("-1"))
            {
                sbSql.Append(" and b.corpsn=").Append(operatorCorpSN);
            }
            // 如果有身份证，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["IDCARD"]).Equals(""))
            {
                sbSql.Append(" And a.IDCard Like '%").Append(dtPerson.Rows[0]["IDCARD"]).Append("%' ");
            }
            // 如果有姓名，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["NAME"]).Equals(""))
            {
                sbSql.Append(" And a.NAME Like '%").Append(dtPerson.Rows[0]["NAME"]).Append("%' ");
            }
            // 如果科室不为空则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["DEPT_ID"]).Equals(""))
            {
                sbSql.Append(" And a.DEPT_ID = ").Append(dtPerson.Rows[0]["DEPT_ID"]).Append(" ");
            }
            //起始日期
            if (!string.IsNullOrEmpty(txtBeginDate))
            {
                // The date range applies to M_Person's own opdate, not to the change record's
                // date. "2024-01-05" becomes 20240105000000, and an end of "2024-01-31" becomes
                // 20240131235959.
                sbSql.Append(" and a.opdate >=").Append(txtBeginDate.Trim().Replace("-", "") + "000000");
            }
            //终止日期
            if (!string.IsNullOrEmpty(txtEndDate))
            {
                sbSql.Append(" and a.opdate <=").Append(txtEndDate.Trim().Replace("-", "") + "235959");
            }
            #endregion

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 查询性别
        /// <summary>
        /// 查询性别
        /// </summary>
        /// <param name="personSN">人员编号</param>
        /// <returns>性别名称</returns>
        public string GetPersonSex(string personSN)
        {
            // An inner join with d_sex means a person whose sex code has no dictionary entry
            // yields nothing, and the method returns null, as it does for an unknown person
            // number.
            string strSql = "Select b.name as SexName From M_Person a,d_sex b Where a.sex=b.code and a.PsnSN = " + personSN;
            Object obj = OleDbHelper.GetOneValue(strSql);
            if (obj != null)
            {
                return Convert.ToString(obj);
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region 查询单位信息
        /// <summary>
        /// 查询单位信息
        /// </summary>
        /// <param name="corpSN">单位序列号</param>
        /// <returns>单位信息</returns>
        public DataSet GetCorpForReport6(string corpSN)
        {
            // Inner joins to d_corptype and d_belong mean a unit missing either code returns an
            // empty table.
            string strSql = "select a.name as CorpName,a.Ssn,b.name as CorpType,c.name as BelongName from m_corporation a,d_corptype b,d_belong c where a.corptype=b.code and c.code=a.belong and a.corpsn=" + corpSN;
            return OleDbHelper.GetDataSet(strSql);
        }
        #endregion
        #region 查询参保信息
        /// <summary>
        /// 查询参保信息
        /// </summary>
        /// <param name="psnChgSn">审批成功的异动记录</param>
        /// <returns>dataSet</returns>
        public DataSet GetPersonForPrintReport6(string psnChgSn)
        {
            StringBuilder sbSql = new StringBuilder();
            // Returns one row per detail of the given change record, each labelled with
            // FIELDDISPLAYNAME from M_FIELDCANBECHANGED, matched on both field name and table
            // name. Nothing is returned unless that record's chgtype is 'C'.
            sbSql.Append("SELECT M_CORPORATION.SSN, M_CORPORATION.NAME AS CORPNAME, D_CORPTYPE.NAME AS CORPTYPE, D_BELONG.NAME AS BELONG, M_PERSON.NAME AS PSNNAME, D_SEX.NAME AS SEX, M_PERSON.IDCARD, M_FIELDCANBECHANGED.FIELDDISPLAYNAME, M_PSNCHGDETAIL.OLDDISPLAYVALUE, M_PSNCHGDETAIL.NEWDISPLAYVALUE ");
            sbSql.Append(" FROM ((((((M_PSNCHGDETAIL LEFT JOIN M_PSNCHGRECORD ON M_PSNCHGDETAIL.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN) LEFT JOIN M_FIELDCANBECHANGED ON (M_PSNCHGDETAIL.FIELDNAME = M_FIELDCANBECHANGED.FIELDNAME) AND (M_PSNCHGDETAIL.TABLENAME = M_FIELDCANBECHANGED.TABLENAME)) LEFT JOIN M_CORPORATION ON M_PSNCHGRECORD.CORPSN = M_CORPORATION.CORPSN) LEFT JOIN M_PERSON ON M_PSNCHGRECORD.PSNSN = M_PERSON.PSNSN) LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) LEFT JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE) LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE ");
            sbSql.Append(" WHERE m_psnchgrecord.chgtype='C'  ");
            sbSql.Append(" and  M_PSNCHGRECORD.PSNCHGSN=" + psnChgSn);
            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 查询参保信息
        /// <summary>
        /// 查询参保信息
        /// </summary>
        /// <param name="personSN">人员序列号</param>
        /// <param name="txtBeginDate">异动起始日期</param>
        /// <param name="txtEndDate">异动终止日期</param>
        /// <returns>dataSet</returns>
        public DataSet GetPersonForPrintReport(string personSN,string txtBeginDate,string txtEndDate)
        {
            StringBuilder sbSql = new StringBuilder();
            // The same detail listing, but for every approved (approveflag 1) type 'C' record of
            // one person, optionally limited to records whose opdate falls in the whole-day range
            // built from the two dates.
            sbSql.Append("SELECT M_CORPORATION.SSN, M_CORPORATION.NAME AS CORPNAME, D_CORPTYPE.NAME AS CORPTYPE, D_BELONG.NAME AS BELONG, M_PERSON.NAME AS PSNNAME, D_SEX.NAME AS SEX, M_PERSON.IDCARD, M_FIELDCANBECHANGED.FIELDDISPLAYNAME, M_PSNCHGDETAIL.OLDDISPLAYVALUE, M_PSNCHGDETAIL.NEWDISPLAYVALUE ");
            sbSql.Append(" FROM ((((((M_PSNCHGDETAIL LEFT JOIN M_PSNCHGRECORD ON M_PSNCHGDETAIL.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN) LEFT JOIN M_FIELDCANBECHANGED ON (M_PSNCHGDETAIL.FIELDNAME = M_FIELDCANBECHANGED.FIELDNAME) AND (M_PSNCHGDETAIL.TABLENAME = M_FIELDCANBECHANGED.TABLENAME)) LEFT JOIN M_CORPORATION ON M_PSNCHGRECORD.CORPSN = M_CORPORATION.CORPSN) LEFT JOIN M_PERSON ON M_PSNCHGRECORD.PSNSN = M_PERSON.PSNSN) LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) LEFT JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE) LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE ");
            sbSql.Append(" WHERE m_psnchgrecord.chgtype='C'  ");
            sbSql.Append(" and M_PSNCHGRECORD.Psnsn="+personSN);
            //起始日期
            if (!string.IsNullOrEmpty(txtBeginDate))
            {
                sbSql.Append(" and M_PSNCHGRECORD.opdate >=").Append(txtBeginDate.Trim().Replace("-", "") + "000000");
            }
            //终止日期
            if (!string.IsNullOrEmpty(txtEndDate))
            {
                sbSql.Append(" and M_PSNCHGRECORD.opdate <=").Append(txtEndDate.Trim().Replace("-", "") + "235959");
            }
            sbSql.Append(" and m_psnchgrecord.approveflag=1 ");
            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion

        #region 查询定点信息
        /// <summary>
        /// 查询定点信息
        /// </summary>
        /// <param name="condition">查询信息条件</param>
        /// <returns>dataSet</returns>
        public DataSet GetPersonForPrintHospitalChange(string condition)
        {
            StringBuilder sbSql = new StringBuilder();
            // DISTINCT is needed because joining M_PSNCHGRECORD yields one row per approved 'D'
            // record, so a person with several such records would otherwise appear several times.
            // Each VIEW_AREA alias feeds exactly one slot's name.
            sbSql.Append("SELECT distinct M_PERSON.PSNSN,M_PERSON.NAME AS PSN_NAME, M_PERSON.IDCARD,  ");
            sbSql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_1 AS HOSP_1_CODE, VIEW_AREA.SHORT_NAME AS HOSP_1_NAME, ");
            sbSql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_2 AS HOSP_2_CODE, VIEW_AREA_1.SHORT_NAME AS HOSP_2_NAME, ");
            sbSql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_3 AS HOSP_3_CODE, VIEW_AREA_3.SHORT_NAME AS HOSP_3_NAME, ");
            sbSql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_4 AS HOSP_4_CODE, VIEW_AREA_2.SHORT_NAME AS HOSP_4_NAME, ");
            sbSql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_5 AS HOSP_5_CODE, VIEW_AREA_4.SHORT_NAME AS HOSP_5_NAME, ");
            sbSql.Append("M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME, D_CORPTYPE.NAME AS CORP_TYPE, D_BELONG.NAME AS BELONG ");
            sbSql.Append("FROM ((((((((((M_PERSON INNER JOIN M_PSNCHGRECORD ON M_PERSON.PSNSN=M_PSNCHGRECORD.PSNSN) ");
            sbSql.Append("INNER JOIN M_PSNAPPOINTEDHOSPITAL ON M_PERSON.PSNSN = M_PSNAPPOINTEDHOSPITAL.PSNSN) ");
            sbSql.Append("LEFT JOIN VIEW_AREA ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = VIEW_AREA.MI_CODE) ");
            sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = VIEW_AREA_1.MI_CODE) ");
            sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = VIEW_AREA_3.MI_CODE) ");
            sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = VIEW_AREA_2.MI_CODE) ");
            sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = VIEW_AREA_4.MI_CODE) ");
            sbSql.Append("INNER JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sbSql.Append("INNER JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ");
            sbSql.Append("INNER JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE ");
            sbSql.Append("WHERE M_PSNCHGRECORD.CHGTYPE= 'D' and M_PSNCHGRECORD.approveflag=1 ");
            // condition is appended verbatim after the fixed WHERE clause, so it must be empty or
            // begin with AND.
            sbSql.Append(condition);
            sbSql.Append(" ORDER BY M_PERSON.IDCARD");
            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 查询定点信息
        /// <summary>
        /// 查询定点信息
        /// </summary>
        /// <param name="corpSN">需要查询的单位</param>
        /// <param name="psnSNs">需查询的职工信息</param>
        /// <returns>职工最近一次定点变更情况</returns>
        public DataSet GetPsnHospChangeInfo(string corpSN, IList<string> psnSNs)
        {
            string strSql;
            DataSet ds = new DataSet();
            // The result table is built up front with fixed Old and New columns for the five
            // slots; one row is added per person found.
            DataTable dt = this.BuildPsnHospChangeDataTable();
            ds.Tables.Add(dt);

            string strSqlBase = "SELECT M_PERSON.IDCARD, M_PERSON.NAME AS PSN_NAME, M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME, "
                + "HOSP_1.MI_CODE AS HOSP_1_CODE, HOSP_1.SHORT_NAME AS HOSP_1_NAME, HOSP_2.MI_CODE AS HOSP_2_CODE, HOSP_2.SHORT_NAME AS HOSP_2_NAME, "
                + "HOSP_3.MI_CODE AS HOSP_3_CODE, HOSP_3.SHORT_NAME AS HOSP_3_NAME, HOSP_4.MI_CODE AS HOSP_4_CODE, HOSP_4.SHORT_NAME AS HOSP_4_NAME, "
                + "HOSP_5.MI_CODE AS HOSP_5_CODE, HOSP_5.SHORT_NAME AS HOSP_5_NAME "
                + "FROM (((((((M_PSNAPPOINTEDHOSPITAL LEFT JOIN VIEW_AREA AS HOSP_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = HOSP_1.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = HOSP_2.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = HOSP_3.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = HOSP_4.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_5 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = HOSP_5.MI_CODE) INNER JOIN M_PERSON ON M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON.PSNSN) "
                + "INNER JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) INNER JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN "
                + "WHERE M_PERSON.STATUS = '1' ";
            DataSet dsTemp = new DataSet();
            DataRow rowTemp = null;
            foreach (string sPsnSN in psnSNs)
            {
                // Each person number is looked up separately, and only if the person has STATUS
                // '1' in the given unit. Numbers that do not match are skipped and get no row.
                strSql = strSqlBase + "AND M_CORPORATION.CORPSN = " + corpSN + " AND M_PERSON.PSNSN = " + sPsnSN;
                dsTemp = OleDbHelper.ExecuteDataSet(strSql);

                if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                {
                    rowTemp = dt.NewRow();

                    rowTemp["IDCard"] = dsTemp.Tables[0].Rows[0]["IDCard"];
                    rowTemp["Psn_Name"] = dsTemp.Tables[0].Rows[0]["Psn_Name"];
                    rowTemp["SSN"] = dsTemp.Tables[0].Rows[0]["SSN"];
                    rowTemp["Corp_Name"] = dsTemp.Tables[0].Rows[0]["Corp_Name"];
                    // Old and New columns start out identical, both holding the current hospitals;
                    // the next step overwrites the Old side for slots that changed.
                    rowTemp["Hosp_1_Code_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_1_Code"];
                    rowTemp["Hosp_1_Name_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_1_Name"];
                    rowTemp["Hosp_2_Code_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_2_Code"];
                    rowTemp["Hosp_2_Name_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_2_Name"];
                    rowTemp["Hosp_3_Code_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_3_Code"];
                    rowTemp["Hosp_3_Name_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_3_Name"];
                    rowTemp["Hosp_4_Code_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_4_Code"];
                    rowTemp["Hosp_4_Name_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_4_Name"];
                    rowTemp["Hosp_5_Code_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_5_Code"];
                    rowTemp["Hosp_5_Name_Old"] = dsTemp.Tables[0].Rows[0]["Hosp_5_Name"];
                    rowTemp["Hosp_1_Code_New"] = dsTemp.Tables[0].Rows[0]["Hosp_1_Code"];
                    rowTemp["Hosp_1_Name_New"] = dsTemp.Tables[0].Rows[0]["Hosp_1_Name"];
                    rowTemp["Hosp_2_Code_New"] = dsTemp.Tables[0].Rows[0]["Hosp_2_Code"];
                    rowTemp["Hosp_2_Name_New"] = dsTemp.Tables[0].Rows[0]["Hosp_2_Name"];
                    rowTemp["Hosp_3_Code_New"] = dsTemp.Tables[0].Rows[0]["Hosp_3_Code"];
                    rowTemp["Hosp_3_Name_New"] = dsTemp.Tables[0].Rows[0]["Hosp_3_Name"];
                    rowTemp["Hosp_4_Code_New"] = dsTemp.Tables[0].Rows[0]["Hosp_4_Code"];
                    rowTemp["Hosp_4_Name_New"] = dsTemp.Tables[0].Rows[0]["Hosp_4_Name"];
                    rowTemp["Hosp_5_Code_New"] = dsTemp.Tables[0].Rows[0]["Hosp_5_Code"];
                    rowTemp["Hosp_5_Name_New"] = dsTemp.Tables[0].Rows[0]["Hosp_5_Name"];

                    // The latest type 'D' change record for the person and unit is the one with
                    // the largest PSNCHGSN. If none exists, the subquery yields NULL, no detail
                    // rows come back and Old stays equal to New.
                    strSql = "SELECT M_PSNCHGDETAIL.FIELDNAME, M_PSNCHGDETAIL.OLDVALUE AS HOSP_CODE, M_PSNCHGDETAIL.OLDDISPLAYVALUE AS HOSP_NAME "
                                      + "FROM M_PSNCHGDETAIL INNER JOIN M_PSNCHGRECORD ON M_PSNCHGDETAIL.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN "
                                      + "WHERE M_PSNCHGRECORD.PSNCHGSN = (SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD "
                                      + "                                     WHERE PSNSN = " + sPsnSN
                                      + "                                     AND CORPSN = " + corpSN
                                      + "                                     AND CHGTYPE = 'D')";

                    dsTemp = OleDbHelper.ExecuteDataSet(strSql);

                    if (dsTemp != null && dsTemp.Tables.Count > 0)
                    {
                        string sFieldName = string.Empty;
                        for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
                        {
                            sFieldName = dsTemp.Tables[0].Rows[i]["FieldName"].ToString();
                            // The slot number is the last character of the detail's FIELDNAME, so
                            // HOSP_3 gives "3" and selects the Hosp_3_ columns. The Old code and
                            // name take the detail's old values, and the New code gets "(*)"
                            // appended to mark the change, so a current code A becomes "A(*)". A
                            // NULL current code yields just "(*)".
                            sFieldName = sFieldName.Substring(sFieldName.Length - 1, 1);

                            rowTemp["Hosp_" + sFieldName + "_Code_Old"] = dsTemp.Tables[0].Rows[i]["Hosp_Code"];
                            rowTemp["Hosp_" + sFieldName + "_Name_Old"] = dsTemp.Tables[0].Rows[i]["Hosp_Name"];
                            rowTemp["Hosp_" + sFieldName + "_Code_New"] = rowTemp["Hosp_" + sFieldName + "_Code_New"] + "(*)";
                        }
                    }
                    dt.Rows.Add(rowTemp);
                }
            }

            return ds;
        }

        /// <summary>
        /// 构建返回数据结构
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable BuildPsnHospChangeDataTable()
        {
            // All 24 columns are strings. GetPsnHospChangeInfo builds names like "Hosp_" + slot +
            // "_Code_Old" at run time, so renaming any of these breaks that lookup. DataTable name
            // lookup falls back to case-insensitive matching, which lets that method read the
            // query's upper-case aliases with mixed-case names.
            DataTable dt = new DataTable();
            dt.Columns.Add("SSN", typeof(string));
            dt.Columns.Add("Corp_Name", typeof(string));
            dt.Columns.Add("IDCard", typeof(string));
            dt.Columns.Add("Psn_Name", typeof(string));
            dt.Columns.Add("Hosp_1_Code_Old", typeof(string));
            dt.Columns.Add("Hosp_1_Name_Old", typeof(string));
            dt.Columns.Add("Hosp_2_Code_Old", typeof(string));
            dt.Columns.Add("Hosp_2_Name_Old", typeof(string));
            dt.Columns.Add("Hosp_3_Code_Old", typeof(string));
            dt.Columns.Add("Hosp_3_Name_Old", typeof(string));
            dt.Columns.Add("Hosp_4_Code_Old", typeof(string));
            dt.Columns.Add("Hosp_4_Name_Old", typeof(string));
            dt.Columns.Add("Hosp_5_Code_Old", typeof(string));
            dt.Columns.Add("Hosp_5_Name_Old", typeof(string));
            dt.Columns.Add("Hosp_1_Code_New", typeof(string));
            dt.Columns.Add("Hosp_1_Name_New", typeof(string));
            dt.Columns.Add("Hosp_2_Code_New", typeof(string));
            dt.Columns.Add("Hosp_2_Name_New", typeof(string));
            dt.Columns.Add("Hosp_3_Code_New", typeof(string));
            dt.Columns.Add("Hosp_3_Name_New", typeof(string));
            dt.Columns.Add("Hosp_4_Code_New", typeof(string));
            dt.Columns.Add("Hosp_4_Name_New", typeof(string));
            dt.Columns.Add("Hosp_5_Code_New", typeof(string));
            dt.Columns.Add("Hosp_5_Name_New", typeof(string));
            return dt;
        }
        #endregion
        #region 查询个人信息
        /// <summary>
        /// 查询个人信息，打印申请使用
        /// </summary>
        /// <param name="personSN">个人编号</param>
        /// <returns>个人信息</returns>
        public DataTable QueryPerson(string personSN)
        {
            StringBuilder sbSql = new StringBuilder();
            // A single-person lookup with every code column LEFT joined to its dictionary, so the
            // person is returned even when codes are missing. The nested parentheses are the form
            // Access SQL needs to chain joins.
            sbSql.Append("SELECT M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME, M_PERSON.PSNSN, M_PERSON.NAME AS PSN_NAME, M_PERSON.IDCARD, M_PERSON.UNIQUE_NO,M_PERSON.FEEPSNTYPE AS FEEPSNTYPE_CODE, ");
            sbSql.Append("D_SEX.NAME AS SEX, M_PERSON.BIRTH, D_NATION.NAME AS Nation, D_FEEPSNTYPE.NAME AS FEEPSNTYPE, ");
            sbSql.Append("D_MEDPSNTYPE.NAME AS MedPsnType, M_PERSON.HOMEPLACE, D_MARRIAGE.NAME AS Marriage, D_RESIDENTTYPE.NAME AS ResidentType, D_EDUCATION.NAME AS Education, ");
            sbSql.Append("D_PSNSTATUS.NAME AS PsnStatus, M_PERSON.WORKDATE, D_ADMINDUTY.NAME AS AdminDuty, D_SPECDUTY.NAME AS SpecDuty, D_TECHLEVEL.NAME AS TechLevel, M_PERSON.RETIREDATE, ");
            sbSql.Append("D_RETIRETYPE.NAME AS RetireType, D_RESIDENT.NAME AS Resident, M_PERSON.RESIDENTADDR, M_PERSON.ADDRESS, M_PERSON.ZIP, M_PERSON.TEL, M_PERSON.LINKMAN, ");
            sbSql.Append("M_PERSON.LINKMANTEL, M_PSNOTHERDEALINFO.ALLOCDATE, D_PSNOFFIFLAG.NAME AS PsnOffiFlag, D_PSNOFFIFEETYPE.Name as PsnOffiFeeType, D_PSNSRETFEETYPE.NAME AS PsnSretFeeType, ");
            sbSql.Append("M_PERSON.POSTBANKACCOUNT ,M_PERSON.POSTOFFICENO, D_SPECDISEASE.NAME AS SPECDISEASE, ");
            sbSql.Append("D_FEEPERIOD.NAME As FeePeriod, D_PSNDELEFEETYPE.NAME As PsnDeleFeeType, M_PERSON.JINGCARD, M_PERSON.FEEPOSTOFFICE, M_PERSON.FEEFIRSTTIME, M_PERSON.FEELASTTIME, D_RETFEETYPE.NAME As RetFeeType, ");

            sbSql.Append("D_PSNACCTMANAGESTATE.name as PSNACCTMANAGESTATE,D_CASHMETHOD.name as CASHMETHOD,  M_PERSON.EQUAL ,M_PERSON.AGEDMONTHS,M_PERSON.SERVIEDDATE,M_PERSON.RETFROMARMYDATE,");

            sbSql.Append("D_TRANSPEASANTS.NAME AS TRANSTYPE, M_PERSON.CONFDATE, M_PERSON.REALCORPNAME, M_PERSON.SOCIALIZED_STREET AS DECLARE_STREET_SSN, D_STREET.NAME AS DECLARE_STREET_NAME ");
            sbSql.Append("FROM (((((((((((((((((((((((((M_PERSON LEFT JOIN (M_DEPARTMENT LEFT JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sbSql.Append("LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
            sbSql.Append("LEFT JOIN D_NATION ON M_PERSON.NATION = D_NATION.CODE) ");
            sbSql.Append("LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_MARRIAGE ON M_PERSON.MARRIAGE = D_MARRIAGE.CODE) ");
            sbSql.Append("LEFT JOIN D_RESIDENTTYPE ON M_PERSON.RESIDENTTYPE = D_RESIDENTTYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_EDUCATION ON M_PERSON.EDUCATION = D_EDUCATION.CODE) ");
            sbSql.Append("LEFT JOIN D_PSNSTATUS ON M_PERSON.PSNSTATUS = D_PSNSTATUS.CODE) ");
            sbSql.Append("LEFT JOIN D_ADMINDUTY ON M_PERSON.ADMINDUTY = D_ADMINDUTY.CODE) ");
            sbSql.Append("LEFT JOIN D_SPECDUTY ON M_PERSON.SPECDUTY = D_SPECDUTY.CODE) ");
            sbSql.Append("LEFT JOIN D_TECHLEVEL ON M_PERSON.TECHLEVEL = D_TECHLEVEL.CODE) ");
            sbSql.Append("LEFT JOIN D_RETIRETYPE ON M_PERSON.RETIRETYPE = D_RETIRETYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_RESIDENT ON M_PERSON.RESIDENT = D_RESIDENT.CODE) ");
            sbSql.Append("LEFT JOIN M_PSNOTHERDEALINFO ON M_PERSON.PSNSN = M_PSNOTHERDEALINFO.PSNSN) ");
            sbSql.Append("LEFT JOIN D_PSNOFFIFLAG ON M_PERSON.PSNOFFIFLAG = D_PSNOFFIFLAG.CODE) ");
            sbSql.Append("LEFT JOIN D_PSNSRETFEETYPE ON M_PERSON.PSNSRETFEETYPE = D_PSNSRETFEETYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_PSNOFFIFEETYPE ON M_PERSON.OFFIFEETYPE = D_PSNOFFIFEETYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_PSNACCTMANAGESTATE ON M_PERSON.PSNACCTMANAGESTATE = D_PSNACCTMANAGESTATE.CODE) ");
            sbSql.Append("LEFT JOIN D_CASHMETHOD ON M_PERSON.CASHMETHOD = D_CASHMETHOD.CODE) ");
            sbSql.Append("LEFT JOIN D_TRANSPEASANTS ON M_PERSON.TRANSTYPE = D_TRANSPEASANTS.CODE) ");  // 征地农民类型查询
            sbSql.Append("LEFT JOIN D_STREET ON M_PERSON.SOCIALIZED_STREET = D_STREET.CODE) ");
            sbSql.Append("LEFT JOIN D_PSNDELEFEETYPE ON M_PERSON.PSNDELEFEETYPE = D_PSNDELEFEETYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_RETFEETYPE ON M_PERSON.RETFEETYPE = D_RETFEETYPE.CODE) ");
            sbSql.Append("LEFT JOIN D_FEEPERIOD ON M_PERSON.FEEPERIOD = D_FEEPERIOD.CODE) ");
            sbSql.Append("LEFT JOIN D_SPECDISEASE ON M_PERSON.SPECDISEASE = D_SPECDISEASE.CODE ");
            sbSql.Append("WHERE M_PERSON.PSNSN = " + personSN);
            DataSet ds = OleDbHelper.GetDataSet(sbSql.ToString());
            PersonForT3Info pt = new PersonForT3Info();
            // The result table comes from PersonForT3Info. It must contain a column for every name
            // the query returns, plus AVGSALARY and HOSP_1 to HOSP_5, because each value is copied
            // by column name.
            DataTable dt = pt.getDataTable();
            // An unknown person number returns the empty table without running the salary or
            // hospital lookups.
            if (ds.Tables[0].Rows.Count > 0)
            {
                string strFeePsnTypeCode = Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE_CODE"]);

                DataRow dr = dt.NewRow();
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {
                    string sColName = ds.Tables[0].Columns[i].ColumnName;
                    // Every value is stored as a string, so a DBNull becomes an empty string in
                    // the result.
                    dr[sColName] = Convert.ToString(ds.Tables[0].Rows[0][i]);
                }

                // 退休、离休、退职、离职后从业缴费类型的人，月平均工资不进行查询
                if (!BussinessLogicCommon.IsRetired(strFeePsnTypeCode) && !BussinessLogicCommon.IsSRetired(strFeePsnTypeCode) && !BussinessLogicCommon.IsConsignedPerson(strFeePsnTypeCode))
                {
                    // 月平均工资
                    sbSql.Remove(0, sbSql.Length);
                    // Runs only when none of the three BussinessLogicCommon checks match the fee
                    // type code. The salary taken is the one for the person's highest YEAR in
                    // M_PSNSALARY, and AVGSALARY stays unset when no salary exists.
                    sbSql.Append("SELECT AVGSALARY FROM M_PSNSALARY ");
                    sbSql.Append(" WHERE PSNSN = ").Append(personSN);
                    sbSql.Append(" AND YEAR = (SELECT MAX(YEAR) FROM M_PSNSALARY WHERE PSNSN = ").Append(personSN).Append(")");
                    Object obj = OleDbHelper.GetOneValue(sbSql.ToString());
                    if (obj != null)
                    {
                        dr["AVGSALARY"] = Convert.ToDecimal(obj);
                    }
                }

                // 定点医药机构
                sbSql.Remove(0, sbSql.Length);
                // Hospital names are filled in from a second query only when the person has a
                // hospital row; otherwise HOSP_1 to HOSP_5 keep the table's default values.
                sbSql.Append("SELECT VIEW_AREA_1.NAME AS HOSP_1, VIEW_AREA_2.NAME AS HOSP_2, VIEW_AREA_3.NAME AS HOSP_3, VIEW_AREA_4.NAME AS HOSP_4, VIEW_AREA_5.NAME AS HOSP_5 ");
                sbSql.Append("FROM ((((M_PSNAPPOINTEDHOSPITAL LEFT JOIN VIEW_AREA AS VIEW_AREA_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = VIEW_AREA_1.MI_CODE) ");
                sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = VIEW_AREA_2.MI_CODE) ");
                sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = VIEW_AREA_3.MI_CODE) ");
                sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = VIEW_AREA_4.MI_CODE) ");
                sbSql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_5 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = VIEW_AREA_5.MI_CODE ");
                sbSql.Append("WHERE M_PSNAPPOINTEDHOSPITAL.PSNSN = " + personSN);

                DataSet dsHosp = OleDbHelper.GetDataSet(sbSql.ToString());
                if (dsHosp != null && dsHosp.Tables.Count > 0 && dsHosp.Tables[0].Rows.Count > 0)
                {
                    for (int j = 0; j < dsHosp.Tables[0].Columns.Count; j++)
                    {
                        string sColName = dsHosp.Tables[0].Columns[j].ColumnName;
                        dr[sColName] = Convert.ToString(dsHosp.Tables[0].Rows[0][j]);
                    }
                }

                dt.Rows.Add(dr);
                // AcceptChanges marks the new row as unchanged, so the caller sees it as loaded
                // data rather than a pending insert.
                dt.AcceptChanges();
            }
            return dt;
        }
        #endregion
        #region 批量生成审核记录
        /// <summary>
        /// 批量生成审核记录
        /// </summary>
        /// <param name="operatorId">操作员Id</param>
        /// <param name="dsPerson">信息集合</param>
        /// <returns>true--成功 false--失败</returns>
        public bool ModifyPersonApprove(string operatorId, DataSet dsPerson)
        {
            // Returns false only for a null or table-less DataSet. Otherwise all statements are
            // gathered first and run in one ExecuteUpdate call, and true is returned.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                return false;
            }
            List<string> soSql = new List<string>();

            StringBuilder sbSql = new StringBuilder();
            StringBuilder sbPerson = new StringBuilder("");
            string strOpDate = Util.GetSysDate();

            foreach (System.Data.DataRow dr in dsPerson.Tables[0].Rows)
            {
                string psnSN = Convert.ToString(dr["PsnSn"]);
                string sResult = Convert.ToString(dr["ResultStatus"]);
                string sApprove = "";
                // Only the exact text 通过 approves a row: it sets APPROVEFLAG 1 and applies the
                // changes. Any other value, including the empty ResultStatus that
                // GetPersonForModifyApprove returns, sets APPROVEFLAG 2 and applies nothing.
                if (sResult.Equals("通过"))
                {
                    sApprove = "1";
                    // Reads every pending (approveflag 0) type 'C' detail for the person, so
                    // several pending requests are merged into one update.
                    sbSql.Append("SELECT  M_PSNCHGDETAIL.TABLENAME , M_PSNCHGDETAIL.FIELDNAME , M_PSNCHGDETAIL.NEWVALUE ");
                    sbSql.Append("FROM M_PSNCHGRECORD INNER JOIN    M_PSNCHGDETAIL ON  M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN");
                    sbSql.Append(" where M_PSNCHGRECORD.chgtype='C' and M_PSNCHGRECORD.approveflag=0 and M_PSNCHGRECORD.PsnSn=").Append(psnSN);

                    DataSet dsPsnInfo = OleDbHelper.GetDataSet(sbSql.ToString());
                    //修改原始数据
                    if (dsPsnInfo != null && dsPsnInfo.Tables.Count > 0 && dsPsnInfo.Tables[0].Rows.Count > 0)
                    {
                        // One UPDATE sets each detail's FIELDNAME to its quoted NEWVALUE. Details
                        // NAME to x and TEL to y give update m_person set NAME='x',TEL='y' where
                        // PsnSn=..., and the last comma is removed before the WHERE clause.
                        sbPerson.Append(" update m_person set ");
                        foreach (DataRow row in dsPsnInfo.Tables[0].Rows)
                        {
                            sbPerson.Append(row["FIELDNAME"]).Append("='").Append(row["NEWVALUE"]).Append("',");
                        }
                        sbPerson.Remove(sbPerson.Length - 1, 1);//去掉最后一个逗号
                        sbPerson.Append(" where PsnSn=").Append(psnSN);
                        soSql.Add(sbPerson.ToString());
                        sbPerson.Remove(0, sbPerson.Length);
                    }
                    sbSql.Remove(0, sbSql.Length);
                }
                else
                {
                    sApprove = "2";
                }
                //修改审核表
                soSql.Add(@"update M_PsnChgRecord set APPROVEFLAG="+sApprove+",Approver="+operatorId+",APPROVEDATE="+strOpDate+" where psnsn="+psnSN+" and ChgType='C' and APPROVEFLAG=0");
            }
            // For each person, the field update is queued before the flag update, so within the
            // batch a change is applied before its records are marked approved.
            string[] soSqlArray = soSql.ToArray();
            OleDbHelper.ExecuteUpdate(soSqlArray);
            return true;
        }
        #endregion
        #region 查询人员信息
        /// <summary>
        /// 查询人员信息
        /// </summary>
        /// <param name="dtPerson">查询条件 1.人员单位编号(CorpSN)；2.科室(DEPT_ID)；3.身份证号(IDCARD)；4.姓名(NAME)；5.人员缴费类型(FeePsnType)</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <returns>人员信息集合</returns>
        public DataSet GetPersonForModifyApprove(DataTable dtPerson, string operatorCorpSN)
        {
            StringBuilder sbSql = new StringBuilder();
            // The constant '' AS ResultStatus gives each row an empty column for the approver to
            // fill in, which ModifyPersonApprove reads back. Only people with at least one pending
            // (approveflag 0) type 'C' record are listed.
            sbSql.Append("Select a.PsnSN, a.IDCard,a.Name As Psn_Name,  b.CorpSN,b.name as Corp_Name ,'' as ResultStatus");
            sbSql.Append(" From M_Person a, M_Corporation b, M_Department c ");
            sbSql.Append(" Where a.Dept_Id = c.Id ");
            sbSql.Append(" And b.CorpSN = c.Corp_Belong  and a.psnsn in (select psnsn from m_psnchgrecord where chgtype='C' and approveflag=0) ");
            #region   设置查询条件
            // The unit filter has the same precedence as the report queries: an explicit CORPSN,
            // else the operator unit unless it is "-1". The name is escaped and partially matched.
            if (!Convert.ToString(dtPerson.Rows[0]["CORPSN"]).Equals(""))
            {
                sbSql.Append(" and b.corpsn=").Append(dtPerson.Rows[0]["CORPSN"]);
            }
            else if (!operatorCorpSN.Equals("-1"))
            {
                sbSql.Append(" and b.corpsn=").Append(operatorCorpSN);
            }
            // 如果有身份证，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["IDCARD"]).Equals(""))
            {
                sbSql.Append(" And a.IDCard Like '%").Append(dtPerson.Rows[0]["IDCARD"]).Append("%' ");
            }
            // 如果有姓名，则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["NAME"]).Equals(""))
            {
                sbSql.Append(" And a.NAME Like '%").Append(EscapeSql(Convert.ToString(dtPerson.Rows[0]["NAME"]))).Append("%' ");
            }
            // 如果科室不为空则根据它查询
            if (!Convert.ToString(dtPerson.Rows[0]["DEPT_ID"]).Equals(""))
            {
                sbSql.Append(" And a.DEPT_ID Like '%").Append(dtPerson.Rows[0]["DEPT_ID"]).Append("%' ");
            }
            #endregion

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 查询财政补助居民月缴费情况

        /// <summary>
        /// 查询财政补助居民月缴费情况（只查询缴费方式是预存式的财政资助居民）
        /// </summary>
        /// <param name="CorpSN">查询条件 单位编号</param>
        /// <param name="Year">查询条件 年度</param>
        /// <param name="DepartId">查询条件 科室</param>
        /// <param name="psnType">查询条件 人员类型</param>
        /// <returns></returns>
        public DataSet GetPersonYJQK(string CorpSN, string Year, string DepartId, string psnType)
        {
            //开始日期为上一年的09月01号,结束日期为上一年的12月31号
            string yearTemp = Convert.ToString(Convert.ToInt16(Year) - 1);
            // The window runs from 1 September to 31 December of the previous year, so a Year of
            // "2025" gives 20240901 and 20241231. Convert.ToInt16 throws for a Year that is not
            // numeric.
            string strStartDate = yearTemp + "0901";
            string strEndDate = yearTemp + "1231";
            StringBuilder sbSql = new StringBuilder();
            // YJJE is FEESTD - AVGSUBSIDY from each matching standard row, JFND is the requested
            // year as a constant, and YJRSHJ and YJJEHJ are constant zero columns.
            sbSql.Append("select corp.SSN as SBH,corp.Name as DWMC,p.IdCard as GMSFHM,p.Name as XM,ds.Name as XB,PsnType.Name as JFRYLB, PsnType.code as feepsntypecode, ");
            sbSql.Append("med.Name as YLCBRYLB ,depart.Name as SSBM, (bz.FeeStd - bz.AvgSubsidy) as YJJE,area.Name as JFDQ,bz.BizYear,").Append(Year).Append(" AS JFND,0 as YJRSHJ,0 as YJJEHJ from ");
            sbSql.Append("(((((((m_Person p left join m_corporation corp on p.CorpSN=corp.CorpSN) ");
            sbSql.Append("left join m_department depart on p.DEPT_ID=depart.Id) ");
            sbSql.Append("left join P_YLYX_JFBZ bz on p.FeePsnType=bz.FeePsnType) ");
            sbSql.Append("left join D_FEEPSNTYPE PsnType on PsnType.Code=p.FeePsnType) ");
            sbSql.Append("left join D_Sex ds on p.sex=ds.code)  ");
            sbSql.Append("left join D_MEDPSNTYPE med On med.code=p.MEDPSNTYPE) ");
            sbSql.Append("left join D_Payarea area on corp.FEEAREACODE=area.code)  ");
            // People must have FeeMethod '1' and MedicalSubsidy '000' in the unit. A standard row
            // qualifies in three cases: its year is Year; it is the previous year and the person
            // is type 23 or 53 with FLAG90DAY equal to Year, or with LSCBRYBS '3' and an inputdate
            // inside the window; or the person has a back-payment record (FORCEFEEFLAG '1') of
            // another type for that standard's year. inputdate is divided by 1000000 to compare it
            // on the yyyyMMdd scale.
            sbSql.AppendFormat(@"WHERE p.FeeMethod = '1' AND p.MedicalSubsidy = '000' AND corp.CorpSN = {0} 
                AND (bz.BizYear = {1} 
                    OR (bz.BizYear+1 ={1} and ((p.feepsntype IN ('23','53') and p.flag90day is not null and p.flag90day={1}) 
                                                or (p.feepsntype IN( '23','53') 
                                                    AND p.lscbrybs = '3' 
                                                    AND p.inputdate IS NOT NULL 
                                                    AND p.inputdate / 1000000 >= {2} 
                                                    AND p.inputdate / 1000000 <= {3} ))
                     OR EXISTS(SELECT 1 FROM M_YLYX_SJQK WHERE M_YLYX_SJQK.MedicalSubsidy = '000' AND M_YLYX_SJQK.FEEPSNTYPE<>'23' AND M_YLYX_SJQK.FEEPSNTYPE<>'53' AND M_YLYX_SJQK.FORCEFEEFLAG='1' and p.psnsn=M_YLYX_SJQK.psnsn and M_YLYX_SJQK.bizyear=bz.bizyear))) ", CorpSN, Year, strStartDate, strEndDate);

            // DepartId is an unquoted, unqualified DEPT_ID filter and is skipped when empty.
            if (!string.IsNullOrEmpty(DepartId))
            {
                sbSql.AppendFormat(" and DEPT_ID={0} ", DepartId);
            }
            // psnType chooses the code list. "3" and any unknown value filter on FeePsnType '-1',
            // which matches only rows holding that literal code.
            if (psnType.Equals("0"))//财政资助居民
            {
                sbSql.Append(" And p.FeePsnType In ('23', '24','53','54') ");
            }
            else if (psnType.Equals("1"))//财政预存（低保）
            {
                sbSql.Append(" And p.FeePsnType In ('23', '24', '25', '53', '54', '55') ");
            }
            else if (psnType.Equals("2"))//财政预存（特扶）
            {
                sbSql.Append(" And p.FeePsnType In ('26', '56')  ");
            }
            else if (psnType.Equals("3"))//财政预存（重度伤残）
            {
                sbSql.Append(" And p.FeePsnType = '-1' ");
            }
            else if (psnType.Equals("4"))//财政预存（低收入）
            {
                sbSql.Append(" And p.FeePsnType In ('29', '58') ");
            }
            else if (psnType.Equals("5"))//财政预存（低收入重症）
            {
                sbSql.Append(" And p.FeePsnType In ('30', '59') ");
            }
            else
            {
                sbSql.Append(" And p.FeePsnType = '-1' ");
            }

            sbSql.Append(" order by Corp.SSN,P.IdCard asc ");

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion

        #region 查询财政补助人员信息
        /// <summary>
        /// 查询财政补助人员信息
        /// </summary>
        /// <param name="BizYear">查询条件</param>
        /// <param name="CorpSN">查询条件</param>
        /// <param name="deptID">查询条件</param>
        /// <param name="psnType">查询条件1</param>
        /// <param name="condition">查询条件2</param>
        /// <returns>包含人员信息的集合</returns>
        public DataSet GetSubsidyPsn(string BizYear, string CorpSN, string deptID, string psnType, string condition)
        {
            StringBuilder sbSql = new StringBuilder();
            // Lists subsidy records (MedicalSubsidy not '000') of STATUS '1' people for one year
            // and unit. Every join is an inner one, so records whose codes do not resolve are left
            // out.
            sbSql.Append(@"select c.SSN, s.Name AS MedicalSubsidy, p.IDCard, p.Name as Psn_Name,c.Name as Corp_Name,s.Name as Status,se.Name as sex,Dept.Name as Dept_Name,SJQK.BizYear as R_Year,SJQK.FeePsnType,feepsntype.Name as feepsntypeName
                        from M_YLYX_SJQK AS SJQK,d_MedicalSubsidy s, m_corporation c,d_Sex se ,m_department dept, m_person p, D_FEEPSNTYPE feepsntype
                        WHERE SJQK.MedicalSubsidy = s.code  
                        AND c.corpsn = SJQK.corpsn 
                        AND p.sex = se.Code  
                        AND p.Dept_Id = dept.id  
                        AND SJQK.PsnSN = P.PsnSN 
                        AND SJQK.FeePsnType = feepsntype.Code 
                        AND p.status = '1' 
                        AND SJQK.MedicalSubsidy <> '000' ");
            sbSql.AppendFormat(" AND SJQK.BIZYEAR={0} ", BizYear);
            sbSql.AppendFormat(" AND SJQK.CorpSN={0} ", CorpSN);
            if (!string.IsNullOrEmpty(deptID))
            {
                sbSql.AppendFormat(" AND P.DEPT_ID={0} ", deptID);
            }
            // psnType "1" to "5" narrows the record's FeePsnType to a fixed code list; any other
            // value leaves the type unfiltered.
            if (psnType.Equals("1"))//城乡医疗预存
            {
                sbSql.Append(" And SJQK.FeePsnType In ('23', '24', '25', '53', '54', '55') ");//包括学生预存居民（一二三类）
            }
            else if (psnType.Equals("2"))//城乡医疗预存特抚过渡
            {
                sbSql.Append(" And SJQK.FeePsnType In ('26', '56') ");
            }
            else if (psnType.Equals("3"))//城乡医疗预存(重度伤病无职业)
            {
                sbSql.Append(" And SJQK.FeePsnType In ('28', '57') ");
            }
            else if (psnType.Equals("4"))//城乡医疗预存（低收入-医疗）
            {
                sbSql.Append(" And SJQK.FeePsnType In ('29', '58') ");
            }
            else if (psnType.Equals("5"))//城乡医疗预存-低收入医疗重症
            {
                sbSql.Append(" And SJQK.FeePsnType In ('30', '59')  ");
            }
            // condition is appended verbatim before ORDER BY, so it must start with AND.
            if (!string.IsNullOrEmpty(condition))
            {
                sbSql.Append(condition);
            }

            sbSql.Append(" Order By Dept.Name,p.IDCard ");

            return OleDbHelper.GetDataSet(sbSql.ToString());
        }
        #endregion
        #region 更新个人缴费人员信息
        /// <summary>
        /// 更新个人缴费人员信息
        /// </summary>
        /// <param name="drFeeInfo"></param>
        public void UpdateFeeInfo(DataRow drFeeInfo)
        {
            StringBuilder sbSql = new StringBuilder();
            // OPERATOR, OPDATE, FEEYEAR and FEE are spliced in unquoted, so the row must hold
            // numeric text in them. The code columns are quoted.
            sbSql.Append("UPDATE M_YLYX_SJQK SET  OPERATOR=").Append(drFeeInfo["OPERATOR"].ToString()).Append(", ");
            sbSql.Append("OPDATE = ").Append(drFeeInfo["OPDATE"].ToString()).Append(",");
            sbSql.Append("FEEYEAR = ").Append(drFeeInfo["FEEYEAR"].ToString()).Append(",");
            sbSql.Append("FEEPSNTYPE = '").Append(drFeeInfo["FEEPSNTYPE"].ToString()).Append("',");
            sbSql.Append("MEDICALSUBSIDY = '").Append(drFeeInfo["MEDICALSUBSIDY"].ToString()).Append("',");
            sbSql.Append("FEEMETHOD = '").Append(drFeeInfo["FEEMETHOD"].ToString()).Append("',");
            sbSql.Append("FEE = ").Append(drFeeInfo["FEE"].ToString()).Append(",");
            sbSql.Append("MedPsnType='").Append(drFeeInfo["MedPsnType"].ToString()).Append("',");
            // The four flag and export columns are optional, and an empty value writes NULL.
            // Clearing EXP_STATUS therefore makes the record count as not exported again in
            // FundService's queries, which accept NULL or 0.
            if (!string.IsNullOrEmpty(drFeeInfo["FORCEFEEFLAG"].ToString()))
            {
                sbSql.Append("FORCEFEEFLAG = ").Append("'" + drFeeInfo["FORCEFEEFLAG"].ToString() + "'").Append(",");
            }
            else
            {
                sbSql.Append("FORCEFEEFLAG = NULL,");
            }
            if (!string.IsNullOrEmpty(drFeeInfo["EXP_STATUS"].ToString()))
            {
                sbSql.Append("EXP_STATUS = ").Append(drFeeInfo["EXP_STATUS"].ToString()).Append(",");
            }
            else
            {
                sbSql.Append("EXP_STATUS = NULL,");
            }
            if (!string.IsNullOrEmpty(drFeeInfo["EXP_BATCH_NO"].ToString()))
            {
                sbSql.Append("EXP_BATCH_NO = '").Append(drFeeInfo["EXP_BATCH_NO"].ToString()).Append("',");
            }
            else
            {
                sbSql.Append("EXP_BATCH_NO = NULL,");
            }
            if (!string.IsNullOrEmpty(drFeeInfo["EXP_DATE"].ToString()))
            {
                sbSql.Append("EXP_DATE = ").Append(drFeeInfo["EXP_DATE"].ToString());
            }
            else
            {
                sbSql.Append("EXP_DATE = NULL");
            }
            // The three key columns form the WHERE clause, so the method updates exactly the
            // record with that year, person and unit, or nothing if none exists.
            sbSql.Append(" WHERE BIZYEAR=").Append(drFeeInfo["BIZYEAR"].ToString());
            sbSql.Append(" AND PSNSN=").Append(drFeeInfo["PSNSN"].ToString());
            sbSql.Append(" AND CORPSN=").Append(drFeeInfo["CORPSN"].ToString());
            OleDbHelper.ExecuteUpdate(sbSql.ToString());
        }
        #endregion

        #region 添加个人缴费人员信息
        /// <summary>
        /// 添加个人缴费人员
        /// </summary>
        /// <param name="drFeeInfo"></param>
        public void AddFeeInfo(DataRow drFeeInfo)
        {
            StringBuilder sbSql = new StringBuilder();
            // Values follow the column list in order, with MedPsnType last. Numeric columns are
            // unquoted and the code columns quoted.
            sbSql.Append("INSERT INTO M_YLYX_SJQK(BIZYEAR,PSNSN,CORPSN,OPERATOR,OPDATE,FEEYEAR,FEEPSNTYPE, MEDICALSUBSIDY,FEEMETHOD, FEE,FORCEFEEFLAG,EXP_STATUS,EXP_BATCH_NO,EXP_DATE,MedPsnType) VALUES (");
            sbSql.Append(drFeeInfo["BIZYEAR"].ToString()).Append(",");
            sbSql.Append(drFeeInfo["PSNSN"].ToString()).Append(",");
            sbSql.Append(drFeeInfo["CORPSN"].ToString()).Append(",");
            sbSql.Append(drFeeInfo["OPERATOR"].ToString()).Append(",");
            sbSql.Append(drFeeInfo["OPDATE"].ToString()).Append(",");
            sbSql.Append(drFeeInfo["FEEYEAR"].ToString()).Append(",'");
            sbSql.Append(drFeeInfo["FEEPSNTYPE"].ToString()).Append("','");
            sbSql.Append(drFeeInfo["MEDICALSUBSIDY"].ToString()).Append("','");
            sbSql.Append(drFeeInfo["FEEMETHOD"].ToString()).Append("',");
            sbSql.Append(drFeeInfo["FEE"].ToString()).Append(",");
            // Optional flag and export values become NULL when empty. FundService.InsertFee always
            // writes EXP_STATUS 0, but a row added here may carry NULL, which the export queries
            // treat the same as 0.
            if (!string.IsNullOrEmpty(drFeeInfo["FORCEFEEFLAG"].ToString()))
            {
                sbSql.Append("'").Append(drFeeInfo["FORCEFEEFLAG"].ToString()).Append("',");
            }
            else
            {
                sbSql.Append("NULL,");
            }
            if (!string.IsNullOrEmpty(drFeeInfo["EXP_STATUS"].ToString()))
            {
                sbSql.Append(drFeeInfo["EXP_STATUS"].ToString()).Append(",");
            }
            else
            {
                sbSql.Append("NULL,");
            }
            if (!string.IsNullOrEmpty(drFeeInfo["EXP_BATCH_NO"].ToString()))
            {
                sbSql.Append("'").Append(drFeeInfo["EXP_BATCH_NO"].ToString()).Append("',");
            }
            else
            {
                sbSql.Append("NULL,");
            }
            if (!string.IsNullOrEmpty(drFeeInfo["EXP_DATE"].ToString()))
            {
                sbSql.Append(drFeeInfo["EXP_DATE"].ToString()).Append(",");
            }
            else
            {
                sbSql.Append("NULL,");
            }
            sbSql.Append("'").Append(drFeeInfo["MedPsnType"].ToString()).Append("')");
            OleDbHelper.ExecuteUpdate(sbSql.ToString());
        }
        #endregion

        #region 是否存在人员信息
        /// <summary>
        /// 根据身份证号是否存在职工信息
        /// </summary>
        /// <param name="idCard">职工的身份证号</param>
        /// <returns>true 存在 false 不存在</returns>
        public bool IsExistedPerson(string idCard)
        {
            // Counts people with the escaped ID card. Convert.ToInt32 turns a null result into 0,
            // so only a positive count returns true.
            string strSql = string.Format("SELECT COUNT(*) FROM M_Person WHERE IDCard = '{0}'", EscapeSql(idCard));

            Object obj = OleDbHelper.GetOneValue(strSql);

            return Convert.ToInt32(obj) > 0;
        }
        #endregion

        #region 查询个人定点记录
        /// <summary>
        /// 查询个人定点记录
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <returns>个人定点记录</returns>
        public DataSet GetPSNAppHos(string psnsn)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM M_PSNAPPOINTEDHOSPITAL");
            strSql.Append(" WHERE PSNSN=@PSNSN");
            List<OleDbParameter> listparm = new List<OleDbParameter>();
            // The PSNSN text is converted to decimal before binding, so an empty or non-numeric
            // value throws FormatException before the query runs. The single value binds to the
            // one placeholder by position.
            listparm.Add(new OleDbParameter("@PSNSN", Convert.ToDecimal(psnsn)));

            return OleDbHelper.ExecuteDataSet(strSql.ToString(), listparm.ToArray());
        }
        #endregion
        #region 保存照片
        /// <summary>
        /// 保存照片
        /// </summary>
        /// <param name="psnsn">人员编号</param>
        /// <param name="imageData">照片二进制</param>
        public void SavePersonPhoto(string psnsn, byte[] imageData)
        {
            // A null or empty array writes NULL and so removes the stored photo; otherwise the
            // bytes are bound as LongVarBinary. Parameters bind by position: photo first, then
            // person number.
            string strSql = "UPDATE M_PERSON SET PHOTO = ? WHERE PSNSN = ?;";
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                OleDbParameter[] updatePhotoParam;
                updatePhotoParam = new OleDbParameter[]
						{
							new OleDbParameter("@PHOTO",OleDbType.LongVarBinary),
                            new OleDbParameter("@PSNSN",OleDbType.Decimal)

						};
                updatePhotoParam[0].Value = (imageData == null || imageData.Length == 0) ? DBNull.Value : (object)imageData;
                updatePhotoParam[1].Value = psnsn;
                OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), updatePhotoParam);
                trans.Commit();
            }
        }
        #endregion
        #region 查询单位职工信息（照片上传）
        /// <summary>
        /// 查询单位职工信息（照片上传）
        /// </summary>
        /// <param name="corpSN">参保证号</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <returns></returns>
        public DataSet QueryPsnInfoForUpdatePhoto( string corpSN,string idCard,string name)
        {
            StringBuilder strSql = new StringBuilder();
            // WHERE 1=1 lets each optional filter below start with AND. The department and unit
            // joins are LEFT, so people without them still appear unless a unit filter is given.
            strSql.AppendLine( @"
SELECT M_PERSON.PSNSN, 
       M_PERSON.NAME, 
       IDCARD, 
       M_PERSON.SEX, 
       M_CORPORATION.SSN as SSN, 
       M_CORPORATION.NAME as CORPNAME, 
        M_PERSON.FEEPSNTYPE, 
       M_PERSON.PHOTO 
FROM  ((M_PERSON       
       LEFT JOIN M_DEPARTMENT 
              ON M_DEPARTMENT.ID = M_PERSON.DEPT_ID )
       LEFT JOIN M_CORPORATION
              ON M_CORPORATION.CORPSN = M_DEPARTMENT.CORP_BELONG )
WHERE 1=1 ");
            if (!string.IsNullOrEmpty(corpSN))
            {
                // The unit number is unquoted; ID card and name are exact, escaped matches.
                strSql.AppendLine(string.Format(" AND M_CORPORATION.CORPSN ={0} ",corpSN));    
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                strSql.AppendLine(string.Format(" AND M_PERSON.IDCARD ='{0}' ", EscapeSql(idCard)));
            }
            if (!string.IsNullOrEmpty(name))
            {
                strSql.AppendLine(string.Format(" AND M_PERSON.NAME ='{0}' ", EscapeSql(name)));
            }
            return OleDbHelper.ExecuteDataSet(strSql.ToString());
        }
        #endregion
        #endregion
    }
}
