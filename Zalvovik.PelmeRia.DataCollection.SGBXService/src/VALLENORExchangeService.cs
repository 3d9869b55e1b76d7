/*
 * Stores, links and reads exchange records in M_VALLENOR_EXCHANGE_RECORD, together with their item
 * detail rows and pharmacist fee rows, and also handles approval forms, imported payment return
 * files and people kept in M_PSN_NOTINSTREET. The batch writes (saving exchanges, building
 * approval forms, deleting records and importing return files) open one connection and one
 * transaction per call, and they commit only after every row has been handled. The DataSet
 * overload of AddOrUpdateExchangeInfo turns table rows into VALLENORExchangeInfo objects and
 * passes them to the list overload, which does the actual saving. VALLENORExchangeFilter builds
 * the WHERE text and its parameter list for GetExchangeChargeNo and GetItemSummaryRecord, and
 * Value turns empty inputs into NULL string parameters for most statements after the invoice
 * checks. Several lookups are passed on unchanged to a new ExchangeService instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness.Exchange;

using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.Data.Common;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        /// <summary>
        /// Saves every record in the list in one transaction, so either all of them are written or
        /// none are. A record with an empty SN is inserted under a newly reserved serial number;
        /// any other record is updated by SN, and its item detail rows are replaced. Each record's
        /// item details and pharmacist fee rows are inserted under that record's SN.
        /// </summary>
        public void AddOrUpdateExchangeInfo(List<VALLENORExchangeInfo> exchangeInfoList)
        {

            // Both serial-number commands work on the same counter name. The update bumps the
            // counter and the read then takes the new value, so a number is reserved before it is
            // used.
            DbCommand cmdGetSN = Util.CreateGetSerialNoCommand("VALLENOR_EXCHANGE_SN");
            DbCommand cmdUpdateSN = Util.CreateUpdateSerialNoCommand("VALLENOR_EXCHANGE_SN");

            #region 新增交易流水
            // ISGS is written only by this insert. The update statement below neither sets it nor
            // binds a parameter for it, so a stored record keeps the ISGS value it was first
            // inserted with.
            string sqlInsertInfo = @"
INSERT INTO M_VALLENOR_EXCHANGE_RECORD(
SN,
DECLARE_CORP,
PSNSN,
GS_Card,
MEDICAL_TYPE,
AREA_FLAG,
OTHER_CITY_TYPE,
MEDI_ORG,
NOMEDI_ORG,
CHARGE_NO,
FEE_DATE,
BILL_COUNT,
SPECIALTYPE,
FEE_AMNT,
APPROVE_TAB_NO,
OPERATOR,
OPDATE,
DIAG_INH_NO,
START_DATE,
END_DATE,
FIRST_IN_DATE,
INH_TYPE,
INH_MODE,
Out_MODE,
Diag_Type,
Diag_Info,
BABY_COUNT,
IS_DIFFICULT,
ISGS,
ELECTRONICINVOICE_CODE,
ELECTRONICINVOICE_NO
) 
VALUES(
@SN,
@DECLARE_CORP,
@PSNSN,
@GS_Card,
@MEDICAL_TYPE,
@AREA_FLAG,
@OTHER_CITY_TYPE,
@MEDI_ORG,
@NOMEDI_ORG,
@CHARGE_NO,
@FEE_DATE,
@BILL_COUNT,
@SPECIALTYPE,
@FEE_AMNT,
@APPROVE_TAB_NO,
@OPERATOR,
@OPDATE,
@DIAG_INH_NO,
@START_DATE,
@END_DATE,
@FIRST_IN_DATE,
@INH_TYPE,
@INH_MODE,
@Out_MODE,
@Diag_Type,
@Diag_Info,
@BABY_COUNT,
@IS_DIFFICULT,
@ISGS,
@ELECTRONICINVOICE_CODE,
@ELECTRONICINVOICE_NO
);";
            // Every value is bound as a string, including the counts, the amounts and the dates,
            // so the text must be in a form the database will convert for these columns.
            DbCommand cmdInsert = db.CreateCommand(CommandType.Text, sqlInsertInfo);
            // Each name added here must match an @ placeholder in sqlInsertInfo. SetParameterValue
            // later finds the parameter by this same name.
            db.AddParameter(cmdInsert, "SN", DbType.String);
            db.AddParameter(cmdInsert, "DECLARE_CORP", DbType.String);
            db.AddParameter(cmdInsert, "PSNSN", DbType.String);
            db.AddParameter(cmdInsert, "GS_Card", DbType.String);
            db.AddParameter(cmdInsert, "MEDICAL_TYPE", DbType.String);
            db.AddParameter(cmdInsert, "AREA_FLAG", DbType.String);
            db.AddParameter(cmdInsert, "OTHER_CITY_TYPE", DbType.String);
            db.AddParameter(cmdInsert, "MEDI_ORG", DbType.String);
            db.AddParameter(cmdInsert, "NOMEDI_ORG", DbType.String);
            db.AddParameter(cmdInsert, "CHARGE_NO", DbType.String);
            db.AddParameter(cmdInsert, "FEE_DATE", DbType.String);
            db.AddParameter(cmdInsert, "BILL_COUNT", DbType.String);
            db.AddParameter(cmdInsert, "SPECIALTYPE", DbType.String);
            db.AddParameter(cmdInsert, "FEE_AMNT", DbType.String);
            db.AddParameter(cmdInsert, "APPROVE_TAB_NO", DbType.String);
            db.AddParameter(cmdInsert, "OPERATOR", DbType.String);
            db.AddParameter(cmdInsert, "OPDATE", DbType.String);
            db.AddParameter(cmdInsert, "DIAG_INH_NO", DbType.String);
            db.AddParameter(cmdInsert, "START_DATE", DbType.String);
            db.AddParameter(cmdInsert, "END_DATE", DbType.String);
            db.AddParameter(cmdInsert, "FIRST_IN_DATE", DbType.String);
            db.AddParameter(cmdInsert, "INH_TYPE", DbType.String);
            db.AddParameter(cmdInsert, "INH_MODE", DbType.String);
            db.AddParameter(cmdInsert, "Out_MODE", DbType.String);
            db.AddParameter(cmdInsert, "Diag_Type", DbType.String);
            db.AddParameter(cmdInsert, "Diag_Info", DbType.String);
            db.AddParameter(cmdInsert, "BABY_COUNT", DbType.String);
            db.AddParameter(cmdInsert, "IS_DIFFICULT", DbType.String);
            db.AddParameter(cmdInsert, "ISGS", DbType.String);
            db.AddParameter(cmdInsert, "ELECTRONICINVOICE_CODE", DbType.String);
            db.AddParameter(cmdInsert, "ELECTRONICINVOICE_NO", DbType.String);
            #endregion

            #region 修改交易流水
            // WHERE 1=1 lets the SN condition start with AND. The row is matched on SN alone, so
            // the caller's SN must be the exact stored key.
            string sqlUpdateZyInfo = @"
UPDATE M_VALLENOR_EXCHANGE_RECORD SET 
DECLARE_CORP = @DECLARE_CORP,
PSNSN = @PSNSN,
GS_Card=@GS_Card,
MEDICAL_TYPE = @MEDICAL_TYPE,
AREA_FLAG = @AREA_FLAG,
OTHER_CITY_TYPE = @OTHER_CITY_TYPE,
MEDI_ORG = @MEDI_ORG,
NOMEDI_ORG=@NOMEDI_ORG,
CHARGE_NO = @CHARGE_NO,
FEE_DATE = @FEE_DATE,
BILL_COUNT = @BILL_COUNT,
SPECIALTYPE = @SPECIALTYPE,
FEE_AMNT = @FEE_AMNT,
APPROVE_TAB_NO = @APPROVE_TAB_NO,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
DIAG_INH_NO = @DIAG_INH_NO,
START_DATE=@START_DATE,
END_DATE=@END_DATE,
FIRST_IN_DATE=@FIRST_IN_DATE,
INH_TYPE = @INH_TYPE,
INH_MODE = @INH_MODE,
Out_MODE=@Out_MODE,
Diag_Type=@Diag_Type,
Diag_Info=@Diag_Info,
BABY_COUNT=@BABY_COUNT,
IS_DIFFICULT=@IS_DIFFICULT,
ELECTRONICINVOICE_CODE=@ELECTRONICINVOICE_CODE,
ELECTRONICINVOICE_NO=@ELECTRONICINVOICE_NO
 WHERE 1=1  AND SN = @SN 
";
            // This list has no ISGS entry, which matches the SET list of sqlUpdateZyInfo.
            DbCommand cmdUpdate = db.CreateCommand(CommandType.Text, sqlUpdateZyInfo);
            db.AddParameter(cmdUpdate, "SN", DbType.String);
            db.AddParameter(cmdUpdate, "DECLARE_CORP", DbType.String);
            db.AddParameter(cmdUpdate, "PSNSN", DbType.String);
            db.AddParameter(cmdUpdate, "GS_Card", DbType.String);
            db.AddParameter(cmdUpdate, "MEDICAL_TYPE", DbType.String);
            db.AddParameter(cmdUpdate, "AREA_FLAG", DbType.String);
            db.AddParameter(cmdUpdate, "OTHER_CITY_TYPE", DbType.String);
            db.AddParameter(cmdUpdate, "MEDI_ORG", DbType.String);
            db.AddParameter(cmdUpdate, "NOMEDI_ORG", DbType.String);
            db.AddParameter(cmdUpdate, "CHARGE_NO", DbType.String);
            db.AddParameter(cmdUpdate, "FEE_DATE", DbType.String);
            db.AddParameter(cmdUpdate, "BILL_COUNT", DbType.String);
            db.AddParameter(cmdUpdate, "SPECIALTYPE", DbType.String);
            db.AddParameter(cmdUpdate, "FEE_AMNT", DbType.String);
            db.AddParameter(cmdUpdate, "APPROVE_TAB_NO", DbType.String);
            db.AddParameter(cmdUpdate, "OPERATOR", DbType.String);
            db.AddParameter(cmdUpdate, "OPDATE", DbType.String);
            db.AddParameter(cmdUpdate, "DIAG_INH_NO", DbType.String);
            db.AddParameter(cmdUpdate, "START_DATE", DbType.String);
            db.AddParameter(cmdUpdate, "END_DATE", DbType.String);
            db.AddParameter(cmdUpdate, "FIRST_IN_DATE", DbType.String);
            db.AddParameter(cmdUpdate, "INH_TYPE", DbType.String);
            db.AddParameter(cmdUpdate, "INH_MODE", DbType.String);
            db.AddParameter(cmdUpdate, "Out_MODE", DbType.String);
            db.AddParameter(cmdUpdate, "Diag_Type", DbType.String);
            db.AddParameter(cmdUpdate, "Diag_Info", DbType.String);
            db.AddParameter(cmdUpdate, "BABY_COUNT", DbType.String);
            db.AddParameter(cmdUpdate, "IS_DIFFICULT", DbType.String);
            db.AddParameter(cmdUpdate, "ELECTRONICINVOICE_CODE", DbType.String);
            db.AddParameter(cmdUpdate, "ELECTRONICINVOICE_NO", DbType.String);
            #endregion

            #region 删除交易明细信息
            // Item details are not updated in place. They are deleted by SN and then inserted
            // again from the list, so an updated record ends with exactly the detail rows it was
            // given.
            string sqlDeleteDetail = @"DELETE FROM M_VALLENOR_EXCHANGE_DETAIL 
 WHERE 1=1  AND SN = @SN ";
            DbCommand cmdDeleteDetail = db.CreateCommand(CommandType.Text, sqlDeleteDetail);
            db.AddParameter(cmdDeleteDetail, "SN", DbType.String);
            #endregion

            #region 新增交易明细
            string sqlInsertDetail = @"
INSERT INTO M_VALLENOR_EXCHANGE_DETAIL(
SN,
ITEM,
SUM,
AMOUNT
) 
VALUES(
@SN
,@ITEM
,@SUM
,@AMOUNT
);";
            // Unlike the record columns, SUM and AMOUNT are bound as Decimal. AMOUNT is filled
            // from the detail's COUNT value when the detail rows are bound below.
            DbCommand cmdInsertDetail = db.CreateCommand(CommandType.Text, sqlInsertDetail);
            db.AddParameter(cmdInsertDetail, "SN", DbType.String);
            db.AddParameter(cmdInsertDetail, "ITEM", DbType.String);
            db.AddParameter(cmdInsertDetail, "SUM", DbType.Decimal);
            db.AddParameter(cmdInsertDetail, "AMOUNT", DbType.Decimal);



            #endregion  新增交易明细

            #region 删除门特药师服务费信息
            // Fee rows are keyed by the exchange SN, the same key the detail rows use.
            string sqlDeleteYiShiFeeDetail = @"DELETE FROM M_SY_MEDICALSERVICECHARGE 
                                                            WHERE 1=1  AND sn = @SN ";
            // The fee-row delete runs only in the update branch, and only when the IsGS test
            // further down passes. A new record never triggers it.
            DbCommand cmdDeleteYiShiFeeDetail = db.CreateCommand(CommandType.Text, sqlDeleteYiShiFeeDetail);
            db.AddParameter(cmdDeleteYiShiFeeDetail, "SN", DbType.String);

            #endregion

            #region 新增门特药师服务费明细
            string sqlInsertYiShiFeeDetail = @"
                INSERT INTO M_SY_MEDICALSERVICECHARGE(
                SN,
                medi_org,
                medicalservicecharge,
                bill_count,
                fee_amnt,
                OPDATE,
                OPREATOR
                ) 
                VALUES(
                @SN
                ,@medi_org
                ,@medicalservicecharge
                ,@bill_count
                ,@fee_amnt
                ,@OPDATE
                ,@OPREATOR
                );";
            // bill_count is bound as Decimal, although the value set for it later comes from
            // Convert.ToInt32.
            DbCommand cmdInsertYiShiFeeDetail = db.CreateCommand(CommandType.Text, sqlInsertYiShiFeeDetail);
            db.AddParameter(cmdInsertYiShiFeeDetail, "SN", DbType.String);
            db.AddParameter(cmdInsertYiShiFeeDetail, "medi_org", DbType.String);
            db.AddParameter(cmdInsertYiShiFeeDetail, "medicalservicecharge", DbType.String);
            db.AddParameter(cmdInsertYiShiFeeDetail, "bill_count", DbType.Decimal);
            db.AddParameter(cmdInsertYiShiFeeDetail, "fee_amnt", DbType.Decimal);
            db.AddParameter(cmdInsertYiShiFeeDetail, "OPDATE", DbType.String);
            db.AddParameter(cmdInsertYiShiFeeDetail, "OPREATOR", DbType.String);
            #endregion  新增药师服务费

            // One variable serves every record; it is reassigned from each record's Dt_YiShi in
            // turn.
            DataTable dt;
            // The time is read once and used for every OPDATE in the batch, so all rows saved by
            // one call carry the same operation time.
            string nowSysDate = Util.GetSysDate();
            // Disposing the connection at the end of the using block also closes it, whether the
            // batch committed or threw.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // Every command must be bound to this connection and transaction before it
                        // runs; a command left unbound would run outside the transaction.
                        cmdGetSN.Connection = conn;
                        cmdGetSN.Transaction = trans;
                        // Each command is prepared once here and then run many times in the loop,
                        // with new parameter values set for every record.
                        cmdGetSN.Prepare();

                        cmdUpdateSN.Connection = conn;
                        cmdUpdateSN.Transaction = trans;
                        cmdUpdateSN.Prepare();

                        cmdInsert.Connection = conn;
                        cmdInsert.Transaction = trans;
                        cmdInsert.Prepare();

                        cmdUpdate.Connection = conn;
                        cmdUpdate.Transaction = trans;
                        cmdUpdate.Prepare();

                        cmdDeleteDetail.Connection = conn;
                        cmdDeleteDetail.Transaction = trans;
                        cmdDeleteDetail.Prepare();

                        cmdInsertDetail.Connection = conn;
                        cmdInsertDetail.Transaction = trans;
                        cmdInsertDetail.Prepare();

                        cmdInsertYiShiFeeDetail.Connection = conn;
                        cmdInsertYiShiFeeDetail.Transaction = trans;
                        cmdInsertYiShiFeeDetail.Prepare();

                        cmdDeleteYiShiFeeDetail.Connection = conn;
                        cmdDeleteYiShiFeeDetail.Transaction = trans;
                        cmdDeleteYiShiFeeDetail.Prepare();

                        // An empty list runs no statements and commits an empty transaction. A
                        // null list throws inside the try, so the batch is rolled back, the error
                        // is logged and then rethrown.
                        foreach (VALLENORExchangeInfo exchangeInfo in exchangeInfoList)
                        {
                            // An empty SN marks a new record. The counter is bumped first and then
                            // read inside the same transaction, so the number read is the one this
                            // record has just reserved.
                            if (string.IsNullOrEmpty(exchangeInfo.SN))
                            {
                                cmdUpdateSN.ExecuteNonQuery();
                                // The new SN is written back into the caller's object, so the
                                // detail and fee rows below, and the caller, see the generated
                                // key.
                                exchangeInfo.SN = cmdGetSN.ExecuteScalar().ToString();

                                // Every insert parameter is set again on each pass, so no value
                                // from the previous record is carried into this row.
                                db.SetParameterValue(cmdInsert, "SN", exchangeInfo.SN);
                                db.SetParameterValue(cmdInsert, "DECLARE_CORP", exchangeInfo.DeclareCorp);
                                db.SetParameterValue(cmdInsert, "PSNSN", exchangeInfo.PsnSN);
                                db.SetParameterValue(cmdInsert, "GS_Card", exchangeInfo.GS_Card);
                                db.SetParameterValue(cmdInsert, "MEDICAL_TYPE", exchangeInfo.MedicalType);
                                db.SetParameterValue(cmdInsert, "AREA_FLAG", exchangeInfo.AreaFlag);
                                db.SetParameterValue(cmdInsert, "OTHER_CITY_TYPE", exchangeInfo.OtherCityType);
                                db.SetParameterValue(cmdInsert, "MEDI_ORG", exchangeInfo.MediOrg);
                                db.SetParameterValue(cmdInsert, "NOMEDI_ORG", exchangeInfo.NoMEDI_ORG);
                                db.SetParameterValue(cmdInsert, "CHARGE_NO", exchangeInfo.ChargNo);
                                // An empty date string is stored as null rather than as an empty
                                // string. The same applies to the start, end and first admission
                                // dates below.
                                db.SetParameterValue(cmdInsert, "FEE_DATE", string.IsNullOrEmpty(exchangeInfo.FeeDate) ? null : exchangeInfo.FeeDate);
                                db.SetParameterValue(cmdInsert, "BILL_COUNT", exchangeInfo.BillCount);
                                db.SetParameterValue(cmdInsert, "SPECIALTYPE", exchangeInfo.Specialtype);
                                db.SetParameterValue(cmdInsert, "FEE_AMNT", exchangeInfo.FeeAmnt);
                                // The approval form number comes from the caller on both insert
                                // and update, so saving an existing record can also move it to a
                                // different approval form.
                                db.SetParameterValue(cmdInsert, "APPROVE_TAB_NO", exchangeInfo.ApproveTabNo);
                                db.SetParameterValue(cmdInsert, "OPERATOR", exchangeInfo.Operator);
                                // OPDATE is always the batch time taken once before the loop,
                                // never a value supplied by the caller.
                                db.SetParameterValue(cmdInsert, "OPDATE", nowSysDate);
                                db.SetParameterValue(cmdInsert, "DIAG_INH_NO", exchangeInfo.DiagInhNo);
                                db.SetParameterValue(cmdInsert, "START_DATE", string.IsNullOrEmpty(exchangeInfo.StartDate) ? null : exchangeInfo.StartDate);
                                db.SetParameterValue(cmdInsert, "END_DATE", string.IsNullOrEmpty(exchangeInfo.EndDate) ? null : exchangeInfo.EndDate);
                                db.SetParameterValue(cmdInsert, "FIRST_IN_DATE", string.IsNullOrEmpty(exchangeInfo.First_IN_DATE) ? null : exchangeInfo.First_IN_DATE);
                                db.SetParameterValue(cmdInsert, "INH_TYPE", exchangeInfo.InhType);
                                db.SetParameterValue(cmdInsert, "INH_MODE", exchangeInfo.InhMode);
                                db.SetParameterValue(cmdInsert, "Out_MODE", exchangeInfo.Out_Mode);
                                db.SetParameterValue(cmdInsert, "Diag_Type", exchangeInfo.Diag_Type);
                                db.SetParameterValue(cmdInsert, "Diag_Info", exchangeInfo.Diag_Info);
                                db.SetParameterValue(cmdInsert, "BABY_COUNT", exchangeInfo.Baby_Count);
                                db.SetParameterValue(cmdInsert, "IS_DIFFICULT", exchangeInfo.Is_Difficult);
                                // Only the insert path writes IsGS to the database. On the update
                                // path the same value is used only for the fee-row test.
                                db.SetParameterValue(cmdInsert, "ISGS", exchangeInfo.IsGS);

                                db.SetParameterValue(cmdInsert, "ELECTRONICINVOICE_CODE", exchangeInfo.ELECTRONICINVOICE_CODE);
                                db.SetParameterValue(cmdInsert, "ELECTRONICINVOICE_NO", exchangeInfo.ELECTRONICINVOICE_NO);
                                cmdInsert.ExecuteNonQuery();
                            }
                            else
                            {
                                // The update branch sets every parameter that sqlUpdateZyInfo uses
                                // before it runs the command, in the same way as the insert branch
                                // above.
                                db.SetParameterValue(cmdUpdate, "SN", exchangeInfo.SN);
                                db.SetParameterValue(cmdUpdate, "DECLARE_CORP", exchangeInfo.DeclareCorp);
                                db.SetParameterValue(cmdUpdate, "PSNSN", exchangeInfo.PsnSN);
                                db.SetParameterValue(cmdUpdate, "GS_Card", exchangeInfo.GS_Card);
                                db.SetParameterValue(cmdUpdate, "MEDICAL_TYPE", exchangeInfo.MedicalType);
                                db.SetParameterValue(cmdUpdate, "AREA_FLAG", exchangeInfo.AreaFlag);
                                db.SetParameterValue(cmdUpdate, "OTHER_CITY_TYPE", exchangeInfo.OtherCityType);
                                db.SetParameterValue(cmdUpdate, "MEDI_ORG", exchangeInfo.MediOrg);
                                db.SetParameterValue(cmdUpdate, "NOMEDI_ORG", exchangeInfo.NoMEDI_ORG);
                                db.SetParameterValue(cmdUpdate, "CHARGE_NO", exchangeInfo.ChargNo);
                                db.SetParameterValue(cmdUpdate, "FEE_DATE", string.IsNullOrEmpty(exchangeInfo.FeeDate) ? null : exchangeInfo.FeeDate);
                                db.SetParameterValue(cmdUpdate, "BILL_COUNT", exchangeInfo.BillCount);
                                db.SetParameterValue(cmdUpdate, "SPECIALTYPE", exchangeInfo.Specialtype);
                                db.SetParameterValue(cmdUpdate, "FEE_AMNT", exchangeInfo.FeeAmnt);
                                db.SetParameterValue(cmdUpdate, "APPROVE_TAB_NO", exchangeInfo.ApproveTabNo);
                                db.SetParameterValue(cmdUpdate, "OPERATOR", exchangeInfo.Operator);
                                db.SetParameterValue(cmdUpdate, "OPDATE", nowSysDate);
                                db.SetParameterValue(cmdUpdate, "DIAG_INH_NO", exchangeInfo.DiagInhNo);
                                db.SetParameterValue(cmdUpdate, "START_DATE", string.IsNullOrEmpty(exchangeInfo.StartDate) ? null : exchangeInfo.StartDate);
                                db.SetParameterValue(cmdUpdate, "END_DATE", string.IsNullOrEmpty(exchangeInfo.EndDate) ? null : exchangeInfo.EndDate);
                                db.SetParameterValue(cmdUpdate, "FIRST_IN_DATE", string.IsNullOrEmpty(exchangeInfo.First_IN_DATE) ? null : exchangeInfo.First_IN_DATE);
                                db.SetParameterValue(cmdUpdate, "INH_TYPE", exchangeInfo.InhType);
                                db.SetParameterValue(cmdUpdate, "INH_MODE", exchangeInfo.InhMode);
                                db.SetParameterValue(cmdUpdate, "Out_MODE", exchangeInfo.Out_Mode);
                                db.SetParameterValue(cmdUpdate, "Diag_Type", exchangeInfo.Diag_Type);
                                db.SetParameterValue(cmdUpdate, "Diag_Info", exchangeInfo.Diag_Info);
                                db.SetParameterValue(cmdUpdate, "BABY_COUNT", exchangeInfo.Baby_Count);
                                db.SetParameterValue(cmdUpdate, "IS_DIFFICULT", exchangeInfo.Is_Difficult);

                                db.SetParameterValue(cmdUpdate, "ELECTRONICINVOICE_CODE", exchangeInfo.ELECTRONICINVOICE_CODE);
                                db.SetParameterValue(cmdUpdate, "ELECTRONICINVOICE_NO", exchangeInfo.ELECTRONICINVOICE_NO);
                                // The affected-row count is not read. An SN that matches no row
                                // changes nothing here, and the steps after it still run under
                                // that SN.
                                cmdUpdate.ExecuteNonQuery();

                                // Old detail rows go before the new ones are inserted in the loop
                                // below. Reversing the order would delete the rows just inserted.
                                db.SetParameterValue(cmdDeleteDetail, "SN", exchangeInfo.SN);
                                cmdDeleteDetail.ExecuteNonQuery();

                                // Old fee rows are cleared only when IsGS holds the numeric text
                                // of VALLENORTypeEnum.SY ("0"). For any other value the rows already stored stay in place,
                                // and the rows from Dt_YiShi are added beside them.
                                if (exchangeInfo.IsGS == Convert.ToInt32(VALLENORTypeEnum.SY).ToString())
                                {
                                    db.SetParameterValue(cmdDeleteYiShiFeeDetail, "SN", exchangeInfo.SN);
                                    cmdDeleteYiShiFeeDetail.ExecuteNonQuery();
                                }
                            }
                            // 门特项目金额信息
                            foreach (ExchangeDetailInfo exchangeDetail in exchangeInfo.ExchangeDetailInfoList)
                            {
                                // The detail takes the parent's SN, including one generated above
                                // for a new record, so the detail rows always point at the record
                                // saved in this pass.
                                exchangeDetail.SN = exchangeInfo.SN;
                                db.SetParameterValue(cmdInsertDetail, "SN", exchangeDetail.SN);
                                db.SetParameterValue(cmdInsertDetail, "ITEM", exchangeDetail.Item);
                                db.SetParameterValue(cmdInsertDetail, "SUM", exchangeDetail.Sum);
                                // For example, a detail with Item "A", Sum "12.50" and COUNT 3 is
                                // stored as a row (SN, A, 12.50, 3). The decimal conversion of the
                                // text "12.50" happens in the data layer.
                                db.SetParameterValue(cmdInsertDetail, "AMOUNT", exchangeDetail.COUNT);

                                // A record with no details inserts nothing here. Because of the
                                // delete above, an updated record given an empty detail list ends
                                // up with no detail rows at all.
                                cmdInsertDetail.ExecuteNonQuery();
                            }

                            // 门特药师服务费明细
                            dt = exchangeInfo.Dt_YiShi;
                            // A null or empty fee table inserts nothing and is not an error.
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "SN", exchangeInfo.SN);
                                    // Dt_YiShi must have columns named medi_org,
                                    // medicalservicecharge, bill_count and fee_amnt. A missing
                                    // column makes the row indexer throw, and the whole batch is
                                    // then rolled back.
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "medi_org", dr["medi_org"].ToString());
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "medicalservicecharge", dr["medicalservicecharge"].ToString());
                                    // A bill_count or fee_amnt that cannot be converted throws
                                    // here. The catch below then rolls back the whole batch,
                                    // including records that were already saved.
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "bill_count", Convert.ToInt32(dr["bill_count"].ToString()));
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "fee_amnt", Convert.ToDecimal(dr["fee_amnt"].ToString()));
                                    // Fee rows share the batch time and the record's operator, not
                                    // values taken from the fee table.
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "OPDATE", nowSysDate);
                                    db.SetParameterValue(cmdInsertYiShiFeeDetail, "OPREATOR", exchangeInfo.Operator);

                                    cmdInsertYiShiFeeDetail.ExecuteNonQuery();
                                }
                            }
                        }

                        // Nothing is committed until every record in the list has been processed.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A rollback also undoes the serial-number bumps, but SNs already written
                        // into the caller's objects keep their values.
                        trans.Rollback();
                        // The error is logged only after the rollback, so a logging failure cannot
                        // leave the transaction open.
                        ExceptionManager.OutPutLog(ex);
                        // A bare throw rethrows the error with its original stack after it has
                        // been logged.
                        throw;
                    }
                }
            }



        }

        /// <summary>
        /// 根据审批单号获取电子票据信息
        /// </summary>
        /// <param name="sAppTabNo"></param>
        /// <returns></returns>
        public DataSet FillItemSummaryELECTRONICINVOICE(string sAppTabNo)
        {
            // Returns the invoice code and number of every exchange record under the given
            // approval form number.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select ELECTRONICINVOICE_CODE,ELECTRONICINVOICE_NO ");
            sbSql.Append("From M_VALLENOR_EXCHANGE_RECORD   ");
            sbSql.Append("where M_VALLENOR_EXCHANGE_RECORD.Approve_Tab_No = @APPROVE_TAB_NO ");
            // Rows with an empty code or number are left out. A row where either value is NULL
            // also fails the != test, so it is left out too.
            sbSql.Append(" AND ELECTRONICINVOICE_CODE!='' AND ELECTRONICINVOICE_NO!='' ");
            // The query runs through GetDataSetByCommand, which binds the command to a new
            // connection with no transaction.
            DbCommand cmd = db.CreateCommand(CommandType.Text, sbSql.ToString());
            db.AddParameter(cmd, "APPROVE_TAB_NO", DbType.String);
            // A null form number is sent as DBNull, and an equality test against NULL matches no
            // row, so the result is an empty table.
            db.SetParameterValue(cmd, "APPROVE_TAB_NO", (object)sAppTabNo ?? DBNull.Value);
            return GetDataSetByCommand(cmd);
        }

        /// <summary>
        /// 获取门特交易记录中电子票据信息
        /// </summary>
        /// <param name="approveSN">门特序列号</param>
        /// <returns></returns>
        private string GetExchangeELECTRONICINVOICE(string approveSN)
        {
            // Builds a list of every invoice recorded under an approval form. For example, two
            // invoices give "(C1,N1,100.00),(C2,N2,50.00)".
            string strEXCHANGEELECTRONIC = string.Empty;
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendLine(@"
                        SELECT M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT 
                        FROM M_VALLENOR_EXCHANGE_RECORD	
                        WHERE  1=1
                        ");

            // With an empty or null approveSN no filter is added, so records under every approval
            // form are read.
            if (!string.IsNullOrEmpty(approveSN))
            {
                sbSql.AppendLine("AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = @APPROVE_TAB_NO ");
            }

            // The parameter is added only when the filter text holds @APPROVE_TAB_NO. The two
            // checks must stay the same, or the SQL and its parameters will not match.
            DbCommand cmd = db.CreateCommand(CommandType.Text, sbSql.ToString());
            if (!string.IsNullOrEmpty(approveSN))
            {
                db.AddParameter(cmd, "APPROVE_TAB_NO", DbType.String);
                db.SetParameterValue(cmd, "APPROVE_TAB_NO", approveSN);
            }

            // GetDataSetByCommand always returns a new DataSet, and its result table is at
            // Tables[0].
            DataSet ds = GetDataSetByCommand(cmd);


            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Rows missing either the code or the number are skipped, so every entry in
                    // the list holds both.
                    if (!string.IsNullOrEmpty(dr["ELECTRONICINVOICE_NO"].ToString())
                     && !string.IsNullOrEmpty(dr["ELECTRONICINVOICE_CODE"].ToString()))
                    {
                        // FEE_AMNT is used as its stored text. A NULL amount gives an empty last
                        // field, as in "(C1,N1,)".
                        string str = "(" + dr["ELECTRONICINVOICE_CODE"].ToString() + "," + dr["ELECTRONICINVOICE_NO"].ToString() + "," + dr["FEE_AMNT"].ToString() + ")";
                        // A comma is put only between entries, so the result never starts or ends
                        // with one. It is empty when no row qualifies.
                        strEXCHANGEELECTRONIC += string.IsNullOrEmpty(strEXCHANGEELECTRONIC) ? str : "," + str;
                    }
                }
            }

            return strEXCHANGEELECTRONIC;
        }


        /// <summary>
        /// 校验电子票据号是否已存在（存在返回true并输出人员信息，不存在返回false并输出空字符串）
        /// </summary>
        /// <param name="code">电子票据代码</param>
        /// <param name="no">电子票据号</param>
        /// <param name="currentRowSN">当前行的发生流水</param>
        /// <param name="person">出参，人员信息姓名-身份证</param>
        public bool IsELECTRONICINVOICE(string code, string no, string currentRowSN, out string person)
        {

            // Searches three person sources for the same invoice code and number: common persons,
            // the red list and persons not in a street. A hit in any of them counts as already
            // used.
            System.Text.StringBuilder strSql = new StringBuilder();

            strSql.Append(@"SELECT NAME+'-'+IDCARD  FROM M_VALLENOR_EXCHANGE_RECORD  
                                                                INNER JOIN M_PERSON_COMMON 
		                                                            ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN 
                                WHERE ELECTRONICINVOICE_CODE = @CODE and ELECTRONICINVOICE_NO=@NO ");
            // Leaving out the current row's SN lets a record that is saved again keep its own
            // invoice without matching itself. The same condition is repeated in every branch,
            // because each SELECT of the UNION needs its own filter.
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.Append(" AND SN <> @CURRENT_SN ");
            }


            #region 2019-02-15 增加红名单及异地人员发票重复验证
            // UNION ALL keeps duplicates. Only the first row is read below, so which source it
            // comes from is not fixed.
            strSql.Append(" UNION ALL ");

            strSql.Append(@"SELECT  NAME+'-'+IDCARD FROM M_VALLENOR_EXCHANGE_RECORD  
                                                             INNER JOIN M_PSN_RED_LIST 
		                                                            ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN 
                                    WHERE ELECTRONICINVOICE_CODE = @CODE and ELECTRONICINVOICE_NO=@NO ");
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.Append(" AND SN <> @CURRENT_SN ");
            }

            strSql.Append(" UNION ALL ");

            strSql.Append(@"SELECT  NAME+'-'+IDCARD FROM M_VALLENOR_EXCHANGE_RECORD  
                                                             INNER JOIN M_PSN_NOTINSTREET 
		                                                            ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PSN_NOTINSTREET.PSNSN 
                                    WHERE ELECTRONICINVOICE_CODE = @CODE and ELECTRONICINVOICE_NO=@NO ");
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.Append(" AND SN <> @CURRENT_SN ");
            }
            #endregion

            DbCommand cmd = db.CreateCommand(CommandType.Text, strSql.ToString());
            // CODE and NO each occur once in every SELECT of the union. Each one is a single named
            // parameter, so one value serves every occurrence.
            db.AddParameter(cmd, "CODE", DbType.String);
            db.AddParameter(cmd, "NO", DbType.String);
            // A null code or number is sent as an empty string, so the query still runs.
            db.SetParameterValue(cmd, "CODE", code ?? string.Empty);
            db.SetParameterValue(cmd, "NO", no ?? string.Empty);
            // The parameter is added only when the SQL text contains @CURRENT_SN.
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                db.AddParameter(cmd, "CURRENT_SN", DbType.String);
                db.SetParameterValue(cmd, "CURRENT_SN", currentRowSN);
            }

            object result;
            // The connection exists only for this one scalar read and runs with no transaction.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                cmd.Connection = conn;
                // ExecuteScalar returns only the first column of the first row, which is one
                // person as name-ID card. With no match it returns null.
                result = cmd.ExecuteScalar();
            }

            // A NULL name or ID card makes the concatenated value DBNull, whose ToString is empty,
            // so such a match is reported as not found.
            person = result == null ? string.Empty : result.ToString();

            // The result is true exactly when a non-empty name-ID card text was found. The out
            // value is then that text; otherwise it is empty.
            if (string.IsNullOrEmpty(person))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Each call opens its own connection, outside any transaction, and closes it when the
        /// reader is done. The caller's command is bound to this connection.
        /// </summary>
        private DataSet GetDataSetByCommand(DbCommand cmd)
        {
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                cmd.Connection = conn;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // The result is loaded into a table named "Table", so callers read it as
                    // Tables[0].
                    ds.Load(reader, LoadOption.OverwriteChanges, "Table");
                }
            }
            // The connection is already closed when the DataSet is returned, so the caller reads a
            // detached copy of the rows.
            return ds;
        }

        #region 审批、录入、回盘、异地人员

        /// <summary>
        /// 保存审批表（M_VALLENOR_APPROVE_TABLE_RECORD），并把对应的未审批交易记为该审批表
        /// </summary>
        /// <param name="isGS">工伤/生育（VALLENORTypeEnum的数值）</param>
        /// <param name="localOrOther">本地外埠（空为不限）</param>
        public void AddApprove(string operatorId, DataTable dtApprove, string isGS, string localOrOther)
        {
            // One time value is used as OPDATE for every approval row written by this call.
            string sTime = Util.GetSysDate();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // Each row of dtApprove becomes its own approval form, with its own serial
                        // number, and the loop handles the rows in table order.
                        foreach (DataRow dr in dtApprove.Rows)
                        {
                            // The transaction is passed in, so the serial number is drawn as part
                            // of this batch.
                            string sn = Util.GetSerialNo("APPROVE_TABLE_NO", trans);
                            // The barcode ends with the last three digits of the serial number.
                            // For example, "7" pads to "007", and "1234" stays "1234", of which
                            // "234" is used.
                            string serialNo = sn.PadLeft(3, '0');
                            // The barcode is the ID card text, then today's date as yyMMdd taken
                            // from DateTime.Today and not from sTime, then those three digits. It
                            // is written back into the caller's DataRow, so the caller can read it
                            // after the call.
                            dr["BarCode"] = dr["IDCard"].ToString() + DateTime.Today.ToString("yyMMdd") + serialNo.Substring(serialNo.Length - 3, 3);
                            // Every new form row starts with STATUS 1 and EXP_STATUS 0. ISGS comes
                            // from the method argument for all rows, and Value turns empty cells
                            // into NULL.
                            db.ExecuteNonQuery(trans, CommandType.Text, @"INSERT INTO M_VALLENOR_APPROVE_TABLE_RECORD (SN, DECLARE_CORP, PSNSN, MEDICAL_TYPE, AREA_FLAG, OTHER_CITIES_TYPE, BRIEF, ISGS, STATUS, OPDATE, EXP_STATUS, BARCODE)
VALUES (@SN, @DECLARE_CORP, @PSNSN, @MEDICAL_TYPE, @AREA_FLAG, @OTHER_CITIES_TYPE, @BRIEF, @ISGS, 1, @OPDATE, 0, @BARCODE)",
                                db.CreateParameter("SN", DbType.String, sn), Value("DECLARE_CORP", dr["DECLARE_CORP"]), Value("PSNSN", dr["PsnSN"]),
                                Value("MEDICAL_TYPE", dr["Medical_Type"]), Value("AREA_FLAG", dr["Area_Flag"]), Value("OTHER_CITIES_TYPE", dr["Other_Cities_Type"]),
                                Value("BRIEF", dr["Brief"]), Value("ISGS", isGS), db.CreateParameter("OPDATE", DbType.String, sTime), Value("BARCODE", dr["BarCode"]));

                            // 同人员、单位、类别、工伤生育的未审批交易归入本审批表
                            StringBuilder sql = new StringBuilder(@"UPDATE M_VALLENOR_EXCHANGE_RECORD SET APPROVE_TAB_NO = @SN
WHERE APPROVE_TAB_NO IS NULL AND PSNSN = @PSNSN AND DECLARE_CORP = @DECLARE_CORP AND MEDICAL_TYPE = @MEDICAL_TYPE AND ISGS = @ISGS");
                            // This list must hold exactly the placeholders that appear in the SQL
                            // text. AREA_FLAG is added below only when its condition is added too.
                            List<DbParameter> parameters = new List<DbParameter>
                            {
                                db.CreateParameter("SN", DbType.String, sn), Value("PSNSN", dr["PsnSN"]), Value("DECLARE_CORP", dr["DECLARE_CORP"]),
                                Value("MEDICAL_TYPE", dr["Medical_Type"]), Value("ISGS", isGS)
                            };
                            // localOrOther limits only which records are attached. The form row
                            // itself stores the row's own Area_Flag.
                            if (!string.IsNullOrEmpty(localOrOther))
                            {
                                sql.Append(" AND AREA_FLAG = @AREA_FLAG");
                                parameters.Add(Value("AREA_FLAG", localOrOther));
                            }
                            // Only records with a NULL APPROVE_TAB_NO are attached. If two rows
                            // share the same person, company, medical type and ISGS, the first
                            // form takes every matching record and the second one finds none.
                            db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), parameters.ToArray());
                        }
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        // The bare throw passes the original error to the caller after the
                        // rollback and the log.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 空值按NULL的字符串参数
        /// </summary>
        private DbParameter Value(string name, object value)
        {
            // Null, DBNull and an empty string all become DBNull; any other value is sent as its
            // ToString text. For example, 0 becomes "0" and " " stays " ", because only a length
            // of zero counts as empty.
            return db.CreateParameter(name, DbType.String, value == null || value == DBNull.Value || value.ToString().Length == 0 ? DBNull.Value : (object)value.ToString());
        }

        /// <summary>
        /// 新建/更新交易（Tables[0]交易主表，列名同M_VALLENOR_EXCHANGE_RECORD；Tables[1]明细ITEM、SUM、AMOUNT）
        /// </summary>
        public void AddOrUpdateExchangeInfo(DataSet ds)
        {
            List<VALLENORExchangeInfo> exchangeInfoList = new List<VALLENORExchangeInfo>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // A missing column gives null, while a present DBNull cell gives "" through
                // Convert.ToString. Both count as empty, so a table without an SN column inserts
                // every row as a new record. DataColumnCollection.Contains ignores case, so
                // "GS_CARD" also finds a column named GS_Card.
                Func<string, string> col = name => row.Table.Columns.Contains(name) ? Convert.ToString(row[name]) : null;
                VALLENORExchangeInfo info = new VALLENORExchangeInfo
                {
                    SN = col("SN"), DeclareCorp = col("DECLARE_CORP"), PsnSN = col("PSNSN"), GS_Card = col("GS_CARD"), MedicalType = col("MEDICAL_TYPE"),
                    AreaFlag = col("AREA_FLAG"), OtherCityType = col("OTHER_CITY_TYPE"), MediOrg = col("MEDI_ORG"), NoMEDI_ORG = col("NOMEDI_ORG"),
                    ChargNo = col("CHARGE_NO"), FeeDate = col("FEE_DATE"), BillCount = col("BILL_COUNT"), Specialtype = col("SPECIALTYPE"),
                    FeeAmnt = col("FEE_AMNT"), ApproveTabNo = col("APPROVE_TAB_NO"), Operator = col("OPERATOR"), DiagInhNo = col("DIAG_INH_NO"),
                    StartDate = col("START_DATE"), EndDate = col("END_DATE"), First_IN_DATE = col("FIRST_IN_DATE"), InhType = col("INH_TYPE"),
                    InhMode = col("INH_MODE"), Out_Mode = col("OUT_MODE"), Diag_Type = col("DIAG_TYPE"), Diag_Info = col("DIAG_INFO"),
                    Baby_Count = col("BABY_COUNT"), Is_Difficult = col("IS_DIFFICULT"), IsGS = col("ISGS"),
                    ELECTRONICINVOICE_CODE = col("ELECTRONICINVOICE_CODE"), ELECTRONICINVOICE_NO = col("ELECTRONICINVOICE_NO")
                };
                // A second table is optional. Without it, every record is saved with an empty
                // detail list.
                if (ds.Tables.Count > 1)
                {
                    foreach (DataRow detail in ds.Tables[1].Rows)
                    {
                        string detailSN = Convert.ToString(detail["SN"]);
                        // A detail row with an empty SN is given to every record in Tables[0]. A
                        // row with an SN goes only to the record whose SN is the same. For
                        // example, two new records and three detail rows without an SN give each
                        // record all three details.
                        if (string.IsNullOrEmpty(detailSN) || detailSN == info.SN)
                        {
                            // Tables[1] must have SN, ITEM, SUM and AMOUNT columns. A DBNull
                            // AMOUNT makes Convert.ToInt32 throw here, before any transaction has
                            // been opened, so nothing is saved.
                            info.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = Convert.ToString(detail["ITEM"]), Sum = Convert.ToString(detail["SUM"]), COUNT = Convert.ToInt32(detail["AMOUNT"]) });
                        }
                    }
                }
                // This path does not fill Dt_YiShi on the objects it builds.
                exchangeInfoList.Add(info);
            }
            // The whole table is saved in one transaction by the list overload. SNs generated
            // there go into these new objects only, not back into the caller's DataSet rows.
            AddOrUpdateExchangeInfo(exchangeInfoList);
        }

        /// <summary>
        /// 删除未审批的交易及其明细、药师服务费
        /// </summary>
        public void DeleteExchangeInfo(List<string> exchangeSNList)
        {
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    foreach (string sn in exchangeSNList)
                    {
                        // A record is deleted only while it has no approval form. The returned row
                        // count decides whether its child rows are removed, so a record that is
                        // attached or unknown keeps its detail and fee rows.
                        if (db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_VALLENOR_EXCHANGE_RECORD WHERE SN = @SN AND APPROVE_TAB_NO IS NULL", db.CreateParameter("SN", DbType.String, sn)) > 0)
                        {
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_VALLENOR_EXCHANGE_DETAIL WHERE SN = @SN", db.CreateParameter("SN", DbType.String, sn));
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_SY_MEDICALSERVICECHARGE WHERE SN = @SN", db.CreateParameter("SN", DbType.String, sn));
                        }
                    }
                    // An empty list commits an empty transaction. An exception thrown in the loop
                    // skips this Commit, and the transaction is then disposed without being
                    // committed.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// 交易的门特药师服务费明细
        /// </summary>
        public DataSet GetYiShiItemBySN(string sExchangeSN)
        {
            // No ORDER BY is given, so the order of the rows is not fixed.
            return db.ExecuteDataSet("SELECT SN, MEDI_ORG, MEDICALSERVICECHARGE, BILL_COUNT, FEE_AMNT FROM M_SY_MEDICALSERVICECHARGE WHERE SN = @SN", db.CreateParameter("SN", DbType.String, sExchangeSN));
        }

        /// <summary>
        /// 导入工伤生育回盘：Tables[0]支付信息（VALLENORYbHuipanInfoImport），Tables[1]拒付明细；
        /// 按结算单号替换M_CHARGE_PAY_INFO、M_CHARGE_REFUSE_INFO（与异地就医回盘同表，查询共用）
        /// </summary>
        /// <param name="sSN">回盘文件的单位社保登记号</param>
        public bool ImportVALLENORHuipanInfo(DataSet dsImport, string sSN, VALLENORTypeEnum gsSYenum, out string out_message)
        {
            // The message stays empty on success and is set only in the catch block.
            out_message = string.Empty;
            string opDate = Util.GetSysDate();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (DataRow dr in dsImport.Tables[0].Rows)
                        {
                            // ToString turns a DBNull charge number into "", so an empty string is
                            // matched rather than NULL. The earlier rows for that charge number
                            // are deleted, so importing the same number again replaces its row
                            // instead of adding a second one.
                            DbParameter chargeNo = db.CreateParameter("MC_CHARGE_NO", DbType.String, dr["MC_CHARGE_NO"].ToString());
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_CHARGE_PAY_INFO WHERE MC_CHARGE_NO = @MC_CHARGE_NO", chargeNo);
                            // Dashes are removed from the four dates before they are bound, so
                            // text in the form yyyy-MM-dd is stored as yyyyMMdd. A DBNull date
                            // becomes "" first, which Value then sends as NULL. SSN is sSN on
                            // every row, and [SUM] is bracketed so the column name is read as a
                            // name.
                            db.ExecuteNonQuery(trans, CommandType.Text, @"INSERT INTO M_CHARGE_PAY_INFO (SSN, MC_CHARGE_NO, NAME, IDCARD, CHARGE_TYPE, FEE_DATE, RYRQ, CYRQ, CHARGE_DATE, [SUM], BASE_FEE, REFUSE, FEE_SELF_1, PAY_TO, MI_NAME, ISGS, OPDATE)
VALUES (@SSN, @MC_CHARGE_NO, @NAME, @IDCARD, @CHARGE_TYPE, @FEE_DATE, @RYRQ, @CYRQ, @CHARGE_DATE, @SUM_TOTAL, @TCZFJE, @JFJE, @GRFDJE, @ZFDX, @MI_NAME, @ISGS, @OPDATE)",
                                Value("SSN", sSN), db.CreateParameter("MC_CHARGE_NO", DbType.String, dr["MC_CHARGE_NO"].ToString()), Value("NAME", dr["NAME"]),
                                Value("IDCARD", dr["IDCARD"]), Value("CHARGE_TYPE", dr["CHARGE_TYPE"]), Value("FEE_DATE", dr["FEE_DATE"].ToString().Replace("-", "")),
                                Value("RYRQ", dr["Inh_In_Date"].ToString().Replace("-", "")), Value("CYRQ", dr["Inh_Out_Date"].ToString().Replace("-", "")),
                                Value("CHARGE_DATE", dr["Pay_Date"].ToString().Replace("-", "")), Value("SUM_TOTAL", dr["FEE_AMNT"]), Value("TCZFJE", dr["TCZFJE"]),
                                Value("JFJE", dr["JFJE"]), Value("GRFDJE", dr["GRFDJE"]), Value("ZFDX", dr["ZFDX"]), Value("MI_NAME", dr["MI_NAME"]),
                                db.CreateParameter("ISGS", DbType.String, Convert.ToInt32(gsSYenum).ToString()), db.CreateParameter("OPDATE", DbType.String, opDate));
                        }
                        // A refuse table is optional. Without it only pay rows are replaced.
                        if (dsImport.Tables.Count > 1)
                        {
                            // Every EXCHANGEID in the import is cleared before any row is
                            // inserted. If deletes and inserts were interleaved, a second refuse
                            // row with the same EXCHANGEID would delete the row inserted just
                            // before it.
                            foreach (DataRow dr in dsImport.Tables[1].Rows)
                            {
                                db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_CHARGE_REFUSE_INFO WHERE EXCHANGEID = @EXCHANGEID", Value("EXCHANGEID", dr["EXCHANGEID"]));
                            }
                            foreach (DataRow dr in dsImport.Tables[1].Rows)
                            {
                                db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_CHARGE_REFUSE_INFO (EXCHANGEID, ITEMNAME, [SUM], REASON) VALUES (@EXCHANGEID, @ITEMNAME, @SUM_REFUSE, @REASON)",
                                    Value("EXCHANGEID", dr["EXCHANGEID"]), Value("ITEMNAME", dr["ITEMNAME"]), Value("SUM_REFUSE", dr["SUM"]), Value("REASON", dr["REASON"]));
                            }
                        }
                        trans.Commit();
                        // True is returned only after the commit has succeeded.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        out_message = ex.Message;
                        // Unlike the other batch methods, errors here are neither logged nor
                        // rethrown. The caller learns of a failure only from the false result and
                        // the message.
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 录入非本单位（异地）人员（M_PSN_NOTINSTREET），返回新的人员编号
        /// </summary>
        /// <param name="dtPsnInfo">一行：DECLARE_CORP、IDCARD、NAME、SEX</param>
        public string InputSamplePsnInfo(DataTable dtPsnInfo)
        {
            // Only the first row is read and any further rows are ignored. An empty table throws
            // here, before a serial number has been drawn.
            DataRow row = dtPsnInfo.Rows[0];
            // The number is drawn without a transaction, and the insert that follows runs as a
            // separate call.
            string psnSN = Util.GetSerialNo("PSNSN");
            db.ExecuteNonQuery("INSERT INTO M_PSN_NOTINSTREET (PSNSN, DECLARE_CORP, IDCARD, NAME, SEX) VALUES (@PSNSN, @DECLARE_CORP, @IDCARD, @NAME, @SEX)",
                db.CreateParameter("PSNSN", DbType.String, psnSN), Value("DECLARE_CORP", row["DECLARE_CORP"]), Value("IDCARD", row["IDCARD"]),
                Value("NAME", row["NAME"]), Value("SEX", row["SEX"]));
            // The returned number is the PSNSN just written, which the caller can use to link
            // exchange records to this person.
            return psnSN;
        }

        /// <summary>
        /// 身份证号是否为本系统人员（街道版还含人员资格特殊名单）
        /// </summary>
        public bool IsExistsPerson(string idcard, string appInfo)
        {
            string sql = "SELECT COUNT(*) FROM M_PERSON_COMMON WHERE IDCARD = @IDCARD";
            // "JD" is matched without regard to case. For any other value, including null, only
            // M_PERSON_COMMON is counted.
            if (string.Equals(appInfo, "JD", StringComparison.OrdinalIgnoreCase))
            {
                // The two counts are added together in one SELECT. For example, 0 rows in the
                // common table and 1 in the red list give 1, so the result is true.
                // M_PSN_NOTINSTREET is not searched.
                sql = "SELECT (" + sql + ") + (SELECT COUNT(*) FROM M_PSN_RED_LIST WHERE IDCARD = @IDCARD)";
            }
            return Convert.ToInt32(db.ExecuteScalar(sql, db.CreateParameter("IDCARD", DbType.String, idcard))) > 0;
        }

        /// <summary>
        /// 查询非本单位（异地）人员
        /// </summary>
        public DataSet QueryOutPerson(string idcard)
        {
            // The LEFT JOINs keep a person even when the sex code or the company has no match;
            // SEX_NAME, SSN and CORP_NAME are then NULL. Several stored persons with the same ID
            // card give several rows.
            return db.ExecuteDataSet(@"SELECT M_PSN_NOTINSTREET.PSNSN, M_PSN_NOTINSTREET.IDCARD, M_PSN_NOTINSTREET.NAME AS PSN_NAME, M_PSN_NOTINSTREET.SEX, D_SEX.NAME AS SEX_NAME,
    M_PSN_NOTINSTREET.DECLARE_CORP, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME
FROM M_PSN_NOTINSTREET LEFT JOIN D_SEX ON M_PSN_NOTINSTREET.SEX = D_SEX.CODE
    LEFT JOIN M_CORPORATION_COMMON ON M_PSN_NOTINSTREET.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
WHERE M_PSN_NOTINSTREET.IDCARD = @IDCARD", db.CreateParameter("IDCARD", DbType.String, idcard));
        }

        /// <summary>
        /// 查询回盘结算数据（与异地就医共用）
        /// </summary>
        public DataSet QueryPay_Detail(string[] QueryCondition, string appInfo, out string out_message)
        {
            // A new ExchangeService is created for each call, and both the result and the message
            // come from it.
            return new ExchangeService().QueryPay_Detail(QueryCondition, appInfo, out out_message);
        }

        /// <summary>
        /// 查询结算单的拒付明细（与异地就医共用）
        /// </summary>
        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            return new ExchangeService().QueryPay_Refuse(sMc_Charge_No, out out_message);
        }

        /// <summary>
        /// 设置单位的联系人、联系电话（S_LINK，有则修改）
        /// </summary>
        public bool SetPsnToCorps(string name, string tel, string corpsn, out string message)
        {
            // The message stays empty unless an exception is caught.
            message = string.Empty;
            try
            {
                ExchangeService exchangeService = new ExchangeService();
                // A row already present for the company decides between the two save modes.
                // SaveLink gets true when none was found.
                bool exists = exchangeService.QueryLinkInfoByCorp(corpsn).Tables[0].Rows.Count > 0;
                // The values are passed in the order company, name, telephone.
                return exchangeService.SaveLink(!exists, corpsn, new[] { corpsn, name, tel });
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 修改非本单位（异地）人员的申报单位
        /// </summary>
        public bool UpdateOutPersonCorp(string idcard, string corpsn)
        {
            // Every stored person with this ID card is moved to the new company. The result is
            // true when at least one row changed, and an empty corpsn is stored as NULL through
            // Value.
            return db.ExecuteNonQuery("UPDATE M_PSN_NOTINSTREET SET DECLARE_CORP = @DECLARE_CORP WHERE IDCARD = @IDCARD",
                Value("DECLARE_CORP", corpsn), db.CreateParameter("IDCARD", DbType.String, idcard)) > 0;
        }

        /// <summary>
        /// 获取单位联系人信息（与异地就医共用S_LINK）
        /// </summary>
        public DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN)
        {
            return new ExchangeService().GetMedicalLinkInfo(sCorpSN, operatorSN);
        }

        /// <summary>
        /// 获取医院名称（与异地就医共用）
        /// </summary>
        public string getHOS_Name(string hosCode)
        {
            // This call is passed to a new ExchangeService unchanged.
            return new ExchangeService().getHOS_Name(hosCode);
        }

        /// <summary>
        /// 获取医院等级名称
        /// </summary>
        private string getHOS_LEVEL_Name(string hosLevel)
        {
            object name = db.ExecuteScalar("SELECT NAME FROM D_HOS_LEVEL WHERE CODE = @CODE", db.CreateParameter("CODE", DbType.String, hosLevel));
            // Both a missing row (null) and a NULL name (DBNull) give an empty string.
            return name == null || name == DBNull.Value ? string.Empty : name.ToString();
        }

        /// <summary>
        /// 交易筛选条件：appTabNo为空时取未审批的，空条件不限；本地外埠为空时不限外地类别
        /// </summary>
        private string VALLENORExchangeFilter(List<DbParameter> parameters, string appTabNo, string personSN, string corpSN, string medicalType, string areaFlag, string otherCityType, string isGS)
        {
            // The conditions are appended to the caller's list, so each query needs a fresh list.
            // The parameters added here must match the placeholders in the returned text.
            StringBuilder sql = new StringBuilder();
            if (string.IsNullOrEmpty(appTabNo))
            {
                // An empty approval number selects only records not yet attached to any form.
                sql.Append(" WHERE M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL");
            }
            else
            {
                sql.Append(" WHERE M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = @APPROVE_TAB_NO");
                parameters.Add(Value("APPROVE_TAB_NO", appTabNo));
            }
            // The two arrays are matched by index, so their order must stay the same. Each column
            // name is also used as its parameter name through {0}.
            string[] columns = { "PSNSN", "DECLARE_CORP", "MEDICAL_TYPE", "ISGS", "AREA_FLAG" };
            string[] values = { personSN, corpSN, medicalType, isGS, areaFlag };
            for (int i = 0; i < columns.Length; i++)
            {
                if (!string.IsNullOrEmpty(values[i]))
                {
                    // For example, personSN "P1" and isGS "0", with the rest empty, give " WHERE
                    // ...APPROVE_TAB_NO IS NULL AND ...PSNSN = @PSNSN AND ...ISGS = @ISGS" and the
                    // parameters PSNSN and ISGS.
                    sql.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.{0} = @{0}", columns[i]);
                    parameters.Add(Value(columns[i], values[i]));
                }
            }
            // The other-city type is tested only when an area flag is given. If the type is empty,
            // only records whose type is NULL or '' match.
            if (!string.IsNullOrEmpty(areaFlag))
            {
                if (string.IsNullOrEmpty(otherCityType))
                {
                    sql.Append(" AND (M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL OR M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
                }
                else
                {
                    sql.Append(" AND M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = @OTHER_CITY_TYPE");
                    parameters.Add(Value("OTHER_CITY_TYPE", otherCityType));
                }
            }
            return sql.ToString();
        }

        /// <summary>
        /// 把交易的收费单据号（逗号分隔）写入审批表行FEE_CODE，非定点医院名称写入OutHosp_Names，工伤证号写入GS_ID
        /// </summary>
        private void GetExchangeChargeNo(string personSN, string corpSN, string medicalType, string areaFlag, string otherCityType, string isGS, DataRow drApprove, string appTabNo)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            // The filter fills the parameter list, which the query on the next line then uses.
            string where = VALLENORExchangeFilter(parameters, appTabNo, personSN, corpSN, medicalType, areaFlag, otherCityType, isGS);
            // ORDER BY SN makes the joined lists follow the SN text order.
            DataTable dt = db.ExecuteDataTable("SELECT CHARGE_NO, NOMEDI_ORG, GS_CARD FROM M_VALLENOR_EXCHANGE_RECORD" + where + " ORDER BY SN", parameters.ToArray());
            List<string> chargeNos = new List<string>();
            List<string> outHosps = new List<string>();
            List<string> gsCards = new List<string>();
            // Empty values are skipped and duplicates are kept. Three records with charge numbers
            // "A", "" and "A" give "A,A".
            foreach (DataRow dr in dt.Rows)
            {
                if (!string.IsNullOrEmpty(dr["CHARGE_NO"].ToString()))
                {
                    chargeNos.Add(dr["CHARGE_NO"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["NOMEDI_ORG"].ToString()))
                {
                    outHosps.Add(dr["NOMEDI_ORG"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["GS_CARD"].ToString()))
                {
                    gsCards.Add(dr["GS_CARD"].ToString());
                }
            }
            // GS_ID is written only when the column exists and at least one card was found;
            // otherwise its value is left as it was.
            if (drApprove.Table.Columns.Contains("GS_ID") && gsCards.Count > 0)
            {
                drApprove["GS_ID"] = string.Join(",", gsCards.ToArray());
            }
            // FEE_CODE is always set, to "" when no charge number was found. The column must
            // exist, or this assignment throws.
            drApprove["FEE_CODE"] = string.Join(",", chargeNos.ToArray());
            if (drApprove.Table.Columns.Contains("OutHosp_Names") && outHosps.Count > 0)
            {
                string names = string.Join(",", outHosps.ToArray());
                // The joined names are cut to 70 characters and "..." is added. An 80-character
                // list becomes 70 characters plus "...", then wrapped in parentheses, for 75
                // characters in all.
                drApprove["OutHosp_Names"] = "(" + (names.Length > 70 ? names.Substring(0, 70) + "..." : names) + ")";
            }
        }

        /// <summary>
        /// 把审批表下交易的收费单据号（逗号分隔）写入上报行FEE_CODE（工伤证号写入GS_ID）
        /// </summary>
        private void GetExportExchangeChargeNo(string isGS, DataRow drExport, string sn)
        {
            // Only the ISGS value and the approval number filter the records here. If sn is empty,
            // all unattached records of that ISGS are used instead.
            GetExchangeChargeNo(null, null, null, null, null, isGS, drExport, sn);
        }

        /// <summary>
        /// 一组交易的明细按项目汇总（appTabNo为空时取未审批的）
        /// </summary>
        private DataSet GetItemSummaryRecord(string appTabNo, string personSN, string corpSN, string medicalType, string areaFlag, string otherCityType, string isGS)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            string where = VALLENORExchangeFilter(parameters, appTabNo, personSN, corpSN, medicalType, areaFlag, otherCityType, isGS);
            // The INNER JOIN leaves out records that have no detail rows. For example, two records
            // with item A of 10 and 5, and amounts 1 and 2, give one row: A, SUMMARY 15, COUNT 3.
            return db.ExecuteDataSet(@"SELECT M_VALLENOR_EXCHANGE_DETAIL.ITEM, SUM(M_VALLENOR_EXCHANGE_DETAIL.SUM) AS SUMMARY, SUM(M_VALLENOR_EXCHANGE_DETAIL.AMOUNT) AS COUNT
FROM M_VALLENOR_EXCHANGE_RECORD INNER JOIN M_VALLENOR_EXCHANGE_DETAIL ON M_VALLENOR_EXCHANGE_RECORD.SN = M_VALLENOR_EXCHANGE_DETAIL.SN" + where + " GROUP BY M_VALLENOR_EXCHANGE_DETAIL.ITEM", parameters.ToArray());
        }

        /// <summary>
        /// 按项目汇总填写分类金额及合计：生育（isGSFlag）按生育口径（flag为普通门诊），否则flag为true按门诊、false按住院口径
        /// </summary>
        private void FillItemSummaryAmnt(DataRow row, DataSet dsItemSummary, bool flag, bool isGSFlag)
        {
            ItemSummary summary;
            // isGSFlag takes priority, and flag then only sets IsNormal. Without it, flag picks
            // DiaItemSummary when true and InHItemSummary when false.
            if (isGSFlag)
            {
                summary = new SYDiaItemSummary(dsItemSummary) { IsNormal = flag };
            }
            else
            {
                summary = flag ? (ItemSummary)new DiaItemSummary(dsItemSummary) : new InHItemSummary(dsItemSummary);
            }
            // The chosen summary fills the row through the shared ExchangeService helper.
            ExchangeService.FillItemSummaryColumns(row, summary);
        }

        /// <summary>
        /// 按医事服务费汇总填写一、二、三级医院的普通、专家、急诊人次和金额
        /// </summary>
        private void FillYiShiSummaryAmnt(DataRow row, DataSet dsYiShiSummary)
        {
            SYYiShiSummary summary = new SYYiShiSummary(dsYiShiSummary);
            // The three nested lists give 18 names, such as "ONE_NORMAL_COUNT" or
            // "THREE_EMERGENCY_AMNT". Only names that are columns of the row are filled.
            foreach (string level in new[] { "ONE", "TWO", "THREE" })
            {
                foreach (string kind in new[] { "NORMAL", "PRO", "EMERGENCY" })
                {
                    foreach (string value in new[] { "COUNT", "AMNT" })
                    {
                        string name = level + "_" + kind + "_" + value;
                        if (row.Table.Columns.Contains(name))
                        {
                            // Each name filled here must also be a public property of
                            // SYYiShiSummary with exactly the same case. Otherwise GetProperty
                            // returns null and the GetValue call throws.
                            row[name] = typeof(SYYiShiSummary).GetProperty(name).GetValue(summary, null);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
