/***********************************************************
说明:非北京医院编码表
***********************************************************/

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class HospitalHelper
    {
        /// <summary>
        /// Each row holds a code, a name and an abbreviation; only column 0, the code, is read by
        /// the lookup.
        /// </summary>
        private readonly string[,] _hospitalCodeAndNameArray;

        /// <summary>
        /// 判断是否在外埠
        /// </summary>
        /// <param name="hospitalCode">医院编码</param>
        /// <returns>在外埠</returns>
        public bool CheckHospitalsInOtherPorts(string hospitalCode)
        {
            for (int i = 0; i <= _hospitalCodeAndNameArray.GetUpperBound(0); i++)
            {
                // Both sides are upper-cased, so the match ignores letter case; a null
                // hospitalCode throws here rather than returning false.
                if (_hospitalCodeAndNameArray[i, 0].ToUpper().Equals(hospitalCode.ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        public HospitalHelper()
        {
            // Three fixed rows, so GetUpperBound(0) is 2 and the loop checks indices 0 to 2.
            _hospitalCodeAndNameArray = new[,] { { "00000002", "外埠一级医院", "WBYJYY" }, { "00000006", "外埠二级医院", "WBEJYY" }, { "00000010", "外埠三级医院", "WBSJYY" } };
        }
    }
}
