/*
 * Holds the rules about how a person joins the scheme, and the filters derived from a person's ID
 * card. Join method "0" means new enrolment and "1" means resumed cover. For resumed cover, a
 * fixed set of fields is still required. Age, sex and the allowed medical person types are worked
 * out from the ID card by the shared helpers.
 */
using System.Data;
using System.Linq;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Person
{
    /// <summary>
    /// 个人信息的业务逻辑类
    /// </summary>
    public static class PsnBizLogicClass
    {
        // 参加方式：0 新参统，1 续保
        private const string JOIN_METHOD_NEW = "0";
        private const string JOIN_METHOD_RESUME = "1";

        // 续保人员仍为必填的栏目
        private static readonly string[] resumeNotNullFields = { "FEEPSNTYPE", "MEDPSNTYPE", "ADDRESS", "RESIDENTADDR", "DEPUTYBANK", "DEPUTYBANKACCOUNT" };

        /// <summary>
        /// 参加方式列表（Code, Name）
        /// </summary>
        public static DataTable BuildJoinMethodDataTable()
        {
            DataTable table = new DataTable("JoinMethod");
            // The Code and Name columns are meant to be bound to a combo as its value and its
            // display text.
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(JOIN_METHOD_NEW, "新参统");
            table.Rows.Add(JOIN_METHOD_RESUME, "续保");
            return table;
        }

        /// <summary>
        /// 是否续保
        /// </summary>
        public static bool IsResume(string joinMethod)
        {
            // Equals is called on the constant, so a null join method returns false instead of
            // throwing.
            return JOIN_METHOD_RESUME.Equals(joinMethod);
        }

        /// <summary>
        /// 续保人员该栏目是否必填
        /// </summary>
        /// <param name="appInfo">应用版本</param>
        /// <param name="fieldName">栏目名</param>
        public static bool IsResumeNotNullField(string appInfo, string fieldName)
        {
            // Field names are upper-cased before the lookup, so "address" matches ADDRESS. A null
            // field name throws.
            return resumeNotNullFields.Contains(fieldName.ToUpperInvariant());
        }

        /// <summary>
        /// 根据出生日期（yyyyMMdd）计算年龄
        /// </summary>
        public static int GetAgeFromBirth(string birth)
        {
            int age = 0;
            // The helper returns the age through the ref argument, which starts at 0.
            BussinessLogicCommon.GetAgeFromBirth(birth, ref age);
            return age;
        }

        /// <summary>
        /// 根据身份证号（18位）取得医疗参保人员类别的过滤条件
        /// </summary>
        public static string GetMedPsnTypeFilterByIDCard(string idCard, bool isStreet)
        {
            string sex = string.Empty;
            int age = 0;
            BussinessLogicCommon.GetSexAndAgeFromIDCard(idCard, ref sex, ref age);

            // Collects the fee person types allowed for this sex and age. For each of them it
            // takes the medical types, passing "0" for street cases and an empty string otherwise.
            // Duplicates are then removed.
            string[] medPsnTypes = FeeTypeMedType.getFeePsnTypeByAge(IsMale(idCard), age, string.Empty)
                .SelectMany(feePsnType => FeeTypeMedType.getMedTypeByFeeType(feePsnType, isStreet ? "0" : string.Empty))
                .Distinct().ToArray();

            // The codes are joined without quotes. For example, codes 11 and 12 give "Code in
            // (11,12)".
            return "Code in (" + string.Join(",", medPsnTypes) + ")";
        }

        /// <summary>
        /// 根据身份证号判断是否男性
        /// </summary>
        public static bool IsMale(string idCard)
        {
            // A sex code of "1" from the ID card means male.
            return BussinessLogicCommon.GetSexCodeFromIDCard(idCard) == "1";
        }
    }
}
