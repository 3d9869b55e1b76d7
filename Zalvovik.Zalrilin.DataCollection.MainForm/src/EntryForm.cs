/*
 * Runs the program's start window: on load it fills in the version label and title, picks which
 * module buttons to show from the edition setting, then shows itself and opens the login dialog
 * modally over it. Cancelling the login exits the application. Otherwise the three module buttons
 * each call Instance(this) on a separate form class. A hidden button builds an ordered list of Jet
 * SQL statements and passes it to a database update routine. The statements add a country table
 * and identity columns, rename and retire person-type codes, and remap existing person rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using DataBaseInfo;

namespace Zalvovik.Zalrilin.DataCollection.MainForm
{
    /// <summary>
    /// This is the start window. On load it shows the version, requires a login, and shows the
    /// module buttons for the current edition.
    /// </summary>
    public class EntryForm : Form
    {
        private Button btnExit;
        /// <summary>
        /// btnSgbx and btnSjcj on one side and btnMJRYCJ on the other are switched together by
        /// displayButton, so after load only one of these two sets is visible.
        /// </summary>
        private Button btnSgbx;
        private Button btnSjcj;
        private Label lversion;
        private Button button1;
        private Button btnMJRYCJ;

        private IContainer components;

        public EntryForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 主窗体关闭
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 获取程序内部版本号
        /// </summary>
        internal static string GetVersion()
        {
            string strVersion = string.Format("v{0}.{1}.{2}", Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(), Assembly.GetExecutingAssembly().GetName().Version.Minor, Assembly.GetExecutingAssembly().GetName().Version.MinorRevision);
            return strVersion;
        }
        /// <summary>
        /// 系统主窗体Load
        /// </summary>
        private void EntryForm_Load(object sender, EventArgs e)
        {
            // The label, the title and the button set are all settled before the form is shown, so
            // the login dialog opens over a finished window.
            lversion.Text = GetVersion();
            this.Text = AppVersionInfo.AppDescription;
            displayButton(AppVersionInfo.AppVersion.ToString());
            // The form is shown first so the modal login dialog has a visible owner.
            this.Show();
            LoginForm loginForm = new LoginForm();
            DialogResult result = loginForm.ShowDialog(this);
            // Only Cancel ends the program. Any other result leaves the start window open.
            if (result == DialogResult.Cancel)
            {
                this.Cursor = Cursors.Default;
                // Application.Exit closes every open form, including this one, so the start window
                // does not stay up after a cancelled login.
                Application.Exit();
            }
        }

        private void displayButton(string appInfo)
        {
            // The edition check ignores case. "MJ" shows only fee-exempt person capture, and any
            // other value shows the two other modules.
            if (AppVersionInfo.App_info.ToUpper() == "MJ")
            {
                btnSgbx.Visible = false;
                btnSjcj.Visible = false;
                btnMJRYCJ.Visible = true;
            }
            else
            {
                btnSgbx.Visible = true;
                btnSjcj.Visible = true;
                btnMJRYCJ.Visible = false;
            }
        }
        /// <summary>
        /// 打开手工报销窗口
        /// </summary>
        private void btnSgbx_Click(object sender, EventArgs e)
        {
            SgbxMainForm.Instance(this);
        }
        /// <summary>
        /// 打开数据采集窗口
        /// </summary>
        private void btnSjcj_Click(object sender, EventArgs e)
        {
            SjcjMainForm.Instance(this);
        }

        /// <summary>
        /// button1 is created hidden, so this handler runs only if the button is made visible.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataBaseInfo.DataBaseInfo dataBaseInfo = new DataBaseInfo.DataBaseInfo();
            string retMsg = string.Empty;
            // Order matters in this list. D_COUNTRY is created before its four rows are inserted,
            // and the three M_PERSON columns are added before the final UPDATE fills them.
            List<string> mdbSqlList = new List<string>();
            //增加国籍表
            mdbSqlList.Add("create table D_COUNTRY( CODE varchar(50) PRIMARY KEY, NAME varchar(50) NOT NULL, STATUS numeric(1, 0) DEFAULT 1 );  ");
            mdbSqlList.Add("insert into D_COUNTRY(code,name,status) values('CHN','中国',1);     ");
            mdbSqlList.Add("insert into D_COUNTRY(code,name,status) values('HKG','中国香港',1); ");
            mdbSqlList.Add("insert into D_COUNTRY(code,name,status) values('MAC','中国澳门',1); ");
            mdbSqlList.Add("insert into D_COUNTRY(code,name,status) values('TWN','中国台湾',1); ");
            //增加人员表证件类型、国籍、证件号码字段
            mdbSqlList.Add("alter table M_PERSON add  ZJLX VarChar(4) default '1' ;     ");
            mdbSqlList.Add("alter table M_PERSON add  Country  VarChar(4)  default 'CHN' ;      ");
            mdbSqlList.Add("alter table M_PERSON add  ZJHM  VarChar(18) ;       ");

            //增加D_FEEPSNTYPE结算人员类别表更新
            mdbSqlList.Add("update d_feepsntype set name='婴幼儿' where code='23';      ");
            mdbSqlList.Add("update d_feepsntype set name='学生' where code='24';");
            mdbSqlList.Add("update d_feepsntype set name='非在校生' where code='25';    ");
            mdbSqlList.Add("update d_feepsntype set name='城乡老年人' where code='26';  ");
            mdbSqlList.Add("update d_feepsntype set name='劳动年龄内居民' where code='30';      ");
            // Retired codes are disabled with status=0 rather than deleted, and the M_PERSON
            // update below remaps the people who still use them.
            mdbSqlList.Add("Update d_feepsntype set status=0 where code in('28','29');  ");
            mdbSqlList.Add("Update d_feepsntype set status=0 where code in('53','54','55','56','57','58','59'); ");

            //增加D_MEDPSNTYPE就医人员类别表更新
            mdbSqlList.Add("update d_medpsntype set name='本市居住婴幼儿' where code='14';      ");
            mdbSqlList.Add("update d_medpsntype set name='本市居住学生' where code='15';");
            mdbSqlList.Add("update d_medpsntype set name='本市居住非在校生' where code='16';    ");
            mdbSqlList.Add("update d_medpsntype set name='本市居住城乡老年人' where code='17';  ");
            mdbSqlList.Add("update d_medpsntype set name='本市居住劳动年龄内居民' where code='70';      ");
            mdbSqlList.Add("update d_medpsntype set name='长期异地居住劳动年龄内居民' where code='80';  ");
            mdbSqlList.Add("update d_medpsntype set name='长期异地居住婴幼儿' where code='18';  ");
            mdbSqlList.Add("update d_medpsntype set name='长期异地居住学生' where code='50';    ");
            mdbSqlList.Add("update d_medpsntype set name='长期异地居住非在校生' where code='19';");
            mdbSqlList.Add("update d_medpsntype set name='长期异地居住城乡老年人' where code='20';      ");
            // Code 150 appears here and in the next statement, which only sets the same status
            // twice.
            mdbSqlList.Add("update d_medpsntype set status=0 where code in('10','150','151');   ");
            mdbSqlList.Add("update d_medpsntype set status=0 where code in('69','150','152','153','158','159'); ");
            //增加D_YLYX_LXCBRYBS
            mdbSqlList.Add("update D_YLYX_LXCBRYBS set name='京籍符合当年参保条件' where code='2';      ");
            mdbSqlList.Add("update D_YLYX_LXCBRYBS set name='职工转城乡居民' where code='5';    ");

            //增加D_ZJLX
            mdbSqlList.Add("update D_ZJLX set name ='港澳往来内地通行证' where code='5';");

            //增加D_Resident
            mdbSqlList.Add("delete from D_Resident where code='12214';  ");
            // The row is deleted just before it is inserted, so running the list again replaces
            // code 12214 instead of adding a second copy. D_STREET below uses the same pattern.
            mdbSqlList.Add("INSERT INTO D_Resident(CODE,NAME,STATUS) VALUES('12214','通州区潞源街道',1);");

            //增加D_STREET
            mdbSqlList.Add("DELETE FROM D_STREET WHERE CODE='110112035265';     ");
            mdbSqlList.Add("INSERT INTO D_STREET(CODE,NAME,STATUS) VALUES('110112035265','北京市通州区潞源街道劳动和社会保障事务所',1); ");

            //更新M_PERSON
            mdbSqlList.Add("UPDATE M_PERSON SET feepsntype =SWITCH(feepsntype='28' , '30',feepsntype='29' , '30',feepsntype='53' , '23',feepsntype='54' , '24',feepsntype='55' , '25',feepsntype='56' , '26',feepsntype='57' , '30',feepsntype='58' , '30',feepsntype='59' , '30',true,feepsntype),medpsntype =SWITCH(medpsntype='69' , '70',medpsntype='152' , '16',medpsntype='153' , '17',medpsntype='159', '70',medpsntype='158' , '70',medpsntype='150' , '14',medpsntype='151' , '15',medpsntype='10', '15',true,medpsntype),FLAG90DAY = SWITCH(feepsntype not in ('23','53'),null,true,FLAG90DAY),LSCBRYBS  = SWITCH(FLAG90DAY IS NOT NULL AND feepsntype='23','3' ,true,LSCBRYBS),ZJHM=IDCARD , ZJLX='1',Country='CHN';");
            // The preceding UPDATE has no WHERE, so it touches every M_PERSON row. Each SWITCH
            // takes its first true condition and ends with true,column to keep unmatched values.
            // For example, feepsntype '28' becomes '30', '53' becomes '23', and medpsntype '10'
            // becomes '15'. FLAG90DAY is nulled unless feepsntype is '23' or '53', and ZJHM is
            // copied from IDCARD.
            List<string> sqlList = mdbSqlList;
            string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=E:\\Qiye\\Qiye_YLYX\\DataCollection-4.9.0\\bin\\Debug\\ylyx.mdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            // The statements are handed over in list order together with the version string
            // "4.9.0" and a Jet OLE DB connection string for an .mdb file. retMsg comes back
            // through the out parameter.
            dataBaseInfo.UpdateDataBase(sqlList, "4.9.0", conStr, out retMsg);
            MessageBox.Show("as");
        }

        private void btnMJRYCJ_Click(object sender, EventArgs e)
        {
            MJCJMainForm.Instance(this);
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null, because InitializeComponent never assigns it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The module buttons share x=320 and a 133x34 size, and stack downward at y=83, 123, 165
        /// and 207 for btnMJRYCJ, btnSjcj, btnSgbx and btnExit. Only btnExit is anchored, to the
        /// bottom-right, so it keeps to that corner if the client size changes. button1 starts with
        /// Visible false.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryForm));
            this.btnExit = new Button();
            this.btnSgbx = new Button();
            this.btnSjcj = new Button();
            this.lversion = new Label();
            this.button1 = new Button();
            this.btnMJRYCJ = new Button();
            base.SuspendLayout();
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.BackColor = SystemColors.Info;
            this.btnExit.FlatStyle = FlatStyle.System;
            this.btnExit.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnExit.Location = new Point(320, 0xcf);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x85, 0x22);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnSgbx.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnSgbx.Location = new Point(320, 0xa5);
            this.btnSgbx.Name = "btnSgbx";
            this.btnSgbx.Size = new Size(0x85, 0x22);
            this.btnSgbx.TabIndex = 5;
            this.btnSgbx.Tag = "2";
            this.btnSgbx.Text = "手工报销";
            this.btnSgbx.Click += new EventHandler(this.btnSgbx_Click);
            this.btnSjcj.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnSjcj.Location = new Point(320, 0x7b);
            this.btnSjcj.Name = "btnSjcj";
            this.btnSjcj.Size = new Size(0x85, 0x22);
            this.btnSjcj.TabIndex = 4;
            this.btnSjcj.Tag = "1";
            this.btnSjcj.Text = "数据采集";
            this.btnSjcj.Click += new EventHandler(this.btnSjcj_Click);
            this.lversion.AutoSize = true;
            this.lversion.BackColor = Color.Transparent;
            this.lversion.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lversion.ForeColor = Color.Red;
            this.lversion.Location = new Point(12, 0xf2);
            this.lversion.Name = "lversion";
            this.lversion.Size = new Size(0x29, 12);
            this.lversion.TabIndex = 8;
            this.lversion.Text = "v1.0.0";
            this.button1.Location = new Point(0x17a, 0x23);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 9;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.btnMJRYCJ.Location = new Point(320, 0x53);
            this.btnMJRYCJ.Name = "btnMJRYCJ";
            this.btnMJRYCJ.Size = new Size(0x85, 0x22);
            this.btnMJRYCJ.TabIndex = 10;
            this.btnMJRYCJ.Text = "免缴人员采集";
            this.btnMJRYCJ.UseVisualStyleBackColor = true;
            this.btnMJRYCJ.Click += new EventHandler(this.btnMJRYCJ_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            base.ClientSize = new Size(0x1e1, 0x106);
            base.Controls.Add(this.btnMJRYCJ);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.lversion);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnSgbx);
            base.Controls.Add(this.btnSjcj);
            base.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EntryForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "北京市基本医疗保险信息系统数据采集软件";
            base.Load += new EventHandler(this.EntryForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
