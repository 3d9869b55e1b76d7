/*
 * Holds fee-item totals keyed by a four-character item code, and maps each code to a fixed
 * category name. ExchangeDetailItemInfo stores a code, an amount and a count, and works out its
 * name from the code on each read; it throws for codes outside the mapping.
 * ExchangeDetailItemInfoCollection keeps at most one item per code in a dictionary. Its string
 * indexer creates a zero-valued item the first time a code is used, so callers can add up amounts
 * by code without adding entries first. GetByName finds an item by its mapped name instead of its
 * code, and the rest of the members fulfil ICollection through the same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 二套转盘明细项数据类
    /// </summary>
    public class ExchangeDetailItemInfo
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        private string item;

        /// <summary>
        /// 项目金额
        /// </summary>
        private decimal amnt;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="item"></param>
        /// <param name="amnt"></param>
        /// <param name="count"></param>
        public ExchangeDetailItemInfo(string item, decimal amnt, int count)
        {
            // The constructor does not check anything, so any code is accepted, even null or a
            // code with no name mapping; a bad code only shows up when Name is read.
            this.item = item;
            this.amnt = amnt;
            this.Count = count;
        }

        /// <summary>
        /// 项目编码
        /// </summary>
        public string Item
        {
            get { return item; }
            // Changing the code of an item already held in ExchangeDetailItemInfoCollection does
            // not re-key it. The dictionary still files it under the code it had when added, while
            // Contains and Remove look up the new code.
            set { item = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string Name
        {
            get
            {
                // The name is worked out again from the current code on every read, so it follows
                // any change to Item. Reading it throws ArgumentOutOfRangeException when the code
                // has no mapping.
                return GetName();
            }
        }

        /// <summary>
        /// 项目金额
        /// </summary>
        public decimal Amnt
        {
            get { return amnt; }
            set { amnt = value; }
        }

        /// <summary>
        /// 项目数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <returns></returns>
        private string GetName()
        {
            // Every case below assigns a non-empty name and the default throws, so this empty
            // starting value is never returned.
            string result = "";
            // Codes must match exactly, as four characters with no padding. For example, "0100"
            // maps to WEST_FEE. Code 9926 has no entry.
            switch (item)
            {
                // Several codes share a prefix but map to unrelated names. For example, "0700",
                // "0710", "0720", "0724", "0725" and "0731" are each a separate case, so no range
                // or prefix test can replace the exact matches.
                case "0100":
                    result = "WEST_FEE";
                    break;
                case "0200":
                    result = "CHINESE_ZHCH_FEE";
                    break;
                case "0300":
                    result = "CHINESE_ZHC_FEE";
                    break;
                case "0700":
                    result = "CHECK_JC_FEE";
                    break;
                case "0710":
                    result = "CHECK_CHG_FEE";
                    break;
                case "0724":
                    result = "CHECK_CT_FEE";
                    break;
                case "0725":
                    result = "CHECK_HC_FEE";
                    break;
                case "0720":
                    result = "CHECK_FSH_FEE";
                    break;
                case "0731":
                    result = "CHECK_BCH_FEE";
                    break;
                case "0816":
                    result = "CURE_SHY_FEE";
                    break;
                case "0815":
                    result = "CURE_SHX_FEE";
                    break;
                case "0900":
                    result = "CURE_SHSH_FEE";
                    break;
                case "0930":
                    result = "CURE_MZ_FEE";
                    break;
                case "0800":
                    result = "CURE_ZHL_FEE";
                    break;
                case "1000":
                    result = "TEST_FEE";
                    break;
                case "0600":
                    result = "OTHER_GCH_FEE";
                    break;
                case "0601":
                    result = "OTHER_MZZL_FEE";
                    break;
                case "0602":
                    result = "OTHER_ZYZL_FEE";
                    break;
                case "0500":
                    result = "OTHER_CHW_FEE";
                    break;
                case "1100":
                    result = "OTHER_HL_FEE";
                    break;
                case "0509":
                    result = "OTHER_JCH_FEE";
                    break;
                case "9990":
                    result = "MATERIAL_FEE";
                    break;
                case "9991":
                    result = "CURE_JS_FEE";
                    break;
                case "9992":
                    result = "OTHER_YE_FEE";
                    break;
                case "9993":
                    result = "OTHER_KT_FEE";
                    break;
                case "9900":
                    result = "OTHER_FEE";
                    break;
                case "9901":
                    result = "OTHER_QN_FEE";
                    break;
                case "9902":
                    result = "OTHER_PZ_FEE";
                    break;
                case "9911":
                    result = "OTHER_OUTDIAG_FEE";
                    break;
                case "9912":
                    result = "OUTDIAG_FEE";
                    break;
                case "9913":
                    result = "MEDSERV_FEE";
                    break;
                case "9914":
                    result = "EMERGEN_MEDSERV_FEE";
                    break;
                case "9915":
                    result = "COUNTY_MEDSERV_FEE";
                    break;
                case "9916":
                    result = "COUNTY_EMERGEN_MEDSERV_FEE";
                    break;
                case "9917":
                    result = "ONELEVEL_MEDSERV_FEE";
                    break;
                case "9918":
                    result = "ONELEVEL_EMERGEN_MEDSERV_FEE";
                    break;
                case "9919":
                    result = "ONELEVEL_EXPERT_MEDSERV_FEE";
                    break;
                case "9920":
                    result = "COUNTY_EXPERT_MEDSERV_FEE";
                    break;
                case "9921":
                    result = "ONELEVEL_TCM_FEE";
                    break;
                case "9922":
                    result = "SECONDARY_TCM_FEE";
                    break;
                case "9923":
                    result = "TERTIARY_TCM_FEE";
                    break;
                case "9924":
                    result = "ONELEVEL_EXPERT_TCM_FEE";
                    break;
                case "9925":
                    result = "SECONDARY_EXPERT_TCM_FEE";
                    break;
                case "9927":
                    result = "ONELEVEL_EMERGEN_TCM_FEE";
                    break;
                case "9928":
                    result = "SECONDARY_EMERGEN_TCM_FEE";
                    break;
                case "9929":
                    result = "TERTIARY_EMERGEN_TCM_FEE";
                    break;
                case "9930":
                    result = "TERTIARY_HLWFZ_FEE";
                    break;
                case "9931":
                    result = "SECONDARY_HLWFZ_FEE";
                    break;
                case "9932":
                    result = "ONELEVEL_HLWFZ_FEE";
                    break;
                default:
                    // A null code also ends up here, because switching on a null string matches no
                    // case label.
                    throw new ArgumentOutOfRangeException("没有对应项目");
            }
            return result;
        }
    }

    /// <summary>
    /// 门特费用项列表
    /// </summary>
    public class ExchangeDetailItemInfoCollection : ICollection<ExchangeDetailItemInfo>
    {
        /// <summary>
        /// 项目列表
        /// </summary>
        private Dictionary<string, ExchangeDetailItemInfo> itemList = new Dictionary<string, ExchangeDetailItemInfo>();

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ExchangeDetailItemInfo this[string index]
        {
            get
            {
                // Reading a code that is not there inserts a new item with amount 0 and count 0,
                // so a plain lookup makes Count grow. For example, on an empty collection
                // this["0100"] leaves Count at 1 and returns that new item, and the caller can
                // then raise its Amnt and Count in place.
                if (!itemList.ContainsKey(index))
                {
                    // The new item keeps the code exactly as given. An unmapped code is stored
                    // without complaint, and later reads of its Name, including those made by
                    // GetByName, throw.
                    itemList.Add(index, new ExchangeDetailItemInfo(index, 0, 0));
                }
                return itemList[index];
            }
        }

        /// <summary>
        /// 根据名称获得费用项
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ExchangeDetailItemInfo GetByName(string name)
        {
            // Linear scan that reads Name on each stored item. If a stored item has an unmapped
            // code, the scan throws before it reaches a match. When a match is found, the first
            // matching item in dictionary order is returned; when none matches, the result is
            // null.
            foreach (ExchangeDetailItemInfo item in itemList.Values)
            {
                if(item.Name==name)
                {
                    return item;
                }
            }
            return null;
        }

        public void Add(ExchangeDetailItemInfo item)
        {
            // Items are keyed by their code, so adding a second item with the same code throws
            // ArgumentException instead of merging amounts. To add to an existing total, use the
            // indexer.
            itemList.Add(item.Item, item);
        }

        public void Clear()
        {
            itemList.Clear();
        }

        public bool Contains(ExchangeDetailItemInfo item)
        {
            // Matches by code, not by reference, so a different object with the same code counts
            // as contained.
            return itemList.ContainsKey(item.Item);
        }

        public void CopyTo(ExchangeDetailItemInfo[] array, int arrayIndex)
        {
            // Rejects the copy when the space left from arrayIndex is too small. For example,
            // Count 3, arrayIndex 2 and array length 4 give 4 < 5, which throws
            // IndexOutOfRangeException.
            if (array.Length < itemList.Count+arrayIndex)
            {
                throw new IndexOutOfRangeException("索引超出界限");
            }
            // The values are first gathered into a temporary array sized to Count, then copied in
            // one step starting at arrayIndex.
            ExchangeDetailItemInfo[] temp = new ExchangeDetailItemInfo[this.Count];
            int i=0;
            foreach (ExchangeDetailItemInfo item in itemList.Values)
            {
                temp[i++] = item;
            }
            temp.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return itemList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(ExchangeDetailItemInfo item)
        {
            // Removes whatever entry is stored under this code, even if it is a different object.
            // Returns false when the code is not there.
            return itemList.Remove(item.Item);
        }

        public IEnumerator<ExchangeDetailItemInfo> GetEnumerator()
        {
            // Walks the live dictionary lazily. Adding or removing entries during enumeration
            // makes the next step throw InvalidOperationException, and that includes calling the
            // indexer with a new code.
            foreach (ExchangeDetailItemInfo item in itemList.Values)
            {
                yield return item;
            }
        }

        //这是必须实现的方法
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic path required by IEnumerable. It yields the same items in the same order
            // as the generic enumerator.
            foreach (ExchangeDetailItemInfo item in itemList.Values)
            {
                yield return item;
            }
        }
    }
}
