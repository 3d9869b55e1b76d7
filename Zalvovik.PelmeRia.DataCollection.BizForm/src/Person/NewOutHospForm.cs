/*
 * Keeps a person's out-of-area hospital applications. A lookup on the number typed into txtIDCard
 * loads the person's details and their stored application rows into grdPsnInfo, and the New, Edit,
 * Save, Delete and Print buttons act on those rows. Each record has a date range and up to four
 * hospital slots. In each slot a radio pair chooses between a free-text hospital name and a code
 * from the JJJ combo list; radioSwitch, controlSwitchEnabled and HospInputControlStatus then
 * decide which inputs are enabled. The category found by the lookup (nSRet) sets the slot limit
 * iMaxHospCount, and an aid flag value of 1 raises it to four. opStatus and the "1"/"0" Tag
 * strings on cmdNew and cmdEdit track an open entry; cmdSave_Click turns every enabled, non-empty
 * hospital input into one row for personFacade once CheckData passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    /// <summary>
    /// 异地安置备案
    /// </summary>
    public partial class NewOutHospForm : Form
    {
        /// <summary>
        /// Busy indicator shown during the lookup in cmdQuery_Click and while print data is
        /// prepared; both places that show it hide it again in a finally block.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Supplies the hospital lists loaded in OutHospForm_Load and the system date requested
        /// while CheckData builds its edit-mode filter.
        /// </summary>
        CommonFacade commonFacade = new CommonFacade();

        /// <summary>
        /// personFacade performs every person lookup, application query, save and delete made by
        /// this form.
        /// </summary>
        PersonFacade personFacade = new PersonFacade();
        ExchangeFacade exchangeFacade = new ExchangeFacade();
        //定点医疗机构
        System.Data.DataView dvHosp = new DataView();
        //京津冀结算医院
        System.Data.DataView dvJJJHosp = new DataView();
        /// <summary>
        /// Person category from the last lookup: 3, 2 or 1, mapped in cmdQuery_Click from the type
        /// string. For non-aid persons it decides how many slots ChangeInputStatus unlocks (3 gives
        /// four, 2 gives two, 1 gives one) and which label the limit message shows. It is 1 before
        /// any lookup.
        /// </summary>
        int nSRet = 1;

        //操作状态标识
        enum enumOpStatus
        {
            /// <summary>
            /// opNone means the input area is read-only and mirrors the selected grid row. opAddNew
            /// and opEdit decide how CheckData finds overlaps and whether cmdSave_Click sends the
            /// original dates.
            /// </summary>
            opNone = 0,
            opAddNew = 1,
            opEdit = 2,
            opDelete = 3
        }
        /// <summary>
        /// Starts as opNone, the default 0. cmdNew_Click and cmdEdit_Click toggle it, a successful
        /// save resets it, and cboYuanWai_TextChanged branches on it.
        /// </summary>
        enumOpStatus opStatus;

        /// <summary>
        /// Person key read from the PsnSN column by cmdQuery_Click. Each lookup clears it first. It
        /// is written into every saved row and used to reload the grid after a save or delete.
        /// </summary>
        string sPsnSN = "";
        /// <summary>
        /// Raw application rows from NewQueryOutHospitalInfo, before they are flattened for the
        /// grid. CheckData scans this table for date and per-hospital conflicts, so it must be
        /// refreshed whenever the grid is reloaded.
        /// </summary>
        DataTable dtOutHosp = new DataTable();
        /// <summary>
        /// Slot limit for non-aid persons, set together with nSRet in cmdQuery_Click: 4 for
        /// category 3, 2 for category 2, 1 for category 1. It appears in the limit message and
        /// bounds the enabled text boxes in HospInputControlStatus.
        /// </summary>
        int iMaxHospCount = 1;//在职1家 退休2家 离退休4家
        int YuanWai;//非援外人员0，援藏人员1
        /// <summary>
        /// cboYuanWai index saved when an edit starts and written back when that edit is cancelled.
        /// </summary>
        int YWSelectedIndex;

        /// <summary>
        /// Snapshots of the four hospital texts taken in cmdEdit_Click and restored on cancel.
        /// Combo selections have no snapshot; the cancel path reloads them from the grid row.
        /// </summary>
        string sOldHospital1 = "";//异地定点医院名称1
        string sOldHospital2 = "";//异地定点医院名称2
        string sOldHospital3 = "";//异地定点医院名称3
        string sOldHospital4 = "";//异地定点医院名称4
        /// <summary>
        /// Date snapshots stored as Value.ToString(). They are taken when an edit starts, or when
        /// add mode switches the aid flag to 1. cboYuanWai_TextChanged writes them back after
        /// ClearInfoData has emptied the date boxes, and cancelling an edit also restores them.
        /// </summary>
        string sOldStartDate = "";//开始日期original
        string sOldEndDate = "";//结束日期original
        string sOldHosp = "";//异地定点医院名称

        /// <summary>
        /// Builds the controls only; the hospital lists are loaded later in OutHospForm_Load.
        /// </summary>
        public NewOutHospForm()
        {
            InitializeComponent();
        }

        //改变录入区的状态
        private void ChangeInputStatus(bool flag)
        {
            // Locks or unlocks the dates, the aid flag and the hospital slots. With flag true,
            // controlSwitchEnabled enables only a slot's radio buttons; the text box or combo
            // inside becomes usable once a radio is chosen and radioSwitch runs. Slots beyond the
            // person's allowance are forced off even when flag is true.
            this.txtStartDate.Enabled = flag;
            this.txtEndDate.Enabled = flag;

            cboYuanWai.Enabled = flag;

            //第一个异地医院都允许输入
            this.txtHosp1.Enabled = flag;
            // Aid flag index 1 opens all four slots whatever nSRet is, matching the four fixed
            // hospitals that cboYuanWai_TextChanged fills in.
            if (this.cboYuanWai.SelectedIndex == 1)//援藏人员
            {
                controlSwitchEnabled(1, flag);
                controlSwitchEnabled(2, flag);
                controlSwitchEnabled(3, flag);
                controlSwitchEnabled(4, flag);

            }
            else//非援藏人员
            {
                // Example: a category-2 person gets slots 1 and 2 unlocked while slots 3 and 4
                // stay disabled. An nSRet outside 1 to 3 changes no slot.
                if (nSRet == 3)
                {
                    controlSwitchEnabled(1, flag);
                    controlSwitchEnabled(2, flag);
                    controlSwitchEnabled(3, flag);
                    controlSwitchEnabled(4, flag);
                }
                else if (nSRet == 2)
                {
                    controlSwitchEnabled(1, flag);
                    controlSwitchEnabled(2, flag);
                    controlSwitchEnabled(3, false);
                    controlSwitchEnabled(4, false);
                }
                else if (nSRet == 1)
                {
                    controlSwitchEnabled(1, flag);
                    controlSwitchEnabled(2, false);
                    controlSwitchEnabled(3, false);
                    controlSwitchEnabled(4, false);
                }
            }
        }

        //清除查询条件
        private void ClearQuery()
        {
            // Empties the lookup box and the four read-only person fields. The grid and the input
            // area are reset separately by cmdClear_Click.
            this.txtIDCard.Clear();
            this.txtName.Clear();
            this.txtMedPsnType.Clear();
            this.txtCorpName.Clear();
            this.txtSSN.Clear();
        }

        //清除信息区数据
        private void ClearInfoData()
        {
            // Returns the input area to empty. Unchecking a radio that was checked raises
            // CheckedChanged, and radioSwitch with clearing on then also disables and empties that
            // slot's inputs.
            this.txtStartDate.Value = null;
            this.txtEndDate.Value = null;

            this.txtHosp1.Text = string.Empty;
            this.txtHosp2.Text = string.Empty;
            this.txtHosp3.Text = string.Empty;
            this.txtHosp4.Text = string.Empty;

            // Index 0 is the non-aid entry added first by FillcboYuanWai.
            cboYuanWai.SelectedIndex = 0;

            cboJJJHosp1.SelectedIndex = -1;
            cboJJJHosp2.SelectedIndex = -1;
            cboJJJHosp3.SelectedIndex = -1;
            cboJJJHosp4.SelectedIndex = -1;

            rbYDHosp1.Checked = false;
            rbJJJHosp1.Checked = false;
            rbYDHosp2.Checked = false;
            rbJJJHosp2.Checked = false;
            rbYDHosp3.Checked = false;
            rbJJJHosp3.Checked = false;
            rbYDHosp4.Checked = false;
            rbJJJHosp4.Checked = false;

        }
        /// <summary>
        /// Adds the two aid-flag entries. Their positions matter: index 0 means non-aid and index 1
        /// means aid throughout the form, and cmdSave_Click stores the index itself as YuanWaiFlag.
        /// This runs from OutHospForm_Load before the TextChanged handler is attached, so selecting
        /// index 0 here shows no prompt.
        /// </summary>
        private void FillcboYuanWai()
        {
            cboYuanWai.AddItem("非援外人员");
            cboYuanWai.AddItem("援藏人员");
            cboYuanWai.SelectedIndex = 0;
        }
        //获得异地医院的信息
        private void QueryAndDisplayOutHospitalInfo(string sPsnSN)
        {

            // The grid is cut back to its fixed header rows first, so an empty or failed result
            // leaves no stale rows behind.
            int iRowCount = this.grdPsnInfo.Rows.Fixed;
            this.grdPsnInfo.Rows.Count = iRowCount;
            try
            {
                // The raw table is kept in dtOutHosp for CheckData; only a flattened copy goes
                // into the grid.
                dtOutHosp = personFacade.NewQueryOutHospitalInfo(sPsnSN);
                if (dtOutHosp != null && dtOutHosp.Rows.Count > 0)
                {
                    // The selection handler is detached while rows are filled, so it does not
                    // reload the input area for each intermediate selection. It is called once by
                    // hand after it is reattached.
                    this.grdPsnInfo.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(this.grdPsnInfo_AfterSelChange);
                    // The selection handler later reads OUTHOSPNAME1 to 4, JJJHospCode1 to 4 and
                    // OUT_H_TYPE1 to 4 from the grid. This field list names the per-hospital
                    // values that are spread across those numbered columns.
                    DataTable dataSource = ControlCommon.ChangeDataToRecordForOutHosp(dtOutHosp, "OUTHOSPNAME,JJJHospCode,OUT_H_TYPE");
                    ControlCommon.FillGrid(grdPsnInfo, dataSource);
                    for (int i = this.grdPsnInfo.Rows.Fixed; i < this.grdPsnInfo.Rows.Count; i++)
                    {
                        // Grid dates are rewritten for display. Code that later compares grid
                        // dates with dtOutHosp values strips any '-' from both sides first.
                        this.grdPsnInfo[i, "BEGINDATE"] = DataConvert.GetDisplayDatetimeEx(this.grdPsnInfo[i, "BEGINDATE"]);
                        this.grdPsnInfo[i, "EndDate"] = DataConvert.GetDisplayDatetimeEx(this.grdPsnInfo[i, "EndDate"]);
                    }
                    this.grdPsnInfo.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdPsnInfo_AfterSelChange);
                    // Called with null arguments. The handler reads only grdPsnInfo.Row and never
                    // uses its parameters.
                    grdPsnInfo_AfterSelChange(null, null);
                    this.grdPsnInfo.AutoSizeCols();
                }
                // When at least one data row exists, the first one is selected so the input area
                // shows it. Otherwise the input area is emptied and locked.
                if (this.grdPsnInfo.Rows.Count > iRowCount)
                {
                    this.grdPsnInfo.Select(iRowCount, this.grdPsnInfo.Cols.Fixed);
                }
                else
                {
                    ClearInfoData();
                    ChangeInputStatus(false);
                }
            }
            catch (Exception ex)
            {
                // Failures are only reported. If the facade call itself throws, dtOutHosp keeps
                // its previous value while the grid stays empty.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //检查数据合理性
        private bool CheckData()
        {
            //异地定点医院起始安置日期不能为空
            if (txtStartDate.Value == null || string.IsNullOrEmpty(txtStartDate.Text.Trim()))
            {
                // Each check shows its own message, moves focus to the offending input and stops
                // at the first failure. The order is: both dates present, start not after end,
                // five-year cap, at least one hospital, JJJ start floor, overlap with other
                // records, duplicates within the form, then per-hospital overlaps.
                MessageBox.Show("请输入申请起始日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtStartDate.Focus();
                return false;
            }

            //异地定点医院终止安置日期不能为空
            if (txtEndDate.Value == null || string.IsNullOrEmpty(txtEndDate.Text.Trim()))
            {
                MessageBox.Show("请输入申请截止日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtEndDate.Focus();
                return false;
            }

            // Dates are compared as numbers after the dashes are removed: 2020-03-05 becomes
            // 20200305. With the fixed-width yyyy-MM-dd format this orders the same way as the
            // calendar.
            if (Convert.ToUInt32(txtStartDate.Text.Trim().Replace("-", "")) > Convert.ToUInt32(txtEndDate.Text.Trim().Replace("-", "")))
            {
                MessageBox.Show("输入的起始日期不能晚于截止日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtStartDate.Focus();
                return false;
            }
            // The range must be shorter than five years. With a start of 2020-03-05, an end of
            // 2025-03-05 gives 2020-03-05 after AddYears(-5); that is not earlier than the start,
            // so the range is rejected. An end of 2025-03-04 passes.
            if (Convert.ToDateTime(txtEndDate.Text.Trim()).AddYears(-5) >= Convert.ToDateTime(txtStartDate.Text.Trim()))
            {
                MessageBox.Show("输入的申请期限不能大于5年！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtStartDate.Focus();
                return false;
            }
            //至少申报一家医院
            if (string.IsNullOrEmpty(txtHosp1.Text.Trim()) &&
                    string.IsNullOrEmpty(txtHosp2.Text.Trim()) &&
                    string.IsNullOrEmpty(txtHosp3.Text.Trim()) &&
                    string.IsNullOrEmpty(txtHosp4.Text.Trim()) &&
                    this.cboJJJHosp1.SelectedIndex == -1 &&
                    this.cboJJJHosp2.SelectedIndex == -1 &&
                    this.cboJJJHosp3.SelectedIndex == -1 &&
                    this.cboJJJHosp4.SelectedIndex == -1)
            {
                // A slot counts when its text box has text or its combo has a selection, whether
                // or not that input is enabled.
                MessageBox.Show("请至少申报一家医院！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtHosp1.Focus();
                return false;
            }
            //选择京津冀医院时，限制起始日期为20190801
            if (!(this.cboJJJHosp1.SelectedIndex == -1 &&
                this.cboJJJHosp2.SelectedIndex == -1 &&
                this.cboJJJHosp3.SelectedIndex == -1 &&
                this.cboJJJHosp4.SelectedIndex == -1))
            {
                if (Convert.ToUInt32(txtStartDate.Text.Trim().Replace("-", "")) < 20190801)
                {
                    MessageBox.Show("申报京津冀结算医院，起始日期不能早于2019年8月1日！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtHosp1.Focus();
                    return false;
                }
            }
            #region 检验时间段是否重合
            // Add mode tests every stored row. For a row whose BEGINDATE is not after its ENDDATE,
            // the two conditions reduce to new start ≤ row end and new end ≥ row begin, so ranges
            // that only touch also conflict. For example, a stored 20200101–20201231 rejects a new
            // 20201231–20211231.
            if (opStatus == enumOpStatus.opAddNew)
            {
                foreach (DataRow dr in dtOutHosp.Rows)
                {
                    if (Convert.ToUInt32(txtStartDate.Text.Trim().Replace("-", "")) <= Convert.ToUInt32(Convert.ToString(dr["BEGINDATE"]).Replace("-", "")) ||
                          Convert.ToUInt32(txtStartDate.Text.Trim().Replace("-", "")) <= Convert.ToUInt32(Convert.ToString(dr["ENDDATE"]).Replace("-", "")))
                    {
                        if (Convert.ToUInt32(txtEndDate.Text.Trim().Replace("-", "")) >= Convert.ToUInt32(Convert.ToString(dr["BEGINDATE"]).Replace("-", "")) ||
                            Convert.ToUInt32(txtEndDate.Text.Trim().Replace("-", "")) >= Convert.ToUInt32(Convert.ToString(dr["ENDDATE"]).Replace("-", "")))
                        {
                            MessageBox.Show("输入的起止日期与其他记录冲突！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.txtStartDate.Focus();
                            return false;
                        }
                    }
                }
            }
            else if (opStatus == enumOpStatus.opEdit)
            {
                // Edit mode skips the record being edited, found by both dates matching the
                // selected grid row once dashes are removed. A row that matches only one of the
                // two dates is still tested.
                foreach (DataRow dr in dtOutHosp.Rows)
                {
                    if (this.grdPsnInfo[this.grdPsnInfo.Row, "BEGINDATE"].ToString().Replace("-", "") != Convert.ToString(dr["BEGINDATE"]).Replace("-", "") ||
                        this.grdPsnInfo[this.grdPsnInfo.Row, "ENDDATE"].ToString().Replace("-", "") != Convert.ToString(dr["ENDDATE"]).Replace("-", ""))
                    {
                        if (Convert.ToUInt32(txtStartDate.Text.Trim().Replace("-", "")) <= Convert.ToUInt32(Convert.ToString(dr["BEGINDATE"]).Replace("-", "")) ||
                             Convert.ToUInt32(txtStartDate.Text.Trim().Replace("-", "")) <= Convert.ToUInt32(Convert.ToString(dr["ENDDATE"]).Replace("-", "")))
                        {
                            if (Convert.ToUInt32(txtEndDate.Text.Trim().Replace("-", "")) >= Convert.ToUInt32(Convert.ToString(dr["BEGINDATE"]).Replace("-", "")) ||
                                Convert.ToUInt32(txtEndDate.Text.Trim().Replace("-", "")) >= Convert.ToUInt32(Convert.ToString(dr["ENDDATE"]).Replace("-", "")))
                            {
                                MessageBox.Show("输入的起止日期与其他记录冲突！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.txtStartDate.Focus();
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion
            // These hold the candidate row's dates and the new range as dash-free strings for the
            // per-hospital check below.
            string sBeginDate, sEndDate, sHospitalName;
            sBeginDate = "";
            sEndDate = "";
            sHospitalName = "";
            string sNewBeginDate, sNewEndDate;
            sNewBeginDate = "";
            sNewEndDate = "";
            sNewBeginDate = this.txtStartDate.Text.Trim().Replace("-", "");
            sNewEndDate = this.txtEndDate.Text.Trim().Replace("-", "");
            //检查异地医院重复
            if (HasDuplicateHospital())
            {
                return false;
            }
            #region
            //异地医院录入、编辑隔离
            foreach (Control paletteGb in palHospInfo.Controls)
            {
                // Per-hospital check: each slot's value is looked up among the stored rows, and
                // any range overlap with a row naming the same hospital is a conflict. Free-text
                // names are matched against OUTHOSPNAME and combo codes against JJJHospCode.
                // Inputs are read whether or not they are enabled.
                string controlName = paletteGb.Name.ToString().ToUpper();
                if (controlName.IndexOf("gbHospGb".ToUpper()) >= 0)
                {
                    foreach (Control ctrlHosp in paletteGb.Controls)
                    {

                        // The name test picks txtHosp1 to 4 and leaves out the txtLevelHosp boxes,
                        // whose names do not contain the letters TXTHOSP in a row.
                        if ((ctrlHosp is TextBox && ctrlHosp.Name.ToUpper().IndexOf("txtHosp".ToUpper()) >= 0) ||
                            ctrlHosp is ComboBox)
                        {
                            DataRow[] drOutHosp = null;
                            sHospitalName = ctrlHosp is TextBox ? ctrlHosp.Text.Trim() : (((ComboBox)ctrlHosp).SelectedIndex == -1 ? "" : ((ComboBox)ctrlHosp).SelectedValue.ToString());
                            string fidleName = ctrlHosp is TextBox ? "OUTHOSPNAME" : "JJJHospCode";

                            if (!string.IsNullOrEmpty(sHospitalName))
                            {
                                if (opStatus == enumOpStatus.opAddNew)
                                {
                                    // Single quotes are doubled so a hospital name containing an
                                    // apostrophe stays a valid DataTable filter literal.
                                    drOutHosp = dtOutHosp.Select(string.Format("{0} = '{1}'", fidleName, sHospitalName.Replace("'", "''")));
                                }
                                else if (opStatus == enumOpStatus.opEdit)
                                {
                                    // In edit mode, rows whose BEGINDATE and ENDDATE both equal
                                    // the selected grid row's dates, with dashes removed, are left
                                    // out of the result. The dates go into the filter without
                                    // quotes.
                                    drOutHosp = dtOutHosp.Select(string.Format("{0} = '{1}' AND (BEGINDATE<>{2} OR ENDDATE<>{3})",
                                                            fidleName,
                                                            sHospitalName.Replace("'", "''"),
                                                            this.grdPsnInfo[this.grdPsnInfo.Row, "BEGINDATE"].ToString().Replace("-", ""),
                                                            this.grdPsnInfo[this.grdPsnInfo.Row, "ENDDATE"].ToString().Replace("-", ""),
                                                            commonFacade.GetSysdate().Substring(0, 8)));
                                }

                                if (drOutHosp != null)
                                {
                                    for (int j = 0; j < drOutHosp.Length; j++)
                                    {
                                        // Three overlap cases, compared as equal-length digit
                                        // strings: the new start falls inside the stored range,
                                        // the new end falls inside it, or the new range covers it.
                                        // For example, a stored 20210101–20211231 and a new
                                        // 20200601–20220101 meet only the third case and are
                                        // rejected.
                                        sBeginDate = drOutHosp[j]["BEGINDATE"].ToString();
                                        sEndDate = drOutHosp[j]["ENDDATE"].ToString();
                                        if ((sNewBeginDate.CompareTo(sBeginDate) >= 0 && sNewBeginDate.CompareTo(sEndDate) <= 0) ||
                                            (sNewEndDate.CompareTo(sBeginDate) >= 0 && sNewEndDate.CompareTo(sEndDate) <= 0) ||
                                            (sNewBeginDate.CompareTo(sBeginDate) <= 0 && sNewEndDate.CompareTo(sEndDate) >= 0))
                                        {
                                            MessageBox.Show(String.Format("医院“{0}”与已录入该医院的时间段{1}至{2}重合！", sHospitalName, DataConvert.GetDisplayDatetimeEx(sBeginDate), DataConvert.GetDisplayDatetimeEx(sEndDate)),
                                                    "提示",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                            // Selects the conflicting input's text so the user can
                                            // correct it at once.
                                            ControlCommon.SelectAllText(ctrlHosp);
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            return true;
        }

        //检查重复输入的异地医院
        private bool HasDuplicateHospital()
        {
            // Compares every pair of filled free-text slots by trimmed text, then every pair of
            // selected JJJ combos by selected code. A text entry is never compared with a combo
            // code, and text matching is case-sensitive.
            TextBox[] originalHospitals = { txtHosp1, txtHosp2, txtHosp3, txtHosp4 };
            bool hasDuplicateOriginal = false;

            for (int i = 0; i < originalHospitals.Length; i++)
            {
                if (originalHospitals[i].Text.Trim() != "")
                {
                    for (int j = i + 1; j < originalHospitals.Length; j++)
                    {
                        if (originalHospitals[j].Text.Trim() != "" && originalHospitals[i].Text.Trim().Equals(originalHospitals[j].Text.Trim()))
                        {
                            MessageBox.Show(this, String.Format("异地医院{0}录入多次!", originalHospitals[i].Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            originalHospitals[j].Focus();
                            hasDuplicateOriginal = true;
                            // The break ends only the inner loop, so the outer loop can report
                            // more pairs. Four identical names give three messages, for pairs 1–2,
                            // 2–3 and 3–4, and focus ends on slot 4.
                            break;
                        }
                    }
                }
            }

            ComboBox[] jjjHospitals = { cboJJJHosp1, cboJJJHosp2, cboJJJHosp3, cboJJJHosp4 };
            bool hasDuplicateJJJ = false;

            for (int i = 0; i < jjjHospitals.Length; i++)
            {
                if (jjjHospitals[i].SelectedIndex != -1 && jjjHospitals[i].SelectedValue.ToString().Trim() != "")
                {
                    for (int j = i + 1; j < jjjHospitals.Length; j++)
                    {
                        if (jjjHospitals[j].SelectedIndex != -1 && jjjHospitals[j].SelectedValue.ToString().Trim() != "" && jjjHospitals[i].SelectedValue.ToString().Trim().Equals(jjjHospitals[j].SelectedValue.ToString().Trim()))
                        {
                            MessageBox.Show(this, String.Format("异地医院{0}录入多次!", jjjHospitals[i].Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            jjjHospitals[j].Focus();
                            hasDuplicateJJJ = true;
                            break;
                        }
                    }
                }
            }

            // Both groups are checked before returning, so text duplicates and combo duplicates
            // can both be reported in one call.
            return hasDuplicateOriginal || hasDuplicateJJJ;
        }

        //控制输入框的只读属性
        private void HospInputControlStatus(int nExistHospCount)
        {
            // Looks at direct TextBox children of palHospInfo and uses the last digit of each
            // name: a box whose digit exceeds the limit is emptied and disabled. The limit is 4 −
            // nExistHospCount for aid persons and iMaxHospCount − nExistHospCount otherwise.
            // Callers pass iMaxHospCount − nSRet, or iMaxHospCount − 4 for category 3. With the
            // pairs set in cmdQuery_Click, (1,1), (2,2) and (3,4), the argument is 0 and the limit
            // equals iMaxHospCount.
            string frmControlName = "";
            foreach (Control ctrl in this.palHospInfo.Controls)
            {
                if (ctrl is TextBox)
                {
                    if (this.cboYuanWai.SelectedIndex == 1)//援藏人员
                    {
                        frmControlName = ctrl.Name.ToString();
                        if (Convert.ToInt32(frmControlName.Substring(frmControlName.Length - 1, 1)) > Convert.ToInt32(4 - nExistHospCount))
                        {
                            ctrl.Text = string.Empty;
                            ctrl.Enabled = false;
                        }
                        else
                        {
                            ctrl.Enabled = true;
                        }
                    }
                    else
                    {
                        frmControlName = ctrl.Name.ToString();
                        if (Convert.ToInt32(frmControlName.Substring(frmControlName.Length - 1, 1)) > Convert.ToInt32(iMaxHospCount - nExistHospCount))
                        {
                            ctrl.Text = string.Empty;
                            ctrl.Enabled = false;
                        }
                        else
                        {
                            ctrl.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the enabled state of slot hospCount. A child of a gbHospGb group matches when its
        /// upper-cased name contains HOSP plus the slot number after the first character; this
        /// covers the slot's two radios, its combo, its hospital text box and its level box. With
        /// flag false all of them are disabled. With flag true only the radios are enabled, and the
        /// inputs stay disabled until radioSwitch runs.
        /// </summary>
        private void controlSwitchEnabled(int hospCount, bool flag)
        {
            string frmControlName = "";
            foreach (Control paletteGb in palHospInfo.Controls)
            {
                string controlName = paletteGb.Name.ToString().ToUpper();
                if (controlName.IndexOf("gbHospGb".ToUpper()) >= 0)
                {
                    foreach (Control ctrlHosp in paletteGb.Controls)
                    {
                        frmControlName = ctrlHosp.Name.ToString().ToUpper();
                        if (frmControlName.IndexOf((("Hosp") + (hospCount)).ToUpper()) > 0)
                        {
                            if (!flag)//设置全部为不可用
                            {
                                ctrlHosp.Enabled = flag;
                            }
                            else if (ctrlHosp is RadioButton)
                            {
                                ctrlHosp.Enabled = flag;
                            }
                            else
                            {
                                ctrlHosp.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables the input that matches the chosen radio within its slot. The slot digit is the
        /// character after HOSP in the radio's name: for rbJJJHosp3, IndexOf gives 5, plus 4 is 9,
        /// and Substring(9, 1) is "3". Only group gbHospGb3 is then scanned. A free-text radio
        /// enables txtHosp3 and disables the combo and level box; a JJJ radio enables only the
        /// combo.
        /// </summary>
        private void radioSwitch(object sender, bool clear = true)
        {
            string frmControlName = "";
            int startIndex = ((RadioButton)sender).Name.ToUpper().IndexOf(("Hosp").ToUpper()) + 4;
            string iHospCount = ((RadioButton)sender).Name.Substring(startIndex, 1);

            foreach (Control paletteGb in palHospInfo.Controls)
            {
                string controlName = paletteGb.Name.ToString().ToUpper();
                if (controlName.IndexOf(("gbHospGb" + iHospCount).ToUpper()) >= 0)
                {
                    foreach (Control ctrlHosp in paletteGb.Controls)
                    {
                        frmControlName = ctrlHosp.Name.ToString();
                        if (frmControlName.ToUpper().IndexOf((("Hosp" + iHospCount)).ToUpper()) > 0)
                        {
                            if (ctrlHosp is ComboBox || ctrlHosp is TextBox)
                            {
                                // The sender's Checked value is never read, so the method runs the
                                // same way for the radio being unchecked as for the one being
                                // checked when CheckedChanged fires for both. A disabled sender
                                // leaves every input in the slot disabled.
                                if (((RadioButton)sender).Name.ToUpper().IndexOf("rbYDHosp".ToUpper()) >= 0)
                                {
                                    if (frmControlName.ToUpper().Equals(("txtHOSP" + iHospCount).ToUpper()) && ((RadioButton)sender).Enabled)
                                    {
                                        ctrlHosp.Enabled = true;
                                    }
                                    else
                                    {
                                        ctrlHosp.Enabled = false;
                                    }
                                }
                                else if (((RadioButton)sender).Name.ToUpper().IndexOf("rbJJJHosp".ToUpper()) >= 0)
                                {
                                    if (ctrlHosp is ComboBox && ((RadioButton)sender).Enabled)
                                    {
                                        ctrlHosp.Enabled = true;
                                    }
                                    else
                                    {
                                        ctrlHosp.Enabled = false;
                                    }
                                }
                                // With clear true, as from the CheckedChanged handler, every text
                                // box and combo in the slot is emptied, including the level box.
                                // radioCheckStatus and the aid-flag code pass false to change
                                // enablement while keeping the loaded values.
                                if(clear)
                                {
                                    if(ctrlHosp is ComboBox)
                                    {
                                        ((ComboBox)ctrlHosp).SelectedIndex = -1;
                                    }
                                    else
                                    {
                                        ctrlHosp.Text = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the class of the chosen JJJ hospital in the same slot's level box. The slot digit
        /// comes from the combo's name, as in radioSwitch, and the code is looked up by MI_CODE in
        /// a fresh table copy of dvJJJHosp. HOS_CLASS_NAME from the first match goes into
        /// txtLevelHospN; with no match the level box keeps its text.
        /// </summary>
        private void jjjHospChange(object sender)
        {
            string sTempName = "";
            //转名称 医院级别
            int indexOfHosp = ((ComboBox)sender).Name.ToUpper().IndexOf(("Hosp").ToUpper());
            string iHospCount = ((ComboBox)sender).Name.Substring(indexOfHosp + 4, 1);
            DataRow[] drHosp = this.dvJJJHosp.ToTable().Select(" MI_CODE='" + ((ComboBox)sender).SelectedValue + "'");
            if (drHosp.Length > 0)
            {
                foreach (Control paletteGb in palHospInfo.Controls)
                {
                    string controlName = paletteGb.Name.ToString().ToUpper();
                    if (controlName.IndexOf("gbHospGb".ToUpper()) >= 0)
                    {
                        foreach (Control ctrlHosp in paletteGb.Controls)
                        {
                            sTempName = ctrlHosp.Name.ToString();
                            if (sTempName.ToUpper().IndexOf((("LevelHosp" + iHospCount)).ToUpper()) > 0)
                            {
                                ctrlHosp.Text = drHosp[0]["HOS_CLASS_NAME"].ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties slot hospCount: its text boxes (hospital and level) are cleared, its combo is
        /// deselected and both radios are unchecked. Unchecking a checked radio raises
        /// CheckedChanged, so radioSwitch also runs and clears the slot again.
        /// </summary>
        private void controlClear(int hospCount)
        {
            string frmControlName = "";
            foreach (Control paletteGb in palHospInfo.Controls)
            {
                string controlName = paletteGb.Name.ToString().ToUpper();
                if (controlName.IndexOf("gbHospGb".ToUpper()) >= 0)
                {
                    foreach (Control ctrlHosp in paletteGb.Controls)
                    {
                        frmControlName = ctrlHosp.Name.ToString();
                        if (frmControlName.ToUpper().IndexOf((("Hosp") + (hospCount)).ToUpper()) > 0)
                        {
                            if (ctrlHosp is TextBox)
                            {
                                ctrlHosp.Text = string.Empty;
                            }
                            else if (ctrlHosp is ComboBox)
                            {
                                ((ComboBox)ctrlHosp).SelectedIndex = -1;
                            }
                            else if (ctrlHosp is RadioButton)
                            {
                                ((RadioButton)ctrlHosp).Checked = false;
                            }
                        }
                    }
                }
            }
        }

        #region 操作键事件
        //新增操作
        private void cmdNew_Click(object sender, EventArgs e)
        {
            // Toggles between New and Cancel. opStatus is flipped first, then the Tag picks the
            // branch: any Tag other than the string "0" starts a new entry, and "0" cancels it.
            // cmdSave_Click stores the integer 1 as Tag, which Convert.ToString turns into "1", so
            // that still reads as idle.
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opAddNew;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            string strTag = Convert.ToString(this.cmdNew.Tag);
            if (!strTag.Equals("0"))
            {
                string sSoical = "";
                // The label only names the category; the count shown is iMaxHospCount from the
                // lookup.
                if (nSRet == 3)
                {
                    sSoical = "离休人员";
                }
                else if (nSRet == 2)
                {
                    sSoical = "退休人员";
                }
                else if (nSRet == 1)
                {
                    sSoical = "在职人员";
                }
                MessageBox.Show(sSoical + "最多可选择" + iMaxHospCount + "家异地医院", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearInfoData();
                // ClearInfoData has already reset the aid flag to 0 when ChangeInputStatus reads
                // it, so a new entry starts with the non-aid slot limit and no radio chosen.
                ChangeInputStatus(true);

                if (nSRet == 3)
                {
                    HospInputControlStatus(iMaxHospCount - 4);
                }
                else
                {
                    HospInputControlStatus(iMaxHospCount - nSRet);
                }

                cmdNew.Tag = "0";
                cmdNew.Text = "取消[&C]";
                // The grid is disabled during entry so a row change cannot reload the input area
                // in the middle of typing.
                this.grdPsnInfo.Enabled = false;

                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdEdit.Enabled = false;
                this.cmdSave.Enabled = true;
                this.txtStartDate.Focus();
                // The aid-flag handler is attached only while an entry is open and is detached on
                // cancel or after a successful save. Attaching it after ClearInfoData keeps the
                // reset to index 0 from triggering it.
                this.cboYuanWai.TextChanged += new System.EventHandler(this.cboYuanWai_TextChanged);
            }
            else
            {
                cmdNew.Tag = "1";
                cmdNew.Text = "新增[&N]";
                this.grdPsnInfo.Enabled = true;
                ClearInfoData();
                ChangeInputStatus(false);
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdEdit.Enabled = true;
                this.cmdSave.Enabled = false;
                // After a cancel, the first data row is selected again so the input area can show
                // a stored record.
                if (this.grdPsnInfo.Rows.Count > this.grdPsnInfo.Rows.Fixed)
                {
                    this.grdPsnInfo.Select(this.grdPsnInfo.Rows.Fixed, this.grdPsnInfo.Cols.Fixed);
                }
                this.cboYuanWai.TextChanged -= new System.EventHandler(this.cboYuanWai_TextChanged);
                // Forced to opNone whatever the flip at the top of the method produced.
                opStatus = enumOpStatus.opNone;
            }
        }

        //修改当前记录
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // Same toggle scheme as cmdNew_Click: a Tag of "0" means an edit is open and this
            // click cancels it.
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opEdit;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            string strTag = Convert.ToString(this.cmdEdit.Tag);
            if (!strTag.Equals("0"))
            {
                // Row 0 or less counts as no selection. The method returns before the Tag changes
                // and puts opStatus back to opNone.
                if (this.grdPsnInfo.Row <= 0)
                {
                    MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.grdPsnInfo.Focus();
                    opStatus = enumOpStatus.opNone;
                    return;
                }
                cmdEdit.Tag = "0";
                cmdEdit.Text = "取消[&C]";
                this.grdPsnInfo.Enabled = false;

                // Current values are captured so a cancel can restore them; the dates are captured
                // as Value.ToString().
                sOldHospital1 = txtHosp1.Text.Trim();
                sOldHospital2 = txtHosp2.Text.Trim();
                sOldHospital3 = txtHosp3.Text.Trim();
                sOldHospital4 = txtHosp4.Text.Trim();

                sOldStartDate = this.txtStartDate.Value.ToString();
                sOldEndDate = this.txtEndDate.Value.ToString();
                YWSelectedIndex = this.cboYuanWai.SelectedIndex;
                ChangeInputStatus(true);

                if (nSRet == 3)
                {
                    HospInputControlStatus(iMaxHospCount - 4);
                }
                else
                {
                    HospInputControlStatus(iMaxHospCount - nSRet);
                }

                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdNew.Enabled = false;
                this.cmdSave.Enabled = true;
                this.txtStartDate.Focus();
                // Checked radios are reapplied with clearing off, so each slot's stored text or
                // combo becomes editable without losing its value.
                radioCheckStatus();

                this.cboYuanWai.TextChanged += new System.EventHandler(this.cboYuanWai_TextChanged);
            }
            else
            {
                cmdEdit.Tag = "1";
                cmdEdit.Text = "编辑[&E]";
                this.grdPsnInfo.Enabled = true;

                // The saved texts and dates are written back; grdPsnInfo_AfterSelChange then
                // clears every slot and refills it, combos included, from the selected grid row.
                this.txtHosp1.Text = sOldHospital1;
                this.txtHosp2.Text = sOldHospital2;
                this.txtHosp3.Text = sOldHospital3;
                this.txtHosp4.Text = sOldHospital4;

                this.txtStartDate.Value = sOldStartDate;
                this.txtEndDate.Value = sOldEndDate;

                this.cboYuanWai.SelectedIndex = YWSelectedIndex;
                grdPsnInfo_AfterSelChange(null, null);
                ChangeInputStatus(false);
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdNew.Enabled = true;
                this.cmdSave.Enabled = false;

                this.cboYuanWai.TextChanged -= new System.EventHandler(this.cboYuanWai_TextChanged);

                opStatus = enumOpStatus.opNone;
            }
        }

        //切换记录时检查状态
        private void radioCheckStatus()
        {
            // Reapplies input enablement for each slot from its checked radio, without clearing
            // values. A slot with neither radio checked is left as it is.
            if (rbYDHosp1.Checked)
            {
                radioSwitch(rbYDHosp1,false);
            }
            else if (rbJJJHosp1.Checked)
            {
                radioSwitch(rbJJJHosp1,false);
            }

            if (rbYDHosp2.Checked)
            {
                radioSwitch(rbYDHosp2,false);
            }
            else if (rbJJJHosp2.Checked)
            {
                radioSwitch(rbJJJHosp2,false);
            }

            if (rbYDHosp3.Checked)
            {
                radioSwitch(rbYDHosp3,false);
            }
            else if (rbJJJHosp3.Checked)
            {
                radioSwitch(rbJJJHosp3,false);
            }

            if (rbYDHosp4.Checked)
            {
                radioSwitch(rbYDHosp4,false);
            }
            else if (rbJJJHosp4.Checked)
            {
                radioSwitch(rbJJJHosp4,false);
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // Clears the previous person first, so a lookup that fails validation leaves an empty,
            // locked form with no grid rows and no person key.
            ClearInfoData();
            ChangeInputStatus(false);

            controlSwitchEnabled(1, false);
            controlSwitchEnabled(2, false);
            controlSwitchEnabled(3, false);
            controlSwitchEnabled(4, false);
            controlClear(1);
            controlClear(2);
            controlClear(3);
            controlClear(4);

            this.grdPsnInfo.Rows.Count = this.grdPsnInfo.Rows.Fixed;
            string sBack = "";
            string sErrorMessage = "";
            sPsnSN = "";
            if (string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show("请录入社会保障号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            //允许输入18位及以下的社会保障号码
            if (this.txtIDCard.Text.Trim().Length > 18 || this.txtIDCard.Text.Trim().Length < 4)
            {
                MessageBox.Show(this, "系统目前只接受4位至18位社会保障号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            //验证身份证号码合法性
            if (!DataVerify.IsForeignIdCard(this.txtIDCard.Text.Trim()))
            {
                // Numbers that DataVerify does not treat as foreign ID cards are validated and
                // replaced by the normalized value returned in sBack. Foreign numbers are used as
                // typed.
                if (!DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out sBack, out sErrorMessage))
                {
                    MessageBox.Show(this, sErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
                this.txtIDCard.Text = sBack;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // The lookup is scoped by the operator's corporation key and the application info.
                DataSet dsResult = personFacade.GetPersonByIdCard(this.txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);
                if (!string.IsNullOrEmpty(sErrorMessage))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, sErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
                {
                    string sIdCard = Convert.ToString(dsResult.Tables[0].Rows[0]["IDCARD"]);
                    string sIdName = Convert.ToString(dsResult.Tables[0].Rows[0]["PSN_NAME"]);
                    string sMedPsnType = Convert.ToString(dsResult.Tables[0].Rows[0]["MEDPSNTYPE"]);
                    sPsnSN = Convert.ToString(dsResult.Tables[0].Rows[0]["PsnSN"]);
                    this.txtName.Text = Convert.ToString(dsResult.Tables[0].Rows[0]["Psn_Name"]);
                    this.txtMedPsnType.Text = Convert.ToString(dsResult.Tables[0].Rows[0]["MEDPSNTYPE_NAME"]);
                    this.txtSSN.Text = Convert.ToString(dsResult.Tables[0].Rows[0]["SSN"]);
                    this.txtCorpName.Text = Convert.ToString(dsResult.Tables[0].Rows[0]["CORP_NAME"]);
                    // The category string comes from the medical person type and the birth date.
                    // "3" gives four slots, "2" gives two and "1" gives one; any other string
                    // leaves nSRet and iMaxHospCount at their previous values.
                    string sType = EnumHelper.GetEnumValueToString(Common.Global.GetPsnTypeByAgeAndMed(dsResult.Tables[0].Rows[0]["MEDPSNTYPE"].ToString(), DataConvert.GetDisplayDatetimeEx(dsResult.Tables[0].Rows[0]["birth"].ToString())));
                    if (sType == "3")
                    {
                        nSRet = 3;
                        iMaxHospCount = 4;
                    }
                    else if (sType == "2")
                    {
                        nSRet = 2;
                        iMaxHospCount = 2;
                    }
                    else if (sType == "1")
                    {
                        nSRet = 1;
                        iMaxHospCount = 1;
                    }

                    // Edit stays disabled until a row is shown. QueryAndDisplayOutHospitalInfo
                    // selects the first row, and the selection handler enables it.
                    this.cmdNew.Enabled = true;
                    this.cmdDelete.Enabled = true;
                    this.cmdPrint.Enabled = true;
                    this.cmdEdit.Enabled = false;
                    this.cmdSave.Enabled = false;
                    this.cmdNew.Focus();
                    QueryAndDisplayOutHospitalInfo(sPsnSN);
                    // Called after the grid load so the inputs are locked even when no row was
                    // selected.
                    ChangeInputStatus(false);
                }
                else
                {
                    // The wait window and cursor are reset before the message box; the finally
                    // block repeats both.
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "无此人员信息，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        private void changeRadioState()
        {
        }

        /// <summary>
        /// 选择记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPsnInfo_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            //清除记录
            ClearInfoData();
            // Loads the selected grid row into the input area. A Row of 0 or less leaves the area
            // empty, as ClearInfoData left it.
            int rowIndex = this.grdPsnInfo.Row;
            if (rowIndex <= 0)
            {
                return;
            }
            this.txtStartDate.Value = Convert.ToString(this.grdPsnInfo[rowIndex, "BEGINDATE"]);
            this.txtEndDate.Value = Convert.ToString(this.grdPsnInfo[rowIndex, "ENDDATE"]);
            //医院1
            if (Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE1"]).Equals("2"))
            {
                // In each slot the radio is set before the value. Checking it raises
                // CheckedChanged, and radioSwitch then clears the slot's inputs, so a value set
                // first would be wiped. OUT_H_TYPE "2" selects the JJJ combo by code; "0" checks
                // the free-text radio; any other value checks neither radio but still fills the
                // text.
                this.rbJJJHosp1.Checked = true;
                this.cboJJJHosp1.SelectedValue = Convert.ToString(this.grdPsnInfo[rowIndex, "JJJHospCode1"]);
            }
            else
            {
                this.rbYDHosp1.Checked = Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE1"]).Equals("0");
                this.txtHosp1.Text = Convert.ToString(this.grdPsnInfo[rowIndex, "OUTHOSPNAME1"]);
            }

            //医院2
            if (Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE2"]).Equals("2"))
            {
                this.rbJJJHosp2.Checked = true;
                this.cboJJJHosp2.SelectedValue = Convert.ToString(this.grdPsnInfo[rowIndex, "JJJHospCode2"]);
            }
            else
            {
                this.rbYDHosp2.Checked = Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE2"]).Equals("0");
                this.txtHosp2.Text = Convert.ToString(this.grdPsnInfo[rowIndex, "OUTHOSPNAME2"]);
            }

            //医院3
            if (Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE3"]).Equals("2"))
            {
                this.rbJJJHosp3.Checked = true;
                this.cboJJJHosp3.SelectedValue = Convert.ToString(this.grdPsnInfo[rowIndex, "JJJHospCode3"]);
            }
            else
            {
                this.rbYDHosp3.Checked = Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE3"]).Equals("0");
                this.txtHosp3.Text = Convert.ToString(this.grdPsnInfo[rowIndex, "OUTHOSPNAME3"]);
            }

            //医院4
            if (Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE4"]).Equals("2"))
            {
                this.rbJJJHosp4.Checked = true;
                this.cboJJJHosp4.SelectedValue = Convert.ToString(this.grdPsnInfo[rowIndex, "JJJHospCode4"]);
            }
            else
            {
                this.rbYDHosp4.Checked = Convert.ToString(this.grdPsnInfo[rowIndex, "OUT_H_TYPE4"]).Equals("0");
                this.txtHosp4.Text = Convert.ToString(this.grdPsnInfo[rowIndex, "OUTHOSPNAME4"]);
            }

            // The flag is held in the grid as display text; only an exact match of the aid label
            // selects index 1.
            if (Convert.ToString(this.grdPsnInfo[rowIndex, "YuanWaiFlag"]) == "援藏人员")
            {
                this.cboYuanWai.SelectedIndex = 1;
            }
            else
            {
                this.cboYuanWai.SelectedIndex = 0;
            }

            // Edit becomes available once a row is shown, while ChangeInputStatus(false) keeps the
            // inputs read-only until Edit is pressed.
            cmdEdit.Enabled = true;
            ChangeInputStatus(false);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is built unless CheckData passes; a failed check has already shown its
                // own message.
                if (!CheckData())
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                string sReturn = "";
                string sOriginalDateBegin = "";
                string sOriginalDateEnd = "";

                Zalvovik.PelmeRia.DataCollection.Common.Data.MakeTableInfo mdInfo = new MakeTableInfo();
                // One output row is added for each enabled, non-empty hospital input, so a record
                // with three hospitals becomes three rows that share the same dates.
                DataTable dtInfo = mdInfo.MakeOutHospitalDataTable();//员工异地医院，需要申报的信息

                DataSet dsOutHospitalInfo = new DataSet();//上传异地医院信息
                if (opStatus != enumOpStatus.opNone)
                {
                    if (opStatus == enumOpStatus.opEdit)
                    {
                        // In edit mode, the original dates from the selected grid row, without
                        // dashes, identify the record being replaced. In add mode they stay empty
                        // strings.
                        sOriginalDateBegin = this.grdPsnInfo[this.grdPsnInfo.Row, "BEGINDATE"].ToString().Replace("-", "");
                        sOriginalDateEnd = this.grdPsnInfo[this.grdPsnInfo.Row, "ENDDATE"].ToString().Replace("-", "");
                    }
                    string sHospValue = "";
                    // Every group in palHospInfo is scanned with no name filter. The Enabled test
                    // keeps only the input that radioSwitch opened in each slot, and the level
                    // boxes stay disabled, so they are not saved.
                    foreach (Control paletteGb in palHospInfo.Controls)
                    {
                        foreach (Control ctrlHosp in paletteGb.Controls)
                        {
                            if (ctrlHosp is TextBox || ctrlHosp is ComboBox)
                            {
                                if (ctrlHosp.Enabled)
                                {
                                    // A text box gives its trimmed text and a combo its selected
                                    // MI_CODE. Both go into OUTHOSPNAME, and OUT_H_TYPE tells them
                                    // apart.
                                    sHospValue = (ctrlHosp is TextBox ? ctrlHosp.Text.Trim() : (((ComboBox)ctrlHosp).SelectedIndex > -1 ? ((ComboBox)ctrlHosp).SelectedValue.ToString() : ""));
                                    if (!string.IsNullOrEmpty(sHospValue))
                                    {
                                        DataRow drHosp = dtInfo.NewRow();
                                        drHosp["PSNSN"] = this.sPsnSN;
                                        drHosp["OLDBEGINDATE"] = sOriginalDateBegin;
                                        drHosp["OLDENDDATE"] = sOriginalDateEnd;
                                        drHosp["BEGINDATE"] = this.txtStartDate.Text.ToString().Replace("-", "");
                                        drHosp["ENDDATE"] = this.txtEndDate.Text.ToString().Replace("-", "");
                                        drHosp["OUTHOSPNAME"] = sHospValue;
                                        drHosp["OUT_H_TYPE"] = (ctrlHosp is TextBox ? 0 : 2);//0异地定点医院、1本地定点医疗机构, 2京津冀跨省联网医院
                                        drHosp["OPERATOR"] = OperatorInfo.OperatorId;
                                        // The combo index itself is stored: 0 for non-aid, 1 for
                                        // aid.
                                        drHosp["YuanWaiFlag"] = this.cboYuanWai.SelectedIndex.ToString().Trim();//0非援藏、1援藏
                                        dtInfo.Rows.Add(drHosp);
                                    }
                                }
                            }
                        }
                    }
                    dsOutHospitalInfo.Tables.Add(dtInfo);
                }

                // sReturn carries the failure message that the else branch shows.
                bool bSaveRes = personFacade.SaveOutHospitalInfo(dsOutHospitalInfo, ref sReturn);
                if (bSaveRes)
                {
                    MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cmdNew.Text = "新增[&N]";
                    // Tags are reset to the integer 1, which reads as "1" in the click handlers,
                    // so both buttons return to their idle state.
                    this.cmdNew.Tag = 1;
                    this.cmdEdit.Text = "编辑[&E]";
                    this.cmdEdit.Tag = 1;
                    opStatus = enumOpStatus.opNone;
                    this.cmdClear.Enabled = true;
                    this.cmdQuery.Enabled = true;
                    this.cmdNew.Enabled = true;
                    this.cmdDelete.Enabled = true;
                    this.cmdEdit.Enabled = true;
                    this.cmdSave.Enabled = false;
                    this.grdPsnInfo.Enabled = true;
                    // Reloading also refreshes dtOutHosp, so the next CheckData sees the saved
                    // rows.
                    QueryAndDisplayOutHospitalInfo(sPsnSN);

                    ChangeInputStatus(false);

                    // All slots are forced off after the reload, so no slot input stays enabled in
                    // the read-only state.
                    controlSwitchEnabled(1, false);
                    controlSwitchEnabled(2, false);
                    controlSwitchEnabled(3, false);
                    controlSwitchEnabled(4, false);

                    this.cboYuanWai.TextChanged -= new System.EventHandler(this.cboYuanWai_TextChanged);
                    this.cmdNew.Focus();
                }
                else
                {
                    MessageBox.Show(this, sReturn, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // On an exception the entry stays open, with opStatus and the buttons unchanged,
                // so the user can correct the data and save again.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Delete works on marked rows, not on the current row. Keys come from the PSNSN,
            // BEGINDATE and ENDDATE columns of rows that GetSelectKeyValueList reports as marked
            // in chkSel.
            if (this.grdPsnInfo.Rows.Count == this.grdPsnInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            List<string> lstValue = ControlCommon.GetSelectKeyValueList("chkSel", "PSNSN,BEGINDATE,ENDDATE", grdPsnInfo);
            if (lstValue.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.grdPsnInfo.Focus();
                return;
            }
            // Answering No returns without deleting anything.
            if (MessageBox.Show(this, "请确认是否要删除选中的医院信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                this.grdPsnInfo.Focus();
                return;
            }
            else
            {
                string sMessage = "";
                if (personFacade.DeleteOutHospitalInfo(lstValue, ref sMessage))
                {
                    MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // On failure the grid is not reloaded.
                    MessageBox.Show(this, sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // A successful delete reloads both the grid and dtOutHosp.
            QueryAndDisplayOutHospitalInfo(sPsnSN);
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            // Uses the same marked-row selection as cmdDelete_Click.
            if (this.grdPsnInfo.Rows.Count == this.grdPsnInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要打印的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            List<string> lstValue = ControlCommon.GetSelectKeyValueList("chkSel", "PSNSN,BEGINDATE,ENDDATE", grdPsnInfo);
            if (lstValue.Count == 0)
            {
                MessageBox.Show(this, "请选择要打印的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.grdPsnInfo.Focus();
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在准备打印数据，请稍候......");
                PrintCommonForm frmPrint = new PrintCommonForm();
                DataTable dtPrint = personFacade.QueryOutHospitalInfoForPrint(lstValue);
                // Flattened by OUTHOSPNAME only. The loop below adds any of OUTHOSPNAME1 to 4 that
                // the flattening did not create, so the template always finds four columns, empty
                // where a hospital is absent.
                DataTable prTable = ControlCommon.ChangeDataToRecordForOutHosp(dtPrint, "OUTHOSPNAME");
                string sColName = "";
                for (int i = 1; i <= 4; i++)
                {
                    sColName = ("OUTHOSPNAME" + i);
                    if (!prTable.Columns.Contains(sColName))
                    {
                        prTable.Columns.Add(sColName);
                    }
                }

                // The template is read from the Template folder under the application's startup
                // directory. There is no catch here, so a failure propagates after the finally
                // block resets the cursor.
                string sTemplatePath = System.Windows.Forms.Application.StartupPath + "\\Template\\OutHospital.xml";
                frmPrint.Report.Load(sTemplatePath, "OutHospital");
                frmPrint.Report.DataSource.Recordset = prTable;
                frmPrint.nPrintNumber = Convert.ToInt16(2);
                frmPrint.Report.Render();
                frmPrint.PrintPreview.Document = frmPrint.Report.Document;
                frmPrint.Show();
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Returns the form to its start state; only Query stays enabled until the next
            // successful lookup.
            ClearQuery();
            ClearInfoData();
            ChangeInputStatus(false);
            this.grdPsnInfo.Rows.Count = this.grdPsnInfo.Rows.Fixed;
            this.cboHosp.SelectedIndex = -1;
            this.cmdQuery.Enabled = true;
            this.cmdNew.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdPrint.Enabled = false;
            this.cmdSave.Enabled = false;
        }

        #endregion
        private void OutHospForm_Load(object sender, EventArgs e)
        {
            // The grid is emptied first, then the hospital lists are loaded through the facades
            // while the form loads.
            ControlCommon.ClearC1FlexGrid(grdPsnInfo);
            //本地定点医疗机构
            DataSet dsHospital = commonFacade.GetAppointedHospitals(ItemStatus.AvailableItems.ToString());
            // cboHosp shows NAME and uses MI_CODE as its value. Only available items are requested
            // here, while the JJJ list below asks for all items.
            dvHosp.Table = dsHospital.Tables[0];
            this.cboHosp.DataSource = dvHosp;
            this.cboHosp.DisplayMember = "NAME";
            this.cboHosp.ValueMember = "MI_CODE";
            // Filled before the TextChanged handler is ever attached.
            FillcboYuanWai();

            //京津冀结算医院
            DataSet dsJJJHospital = commonFacade.GetJJJAppointedHospitals(ItemStatus.AllItems);
            // dvJJJHosp is kept for the jjjHospChange lookups. Each combo gets its own ToTable
            // copy because controls bound to the same list through the form's BindingContext share
            // one current position, and all four would otherwise move together.
            dvJJJHosp.Table = dsJJJHospital.Tables[0];
            //京津冀结算医院
            this.cboJJJHosp1.DataSource = dvJJJHosp.ToTable();
            this.cboJJJHosp1.DisplayMember = "NAME";
            this.cboJJJHosp1.ValueMember = "MI_CODE";
            this.cboJJJHosp2.DataSource = dvJJJHosp.ToTable();
            this.cboJJJHosp2.DisplayMember = "NAME";
            this.cboJJJHosp2.ValueMember = "MI_CODE";
            this.cboJJJHosp3.DataSource = dvJJJHosp.ToTable();
            this.cboJJJHosp3.DisplayMember = "NAME";
            this.cboJJJHosp3.ValueMember = "MI_CODE";
            this.cboJJJHosp4.DataSource = dvJJJHosp.ToTable();
            this.cboJJJHosp4.DisplayMember = "NAME";
            this.cboJJJHosp4.ValueMember = "MI_CODE";

            // Binding a non-empty list selects its first item, so each combo is reset to no
            // selection afterwards.
            this.cboJJJHosp1.SelectedIndex = -1;
            this.cboJJJHosp2.SelectedIndex = -1;
            this.cboJJJHosp3.SelectedIndex = -1;
            this.cboJJJHosp4.SelectedIndex = -1;

            // All four slots start disabled and empty until a person is looked up and New or Edit
            // is pressed.
            controlSwitchEnabled(1, false);
            controlSwitchEnabled(2, false);
            controlSwitchEnabled(3, false);
            controlSwitchEnabled(4, false);
            controlClear(1);
            controlClear(2);
            controlClear(3);
            controlClear(4);
        }

        /// <summary>
        /// 本地定点医疗机构值发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboHosp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any value change enables Save, whatever opStatus is.
            cmdSave.Enabled = true;
        }

        /// <summary>
        /// 援外人员判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboYuanWai_TextChanged(object sender, EventArgs e)
        {
            // Reacts to the aid flag changing while an entry is open. Index 1 opens all four
            // slots, checks the free-text radios and fills in four fixed hospital names. Index 0
            // returns to the category limit, empties the slots and restores the dates from the
            // snapshot.
            if (opStatus == enumOpStatus.opEdit && cboYuanWai.SelectedIndex == 1)
            {
                string sTips = "";
                int iYZHospCount = 4;
                if (cboYuanWai.SelectedIndex == 1)
                {
                    sTips = "援藏人员";
                }
                MessageBox.Show(sTips + "最多可选择" + iYZHospCount + "家异地医院", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The dates are put back from the values captured when the edit began.
                ChangeInputStatus(true);
                this.txtStartDate.Value = sOldStartDate;
                this.txtEndDate.Value = sOldEndDate;

                // 4 − 4 passes 0, so the text-box limit in HospInputControlStatus is four.
                HospInputControlStatus(iYZHospCount - 4);

                controlSwitchEnabled(1, true);
                controlSwitchEnabled(2, true);
                controlSwitchEnabled(3, true);
                controlSwitchEnabled(4, true);

                // Checking each free-text radio raises CheckedChanged with clearing on, then the
                // explicit radioSwitch call with clear false follows. The fixed names are written
                // only after both, so they are not erased.
                rbYDHosp1.Checked = true;
                radioSwitch(rbYDHosp1, false);
                rbYDHosp2.Checked = true;
                radioSwitch(rbYDHosp2, false);
                rbYDHosp3.Checked = true;
                radioSwitch(rbYDHosp3, false);
                rbYDHosp4.Checked = true;
                radioSwitch(rbYDHosp4, false);

                // The four fixed names are prefilled as free-text hospitals and remain editable.
                this.txtHosp1.Text = "中国人民解放军西藏军区总医院";
                this.txtHosp2.Text = "西藏自治区人民医院";
                this.txtHosp3.Text = "武警西藏总队医院";
                this.txtHosp4.Text = "拉萨市人民医院";

                // Keeps Edit as the Cancel button and the rest of the form locked while the entry
                // stays open.
                cmdEdit.Tag = "0";
                cmdEdit.Text = "取消[&C]";
                this.grdPsnInfo.Enabled = false;

                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdNew.Enabled = false;
                this.cmdSave.Enabled = true;
                this.txtStartDate.Focus();
            }
            else if (opStatus == enumOpStatus.opEdit && cboYuanWai.SelectedIndex == 0)
            {
                // This branch runs for any Tag other than the string "0"; an unset Tag converts to
                // an empty string and passes.
                string strYZTag = Convert.ToString(this.cboYuanWai.Tag);
                if (!strYZTag.Equals("0"))
                {
                    string sSoical = "";
                    if (nSRet == 3)
                    {
                        sSoical = "离休人员";
                    }
                    else if (nSRet == 2)
                    {
                        sSoical = "退休人员";
                    }
                    else if (nSRet == 1)
                    {
                        sSoical = "在职人员";
                    }
                    MessageBox.Show(sSoical + "最多可选择" + iMaxHospCount + "家异地医院", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ChangeInputStatus(true);
                    cmdEdit.Tag = "0";
                    cmdEdit.Text = "取消[&C]";
                    this.grdPsnInfo.Enabled = false;

                    // ClearInfoData empties the slots and the dates. The dates are then restored
                    // from the snapshot, while the hospital slots stay empty.
                    ClearInfoData();

                    this.cmdClear.Enabled = false;
                    this.cmdQuery.Enabled = false;
                    this.cmdDelete.Enabled = false;
                    this.cmdNew.Enabled = false;
                    this.cmdSave.Enabled = true;

                    this.txtStartDate.Value = sOldStartDate;
                    this.txtEndDate.Value = sOldEndDate;

                    if (nSRet == 3)
                    {
                        HospInputControlStatus(iMaxHospCount - 4);
                    }
                    else
                    {
                        HospInputControlStatus(iMaxHospCount - nSRet);
                    }

                    this.txtStartDate.Focus();
                }
            }
            else if (opStatus == enumOpStatus.opAddNew && cboYuanWai.SelectedIndex == 1)
            {
                string sTips = "";
                int iYZHospCount = 4;
                if (cboYuanWai.SelectedIndex == 1)
                {
                    sTips = "援藏人员";
                }
                MessageBox.Show(sTips + "最多可选择" + iYZHospCount + "家异地医院", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // 4 − 4 passes 0 here too, giving all four text boxes as the limit before the
                // inputs are unlocked.
                HospInputControlStatus(iYZHospCount - 4);
                ChangeInputStatus(true);

                cmdNew.Tag = "0";
                cmdNew.Text = "取消[&C]";
                this.grdPsnInfo.Enabled = false;

                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdEdit.Enabled = false;
                this.cmdSave.Enabled = true;

                // The dates typed so far are captured before any reset, so switching back to index
                // 0 can restore them.
                sOldStartDate = this.txtStartDate.Value.ToString();
                sOldEndDate = this.txtEndDate.Value.ToString();

                controlSwitchEnabled(1, true);
                controlSwitchEnabled(2, true);
                controlSwitchEnabled(3, true);
                controlSwitchEnabled(4, true);

                rbYDHosp1.Checked = true;
                radioSwitch(rbYDHosp1, false);
                rbYDHosp2.Checked = true;
                radioSwitch(rbYDHosp2, false);
                rbYDHosp3.Checked = true;
                radioSwitch(rbYDHosp3, false);
                rbYDHosp4.Checked = true;
                radioSwitch(rbYDHosp4, false);

                this.txtHosp1.Text = "中国人民解放军西藏军区总医院";
                this.txtHosp2.Text = "西藏自治区人民医院";
                this.txtHosp3.Text = "武警西藏总队医院";
                this.txtHosp4.Text = "拉萨市人民医院";
                this.txtStartDate.Focus();
            }
            else if (opStatus == enumOpStatus.opAddNew && cboYuanWai.SelectedIndex == 0)
            {
                string strYZTag = Convert.ToString(this.cboYuanWai.Tag);
                if (!strYZTag.Equals("0"))
                {
                    string sSoical = "";
                    if (nSRet == 3)
                    {
                        sSoical = "离休人员";
                    }
                    else if (nSRet == 2)
                    {
                        sSoical = "退休人员";
                    }
                    else if (nSRet == 1)
                    {
                        sSoical = "在职人员";
                    }
                    MessageBox.Show(sSoical + "最多可选择" + iMaxHospCount + "家异地医院", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ChangeInputStatus(true);
                    if (nSRet == 3)
                    {
                        HospInputControlStatus(iMaxHospCount - 4);
                    }
                    else
                    {
                        HospInputControlStatus(iMaxHospCount - nSRet);
                    }

                    cmdNew.Tag = "0";
                    cmdNew.Text = "取消[&C]";

                    this.grdPsnInfo.Enabled = false;

                    // Cleared after the limit is applied; the dates are then restored from
                    // sOldStartDate and sOldEndDate.
                    ClearInfoData();


                    this.cmdClear.Enabled = false;
                    this.cmdQuery.Enabled = false;
                    this.cmdDelete.Enabled = false;
                    this.cmdEdit.Enabled = false;
                    this.cmdSave.Enabled = true;

                    this.txtStartDate.Value = sOldStartDate;
                    this.txtEndDate.Value = sOldEndDate;

                    this.txtStartDate.Focus();
                }
            }
        }

        /// <summary>
        /// Shared by all eight slot radios. It always clears the slot, so switching type discards
        /// whatever was entered in the other input.
        /// </summary>
        private void rbYDHosp1_CheckedChanged(object sender, EventArgs e)
        {
            radioSwitch(sender);
        }

        /// <summary>
        /// 京津冀选择医院时展示医院信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboJJJHosp1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the four JJJ combos. Index -1, set whenever a slot is cleared, is skipped
            // so no lookup runs for an empty selection.
            if (((ComboBox)sender).SelectedIndex >= 0)
            {
                jjjHospChange(sender);
            }
        }
    }
}
