/*
 * Looks up people by unit code and ID card number, shows each person's stored photo, and saves a
 * newly chosen JPEG for the selected person. The last query's table stays in dtPerson. Its rows
 * line up with the grid's data rows below the fixed header, so grid row minus Rows.Fixed indexes
 * the table. photoData holds only a validated, newly picked image. A new query or a selection
 * change clears it, so the user must pick the photo after choosing the person. When CORPSN or
 * IDCARD is set before the form opens, Load runs the query automatically.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    /// <summary>
    /// 人员照片采集：按单位、身份证号查询人员，选择照片并保存
    /// </summary>
    public class ManagePersonPhotoForm : Form
    {
        private PersonFacade personFacade = new PersonFacade();
        /// <summary>
        /// Result table of the last query, or null when nothing was found. Save and selection
        /// handlers treat null as "no person available".
        /// </summary>
        private DataTable dtPerson;
        /// <summary>
        /// Bytes of the picked file waiting to be saved; null until btnPhoto_Click accepts a file.
        /// </summary>
        private byte[] photoData;
        private TextBox txtIdCard = new TextBox();
        private C1.Win.C1FlexGrid.C1FlexGrid grdPerson = new C1.Win.C1FlexGrid.C1FlexGrid();
        private PictureBox picPhoto = new PictureBox();
        private Button cmdQuery = new Button(), btnPhoto = new Button(), cmdSave = new Button(), cmdExit = new Button();

        /// <summary>单位识别码（打开窗体时传入）</summary>
        public string CORPSN { get; set; }

        /// <summary>身份证号（打开窗体时传入）</summary>
        public string IDCARD
        {
            // The caller's value goes straight into the search box, so it becomes the query
            // filter.
            get { return txtIdCard.Text; }
            set { txtIdCard.Text = value; }
        }

        public ManagePersonPhotoForm()
        {
            this.Text = "人员照片采集";
            this.ClientSize = new Size(760, 460);
            Panel panel = new Panel { Dock = DockStyle.Top, Height = 40 };
            panel.Controls.Add(new Label { Text = "公民身份号码", Location = new Point(8, 12), AutoSize = true });
            txtIdCard.SetBounds(100, 8, 180, 22);
            panel.Controls.Add(txtIdCard);
            Button[] buttons = { cmdQuery, btnPhoto, cmdSave, cmdExit };
            string[] texts = { "查询[&Q]", "选择照片[&P]", "保存[&S]", "退出[&X]" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].SetBounds(300 + i * 110, 6, 100, 26);
                panel.Controls.Add(buttons[i]);
            }
            grdPerson.Dock = DockStyle.Fill;
            grdPerson.Cols.Count = 5;
            // Column 0 is the fixed row-header column, so the name arrays start with an empty
            // entry and the loop starts at 1.
            grdPerson.Cols.Fixed = 1;
            grdPerson.Rows.Count = 1;
            // cmdSave_Click reads the key through the PSNSN column name, so renaming it breaks
            // saving.
            string[] names = { "", "PSNSN", "NAME", "IDCARD", "CORPNAME" };
            string[] captions = { "", "人员编号", "姓名", "公民身份号码", "单位名称" };
            for (int i = 1; i < names.Length; i++)
            {
                grdPerson.Cols[i].Name = names[i];
                grdPerson.Cols[i].Caption = captions[i];
            }
            // Hidden from view but still filled, because it carries the key passed to
            // SavePersonPhoto.
            grdPerson.Cols["PSNSN"].Visible = false;
            picPhoto.Dock = DockStyle.Right;
            picPhoto.Width = 200;
            picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            picPhoto.BorderStyle = BorderStyle.FixedSingle;
            // A control added later docks first, so the panel spans the top, the picture takes the
            // right side below it, and the grid fills the rest.
            this.Controls.Add(grdPerson);
            this.Controls.Add(picPhoto);
            this.Controls.Add(panel);
            this.Load += new EventHandler(this.ManagePersonPhotoForm_Load);
            cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            cmdSave.Click += new EventHandler(this.cmdSave_Click);
            cmdExit.Click += new EventHandler(this.cmdExit_Click);
            grdPerson.SelChange += new EventHandler(this.grdPerson_SelChange);
        }

        private void ManagePersonPhotoForm_Load(object sender, EventArgs e)
        {
            // 传入了单位或身份证号时直接查询
            if (!string.IsNullOrEmpty(CORPSN) || txtIdCard.Text.Trim().Length > 0)
            {
                cmdQuery_Click(sender, e);
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet dsPerson = personFacade.QueryPsnInfoForUpdatePhoto(CORPSN, txtIdCard.Text.Trim(), string.Empty);
                // Cutting the rows back to the fixed count drops every data row from the previous
                // query.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                // Clearing these first keeps a failed or empty query from leaving an unsaved photo
                // attached to the new rows.
                photoData = null;
                picPhoto.Image = null;
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    dtPerson = null;
                    MessageBox.Show(this, "没有查询到符合条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dtPerson = dsPerson.Tables[0];
                ControlCommon.FillGrid(grdPerson, dtPerson);
                // Selects the first data row and calls the handler directly, so the first person's
                // stored photo shows at once.
                grdPerson.Select(grdPerson.Rows.Fixed, grdPerson.Cols.Fixed);
                grdPerson_SelChange(grdPerson, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 显示所选人员现有的照片
        /// </summary>
        private void grdPerson_SelChange(object sender, EventArgs e)
        {
            // Discarding any picked photo here stops it from being saved against a different
            // person after the selection moves.
            photoData = null;
            picPhoto.Image = null;
            int row = grdPerson.Row;
            // With one fixed row and three results, grid rows 1 to 3 map to table rows 0 to 2. Row
            // 0 or row 4 returns with an empty picture.
            if (dtPerson == null || row < grdPerson.Rows.Fixed || row - grdPerson.Rows.Fixed >= dtPerson.Rows.Count)
            {
                return;
            }
            // The "as" cast yields null for a DBNull column, and the length test skips empty
            // arrays.
            byte[] photo = dtPerson.Rows[row - grdPerson.Rows.Fixed]["PHOTO"] as byte[];
            if (photo != null && photo.Length > 0)
            {
                picPhoto.Image = Image.FromStream(new MemoryStream(photo));
            }
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "图像文件*.jpg|*.jpg";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                byte[] data = File.ReadAllBytes(openFileDialog.FileName);
                // FromStream throws on non-image data, which the catch reports. The check then
                // needs exactly 358×441 pixels and 9216 to 20480 bytes inclusive; for example, a
                // 25,000-byte file is rejected.
                Image image = Image.FromStream(new MemoryStream(data));
                // 规格与个人资料录入相同
                if (image.Height != 441 || image.Width != 358 || data.Length < 9216 || data.Length > 20480)
                {
                    ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", this.btnPhoto);
                    return;
                }
                // Both values are set only after every check passes, so photoData never holds a
                // rejected file.
                picPhoto.Image = image;
                photoData = data;
            }
            catch (Exception)
            {
                ControlCommon.Alert("请选择合法照片！", this.btnPhoto);
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            int row = grdPerson.Row;
            // A query must have returned rows and a data row must be selected before a save is
            // attempted.
            if (dtPerson == null || row < grdPerson.Rows.Fixed)
            {
                MessageBox.Show(this, "请选择要采集照片的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (photoData == null)
            {
                MessageBox.Show(this, "请选择照片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                personFacade.SavePersonPhoto(Convert.ToString(grdPerson[row, "PSNSN"]), photoData);
                // Writing the bytes back to the cached row lets a later reselection show the new
                // photo without running the query again.
                dtPerson.Rows[row - grdPerson.Rows.Fixed]["PHOTO"] = photoData;
                MessageBox.Show(this, "个人照片保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
