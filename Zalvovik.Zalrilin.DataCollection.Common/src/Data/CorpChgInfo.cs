/*
 * Holds one change record as get/set pairs. The serial numbers, dates, operator, approval flag and
 * export fields are all doubles, and only the change type, reason and approval opinion are
 * strings. No setter converts or checks its input, so dates and flags keep whatever double the
 * caller passes; unset numbers read as 0 and unset strings as null. Its CORPSN is a double,
 * whereas CorpInfo keeps CORPSN as a string, so matching the two needs an explicit conversion.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class CorpChgInfo
    {
        private double corpchgsn;
        private double corpsn;
        /// <summary>
        /// The date is an unformatted double: getCHGDATE returns exactly what setCHGDATE received,
        /// with no rounding or date parsing.
        /// </summary>
        private double chgdate;
        private string corpchgtype;
        private string chgreason;
        /// <summary>
        /// Named m_operator because operator is a reserved C# keyword and cannot be used as a plain
        /// field name.
        /// </summary>
        private double m_operator;
        private double opdate;
        /// <summary>
        /// A value of 0 here cannot be told apart from "never set", since double fields start at 0.
        /// </summary>
        private double approveflag;
        private double approver;
        private double approvedate;
        private string approveidea;
        private double exp_status;
        /// <summary>
        /// Like corpchgsn, whole numbers stay exact only up to 2^53.
        /// </summary>
        private double exp_batch_no;
        private double exp_date;

        public CorpChgInfo()
        { }
        public void setCORPCHGSN(double value)
        {
            corpchgsn = value;
        }

        public double getCORPCHGSN()
        {
            return corpchgsn;
        }

        public void setCORPSN(double value)
        {
            corpsn = value;
        }

        public double getCORPSN()
        {
            return corpsn;
        }
        public void setCHGDATE(double value)
        {
            chgdate = value;
        }

        public double getCHGDATE()
        {
            return chgdate;
        }

        public void setCORPCHGTYPE(string value)
        {
            corpchgtype = value;
        }

        public string getCORPCHGTYPE()
        {
            return corpchgtype;
        }

        public void setCHGREASON(string value)
        {
            chgreason = value;
        }

        public string getCHGREASON()
        {
            return chgreason;
        }

        public void setOPERATOR(double value)
        {
            m_operator = value;
        }

        public double getOPERATOR()
        {
            return m_operator;
        }

        public void setOPDATE(double value)
        {
            opdate = value;
        }

        public double getOPDATE()
        {
            return opdate;
        }

        public void setAPPROVEFLAG(double value)
        {
            approveflag = value;
        }

        public double getAPPROVEFLAG()
        {
            return approveflag;
        }

        public void setAPPROVER(double value)
        {
            approver = value;
        }

        public double getAPPROVER()
        {
            return approver;
        }

        public void setAPPROVEDATE(double value)
        {
            approvedate = value;
        }

        public double getAPPROVEDATE()
        {
            return approvedate;
        }

        public void setAPPROVEIDEA(string value)
        {
            approveidea = value;
        }

        public string getAPPROVEIDEA()
        {
            return approveidea;
        }

        public void setEXP_STATUS(double value)
        {
            exp_status = value;
        }

        public double getEXP_STATUS()
        {
            return exp_status;
        }

        public void setEXP_BATCH_NO(double value)
        {
            exp_batch_no = value;
        }

        public double getEXP_BATCH_NO()
        {
            return exp_batch_no;
        }

        public void setEXP_DATE(double value)
        {
            exp_date = value;
        }

        public double getEXP_DATE()
        {
            return exp_date;
        }
    }
}
