/*
 * Checks a stored registration number: Verify returns false with a message when the value is null
 * or empty (unless allowNull is true), or when it is not exactly 12 or 18 ASCII letters and
 * digits. The base class holds the value in SSN and does the checking. One subclass only passes
 * the value through, and three others override Verify with the same checks but a different message
 * for the empty case. In every version the out message is empty whenever Verify returns true.
 */
using System;
using System.Text.RegularExpressions;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// Accepts 12 or 18 letters and digits; MaxLength gives the longer form.
    /// </summary>
    public class SSNHelper
    {
        /// <summary>
        /// Verify never reads this constant; the accepted lengths come from the two patterns.
        /// </summary>
        public const Int32 MaxLength = 18;
        public SSNHelper() { }
        public SSNHelper(String ssn)
        {

            SSN = ssn;
        }
        /// <summary>
        /// Verify reads the current value on every call, so the property can be reassigned and
        /// checked again.
        /// </summary>
        public string SSN { get; set; }
        /// <summary>
        /// 验证SSN是否有效
        /// </summary>
        /// <param name="errMsg">错误消息</param> 
        /// <returns>验证结果</returns>
        public virtual bool Verify(out String errMsg, Boolean allowNull = false)
        {
            // Starts as valid with an empty message; each failing check sets both, so errMsg is
            // non-empty exactly when false is returned.
            Boolean isVerified = true;
            errMsg = String.Empty;
            
            // Null and an empty string are handled alike; with allowNull true they pass, and the
            // else-if skips the format checks.
            if (string.IsNullOrEmpty(SSN))
            {
                if (!allowNull)
                {
                    errMsg = String.Format("社保登记证号码不能为空！");
                    isVerified = false; ; 
                }
 
            }
            else if (
                !Regex.IsMatch(SSN, "^[A-Za-z0-9]{12}$")//社保登记证书由12位连续字母或数字构成
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{18}$")//城镇社会保险领取资格证编码由18位连续字母或数字构成
                )
            {
                // Example: a 15-character code, or a 12-character one containing a hyphen, matches
                // neither pattern and lands here.
                errMsg = "社会保险登记号必须为12位或者18位连续字母或数字！";
                isVerified = false;
            }

            return isVerified;
        }
    }


    /// <summary>
    /// 社保登记证
    /// </summary>
    public class SSNHelper_SJ : SSNHelper
    {
        /// <summary>
        /// Adds no rules, so it verifies with the base Verify and its empty-value message.
        /// </summary>
        public SSNHelper_SJ(String ssn)
            : base(ssn)
        {

        }
    }


    /// <summary>
    /// 领取资格证
    /// </summary>
    public class SSNHelper_LS : SSNHelper
    {
        public SSNHelper_LS(String ssn)
            : base(ssn)
        {

        }
 
        /// <summary>
        /// The same rules as the base class, with its own empty-value message.
        /// </summary>
        public override Boolean Verify(out String errMsg, Boolean allowNull = false)
        {
            Boolean isVerified = true;
            errMsg = String.Empty;
            
            // Separate ifs instead of else-if: for an empty value the second test's own
            // IsNullOrEmpty check keeps it from running, so results match the base class.
            if (!allowNull && string.IsNullOrEmpty(SSN))
            {
                errMsg = String.Format("社会保险登记号不能为空！");
                isVerified = false;  
            }

            if (!string.IsNullOrEmpty(SSN)
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{12}$")//社保登记证书由12位连续字母或数字构成
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{18}$")//城镇社会保险领取资格证编码由18位连续字母或数字构成
                )
            {
                errMsg = "社会保险登记号必须为12位或者18位连续字母或数字！";
                isVerified = false;
            }

            return isVerified;
        }
    }


    /// <summary>
    /// 城镇居自保
    /// </summary>
    public class SSNHelper_CZ : SSNHelper
    {
        public SSNHelper_CZ(String ssn)
            : base(ssn)
        {

        }

        /// <summary>
        /// Same rules as SSNHelper_LS.
        /// </summary>
        public override Boolean Verify(out String errMsg, Boolean allowNull = false)
        {
            Boolean isVerified = true;
            errMsg = String.Empty;

            if (!allowNull && string.IsNullOrEmpty(SSN))
            {
                errMsg = String.Format("社会保险登记号不能为空！");
                isVerified = false;
            }

            // Same three-part test as the LS override; a non-empty value passes if either pattern
            // matches.
            if (!string.IsNullOrEmpty(SSN)
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{12}$")//社保登记证书由12位连续字母或数字构成
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{18}$")//城镇社会保险领取资格证编码由18位连续字母或数字构成
                )
            {
                errMsg = "社会保险登记号必须为12位或者18位连续字母或数字！";
                isVerified = false;
            }

            return isVerified;
        }
    }


    /// <summary>
    /// 离休人员
    /// </summary>
    public class SSNHelper_LX : SSNHelper
    {
        public SSNHelper_LX(String ssn)
            : base(ssn)
        {

        }

        /// <summary>
        /// Same rules as SSNHelper_LS.
        /// </summary>
        public override Boolean Verify(out String errMsg, Boolean allowNull = false)
        {
            Boolean isVerified = true;
            errMsg = String.Empty;

            if (!allowNull && string.IsNullOrEmpty(SSN))
            {
                errMsg = String.Format("社会保险登记号不能为空！");
                isVerified = false;
            }

            // Identical to the CZ and LS checks, so a rule change has to be made in the base class
            // and all three overrides.
            if (!string.IsNullOrEmpty(SSN)
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{12}$")//社保登记证书由12位连续字母或数字构成
                && !Regex.IsMatch(SSN, "^[A-Za-z0-9]{18}$")//城镇社会保险领取资格证编码由18位连续字母或数字构成
                )
            {
                errMsg = "社会保险登记号必须为12位或者18位连续字母或数字！";
                isVerified = false;
            }

            return isVerified;

            
        }
    }
}
