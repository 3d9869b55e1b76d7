/*
 * Wraps one data-set binding access service from the service factory, forwarding every property
 * and method call to it unchanged.
 */
namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class DataSetBindingAccessFacade
    {
        /// <summary>
        /// Set only by the constructor and shared by every member below.
        /// </summary>
        Zalvovik.PelmeRia.DataCollection.SqlCeService.IDataSetBindingAccessService dataSetBindingAccessService = null;
        public DataSetBindingAccessFacade()
        {
            // The factory receives the ServiceInformation remoting flag and type name, which are
            // read once, when the facade is constructed.
            dataSetBindingAccessService = Zalvovik.PelmeRia.DataCollection.ServiceFactory.ServiceAccess.CreateObject<Zalvovik.PelmeRia.DataCollection.SqlCeService.IDataSetBindingAccessService>(ServiceInformation.IsRemoting, ServiceInformation.DataSetBindingAccessServiceTypeName);
        }

        #region IDataSetBindingAccessService 成员

        public string AccessFilePath
        {
            get
            {
                return dataSetBindingAccessService.AccessFilePath;
            }
            set
            {
                dataSetBindingAccessService.AccessFilePath = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return dataSetBindingAccessService.ConnectionString;
            }
            set
            {
                dataSetBindingAccessService.ConnectionString = value;
            }
        }

        /// <summary>
        /// Returns the service's data set as is, with no copying or filtering here.
        /// </summary>
        public System.Data.DataSet GetAllTableToDataSet()
        {
            return dataSetBindingAccessService.GetAllTableToDataSet();
        }

        /// <summary>
        /// The bool is the service's own result, passed through without checking dataSet.
        /// </summary>
        public bool UpdateWithDataSet(System.Data.DataSet dataSet)
        {
            return dataSetBindingAccessService.UpdateWithDataSet(dataSet);
        }

        #endregion
    }
}
