/*
 * Binds unit lists from UserFacade data sets into C1Combo drop-downs and stores the operator's
 * unit sets in the static OperatorInfo. Both list builders bind the first table through a
 * DataView, select the only row when there is exactly one, hide the named columns, auto-size every
 * display column and turn off headers and footers. IsSameVersion checks whether a unit type
 * belongs to the running edition. SetOperatorCorps fills OperatorInfo.AllCorps, PartCorps and a
 * comma-separated CorpRange string.
 */
using System.Collections.Generic;
using System.Text;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    /// <summary>
    /// All members are static helpers that change the given combo or OperatorInfo and return
    /// nothing, except IsSameVersion.
    /// </summary>
    public sealed class CorpBizLogicClass
    {
        /// <summary>
        /// 获取操作员单位 列表、表格相关参数
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="operatorCorpSN"></param>
        /// <param name="corpListComboBox"></param>
        /// <param name="displayField"></param>
        /// <param name="valueField"></param>
        /// <param name="hiddenFields"></param>
        /// <param name="onlyNormal">为true时只获取正常参保单位、在保单位，false则时本级所有单位</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields,bool onlyNormal)
        {
            UserFacade operatorUserFacade = new UserFacade();

            #region 获取管辖单位名称列表
            // onlyNormal is passed through as the facade's third argument; the fourth is always
            // false here.
            DataSet operatorCorps = operatorUserFacade.GetOperatorCorps(appInfo, operatorCorpSN, onlyNormal,false);

            DataView dataView = new DataView();
            // Only the first table of the returned set is bound; other tables are ignored.
            dataView.Table = operatorCorps.Tables[0];

            corpListComboBox.DataSource = dataView;
            // The value and display field names must be columns of that table for the combo to
            // bind them.
            corpListComboBox.ValueMember = valueField;//CorpSN
            corpListComboBox.DisplayMember = displayField;//CorpName
            // With a single unit the combo selects it, so the user need not pick it; with zero or
            // several rows no selection is made here.
            if (operatorCorps.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }
            if (hiddenFields != null)
            {
                for (int i = 0; i < hiddenFields.Length; i++)
                {
                    // Each name is looked up among the first split's display columns, so it must
                    // match a column name exactly.
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[i]].Visible = false;
                }
            }
            // Auto-sizing runs after hiding, over all display columns, hidden ones included.
            for (int i = 0; i < corpListComboBox.Splits[0].DisplayColumns.Count; i++)
            {
                corpListComboBox.Splits[0].DisplayColumns[i].AutoSize();
            }
            // With headers and footers off, the rightmost column is stretched to fill the
            // drop-down width.
            corpListComboBox.ExtendRightColumn = true;
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;

            #endregion 获取管辖单位名称列表完成
        }

        /// <summary>
        /// 获取全市单位列表
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="operatorCorpSN"></param>
        /// <param name="corpListComboBox"></param>
        /// <param name="displayField"></param>
        /// <param name="valueField"></param>
        /// <param name="hiddenFields"></param>
        public static void GetOperatorPartCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields)
        {
            UserFacade operatorUserFacade = new UserFacade();

            #region 获取全市单位名称列表
            // Same binding as GetOperatorCorpList, but the rows come from the facade's whole-city
            // unit list, which has no onlyNormal filter.
            DataSet operatorCorps = operatorUserFacade.GetCorpsList(appInfo, operatorCorpSN);

            DataView dataView = new DataView();
            dataView.Table = operatorCorps.Tables[0];

            corpListComboBox.DataSource = dataView;
            corpListComboBox.ValueMember = valueField;//CorpSN
            corpListComboBox.DisplayMember = displayField;//CorpName
            // As above, a single returned unit is selected at once.
            if (operatorCorps.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }
            if (hiddenFields != null)
            {
                for (int i = 0; i < hiddenFields.Length; i++)
                {
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[i]].Visible = false;
                }
            }
            for (int i = 0; i < corpListComboBox.Splits[0].DisplayColumns.Count; i++)
            {
                corpListComboBox.Splits[0].DisplayColumns[i].AutoSize();
            }
            corpListComboBox.ExtendRightColumn = true;
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;

            #endregion 获取全市单位名称列表完成
        }

        /// <summary>
        /// 默认只获取正常和在保单位
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="operatorCorpSN"></param>
        /// <param name="corpListComboBox"></param>
        /// <param name="displayField"></param>
        /// <param name="valueField"></param>
        /// <param name="hiddenFields"></param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields)
        {
            // This shorter overload always passes true, so callers get only normal, insured units.
            GetOperatorCorpList(appInfo, operatorCorpSN, corpListComboBox, displayField, valueField, hiddenFields, true);
        }

        /// <summary>
        /// 根据程序版本 判断单位类型 贵州老预算、老开户、新预算、新开户应该包含的单位是否一样
        /// 如返回false说明修改的单位和当前的程序版本类型不匹配，不能选择该单位
        /// </summary>
        /// <param name="appVersion"></param>
        /// <param name="corpType"></param>
        /// <returns></returns>
        public static bool IsSameVersion(Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.AppVersions appVersion, string corpType)
        {
            // The PTDW edition accepts only types 81 and 84, and the ZJRC edition only 82 and
            // 83. The street edition (Jd) accepts any type except 81, 82 and 83, so 84 is valid under
            // both Jd and Ptdw. Any other version returns false.
            if (appVersion == AppVersions.Ptdw && (corpType == "81" || corpType == "84"))
            {
                return true;
            }
            else if (appVersion == AppVersions.Zjrc && (corpType == "82" || corpType == "83"))
            {
                return true;
            }
            else if ((appVersion == AppVersions.Jd) && (corpType != "82" && corpType != "83" && corpType != "81"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存操作员单位信息
        /// </summary>
        public static void SetOperatorCorps()
        {
            UserFacade userFacd = new UserFacade();
            //获取全部的单位
            DataSet ds = userFacd.GetCorps(AppVersionInfo.App_info, false);
            // The full data set is stored as-is; CorpRange below is built from its first table.
            OperatorInfo.AllCorps = ds;

            //获取当前登录操作员的对应的在当前版本下的单位
            OperatorInfo.PartCorps = userFacd.GetOperatorPartCorps(OperatorInfo.CorpSn, false);

            // Joins every CorpSN with a trailing comma, e.g. rows A, B and C give "A,B,C," before
            // trimming.
            StringBuilder str = new StringBuilder("");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                str.Append(ds.Tables[0].Rows[i]["CorpSN"]).Append(",");
            }

            // Drops the final comma. No rows leave the string empty, so CorpRange becomes an empty
            // string.
            if (str.Length > 1)
            {
                str.Remove(str.Length - 1, 1);
            }

            // CorpRange holds the units from the full list, not the operator's PartCorps.
            OperatorInfo.CorpRange = str.ToString();
        }
    }
}
