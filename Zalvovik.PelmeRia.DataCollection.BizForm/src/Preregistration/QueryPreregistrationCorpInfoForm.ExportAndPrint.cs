/*
 * Writes one corporation record from a data set to an indented XML file, opens a print preview for
 * the corporation selected in the grid, and releases the form's components on disposal. ExportFile
 * walks the ExportColumn name list in order, writing one element per name inside a DataSet element
 * and an M_PRELOGIN element, and takes every value from the first row of the first table.
 * btnPrint_Click reads the selected row's CORPSN, asks preregistrationFacade for print data, and
 * binds that data's first table to a report loaded from the Template folder.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.Xml;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    public partial class QueryPreregistrationCorpInfoForm : Form
    {
        /// <summary>
        /// 导出ＸＭＬ文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dsExport"></param>
        private void ExportFile(string fileName, DataSet dsExport)
        {
            //备注：
            //每条数据列没有办法确定一致，
            //故只能取该表的第一行数据
            if (ExportColumn.Length == 0)
            {
                // Both checks run before XmlWriter.Create, so invalid input never creates or
                // overwrites the target file.
                throw new Exception("报盘接口初始化错误！");
            }
            if (dsExport == null || dsExport.Tables.Count == 0 || dsExport.Tables[0].Rows.Count == 0)
            {
                throw new Exception("报盘数据初始化错误！");
            }

            // Only this row is exported; any later rows are ignored.
            DataRow row = dsExport.Tables[0].Rows[0];
            //以下方式生成的xml 内容比较全
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true;
            setting.IndentChars = "    ";
            // The using block disposes the writer even when a column lookup below throws.
            using (XmlWriter xmlWriter = XmlWriter.Create(fileName, setting))
            {
                xmlWriter.WriteStartElement("DataSet");
                xmlWriter.WriteStartElement("M_PRELOGIN");
                string columncode = string.Empty;
                string fieldValue = string.Empty;
                for (int i = 0; i < ExportColumn.Length; i++)
                {
                    // The upper-cased name becomes the element name, so output tags are upper case
                    // whatever case ExportColumn uses.
                    columncode = ExportColumn[i].ToUpper();
                   
                    if (dsExport.Tables[0].Columns.Contains(columncode))
                    {
                        fieldValue = row[columncode].ToString();
                    }

                    // The switch tests the name as given, not the upper-cased copy, so only exact
                    // upper-case spellings reach the special cases.
                    switch (ExportColumn[i])
                    {
                        // Each insurance flag is 1 when the text of that type's enum value occurs
                        // anywhere in SSTYPE and 0 otherwise, so an SSTYPE holding several codes
                        // sets several flags to 1.
                        case "FERTILITY"://生育
                            //参保种类（10养老、21医疗、30失业、40工伤、50生育）包含生育，生育标识填1，否则为0
                            fieldValue = row["SSTYPE"].ToString().IndexOf(EnumHelper.GetEnumValueToString(SSTypeEnum.ShengYu)) > -1 ? "1" : "0";
                            break;
                        case "UNEMPLOYMENT"://失业
                            fieldValue = row["SSTYPE"].ToString().IndexOf(EnumHelper.GetEnumValueToString(SSTypeEnum.ShiYe)) > -1 ? "1" : "0";
                            break;
                        case "INJURY"://工伤
                            fieldValue = row["SSTYPE"].ToString().IndexOf(EnumHelper.GetEnumValueToString(SSTypeEnum.GongShang)) > -1 ? "1" : "0";
                            break;
                        case "PENSION"://养老
                            fieldValue = row["SSTYPE"].ToString().IndexOf(EnumHelper.GetEnumValueToString(SSTypeEnum.YangLao)) > -1 ? "1" : "0";
                            break;
                        case "MEDICAL"://医疗
                            fieldValue = row["SSTYPE"].ToString().IndexOf(EnumHelper.GetEnumValueToString(SSTypeEnum.YiLiao)) > -1 ? "1" : "0";
                            break;
                        // These export names take their values from differently named source
                        // columns of the same row.
                        case "INDUSTRYFEERATE":
                            //companyinfo保存的是某个险种的基准费率
                            fieldValue = row["TRADERATE"].ToString();
                            break;
                        case "DELEGATEIDNO":
                            fieldValue = row["DELEGATECARDNO"].ToString();
                            break;
                        case "FEECELLPHONE":
                            fieldValue = row["FEEMANAGERCELLPHONE"].ToString();
                            break;
                        case "CELLPHONE":
                            fieldValue = row["DELEGATECELLPHONE"].ToString();
                            break;
                        case "SPECIALFLAG":
                            fieldValue = row["SPECIALID"].ToString();
                            break;
                        case "FOURINSAGENNAME":
                            fieldValue = row["FEEBELONGDEPT"].ToString();
                            break;
                        case "BLANCECYCLE":
                            fieldValue = row["BALANCECYC"].ToString();
                            break;
                        case "JOINMODE":
                            fieldValue = row["JOINWAY"].ToString();
                            break;
                        // These elements are still written, but always with empty content.
                        case "FEENAME":
                        case "FEESSN":
                        case "FEEORGCODE":
                        case "COMDATE":
                        case "CONSENDDATE":
                        case "CONSBEGINDATE":
                        case "MAIENDDATE":
                        case "MAIBEGINDATE":
                        case "TRADE":
                        case "DELAYDATE":
                            fieldValue = string.Empty;
                            break;
                        default:
                            // Any other name must match a column of the table, because DataRow's
                            // string indexer throws when the column is absent.
                            fieldValue = row[ExportColumn[i]].ToString();
                            break;
                    }

                    // The element is written even when its value is empty, so the element count
                    // equals ExportColumn.Length.
                    xmlWriter.WriteElementString(columncode, fieldValue);
                }

                // The first call closes M_PRELOGIN and the second closes DataSet.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
            }            
        }

        /// <summary>
        /// 打印单位信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The first Rows.Fixed rows are headers, so a current row below that count means no
            // data row is selected.
            if (gridCorpList.Row < gridCorpList.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要打印的单位信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                waitWindow.Show("正在准备打印文件......");
                this.Cursor = Cursors.WaitCursor;

                // Only the current row is printed, and its CORPSN cell identifies the corporation
                // to the facade.
                string corpsn =  gridCorpList[gridCorpList.Row, "CORPSN"].ToString();

                //获取打印数据集
                DataSet dsPrint = preregistrationFacade.GetCorporationInfoForPrint(corpsn);

                //打印模板分省省走
                string path = Application.StartupPath + "\\Template\\CORP_BASICINFO_New.xml";

                PrintCommonForm frm = new PrintCommonForm();

                // Both layouts come from the same template file; IsPtdw only picks which report
                // definition inside it is loaded.
                if (AppVersionInfo.IsPtdw())
                {
                    frm.Report.Load(path, "CORP_BASICINFO_ZAIZHI");
                }
                else
                {
                    frm.Report.Load(path, "CORP_BASICINFO_LHJY");
                }

                // Only the first table of the print data set feeds the report.
                frm.Report.DataSource.Recordset = dsPrint.Tables[0];
                frm.Report.Tag = "PreregistrationReport";

                //C1Report的预览方式
                frm.PrintPreview.Document = frm.Report.Document;

                // The wait window is hidden before Show, which returns at once and leaves the
                // preview open without blocking this form.
                waitWindow.Hide();

                frm.Show();
            }
            finally
            {
                // This block also runs when fetching or loading throws, so the cursor is reset and
                // the wait window hidden on every path.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and in that case managed components
            // are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
