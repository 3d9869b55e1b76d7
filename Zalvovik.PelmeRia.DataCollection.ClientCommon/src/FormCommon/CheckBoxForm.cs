/*
 * Shows a dialog that lists a DataTable's rows with checkboxes. Rows whose CODE appears as a key
 * in a given dictionary start checked. On OK the form rewrites that dictionary as CODE to NAME for
 * every checked row. Because the constructor keeps the caller's dictionary instance, the caller
 * reads the result from it after the form closes. Cancel closes without touching it. The table
 * needs CODE and NAME columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;


namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    public class CheckBoxForm : System.Windows.Forms.Form
    {
        //临时datatable变量
        private DataTable _dtDataSource;

        //记录选中项
        public Dictionary<string, string> _dtSelected;

        private string _selected;

        //列表标题
        private string _caption;

        #region MyRegion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel2;
        private C1.Win.C1List.C1List c1List1;

        #endregion

        public CheckBoxForm()
        {
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }

        /// <summary>
        /// The empty dictionary is created before the designer setup and is replaced by the
        /// caller's instance when one is given.
        /// </summary>
        public CheckBoxForm(DataTable dtData,string sCaption,Dictionary<string,string> dtSelected)
        {
             _dtSelected = new Dictionary<string, string>();
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();

            _dtDataSource = dtData;
            _caption = sCaption;
            
            // A null argument keeps the form's own empty dictionary, so btnOK_Click can still
            // clear and fill it, but the caller then has no reference to the result.
            if (dtSelected != null)
                _dtSelected = dtSelected;
        }

        private void CheckBoxForm_Load(object sender, EventArgs e)
        {
            c1List1.AlternatingRows = true;
            c1List1.SelectionMode = SelectionModeEnum.CheckBox;
            c1List1.DataSource = _dtDataSource;
            c1List1.Caption = _caption;
            c1List1.Splits[0].DisplayColumns["NAME"].AutoSize();

            if (_dtSelected != null && _dtSelected.Count > 0)
            {
                Dictionary<string, string>.KeyCollection dtKeys = _dtSelected.Keys;
                // Making CODE the primary key lets Rows.Find look rows up by code. This changes
                // the caller's table and throws if CODE holds duplicate or null values.
                _dtDataSource.PrimaryKey = new DataColumn[] { _dtDataSource.Columns["CODE"] };
                foreach (string s in dtKeys)
                {
                    DataRow dr = _dtDataSource.Rows.Find(s);
                    // The table position is used as the list index. This holds because the list is
                    // bound to this same table with no sort or filter set here.
                    int rIndex = _dtDataSource.Rows.IndexOf(dr); 
                    c1List1.SetSelected(rIndex, true);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first makes the dictionary match exactly the current checks, so unchecking
            // everything leaves it empty.
            _dtSelected.Clear();
            SelectedRowCollection selectedRow = c1List1.SelectedIndices;
            for (int i = 0; i < selectedRow.Count; i++)
            {
                // Selected indices are list positions and map back to table rows by the same
                // position, for example checked index 2 reads Rows[2].
                int rIndex=selectedRow[i];
                DataRow dr = _dtDataSource.Rows[rIndex];
                // Dictionary.Add throws if two checked rows share a CODE.
                _dtSelected.Add(dr["CODE"].ToString(), dr["NAME"].ToString());
            }
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Frees the designer-created components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckBoxForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.c1List1 = new C1.Win.C1List.C1List();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1List1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.c1List1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // c1List1
            // 
            this.c1List1.AddItemSeparator = ';';
            this.c1List1.Caption = "";
            this.c1List1.CaptionHeight = 17;
            this.c1List1.ColumnCaptionHeight = 17;
            this.c1List1.ColumnFooterHeight = 17;
            this.c1List1.ColumnHeaders = false;
            this.c1List1.DeadAreaBackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.c1List1, "c1List1");
            this.c1List1.Images.Add(((System.Drawing.Image)(resources.GetObject("c1List1.Images"))));
            this.c1List1.ItemHeight = 15;
            this.c1List1.MatchEntryTimeout = ((long)(2000));
            this.c1List1.Name = "c1List1";
            this.c1List1.RowDivider.Color = ((System.Drawing.Color)(resources.GetObject("resource.Color")));
            this.c1List1.RowDivider.Style = ((C1.Win.C1List.LineStyleEnum)(resources.GetObject("resource.Style")));
            this.c1List1.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1List1.SelectionMode = C1.Win.C1List.SelectionModeEnum.CheckBox;
            this.c1List1.PropBag = resources.GetString("c1List1.PropBag");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CheckBoxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CheckBoxForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CheckBoxForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1List1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
