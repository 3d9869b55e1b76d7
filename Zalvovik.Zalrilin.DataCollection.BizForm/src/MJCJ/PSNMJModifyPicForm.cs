/*
 * Finds exempt persons by administrative region, ID number or name, shows the selected person's
 * stored photo, and replaces it with a JPEG file the user picks. Query results are kept in
 * dtPerson, and grid rows map to its rows by subtracting the fixed rows. Any selection change
 * clears both the displayed photo and the pending photoData. So the order is: select a person
 * first, then choose a file, then save. A saved photo is also copied into dtPerson, so reselecting
 * that row shows it without running the query again.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ
{
    /// <summary>
    /// 免缴人员个人照片修改：按行政区、公民身份号码、姓名查询免缴人员，为所选人员选择新的电子照片并保存
    /// </summary>
    public class PSNMJModifyPicForm : Form
    {
        /// <summary>
        /// Holds the bytes of a chosen file only after it has passed the size checks in LoadPhoto.
        /// </summary>
        private MJPersonFacade mjPersonFacade = new MJPersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 选择的照片文件内容（未选择时为null）
        /// </summary>
        private byte[] photoData;
        /// <summary>
        /// Holds the rows of the last query, or null when the query found nothing.
        /// grdPerson_SelChange and cmdSave_Click index into it.
        /// </summary>
        private DataTable dtPerson;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label3, label4;
        private C1Combo cboBUREAUS;
        private PictureBox picPhoto;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, btnPhoto, cmdSave, cmdExit;
        private C1FlexGrid grdPerson;

        public PSNMJModifyPicForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.picPhoto = new PictureBox();
            this.grdPerson = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboBUREAUS = FormLayout.AddCombo(this.groupBox1, out this.label1, "行政区", 0, 0, 250);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.btnPhoto = FormLayout.AddButton(this.groupBox1, "选择照片[&P]", 820, 50);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 920, 18);

            // 
            // picPhoto: 照片（358×441）
            // 
            this.picPhoto.Dock = DockStyle.Right;
            this.picPhoto.Width = 200;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = false;
            this.grdPerson.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPerson.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"MJPSNSN\";Caption:\"人员顺序号\";Visible:False;}\t"
                + "2{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t3{Name:\"NAME\";Caption:\"姓名\";}\t"
                + "4{Name:\"BUREAUSNAME\";Caption:\"行政区\";Width:200;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PSNMJModifyPicForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.grdPerson.SelChange += new EventHandler(this.grdPerson_SelChange);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PSNMJModifyPicForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.groupBox1);
            this.Name = "PSNMJModifyPicForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "免缴人员个人照片修改";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void PSNMJModifyPicForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Region names are displayed while their codes are used as the selected value.
                DataSet ds = new PersonFacade().GetDictionaryExtension("D_BUREAUS");
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_BUREAUS"], cboBUREAUS, "NAME", "CODE");
                cboBUREAUS.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string bureaus = cboBUREAUS.SelectedIndex < 0 ? string.Empty : cboBUREAUS.SelectedValue.ToString();
                // At least one criterion is required. A region alone, an ID number alone or a name
                // alone is enough.
                if (bureaus.Length == 0 && txtIdCard.Text.Trim().Length == 0 && txtName.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "请输入查询条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboBUREAUS.Focus();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = mjPersonFacade.QueryMJPsnInfoForUpdatePhoto(bureaus, txtIdCard.Text.Trim(), txtName.Text.Trim());
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                // Clearing the photo also discards any chosen file, so it cannot be saved against
                // a person from the new result list.
                ClearPhoto();
                waitWindow.Hide();
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    // Setting dtPerson to null here makes grdPerson_SelChange ignore the emptied
                    // grid.
                    dtPerson = null;
                    MessageBox.Show(this, "没有查询到符合条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dtPerson = dsPerson.Tables[0];
                ControlCommon.FillGrid(grdPerson, dtPerson);
                grdPerson.Select(grdPerson.Rows.Fixed, grdPerson.Cols.Fixed);
                grdPerson_SelChange(grdPerson, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 显示所选人员现有的照片
        /// </summary>
        private void grdPerson_SelChange(object sender, EventArgs e)
        {
            // The photo is cleared first, so a row without a photo, or with unreadable bytes,
            // shows an empty box. A previously chosen file is dropped as well.
            ClearPhoto();
            int row = grdPerson.Row;
            // Grid row r maps to dtPerson row r minus Rows.Fixed. With one fixed row, grid row 1
            // is data row 0. Rows outside the table are ignored.
            if (dtPerson == null || row < grdPerson.Rows.Fixed || row - grdPerson.Rows.Fixed >= dtPerson.Rows.Count)
            {
                return;
            }
            byte[] photo = dtPerson.Rows[row - grdPerson.Rows.Fixed]["PHOTOS"] as byte[];
            if (photo != null && photo.Length > 0)
            {
                try
                {
                    // Image.FromStream throws ArgumentException for bytes that are not an image.
                    // That case is caught and leaves the box empty.
                    picPhoto.Image = Image.FromStream(new MemoryStream(photo));
                }
                catch (ArgumentException)
                {
                    picPhoto.Image = null;
                }
            }
        }

        private void ClearPhoto()
        {
            photoData = null;
            picPhoto.Image = null;
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "图像文件*.jpg|*.jpg";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadPhoto(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 读入照片文件（规格与个人资料录入相同）
        /// </summary>
        private void LoadPhoto(string fileName)
        {
            try
            {
                // photoData is reset before reading, so a rejected or unreadable file leaves
                // nothing to save.
                photoData = null;
                byte[] data = File.ReadAllBytes(fileName);
                Image image = Image.FromStream(new MemoryStream(data));
                // The file must be exactly 358 by 441 pixels and between 9216 and 20480 bytes (9
                // KB to 20 KB), as the alert text states. For example, a 358 by 441 image of 25000
                // bytes is rejected.
                if (image.Height != 441 || image.Width != 358 || data.Length < 9216 || data.Length > 20480)
                {
                    ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", this.btnPhoto);
                }
                else
                {
                    picPhoto.Image = image;
                    photoData = data;
                }
            }
            catch (Exception)
            {
                ControlCommon.Alert("请选择合法照片！", this.btnPhoto);
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                int row = grdPerson.Row;
                // The grid always selects its first data row after a query with results. This
                // guard catches the case where only the header row remains.
                if (row < grdPerson.Rows.Fixed)
                {
                    MessageBox.Show(this, "请选择要修改照片的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (photoData == null)
                {
                    MessageBox.Show(this, "请选择照片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnPhoto.Focus();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // The person is identified by the hidden MJPSNSN column of the selected grid row.
                mjPersonFacade.SaveMJPersonPhoto(Convert.ToString(grdPerson[row, "MJPSNSN"]), photoData);
                // The in-memory row is updated only after the facade call returns, so a failed
                // save leaves the old photo in dtPerson.
                dtPerson.Rows[row - grdPerson.Rows.Fixed]["PHOTOS"] = photoData;
                waitWindow.Hide();
                MessageBox.Show(this, "个人照片保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The wait window is hidden on every path and the cursor is restored.
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
