/*
 * A per-insurance-type amount record, held in the detail list of LateFeePsnFeeInfoModel. The
 * DataRow constructor fills only the ID, type and the unit and personal amounts. The fee base, the
 * rates, GSBL, GFYL, the flag and the two supplementary amounts stay at their defaults until a
 * caller sets them.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeModel
{
    /// <summary>
    /// 滞纳金缴费明细信息
    /// </summary>
    [Serializable]
    public class LateFeePsnFeeInfoDetail
    {
        #region 构造函数
        public LateFeePsnFeeInfoDetail()
        { }
        /// <summary>
        /// Expects the columns ID, sstype, corp_money and psn_money; a missing column throws. A
        /// DBNull ID or sstype becomes an empty string through ToString. Convert.ToDecimal throws
        /// on DBNull, so both amount columns must hold values.
        /// </summary>
        public LateFeePsnFeeInfoDetail(DataRow row)
        {
            this._id = row["ID"].ToString();
            this._sstype = row["sstype"].ToString();
            this._corp_money = Convert.ToDecimal(row["corp_money"]);
            this._psn_money = Convert.ToDecimal(row["psn_money"]);
        }
        #endregion

        #region 补缴企业养老保险生育补助金（不征收滞纳金）
        /// <summary>
        /// An int flag that defaults to 0. Neither constructor assigns it, so it stays 0 unless a
        /// caller sets it.
        /// </summary>
        private int _isSyCombineYL = 0;
        public int IsSyCombineYL
        {
            get { return this._isSyCombineYL; }
            set { this._isSyCombineYL = value; }
        }
        #endregion

        #region 企业基础养老补充保险（不征收滞纳金）
        /// <summary>
        /// Neither constructor reads this amount from the row, so it is 0 until assigned.
        /// </summary>
        private decimal _corpVastMoney;
        public decimal CorpVastMoney
        {
            get { return this._corpVastMoney; }
            set { this._corpVastMoney = value; }
        }
        #endregion

        #region 个人基础养老补充保险（不征收滞纳金）
        /// <summary>
        /// Like CorpVastMoney, this is never filled from the row and defaults to 0.
        /// </summary>
        private decimal _psnVastFeeMoney;
        public decimal PsnVastFeeMoney
        {
            get { return this._psnVastFeeMoney; }
            set { this._psnVastFeeMoney = value; }
        }
        #endregion
        
		#region 标识
		private string _id;
		public string ID
		{
			get{ return this._id; }
			set{ this._id = value; }
		}		
		#endregion

		#region 险种类型
		private string _sstype;
		public string SSTYPE
		{
			get{ return this._sstype; }
			set{ this._sstype = value; }
		}		
		#endregion

		#region 单位应缴
		private decimal _corp_money;
		public decimal CORP_MONEY
		{
			get{ return this._corp_money; }
			set{ this._corp_money = value; }
		}		
		#endregion

		#region 个人应缴
		private decimal _psn_money;
		public decimal PSN_MONEY
		{
			get{ return this._psn_money; }
			set{ this._psn_money = value; }
		}		
		#endregion

        #region 缴费基数
        /// <summary>
        /// The explicit 0 matches the decimal default. It is set only through the property, never
        /// from the DataRow.
        /// </summary>
        private decimal _feeBase = 0;
        public decimal FEEBASE
        {
            get { return this._feeBase; }
            set { this._feeBase = value; }
        }		
		#endregion

        #region 企业费率
        private decimal _corpRate = 0;
        public decimal CorpRate
        {
            get { return this._corpRate; }
            set { this._corpRate = value; }
        }
		#endregion

        #region 个人费率
        private decimal _psnRate = 0;
        public decimal PsnRate
        {
            get { return this._psnRate; }
            set { this._psnRate = value; }
        }
		#endregion

        #region 公式比例
        /// <summary>
        /// Not filled by either constructor, so it reads 0 until a caller assigns it.
        /// </summary>
        private decimal _gsbl;
        public decimal GSBL
        {
            get { return this._gsbl; }
            set { this._gsbl = value; }
        }
		#endregion

        #region 工伤预存信息
        /// <summary>
        /// An auto-property with no backing field; it defaults to 0 and no constructor sets it.
        /// </summary>
        public decimal GFYL { get; set; }
        #endregion
    }
}
