/*
 * Fixes MedicalType to the emergency-observation value in its constructor, so the inherited form
 * uses the JZLG query, shows the personal-payment columns and writes files ending in "jzlg.txt".
 */
using System;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 生成急诊留观报盘文件：即医疗类别为急诊留观的ExportHandcraftData_InhForm（含个人自付汇总）
    /// </summary>
    public class ExportHandcraftData_JZLGForm : ExportHandcraftData_InhForm
    {
        public ExportHandcraftData_JZLGForm()
        {
            this.Name = "ExportHandcraftData_JZLGForm";
            this.MedicalType = Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString();
        }
    }
}
