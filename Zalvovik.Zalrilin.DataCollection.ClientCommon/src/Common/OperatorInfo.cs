/*
 * Holds the logged-in operator's session as static fields shared across the whole process:
 * identifiers, corporation serial number and name, corporation data sets, login time and role
 * flags. Nothing here loads or checks the values. Callers assign them through the properties, and
 * later code reads them back. CorpSn must be set before IsAdministrator is read.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    public static class OperatorInfo
    {
        /// <summary>
        /// Both flags start false and stay false until a caller assigns them.
        /// </summary>
        private static bool isVirtualCorp = false; //虚拟街道
        private static bool isStreet = false;

        public static string ZipPassword = "ZIP_PASSWORD_PLACEHOLDER";

        private static bool needApprove;
        private static string operatorId;
        private static string corpSN;
        /// <summary>
        /// AllCorps and PartCorps store the reference they are given, so every reader shares the
        /// same DataSet instance.
        /// </summary>
        private static DataSet allCorps;
        private static DataSet partCorps;
        private static string corpRange;
        private static string ssn;
        private static string feecorp;
        private static string userId;

        private static string userName;

        public static string CorpSn
        {
            get { return corpSN; }
            set { corpSN = value; }
        }

        public static DataSet AllCorps
        {
            get { return allCorps; }
            set { allCorps = value; }
        }

        public static DataSet PartCorps
        {
            get { return partCorps; }
            set { partCorps = value; }
        }

        public static string CorpRange
        {
            get { return corpRange; }
            set { corpRange = value; }
        }

        public static string SSN
        {
            get { return ssn; }
            set { ssn = value; }
        }

        public static string FeeCorp
        {
            get { return feecorp; }
            set { feecorp = value; }
        }


        /// <summary>
        /// The login time is kept as a string, and nothing here parses or formats it.
        /// </summary>
        private static string loginTime;

        private static string corpName;



        public static string OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }

        public static string UserId
        {
            get { return OperatorInfo.userId; }
            set { OperatorInfo.userId = value; }
        }

        public static string UserName
        {
            get { return OperatorInfo.userName; }
            set { OperatorInfo.userName = value; }
        }

        public static string LoginTime
        {
            get { return OperatorInfo.loginTime; }
            set { OperatorInfo.loginTime = value; }
        }

        public static string CorpName
        {
            get { return OperatorInfo.corpName; }
            set { OperatorInfo.corpName = value; }
        }


        public static bool IsVirtualCorp
        {
            get { return OperatorInfo.isVirtualCorp; }
            set { OperatorInfo.isVirtualCorp = value; }
        }

        public static bool IsStreet
        {
            get { return isStreet; }
            set { isStreet = value; }
        }

        public static bool NeedApprove
        {
            get { return OperatorInfo.needApprove; }
            set { OperatorInfo.needApprove = value; }
        }


        public static bool IsAdministrator
        {
            // The operator is an administrator only when the corporation serial number is exactly
            // "-1" (an ordinal, case-sensitive match). A null CorpSn throws here.
            get { return (OperatorInfo.corpSN.Equals("-1")); }
        }


    }
}
