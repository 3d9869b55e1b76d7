/*
 * The person-level record in a three-level tree: person, then LateFeePsnFeeInfoModel per month,
 * then LateFeePsnFeeInfoDetail per insurance type. The DataRow constructor fills the identity
 * columns and the nullable injury rate. The month list, Salary and OPERATOR are left for callers
 * to set.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeModel
{
    [Serializable]

    public class LateFeePsnModel
    {

        #region 构造函数
        public LateFeePsnModel()
        { }
        /// <summary>
        /// The string columns use ToString, so DBNull turns into an empty string. gsfeepercent is
        /// handled separately so that DBNull becomes null.
        /// </summary>
        public LateFeePsnModel(DataRow row)
        {
            this._corpsn = row["corpsn"].ToString();
            this._psnsn = row["psnsn"].ToString();
            this._idcard = row["idcard"].ToString();
            this._name = row["name"].ToString();
            // The work date stays a string; no date parsing happens here.
            this._workdate = row["workdate"].ToString();
            // The (decimal?) cast unboxes the value, so the column must hold a boxed decimal. A
            // double or int value throws InvalidCastException, unlike the Convert.ToDecimal used
            // in LateFeePsnFeeInfoDetail. DBNull maps to null, not 0.
            this._gsfeepercent = row["gsfeepercent"] == DBNull.Value ? (decimal?)null : (decimal?)row["gsfeepercent"];
        }
        #endregion

        #region psnsn
        private string _psnsn;
        public string PSNSN
        {
            get { return this._psnsn; }
            set { this._psnsn = value; }
        }
        #endregion

        #region 单位编号
		private string _corpsn;
		public string CORPSN
		{
			get{ return this._corpsn; }
			set{ this._corpsn = value; }
		}		
		#endregion

		#region 身份证号码
		private string _idcard;
		public string IDCARD
		{
			get{ return this._idcard; }
			set{ this._idcard = value; }
		}		
		#endregion

		#region 姓名
		private string _name;
		public string NAME
		{
			get{ return this._name; }
			set{ this._name = value; }
		}		
		#endregion

		#region 参加工作时间
		private string _workdate;
		public string WORKDATE
		{
			get{ return this._workdate; }
			set{ this._workdate = value; }
		}		
		#endregion

        #region 工伤费率
        /// <summary>
        /// Nullable so that a missing rate (null) is kept apart from a rate of zero.
        /// </summary>
        private decimal? _gsfeepercent = null;
        public decimal? GSFEEPERCENT
        {
            get { return this._gsfeepercent; }
            set { this._gsfeepercent = value; }
        } 
        #endregion

        #region 滞纳金列表
        /// <summary>
        /// Null until assigned; the constructors never create it.
        /// </summary>
        private List<LateFeePsnFeeInfoModel> _latefeepsnfeeinfomodellist;
        public List<LateFeePsnFeeInfoModel> LateFeePsnFeeInfoModelList
        {
            get { return this._latefeepsnfeeinfomodellist; }
            set { this._latefeepsnfeeinfomodellist = value; }
        } 
        #endregion

        #region 月工资
        /// <summary>
        /// Nullable here, unlike the decimal SALARY on LateFeePsnFeeInfoModel. Not set by the
        /// DataRow constructor, so it is null until assigned.
        /// </summary>
        private decimal? _salary = null;
        public decimal? Salary
        {
            get { return this._salary; }
            set { this._salary = value; }
        }
        #endregion

        #region 操作员
        private string _operator = null;
        public string OPERATOR
        {
            get { return this._operator; }
            set { this._operator = value; }
        }
        #endregion

    }

}
