/*
 * Imports an Excel sheet of people and month ranges, works out per-month contribution amounts for
 * each listed insurance type, and saves the results in one batch. btnComputeAll_Click reads each
 * data row and splits its month range with SplitDateTime. It validates each sub-range through
 * CheckComputeAllDataLogic, then builds one LateFeePsnModel per person and sub-range, with a
 * fee-info record per month and a detail per non-empty base. Validation failures go through
 * DealComputeAllErrInfo into computeAllErrList, a list shared across the run. That list is cleared
 * at the start of each run and shown to the user at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;
using C1.Win.C1Report;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.C1Excel;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    public partial class ManageLateFeeDataForm : Form
    {
        /// <summary>
        /// 全部保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnComputeAll_Click(object sender, EventArgs e)
        {
            // Rows are zero-based in the sheet, so starting at 1 skips the header row 0.
            int toRowIndex = 1;//开始读取Excel的行
            // Only its comparison with 0 is used; it picks the sheet and the column layout below.
            int ToColumnIndex = 1;//开始读取Excel的列
            string corpSn = string.Empty;
            // Passed as the fee reason to every check, rate lookup and fee record in this import.
            string bjyy = "503";//增资
            // Added to the GongShang corporate rate before the amount is computed, and passed as
            // text to the checks as the GongShang rate.
            decimal dGsbl = 0.3M;
            int colidcard = 1;
            int colname = 2;
            int colcorpssn = 3;
            int colFeePsnType = 5;

            //各种补缴的开始月
            int colYearMonth = ToColumnIndex == 0 ? 6 : 9;
            // Because ToColumnIndex is 1, each ternary takes its second value: the month range
            // comes from column 9 and the bases from columns 11, 12, 13, 14 and 21.
            int colYLBase = ToColumnIndex == 0 ? 11 : 11;
            int colSYBase = ToColumnIndex == 0 ? 11 : 12;
            int colGsBase = ToColumnIndex == 0 ? 11 : 13;
            int colSYZBase = ToColumnIndex == 0 ? 11 : 14;
            int colYiLiaoBase = ToColumnIndex == 0 ? 9 : 21;

            // The dialog is created per click, and the file it returns is the only input source.
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.FileName = "";

            openFile.Filter = "Excel文件(*.xls)|*.xls;*.xlsx";

            if (openFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A cancelled or empty selection ends the handler before any state changes, so
            // computeAllErrList and the wait window are untouched.
            if (openFile.FileName.Length == 0)
            {
                return;
            }
            string url = openFile.FileName.Length <= 0 ? "" : openFile.FileName;

            C1.C1Excel.C1XLBook xlBook = new C1.C1Excel.C1XLBook();
            xlBook.Clear();
            xlBook.Load(openFile.FileName);
            // With ToColumnIndex at 1 the first sheet is read.
            C1.C1Excel.XLSheet sheetData = (ToColumnIndex == 0 ? xlBook.Sheets[1] : xlBook.Sheets[0]);
            XLRow row = sheetData.Rows[0];

            // The row count of the sheet; zero rows means an empty file and the import stops with
            // a warning.
            int rowlastIndex = sheetData.Rows.Count;
            if (rowlastIndex <= 0)  //如果第一行中没有数据，则认定没有给出数据
            {
                MessageBox.Show(this, "导入文件中没有数据！", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            waitWindow.Show("正在计算数据...........");
            this.Cursor = Cursors.WaitCursor;

            int rowIndex = toRowIndex;
            // Loads the whole person list once, with empty filters, so that each row is looked up
            // locally instead of queried again.
            DataSet corpInfo = new Facade.QueryFacade().QueryPsnInfo(string.Empty, string.Empty, string.Empty, AppVersionInfo.App_info);
            // Rows.Find below needs this primary key; setting it fails if IDCARD holds duplicate
            // or null values.
            corpInfo.Tables[0].PrimaryKey = new DataColumn[] { corpInfo.Tables[0].Columns["IDCARD"] };
            List<LateFeePsnModel> lateFeePsnList = new List<LateFeePsnModel>();
            // Errors from an earlier run are dropped so the final summary only covers this file.
            computeAllErrList.Clear();
            // Reading stops at the first row whose column 1 cell is missing or blank, so a blank
            // line in the middle ends the import early.
            while (sheetData.GetCell(rowIndex, 1) != null && !string.IsNullOrEmpty(sheetData.GetCell(rowIndex, 1).Text))
            {
                string currentCorpSn = sheetData.GetCell(rowIndex, colcorpssn) == null ? string.Empty : sheetData.GetCell(rowIndex, colcorpssn).Text.Trim();
                // corpSn is resolved only once, from the first row with a non-empty column 3, and
                // that CORPSN is then used for every later row.
                if (string.IsNullOrEmpty(corpSn) && !string.IsNullOrEmpty(currentCorpSn))
                {
                    corpSn = new CorpFacade().GetCorpInfoBySsn(currentCorpSn).Tables[0].Rows[0]["CORPSN"].ToString();
                }
                string remIDCard = sheetData.GetCell(rowIndex, colidcard).Text.Trim();
                string remPsnName = sheetData.GetCell(rowIndex, colname).Text.Trim();
                string xzyf = sheetData.GetCell(rowIndex, colYearMonth) == null ? string.Empty : sheetData.GetCell(rowIndex, colYearMonth).Text.Trim();//新增月份
                string ylBase = sheetData.GetCell(rowIndex, colYLBase) == null ? string.Empty : sheetData.GetCell(rowIndex, colYLBase).Text.Trim();
                string syBase = sheetData.GetCell(rowIndex, colSYBase) == null ? string.Empty : sheetData.GetCell(rowIndex, colSYBase).Text.Trim();
                string gsBase = sheetData.GetCell(rowIndex, colGsBase) == null ? string.Empty : sheetData.GetCell(rowIndex, colGsBase).Text.Trim();
                string syzBase = sheetData.GetCell(rowIndex, colSYZBase) == null ? string.Empty : sheetData.GetCell(rowIndex, colSYZBase).Text.Trim();
                string yilBase = sheetData.GetCell(rowIndex, colYiLiaoBase) == null ? string.Empty : sheetData.GetCell(rowIndex, colYiLiaoBase).Text.Trim();
                string yilao = string.IsNullOrEmpty(ylBase) ? yilBase : ylBase;
                string remFeePsnType = sheetData.GetCell(rowIndex, colFeePsnType) == null ? string.Empty : sheetData.GetCell(rowIndex, colFeePsnType).Text.Trim();
                string remFeePsnTypeCode = ConvertFeePsnTypeToCode(remFeePsnType);

                //如果时间区间跨年，则需要将其分成单年单月的形式数据处理
                string[] dateArray = xzyf.Split(new char[] { '-' });
                // The range needs exactly one '-'. For example, a cell with no dash gives one part
                // and records a format error that cites rowIndex + 1, the row number as Excel
                // shows it.
                if (dateArray.Length != 2)
                {
                    DealComputeAllErrInfo(null, string.Format("第{0}行新增月份格式不正确！", rowIndex + 1));
                    rowIndex++;
                    continue;
                }
                // Each part gets "-01" appended so it parses to the first day of a month, which is
                // the day SplitDateTime reuses.
                dateArray[0] = DataConvert.GetDisplayDatetimeEx(dateArray[0]) + "-01";
                dateArray[1] = DataConvert.GetDisplayDatetimeEx(dateArray[1]) + "-01";
                yilao = string.IsNullOrEmpty(yilao) ? syzBase : yilao;
                foreach (string[] datestr in SplitDateTime(Convert.ToDateTime(dateArray[0]), Convert.ToDateTime(dateArray[1])))
                {
                    // A failed check skips only this sub-range; the error callback
                    // DealComputeAllErrInfo records the message for the summary shown at the end.
                    if (!CheckComputeAllDataLogic(bjyy, corpSn, remIDCard, remPsnName,
                        xzyf, ylBase, syBase, gsBase, syzBase, yilBase, Convert.ToString(dGsbl)
                        , yilao, remFeePsnTypeCode, datestr[0], datestr[1], DealComputeAllErrInfo))
                    {
                        continue;
                    }
                    // A separate model is built for each sub-range, so one sheet row that spans
                    // several sub-ranges adds several entries to lateFeePsnList.
                    LateFeePsnModel lateFeePsnModel = new LateFeePsnModel();
                    lateFeePsnModel.CORPSN = corpSn;
                    lateFeePsnModel.IDCARD = remIDCard;
                    lateFeePsnModel.NAME = remPsnName;
                    lateFeePsnModel.OPERATOR = OperatorInfo.OperatorId;
                    // An unknown ID card records an error and skips only this sub-range, so the
                    // same message can appear once per sub-range of that row.
                    DataRow drPsnInfo = corpInfo.Tables[0].Rows.Find(lateFeePsnModel.IDCARD);
                    if (drPsnInfo == null)
                    {
                        DealComputeAllErrInfo(null, string.Format("身份证号为{0}姓名为{1}的人员不存在！", remIDCard, remPsnName));
                        continue;
                    }
                    int psnsn = Convert.ToInt32(drPsnInfo["PSNSN"]);
                    lateFeePsnModel.WORKDATE = drPsnInfo["WORKDATE"].ToString();
                    // A PSNSN of zero or less leaves the model's PSNSN unset, and each month
                    // record copies that unset value.
                    if (psnsn > 0)
                    {
                        lateFeePsnModel.PSNSN = psnsn.ToString();
                    }
                    lateFeePsnModel.LateFeePsnFeeInfoModelList = new List<LateFeePsnFeeInfoModel>();
                    DateTime s = Convert.ToDateTime(datestr[0]);
                    DateTime end = Convert.ToDateTime(datestr[1]);
                    // The loop includes both ends. For example, sub-range 2019-07 to 2019-12 gives
                    // six months, 201907 through 201912.
                    for (int i = 0; s.AddMonths(i) <= end; ++i)
                    {
                        DateTime date = s.AddMonths(i);
                        // A fresh rate holder is made for each month, so rates are looked up by
                        // that month's yyyyMM, the person type code, the reason and the salary.
                        CheckFeeBase checkfeebase = new CheckFeeBase(date.ToString("yyyyMM"), remFeePsnTypeCode, bjyy, GetNumValue(yilao), lateFeeFacade);
                        LateFeePsnFeeInfoModel lfpfim = new LateFeePsnFeeInfoModel();
                        lfpfim.PSNSN = lateFeePsnModel.PSNSN;
                        lfpfim.YEARMONTH = s.AddMonths(i).ToString("yyyyMM");
                        lfpfim.SALARY = GetNumValue(yilao);
                        lfpfim.FEEREASON = bjyy;
                        lfpfim.FEEPSNTYPE = ConvertFeePsnTypeToCode(remFeePsnType);
                        lfpfim.ID = string.Empty;
                        lfpfim.OPERATOR = OperatorInfo.OperatorId;
                        lfpfim.LateFeePsnFeeInfoDetailList = new List<LateFeePsnFeeInfoDetail>();
                        // Each of the five blocks below adds a detail only when its base text is
                        // non-empty, after ComputeCorpAndPersonRate has filled FeeBaseDictionary
                        // for that type.
                        if (!string.IsNullOrEmpty(yilBase))
                        {
                            LateFeePsnFeeInfoDetail lfpfid1 = new LateFeePsnFeeInfoDetail();
                            checkfeebase.ComputeCorpAndPersonRate(SSTypeEnum.YiLiao);
                            lfpfid1.SSTYPE = Convert.ToInt32(SSTypeEnum.YiLiao).ToString();
                            lfpfid1.FEEBASE = GetNumValue(yilBase);
                            if (!string.IsNullOrEmpty(yilBase))
                            {
                                lfpfid1.CORP_MONEY =
                                    Math.Round(checkfeebase.FeeBaseDictionary["CorpRate"] * lfpfid1.FEEBASE,
                                        2, MidpointRounding.AwayFromZero);
                                lfpfid1.PSN_MONEY =
                                    Math.Round(checkfeebase.FeeBaseDictionary["PsnRate"] * lfpfid1.FEEBASE,
                                        2, MidpointRounding.AwayFromZero);

                                lfpfid1.CorpVastMoney =
                                    Math.Round(checkfeebase.FeeBaseDictionary["CorpVastRate"] * GetNumValue(yilBase),
                                        2, MidpointRounding.AwayFromZero);
                                // When IsJSCFeeReason accepts the reason the personal vast fee is
                                // zero; otherwise PsnVastFeeValue is taken as an amount, rounded
                                // and not multiplied by the base.
                                if (IsJSCFeeReason(lfpfim.FEEREASON))
                                {
                                    lfpfid1.PsnVastFeeMoney = 0;
                                }
                                else
                                {
                                    lfpfid1.PsnVastFeeMoney =
                                        Math.Round(checkfeebase.FeeBaseDictionary["PsnVastFeeValue"],
                                            2, MidpointRounding.AwayFromZero);
                                }
                                lfpfid1.CorpRate = checkfeebase.FeeBaseDictionary["CorpRate"] * 100;
                                lfpfid1.PsnRate = checkfeebase.FeeBaseDictionary["PsnRate"] * 100;
                            }
                            lfpfid1.ID = lfpfim.ID;
                            lfpfim.LateFeePsnFeeInfoDetailList.Add(lfpfid1);
                        }
                        if (!string.IsNullOrEmpty(gsBase))
                        {
                            LateFeePsnFeeInfoDetail lfpfid2 = new LateFeePsnFeeInfoDetail();
                            checkfeebase.ComputeCorpAndPersonRate(SSTypeEnum.GongShang);
                            lfpfid2.SSTYPE = Convert.ToInt32(SSTypeEnum.GongShang).ToString();
                            // The GongShang and ShengYu bases are rounded to two places before
                            // use, while YiLiao, ShiYe and YangLao take GetNumValue's result as it
                            // is.
                            lfpfid2.FEEBASE = Math.Round(GetNumValue(gsBase), 2, MidpointRounding.AwayFromZero);
                            // The extra rate is added before the division by 100. For example,
                            // CorpRate 0.5, GetNumValue(dGsbl) 0.3 and base 5000 give 0.8 / 100 *
                            // 5000 = 40.00.
                            lfpfid2.CORP_MONEY = Math.Round((checkfeebase.FeeBaseDictionary["CorpRate"] + GetNumValue(dGsbl)) / 100 * lfpfid2.FEEBASE, 2, MidpointRounding.AwayFromZero);
                            lfpfid2.PSN_MONEY = Math.Round(checkfeebase.FeeBaseDictionary["PsnRate"] * lfpfid2.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            lfpfid2.CorpRate = checkfeebase.FeeBaseDictionary["CorpRate"];
                            lfpfid2.PsnRate = checkfeebase.FeeBaseDictionary["PsnRate"];
                            lfpfid2.GSBL = Math.Round(GetNumValue(dGsbl), 2, MidpointRounding.AwayFromZero);
                            lfpfid2.ID = lfpfim.ID;
                            lfpfim.LateFeePsnFeeInfoDetailList.Add(lfpfid2);
                        }
                        if (!string.IsNullOrEmpty(syzBase))
                        {
                            LateFeePsnFeeInfoDetail lfpfid3 = new LateFeePsnFeeInfoDetail();
                            checkfeebase.ComputeCorpAndPersonRate(SSTypeEnum.ShengYu);
                            lfpfid3.SSTYPE = Convert.ToInt32(SSTypeEnum.ShengYu).ToString();
                            lfpfid3.FEEBASE = Math.Round(GetNumValue(syzBase), 2, MidpointRounding.AwayFromZero);
                            lfpfid3.CORP_MONEY = Math.Round(checkfeebase.FeeBaseDictionary["CorpRate"] * lfpfid3.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            lfpfid3.PSN_MONEY = Math.Round(checkfeebase.FeeBaseDictionary["PsnRate"] * lfpfid3.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            lfpfid3.CorpRate = checkfeebase.FeeBaseDictionary["CorpRate"];
                            lfpfid3.PsnRate = checkfeebase.FeeBaseDictionary["PsnRate"];
                            lfpfid3.ID = lfpfim.ID;
                            lfpfim.LateFeePsnFeeInfoDetailList.Add(lfpfid3);
                        }
                        if (!string.IsNullOrEmpty(syBase))
                        {
                            LateFeePsnFeeInfoDetail lfpfid4 = new LateFeePsnFeeInfoDetail();
                            checkfeebase.ComputeCorpAndPersonRate(SSTypeEnum.ShiYe);
                            lfpfid4.SSTYPE = Convert.ToInt32(SSTypeEnum.ShiYe).ToString();
                            lfpfid4.FEEBASE = GetNumValue(syBase);
                            lfpfid4.CORP_MONEY = Math.Round(checkfeebase.FeeBaseDictionary["CorpRate"] * lfpfid4.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            lfpfid4.PSN_MONEY = Math.Round(checkfeebase.FeeBaseDictionary["PsnRate"] * lfpfid4.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            lfpfid4.CorpRate = checkfeebase.FeeBaseDictionary["CorpRate"];
                            lfpfid4.PsnRate = checkfeebase.FeeBaseDictionary["PsnRate"];
                            lfpfid4.ID = lfpfim.ID;
                            lfpfim.LateFeePsnFeeInfoDetailList.Add(lfpfid4);
                        }
                        if (!string.IsNullOrEmpty(ylBase))
                        {
                            LateFeePsnFeeInfoDetail lfpfid5 = new LateFeePsnFeeInfoDetail();
                            checkfeebase.ComputeCorpAndPersonRate(SSTypeEnum.YangLao);
                            lfpfid5.SSTYPE = Convert.ToInt32(SSTypeEnum.YangLao).ToString();
                            lfpfid5.FEEBASE = GetNumValue(ylBase);
                            // The transfer amount for this month is left unrounded; it is
                            // subtracted inside the rounded corporate amount below.
                            decimal tempCorpMoney = lateFeeFacade.GetYLCorpTransferScale(lfpfim.YEARMONTH) * lfpfid5.FEEBASE / 100;
                            decimal temppsnMoney = Math.Round(checkfeebase.FeeBaseDictionary["PsnRate"] * lfpfid5.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            // Corporate share is the combined rate times base, scaled by
                            // ComputeSPBZ, minus both other parts. For example, rates 16 and 8,
                            // base 5000, factor 1 and transfer scale 12 give 1200 - 400 - 600 =
                            // 200.00.
                            lfpfid5.CORP_MONEY = Math.Round((checkfeebase.FeeBaseDictionary["CorpRate"] + checkfeebase.FeeBaseDictionary["PsnRate"]) * lfpfid5.FEEBASE / 100 * checkfeebase.ComputeSPBZ() - (temppsnMoney) - tempCorpMoney, 2, MidpointRounding.AwayFromZero);
                            lfpfid5.PSN_MONEY = Math.Round(checkfeebase.FeeBaseDictionary["PsnRate"] * lfpfid5.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                            lfpfid5.CorpRate = checkfeebase.FeeBaseDictionary["CorpRate"];
                            lfpfid5.PsnRate = checkfeebase.FeeBaseDictionary["PsnRate"];
                            lfpfid5.ID = lfpfim.ID;
                            checkfeebase = new CheckFeeBase(lfpfim.YEARMONTH, remFeePsnTypeCode, bjyy, GetNumValue(yilao), lateFeeFacade);
                            checkfeebase.ComputeCorpAndPersonRate(SSTypeEnum.YangLao);
                            lfpfim.LateFeePsnFeeInfoDetailList.Add(lfpfid5);
                        }
                        lateFeePsnModel.LateFeePsnFeeInfoModelList.Add(lfpfim);
                    }
                    waitWindow.Hide();
                    lateFeePsnList.Add(lateFeePsnModel);
                }
                rowIndex++;
            }
            // Every model that passed its checks is saved in one call, even when other rows
            // failed, so a partly bad file still stores its good rows.
            lateFeeFacade.AddLateFeeInfoList(lateFeePsnList);
            waitWindow.Hide();
            this.Cursor = Cursors.Default;
            // Any recorded message means some rows or sub-ranges were not saved; they are joined
            // one per line in the warning.
            if (computeAllErrList.Count > 0)
            {
                MessageBox.Show(this, "以下数据未保存：\r\n" + string.Join("\r\n", computeAllErrList.ToArray()), "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show("全部保存成功！");
            }
        }
        /// <summary>
        /// 分割时间段
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private IList<object> SplitDateTime(DateTime startDate, DateTime endDate)
        {
            List<object> resultList = new List<object>();
            DateTime date = startDate;
            while (date <= endDate)
            {
                if (date.Month < 4)
                {
                    // The current day is kept; the caller always passes day 01, which exists in
                    // every month.
                    DateTime tempEndDate = new DateTime(date.Year, 3, date.Day);
                    // Clamping to endDate makes the last sub-range stop at the requested end
                    // month.
                    if (tempEndDate > endDate)
                    {
                        tempEndDate = endDate;
                    }
                    resultList.Add(new string[] { date.ToString("yyyy-MM"), tempEndDate.ToString("yyyy-MM") });
                    // The next sub-range starts the month after the clamped end, so the loop stops
                    // once it passes endDate.
                    date = tempEndDate.AddMonths(1);
                }
                else if (date.Month < 5)
                {
                    DateTime tempEndDate = new DateTime(date.Year, 4, date.Day);
                    if (tempEndDate > endDate)
                    {
                        tempEndDate = endDate;
                    }
                    resultList.Add(new string[] { date.ToString("yyyy-MM"), tempEndDate.ToString("yyyy-MM") });
                    date = tempEndDate.AddMonths(1);
                }
                else if (date.Month < 6)
                {
                    DateTime tempEndDate = new DateTime(date.Year, 5, date.Day);
                    if (tempEndDate > endDate)
                    {
                        tempEndDate = endDate;
                    }
                    resultList.Add(new string[] { date.ToString("yyyy-MM"), tempEndDate.ToString("yyyy-MM") });
                    date = tempEndDate.AddMonths(1);
                }
                else if (date.Month < 7)
                {
                    DateTime tempEndDate = new DateTime(date.Year, 6, date.Day);
                    if (tempEndDate > endDate)
                    {
                        tempEndDate = endDate;
                    }
                    resultList.Add(new string[] { date.ToString("yyyy-MM"), tempEndDate.ToString("yyyy-MM") });
                    date = tempEndDate.AddMonths(1);
                }
                else
                {
                    DateTime tempEndDate = new DateTime(date.Year, 12, date.Day);
                    if (tempEndDate > endDate)
                    {
                        tempEndDate = endDate;
                    }
                    resultList.Add(new string[] { date.ToString("yyyy-MM"), tempEndDate.ToString("yyyy-MM") });
                    // This advances from December of the same year rather than from the clamped
                    // end, so a clamped second-half range still moves the date past endDate and
                    // ends the loop.
                    date = new DateTime(date.Year, 12, date.Day).AddMonths(1);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Maps the two listed labels to "1" and "2"; any other text, including blank, returns an
        /// empty code, which CheckComputeAllDataLogic then rejects.
        /// </summary>
        private string ConvertFeePsnTypeToCode(string feePsnType)
        {
            string sFeePsnTypeCode = string.Empty;
            switch (feePsnType)
            {
                case "本市城镇":
                    sFeePsnTypeCode = "1";
                    break;
                case "外埠城镇":
                    sFeePsnTypeCode = "2";
                    break;
            }
            return sFeePsnTypeCode;
        }
        /// <summary>
        /// Shared by the import handler and the error callback; it holds one message per rejected
        /// row or sub-range for the final summary.
        /// </summary>
        private List<string> computeAllErrList = new List<string>();
        /// <summary>
        /// The control argument is ignored, so the import only collects the text and the form
        /// fields are not touched.
        /// </summary>
        private void DealComputeAllErrInfo(Control c, string errMsg)
        {
            computeAllErrList.Add(errMsg);
        }
        /// <summary>
        /// Checks one sub-range of one person. The control passed with each message is the form
        /// field matching the problem; in the import path the error callback records the message.
        /// </summary>
        private bool CheckComputeAllDataLogic(string bjyy, string corpsn, string idcard, string psnName, string dateString,
            string yanglaoBase, string shiyeBase, string gongshangBase, string shengyuBase, string yiLiaoBase,
            string gongshangRage, string salary, string feePsnTypeCode, string dateStart, string dateEnd, ErrInfoMethond errInfoMethod)
        {
            // The checks run in order and return at the first failure, so each rejected sub-range
            // records exactly one message.
            if (string.IsNullOrEmpty(corpsn))
            {
                errInfoMethod(cboCorp, "请选择并查询单位信息！");
                return false;
            }
            if (string.IsNullOrEmpty(idcard))
            {
                errInfoMethod(txtIDCard, "请录入身份证号！");
                return false;
            }
            string sBirth = string.Empty, sErr = string.Empty;
            // The length test comes first, so only 18-character IDs reach the foreign-ID and
            // checksum checks.
            if (idcard.Length != 18)
            {
                errInfoMethod(txtIDCard, "系统目前只接受18位公民身份号码，请重新录入！");
                return false;
            }
            // IDs that DataVerify treats as foreign skip VerifyIdCardNo, whose error text sErr is
            // passed on unchanged.
            if (!DataVerify.IsForeignIdCard(idcard) && !DataVerify.VerifyIdCardNo(idcard, out sBirth, out sErr))
            {
                errInfoMethod(txtIDCard, sErr);
                return false;
            }
            if (string.IsNullOrEmpty(psnName.Trim()))
            {
                errInfoMethod(txtName, "请录入姓名！");
                return false;
            }

            if (string.IsNullOrEmpty(feePsnTypeCode))
            {
                errInfoMethod(cboFeePsnType, "缴费人员类别不能为空！");
                return false;
            }

            if (string.IsNullOrEmpty(idcard))
            {
                errInfoMethod(txtIDCard, "身份证号不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(psnName.Trim()))
            {
                errInfoMethod(txtName, "姓名不能为空！");
                return false;
            }
            if (string.IsNullOrEmpty(bjyy))
            {
                errInfoMethod(cboBJYY, "补缴原因不能为空！");
                return false;
            }
            // With an empty GongShang base the rate text must still parse to non-zero and be
            // non-empty; in the import it is Convert.ToString(0.3M).
            if (string.IsNullOrEmpty(gongshangBase))
            {
                if (GetNumValue(gongshangRage) == 0)
                {
                    errInfoMethod(numGSBL, "工伤浮动比例不能为0！");
                    return false;
                }
                if (string.IsNullOrEmpty(gongshangRage))
                {
                    errInfoMethod(numGSBL, "工伤浮动比例不能为空！");
                    return false;
                }
            }
            // Fails only when all five listed strings are empty; the import passes a non-empty
            // rate string, so it does not fail there.
            if (string.IsNullOrEmpty(yanglaoBase) && string.IsNullOrEmpty(shiyeBase) && string.IsNullOrEmpty(gongshangRage)
                && string.IsNullOrEmpty(shengyuBase) && string.IsNullOrEmpty(yiLiaoBase))
            {
                errInfoMethod(chkYiLiao, "必须至少选择一个补缴险种！");
                return false;
            }

            int ye = 0, ys = 0;
            // Single quotes in the ID are doubled so the value stays one literal inside the filter
            // expression.
            DataSet lateFeeList = new LateFeeFacade().GetLateFeePsnFeeInfo(string.Format("IDCARD = '{0}'", idcard.Replace("'", "''")), string.Empty);
            // The allowed payment periods come from the grid bound on the form, so the import
            // depends on that grid already holding a DataTable.
            DataTable feeyearList = this.grdFeeYears.DataSource as DataTable;
            int date_1 = DataConvert.ToDigitalDate(dateStart);
            int date_2 = DataConvert.ToDigitalDate(dateEnd);
            // Both converted dates must fall inside the same period row; a sub-range that crosses
            // a period boundary matches no row and is rejected.
            DataRow[] drarr = feeyearList.Select(string.Format("(STARTMONTH <= {0} and ENDMONTH >={0}) AND (STARTMONTH <= {1} and ENDMONTH >={1})",
                        date_1, date_2));
            if (drarr.Length > 0)
            {
                // When several period rows match, the first one supplies the bounds ys and ye for
                // the duplicate search.
                ys = Convert.ToInt32(drarr[0]["STARTMONTH"]);
                ye = Convert.ToInt32(drarr[0]["ENDMONTH"]);
            }
            else
            {
                errInfoMethod(cDateFeeStartYearMonth, string.Format("补缴信息每次只允许录入一个缴费期间内的数据！", new object[] { }));
                return false;
            }

            // Existing records for this ID inside the matched period, limited to the four listed
            // fee reasons, are compared type by type below.
            drarr = lateFeeList.Tables[0].Select(string.Format("YEARMONTH >= {0} AND YEARMONTH <={1} AND FEEREASON IN ('401','402','403','404')", ys, ye));

            foreach (DataRow dr in drarr)
            {
                if ((SSTypeEnum)Convert.ToInt32(dr["SSTYPE"]) == SSTypeEnum.YiLiao)
                {
                    // The checkbox state is read from the form, not from the sheet, so a mismatch
                    // counts only when that type's box is checked.
                    if (chkYiLiao.Checked && GetNumValue(yiLiaoBase) != GetNumValue(dr["FEEBASE"]))
                    {
                        errInfoMethod(numSalary, string.Format("数据库中已存在同一缴费周期的医疗补缴数据，且缴费基数为{0}！", dr["FEEBASE"]));
                        return false;
                    }
                    continue;
                }
                if ((SSTypeEnum)Convert.ToInt32(dr["SSTYPE"]) == SSTypeEnum.YangLao)
                {
                    if (chkYanglao.Checked && GetNumValue(yanglaoBase) != GetNumValue(dr["FEEBASE"]))
                    {
                        errInfoMethod(numSalary, string.Format("数据库中已存在同一缴费周期的养老补缴数据，且缴费基数为{0}！", dr["FEEBASE"]));
                        return false;
                    }
                    continue;
                }
                if ((SSTypeEnum)Convert.ToInt32(dr["SSTYPE"]) == SSTypeEnum.GongShang)
                {
                    if (chkGongShang.Checked && GetNumValue(gongshangBase) != GetNumValue(dr["FEEBASE"]))
                    {
                        errInfoMethod(numSalary, string.Format("数据库中已存在同一缴费周期的工伤补缴数据，且缴费基数为{0}！", dr["FEEBASE"]));
                        return false;
                    }
                    continue;
                }
                if ((SSTypeEnum)Convert.ToInt32(dr["SSTYPE"]) == SSTypeEnum.ShiYe)
                {
                    if (chkShiYe.Checked && GetNumValue(shiyeBase) != GetNumValue(dr["FEEBASE"]))
                    {
                        errInfoMethod(numSalary, string.Format("数据库中已存在同一缴费周期的失业补缴数据，且缴费基数为{0}！", dr["FEEBASE"]));
                        return false;
                    }
                    continue;
                }
                if ((SSTypeEnum)Convert.ToInt32(dr["SSTYPE"]) == SSTypeEnum.ShengYu)
                {
                    if (chkShengYu.Checked && GetNumValue(shengyuBase) != GetNumValue(dr["FEEBASE"]))
                    {
                        errInfoMethod(numSalary, string.Format("数据库中已存在同一缴费周期的生育补缴数据，且缴费基数为{0}！", dr["FEEBASE"]));
                        return false;
                    }
                    continue;
                }
            }
            // After these checks pass, the final result comes from CheckComputeAllFeeInfoLogic
            // with the same arguments and error callback.
            return CheckComputeAllFeeInfoLogic(bjyy, corpsn, idcard, psnName, dateString, yanglaoBase, shiyeBase, gongshangBase, shengyuBase, yiLiaoBase, gongshangRage, salary, feePsnTypeCode, dateStart, dateEnd, errInfoMethod);
        }
    }
}
