/*
 * Lets a user edit one person's contribution records and interruption months for a TSPerson
 * supplied by the caller, then run the calculation and save the results. On load the form backs up
 * the fee table, fills the interruption months if that table is empty, binds both grids and
 * records a snapshot of the control values. Add and Delete change tsPerson.FeeInfoTable directly,
 * and Add is guarded by CheckPayInfo. Calculate copies the N同 text into tsPerson.N_LookPay and
 * fills the read-only result boxes, using OrdersType to pick the extra calculators. Save runs only
 * after CheckData passes and persists both tables through RetireAuditFacade, while Exit puts the
 * backed-up fee table back into tsPerson before closing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using FormCommon = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;




namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    /// <summary>
    /// Z实指数编辑
    /// </summary>
    public partial class ZExponentEditForm : Form
    {
        public ZExponentEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single facade instance used here for the salary-detail lookup, the C-average table used
        /// by Calculate, and both save calls.
        /// </summary>
        private RetireAuditFacade retireAuditFacade = new RetireAuditFacade();
        private string oldControlValue = string.Empty;   // 缴费信息录入框控件原有数据值（未改变前的值）

        #region 属性
        /// <summary>
        /// 电脑计算对象
        /// </summary>
        public TSPerson TSPerson
        {
            // Must be assigned before the form is shown, because the Load handler dereferences
            // tsPerson at once and every handler reads or changes its tables.
            get { return tsPerson; }
            set { tsPerson = value; }
            
        }
        private DataTable dtPsnStopData;   // 人员中断月数表
        /// <summary>
        /// Fetched on the first call to CheckPayInfo and kept for later calls, so adding several
        /// records reuses one query result.
        /// </summary>
        private DataTable dtAverageSalaryDetail;   //社平工资明细表
        private DataTable dtPsnDataBackUp;       // 人员数据备份
        private TSPerson tsPerson;       // 电脑计算对象
        private TSOrdersType ordersType; //计算类型
          /// <summary>
        /// 计算类型
        /// </summary>
        public TSOrdersType OrdersType
        {
            // Chooses the extra calculators in btnCalc_Click and the extra required fields in
            // CheckData; if it is never set it keeps the enum's default value.
            get { return ordersType; }  
            set { ordersType = value; }
        }
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // After the controls are cleared, both record counters are recomputed from the grids
            // so the footers still match the bound data.
            FormCommon.ControlCommon.ClearForm(this);
            SetPsnCount();   //设置人数
            // Data rows equal the total rows minus the fixed header rows; for example, 5 rows with
            // 1 fixed row gives "4".
            txtCountRows.Value = Convert.ToString(gridStopInfo.Rows.Count - gridStopInfo.Rows.Fixed);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // A change is detected either by the control snapshot differing from the one taken at
            // the end of Load, or by either table differing row by row from its copy.
            if (this.oldControlValue != FormCommon.ControlCommon.GetControlValueToXMLString(this.groupBox2)
                                      + FormCommon.ControlCommon.GetControlValueToXMLString(this.groupBox3)
                                      + FormCommon.ControlCommon.GetControlValueToXMLString(this.groupBox4)
                                      || IsTableChanged(tsPerson.FeeInfoTable, dtPsnDataBackUp)
                                      || IsTableChanged(tsPerson.IntermitMonthsTable, dtPsnStopData)
                                      )
            {
                // Answering No leaves the form open with the edits still in place; answering Yes
                // discards them.
                if (MessageBox.Show(this, "数据已经被修改，是否不需要保存继续退出？", "提示",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //还原数据
                    tsPerson.FeeInfoTable = dtPsnDataBackUp;  // 由于历史实际支付有已删除的情况，所以不能直接用(人员组件内部保留了上次数据的备份)
                    Close();
                }

            }
            else
            {
                // The backup is put back even when nothing changed, so every close through this
                // button leaves the copy taken at load in FeeInfoTable.
                tsPerson.FeeInfoTable = dtPsnDataBackUp;  // 由于历史实际支付有已删除的情况，所以不能直接用(人员组件内部保留了上次数据的备份)

                Close();
            }
        }

        /// <summary>
        /// Compares row by row, by position, over the backup's columns only; columns present only
        /// in current are ignored. When FeeInfoTable had no CheckColumn at load, the backup lacks
        /// it, so ticking rows alone does not count as a change.
        /// </summary>
        private static bool IsTableChanged(DataTable current, DataTable backup)
        {
            if (current == null || backup == null)
            {
                // Both null counts as unchanged and exactly one null counts as changed.
                return current != backup;
            }
            // A different row count means an add or delete happened, so no cell comparison is
            // needed.
            if (current.Rows.Count != backup.Rows.Count)
            {
                return true;
            }
            for (int i = 0; i < backup.Rows.Count; i++)
            {
                foreach (DataColumn column in backup.Columns)
                {
                    // object.Equals treats two DBNull values as equal, so an empty cell that is
                    // still empty is not a change. For example, a backup row with YS = 12 against
                    // a current row with YS = 11 returns true.
                    if (!current.Columns.Contains(column.ColumnName)
                        || !object.Equals(current.Rows[i][column.ColumnName], backup.Rows[i][column.ColumnName]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Wired to all four radio buttons, so it runs for the button being unchecked as well as
        /// the one being checked, and it rebuilds the state from all four flags each time.
        /// </summary>
        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn1.Checked)
            {
                // For the rbtn1 case the base is not typed in; CheckPayInfo fills it from the
                // salary table's lower limit instead.
                numPayBase.ReadOnly = true;
                numPayBase.Value = string.Empty;
            }
            else
            {
                numPayBase.ReadOnly = false;
            }

            //原来的日期不清除，手工可以修改日期，只有在这两个反选的情况下才可以修改
            if ((rbtn2.Checked) || (rbtn4.Checked))
            {
                deBeginDate.ReadOnly = false;
                deEndDate.ReadOnly= false;
                numPayBase.ReadOnly = false;
                numPayMonth.ReadOnly = false;
            }
            // The conversion-date panel is visible only for rbtn3, and CheckPayInfo requires a
            // date only while the panel is visible. Hiding it also clears deZZSJ so a stale date
            // is not kept.
            if (rbtn3.Checked)
            {
                pnlZZSJ.Visible = true;
            }
            else
            {
                pnlZZSJ.Visible = false;
                deZZSJ.Value = null;
            }
        }

        private void ZExponentEditForm_Load(object sender, EventArgs e)
        {
            // The result boxes start with the person's stored values, so Save can succeed without
            // a new calculation only if the remaining required boxes are also filled.
            txtSJNY.Text = tsPerson.N_HavePay.ToString();
            txtYJND.Text = tsPerson.N_ShouldPay.ToString();

            txtNT.Text = tsPerson.N_LookPay.ToString();
            txtSTNY.Text = tsPerson.N_LookPay.ToString();
                                    
            // The backup must be taken before CheckColumn is added below, so it holds only the
            // person's own columns and data.
            dtPsnDataBackUp = tsPerson.FeeInfoTable.Copy(); //备份一份原有数据，为解决 历史实际支付有已删除的情况

            // Interruption months are generated only when the table exists and is empty; years
            // whose computed count is zero or less produce no row.
            if (tsPerson.IntermitMonthsTable != null && tsPerson.IntermitMonthsTable.Rows.Count == 0)
            {
                Dictionary<int, int> yearDic = tsPerson.ComputeIntermitMonths();
                foreach (int year in yearDic.Keys)
                {
                    if (yearDic[year] > 0)
                    {
                        DataRow row = tsPerson.IntermitMonthsTable.NewRow();
                        row["YEAR"] = year;
                        row["MONTHS"] = yearDic[year];
                        row["PSNSN"] = TSPerson.PsnSN;
                        tsPerson.IntermitMonthsTable.Rows.Add(row);
                    }
                }
            }

            // The stop grid is bound to this copy, while IntermitMonthsForm edits
            // tsPerson.IntermitMonthsTable; btnEdit_Click rebinds the grid to the live table after
            // a successful edit.
            dtPsnStopData = tsPerson.IntermitMonthsTable.Copy();

            // The helper column backs the row checkboxes used by select-all and delete, and it is
            // added only once per table, so reopening the form on the same person keeps the
            // existing ticks.
            if (!tsPerson.FeeInfoTable.Columns.Contains("CheckColumn"))
            {
                tsPerson.FeeInfoTable.Columns.Add("CheckColumn", (typeof(bool)));
                tsPerson.FeeInfoTable.Columns["CheckColumn"].ReadOnly = false;
                for (int i = 0; i < tsPerson.FeeInfoTable.Rows.Count; i++)
                {
                    tsPerson.FeeInfoTable.Rows[i]["CheckColumn"] = false;
                }
            }

            gridPayInfo.DataSource = tsPerson.FeeInfoTable;
            gridStopInfo.DataSource = dtPsnStopData;

            gridPayInfo.AutoSizeCols();
            gridStopInfo.AutoSizeCols();

            SetPsnCount();   //设置人数
            txtCountRows.Value = Convert.ToString(gridStopInfo.Rows.Count - gridStopInfo.Rows.Fixed);
            
            //保存缴费信息录入框控件得原有数据
            this.oldControlValue = FormCommon.ControlCommon.GetControlValueToXMLString(this.groupBox2)
                                 + FormCommon.ControlCommon.GetControlValueToXMLString(this.groupBox3)
                                 + FormCommon.ControlCommon.GetControlValueToXMLString(this.groupBox4);

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            IntermitMonthsForm intermitMonthsForm = new IntermitMonthsForm();
            intermitMonthsForm.TSPerson = this.TSPerson;
            // The grid is refreshed only on OK; after a cancel it keeps showing whatever it was
            // bound to before.
            if (intermitMonthsForm.ShowDialog() == DialogResult.OK)
            {
                gridStopInfo.DataSource = tsPerson.IntermitMonthsTable;
                gridStopInfo.AutoSizeCols();
                txtCountRows.Value = Convert.ToString(gridStopInfo.Rows.Count - gridStopInfo.Rows.Fixed);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (CheckPayInfo())
            {
                // The new row needs CheckColumn, which exists only because Load added it to this
                // table.
                DataRow row = tsPerson.FeeInfoTable.NewRow();
                row["CheckColumn"] = false;
                row["PSNSN"] = tsPerson.PsnSN;
                row["BXH"] = tsPerson.BXH;
                row["BZHM"] = tsPerson.BZHM;
                // QRQ and ZRQ hold the numeric form of the picked months, which is what the
                // overlap check in CheckPayInfo compares as integers.
                row["QRQ"] = DataConvert.ToDigitalDate(deBeginDate.Text);
                row["ZRQ"] = DataConvert.ToDigitalDate(deEndDate.Text);
                row["NJFJS"] = Convert.ToDecimal(numPayBase.Value);
                row["YS"] = Convert.ToInt32(numPayMonth.Value);
                // Exactly one branch applies because the four buttons share one group box; only
                // the rbtn4 case sets WSS to "1".
                if (rbtn2.Checked)
                {
                    row["SJLY"] = "社保";
                    row["WSS"] = "0";
                }
                if (rbtn1.Checked)
                {
                    row["SJLY"] = "领取救济金";
                    row["WSS"] = "0";
                }
                if (rbtn3.Checked)
                {
                    row["SJLY"] = "封定基数";
                    row["WSS"] = "0";
                }
                if (rbtn4.Checked)
                {
                    row["SJLY"] = "外省市转入";
                    row["WSS"] = "1";
                }

                // Adding to the bound table makes the new row appear in gridPayInfo; it is written
                // to the database only by Save.
                tsPerson.FeeInfoTable.Rows.Add(row);

                MessageBox.Show( this,"保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                gridPayInfo.AutoSizeCols();
                SetPsnCount();
            }
        }

        /// <summary>
        /// Runs each check in order and stops at the first failure, showing a message and moving
        /// focus; on success it may also overwrite numPayBase for the rbtn1 case.
        /// </summary>
        private bool CheckPayInfo()
        {
            //验证缴费年月
            if (deBeginDate.ReadOnly == false)
            {
                if (deBeginDate.ValueIsDbNull || string.IsNullOrEmpty(deBeginDate.Text))
                {
                    MessageBox.Show( this,"请输入起日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    deBeginDate.Focus();
                    return false;
                }
            }

            if (deEndDate.ReadOnly == false)
            {
                if (deEndDate.ValueIsDbNull || string.IsNullOrEmpty(deEndDate.Text))
                {
                    MessageBox.Show( this,"请输入止日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    deEndDate.Focus();
                    return false;
                }
            }

            if (numPayMonth.ReadOnly == false)
            {
                if (String.IsNullOrEmpty(numPayMonth.Text.Trim()))
                {
                    MessageBox.Show( this,"请输入缴费月数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    FormCommon.ControlCommon.SelectAllText(numPayMonth);
                    return false;
                }
            }

            // Parsing runs whether or not the box is read-only, so a non-numeric month text throws
            // here instead of showing a message.
            if (Convert.ToInt32(numPayMonth.Text) <= 0)
            {
                MessageBox.Show( this,"缴费月数必须大于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(numPayMonth);
                return false;
            }

            if (numPayBase.ReadOnly == false)
            {
                if (String.IsNullOrEmpty(numPayBase.Text.Trim()))
                {
                    MessageBox.Show( this,"请输入缴费基数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    FormCommon.ControlCommon.SelectAllText(numPayBase);
                    return false;
                }
            }

            if (pnlZZSJ.Visible == true)
            {
                if (deZZSJ.ValueIsDbNull || string.IsNullOrEmpty(deZZSJ.Text))
                {
                    MessageBox.Show( this,"请输入转制日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    deZZSJ.Focus();
                    return false;
                }
            }

            if (Convert.ToDateTime(deBeginDate.Text) > Convert.ToDateTime(deEndDate.Text))
            {
                MessageBox.Show( this,"起日期必须小于止日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                deBeginDate.Focus();
                return false;
            }

            //判断所输入的缴费月数与起止年月是否对应，不能仅验证起日期与止日期的关系
            if (Convert.ToDateTime(deBeginDate.Text).AddMonths(Convert.ToInt32(numPayMonth.Text) - 1) > Convert.ToDateTime(deEndDate.Text))
            {
                MessageBox.Show( this,"缴费月数必须在起日期与止日期范围内！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                numPayMonth.Focus();
                return false;
            }

            int startMonth = DataConvert.ToDigitalDate(deBeginDate.Text.Trim());
            int endMonth = DataConvert.ToDigitalDate(deEndDate.Text.Trim());

            // Compared as integers against the first six characters of WorkDate, so both values
            // must use the same digit layout.
            if (startMonth < Convert.ToInt32(tsPerson.WorkDate.Substring(0, 6)))
            {
                MessageBox.Show( this,"缴费日期不能小于参加工作日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                deBeginDate.Focus();
                return false;
            }
            if (endMonth > Convert.ToInt32(tsPerson.RetirementYearMonth))
            {
                MessageBox.Show( this,"缴费日期不能大于退休日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                deBeginDate.Focus();
                return false;
            }

            //验证时间段冲突
            for (int i = 0; i < tsPerson.FeeInfoTable.Rows.Count; i++)
            {
                DataRow row = tsPerson.FeeInfoTable.Rows[i];
                int rowStartMonth = Convert.ToInt32(row["QRQ"]);
                int rowEndMonth = Convert.ToInt32(row["ZRQ"]);
                if (rowStartMonth <= endMonth && rowEndMonth >= startMonth)
                {
                    MessageBox.Show( this, "缴费记录时间段重复！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    deBeginDate.Focus();
                    return false;
                }

            }

            if (dtAverageSalaryDetail == null)
            {
                dtAverageSalaryDetail = retireAuditFacade.GetAverageSalaryDetail();
            }

            // Finds salary periods that enclose the whole new range; a range spanning two periods
            // matches no row and is rejected below.
            DataRow[] averageRows = dtAverageSalaryDetail.Select(string.Format(" BEGAINYEARMONTH <= {0} AND ENDYEARMONTH >= {1}", startMonth, endMonth));

            if (averageRows.Length == 0)
            {
                MessageBox.Show( this,"缴费记录时间段与社平工资时间段不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                deBeginDate.Focus();
                return false;
            }

            // For rbtn1 the base is forced to the lower limit times the months, so it always
            // passes the lower-bound part of the range check that follows.
            if (this.rbtn1.Checked == true)
            {
                numPayBase.Value = Convert.ToDecimal(averageRows[0]["LOWERLIMIT"]) * Convert.ToInt32(numPayMonth.Value);
            }

            // The allowed range scales with the month count, taken from the first matching period.
            // For example, lower 1000, upper 5000 and 12 months allow a base from 12000 to 60000.
            if ( Convert.ToDecimal(numPayBase.Value) < Convert.ToDecimal(averageRows[0]["LOWERLIMIT"]) * Convert.ToInt32(numPayMonth.Value)
                || Convert.ToDecimal(numPayBase.Value) > Convert.ToDecimal(averageRows[0]["UPPERLIMIT"]) * Convert.ToInt32(numPayMonth.Value))
            {
                MessageBox.Show( this,"缴费基数超出社平工资上限或下限范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                numPayBase.Focus();
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.CheckData())
            {
                // Write-back happens only after CheckData passes; N_LookPay ends up holding the
                // value parsed from txtSTNY, since that assignment comes last.
                tsPerson.N_HavePay = Convert.ToDecimal(this.txtSJNY.Text.Trim());
                this.tsPerson.N_HavePay = Convert.ToDecimal(this.txtSJNY.Text.Trim());
                this.tsPerson.N_ShouldPay = Convert.ToDecimal(this.txtYJND.Text.Trim());
                this.tsPerson.N_LookPay = Convert.ToDecimal(this.txtNSh.Text.Trim());
                this.tsPerson.N_LookPay = Convert.ToDecimal(this.txtSTNY.Text.Trim());


                // Interruption months are saved first, then fee records; FeeInfoTable still
                // carries the CheckColumn helper column when it is passed.
                retireAuditFacade.SavePersonFeeStopInfo(tsPerson.PsnSN, tsPerson.IntermitMonthsTable);
                retireAuditFacade.SavePersonFeeInfo(tsPerson.PsnSN, tsPerson.FeeInfoTable);
                // Setting DialogResult lets the caller tell a save apart from an exit, which
                // closes without a result.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Z实指数 is filled only by Calculate, so this check effectively requires a calculation
            // before saving.
            if (String.IsNullOrEmpty(txtZSZSh.Text.Trim()))
            {
                MessageBox.Show( this,"请计算Z实指数后再继续操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNSh);
                return false;
            }

            //验证N实98值
            if (String.IsNullOrEmpty(txtNSh.Text.Trim()))
            {
                MessageBox.Show( this,"N视同不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNSh);
                return false;
            }
            //验证N同
            if (String.IsNullOrEmpty(txtNT.Text.Trim()))
            {
                MessageBox.Show( this,"N同不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNT);
                return false;
            }

            // NumberVerify returning anything other than 0 is treated as invalid input.
            if (DataVerify.NumberVerify(txtNT.Text.Trim()) != 0)
            {
                MessageBox.Show( this,"N同值为非法数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNT);
                return false;
            }

            //验证视同缴费年月
            if (String.IsNullOrEmpty(txtSTNY.Text.Trim()))
            {
                MessageBox.Show( this,"视同缴费年月不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtSTNY);
                return false;
            }
            if (DataVerify.NumberVerify(txtSTNY.Text.Trim()) != 0 && txtSTNY.Text.Trim().Length != 6)
            {
                MessageBox.Show( this,"视同缴费年月为非法数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtSTNY);
                return false;
            }

            //验证应缴费年度
            if (String.IsNullOrEmpty(txtYJND.Text.Trim()))
            {
                MessageBox.Show( this,"应缴费年月不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtYJND);
                return false;
            }
            //验证实际缴费年月
            if (String.IsNullOrEmpty(txtSJNY.Text.Trim()))
            {
                MessageBox.Show( this,"实际缴费年月不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtSJNY);
                return false;
            }

            //验证C平值
            if (String.IsNullOrEmpty(txtCP.Text.Trim()))
            {
                MessageBox.Show( this,"C平值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtCP);
                return false;
            }

            //验证N实98值
            if (String.IsNullOrEmpty(txtNSh.Text.Trim()))
            {
                MessageBox.Show( this,"N实98值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNSh);
                return false;
            }

            // Only the common-retire and document-31 calculations require extra computed fields;
            // the other listed types need nothing beyond the common checks.
            switch (ordersType)
            {
                case TSOrdersType.CommonRetire:
                    //验证N值
                    if (String.IsNullOrEmpty(txtNZh.Text.Trim()))
                    {
                        MessageBox.Show( this,"N值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtSJNY);
                        return false;
                    }

                    //验证S指数化工资值
                    if (String.IsNullOrEmpty(txtSZh.Text.Trim()))
                    {
                        MessageBox.Show( this,"S指数化工资值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtSZh);
                        return false;
                    }
                    //验证小n值
                    if (String.IsNullOrEmpty(txtXNZh.Text.Trim()))
                    {
                        MessageBox.Show( this,"小n值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtXNZh);
                        return false;
                    }
                    break;
                case TSOrdersType.ThirtyOne:
                    //验证Z补贴值
                    if (String.IsNullOrEmpty(txtZBT.Text.Trim()))
                    {
                        MessageBox.Show( this,"Z补贴值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtZBT);
                        return false;
                    }

                    //验证T值
                    if (String.IsNullOrEmpty(txtTZh.Text.Trim()))
                    {
                        MessageBox.Show( this,"T值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtTZh);
                        return false;
                    }

                    //验证Z平值
                    if (String.IsNullOrEmpty(txtZP.Text.Trim()))
                    {
                        MessageBox.Show( this,"Z平值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtZP);
                        return false;
                    }

                    //验证G平值
                    if (String.IsNullOrEmpty(txtGP.Text.Trim()))
                    {
                        MessageBox.Show( this,"G平值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormCommon.ControlCommon.SelectAllText(txtGP);
                        return false;
                    }
                    break;
                case TSOrdersType.Common183Retire:
                case TSOrdersType.Changed:
                   
                    break;
            }
            return true;
        }

        private void btnSel_Click(object sender, EventArgs e)
        {
            // Starts at Rows.Fixed so the header row is not written to.
            for (int i = gridPayInfo.Rows.Fixed; i < gridPayInfo.Rows.Count; i++)
            {
                gridPayInfo.Rows[i]["CheckColumn"] = true;
            }
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtNT.Text.Trim()))
            {
                MessageBox.Show( this,"请输入N同值再进行计算！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNT);
                return;
            }

            if (DataVerify.NumberVerify(txtNT.Text.Trim()) != 0)
            {
                MessageBox.Show( this,"N同值为非法数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormCommon.ControlCommon.SelectAllText(txtNT);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The value is stored on tsPerson before any compute call, because the calculators
                // read it from the person object, not from the text box.
                tsPerson.N_LookPay = Convert.ToDecimal(txtNT.Text.Trim());

                // Order183 produces the C平 and Z实指数 values for every type; a CommonRetire
                // calculation then replaces the C平 value with Order2's result.
                Order183 order183 = new Order183();
                DataTable dt = retireAuditFacade.GetAllCAverage();
                order183.CAverageTable = dt;
                order183.Person = tsPerson;
                // MidpointRounding.AwayFromZero rounds 2.345 to 2.35, where the default banker's
                // rounding would give 2.34; Z实指数 keeps four decimals and the N value keeps one.
                txtCP.Text = Math.Round(Convert.ToDecimal(order183.ComputeCAverage()), 2, MidpointRounding.AwayFromZero).ToString();
                txtYJND.Text = Math.Round(Convert.ToDecimal(this.tsPerson.ComputeYJNY()), 2, MidpointRounding.AwayFromZero).ToString();
                txtSJNY.Text = tsPerson.N_HavePay.ToString();
                txtSTNY.Text = tsPerson.N_LookPay.ToString();
                txtWSSJNY.Text = this.tsPerson.ComputeWSSJNY();
                txtZSZSh.Text = Math.Round(Convert.ToDecimal(order183.ComputeZs()), 4, MidpointRounding.AwayFromZero).ToString();
                txtNSh.Text = Math.Round(Convert.ToDecimal(this.tsPerson.ComputeN98()), 2, MidpointRounding.AwayFromZero).ToString();
                txtNZh.Text = Math.Round(Convert.ToDecimal(this.tsPerson.ComputeNValue()), 1, MidpointRounding.AwayFromZero).ToString();
                txtXNZh.Text = Math.Round(Convert.ToDecimal(this.tsPerson.ComputenValue()), 2, MidpointRounding.AwayFromZero).ToString();

                switch (ordersType)
                {
                    case TSOrdersType.CommonRetire:
                        Order2 order10 = new Order2();
                        order10.CAverageTable = dt;
                        order10.Person = tsPerson;
                        txtCP.Text = Math.Round(Convert.ToDecimal(order10.ComputeCAverage()), 2, MidpointRounding.AwayFromZero).ToString();
                        txtSZh.Text = Math.Round(Convert.ToDecimal(order10.ComputeSSalary()), 2, MidpointRounding.AwayFromZero).ToString();
                        break;
                    // This branch fills G平, Z平, Z补贴 and T and empties S and 小n, leaving exactly
                    // the boxes CheckData requires for ThirtyOne.
                    case TSOrdersType.ThirtyOne:
                        Document31 document31 = new Document31(); 
                        document31.CAverageTable = dt;
                        document31.Person = tsPerson;
                        Document117 document117 = new Document117();
                        document117.Person = tsPerson;
                        document117.CAverageTable = dt;
                        txtGP.Text = Math.Round(Convert.ToDecimal(document117.ComputeGAverage()), 2, MidpointRounding.AwayFromZero).ToString();
                        txtZP.Text = Math.Round(Convert.ToDecimal(document117.ComputeZAverage()), 2, MidpointRounding.AwayFromZero).ToString();
                        txtZBT.Text = Math.Round(Convert.ToDecimal(document31.ComputePersonZBT()), 2, MidpointRounding.AwayFromZero).ToString();
                        txtTZh.Text = Math.Round(Convert.ToDecimal(document117.ComputeT()), 2, MidpointRounding.AwayFromZero).ToString();
                        txtSZh.Text = string.Empty;
                        txtXNZh.Text = string.Empty;
                        break;

                    // For Common183Retire every type-specific box is emptied; CheckData requires
                    // none of them for this type.
                    case TSOrdersType.Common183Retire:
                        Document31 order20Document31 = new Document31(); 
                        order20Document31.CAverageTable = dt;
                        order20Document31.Person = tsPerson;
                        Document117 order20Document117 = new Document117();
                        order20Document117.Person = tsPerson;
                        order20Document117.CAverageTable = dt;
                        txtGP.Text = string.Empty;
                        txtTZh.Text = string.Empty;
                        txtZP.Text = string.Empty;
                        txtZBT.Text = string.Empty;
                        txtSZh.Text = string.Empty;
                        txtXNZh.Text = string.Empty;
                        break;
                    // Other types leave the type-specific boxes as they were from any earlier
                    // calculation.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( this,ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs in finally so the wait cursor is removed on both success and failure.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show( this,"确认要删除选中的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Rows are matched by their QRQ value, so every row whose start month equals a
                // selected row's start month is removed.
                List<string> controlValue = FormCommon.ControlCommon.GetSelectKeyValueList("CheckColumn", "QRQ", gridPayInfo);

                // Iterating from the end keeps the indices of unvisited rows valid when RemoveAt
                // shifts later rows up.
                for (int i = tsPerson.FeeInfoTable.Rows.Count - 1; i >= 0; i--)
                {
                    if (controlValue.Contains(tsPerson.FeeInfoTable.Rows[i]["QRQ"].ToString()))
                    {
                        tsPerson.FeeInfoTable.Rows.RemoveAt(i);
                    }
                }
                SetPsnCount();   //设置人数
            }
        }

        private void chkSelectAllPsn_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = gridPayInfo.Rows.Fixed; i < gridPayInfo.Rows.Count; i++)
            {
                gridPayInfo.Rows[i]["CheckColumn"] = chkSelectAllPsn.Checked;
            }
        }

        /// <summary>
        /// Fills both footer boxes: the total data-row count, and the number of rows whose check
        /// cell holds true, with null and DBNull counted as unticked.
        /// </summary>
        private void SetPsnCount()
        {
            //统计人数
            txtCountPsn.Value = Convert.ToString(gridPayInfo.Rows.Count - gridPayInfo.Rows.Fixed);
            int totalCount = 0;
            for (int i = gridPayInfo.Rows.Fixed; i < gridPayInfo.Rows.Count; i++)
            {
                if (gridPayInfo[i, "CHECKCOLUMN"] != null
                    && gridPayInfo[i, "CHECKCOLUMN"] != DBNull.Value
                    && Convert.ToBoolean(gridPayInfo[i, "CHECKCOLUMN"]))
                {
                    totalCount++;
                }
            }

            txtCountSelected.Value = totalCount.ToString();
        }

        private void gridPayInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Any cell edit, including a checkbox tick, refreshes the selected count.
            SetPsnCount();   //设置人数
        }

        private void ZExponentEditForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees Enter before the focused control and
            // turns it into Tab to move to the next field.
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

    }
}
