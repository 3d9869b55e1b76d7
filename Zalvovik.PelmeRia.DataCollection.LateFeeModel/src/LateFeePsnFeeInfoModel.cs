/*
 * One person's fee record for a single YEARMONTH, with its per-type amounts in
 * LateFeePsnFeeInfoDetailList. The DataRow constructor copies five string columns plus
 * SPECIALAUDITID. FEETYPE, SALARY, OPERATOR and the detail list are not read from the row, so
 * callers fill them separately.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeModel
{
    /// <summary>
    /// 滞纳金应收缴费信息实体类
    /// </summary>
    [System.Serializable]
    public class LateFeePsnFeeInfoModel
    {

        #region 构造函数
        public LateFeePsnFeeInfoModel()
        { }
        /// <summary>
        /// Every copied column goes through ToString, so DBNull becomes an empty string rather than
        /// null. A missing column, including SPECIALAUDITID, throws.
        /// </summary>
        public LateFeePsnFeeInfoModel(DataRow row)
        {
            this._id = row["ID"].ToString();
            this._psnsn = row["psnsn"].ToString();
            this._yearmonth = row["yearmonth"].ToString();
            this._feereason = row["feereason"].ToString();
            this._feepsntype = row["feepsntype"].ToString();
            this.SPECIALAUDITID = row["SPECIALAUDITID"].ToString();
        }
        #endregion
        
		#region ID
		private string _id;
		public string ID
		{
			get{ return this._id; }
			set{ this._id = value; }
		}		
		#endregion

		#region PSNSN
		private string _psnsn;
		public string PSNSN
		{
			get{ return this._psnsn; }
			set{ this._psnsn = value; }
		}		
		#endregion

		#region 年月
		/// <summary>
		/// Kept as a string exactly as read from the row; no parsing or format check is done here.
		/// </summary>
		private string _yearmonth;
		public string YEARMONTH
		{
			get{ return this._yearmonth; }
			set{ this._yearmonth = value; }
		}		
		#endregion

		#region 滞纳原因
		private string _feereason;
		public string FEEREASON
		{
			get{ return this._feereason; }
			set{ this._feereason = value; }
		}		
		#endregion

        #region 补缴专项审批标识
        /// <summary>
        /// An auto-property, unlike the field-backed members around it. It is still read from the
        /// row by the DataRow constructor.
        /// </summary>
        public string SPECIALAUDITID { get; set; }
        #endregion
        
		#region 缴费类型（正常/预存/补缴）
		/// <summary>
		/// Not read by the DataRow constructor, even though FEEPSNTYPE is, so it stays null until
		/// assigned.
		/// </summary>
		private string _feetype;
		public string FEETYPE
		{
			get{ return this._feetype; }
			set{ this._feetype = value; }
		}		
		#endregion

        #region 人员类型（正常缴费人员/属地新增人员）
        private string _feepsntype;
        public string FEEPSNTYPE
        {
            get { return this._feepsntype; }
            set { this._feepsntype = value; }
        }
        #endregion

        #region 工资
        /// <summary>
        /// A non-nullable decimal, so an unset salary reads 0 and cannot be told apart from a real
        /// zero.
        /// </summary>
        private decimal _salary;
        public decimal SALARY
        {
            get { return this._salary; }
            set { this._salary = value; }
        }
        #endregion

        #region 操作员
        private string _operator;
        public string OPERATOR
        {
            get { return this._operator; }
            set { this._operator = value; }
        }
        #endregion

        #region 滞纳金月度明细信息列表
        /// <summary>
        /// Null until assigned, so callers must set a list before adding details.
        /// </summary>
        private List<LateFeePsnFeeInfoDetail> _latefeepsnfeeinfodetaillist;
        public List<LateFeePsnFeeInfoDetail> LateFeePsnFeeInfoDetailList
        {
            get { return this._latefeepsnfeeinfodetaillist; }
            set { this._latefeepsnfeeinfodetaillist = value; }
        }		
		#endregion

    }
}
