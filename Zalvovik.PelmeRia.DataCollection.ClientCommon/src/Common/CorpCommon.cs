/*
 * Builds a CorpInfo from the first row of the first table in a query result. Text columns are
 * copied by name, and five insurance columns become booleans. A null DataSet or an empty first
 * table returns a CorpInfo with none of these fields set. Rows after the first are ignored.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 单位公共
    /// </summary>
    public static class CorpCommon
    {
        /// <summary>
        /// 单位信息对象
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static Zalvovik.PelmeRia.DataCollection.Common.Data.CorpInfo setCorpInfo(DataSet ds)
        {
            Zalvovik.PelmeRia.DataCollection.Common.Data.CorpInfo setCorpInfo = new Zalvovik.PelmeRia.DataCollection.Common.Data.CorpInfo();
            // The null check comes first, so Tables[0] is read only when a DataSet exists; the set
            // must still hold at least one table.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Each column named here must exist in the table, or the row indexer throws. A
                // database null becomes an empty string through ToString.
                setCorpInfo.CorpSN = ds.Tables[0].Rows[0]["CORPSN"].ToString();
                setCorpInfo.SSN = ds.Tables[0].Rows[0]["SSN"].ToString();
                setCorpInfo.Name = ds.Tables[0].Rows[0]["Name"].ToString();
                setCorpInfo.CorpType = ds.Tables[0].Rows[0]["Corptype"].ToString();
                setCorpInfo.Belong = ds.Tables[0].Rows[0]["BELONG"].ToString();
                setCorpInfo.EcoType = ds.Tables[0].Rows[0]["ECOTYPE"].ToString();
                setCorpInfo.Address = ds.Tables[0].Rows[0]["Address"].ToString();
                setCorpInfo.Zip = ds.Tables[0].Rows[0]["Zip"].ToString();
                setCorpInfo.TransType = ds.Tables[0].Rows[0]["TransType"].ToString();
                setCorpInfo.OrgCode = ds.Tables[0].Rows[0]["OrgCode"].ToString();
                setCorpInfo.SpecialID = ds.Tables[0].Rows[0]["SpecialID"].ToString();
                setCorpInfo.BDDWBS = ds.Tables[0].Rows[0]["BDDWBS"].ToString();
                setCorpInfo.CorpOffiFlag = ds.Tables[0].Rows[0]["CorpOffiFlag1"] == null?"":ds.Tables[0].Rows[0]["CorpOffiFlag1"].ToString();
                setCorpInfo.CorpOffiFeeType = ds.Tables[0].Rows[0]["CorpOffiFeeType1"] == null ? "" : ds.Tables[0].Rows[0]["CorpOffiFeeType1"].ToString();
                setCorpInfo.ConfDate = ds.Tables[0].Rows[0]["ConfDate"] == null ? "" : ds.Tables[0].Rows[0]["ConfDate"].ToString();

                #region 险种分配
                //医疗
                if (ds.Tables[0].Rows[0]["基本医疗"].ToString() == "1")
                {
                    setCorpInfo.Medical = true;
                }
                else
                {
                    setCorpInfo.Medical = false;
                }

                //生育
                if (ds.Tables[0].Rows[0]["生育"].ToString() == "1")
                {
                    setCorpInfo.ShengYu = true;
                }
                else
                {
                    setCorpInfo.ShengYu = false;
                }

                //养老
                if (ds.Tables[0].Rows[0]["基本养老"].ToString() == "1")
                {
                    setCorpInfo.YangLao = true;
                }
                else
                {
                    setCorpInfo.YangLao = false;
                }

                //失业
                if (ds.Tables[0].Rows[0]["失业"].ToString() == "1")
                {
                    setCorpInfo.ShiYe = true;
                }
                else
                {
                    setCorpInfo.ShiYe = false;
                }

                //工伤
                if (ds.Tables[0].Rows[0]["工伤"].ToString() == "1")
                {
                    setCorpInfo.GongShang = true;
                }
                else
                {
                    setCorpInfo.GongShang = false;
                }
                #endregion
            }
            return setCorpInfo;
        }
    }
}
