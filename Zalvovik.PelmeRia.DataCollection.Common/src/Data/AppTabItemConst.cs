namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 市保申报表常量
    /// 费用项目前4位
    /// </summary>
    public class AppTabItemConst
    {
		//西药类
		public const string WEST_FEE_AMNT = "0001";
		
		//中成药类
		public const string CHINESE_FEE_AMNT = "0002";
		
		//检查费类
		public const string CHECK_FEE_AMNT = "0003";
		
		//治疗费类
		public const string CURE_FEE_AMNT = "0004";
		
		//化验费类
		public const string TEST_FEE_AMNT = "0005";
		
		//材料费类
		public const string MATERIAL_FEE_AMNT = "0006";

        //其他类
        public const string OTHER_FEE_AMNT = "9000";
			
    }
}
