/*
 * Holds the logged-in operator's session data as static fields behind plain get/set properties, so
 * any form can read the current user and organization scope without passing objects around.
 * Nothing here loads or validates the values. Strings stay null and bools stay false until a
 * caller assigns them. IsAdministrator is the only derived member and reads CorpSn, so CorpSn must
 * be assigned before it is queried.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
   public static class OperatorInfo
    {
        public static string ZipPassword="ZIP_PASSWORD_PLACEHOLDER";

        private static string corpSN;

        public static string CorpSn
        {
            get { return corpSN; }
            set { corpSN = value; }
        }

        private static DataSet allCorps;

        /// <summary>
        /// The setter stores the caller's DataSet reference, so later changes to that DataSet
        /// through either reference are seen by every reader. PartCorps behaves the same way.
        /// </summary>
        public static DataSet AllCorps
        {
            get { return allCorps; }
            set { allCorps = value; }
        }

        private static DataSet partCorps;

        public static DataSet PartCorps
        {
            get { return partCorps; }
            set { partCorps = value; }
        }

        private static string corpRange;

        public static string CorpRange
        {
            get { return corpRange; }
            set { corpRange = value; }
        }

        private static string ssn;

        public static string SSN
        {
            get { return ssn; }
            set { ssn = value; }
        }

        private static string feecorp;

        public static string FeeCorp
        {
            get { return feecorp; }
            set { feecorp = value; }
        }
        private static string operatorId;
        public static string OperatorId
        {
            get{
                return operatorId;
            }
            set
            {
                operatorId = value;
            }
        }

        private static string userId;

        public static string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        private static string userName;

        public static string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private static string loginTime;

        public static string LoginTime
        {
            get { return loginTime; }
            set { loginTime = value; }
        }

        private static string corpName;

        public static string CorpName
        {
            get { return corpName; }
            set { corpName = value; }
        }

        //是否为虚拟机构

        private static bool isVirtualCorp = false;

        /// <summary>
        /// Starts false and changes only when a caller assigns it.
        /// </summary>
        public static bool IsVirtualCorp
        {
            get { return isVirtualCorp; }
            set { isVirtualCorp = value; }
        }

        private static bool isStreet = false;

        public static bool IsStreet
        {
            get { return isStreet; }
            set { isStreet = value; }
        }

        //是否需要审核
        private static bool needApprove;

        public static bool NeedApprove
        {
            get { return needApprove; }
            set { needApprove = value; }
        }

        public static bool IsAdministrator
        {
            // The value is an exact ordinal comparison with the literal "-1": CorpSn "-1" gives
            // true, while "-1 " or "01" give false. Equals is called on the field itself, so
            // reading this while CorpSn is still null throws NullReferenceException.
            get { return corpSN.Equals("-1"); }
        }
    }
}
