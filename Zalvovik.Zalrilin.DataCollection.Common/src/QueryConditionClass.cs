/*
 * Holds a set of search criteria as plain strings: company account and name, department, person
 * identifiers, a date range and several type and flag codes. Each criterion is backed by a private
 * field set to string.Empty, so a criterion that is never assigned reads back as an empty string
 * rather than null. No property validates, trims or parses its value, so callers must supply
 * values in whatever format the consuming query expects.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common
{
    /// <summary>
    /// 查询条件类
    /// </summary>
    public class QueryConditionClass
    {
        /// <summary>
        /// 单位社会保险账号
        /// </summary>
        private string corpSN = string.Empty;
        /// <summary>
        /// Setters accept null and store it as given, replacing the empty-string default; the same
        /// holds for every property in this class.
        /// </summary>
        public string CorpSN { get { return corpSN; } set { corpSN = value; } }

        /// <summary>
        /// 单位社会保险账号
        /// </summary>
        private string sSN = string.Empty;
        /// <summary>
        /// Has its own field, separate from CorpSN despite the shared description, so the two can
        /// hold different values.
        /// </summary>
        public string SSN { get { return sSN; } set { sSN = value; } }

        /// <summary>
        /// 单位名称 
        /// </summary>
        private string corpName = string.Empty;
        public string CorpName { get { return corpName; } set { corpName = value; } }

        /// <summary>
        /// 部门编码
        /// </summary>
        private string depdId = string.Empty;
        public string DeptId { get { return depdId; } set { depdId = value; } }

        /// <summary>
        /// 人员唯一标识
        /// </summary>
        private string psnSN = string.Empty;
        public string PsnSN { get { return psnSN; } set { psnSN = value; } }

        /// <summary>
        /// 公民身份证件号
        /// </summary>
        private string iDCard = string.Empty;
        public string IDCard { get { return iDCard; } set { iDCard = value; } }

        /// <summary>
        /// 姓名
        /// </summary>
        private string psnName = string.Empty;
        public string PsnName { get { return psnName; } set { psnName = value; } }

        /// <summary>
        /// 发生时间
        /// </summary>
        private string opStartDate = string.Empty;
        /// <summary>
        /// Start and end dates are kept as raw strings; nothing here checks their format or that
        /// the start is not after the end.
        /// </summary>
        public string OpStartDate { get { return opStartDate; } set { opStartDate = value; } }

        /// <summary>
        /// 截止时间
        /// </summary>
        private string opEndDate = string.Empty;
        public string OpEndDate { get { return opEndDate; } set { opEndDate = value; } }

        /// <summary>
        /// 操作类型
        /// </summary>
        private string lsbs = string.Empty;
        public string LSBS { get { return lsbs; } set { lsbs = value; } }


        private string outsideStudentSign = string.Empty;
        /// <summary>
        /// Has no description of its own; like the other criteria it defaults to an empty string.
        /// </summary>
        public string OutsideStudentSign { get { return outsideStudentSign; } set { outsideStudentSign = value; } }



        /// <summary>
        /// 特供药人员标识
        /// </summary>
        private string specialMedPsnSign = string.Empty;
        public string SpecialMedPsnSign { get { return specialMedPsnSign; } set { specialMedPsnSign = value; } }

        /// <summary>
        /// 计费方式
        /// </summary>
        private string feeMethod = string.Empty;
        public string FeeMethod { get { return feeMethod; } set { feeMethod = value; } }

        /// <summary>
        /// 享受公务员医疗补助标志
        /// </summary>
        private string medicalSubsidy = string.Empty;
        public string MedicalSubsidy { get { return medicalSubsidy; } set { medicalSubsidy = value; } }

        /// <summary>
        /// 费用结算类别
        /// </summary>
        private string feePsnType = string.Empty;
        /// <summary>
        /// Like the rest, this criterion's empty default lets a caller tell an unset criterion from
        /// a supplied one by comparing it with string.Empty.
        /// </summary>
        public string FeePsnType { get { return feePsnType; } set { feePsnType = value; } }
    }
}
