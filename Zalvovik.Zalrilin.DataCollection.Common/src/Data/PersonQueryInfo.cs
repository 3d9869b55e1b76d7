/*
 * Holds six independent string values, each with its own set and get pair; no method reads, checks
 * or combines another field, so any value, including null or empty, is kept as given.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class PersonQueryInfo
    {
        #region 私有变量
        private string dept_id;
        private string idcard;
        private string corpsn;
        /// <summary>
        /// operatorCorpSN is stored apart from corpsn; setting one never changes the other.
        /// </summary>
        private string operatorCorpSN;
        private string name;
        private string status;
        #endregion

        /// <summary>
        /// Leaves every field null, so a getter called before its setter returns null.
        /// </summary>
        public PersonQueryInfo()
        {


        }

        #region 定义SET方法，对应每个字段
        public void setDEPT_ID(string value)
        {
            this.dept_id = value;
        }

        public string getDEPT_ID()
        {
            return dept_id;
        }

        public void setIDCARD(string value)
        {
            this.idcard = value;
        }

        public string getIDCARD()
        {
            return idcard;
        }

        public void setCORPSN(string value)
        {
            this.corpsn = value;
        }

        public string getCORPSN()
        {
            return corpsn;
        }

        public void setOPERATORCORPSN(string value)
        {
            this.operatorCorpSN = value;
        }

        public string getOPERATORCORPSN()
        {
            return operatorCorpSN;
        }

        public void setNAME(string value)
        {
            this.name = value;
        }

        public string getNAME()
        {
            return name;
        }

        public void setSTATUS(string value)
        {
            this.status = value;
        }

        public string getSTATUS()
        {
            return status;
        }


        #endregion
    }
}
