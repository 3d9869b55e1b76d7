/*
 * Server-side exchange operations for approvals and hospital return data. AddApprove turns each
 * approval row into an insert into the approval record table plus an update that stamps the
 * matching exchange records with the same serial. It collects all these statements and runs them
 * in one ExecuteUpdate call at the end. ImportHuipanInfo loads the payment and refusal tables on
 * one connection and transaction, replacing earlier rows that have the same settlement number.
 * QueryPay_Refuse reads refusal rows back by settlement number, and EscapeSql doubles quotes for
 * the statements built as strings.
 */
using System;
using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using System.Text;

using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.SysUtil;


namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Convert.ToString turns null and DBNull into an empty string, then each single quote
            // is doubled. For example, a'b becomes a''b, so the value can sit inside a quoted SQL
            // literal.
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// 添加审批记录表
        /// </summary>
        /// <param name="operatorId">操作员编号</param>
        /// <param name="dtApprove">审批数据表</param>
        /// <param name="dataSource">数据来源（0-用户申报 1-工作人员录入 2-门特导入）</param> 
        public void AddApprove(string operatorId, DataTable dtApprove , string dataSource)
        {
            // Statements are only collected here. Nothing reaches the database until the single
            // ExecuteUpdate after the loop.
            List<string> sqlList = new List<string>();
           StringBuilder strSql = new StringBuilder();
           // One timestamp is taken for the whole batch, so every approval record written by this
           // call gets the same OPDATE.
           string sTime = Util.GetSysDate();
            //采集的数据，批准时需要被批准
            string sBarCode;
            string sSerialNo;
            string sTemp;
            string sBarCodeHead;

            foreach (DataRow dr in dtApprove.Rows)
            {
                //条形码

                sTemp = Util.GetSerialNo("APPROVE_TABLE_NO");
                #region 条形码
                // The barcode is the ID card, then today's date as yyMMdd, then the last three
                // digits of the serial padded to at least three. Serial 7 gives 007 and serial
                // 1234 gives 234, so serials that differ by a multiple of 1000 share the same
                // tail.
                sBarCodeHead = dr["IDCard"].ToString() + DateTime.Today.ToString("yyMMdd");
                sSerialNo = sTemp.PadLeft(3, '0');
                sBarCode = sBarCodeHead + sSerialNo.Substring(sSerialNo.Length - 3, 3);
                // The barcode is written back into the caller's table. dtApprove must therefore
                // have a BarCode column, and the caller can read the value after the call.
                dr["BarCode"] = sBarCode;  
                //审批数据表
                strSql.AppendLine(string.Format(@"
INSERT INTO M_APPROVE_TABLE_RECORD (
    SN,
    DECLARE_CORP,
    PSNSN,
    MEDICAL_TYPE,
    AREA_FLAG,
    OTHER_CITIES_TYPE,
    --MEDI_ORG,
    --BILL_COUNT,
    --FEE_AMNT,
    BRIEF,
    STATUS,
    OPERATOR,
    OPDATE,
    EXP_STATUS,
    BARCODE
) VALUES ({0},{1},{2},'{3}','{4}','{5}','{9}','{10}',{11},{12},{13},'{14}') "
                               , string.IsNullOrEmpty(dr["SN"].ToString()) ? "null" : sTemp
                               , Util.GetSqlParamValueToString(dr["DECLARE_CORP"])
                               , Util.GetSqlParamValueToString(dr["PSNSN"])
                               , Util.GetSqlParamValueToString(dr["Medical_Type"])
                               , Util.GetSqlParamValueToString(dr["AREA_FLAG"])
                               , Util.GetSqlParamValueToString(dr["Other_Cities_Type"])
                               , Util.GetSqlParamValueToString(dr["MEDI_ORG"])
                               , Util.GetSqlParamValueToString(dr["BILL_COUNT"])
                               , Util.GetSqlParamValueToString(dr["FEE_AMNT"])
                               , Util.GetSqlParamValueToString(dr["BRIEF"])
                               , "1"
                               , Util.GetSqlParamValueToString(operatorId)
                               , Util.GetSqlParamValueToString(sTime)
                               , "0"
                               , EscapeSql(sBarCode)
                               ).Replace("'null'", "null"));
                // The insert is queued before the update, so within each row the approval record
                // comes before the update that points exchange records at it. The builder is then
                // emptied for reuse.
                sqlList.Add(strSql.ToString());
                strSql.Remove(0, strSql.Length);

                #endregion
                //采集的数据，批准时需要被批准
                strSql.Remove(0, strSql.Length);
                // Normal and SevenDays rows match exchange records by person, declaring unit,
                // medical type, area, data source, medical organisation, other-city type and
                // WAIGOUFLAG. Only records with no approval number yet are touched, so rerunning
                // the same row does not restamp records that are already approved.
                if (dr["Medical_Type"].ToString() == Convert.ToInt32(HandCraftTypeEnum.Normal).ToString() ||
                    dr["Medical_Type"].ToString() == Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString())
                {
                    strSql.Append(@"Update M_Exchange_Record Set Approve_Tab_No = ").Append(sTemp);
                    strSql.Append(@" Where PsnSN = '").Append(EscapeSql(dr["PsnSn"])).Append("' ");
                    strSql.Append(@"And Declare_Corp = '").Append(EscapeSql(dr["DECLARE_CORP"])).Append("' ");
                    strSql.Append(@"And Medical_Type = '").Append(EscapeSql(dr["Medical_Type"])).Append("' ");
                    strSql.Append(@"And Area_Flag = '").Append(EscapeSql(dr["AREA_FLAG"])).Append("' ");
                    strSql.Append(@"And Approve_Tab_No Is Null ");
                    strSql.AppendFormat(" AND DATASOURCE = '{0}' ", EscapeSql(dataSource));
                    strSql.AppendFormat(" AND MEDI_ORG = '{0}' ", EscapeSql(dr["medi_org"]));
                    // An empty Other_Cities_Type in the row matches records whose column is either
                    // null or empty text. A filled one must match exactly.
                    if (!string.IsNullOrEmpty(dr["Other_Cities_Type"].ToString()))
                    {
                        strSql.Append(@" And Other_City_Type = '").Append(EscapeSql(dr["Other_Cities_Type"])).Append("' ");
                    }
                    else
                    {
                        strSql.Append(" And (Other_City_Type Is Null Or Other_City_Type = '')");
                    }

                    #region 添加住院申报联机传输区分条件
                    // When a data source is given and it is the import source, the row's
                    // ZHENLIAOFEIYONGCODE is also matched against CHARGE_NO, which narrows the
                    // update to that charge.
                    if (!string.IsNullOrEmpty(dataSource) )
                    {
                        strSql.AppendFormat(@" And M_Exchange_Record.DataSource = '{0}' ", EscapeSql(dataSource)).AppendLine();
                        if (dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString() && dr["ZHENLIAOFEIYONGCODE"]!=null)
                        {
                            strSql.AppendFormat(@" And M_Exchange_Record.CHARGE_NO = '{0}' ", EscapeSql(dr["ZHENLIAOFEIYONGCODE"].ToString())).AppendLine();
                        }
                    }
                    #endregion

                    strSql.AppendLine(string.Format(" AND WAIGOUFLAG='{0}' ", EscapeSql(dr["WAIGOUFLAG"].ToString())));
                }
                #region 帐单申补区分调用合协序处添加条件
                else if (dr["Medical_Type"].ToString() == Convert.ToInt32(HandCraftTypeEnum.Special).ToString())
                {
                    // Special rows use the same match as Normal rows, without WAIGOUFLAG and with
                    // the fee date added. The fee date comes from Inh_Fee_Date with hyphens
                    // removed, so yyyy-MM-dd becomes yyyyMMdd.
                    strSql.Append(@"Update M_Exchange_Record Set Approve_Tab_No = ").Append(sTemp);
                    strSql.Append(@" Where PsnSN = '").Append(EscapeSql(dr["PsnSn"])).Append("' ");
                    strSql.Append(@"And Declare_Corp = '").Append(EscapeSql(dr["DECLARE_CORP"])).Append("' ");
                    strSql.Append(@"And Medical_Type = '").Append(EscapeSql(dr["Medical_Type"])).Append("' ");
                    strSql.Append(@"And Area_Flag = '").Append(EscapeSql(dr["AREA_FLAG"])).Append("' ");
                    strSql.Append(@"And Approve_Tab_No Is Null ");
                    strSql.AppendFormat(" AND DATASOURCE = '{0}' ", EscapeSql(dataSource));
                    strSql.AppendFormat(" AND MEDI_ORG = '{0}' ", EscapeSql(dr["medi_org"]));
                    strSql.AppendFormat(@" AND  FEE_DATE='{0}' ", EscapeSql(dr["Inh_Fee_Date"].ToString().Replace("-", "")));
                    if (!string.IsNullOrEmpty(dr["Other_Cities_Type"].ToString()))
                    {
                        strSql.Append(@" And Other_City_Type = '").Append(EscapeSql(dr["Other_Cities_Type"])).Append("' ");
                    }
                    else
                    {
                        strSql.Append(" And (Other_City_Type Is Null Or Other_City_Type = '')");
                    }
                }
                #endregion
                else
                {
                    // Any other medical type matches the exchange record by its own sn only, still
                    // limited to records without an approval number.
                    strSql.AppendLine(@" Update M_Exchange_Record Set Approve_Tab_No = ").Append(sTemp);
                    strSql.Append(@" Where sn = '").Append(EscapeSql(dr["sn"])).Append("' ");
                    strSql.AppendLine(@" And Approve_Tab_No Is Null ");
                }

                // Each row adds exactly two statements, an insert and then an update, so n rows
                // give 2n statements in row order.
                sqlList.Add(strSql.ToString());
                strSql.Remove(0, strSql.Length);
            }
            
                string[] sqlArray = sqlList.ToArray();
                // An empty dtApprove reaches this call with an empty array.
                db.ExecuteUpdate(sqlArray);
             
        }


        /// <summary>
        /// 导入医院回盘数据（遇异常就回滚）
        /// </summary>
        /// <param name="dsImport">导入的数据组</param>
        /// <param name="out_message">输出异常信息</param>
        /// <returns>成功标识</returns>
        public bool ImportHuipanInfo(DataSet dsImport, out string out_message)
        {
            StringBuilder strSQL = new StringBuilder();
            StringBuilder strSQLRefuse = new StringBuilder();
            string strMCChargeNo = "";
            string strCHARGENO = "";
            out_message = "";

            // Tables are looked up by name. If ChargePay or ChargeRefuse is absent, the lookup
            // yields null and the first loop over it throws inside the try, which rolls back and
            // returns false with the message.
            DataTable dt_ChargePay = dsImport.Tables["ChargePay"];
            DataTable dt_ChargeRefuse = dsImport.Tables["ChargeRefuse"];

            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // Every command below is bound to this one connection and transaction, so all
                // deletes and inserts for both tables commit together or roll back together.
                DbTransaction trans = db.BeginTransaction(conn);
                try
                {
                    #region 插入数据 - 支付信息

                    strSQL.Append(@"INSERT INTO M_CHARGE_PAY_INFO(SSN, MC_CHARGE_NO, NAME, IDCARD, CHARGE_TYPE, MEDPSNTYPE,");
                    strSQL.Append(@"CHARGE_DATE, FEE_DATE, [SUM], SUM_WITHIN, SUM_WITHOUT, BASE_FEE, BASE_FEE_SELF, VAST_FEE,VAST_FEE_SELF,");
                    strSQL.Append(@"REFUSE, PAY_TO, FEE_SELF_2,DIAG_VAST_SUP_FEE, INH_BASE_SUP_FEE, INH_VAST_SUP_FEE,UNDER_PAY_LINE, OVERFLOW,");
                    strSQL.Append(@"DIAG_VAST_HANDICAPPED, INH_BASE_HANDICAPPED, INH_VAST_HANDICAPPED,OPDATE,BCZF,JCZF,DWBC,FEE_SELF_1,RYRQ,CYRQ) ");
                    strSQL.Append(@"VALUES(@SSN, @MC_CHARGE_NO, @NAME, @IDCARD, @CHARGE_TYPE, @MEDPSNTYPE, ");
                    strSQL.Append(@"@CHARGE_DATE, @FEE_DATE, @SUM_TOTAL, @SUM_WITHIN, @SUM_WITHOUT, @BASE_FEE, @BASE_FEE_SELF, @VAST_FEE,@VAST_FEE_SELF,");
                    strSQL.Append(@"@REFUSE, @PAY_TO, @FEE_SELF_2,@DIAG_VAST_SUP_FEE, @INH_BASE_SUP_FEE, @INH_VAST_SUP_FEE,@UNDER_PAY_LINE, @OVERFLOW,");
                    strSQL.Append(@"@DIAG_VAST_HANDICAPPED, @INH_BASE_HANDICAPPED, @INH_VAST_HANDICAPPED,@OPDATE,@BCZF,@JCZF,@DWBC,@FEE_SELF_1,@RYRQ,@CYRQ) ");

                    DbCommand cmdInsert = db.CreateCommand(CommandType.Text, strSQL.ToString());
                    cmdInsert.Connection = conn;
                    cmdInsert.Transaction = trans;

                    
                    // Parameter names must match the @ names in the SQL. For example, SUM_TOTAL
                    // feeds the [SUM] column, which is bracketed in the column list.
                    db.AddParameter(cmdInsert, "SSN");
                    db.AddParameter(cmdInsert, "MC_CHARGE_NO");
                    db.AddParameter(cmdInsert, "NAME");
                    db.AddParameter(cmdInsert, "IDCARD");
                    db.AddParameter(cmdInsert, "CHARGE_TYPE");
                    db.AddParameter(cmdInsert, "MEDPSNTYPE");
                    db.AddParameter(cmdInsert, "CHARGE_DATE");
                    db.AddParameter(cmdInsert, "FEE_DATE");
                    db.AddParameter(cmdInsert, "SUM_TOTAL");
                    db.AddParameter(cmdInsert, "SUM_WITHIN");
                    db.AddParameter(cmdInsert, "SUM_WITHOUT");
                    db.AddParameter(cmdInsert, "BASE_FEE");
                    db.AddParameter(cmdInsert, "BASE_FEE_SELF");
                    db.AddParameter(cmdInsert, "VAST_FEE");
                    db.AddParameter(cmdInsert, "VAST_FEE_SELF");
                    db.AddParameter(cmdInsert, "REFUSE");
                    db.AddParameter(cmdInsert, "PAY_TO");
                    db.AddParameter(cmdInsert, "FEE_SELF_2");
                    db.AddParameter(cmdInsert, "DIAG_VAST_SUP_FEE");                                       
                    db.AddParameter(cmdInsert, "INH_BASE_SUP_FEE");
                    db.AddParameter(cmdInsert, "INH_VAST_SUP_FEE");
                    db.AddParameter(cmdInsert, "UNDER_PAY_LINE");
                    db.AddParameter(cmdInsert, "OVERFLOW");
                    db.AddParameter(cmdInsert, "DIAG_VAST_HANDICAPPED");                    
                    db.AddParameter(cmdInsert, "INH_BASE_HANDICAPPED");
                    db.AddParameter(cmdInsert, "INH_VAST_HANDICAPPED");
                    db.AddParameter(cmdInsert, "OPDATE");
                                      
                    db.AddParameter(cmdInsert, "BCZF");
                    db.AddParameter(cmdInsert, "JCZF");
                    db.AddParameter(cmdInsert, "DWBC");                    
                    db.AddParameter(cmdInsert, "FEE_SELF_1");
                    db.AddParameter(cmdInsert, "RYRQ");
                    db.AddParameter(cmdInsert, "CYRQ");

                    // Each command is prepared once and then reused with new values for every row.
                    cmdInsert.Prepare();

                    strCHARGENO = "DELETE FROM M_CHARGE_PAY_INFO WHERE MC_CHARGE_NO = @MC_CHARGE_NO";

                    DbCommand cmdDelete = db.CreateCommand(CommandType.Text, strCHARGENO);
                    cmdDelete.Connection = conn;
                    cmdDelete.Transaction = trans;
                    db.AddParameter(cmdDelete, "MC_CHARGE_NO");
                    cmdDelete.Prepare();

                    foreach (DataRow dr in dt_ChargePay.Rows)
                    {
                        strMCChargeNo = dr["MC_CHARGE_NO"].ToString();
                        db.SetParameterValue(cmdDelete, "MC_CHARGE_NO", strMCChargeNo);
                        // Deleting by MC_CHARGE_NO before inserting makes a re-imported settlement
                        // replace its earlier row instead of adding a second one. Duplicate
                        // numbers within one file likewise leave only the last row.
                        cmdDelete.ExecuteNonQuery();

                        db.SetParameterValue(cmdInsert, "SSN", dr["SSN"].ToString());
                        db.SetParameterValue(cmdInsert, "MC_CHARGE_NO", dr["MC_CHARGE_NO"].ToString());
                        db.SetParameterValue(cmdInsert, "NAME", dr["NAME"].ToString());
                        db.SetParameterValue(cmdInsert, "IDCARD", dr["IDCARD"].ToString());
                        db.SetParameterValue(cmdInsert, "CHARGE_TYPE", dr["CHARGE_TYPE"].ToString());
                        db.SetParameterValue(cmdInsert, "MEDPSNTYPE", dr["MEDPSNTYPE"].ToString());
                        // Dates are stored without hyphens, so yyyy-MM-dd text becomes yyyyMMdd.
                        // Values already in that form pass through unchanged.
                        db.SetParameterValue(cmdInsert, "CHARGE_DATE", dr["CHARGE_DATE"].ToString().Replace("-", ""));
                        db.SetParameterValue(cmdInsert, "FEE_DATE", dr["FEE_DATE"].ToString().Replace("-", ""));
                        // Source and column names differ in places: SUMFEE goes to [SUM],
                        // START_LINE to UNDER_PAY_LINE, and PRYRQ and PCYRQ to RYRQ and CYRQ.
                        db.SetParameterValue(cmdInsert, "SUM_TOTAL", dr["SUMFEE"].ToString());
                        db.SetParameterValue(cmdInsert, "SUM_WITHIN", dr["SUM_WITHIN"].ToString());
                        db.SetParameterValue(cmdInsert, "SUM_WITHOUT", dr["SUM_WITHOUT"].ToString());
                        db.SetParameterValue(cmdInsert, "BASE_FEE", dr["BASE_FEE"].ToString());
                        db.SetParameterValue(cmdInsert, "BASE_FEE_SELF", dr["BASE_FEE_SELF"].ToString());
                        db.SetParameterValue(cmdInsert, "VAST_FEE", dr["VAST_FEE"].ToString());
                        db.SetParameterValue(cmdInsert, "VAST_FEE_SELF", dr["VAST_FEE_SELF"].ToString());
                        db.SetParameterValue(cmdInsert, "REFUSE", dr["REFUSE"].ToString());
                        db.SetParameterValue(cmdInsert, "PAY_TO", dr["PAY_TO"].ToString());
                        db.SetParameterValue(cmdInsert, "FEE_SELF_2", dr["FEE_SELF_2"].ToString());
                        db.SetParameterValue(cmdInsert, "DIAG_VAST_SUP_FEE", dr["DIAG_VAST_SUP_FEE"].ToString());                        
                        db.SetParameterValue(cmdInsert, "INH_BASE_SUP_FEE", dr["INH_BASE_SUP_FEE"].ToString());
                        db.SetParameterValue(cmdInsert, "INH_VAST_SUP_FEE", dr["INH_VAST_SUP_FEE"].ToString());
                        db.SetParameterValue(cmdInsert, "UNDER_PAY_LINE", dr["START_LINE"].ToString());
                        db.SetParameterValue(cmdInsert, "OVERFLOW", dr["OVERFLOW"].ToString());
                        db.SetParameterValue(cmdInsert, "DIAG_VAST_HANDICAPPED", dr["DIAG_VAST_HANDICAPPED"].ToString());                        
                        db.SetParameterValue(cmdInsert, "INH_BASE_HANDICAPPED", dr["INH_BASE_HANDICAPPED"].ToString());
                        db.SetParameterValue(cmdInsert, "INH_VAST_HANDICAPPED", dr["INH_VAST_HANDICAPPED"].ToString());
                        // OPDATE is the server time at the moment each row is written, not a value
                        // from the file.
                        db.SetParameterValue(cmdInsert, "OPDATE", Util.GetSysDate());

                        db.SetParameterValue(cmdInsert, "BCZF", dr["BCZF"].ToString());
                        db.SetParameterValue(cmdInsert, "JCZF", dr["JCZF"].ToString());
                        db.SetParameterValue(cmdInsert, "DWBC", dr["DWBC"].ToString());
                        db.SetParameterValue(cmdInsert, "FEE_SELF_1", dr["FEE_SELF_1"].ToString());
                        string ryrq = dr["PRYRQ"].ToString().Replace("-", "");
                        string cyrq = dr["PCYRQ"].ToString().Replace("-", "");
                        // Empty admission or discharge dates are passed as null rather than empty
                        // text. Every other field keeps the empty string that ToString gives for
                        // DBNull.
                        db.SetParameterValue(cmdInsert, "RYRQ", string.IsNullOrEmpty(ryrq) ? null : ryrq);
                        db.SetParameterValue(cmdInsert, "CYRQ", string.IsNullOrEmpty(cyrq) ? null : cyrq);

                        cmdInsert.ExecuteNonQuery();
                    }

                    #endregion

                    #region 插入数据 - 拒付信息

                    strSQLRefuse.Append(@"INSERT INTO M_CHARGE_REFUSE_INFO(EXCHANGEID,ITEMNAME,SUM,REASON) VALUES(");
                    strSQLRefuse.Append(@"@EXCHANGEID,@ITEMNAME,@SUM_REFUSE,@REASON) ");

                    strCHARGENO = "DELETE FROM M_CHARGE_REFUSE_INFO WHERE EXCHANGEID = @EXCHANGEID ";

                    DbCommand cmdTempRefuseDelete = db.CreateCommand(CommandType.Text, strCHARGENO);
                    cmdTempRefuseDelete.Connection = conn;
                    cmdTempRefuseDelete.Transaction = trans;
                    db.AddParameter(cmdTempRefuseDelete, "EXCHANGEID", DbType.String);
                    cmdTempRefuseDelete.Prepare();


                    DbCommand cmdInsertRefuse = db.CreateCommand(CommandType.Text, strSQLRefuse.ToString());
                    cmdInsertRefuse.Connection = conn;
                    cmdInsertRefuse.Transaction = trans;


                    db.AddParameter(cmdInsertRefuse, "EXCHANGEID", DbType.String);
                    db.AddParameter(cmdInsertRefuse, "ITEMNAME", DbType.String);
                    db.AddParameter(cmdInsertRefuse, "SUM_REFUSE", DbType.Double);
                    db.AddParameter(cmdInsertRefuse, "REASON", DbType.String);
                    cmdInsertRefuse.Prepare();

                    
                    
                    // All existing refusal rows for every EXCHANGEID in the file are deleted in a
                    // first pass, before any insert. Deleting inside the insert loop would wipe
                    // the earlier refusals of a settlement that has several rows.
                    foreach (DataRow dr in dt_ChargeRefuse.Rows)
                    {
                        strMCChargeNo = dr["EXCHANGEID"].ToString();
                        db.SetParameterValue(cmdTempRefuseDelete, "EXCHANGEID", strMCChargeNo);
                        cmdTempRefuseDelete.ExecuteNonQuery();
                    }

                    foreach (DataRow dr in dt_ChargeRefuse.Rows)
                    {
                        strMCChargeNo = dr["EXCHANGEID"].ToString();

                        db.SetParameterValue(cmdInsertRefuse, "EXCHANGEID", strMCChargeNo);
                        db.SetParameterValue(cmdInsertRefuse, "ITEMNAME", dr["ITEMNAME"]);
                        // The refusal values are passed as raw row objects, not strings, into
                        // typed parameters. SUM_REFUSE is declared Double and feeds the SUM
                        // column.
                        db.SetParameterValue(cmdInsertRefuse, "SUM_REFUSE", dr["REFUSESUM"]);
                        db.SetParameterValue(cmdInsertRefuse, "REASON", dr["REASON"]);
                        cmdInsertRefuse.ExecuteNonQuery();
                    }
                    #endregion
                    // Commit is reached only after both tables are written, so a partial import
                    // never commits.
                    trans.Commit();
                    return true;
                }
                catch (Exception exp)
                {
                    // Any failure, including a missing table or a bad value, rolls back every
                    // delete and insert made so far and reports the exception text through
                    // out_message.
                    out_message = exp.Message;
                    trans.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// 回盘拒付信息查询
        /// </summary>
        /// <param name="sMc_Charge_No">收费单号</param>
        /// <param name="out_message">输出异常信息</param>
        /// <returns>回盘信息拒付明细表</returns>
        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            // On success, out_message stays empty and the DataSet holds one table named
            // Pay_Refuse. On failure, the result is null and the message is set, so callers must
            // check both.
            out_message = "";
            DataSet dsResult = new DataSet();            
            StringBuilder strBud = new StringBuilder();

            try
            {
                // The aliases MC_CHARGE_NO, REFUSE_ITEM, REFUSE_SUM and REFUSE_REASON are the
                // column names that callers of this result see.
                strBud.Append(@"SELECT EXCHANGEID AS MC_CHARGE_NO,ITEMNAME As REFUSE_ITEM, [SUM] As REFUSE_SUM, Reason As REFUSE_REASON FROM M_CHARGE_REFUSE_INFO ");
                // A null number appends nothing, giving WHERE EXCHANGEID='' and an empty table
                // rather than an error. Otherwise, quotes in the number are doubled.
                strBud.Append(@"WHERE EXCHANGEID='").Append(sMc_Charge_No == null ? null : sMc_Charge_No.Replace("'", "''")).Append("' ");

                DataTable dTRefuse = db.ExecuteDataTable(strBud.ToString());
                dTRefuse.TableName = "Pay_Refuse";

                dsResult.Tables.Add(dTRefuse);
            }
            catch (Exception exp)
            {
                out_message = exp.Message;
                dsResult = null;                
            }

            return dsResult;
        }
 
    }
}
