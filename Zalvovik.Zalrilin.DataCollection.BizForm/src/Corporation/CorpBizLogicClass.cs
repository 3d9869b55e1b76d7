/*
 * Loads the corporations an operator may use from UserFacade into a C1Combo and sets how that list
 * shows, and checks whether an application version matches a corporation type code. Both methods
 * are static and share no state.
 */
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Corporation
{
    /// <summary>
    /// 基本法人的业务逻辑类
    /// </summary>
    public sealed class CorpBizLogicClass
    {
        /// <summary>
        /// 取得操作员有权限使用的基本法人列表
        /// </summary>
        /// <param name="appInfo">要查询的应用服务器</param>
        /// <param name="operatorCorpSN">要查询的操作员行号</param>
        /// <param name="corpListComboBox">基本法人的下拉框</param>
        /// <param name="displayField">要显示在下拉框中的栏目</param>
        /// <param name="valueField">基本法对应的值</param>
        /// <param name="hiddenFields">要隐藏的字段</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1.Win.C1List.C1Combo corpListComboBox,
            string displayField, string valueField, string[] hiddenFields)
        {
            UserFacade userFacade = new UserFacade();
            DataSet dataSet = userFacade.GetOperatorCorps(appInfo, operatorCorpSN);

            // Only the first table of the returned set is bound.
            corpListComboBox.DataSource = dataSet.Tables[0];
            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;
            // With exactly one row that row is preselected; with zero or several rows no selection
            // is made.
            if (dataSet.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }


            // A null array skips hiding, leaving every column visible.
            if (hiddenFields != null)
            {
                for (int i = 0; i < hiddenFields.Length; i++)
                {
                    // Each name must match a display column of the first split.
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[i]].Visible = false;
                }
            }

            corpListComboBox.ExtendRightColumn = true;
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;

        }

        public static bool IsSameVersion(AppVersions appVersion, string corpType)
        {
            // Type "80" matches only FaultTolerantCorp, e.g. FaultTolerantCorp with "10" gives
            // false; any other version gives true.
            if (appVersion == AppVersions.NormalCorp && corpType == "80" ||
                appVersion == AppVersions.FaultTolerantCorp && corpType != "80")
            {
                return false;
            }
            return true;
        }
    }
}
