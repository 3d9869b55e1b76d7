/*
 * Holds one before-and-after pair for a named field of a named table: a raw form and a display
 * form of the old value, and the same two forms of the new value. It also holds a CORPCHGSN number
 * as a double, the same type CorpChgInfo uses for its CORPCHGSN, so the two compare without
 * conversion. Every member is a plain get/set pair with no checks, and strings stay null and the
 * number stays 0 until set.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class CorpChgDetailInfo
    {
        /// <summary>
        /// Whole numbers stored in a double are exact only up to 2^53 (9007199254740992); larger
        /// serial numbers would lose their last digits.
        /// </summary>
        private double corpchgsn;
        private string tableName;
        private string fieldname;
        private string oldvalue;
        private string olddisplayvalue;
        private string newvalue;
        private string newdisplayvalue;
        public CorpChgDetailInfo()
        { }

        public void setCORPCHGSN(double value)
        {
            corpchgsn = value;
        }

        public double getCORPCHGSN()
        {
            return corpchgsn;
        }

        public void setTABLENAME(string value)
        {
            tableName = value;
        }

        public string getTABLENAME()
        {
            return tableName;
        }

        public void setFIELDNAME(string value)
        {
            fieldname = value;
        }

        public string getFIELDNAME()
        {
            return fieldname;
        }

        public void setOLDVALUE(string value)
        {
            oldvalue = value;
        }

        public string getOLDVALUE()
        {
            return oldvalue;
        }

        public void setOLDDISPLAYVALUE(string value)
        {
            olddisplayvalue = value;
        }

        public string getOLDDISPLAYVALUE()
        {
            return olddisplayvalue;
        }

        public void setNEWVALUE(string value)
        {
            newvalue = value;
        }

        public string getNEWVALUE()
        {
            return newvalue;
        }

        public void setNEWDISPLAYVALUE(string value)
        {
            newdisplayvalue = value;
        }

        public string getNEWDISPLAYVALUE()
        {
            return newdisplayvalue;
        }
            
    }
}
