/*
 * Aggregates doctor service fee rows into nine buckets: NORMAL, PRO and EMERGENCY for each of the
 * ONE, TWO and THREE levels. Each bucket holds a summed amount, a summed count and the first
 * non-empty hospital code seen. All the work happens in the constructor. It walks the rows of the
 * first table, maps each row's MEDICALSERVICECHARGE code to one bucket and accumulates into that
 * bucket's private fields. The public properties only read and write those fields, so setting one
 * after construction replaces the loaded value and nothing recomputes it.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.Exchange
{
    /// <summary>
    /// Unlike the ItemSummary subclasses, this class keeps no item collection and no grand total;
    /// only the nine bucket results remain after construction.
    /// </summary>
    public class SYYiShiSummary
    {
        /// <summary>
        /// 一级医师诊疗费一般诊疗费人次
        /// </summary>
        private decimal oNE_NORMAL_COUNT;

        /// <summary>
        /// 一级医师诊疗费一般诊疗费总金额
        /// </summary>
        private decimal oNE_NORMAL_AMNT;

        /// <summary>
        /// The constructor sets this from the HOS_CODE of the first ONE_NORMAL row whose code is
        /// non-empty. It stays null when no such row exists.
        /// </summary>
        private string oNE_NORMAL_Mi_Code;

        /// <summary>
        /// 一级医师诊疗费专家诊疗费人次
        /// </summary>
        private decimal oNE_PRO_COUNT;

        /// <summary>
        /// 一级医师诊疗费专家诊疗费总金额
        /// </summary>
        private decimal oNE_PRO_AMNT;
        /// <summary>
        /// 一级医院编码
        /// </summary>
        private string oNE_PRO_Mi_Code;

        /// <summary>
        /// 一级医师诊疗费特需诊疗费人次
        /// </summary>
        private decimal oNE_EMERGENCY_COUNT;

        /// <summary>
        /// 一级医师诊疗费特需诊疗费总金额
        /// </summary>
        private decimal oNE_EMERGENCY_AMNT;
        /// <summary>
        /// 一级医院编码
        /// </summary>
        private string oNE_EMERGENCY_Mi_Code;

        #region 二级

        /// <summary>
        /// 二级医师诊疗费一般诊疗费人次
        /// </summary>
        private decimal tWO_NORMAL_COUNT;

        /// <summary>
        /// KC-二级 医师诊疗费一般诊疗费总金额
        /// </summary>
        private decimal tWO_NORMAL_AMNT;

        /// <summary>
        /// Filled like the other code fields: the first non-empty HOS_CODE among rows mapped to
        /// TWO_NORMAL, otherwise null.
        /// </summary>
        private string tWO_NORMAL_Mi_Code;

        /// <summary>
        /// 二级医师诊疗费专家诊疗费人次
        /// </summary>
        private decimal tWO_PRO_COUNT;

        /// <summary>
        /// 二级医师诊疗费专家诊疗费总金额
        /// </summary>
        private decimal tWO_PRO_AMNT;
        /// <summary>
        /// 二级医院编码
        /// </summary>
        private string tWO_PRO_Mi_Code;

        /// <summary>
        /// 二级医师诊疗费特需诊疗费人次
        /// </summary>
        private decimal tWO_EMERGENCY_COUNT;

        /// <summary>
        /// 二级医师诊疗费特需诊疗费总金额
        /// </summary>
        private decimal tWO_EMERGENCY_AMNT;

        /// <summary>
        /// 二级医院编码
        /// </summary>
        private string tWO_EMERGENCY_Mi_Code;
        #endregion

        #region 三级
        /// <summary>
        /// 三级医师诊疗费一般诊疗费人次
        /// </summary>
        private decimal tHREE_NORMAL_COUNT;

        /// <summary>
        /// 三级医师诊疗费一般诊疗费总金额
        /// </summary>
        private decimal tHREE_NORMAL_AMNT;
        /// <summary>
        ///三级 医院编码
        /// </summary>
        private string tHREE_NORMAL_Mi_Code;

        /// <summary>
        ///三级 医师诊疗费专家诊疗费人次
        /// </summary>
        private decimal tHREE_PRO_COUNT;

        /// <summary>
        /// 三级医师诊疗费专家诊疗费总金额
        /// </summary>
        private decimal tHREE_PRO_AMNT;
        /// <summary>
        /// 三级医院编码
        /// </summary>
        private string tHREE_PRO_Mi_Code;

        /// <summary>
        /// 三级医师诊疗费特需诊疗费人次
        /// </summary>
        private decimal tHREE_EMERGENCY_COUNT;

        /// <summary>
        /// 三级医师诊疗费特需诊疗费总金额
        /// </summary>
        private decimal tHREE_EMERGENCY_AMNT;

        /// <summary>
        /// 三级医院编码
        /// </summary>
        private string tHREE_EMERGENCY_Mi_Code;
        #endregion

        /// <summary>
        ///  一级医师诊疗费一般诊疗费人次
        /// </summary>
        public decimal ONE_NORMAL_COUNT
        {
            // Like every property in this class, this is a plain accessor with no checks.
            // Assigning to it overwrites what the constructor accumulated.
            get { return oNE_NORMAL_COUNT; }
            set { oNE_NORMAL_COUNT = value; }
        }

        /// <summary>
        /// KC-一级 医师诊疗费一般诊疗费总金额
        /// </summary>
        public decimal ONE_NORMAL_AMNT
        {
            get { return oNE_NORMAL_AMNT; }
            set { oNE_NORMAL_AMNT = value; }
        }

        /// <summary>
        /// 一级 医院编码
        /// </summary>
        public string ONE_NORMAL_Mi_Code
        {
            get { return oNE_NORMAL_Mi_Code; }
            set { oNE_NORMAL_Mi_Code = value; }
        }

        /// <summary>
        /// 一级医师诊疗费专家诊疗费人次
        /// </summary>
        public decimal ONE_PRO_COUNT
        {
            get { return oNE_PRO_COUNT; }
            set { oNE_PRO_COUNT = value; }
        }
        /// <summary>
        /// 一级医师诊疗费专家诊疗费总金额
        /// </summary>
        public decimal ONE_PRO_AMNT
        {
            get { return oNE_PRO_AMNT; }
            set { oNE_PRO_AMNT = value; }
        }

        /// <summary>
        /// The constructor fills the backing field with the first non-empty HOS_CODE of a row
        /// mapped to ONE_PRO; this property only exposes it.
        /// </summary>
        public string ONE_PRO_Mi_Code
        {
            get { return oNE_PRO_Mi_Code; }
            set { oNE_PRO_Mi_Code = value; }
        }

        /// <summary>
        /// 一级医师诊疗费特需诊疗费人次
        /// </summary>
        public decimal ONE_EMERGENCY_COUNT
        {
            get { return oNE_EMERGENCY_COUNT; }
            set { oNE_EMERGENCY_COUNT = value; }
        }

        /// <summary>
        /// 一级医师诊疗费特需诊疗费总金额
        /// </summary>
        public decimal ONE_EMERGENCY_AMNT
        {
            get { return oNE_EMERGENCY_AMNT; }
            set { oNE_EMERGENCY_AMNT = value; }
        }

        /// <summary>
        /// The constructor writes this bucket's code through this property rather than the field.
        /// Because the setter only stores the value, the effect is the same as for the other
        /// buckets.
        /// </summary>
        public string ONE_EMERGENCY_Mi_Code
        {
            get { return oNE_EMERGENCY_Mi_Code; }
            set { oNE_EMERGENCY_Mi_Code = value; }
        }

        #region 二级
        /// <summary>
        /// 二级
        ///  医师诊疗费一般诊疗费人次
        /// </summary>
        public decimal TWO_NORMAL_COUNT
        {
            get { return tWO_NORMAL_COUNT; }
            set { tWO_NORMAL_COUNT = value; }
        }

        /// <summary>
        /// 二级
        /// 医师诊疗费一般诊疗费总金额
        /// </summary>
        public decimal TWO_NORMAL_AMNT
        {
            get { return tWO_NORMAL_AMNT; }
            set { tWO_NORMAL_AMNT = value; }
        }

        /// <summary>
        /// 二级
        ///  医院编码
        /// </summary>
        public string TWO_NORMAL_Mi_Code
        {
            get { return tWO_NORMAL_Mi_Code; }
            set { tWO_NORMAL_Mi_Code = value; }
        }

        /// <summary>
        /// 二级
        /// 医师诊疗费专家诊疗费人次
        /// </summary>
        public decimal TWO_PRO_COUNT
        {
            get { return tWO_PRO_COUNT; }
            set { tWO_PRO_COUNT = value; }
        }
        /// <summary>
        /// 二级 医师诊疗费专家诊疗费总金额
        /// </summary>
        public decimal TWO_PRO_AMNT
        {
            get { return tWO_PRO_AMNT; }
            set { tWO_PRO_AMNT = value; }
        }

        /// <summary>
        /// 二级 医院编码
        /// </summary>
        public string TWO_PRO_Mi_Code
        {
            get { return tWO_PRO_Mi_Code; }
            set { tWO_PRO_Mi_Code = value; }
        }

        /// <summary>
        /// 二级 医师诊疗费特需诊疗费人次
        /// </summary>
        public decimal TWO_EMERGENCY_COUNT
        {
            get { return tWO_EMERGENCY_COUNT; }
            set { tWO_EMERGENCY_COUNT = value; }
        }

        /// <summary>
        /// 二级 医师诊疗费特需诊疗费总金额
        /// </summary>
        public decimal TWO_EMERGENCY_AMNT
        {
            get { return tWO_EMERGENCY_AMNT; }
            set { tWO_EMERGENCY_AMNT = value; }
        }

        /// <summary>
        /// 二级医院编码
        /// </summary>
        public string TWO_EMERGENCY_Mi_Code
        {
            get { return tWO_EMERGENCY_Mi_Code; }
            set { tWO_EMERGENCY_Mi_Code = value; }
        }
        #endregion

        /// <summary>
        /// 三级  医师诊疗费一般诊疗费人次  
        /// </summary>
        public decimal THREE_NORMAL_COUNT
        {
            get { return tHREE_NORMAL_COUNT; }
            set { tHREE_NORMAL_COUNT = value; }
        }

        /// <summary>
        /// 三级  医师诊疗费一般诊疗费总金额  
        /// </summary>
        public decimal THREE_NORMAL_AMNT
        {
            get { return tHREE_NORMAL_AMNT; }
            set { tHREE_NORMAL_AMNT = value; }
        }

        /// <summary>
        /// 三级  医院编码  
        /// </summary>
        public string THREE_NORMAL_Mi_Code
        {
            get { return tHREE_NORMAL_Mi_Code; }
            set { tHREE_NORMAL_Mi_Code = value; }
        }

        /// <summary>
        /// 三级  医师诊疗费专家诊疗费人次
        /// </summary>
        public decimal THREE_PRO_COUNT
        {
            get { return tHREE_PRO_COUNT; }
            set { tHREE_PRO_COUNT = value; }
        }
        /// <summary>
        /// 三级 医师诊疗费专家诊疗费总金额
        /// </summary>
        public decimal THREE_PRO_AMNT
        {
            get { return tHREE_PRO_AMNT; }
            set { tHREE_PRO_AMNT = value; }
        }

        /// <summary>
        /// 三级  医院编码
        /// </summary>
        public string THREE_PRO_Mi_Code
        {
            get { return tHREE_PRO_Mi_Code; }
            set { tHREE_PRO_Mi_Code = value; }
        }

        /// <summary>
        /// 三级 医师诊疗费特需诊疗费人次
        /// </summary>
        public decimal THREE_EMERGENCY_COUNT
        {
            get { return tHREE_EMERGENCY_COUNT; }
            set { tHREE_EMERGENCY_COUNT = value; }
        }

        /// <summary>
        ///  三级 医师诊疗费特需诊疗费总金额
        /// </summary>
        public decimal THREE_EMERGENCY_AMNT
        {
            get { return tHREE_EMERGENCY_AMNT; }
            set { tHREE_EMERGENCY_AMNT = value; }
        }

        /// <summary>
        /// 三级医院编码
        /// </summary>
        public string THREE_EMERGENCY_Mi_Code
        {
            get { return tHREE_EMERGENCY_Mi_Code; }
            set { tHREE_EMERGENCY_Mi_Code = value; }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="ds"></param>
        public SYYiShiSummary(DataSet ds)//initialize itemcollection.
        {
            // A null data set, or one with no tables, throws ArgumentOutOfRangeException. A first
            // table with no rows is accepted and leaves every amount and count at 0 and every code
            // null.
            if (ds == null || ds.Tables.Count == 0)
            {
                throw new ArgumentOutOfRangeException("费用项目数据集为空。");
            }

            // Only the first table is read. Rows that match a bucket need Summary, COUNT and
            // HOS_CODE columns, and all rows need MEDICALSERVICECHARGE; a missing column throws
            // from the DataRow indexer. A DBNull in Summary or COUNT makes Convert.ToDecimal throw
            // InvalidCastException for a matching row.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The code is compared as text, so it must match exactly: "01" or " 1" fall to the
                // default case. Each code from 1 to 35 maps to exactly one bucket, and anything
                // else is skipped.
                switch (dr["MEDICALSERVICECHARGE"].ToString())
                {
                    // Codes 1, 2, 22, 32 and 33 go to THREE_NORMAL.
                    case "1":
                    case "2":
                    case "22":
                    case "33":
                    case "32":
                        // Amounts and counts add up over all rows whose code is in this group, so
                        // the bucket's COUNT is the sum of the row COUNT values, not the number of
                        // rows.
                        this.tHREE_NORMAL_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.tHREE_NORMAL_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        // Keeps the first non-empty HOS_CODE. A DBNull HOS_CODE becomes an empty
                        // string through ToString, so a later row of the same group can still fill
                        // the field.
                        this.tHREE_NORMAL_Mi_Code = String.IsNullOrEmpty(this.tHREE_NORMAL_Mi_Code) ? dr["HOS_CODE"].ToString() : this.tHREE_NORMAL_Mi_Code;
                        break;
                    // Codes 3, 4, 5, 25 and 28 go to THREE_PRO.
                    case "3":
                    case "4":
                    case "5":
                    case "25":
                    case "28":
                        // Example: a row coded 3 (Summary 50, COUNT 2, HOS_CODE A) and a row coded
                        // 25 (Summary 30, COUNT 1, HOS_CODE B) both land here, giving amount 80,
                        // count 3 and code A.
                        this.tHREE_PRO_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.tHREE_PRO_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.tHREE_PRO_Mi_Code = String.IsNullOrEmpty(this.tHREE_PRO_Mi_Code) ? dr["HOS_CODE"].ToString() : this.tHREE_PRO_Mi_Code;
                        break;
                    // Codes 6, 7, 8 and 31 go to THREE_EMERGENCY.
                    case "6":
                    case "7":
                    case "8":
                    case "31":
                        this.tHREE_EMERGENCY_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.tHREE_EMERGENCY_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.tHREE_EMERGENCY_Mi_Code = String.IsNullOrEmpty(this.tHREE_EMERGENCY_Mi_Code) ? dr["HOS_CODE"].ToString() : this.tHREE_EMERGENCY_Mi_Code;
                        break;
                    // Codes 9, 10, 21 and 34 go to TWO_NORMAL.
                    case "9":
                    case "10":
                    case "34":
                    case "21":
                        this.tWO_NORMAL_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.tWO_NORMAL_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.tWO_NORMAL_Mi_Code = String.IsNullOrEmpty(this.tWO_NORMAL_Mi_Code) ? dr["HOS_CODE"].ToString() : this.tWO_NORMAL_Mi_Code;
                        break;
                    // Codes 11, 12, 13, 24 and 27 go to TWO_PRO.
                    case "11":
                    case "12":
                    case "13":
                    case "24":
                    case "27":
                        this.tWO_PRO_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.tWO_PRO_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.tWO_PRO_Mi_Code = String.IsNullOrEmpty(this.tWO_PRO_Mi_Code) ? dr["HOS_CODE"].ToString() : this.tWO_PRO_Mi_Code;
                        break;
                    // Codes 14 and 30 go to TWO_EMERGENCY.
                    case "14":
                    case "30":
                        this.tWO_EMERGENCY_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.tWO_EMERGENCY_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.tWO_EMERGENCY_Mi_Code = String.IsNullOrEmpty(this.tWO_EMERGENCY_Mi_Code) ? dr["HOS_CODE"].ToString() : this.tWO_EMERGENCY_Mi_Code;
                        break;
                    // Codes 15, 20 and 35 go to ONE_NORMAL.
                    case "15":
                    case "35":
                    case "20":
                        this.oNE_NORMAL_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.oNE_NORMAL_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.oNE_NORMAL_Mi_Code = String.IsNullOrEmpty(this.oNE_NORMAL_Mi_Code) ? dr["HOS_CODE"].ToString() : this.oNE_NORMAL_Mi_Code;
                        break;
                    // Codes 16, 17, 18, 23 and 26 go to ONE_PRO.
                    case "16":
                    case "17":
                    case "18":
                    case "23":
                    case "26":
                        this.oNE_PRO_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.oNE_PRO_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.oNE_PRO_Mi_Code = String.IsNullOrEmpty(this.oNE_PRO_Mi_Code) ? dr["HOS_CODE"].ToString() : this.oNE_PRO_Mi_Code;
                        break;
                    // Codes 19 and 29 go to ONE_EMERGENCY.
                    case "19":
                    case "29":
                        this.oNE_EMERGENCY_AMNT += Convert.ToDecimal(dr["Summary"]);
                        this.oNE_EMERGENCY_COUNT += Convert.ToDecimal(dr["COUNT"]);
                        this.ONE_EMERGENCY_Mi_Code = String.IsNullOrEmpty(this.ONE_EMERGENCY_Mi_Code) ? dr["HOS_CODE"].ToString() : this.ONE_EMERGENCY_Mi_Code;
                        break;
                    // Rows with any other code, including an empty or DBNull value, add to no
                    // bucket, and their Summary and COUNT are never read.
                    default:
                        break;
                }
            }
        }
    }
}
