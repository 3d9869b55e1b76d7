/*
 * Builds a CorpInfo from the first row of the first table in a query result, copying ten named
 * columns as strings.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Common.Data;


namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    public static class CorpCommon
    {

        public static CorpInfo setCorpInfo(DataSet ds)
        {
            CorpInfo corpInfo = new CorpInfo();

            // A null DataSet yields a CorpInfo with nothing set. An empty first table, or a
            // missing column, throws instead.
            if (ds != null)
            {
                // Only row 0 is read, and any further rows are ignored.
                corpInfo.setSSN(ds.Tables[0].Rows[0]["SSN"].ToString());
                corpInfo.setCORPSN(ds.Tables[0].Rows[0]["CORPSN"].ToString());
                corpInfo.setNAME(ds.Tables[0].Rows[0]["Name"].ToString());
                corpInfo.setCORPTYPE(ds.Tables[0].Rows[0]["Corptype"].ToString());
                corpInfo.setBELONG(ds.Tables[0].Rows[0]["BELONG"].ToString());
                corpInfo.setECOTYPE(ds.Tables[0].Rows[0]["ECOTYPE"].ToString());
                corpInfo.setADDRESS(ds.Tables[0].Rows[0]["Address"].ToString());
                corpInfo.setZIP(ds.Tables[0].Rows[0]["Zip"].ToString());
                corpInfo.SchoolType = ds.Tables[0].Rows[0]["SchoolType"].ToString();
                corpInfo.SchoolCreator = ds.Tables[0].Rows[0]["SchoolCreator"].ToString();
            }

            return corpInfo;

        }

    }
}
