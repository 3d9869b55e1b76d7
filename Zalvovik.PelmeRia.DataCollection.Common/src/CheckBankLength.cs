/*
 * Checks a bank account number's length against a rule chosen by the bank number, returning an
 * error message or an empty string.
 */
namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public static class CheckBankLength
    {
        /// <summary>
        /// Rules are tested in order, and the first failing one returns its message; a bank number
        /// with no rule, or a matching length, returns "". For three bank numbers sKz picks the
        /// required length, and an sKz other than "0" or "1" matches none of their rules and
        /// passes. sInput.Length is read only after the bank number and sKz match, so a null sInput
        /// throws only then.
        /// </summary>
        public static string BankLegthVerify(string sInput, string sBanknum, string sKz)
        {
            string rtString = "";
            if (sBanknum == "403100099991" && sKz == "0" && sInput.Length != 18 && sInput.Length != 19)
            {
                rtString = "账号长度为18位或者19位！";
                return rtString;
            }
            if (sBanknum == "403100099991" && sKz == "1" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            if (sBanknum == "102100009980" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            if (sBanknum == "313100000013" && sInput.Length != 16)
            {
                rtString = "账号长度为16位！";
                return rtString;
            }
            if (sBanknum == "104100004013" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            // Either 17 or 19 characters pass; 18 is rejected.
            if (sBanknum == "301100000015" && sInput.Length != 17 && sInput.Length != 19)
            {
                rtString = "账号长度为17位或者19位！";
                return rtString;
            }
            if (sBanknum == "103100024015" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            if (sBanknum == "402100000018" && sInput.Length != 15)
            {
                rtString = "账号长度为15位！";
                return rtString;
            }
            if (sBanknum == "304100042691" && sInput.Length != 16)
            {
                rtString = "账号长度为16位！";
                return rtString;
            }
            // Same bank number, different lengths per sKz: "0" needs 19 and "1" needs 16.
            if (sBanknum == "302100011106" && sKz == "0" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            if (sBanknum == "302100011106" && sKz == "1" && sInput.Length != 16)
            {
                rtString = "账号长度为16位！";
                return rtString;
            }
            if (sBanknum == "303100000014" && sKz == "0" && sInput.Length != 17)
            {
                rtString = "账号长度为17位！";
                return rtString;
            }
            if (sBanknum == "303100000014" && sKz == "1" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            if (sBanknum == "306100005014" && sInput.Length != 19)
            {
                rtString = "账号长度为19位！";
                return rtString;
            }
            // This rule sets only a maximum, so any account of 19 characters or fewer passes,
            // including an empty one.
            if (sBanknum == "105100098013" && sInput.Length > 19)
            {
                rtString = "账号长度最长为19位！";
                return rtString;
            }
            return rtString;

        }
    }
}
