/*
 * Carries an SSN, a name and a NO_FEE_MONTH number kept as a double, through get/set pairs; unset
 * strings read as null and the number reads as 0.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class CorpBlackList
    {
        private string ssn;
        private string name;
        private double no_fee_month;
        public CorpBlackList()
        {

        }
        public void setSSN(string value) { ssn = value; }
        public string getSSN() { return ssn; }
        public void setNAME(string value) { name = value; }
        public string getNAME() { return name; }
        public void setNO_FEE_MONTH(double value) { no_fee_month = value; }
        public double getNO_FEE_MONTH() { return no_fee_month; }
    }
}
