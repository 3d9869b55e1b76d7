/*
 * Supports the personal-information query by binding the company and payer-type combos with a
 * leading 全部 entry. It runs the person search through QueryFacade and reshapes each hit into the
 * fixed detail columns the form reads by name. For one person it also gathers the salary, change
 * and contract tables. It also turns dictionary codes and operator ids into names and checks
 * ID-card length. Every value comes from facade calls made fresh on each use, and nothing is
 * cached or shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;

// 综合查询——个人基本信息（QueryPsnInfoForm）所调用的查询辅助类，经本程序的 Facade 取数。
namespace Zalvovik.PelmeRia.DataCollection.BizLogic
{
    /// <summary>
    /// 控件数据绑定
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// 绑定操作员可操作的单位，第一项为“全部”
        /// </summary>
        public static void BindCorpList(C1Combo cboCorp, string corpSN)
        {
            // GetOperatorCorpList binds the combo with Name shown and CorpSN as the value. It uses
            // the passed serial, or the logged-in operator's company when that serial is null or
            // empty. The cast on the next line relies on that call having set a DataView as
            // DataSource.
            BizForm.Corporation.CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, string.IsNullOrEmpty(corpSN) ? OperatorInfo.CorpSn : corpSN, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, false);
            DataTable dt = ((DataView)cboCorp.DataSource).Table;
            DataRow dr = dt.NewRow();
            dr["Name"] = "全部";
            // Only Name is filled, so the 全部 row's CorpSN is DBNull. Inserting it at position 0 of
            // the underlying table puts it first in the list.
            dt.Rows.InsertAt(dr, 0);
        }

        /// <summary>
        /// 绑定缴费人员类别，第一项为空（全部）
        /// </summary>
        public static void BindFreePsnType(C1Combo cboFreePsnType)
        {
            // The D_FEEPSNTYPE dictionary is fetched again on every call; only its first table is
            // used.
            DataTable dt = new CommonFacade().GetDictionaryExtension("D_FEEPSNTYPE").Tables[0];
            DataRow dr = dt.NewRow();
            // An empty CODE is the value read back when 全部 is chosen, which means no payer-type
            // filter.
            dr["CODE"] = "";
            dr["NAME"] = "全部";
            dt.Rows.InsertAt(dr, 0);
            cboFreePsnType.DataSource = dt.DefaultView;
            cboFreePsnType.ValueMember = "CODE";
            cboFreePsnType.DisplayMember = "NAME";
            // Index 0 is the inserted 全部 row, so the combo starts unfiltered.
            cboFreePsnType.SelectedIndex = 0;
        }

        /// <summary>
        /// 把数据绑定到表格，null 清空表格
        /// </summary>
        public static void DataSourceToControl(C1FlexGrid grid, DataTable dt)
        {
            // Passing null unbinds the grid and leaves it empty.
            grid.DataSource = dt;
        }
    }

    /// <summary>
    /// 个人信息查询
    /// </summary>
    public static class PersonInfoBLL
    {
        /// <summary>窗体按名称读取的个人明细列；本库没有的列为空</summary>
        private static readonly string[] DetailColumns = { "SSN", "ID_CARD", "PERSON_NAME", "PSN_STATUS_NAME", "SEX_NAME", "BIRTH", "FEEPSNTYPE_NAME", "CORP_NAME", "DEPT_NAME", "NATION_NAME", "WORK_DATE", "EDUCATION_NAME", "RESIDENTTYPE_NAME", "RESIDENT", "RESIDENTADDR", "ZIP", "TEL", "LINKMAN", "LINKMAN_TEL", "ADDRESS", "MOBILE_PHONE", "CC_ZIP", "TRANSTYPE_NAME", "HOSP_NAME", "PSN_DELE_FEE_TYPE", "WJZJLX", "PSND_DELE_FEE_ACCOUNT", "DEPUTY_BANK", "FOREIGNER_RESIDE_NO", "HOSP_2_NAME", "DEPUTY_BANK_NAME", "WJZJHM", "HOSP_3_NAME", "DEPUTY_BANK_ACCOUNT", "COUNTRY", "FEE_LAST_TIME", "HOSP_4_NAME", "FEE_FIRST_TIME", "NEWBASELEV", "LIST_ADDR", "LIST_ADDR_ZIP", "RESIDENTCODE", "HANDICAPCERTCODE", "RESIDENTENDTIME", "PSN_SPECIAL", "REG_ARD_TIME", "BXH", "HOSP_5_NAME", "RETIRE_DATE", "REAL_CORP_NAME", "RETIRETYPE_NAME", "CONF_DATE", "SOCIALIZED_STREET", "MARRIAGE_NAME", "SPEC_DISEASE_NAME", "MEDPSNTYPE_NAME", "JOBLESS_TYPE", "ENJOY_BEGIN_TIME", "CONTINUE_TIME", "PREVIOUS_IDENTITY_END_DATE", "HM_FLAG", "HM_START_DATE", "HM_END_DATE", "GET_BILL_METHOD_NAME", "EMAIL", "PSNNO" };

        /// <summary>明细列 ← 本库个人查询结果的列</summary>
        private static readonly Dictionary<string, string> ColumnSource = new Dictionary<string, string> { { "ID_CARD", "IDCARD" }, { "PERSON_NAME", "PSNNAME" }, { "SEX_NAME", "SEX" }, { "FEEPSNTYPE_NAME", "FEEPSNTYPE" }, { "CORP_NAME", "CORPNAME" }, { "MEDPSNTYPE_NAME", "MEDPSNTYPE" }, { "PSNNO", "PSNSN" } };

        /// <summary>
        /// 按条件查询人员：0 个人明细，1 检索结果，2 参加险种，3 不参加险种，4 历史信息
        /// </summary>
        public static DataSet getPsnByCondition(string psnno, string idCard, string name, string corpSN, string deptId, string feePsnType, string startDate, string endDate)
        {
            // Dots are stripped from both date bounds before the query, so yyyy.MM.dd becomes
            // yyyyMMdd. Only the first result table is used.
            DataTable dtList = new QueryFacade().QueryPsnInfo(corpSN, deptId, idCard, name, feePsnType, startDate.Replace(".", ""), endDate.Replace(".", ""), AppVersionInfo.App_info).Tables[0];
            DataSet ds = new DataSet();
            // With no hits the DataSet has no tables at all, not five empty ones, so callers must
            // check the table count before indexing.
            if (dtList.Rows.Count == 0)
            {
                return ds;
            }
            // Table 0 holds one all-string row per hit, with every column in DetailColumns.
            // Columns the search result lacks stay DBNull.
            DataTable dtDetail = new DataTable("PSN_BASICINFO");
            foreach (string column in DetailColumns)
            {
                dtDetail.Columns.Add(column, typeof(string));
            }
            // ICCP here, and ICNP and CRRE_CLIH below, get their columns but are never filled, so
            // the form always receives them empty.
            DataTable dtJoined = new DataTable("ICCP");
            dtJoined.Columns.Add("PSNNO");
            dtJoined.Columns.Add("PHICTYPCD");
            dtJoined.Columns.Add("PENSTYPCD");
            PersonFacade personFacade = new PersonFacade();
            foreach (DataRow drList in dtList.Rows)
            {
                DataRow dr = dtDetail.NewRow();
                foreach (string column in DetailColumns)
                {
                    // Form column names are translated through ColumnSource, so PERSON_NAME reads
                    // PSNNAME. Other names are read under the same name, and those missing from
                    // the result are skipped.
                    string source = ColumnSource.ContainsKey(column) ? ColumnSource[column] : column;
                    if (dtList.Columns.Contains(source))
                    {
                        dr[column] = Convert.ToString(drList[source]);
                    }
                }
                // 窗体截取 yyyy-MM-dd 的年月显示；出生日期取自按身份证号查询的人员信息
                dr["BIRTH"] = DataConvert.GetDisplayDatetimeEx(personFacade.GetPersonByIdCard(Convert.ToString(drList["IDCARD"]), Convert.ToString(drList["CORPSN"]), AppVersionInfo.App_info).Tables[0].Rows[0]["BIRTH"]);
                // The work date is read from the search column WORKDATE and formatted the same way
                // as BIRTH.
                dr["WORK_DATE"] = DataConvert.GetDisplayDatetimeEx(drList["WORKDATE"]);
                // 定点医院取自人员医院变更查询（当前的定点医院名称）
                DataTable dtHosp = personFacade.GetPsnHospChangeInfo(Convert.ToString(drList["CORPSN"]), new[] { Convert.ToString(drList["PSNSN"]) }).Tables[0];
                // The loop guard skips hospitals entirely when the change query returns no row.
                // Otherwise row 0's Hosp_1..5_Name_New values fill HOSP_NAME and then HOSP_2_NAME
                // to HOSP_5_NAME; for example, i = 3 writes HOSP_3_NAME from Hosp_3_Name_New.
                for (int i = 1; dtHosp.Rows.Count > 0 && i <= 5; i++)
                {
                    dr[i == 1 ? "HOSP_NAME" : "HOSP_" + i + "_NAME"] = Convert.ToString(dtHosp.Rows[0]["Hosp_" + i + "_Name_New"]);
                }
                dtDetail.Rows.Add(dr);
            }
            ds.Tables.Add(dtDetail);
            // Table 1 is a copy because the original already belongs to the facade's DataSet, and
            // a DataTable can sit in only one DataSet. The tables must be added in the index order
            // the summary lists.
            ds.Tables.Add(dtList.Copy());
            ds.Tables.Add(dtJoined);
            DataTable dtNotJoined = new DataTable("ICNP");
            dtNotJoined.Columns.Add("OP_PHICTYPCD");
            dtNotJoined.Columns.Add("OP_PENSTYPCD");
            dtNotJoined.Columns.Add("OP_DATE");
            ds.Tables.Add(dtNotJoined);
            ds.Tables.Add(new DataTable("CRRE_CLIH"));
            return ds;
        }

        /// <summary>
        /// 人员明细：PSNAFNCINFO 工资，PSNCHGLIST 变更记录，PSNCHG 变更明细，PSN_REL_NO_INFO 劳动合同
        /// </summary>
        public static DataSet getPsnDetailInfoByPsnno(string psnno)
        {
            // Each query's first table is copied, since it already belongs to another DataSet. It
            // is then renamed so the form can address it by the names in the summary.
            QueryFacade queryFacade = new QueryFacade();
            DataSet ds = new DataSet();
            DataTable dtSalary = queryFacade.GetPsnDetailInfo(psnno).Tables[0].Copy();
            dtSalary.TableName = "PSNAFNCINFO";
            ds.Tables.Add(dtSalary);
            DataTable dtChgList = queryFacade.GetPsnChangeHistory(psnno).Tables[0].Copy();
            dtChgList.TableName = "PSNCHGLIST";
            ds.Tables.Add(dtChgList);
            // Empty strings leave the other three filters open, so every change detail of the
            // person is returned.
            DataTable dtChg = queryFacade.GetPsnChangeDetailRecordForReport(psnno, string.Empty, string.Empty, string.Empty).Tables[0].Copy();
            dtChg.TableName = "PSNCHG";
            ds.Tables.Add(dtChg);
            DataTable dtContract = new PersonFacade().GetPsnContractByPsnsn(psnno).Tables[0].Copy();
            dtContract.TableName = "PSN_REL_NO_INFO";
            ds.Tables.Add(dtContract);
            return ds;
        }
    }

    /// <summary>
    /// 代码、操作员名称的翻译
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// 代码的名称（字典表中没有时返回空）
        /// </summary>
        public static string GetCodeName(string codeTable, string code)
        {
            // A new LoginSvc is created per call, so the dictionary is reloaded each time.
            return new LoginSvc().GetCodesName(codeTable, code);
        }

        /// <summary>
        /// 操作员编号对应的操作员名称，找不到时返回编号
        /// </summary>
        public static string GetOperNameDes(string operatorId)
        {
            // Scans every user of the logged-in operator's company and compares OPERATORSN as
            // strings; the first match wins. An id from another company is not found and comes
            // back unchanged.
            foreach (DataRow dr in new UserFacade().GetUser(OperatorInfo.CorpSn).Tables[0].Rows)
            {
                if (Convert.ToString(dr["OPERATORSN"]) == operatorId)
                {
                    return Convert.ToString(dr["NAME"]);
                }
            }
            return operatorId;
        }
    }

    /// <summary>
    /// 输入校验
    /// </summary>
    public static class DataValidating
    {
        /// <summary>
        /// 校验公民身份号码（15位或18位）
        /// </summary>
        /// <param name="idCard">公民身份号码</param>
        /// <param name="allowEmpty">是否允许为空</param>
        public static bool checkSSN(string idCard, bool allowEmpty)
        {
            // Surrounding spaces are ignored. An empty value passes only when allowEmpty is true;
            // otherwise the length must be exactly 15 or 18, so a 17-character value shows the
            // message and returns false. Only the length is checked, not the characters.
            idCard = idCard.Trim();
            if (idCard.Length == 0 ? allowEmpty : (idCard.Length == 15 || idCard.Length == 18))
            {
                return true;
            }
            // The message is shown here, so callers only need to act on the returned bool.
            MessageBox.Show("公民身份号码应为15位或18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }

    /// <summary>
    /// 字典代码查询
    /// </summary>
    public class LoginSvc
    {
        /// <summary>
        /// 字典表中代码的名称，字典表或代码不存在时返回空
        /// </summary>
        public string GetCodesName(string codeTable, string code)
        {
            try
            {
                // Linear scan of the whole dictionary table with an exact string match on CODE;
                // the first match wins.
                foreach (DataRow dr in new CommonFacade().GetDictionaryExtension(codeTable).Tables[0].Rows)
                {
                    if (Convert.ToString(dr["CODE"]) == code)
                    {
                        return Convert.ToString(dr["NAME"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown dictionary name, is logged and ends in the
                // empty-string result.
                ExceptionManager.OutPutLog(ex);
            }
            return string.Empty;
        }
    }
}
