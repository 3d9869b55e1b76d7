/*
 * Fills C1Combo drop-downs with corp lists fetched through UserFacade, checks whether an
 * application edition fits a corp type, and caches the operator's corp data in OperatorInfo. Both
 * list builders bind the first table of the returned DataSet through a DataView, then pre-select a
 * lone row, hide the named columns, auto-size the remaining ones and drop the header and footer
 * rows. SetOperatorCorps stores the full and partial corp sets and a comma-joined CorpSN range
 * that other code can read from OperatorInfo.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.LoginManage
{
    /// <summary>
    /// CorpBizLogicClass
    /// </summary>
    public sealed class CorpBizLogicClass
    {
        /// <summary>
        /// 为医院下拉框赋值
        /// 
        /// </summary>
        /// <param name="appInfo">应用标识，0为综合系统，1为医护100。</param>
        /// <param name="operatorCorpSN">医护人员所属医院的序号。</param>
        /// <param name="corpListComboBox">医院列表下拉框。</param>
        /// <param name="displayField">显示列字段名。</param>
        /// <param name="valueField">绑定值字段名。</param>
        /// <param name="hiddenFields">需要隐藏的字段名数组，可为null。</param>
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN,
                                                 C1Combo corpListComboBox,
                                                 string displayField, string valueField,
                                                 string[] hiddenFields)
        {
            // Passes onlyNormal as true, so this overload always asks GetOperatorCorps for the
            // restricted list.
            GetOperatorCorpList(appInfo, operatorCorpSN, corpListComboBox, displayField, valueField, hiddenFields,true ); 
        }
        public static void GetOperatorCorpList(string appInfo, string operatorCorpSN,
                                                 C1Combo corpListComboBox,
                                                 string displayField, string valueField,
                                                 string[] hiddenFields,bool onlyNormal )
        {
            UserFacade userLogicObj = new UserFacade();

            // Only Tables[0] of the result is used below, so the facade must return at least one
            // table.
            DataSet corpSet = userLogicObj.GetOperatorCorps(appInfo, operatorCorpSN,onlyNormal);
            
            DataView corpView = new DataView();
            corpView.Table = corpSet.Tables[0];
            //医院下拉框中选项的绑定数据
            corpListComboBox.DataSource = corpView;

            // ValueMember and DisplayMember are set after DataSource, so valueField and
            // displayField must name columns of the bound table.
            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;

            // With exactly one row that row is selected for the user; with zero or several rows
            // the selection is left as the binding set it.
            if (corpSet.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }
            if (hiddenFields != null)
            {
                //隐藏指定的列
                for (int i = 0; i < hiddenFields.Length; i++)
                {
                    // Columns are looked up by name, so every entry in hiddenFields must match a
                    // column of the bound table.
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[i]].Visible = false;
                } 
            }

            //根据数据内容确定下拉框各列的宽度
            for (int i = 0; i < corpListComboBox.Splits[0].DisplayColumns.Count; i++)
            {
                // Sizing runs after hiding, so widths are fitted only to the content each column
                // holds.
                corpListComboBox.Splits[0].DisplayColumns[i].AutoSize();
            }

            //调整下拉列表的底部宽度，避免出现空余部分。
            corpListComboBox.ExtendRightColumn = true;

            //不显示列标题
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;
            // The Leave handler is attached on every call of this overload, whereas
            // GetOperatorPartCorpList attaches none.
            corpListComboBox.Leave += new EventHandler(corpListComboBox_Leave);
        }

        private static void corpListComboBox_Leave(object sender, EventArgs e)
        {
            C1Combo combox = sender as C1Combo;
            if (combox != null)
            {
                // Typed text that matches no list row leaves SelectedIndex at -1, so it is wiped
                // when focus leaves; text that is only whitespace trims to empty and is kept as
                // is.
                if (combox.SelectedIndex <= -1 && !string.IsNullOrEmpty(combox.Text.Trim()))
                {
                    combox.Text = string.Empty;
                }
            }
        }



        /// <summary>
        /// 为医师登记用下拉框赋值，列出条数据。
        /// 
        /// </summary>
        /// <param name="appInfo">应用标识，0为综合系统，1为医护100。</param>
        /// <param name="operatorCorpSN">医护人员所属医院的序号。</param>
        /// <param name="corpListComboBox">医院列表下拉框。</param>
        /// <param name="displayField">显示列字段名。</param>
        /// <param name="valueField">绑定值字段名。</param>
        /// <param name="hiddenFields">需要隐藏的字段名数组，可为null。</param>
        public static void  GetOperatorPartCorpList(string appInfo, string operatorCorpSN,
                                                 C1Combo corpListComboBox,
                                                 string displayField, string valueField,
                                                 string[] hiddenFields)
        {
            UserFacade userLogicObj = new UserFacade();

            // Unlike GetOperatorCorpList, this list comes from GetCorpsList with no onlyNormal
            // filter, and no Leave handler is added afterwards.
            DataSet corpSet = userLogicObj.GetCorpsList(appInfo, operatorCorpSN);
            DataView corpView = new DataView();
            corpView.Table = corpSet.Tables[0];
            //医院下拉框中选项的绑定数据
            corpListComboBox.DataSource = corpView;

            corpListComboBox.ValueMember = valueField;
            corpListComboBox.DisplayMember = displayField;

            if (corpSet.Tables[0].Rows.Count == 1)
            {
                corpListComboBox.SelectedIndex = 0;
            }
            if (hiddenFields != null)
            {
                //隐藏指定的列
                for (int i = 0; i < hiddenFields.Length; i++)
                {
                    corpListComboBox.Splits[0].DisplayColumns[hiddenFields[i]].Visible = false;
                }
            }

            //根据数据内容确定下拉框各列的宽度
            for (int i = 0; i < corpListComboBox.Splits[0].DisplayColumns.Count; i++)
            {
                corpListComboBox.Splits[0].DisplayColumns[i].AutoSize();
            }

            //调整下拉列表的底部宽度，避免出现空余部分。
            corpListComboBox.ExtendRightColumn = true;

            //不显示列标题
            corpListComboBox.ColumnHeaders = false;
            corpListComboBox.ColumnFooters = false;
        }
        /// <summary>
        /// 判断应用程序与医院版本是否匹配
        /// </summary>
        /// <param name="appVersion"></param>
        /// <param name="corpType">医院版本： 80：通用；81：医护；82：医保；83：市场</param>
        public static bool IsSameVersion(AppVersions appVersion, string corpType)
        {
            // The ordinary-unit edition (Ptdw) accepts every corp type that is not 81, 82 or 83, including null
            // or an empty string. The other two editions accept only their listed codes.
            if ((appVersion == AppVersions.Jd && (corpType == "81")) ||
                    (appVersion == AppVersions.Zjrc && (corpType == "82" || corpType == "83")) ||
                    (appVersion == AppVersions.Ptdw && !(corpType == "81" || corpType == "82" || corpType == "83")))
            {
                // For example, Jd with "81" returns true, Ptdw with "80" returns true, and Zjrc
                // with "81" falls through to false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置操作员所属的医院属性，包括所有医院与可操作的医院列表，
        /// 以及可操作医院的序号等。
        /// </summary>
        public static void SetOperatorCorps()
        {
            UserFacade userLogicObj = new UserFacade();

            // AllCorps holds every corp for AppVersionInfo.App_info, while PartCorps is fetched by
            // the operator's own CorpSn; CorpRange below is built from AllCorps only.
            DataSet dSet = userLogicObj.GetCorps(AppVersionInfo.App_info);
            OperatorInfo.AllCorps = dSet;
            OperatorInfo.PartCorps =
                userLogicObj.GetOperatorPartCorps(OperatorInfo.CorpSn);



            StringBuilder tmpStr = new StringBuilder("");

            for (int i = 0; i < dSet.Tables[0].Rows.Count; i++)
            {
                // Each CorpSN is followed by a comma, so rows with CorpSN 3 and 7 give "3,7,".
                tmpStr.Append(dSet.Tables[0].Rows[i]["CorpSN"]).Append(",");
            }

            // The trailing comma is dropped, turning "3,7," into "3,7"; with no rows nothing is
            // appended and CorpRange becomes an empty string.
            if (tmpStr.Length > 1)
            {
                tmpStr.Remove(tmpStr.Length - 1, 1);
            }

            OperatorInfo.CorpRange = tmpStr.ToString();
        }
    }
}
