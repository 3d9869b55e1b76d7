/*
 * Serves read-only lookups of insured persons and companies by building SQL text and running it
 * through OleDbHelper, returning DataSets or DataTables. Every caller-supplied value passes
 * through Util first. Ids and dates go through GetSqlNumber, which lets only decimal text through
 * and turns anything else into NULL. Free text goes through GetSqlText and is placed inside single
 * quotes. QueryPsnInfo is the one composite call: it runs three private queries for one person and
 * gathers their renamed tables into a single new DataSet.
 */
using System;
using System.Linq;
using System.Text;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// Derives from MarshalByRefObject, so a caller in another application domain reaches this
    /// instance through a proxy instead of receiving a copy. It has no fields, so each method
    /// depends only on its arguments and the database.
    /// </summary>
    public class QueryService : MarshalByRefObject, Zalvovik.Zalrilin.DataCollection.IService.IQueryService
    {
        #region 查询已参保职工
        /// <summary>
        /// Lists persons joined to their company and department. With every condition empty it
        /// returns all persons whose CorpSN and Dept_Id both find a match, because the inner joins
        /// drop the rest. Each filled condition adds one AND clause, so the filters combine as an
        /// intersection.
        /// </summary>
        public System.Data.DataSet QueryPsnList(QueryConditionClass condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select M_Person.PsnSN, M_Person.Name As PsnName, M_Person.IDCard, M_Corporation.Name As CorpName, M_Corporation.SSN, M_Department.Name As DeptName ");
            sb.Append("From M_Person, M_Corporation, M_Department ");
            sb.Append("Where M_Person.CorpSN = M_Corporation.CorpSN ");
            sb.Append("And M_Person.Dept_Id = M_Department.Id ");
            if (!string.IsNullOrEmpty(condition.CorpSN))
            {
                // GetSqlNumber gives back the trimmed text for a valid number and NULL otherwise,
                // so a non-numeric CorpSN yields "= NULL". That matches no row, and the SQL stays
                // well formed.
                sb.Append("And M_Person.CorpSN = ").Append(Util.GetSqlNumber(condition.CorpSN)).Append(" ");
            }
            if (!string.IsNullOrEmpty(condition.DeptId))
            {
                sb.Append("And M_Person.Dept_Id = ").Append(Util.GetSqlNumber(condition.DeptId)).Append(" ");
            }
            if (!string.IsNullOrEmpty(condition.IDCard))
            {
                // Text conditions are exact matches, not LIKE patterns; GetSqlText doubles single
                // quotes, so a'b is sent as 'a''b'.
                sb.Append("And M_Person.IDCard = '").Append(Util.GetSqlText(condition.IDCard)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.PsnName))
            {
                sb.Append("And M_Person.Name = '").Append(Util.GetSqlText(condition.PsnName)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.OpStartDate))
            {
                // Padding turns an 8-digit yyyymmdd day into the 14-digit yyyymmddhhmmss form. The
                // start gets 000000 and the end gets 999999, so both bounds take in the whole day.
                // A value that is not plain digits makes the bound NULL, and then the query
                // returns no rows.
                sb.Append("And M_Person.OpDate >= ").Append(Util.GetSqlNumber(condition.OpStartDate + "000000")).Append(" ");
            }
            if (!string.IsNullOrEmpty(condition.OpEndDate))
            {
                sb.Append("And M_Person.OpDate <= ").Append(Util.GetSqlNumber(condition.OpEndDate + "999999")).Append(" ");
            }
            if (!string.IsNullOrEmpty(condition.FeePsnType))
            {
                sb.Append("And M_Person.FeePsnType = '").Append(Util.GetSqlText(condition.FeePsnType)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.LSBS))
            {
                sb.Append("And M_Person.LSCBRYBS = '").Append(Util.GetSqlText(condition.LSBS)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.OutsideStudentSign))
            {
                sb.Append("And M_Person.OutsideStudentSign = '").Append(Util.GetSqlText(condition.OutsideStudentSign)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.SpecialMedPsnSign))
            {
                sb.Append("And M_Person.SpecialMedPsnSign = '").Append(Util.GetSqlText(condition.SpecialMedPsnSign)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.FeeMethod))
            {
                sb.Append("And M_Person.FeeMethod = '").Append(Util.GetSqlText(condition.FeeMethod)).Append("' ");
            }
            if (!string.IsNullOrEmpty(condition.MedicalSubsidy))
            {
                sb.Append("And M_Person.MedicalSubsidy = '").Append(Util.GetSqlText(condition.MedicalSubsidy)).Append("' ");
            }
            System.Data.DataSet ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            return ds;
        }
        #endregion

        #region 查询职工信息
        /// <summary>
        /// Collects three tables for one person, named BaiscInfo, ChgRecord and ChgDetail, in that
        /// order. Any exception in the three queries is caught, and the method then returns null.
        /// </summary>
        public System.Data.DataSet QueryPsnInfo(string psnSN)
        {
            System.Data.DataSet ds = null;
            try
            {
                // Each helper's table still belongs to the DataSet that OleDbHelper returned, and
                // a DataTable can sit in only one DataSet. The tables are therefore added as
                // copies; adding them directly would throw.
                ds = new System.Data.DataSet();
                //基础信息
                System.Data.DataTable dtBasicInfo = GetPsnBasicInfo(psnSN);
                //加入basicinfo表
                ds.Tables.Add(dtBasicInfo.Copy());
                //异动记录
                System.Data.DataTable dtChgRecord = GetPsnChgRecord(psnSN);
                //加入chgRecord表
                ds.Tables.Add(dtChgRecord.Copy());
                //异动明细
                System.Data.DataTable dtChgDetail = GetPsnChgDetail(psnSN);
                //加入chgDetail表
                ds.Tables.Add(dtChgDetail.Copy());
            }
            catch (Exception e)
            {
                // Drops the partly filled DataSet, so callers get either all three tables or null.
                ds = null;
            }
            return ds;
        }

        /// <summary>
        /// Returns the person's full M_Person row plus the company and department names and four
        /// hospital columns. The LEFT JOIN keeps the person when M_PsnAppointedHospital has no row,
        /// leaving the hospital columns null. More than one hospital row for the person gives more
        /// than one result row.
        /// </summary>
        private System.Data.DataTable GetPsnBasicInfo(string psnSN)
        {
            System.Data.DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(@"
                                select t.*,
                                       M_PsnAppointedHospital.Hosp_1,
                                       M_PsnAppointedHospital.Hosp_2,
                                       M_PsnAppointedHospital.Hosp_3,
                                       M_PsnAppointedHospital.Hosp_4
                                  from (Select M_Person.*,
                                               M_Corporation.Name As CorpName,
                                               M_Corporation.SSN,
                                               M_Department.Name  As DeptName
        
                                          From M_Person, M_Corporation, M_Department
                                         Where M_Person.CorpSN = M_Corporation.CorpSN
                                           And M_Person.Dept_Id = M_Department.Id
                                           And M_Person.PsnSN = ").Append(Util.GetSqlNumber(psnSN));
            sb.Append(@" ) t
                                  left join M_PsnAppointedHospital
                                    on t.PsnSN = M_PsnAppointedHospital.PsnSN  ");
            ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            // Renaming and then reading back by name returns the same table. The name carries into
            // QueryPsnInfo's DataSet because Copy keeps it.
            ds.Tables[0].TableName = "BaiscInfo";
            return ds.Tables["BaiscInfo"];
        }

        /// <summary>
        /// Lists the person's change records with the names of type, reason and operator. The
        /// reason is left-joined on both code and change type, so a record without a matching
        /// reason still appears with a null ChgReason. The inner joins to D_PsnChgType and S_User
        /// drop records whose type or operator has no match.
        /// </summary>
        private System.Data.DataTable GetPsnChgRecord(string psnSN)
        {
            System.Data.DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            sb.Append("Select M_PsnChgRecord.PsnChgSN, D_PsnChgType.Name As ChgType, V_Psn_Chg_Reason.Name As ChgReason, S_User.Name As Operator, M_PsnChgRecord.OpDate ");
            sb.Append("From ((M_PsnChgRecord Left Join V_Psn_Chg_Reason On (M_PsnChgRecord.ChgReason = V_Psn_Chg_Reason.Code) And (M_PsnChgRecord.ChgType = V_Psn_Chg_Reason.Chg_Type)) ");
            sb.Append("Inner Join D_PsnChgType On M_PsnChgRecord.ChgType = D_PsnChgType.Code) ");
            sb.Append("Inner Join S_User On M_PsnChgRecord.Operator = S_User.OperatorSN ");
            sb.Append("Where M_PsnChgRecord.PsnSN = ").Append(Util.GetSqlNumber(psnSN)).Append(" ");
            ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            ds.Tables[0].TableName = "ChgRecord";
            return ds.Tables["ChgRecord"];
        }

        /// <summary>
        /// Returns every detail row of every change record of the person, with all columns of both
        /// tables side by side.
        /// </summary>
        private System.Data.DataTable GetPsnChgDetail(string psnSN)
        {
            System.Data.DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            sb.Append("Select * From M_PsnChgDetail, M_PsnChgRecord ");
            sb.Append("Where M_PsnChgDetail.PsnChgSN = M_PsnChgRecord.PsnChgSN ");
            sb.Append("And PsnSN = ").Append(Util.GetSqlNumber(psnSN));
            ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            ds.Tables[0].TableName = "ChgDetail";
            return ds.Tables["ChgDetail"];
        }
        #endregion

        #region 查询职工异动明细
        /// <summary>
        /// Gives one change record's details as item name, old display value and new display value.
        /// Only fields listed in M_FieldCanBeChanged under the same TableName and FieldName appear.
        /// </summary>
        public System.Data.DataSet QueryPsnChgDetail(string psnChgSN)
        {
            System.Data.DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            sb.Append("Select M_FieldCanBeChanged.FieldDisplayName As Item_Name, M_PsnChgDetail.OldDisplayValue As Old_Value, M_PsnChgDetail.NewDisplayValue As New_Value ");
            sb.Append("From M_PsnChgDetail, M_FieldCanBeChanged ");
            sb.Append("Where M_PsnChgDetail.TableName = M_FieldCanBeChanged.TableName ");
            sb.Append("And M_PsnChgDetail.FieldName = M_FieldCanBeChanged.FieldName ");
            sb.Append("And M_PsnChgDetail.PsnChgSN = ").Append(Util.GetSqlNumber(psnChgSN));
            ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            return ds;
        }
        #endregion
        #region 单位异动

        /// <summary>
        /// 获取单位异动记录
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <returns>单位异动记录表</returns>
        public System.Data.DataTable GetCorpChRecord(string corpSN)
        {
            // Both joins are LEFT, so a company change record keeps its row with null names when
            // the type or operator lookup fails.
            System.Data.DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(@"select c.*,t.Name as CorpChgTypeName,u.Name as OperatorName from (M_CORPCHGRECORD c ");
            sb.Append(@" left join D_CORPCHGTYPE t on c.CORPCHGTYPE = t.CODE) ");
            sb.Append(@" left join S_User u on c.operator = u.operatorSN ");
            sb.AppendFormat(" where c.corpSN = {0}", Util.GetSqlNumber(corpSN));
            ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            ds.Tables[0].TableName = "ChgRecord";
            return ds.Tables["ChgRecord"];
        }



        /// <summary>
        /// 获取单位异动条目
        /// </summary>
        /// <param name="CorpChgSN">单位异动编号</param>
        /// <returns>单位异动条目表</returns>
        public System.Data.DataTable GetCorpChgDetail(string CorpChgSN)
        {
            System.Data.DataSet ds = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(" select c.*,f.FieldDisplayName from M_CorpChgDetail c ");
            // The inner join drops detail rows whose TableName and FieldName pair is not
            // registered in M_FieldCanBeChanged.
            sb.Append(" inner join M_FieldCanBeChanged f on c.fieldName=f.fieldName and c.TableName = f.TableName ");
            // The constant 1=1 lets the following condition start with "and".
            sb.Append(" where 1=1 ");
            sb.AppendFormat(" and c.corpChgSN={0}", Util.GetSqlNumber(CorpChgSN));
            ds = OleDbHelper.ExecuteDataSet(sb.ToString());
            ds.Tables[0].TableName = "ChgDetail";
            return ds.Tables["ChgDetail"];
        }
        #endregion
    }
}
