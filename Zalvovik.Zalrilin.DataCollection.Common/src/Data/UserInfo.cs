/*
 * Holds one user account record as nine private fields, each with a matching get and set method
 * that store and return the value unchanged, without any checks. Numeric fields, including the one
 * behind getOPDATE, are doubles and read as 0 until set, while the string fields read as null
 * until set.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class UserInfo
    {
        /// <summary>
        /// Kept as a double rather than an integer type; whole numbers up to 2^53 round-trip
        /// exactly through the setter and getter.
        /// </summary>
        private double	operatorsn;
        private string	userid;
        /// <summary>
        /// No transformation happens here: getPASSWORD returns the very string that setPASSWORD
        /// last received.
        /// </summary>
        private string	password;
        private double	status;
        private double	corpsn;
        private string name;
        private string duty;
        private double	m_operator;
        private double	opdate;

        // 默认构造函数
        public UserInfo()
        {
        }

        //  OPERATORSN
        public void setOPERATORSN(double value)
        {
            operatorsn = value;
        }
        public double getOPERATORSN()
        {
            return operatorsn;
        }

        //  USERID
        public void setUSERID(string value)
        {
            userid = value;
        }
        public string getUSERID()
        {
            return userid;
        }

        //  PASSWORD
        public void setPASSWORD(string value)
        {
            password = value;
        }
        public string getPASSWORD()
        {
            return password;
        }

        //  STATUS
        public void setSTATUS(double value)
        {
            status = value;
        }
        public double getSTATUS()
        {
            return status;
        }

        //  CORPSN
        public void setCORPSN(double value)
        {
            corpsn = value;
        }
        public double getCORPSN()
        {
            return corpsn;
        }

        //  NAME
        public void setNAME(string value)
        {
            name = value;
        }
        public string getNAME()
        {
            return name;
        }
  
        //  DUTY
        public void setDUTY(string value)
        {
            duty = value;
        }
        public string getDUTY()
        {
            return duty;
        }

        //  OPERATOR
        public void setOPERATOR(double value)
        {
            m_operator = value;
        }
        public double getOPERATOR()
        {
            return m_operator;
        }

        //  OPDATE
        public void setOPDATE(double value)
        {
            opdate = value;
        }
        public double getOPDATE()
        {
            return opdate;
        }
    }
}
