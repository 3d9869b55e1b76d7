/*
 * Lets an operator pick a corporation, query its insurance-notice data through CBGZSFacade, review
 * corporation and person rows in two grids with a per-row SELECTED flag, and export the selected
 * rows as XML packed into a .dat file. A query fills both grids through FillFlex and turns on the
 * export button only when either returned table has rows. Changing the corporation or export mode,
 * or clearing the screen, empties the grids and turns export off again, so every export follows a
 * fresh query. An export writes CORPINFO and then PSNINFO elements, logs each row, zips and
 * deletes the XML, and then records the exported ID card numbers through the facade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS
{
    /// <summary>
    /// 参保告知书信息报盘
    /// </summary>
    public partial class CBGZSExportForm : Form
    {
        /// <summary>
        /// One facade instance serves both the query and the final save after export.
        /// </summary>
        private CBGZSFacade cbgzsFacade = new CBGZSFacade();
        /// <summary>
        /// Shown while a query runs; the catch and finally blocks both hide it.
        /// </summary>
        private ClientCommon.FormCommon.WaitWindowClass waitWindow = new ClientCommon.FormCommon.WaitWindowClass();

        public CBGZSExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBGZSExportForm_Load(object sender, EventArgs e)
        {
            // Grids start empty and the export button starts disabled, so nothing can be exported
            // until a query returns rows.
            ClearAllDataInGrid();
            //初始化信息
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new String[] { "CorpSN" });
            this.btnExport.Enabled = false;
            //报盘方式复位
            opNew.Checked = true;
            // New-export mode ignores the date range, so both date pickers stay disabled until the
            // repeat option is clicked.
            opRepeat.Checked = false;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Enabled = false;

            //初始化时显示单位信息页
            tabCtlInfo.SelectedTab = tabPsn;
            // Selecting tabPsn first and then tabCorp makes each page the selected tab once during
            // load and leaves the corporation page showing.
            tabCtlInfo.SelectedTab = tabCorp;
        }

        /// <summary>
        /// 填充FLEX
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="dt"></param>
        private void FillFlex(C1.Win.C1FlexGrid.C1FlexGrid flex, System.Data.DataTable dt)
        {
            // Data goes below the fixed header rows. Table column 0 lands in grid column
            // Cols.Fixed+1, so one non-fixed column before the data is left untouched; with one
            // fixed column, table column 0 goes to grid column 2.
            int startRowIndex = flex.Rows.Fixed ;
            int startColumnIndex = flex.Cols.Fixed+1;

            // Resizing to exactly the table's row count drops any rows from an earlier fill; an
            // empty table leaves only the header rows.
            flex.Rows.Count = flex.Rows.Fixed + dt.Rows.Count;

            // Repainting stays off while cells are filled and is turned back on only after the
            // columns are auto-sized.
            flex.Redraw = false;

            for (int row = 0; row < dt.Rows.Count; row++)
            {
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    // Every value is stored as text; Convert.ToString turns DBNull into an empty
                    // string.
                    flex[row + startRowIndex, col + startColumnIndex] = Convert.ToString(dt.Rows[row][col]);
                }
            }
            flex.AutoSizeCols();
            flex.Redraw = true;
        }
        #region Button控制
        /// <summary>
        /// 清屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //清空数据
            ClearAllDataInGrid();
            // Unlike a query, clearing the screen also empties the export log.
            txtLog.Text = "";

            //报盘方式复位
            opNew.Checked = true;
            opRepeat.Checked = false;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Enabled = false;

            // The corporation text is blanked as well, so a new query needs a fresh selection.
            btnExport.Enabled = false;
            //清空Cboobox
            this.cboCorp.Text = "";
            

        }

        /// <summary>
        /// 查询按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Grids are emptied first, so any early return or failure below leaves them empty.
            ClearAllDataInGrid();
        
            try
            {
                //选择报盘的单位不能为空
                string corpSn = "";
                // A SelectedIndex of -1 means no corporation is chosen; the method returns before
                // the wait window is shown.
                if (this.cboCorp.SelectedIndex >= 0)
                {
                    corpSn = Convert.ToString(cboCorp.SelectedValue);
                }
                else
                {
                    MessageBox.Show(this, "请选择报盘单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                waitWindow.Show("正在查询数据，请稍候");
                DataSet ds = null;
                String sDate = "";
                String eDate = "";
                // New mode sends empty dates. Repeat mode sends the picker texts with the dashes
                // removed, so text in yyyy-MM-dd form becomes yyyyMMdd.
                if (this.opNew.Checked)
                {
                    sDate = "";
                    eDate = "";
                }
                if (this.opRepeat.Checked)
                {
                    sDate = this.txtExportDate.Text.Replace("-", "");
                    eDate = this.txtEndDate.Text.Replace("-", "");
                    ClearAllDataInGrid();
                }

                string message;
                // A null DataSet means the query failed, and the facade's out message explains
                // why; the new-mode flag is passed along with the dates.
                ds = cbgzsFacade.GetExportCBGZSData(corpSn,this.opNew.Checked, sDate, eDate, out message);
                if (ds == null)//参保数据查询失败
                {
                    btnExport.Enabled = false;
                    MessageBox.Show(this, message,
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The emptiness check looks at tables by position, while the fill below looks them
                // up by the names M_CORPORATION and M_PERSON.
                if (ds.Tables[0].Rows.Count>0||ds.Tables[1].Rows.Count>0)
                {
                    btnExport.Enabled = true;
                }
                else
                {
                    btnExport.Enabled = false;
                    MessageBox.Show(this, "没有数据",
                       "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                FillFlex(this.c1FlexGridCorp, ds.Tables["M_CORPORATION"]);
                this.txtCountCorp.Value = Convert.ToString(ds.Tables["M_CORPORATION"].Rows.Count);
                // After each fill every row is marked selected, whatever state the select-all
                // checkboxes are in.
                this.selectedAllCorp(true);

                FillFlex(this.c1FlexGridPsn, ds.Tables["M_PERSON"]);
                this.txtCountPsn.Value = Convert.ToString(ds.Tables["M_PERSON"].Rows.Count);
                this.selectedAllPsn(true);

                
            }
            catch (Exception ee)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ee.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export needs at least one selected corporation row; person rows are not checked
            // here.
            if (!CheckSelectedCorps())
            {
                MessageBox.Show(this, "没有选择的单位", 
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string fileName = "";            //生成的XML文件名
            string filePath = "";            //存放XML文件路径
            string zipFileName = "";         //生成的压缩文件名

            #region 文件路径初始化

            //弹出选择报盘文件目录页面
            FolderBrowserDialog folder = new FolderBrowserDialog();
            // The default export directory is created if it is missing so the folder dialog can
            // start there.
            if (!Directory.Exists(ClientCommon.Common.CommandInfo.EXPORT_PATH))
            {
                Directory.CreateDirectory(ClientCommon.Common.CommandInfo.EXPORT_PATH);
            }

            folder.Description = "选择信息报盘的文件目录";
            folder.ShowNewFolderButton = true;
            folder.SelectedPath = ClientCommon.Common.CommandInfo.EXPORT_PATH;
            if (folder.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            filePath = folder.SelectedPath;

            //文件名格式：GZS_XXXXXXXX_yyyyMMddhhmmss.xml（GZS为参保告知书信息，XXXXXXXX为所选单位的第一列值，yyyyMMddhhmmss为产生XML文件的时间）
            if (cboCorp.SelectedIndex >= 0)
            {
                // The XML and .dat names share a stem made of the first combo column of the
                // selected row and a timestamp taken from DateTime.Now.
                fileName = "GZS_" +Convert.ToString(cboCorp.Columns[0].Value) + "_" + DateTime.Now.ToString("yyyyMMddhhmmss", System.Globalization.CultureInfo.InvariantCulture) + ".xml";

                zipFileName = "GZS_" + Convert.ToString(cboCorp.Columns[0].Value) + "_" + DateTime.Now.ToString("yyyyMMddhhmmss", System.Globalization.CultureInfo.InvariantCulture) + ".dat";
            }

            string xmlPath = filePath + "\\" + fileName; //XML文件
            string zipPath = filePath + "\\" + zipFileName;   //Zip文件

            // If an XML file with the same name already exists, the export stops before anything
            // is written.
            if (File.Exists(xmlPath))
            {
                MessageBox.Show(this, "报盘文件在该目录下存在同名文件，请重新选择报盘文件目录！ ",
                         "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            try
            {
                System.IO.FileStream stream;
                System.Xml.XmlTextWriter xmlTW;

                // File.Create opens the file for writing, and Encoding.Default writes it in the
                // system's ANSI code page.
                stream = File.Create(xmlPath);
                xmlTW = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.Default);
                xmlTW.Formatting = System.Xml.Formatting.Indented;
                xmlTW.WriteStartDocument();
                xmlTW.WriteStartElement("CBGZSINFO");

                #region 写入报盘记录
                //写入单位参保记录
                long totalRecords = 0;//记录总条数
                // Only non-fixed rows whose SELECTED cell converts to true are written and
                // counted.
                for (int i = this.c1FlexGridCorp.Rows.Fixed; i < this.c1FlexGridCorp.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(c1FlexGridCorp.Rows[i]["SELECTED"]))
                    {
                        totalRecords = totalRecords + 1;
                        xmlTW.WriteStartElement("CORPINFO");
                        xmlTW.WriteElementString("SSN", Convert.ToString(c1FlexGridCorp.Rows[i]["SSN"]));
                        xmlTW.WriteElementString("NAME", Convert.ToString(c1FlexGridCorp.Rows[i]["CORPNAME"]));
                        xmlTW.WriteEndElement();
                        ShowMessage("社会保险登记证编码为" + c1FlexGridCorp[i, "SSN"] + "，名称为" + c1FlexGridCorp[i, "CORPNAME"] + "的单位信息导出成功！\r");
                    }
                }
                ShowMessage("单位信息导出结束！共计" + totalRecords + "条单位信息！\r");
                //写入个人参保记录
                totalRecords = 0;
                // The counter was reset above, so the closing summary counts persons only. This
                // list collects each exported person's IDCARD for the save call after zipping.
                List<string> idcardList = new List<string>();
                for (int i = this.c1FlexGridPsn.Rows.Fixed; i < this.c1FlexGridPsn.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(c1FlexGridPsn.Rows[i]["SELECTED"]))
                    {
                        totalRecords = totalRecords + 1;
                        idcardList.Add(Convert.ToString(c1FlexGridPsn.Rows[i]["IDCARD"]));
                        xmlTW.WriteStartElement("PSNINFO");
                        xmlTW.WriteElementString("IDCARD", Convert.ToString(c1FlexGridPsn.Rows[i]["IDCARD"]));
                        xmlTW.WriteElementString("NAME", Convert.ToString(c1FlexGridPsn.Rows[i]["NAME"]));
                        xmlTW.WriteElementString("SEX", Convert.ToString(c1FlexGridPsn.Rows[i]["SEXCODE"]));
                        xmlTW.WriteElementString("ADDRESS", Convert.ToString(c1FlexGridPsn.Rows[i]["ADDRESS"]));
                        xmlTW.WriteElementString("ZIP", Convert.ToString(c1FlexGridPsn.Rows[i]["ZIP"]));
                        xmlTW.WriteElementString("TEL", Convert.ToString(c1FlexGridPsn.Rows[i]["TEL"]));
                        xmlTW.WriteElementString("RESIDENTADDR", Convert.ToString(c1FlexGridPsn.Rows[i]["RESIDENTADDR"]));
                        xmlTW.WriteElementString("SIGNDATE", Convert.ToString(c1FlexGridPsn.Rows[i]["SIGNDATE"]));
                        xmlTW.WriteEndElement();
                        ShowMessage("公民身份号码为" + c1FlexGridPsn[i, "IDCARD"] + "，姓名为" + c1FlexGridPsn[i, "NAME"] + "的人员信息导出成功！\r");
                    }
                }
                #endregion
                //关闭标签<CBGZSINFO>
                xmlTW.WriteEndElement();

                //创建文档中END标签
                xmlTW.WriteEndDocument();

                // Closing the writer also closes the file stream, so the XML is complete on disk
                // before it is zipped.
                xmlTW.Close();

                ShowMessage("参保告知书信息导出结束！共计" + totalRecords + "条参保告知书信息！\r");

                //压缩
                ClientCommon.ZipClass zipClass = new ClientCommon.ZipClass();
                // The finished XML is packed into the .dat file in the chosen folder, next to the
                // XML.
                zipClass.ZipFile(new string[] { xmlPath }, zipPath);

                //禁用导出按钮
                this.btnExport.Enabled = false;

                // There is a two-second pause before the XML is deleted. If the delete fails, only
                // the wait window and cursor are reset, and the export carries on.
                System.Threading.Thread.Sleep(2000);

                try
                {
                    File.Delete(xmlPath);
                }
                catch (Exception)
                {
                    this.waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                }

                // The save records the exported ID cards with the export mode and the operator id.
                // If it returns false, its message is shown, but the .dat file stays where it is.
                string message;
                //保存导出信息
                if (cbgzsFacade.SaveExportCBGZSInfo(idcardList.ToArray(), this.opNew.Checked, OperatorInfo.OperatorId, out message))
                {
                    MessageBox.Show(this, "报盘成功！\n\r报盘文件位于：" + zipPath + "。",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, message,
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ee)
            {
                // Any failure while writing, zipping or saving ends up here; the finally block
                // then resets the wait window and cursor again.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;

                MessageBox.Show(this, "异常错误！\n\r错误描述：" + ee.Message + "。",
                   "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 检查是否有选中的记录
        /// </summary>
        /// <returns></returns>
        private bool CheckSelectedCorps()
        {
            // The loop stops at the first selected corporation row; an empty grid returns false.
            for (int i = this.c1FlexGridCorp.Rows.Fixed; i < this.c1FlexGridCorp.Rows.Count; i++)
            {
                if (Convert.ToBoolean(c1FlexGridCorp.Rows[i]["SELECTED"]))
                {                    
                    return true;
                }
            }
            return false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 清空各个Grid的数据
        /// </summary>
        private void ClearAllDataInGrid()
        {
            // Setting Rows.Count to Fixed removes every data row but keeps the header rows and
            // columns.
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;        
            this.txtCountCorp.Value = "0";
            this.txtCountPsn.Value = "0";              
        }

        /// <summary>
        /// 选择的单位不同，导出按钮都要禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new corporation invalidates the last query's results, so the counts, grids and
            // export button are reset here.
            txtCountPsn.Value = "0";
            txtCountCorp.Value = "0";
            this.btnExport.Enabled = false;
            #region 清空一下显示数据
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            #endregion
        }

        private void ShowMessage(String message)
        {
            // The log text is appended to, never replaced; each caller ends its message with a
            // carriage return.
            this.txtLog.Text += message;
        }

        private void opRepeat_Click(object sender, EventArgs e)
        {
            // Repeat mode turns on the date range, sets both ends to today in yyyy-MM-dd form, and
            // empties the grids so a new query is needed before export.
            this.opRepeat.Checked = true;
            this.opNew.Checked = false;
            this.txtExportDate.Enabled = true;
            this.txtEndDate.Enabled = true;
            this.btnExport.Enabled = false;
            this.txtExportDate.Value = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            this.txtEndDate.Value = txtExportDate.Value;
            ClearAllDataInGrid();
        }

        private void opNew_Click(object sender, EventArgs e)
        {
            this.opRepeat.Checked = false;
            this.opNew.Checked = true;
            // Setting DBNull blanks the pickers, so new mode sends no leftover dates.
            txtExportDate.Value = DBNull.Value;
            this.txtExportDate.Enabled = false;
            this.txtEndDate.Value = DBNull.Value;
            this.txtEndDate.Enabled = false;
            this.btnExport.Enabled = false;
            ClearAllDataInGrid();

        }

        private void chkSelectAllCorp_CheckStateChanged(object sender, EventArgs e)
        {
            // Ticking or clearing the box sets SELECTED on every loaded corporation row.
            selectedAllCorp(chkSelectAllCorp.Checked);
        }

        private void chkSelectAllPsn_CheckStateChanged(object sender, EventArgs e)
        {
            selectedAllPsn(this.chkSelectAllPsn.Checked);
        }
        private void selectedAllCorp(bool selectedFlag)
        {
            for (int i = this.c1FlexGridCorp.Rows.Fixed; i < this.c1FlexGridCorp.Rows.Count; i++)
            {
                // This needs a grid column named SELECTED; CheckSelectedCorps and the export read
                // that same column.
                this.c1FlexGridCorp.Rows[i]["SELECTED"] = selectedFlag;
            }
        }
        private void selectedAllPsn(bool selectedFlag)
        {
            for (int i = this.c1FlexGridPsn.Rows.Fixed; i < this.c1FlexGridPsn.Rows.Count; i++)
            {
                this.c1FlexGridPsn.Rows[i]["SELECTED"] = selectedFlag;
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grids and other controls are
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
