/*
 * Static helpers that bind corporation lists from CommonFacade into a C1Combo and cache
 * corporation data in OperatorInfo. Both list fillers follow the same steps: fetch a DataSet, bind
 * its first table through a DataView, set the value and display members, pre-select when exactly
 * one row comes back, hide the named columns, autosize every column, and turn off headers and
 * footers. The overload without onlyNormal forwards to the full one with onlyNormal set to true.
 * IsSameVersion compares an AppVersions value with a corporation type code, and SetOperatorCorps
 * fills OperatorInfo.AllCorps, PartCorps and CorpRange from the facade.
 */
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Corporation
{
    /// <summary>
    /// 单位业务逻辑类
    /// </summary>
    public sealed class CorpBizLogicClass
    {
        /// <summary>
        /// 取业务经办机构存取
        /// </summary>
        /// <param name="appInfo">系统名称，参数地区代码+标示+年份组成</param>
        /// <param name="operatorCorpSN">业务经办机构编码</param>
        /// <param name="corpListComboBox">下拉列表</param>
        /// <param name="displayField">显示列</param>
        /// <param name="valueField">值列</param>
        /// <param name="hiddenFields">隐藏列</param>
        /// <param name="onlyNormal">是否区分正常待遇和冲抵待遇单位</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields, bool onlyNormal, bool Is9000 = false)
        {
            CommonFacade clsFacade = new CommonFacade();
            // Only Tables[0] of the result is used, both for binding and for the row-count check
            // below.
            DataSet dsTemp = clsFacade.GetOperatorCorps(appInfo, operatorCorpSN, onlyNormal, Is9000);

            DataView dvTemp = new System.Data.DataView();
            dvTemp.Table = dsTemp.Tables[0];

            //加载单位数据
            corpListComboBox.DataSource = dvTemp;

            //下拉列表选项
            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;

            // A single corporation is selected automatically, so a caller that checks
            // SelectedIndex, such as a query form, passes without user action; with any other row
            // count no selection is made here.
            if (dsTemp.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }

            if (hiddenFields != null)
            {
                for (int intTemp = 0; intTemp < hiddenFields.Length; intTemp++)
                {
                    // Each name is used as a column key, so it has to match a column of the bound
                    // table; passing null hides nothing.
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[intTemp]].Visible = false;
                }
            }

            for (int intTemp = 0; intTemp < corpListComboBox.Splits[0].DisplayColumns.Count; intTemp++)
            {
                // Autosizing walks every display column, hidden ones included, after the hiding
                // step.
                corpListComboBox.Splits[0].DisplayColumns[intTemp].AutoSize();
            }

            corpListComboBox.ExtendRightColumn = true;
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;
        }
        /// <summary>
        /// 取业务经办机构存取
        /// </summary>
        /// <param name="appInfo">系统名称，参数地区代码+标示+年份组成</param>
        /// <param name="operatorCorpSN">业务经办机构编码</param>
        /// <param name="corpListComboBox">下拉列表</param>
        /// <param name="displayField">显示列</param>
        /// <param name="valueField">值列</param>
        /// <param name="hiddenFields">隐藏列</param>
        public static void GetOperatorPartCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields)
        {
            CommonFacade clsFacade = new CommonFacade();
            // Same binding steps as GetOperatorCorpList, but the rows come from GetCorpsList, and
            // there is no onlyNormal or Is9000 choice.
            DataSet dsTemp = clsFacade.GetCorpsList(appInfo, operatorCorpSN);

            DataView dvTemp = new System.Data.DataView();
            dvTemp.Table = dsTemp.Tables[0];

            //加载单位数据
            corpListComboBox.DataSource = dvTemp;

            //下拉列表选项
            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;

            if (dsTemp.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }

            if (hiddenFields != null)
            {
                for (int intTemp = 0; intTemp < hiddenFields.Length; intTemp++)
                {
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[intTemp]].Visible = false;
                }
            }

            for (int intTemp = 0; intTemp < corpListComboBox.Splits[0].DisplayColumns.Count; intTemp++)
            {
                corpListComboBox.Splits[0].DisplayColumns[intTemp].AutoSize();
            }

            corpListComboBox.ExtendRightColumn = true;
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;
        }
        /// <summary>
        /// 取业务经办机构存取
        /// </summary>
        /// <param name="appInfo">系统名称，参数地区代码+标示+年份组成</param>
        /// <param name="operatorCorpSN">业务经办机构编码</param>
        /// <param name="corpListComboBox">下拉列表</param>
        /// <param name="displayField">显示列</param>
        /// <param name="valueField">值列</param>
        /// <param name="hiddenFields">隐藏列</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields, bool Is9000 = false)
        {
            // A seven-argument call whose last argument is a bool binds here rather than to the
            // eight-parameter overload, because C# prefers the candidate that needs no default
            // filled in; that bool then arrives as Is9000.
            GetOperatorCorpList(appInfo, operatorCorpSN, corpListComboBox, displayField, valueField, hiddenFields, true, Is9000);
        }

        /// <summary>
        /// 判断系统和单位类型标示一致
        /// </summary>
        /// <param name="appVersion"></param>
        /// <param name="corpType"></param>
        /// <returns></returns>
        public static bool IsSameVersion(AppVersions appVersion, string corpType)
        {

            // Ptdw matches codes 81 and 84, and Zjrc matches 82 and 83. Jd
            // matches any other code, including null or empty. Any other version never matches.
            if (appVersion == AppVersions.Ptdw && (corpType == "81" || corpType == "84"))
            {
                return true;
            }

            if (appVersion == AppVersions.Zjrc && (corpType == "82" || corpType == "83"))
            {
                return true;
            }

            // Expressed as two negated pairs, this is true for Jd whenever the code is none of 81,
            // 82, 83 or 84.
            if (appVersion == AppVersions.Jd && (!(corpType == "82" || corpType == "83")) && !(corpType == "81" || corpType == "84"))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 将业务经办机构列表写入缓存
        /// </summary>
        public static void SetOperatorCorps()
        {
            CommonFacade clsFacade = new CommonFacade();
            //缓存业务经办机构数据
            DataSet dstmp = clsFacade.GetCorps(AppVersionInfo.App_info);
            // AllCorps holds the full set returned for the current app info, while PartCorps is
            // keyed on OperatorInfo.CorpSn, which has to be set before this runs.
            OperatorInfo.AllCorps = dstmp;
            OperatorInfo.PartCorps = clsFacade.GetOperatorPartCorps(OperatorInfo.CorpSn);//业务经办机构列表
            //缓存业务经办机构范围
            System.Text.StringBuilder strCorpRange = new System.Text.StringBuilder("");
            for (int intTemp = 0; intTemp < dstmp.Tables[0].Rows.Count; intTemp++)
            {
                // Each CorpSN gets a trailing comma, so rows A, B and C build "A,B,C," before the
                // trim below.
                strCorpRange.Append(dstmp.Tables[0].Rows[intTemp]["CorpSN"]).Append(",");
            }
            // Removes the final comma: "A,B,C," becomes "A,B,C" and a single row "A," becomes "A",
            // while with no rows CorpRange stays empty.
            if (strCorpRange.Length > 1)
            {
                strCorpRange.Remove(strCorpRange.Length - 1, 1);
            }
            OperatorInfo.CorpRange = strCorpRange.ToString();
        }
    }
}
