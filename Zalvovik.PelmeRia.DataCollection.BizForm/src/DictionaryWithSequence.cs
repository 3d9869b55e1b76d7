/*
 * Loads dictionary tables through CommonFacade.GetDictionaryExtension for a comma-separated list
 * of table names. It then applies the matching DictionaryOrder subclass to each named table before
 * returning the DataSet. Callers either pass the names to GetDictionarys(string), which stores
 * them in TableName, or set TableName first and call the parameterless overload. The same name
 * string drives both the fetch and the ordering.
 */
using System;
using System.Linq;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public class DictionaryWithSequence
    {
        private string _tableName;
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                _tableName = value;
            }
        }

        CommonFacade commonFacade = new CommonFacade();

        public DictionaryWithSequence(string tableName)
        {
            _tableName = tableName;
        }

        public DictionaryWithSequence()
        { }

        private DataSet GetDictionaryExtension()
        {
            return commonFacade.GetDictionaryExtension(_tableName);
        }

        /// <summary>
        /// _tableName must be set before this runs. Names are upper-cased and split on commas
        /// without trimming, so "d_psnstopfeereason" matches but " D_PSNSTOPFEEREASON" with a
        /// leading space does not. D_PSNFEEREASON and unknown names get no reordering. Each matched
        /// name needs a table of that name in the DataSet.
        /// </summary>
        private DataSet OrderDictionary(DataSet dataSet)
        {
            string[] tableNames;
            tableNames = _tableName.ToUpper().Split(',');
            foreach (string tableItem in tableNames)
            {
                DictionaryOrder dictionaryOrder = null;
                switch (tableItem)
                {
                    case "D_PSNFEEREASON":
                        break;
                    case "D_PSNFEEREASON_SIXIAN":
                        dictionaryOrder = new PsnFeeReason_SiXianDictionaryOrder(dataSet.Tables[tableItem]);
                        break;
                    case "D_PSNSTOPFEEREASON":
                        dictionaryOrder = new PsnStopFeeReasonDictionaryOrder(dataSet.Tables[tableItem]);
                        break;
                    case "D_PSNSTOPFEEREASON_SIXIAN":
                        dictionaryOrder = new PsnStopFeeReason_SiXianDictionaryOrder(dataSet.Tables[tableItem]);
                        break;
                    default:
                        break;
                }

                if (dictionaryOrder != null)
                {
                    dictionaryOrder.Order();
                }
            }
            return dataSet;
        }

        public DataSet GetDictionarys(string tableNames)
        {
            // The names stay on the instance, so later parameterless calls reuse them.
            TableName = tableNames;
            return GetDictionarys();
        }

        public DataSet GetDictionarys()
        {
            return OrderDictionary(GetDictionaryExtension());
        }
    }
}
