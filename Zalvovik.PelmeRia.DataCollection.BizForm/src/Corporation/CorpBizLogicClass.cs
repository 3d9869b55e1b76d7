/*
 * Static helpers for the corporation screens. Two list loaders fetch corporations through
 * UserFacade and bind the first table to a C1Combo with the same layout: a single row is
 * auto-selected, named columns are hidden, columns are auto-sized, and headers and footers are
 * turned off. A wrapper overload defaults onlyNormal to true, IsSameVersion decides whether a
 * corporation type belongs to an edition, and SetOperatorCorps fills the OperatorInfo corporation
 * lists and the comma-separated CorpRange.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;// StringBuilder 类在该命名空间下 
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Corporation
{
    /// <summary>
    /// All members are static and the class keeps no state; results go into the passed combo or
    /// into OperatorInfo.
    /// </summary>
    public sealed class CorpBizLogicClass
    {
        #region 单位选择后统一设置信息

        /// <summary>
        /// 初始化下拉列表框
        /// </summary>
        /// <param name="operatorCorpSN">操作员所在单位编号</param>
        /// <param name="corpListComboBox">单位选择控件</param>
        /// <param name="displayField">展示字段名</param>
        /// <param name="valueField">取值字段名</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields, bool onlyNormal,bool Is9000=false)
        {
            // Only the first table of the returned DataSet is used, wrapped in a new DataView that
            // becomes the combo's data source.
            UserFacade userFacade = new UserFacade();
            // dataset 数据集对象
            DataSet dataSet = userFacade.GetOperatorCorps(appInfo, operatorCorpSN, onlyNormal,Is9000);

            // 为下拉框指定数据结果集
            System.Data.DataView myDV = new DataView();    // 创建一个DataView对象
            myDV.Table = dataSet.Tables[0];                 // 把DataSet数据表传递给DataView
            corpListComboBox.DataSource = myDV;
            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;
            // Exactly one row is selected automatically; with zero or several rows the combo
            // starts without a selection.
            if (dataSet.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }

            if (hiddenFields != null)
            {
                // Each name in hiddenFields is looked up as a display column of the first split;
                // the remaining columns stay visible and are auto-sized below.
                for (int i = 0; i < hiddenFields.Length; i++)
                {
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[i]].Visible = false;
                }
            }

            for (int i = 0; i < corpListComboBox.Splits[0].DisplayColumns.Count; i++)
            {
                corpListComboBox.Splits[0].DisplayColumns[i].AutoSize();
            }
            // The last column is stretched to the remaining width and headers and footers are
            // hidden, so the dropdown shows bare rows.
            corpListComboBox.ExtendRightColumn = true;
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;
        }
        /// <summary>
        /// 初始化下拉列表框
        /// </summary>
        /// <param name="operatorCorpSN">操作员所在单位编号</param>
        /// <param name="corpListComboBox">单位选择控件</param>
        /// <param name="displayField">展示字段名</param>
        /// <param name="valueField">取值字段名</param>
        public static void GetOperatorPartCorpList(string appInfo, string operatorCorpSN, C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields)
        {
            // Same binding and layout as GetOperatorCorpList, but the rows come from GetCorpsList
            // and there is no onlyNormal or Is9000 switch.
            UserFacade userFacade = new UserFacade();
            // dataset 数据集对象
            DataSet dataSet = userFacade.GetCorpsList(appInfo, operatorCorpSN);

            // 为下拉框指定数据结果集
            System.Data.DataView myDV = new DataView();    // 创建一个DataView对象
            myDV.Table = dataSet.Tables[0];                 // 把DataSet数据表传递给DataView
            corpListComboBox.DataSource = myDV;
            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;
            if (dataSet.Tables[0].Rows.Count == 1)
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
        }
        /// <summary>
        /// 初始化下拉列表框
        /// </summary>
        /// <param name="operatorCorpSN">操作员所在单位编号</param>
        /// <param name="corpListComboBox">单位选择控件</param>
        /// <param name="displayField">展示字段名</param>
        /// <param name="valueField">取值字段名</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN, C1Combo corpListComboBox, string displayField, string valueField, string[] hiddenFields,bool Is9000=false)
        {

            // Passes onlyNormal as true. A seven-argument call ending in a bool binds to this
            // overload, since it needs no default value, so that bool becomes Is9000, not
            // onlyNormal.
            GetOperatorCorpList(appInfo, operatorCorpSN, corpListComboBox, displayField, valueField, hiddenFields, true,Is9000);
        }
        #endregion
        #region 私有方法

        // 判断当前版本是否与参保单位类型相符
        public static bool IsSameVersion(AppVersions appVersion, string corpType)
        {
            // Types 81 and 84 belong to the street edition, 82 and 83 to ZJRC, and every other type
            // to the PTDW edition. Any other edition always returns false.
            if ((appVersion == AppVersions.Jd && (corpType == "81" || corpType == "84")) ||
                (appVersion == AppVersions.Zjrc && (corpType == "82" || corpType == "83")) ||
                (appVersion == AppVersions.Ptdw && (corpType != "82" && corpType != "83" && corpType != "81" && corpType != "84")))
            {
                // Example: Ptdw with "10" returns true, Jd with "10" returns false, and Zjrc with
                // "83" returns true.
                return true;
            }
            return false;
        }

        #region 设置/显示单位清单Tab页面信息
        public static void SetOperatorCorps()
        {
            UserFacade userFacade = new UserFacade();
            // The full list, loaded with false as the second argument, is stored as AllCorps;
            // PartCorps is loaded for the operator's own CorpSn.
            DataSet allCorpsTable = userFacade.GetCorps(AppVersionInfo.App_info,false);
            OperatorInfo.AllCorps = allCorpsTable;
            OperatorInfo.PartCorps = userFacade.GetOperatorPartCorps(OperatorInfo.CorpSn,false);
            StringBuilder corpRange = new StringBuilder("");
            // CorpRange joins the CorpSN column of all rows with commas: rows 101 and 102 build
            // "101,102," and the trailing comma is trimmed to "101,102". With no rows the range
            // stays an empty string.
            for (int i = 0; i < allCorpsTable.Tables[0].Rows.Count; i++)
            {
                corpRange.Append(allCorpsTable.Tables[0].Rows[i]["CorpSN"]).Append(",");
            }
            if (corpRange.Length > 1)
            {
                corpRange.Remove(corpRange.Length - 1, 1);
            }
            OperatorInfo.CorpRange = corpRange.ToString();
        }

        #endregion

        #endregion

    }
}
