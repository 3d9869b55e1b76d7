/*
 * Loads corporation lists from the web service and binds them to a C1Combo. The three loaders that
 * call GetOperatorCorpList first set the app info on DataServiceFactory, then get the web server
 * and call it. They bind the returned list to the combo with the given display, value and shown
 * columns, and return that list. They differ only in the org code passed and in the last numeric
 * argument.
 */
using System.Collections.Generic;
using System.Collections;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Corporation
{
    public class CorpBizLogicClass
    {
        /// <summary>
        /// Passes the org code through, where the overload below passes null instead.
        /// </summary>
        public static IList GetCorpList(string app_info, string corp_sn, string orgcode, C1.Win.C1List.C1Combo combo_panel, string display_col, string index_col, string[] show_idx_cols)
        {
            DataServiceFactory.SetAppInfo(app_info);
            IList ilist = DataServiceFactory.GetWebServer().GetOperatorCorpList(corp_sn, orgcode,0);
            // The caller gets back the list that was bound, so it can read the rows without going
            // through the combo.
            combo_panel.SetList(ilist, display_col, index_col, show_idx_cols);
            return ilist;
        }

        public static IList GetCorpList(string app_info, string corp_sn, C1.Win.C1List.C1Combo combo_panel, string display_col, string index_col, string[] show_idx_cols)
        {
            DataServiceFactory.SetAppInfo(app_info);
            IList ilist = DataServiceFactory.GetWebServer().GetOperatorCorpList(corp_sn,null, 0);
            combo_panel.SetList(ilist, display_col, index_col, show_idx_cols);
            return ilist;
        }

        /// <summary>
        /// Same as the previous overload except that it passes 1 rather than 0 as the last
        /// argument. BindingData in CorpQueryUserControl uses this one.
        /// </summary>
        public static IList GetOperatorCorpList(string app_info, string corp_sn, C1.Win.C1List.C1Combo combo_panel, string display_col, string index_col, string[] show_idx_cols)
        {
            DataServiceFactory.SetAppInfo(app_info);
            IList ilist = DataServiceFactory.GetWebServer().GetOperatorCorpList(corp_sn, null, 1);
            combo_panel.SetList(ilist, display_col, index_col, show_idx_cols);
            return ilist;
        }
        public static IList GetCorpListByUserType(string app_info, C1.Win.C1List.C1Combo combo_panel, string display_col, string index_col, string[] show_idx_cols)
        {
            DataServiceFactory.SetAppInfo(app_info);
            DataTable dt = new DataTable();
            dt.Columns.Add("ORGCODE");
            dt.Columns.Add("SSN");
            dt.Columns.Add("Name");

            ArrayList arrlist = new ArrayList();
            arrlist = DataServiceFactory.GetWebServer().GetCorpListByParam(OperatorInfo.CorpSn, 1);
            return null;
        }
    }
}
