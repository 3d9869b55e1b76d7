/*
 * Works out, for one employer, which of five social insurance types (unemployment, pension,
 * maternity, injury, medical) start ticked and which of them may be changed. The constructor
 * stores the corp type, special flag, BDDWBS value and Belong, then applies rule sets in a fixed
 * order: the corp-type table, which ends by applying Belong, then Belong again, the special flag
 * and BDDWBS. Later steps overwrite earlier ones, so this order settles any conflict on the same
 * flag. The ten read-only properties expose the result, which does not change after construction.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 根据单位类型对四险属性缺省值的设置
    /// </summary>
    public class SSInfoByCorpTypeLogicCommon
    {

        /// <summary>
        /// Shorthand for employers with no special flag and no BDDWBS value.
        /// </summary>
        public SSInfoByCorpTypeLogicCommon(string corpType, string belong)
            : this(corpType, string.Empty, string.Empty, belong)
        {

        }
        #region 变量存储属性
        /// <summary>
        /// Inputs are matched by exact string comparison with no trimming, so a value like " 21" or
        /// "021" falls to the default case and changes nothing.
        /// </summary>
        private string _corpType = string.Empty;
        private string _bddwbs = string.Empty;
        private string _special = string.Empty;
        private string _belong = string.Empty;

        /// <summary>
        /// The ticks start true. Only the corp-type table and BDDWBS "1" clear them, and the one
        /// place that sets a tick to true is type "84" for medical.
        /// </summary>
        private bool _shiye = true;
        private bool _yanglao = true;
        private bool _shengyu = true;
        private bool _gongshang = true;
        private bool _yiliao = true;

        /// <summary>
        /// The editable flags also start true. The corp-type table and BDDWBS "1" clear them,
        /// Belong "7" restores injury, and special "1" restores all five.
        /// </summary>
        private bool _shiyeEnabled = true;
        private bool _yanglaoEnabled = true;
        private bool _shengyuEnabled = true;
        private bool _gongshangEnabled = true;
        private bool _yiliaoEnabled = true;
        #endregion

        /// <summary>
        /// 构建函数
        /// </summary>
        /// <param name="corpType"></param>
        /// <param name="special"></param>
        /// <param name="bddwbs"></param>
        /// <param name="belong"></param>
        public SSInfoByCorpTypeLogicCommon(string corpType, string special, string bddwbs, string belong)
        {
            // All four fields must be assigned before any Set method runs, because each of those
            // methods reads the fields rather than taking arguments.
            this._bddwbs = bddwbs;
            this._corpType = corpType;
            this._special = special;
            this._belong = belong;

            // Corp type runs first and already ends by applying Belong; calling
            // SetTheSSInfoByBelong again repeats the same change with the same result.
            this.SetTheSSInfoByCorpType();
            // SetTheSSInfoBySpecial and SetTheSSInfoByBDDWBS run last, so _special and
            // _bddwbs adjust the flags after corp type and Belong.
            this.SetTheSSInfoByBelong();
            this.SetTheSSInfoBySpecial();
            // Because BDDWBS runs after special, special "1" together with BDDWBS "1" ends with
            // injury unticked and locked, while the other four types stay editable.
            this.SetTheSSInfoByBDDWBS();
        }
		//北京市劳动保障局关于单位参加社会保险有关问题的通知 京劳社养发[2004]10号
        private void SetTheSSInfoByBelong()
        {
            // Only Belong "7" changes anything: it re-enables injury after the corp-type table.
            switch (this._belong)
            {
                // Belong values "1" to "6" and "9" have no effect here, the same as any unlisted
                // value. Belong "1" matters only inside the corp-type table.
                case "1":
                    {
                        break;
                    }
                case "2":
                    {
                        break;
                    }
                case "3":
                    {
                        break;
                    }
                case "4":
                    {
                        break;
                    }
                case "5":
                    {
                        break;
                    }
                case "6":
                    {
                        break;
                    }
                case "7":
                    {
                        // Runs after the corp-type table, so Belong "7" always leaves injury
                        // editable, even for types "10" or "40".
                        _gongshangEnabled = true;
                        break;
                    }
                case "9":
                    {
                        break;
                    }
            }
        }
		
        ///<summary>
        ///根据本地对方单位属性设置 
        ///</summary>
        private void SetTheSSInfoByBDDWBS()
        {
            // A null or empty BDDWBS skips the switch, and any value other than "1" leaves every
            // flag as it is.
            if (!string.IsNullOrEmpty(this._bddwbs))
            {
                //京地保险发[2005]2号文
                switch (this._bddwbs)
                {
                    // This unticks and locks injury. It runs last, so it outlasts both Belong "7"
                    // and special "1", which only set the editable flag.
                    case "1":
                        this._gongshang = false;//工伤
                        this._gongshangEnabled = false;
                        break;
                    case "0":
                        break;
                }
            }
        }

        ///<summary>
        ///根据单位类型设置 
        ///</summary>
        private void SetTheSSInfoByCorpType()
        {
            // An unlisted or null corp type keeps all five ticked and editable.
            switch (this._corpType)
            {
                // Types "10" and "11" lock all five types while keeping them ticked, so none can
                // be unticked unless a later step unlocks it.
                case "10":
                case "11":
                    this._yiliaoEnabled = false;
                    this._yanglaoEnabled = false;
                    this._shiyeEnabled = false;
                    this._gongshangEnabled = false;
                    this._shengyuEnabled = false;
                    break;
                // Injury, maternity and medical are locked but stay ticked, while pension and
                // unemployment stay editable.
                case "60":
                case "91":
                case "92":
                    this._gongshangEnabled = false;
                    this._shengyuEnabled = false;
                    this._yiliaoEnabled = false;
                    break;
                // For type "21", Belong "1" locks only injury, and any other Belong also locks
                // medical and maternity. A null Belong throws NullReferenceException from Equals
                // for this type and for types "22", "23" and "30".
                case "21":
                    {
                        this._gongshangEnabled = false;
                        //市属
                        if (this._belong.Equals("1"))
                        {
                        }
                        else
                        {
                            this._yiliaoEnabled = false;
                            this._shengyuEnabled = false;
                        }
                    }
                    break;
                // Example: type "22" with Belong "1" locks injury and unemployment only. With
                // Belong "2" it also locks medical and maternity, which leaves pension as the one
                // editable type.
                case "22":
                case "23":
                    {
                        //市属
                        if (!this._belong.Equals("1"))
                        {
                            this._yiliaoEnabled = false;
                            this._shengyuEnabled = false;
                        }
                        this._gongshangEnabled = false;
                        this._shiyeEnabled = false;
                        break;
                    }
                // Type "30" with Belong "1" changes nothing. Any other Belong locks medical,
                // maternity and injury, which leaves unemployment and pension editable.
                case "30":
                    {
                        //市属
                        if (this._belong.Equals("1"))
                        {
                        }
                        else
                        {
                            this._yiliaoEnabled = false;
                            this._shengyuEnabled = false;
                            this._gongshangEnabled = false;
                        }
                        break;
                    }
                // Pension is the only type left editable here, and all five stay ticked.
                case "40":
                case "50":
                case "94":
                    {
                        this._shiyeEnabled = false;
                        this._gongshangEnabled = false;
                        this._yiliaoEnabled = false;
                        this._shengyuEnabled = false;
                        break;
                    }
                case "93":
                    {
                        // Types "93" and "90" change only the defaults, leaving every type
                        // editable.
                        this._shengyu = false;
                        break;
                    }
                // Type "90" unticks injury and maternity but keeps both editable, so a user can
                // tick them back.
                case "90":
                    {
                        this._gongshang = false;
                        this._shengyu = false;//增加生育 京医保函[2009]83号
                        break;
                    }
                // Type "70" unticks medical, maternity and injury but locks only medical and
                // maternity, so injury starts unticked and can still be ticked.
                case "70":
                    {
                        this._yiliao = false;
                        this._shengyu = false;
                        this._gongshang = false;
                        this._yiliaoEnabled = false;
                        this._shengyuEnabled = false;
                        break;
                    }
                // Types "82" and "83" untick maternity and injury and lock both of them along with
                // medical. Medical stays ticked but cannot be changed.
                case "82":
                case "83":
                    {
                        this._shengyu = false;
                        this._gongshang = false; 
                        this._yiliaoEnabled = false;
                        this._shengyuEnabled = false;
                        this._gongshangEnabled = false;
                        break;
                    }
                // Type "81" unticks and locks maternity and also locks medical, which stays
                // ticked. Injury stays ticked and editable.
                case "81":
                    {
                        this._shengyu = false;
                        this._yiliaoEnabled = false;
                        this._shengyuEnabled = false;
                        break;
                    }
                case "84":
                     {
                        this._gongshangEnabled = false;
                        this._shengyuEnabled = false;
                        this._shiyeEnabled = false;
                        this._yanglaoEnabled = false;
                        this._yiliaoEnabled = false;
                        
                        this._gongshang = false;
                        this._shengyu = false;
                        this._shiye = false;
                        this._yanglao = false;				 
                        // Type "84" is the only one that defaults to medical alone with all five
                        // locked.
                        this._yiliao = true ;
                         break;
                     }
                // This also covers a null corp type, since a switch on a null string matches no
                // case label.
                default:
                    break;
            }
            this.SetTheSSInfoByBelong();
        }
        ///<summary>
        ///根据特殊人员设置 
        ///</summary>
        private void SetTheSSInfoBySpecial()
        {
            // Special "1" only restores editability and leaves the ticks set by the corp-type
            // table. A type "70" employer, for example, still starts with medical unticked but may
            // tick it.
            if (!string.IsNullOrEmpty(this._special))
            {
                switch (this._special)
                {
                    //特殊人员
                    case "1":
                        //北京市发文字[1997]29号
                        this._yiliaoEnabled = true;
                        this._yanglaoEnabled = true;
                        this._shiyeEnabled = true;
                        this._gongshangEnabled = true;
                        this._shengyuEnabled = true;
                        break;
                    // Any other special value leaves every flag as the earlier steps set it.
                    default:
                        break;
                }
            }
        }

        #region 属性

        /// <summary>
        /// 失业缺省值
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShiYe
        {
            // Properties have getters only and read fields fixed in the constructor. The
            // DefaultValue attribute is metadata for designers and serializers and does not set
            // the field.
            get { return _shiye; }
        }
        /// <summary>
        /// 养老缺省值
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool YangLao
        {
            get { return _yanglao; }
        }
        /// <summary>
        /// 生育缺省值
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShengYu
        {
            get { return _shengyu; }
        }
        /// <summary>
        /// 工伤缺省值
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool GongShang
        {
            get { return _gongshang; }
        }
        /// <summary>
        /// 医疗缺省值
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool YiLiao
        {
            get { return _yiliao; }
        }
        /// <summary>
        /// 失业是否可选
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShiYeEnabled
        {
            // Each Enabled property tells whether its type may be changed, independent of the
            // matching tick. A type can be ticked and locked, as with type "10", or unticked and
            // editable, as with type "90".
            get { return _shiyeEnabled; }
        }
        /// <summary>
        /// 养老是否可选
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool YangLaoEnabled
        {
            get { return _yanglaoEnabled; }
        }
        /// <summary>
        /// 生育是否可选
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShengYuEnabled
        {
            get { return _shengyuEnabled; }
        }
        /// <summary>
        /// 工伤是否可选
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool GongShangEnabled
        {
            get { return _gongshangEnabled; }
        }
        /// <summary>
        /// 医疗是否可选
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool YiLiaoEnabled
        {
            get { return _yiliaoEnabled; }
        }
        #endregion
    }
}
