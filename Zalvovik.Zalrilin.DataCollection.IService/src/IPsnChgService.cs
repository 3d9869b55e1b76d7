/*
 * Declares person change workflows: increase, decrease, active-to-retired and moves inside. Each
 * has a save, an approval save and query members that pick persons, plus dictionary lookups for
 * states, reasons and types. Each save takes the operator id and a caller-built DataSet. The query
 * members take a DataTable of conditions with the application info and operator corporation.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 人员变更服务接口
    /// </summary>
    public interface IPsnChgService
    {
        /// <summary>
        /// The increase, decrease and retirement saves and their approval saves return int rather
        /// than bool, while SavePersonMoveInside returns void.
        /// </summary>
        int SavePersonIncrease(string operatorId, DataSet dsPara);
        int SavePersonDecrease(string operatorId, DataSet dsPara);
        int SavePersonActiveToRetire(string operatorId, DataSet dsPerson);
        int SavePersonIncreaseApprove(string operatorId, DataSet dsPara);
        int SavePersonDecreaseApprove(string operatorId, DataSet dsPara);
        int SavePersonActiveToRetireApprove(string operatorId, DataSet dsPara);
        DataSet GetPsnSSState();
        DataSet GetIncreaseReason();
        DataSet GetDecreaseReason();
        DataSet GetRetireType();
        DataSet GetFeePersonType();
        DataSet GetMedicalPersonType(string typeList);
        DataSet GetPersonAccountManageStateByCorp(string accountManagementStateOfCorp);
        DataSet GetPersonForDecrease(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet GetPersonForIncrease(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet GetPersonForActiveToRetired(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        DataSet GetPersonCanBeMoveInside(DataTable queryDataTable, string applicationInfo, string operatorCorpSN);
        void SavePersonMoveInside(string operatorId, DataSet dsPara);
        DataSet GetPersonForPrintMoveInside(string condition);
        /// <summary>
        /// Takes includedChild as a bool, and the time range is passed as strings.
        /// </summary>
        DataSet GetPersonRetired(string corpSN, bool includedChild, string beginTime, string endTime);
        DataSet GetPersonForPrepareActiveToRetired(string condition);
        DataSet GetPersonForPrintActiveToRetired(string condition);
        DataSet GetPersonForPrintReport89(string type, string condition);
        DataSet GetPersonForIncreaseApprove(DataTable dataTable, string applicationInfo, string operatorCorpSN);
        DataSet GetPersonForDecreaseApprove(DataTable dataTable, string applicationInfo, string operatorCorpSN);
        /// <summary>
        /// Unlike the other approval queries, takes no applicationInfo argument.
        /// </summary>
        DataSet GetPersonForActiveToRetiredApprove(DataTable queryDataTable, string operatorCorpSN);
    }
}
