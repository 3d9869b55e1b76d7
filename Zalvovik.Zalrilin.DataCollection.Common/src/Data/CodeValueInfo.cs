/*
 * Holds a name and its value as two strings with plain get and set methods; both return null until
 * set, and nothing checks or links them.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class CodeValueInfo
    {
        private string name;
        private string namevalue;
        public CodeValueInfo()
        {
        }
        public string getName()
        {
            return name;
        }
        public void setName(string value)
        {
            name = value;
        }
        public string getNameValue()
        {
            return namevalue;
        }
        public void setNameValue(string value)
        {
            namevalue = value;
        }
    }
}
