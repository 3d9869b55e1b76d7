/*
 * Drives ChangeCorpInfoForm through one company change and checks the stored change details. The
 * SQL at the start clears company 880009 and inserts it afresh, together with its rows in the
 * related tables. The form is shown, the company is picked and queried, its phone and BELONG
 * choice are edited, and it is saved. The M_CORPCHGDETAIL rows for that company are then read
 * back. The Collection attribute makes xUnit run this class serially with the other tests of that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// The change details ChangeCorpInfoForm records when a company is changed, through its own handlers and
    /// CorpFacade → ServiceAccess → the services, on the database made from the shipped scripts: old and new
    /// values carry the display text M_FIELDCANBECHANGED gives for the field.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class ChangeRecordTests
    {
        [Fact]
        public void ChangeDetailsCarryTheDisplayTextOfTheChangedFields()
        {
            Db.Ensure();
            // These static values are set before the form is created and stay set for later tests
            // in the run.
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            // Deletes come before inserts, so a rerun finds no leftover rows. M_CORPCHGDETAIL is
            // cleared before M_CORPCHGRECORD because its subquery reaches the details through the
            // record rows.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880009",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SHORTNAME, CORPTYPE, BELONG, ECOTYPE, TRADECODE, TEL, ADDRESS, ZIP, DELEGATENAME, DELEGATETEL, DELEGATECARDTYPE, DELEGATECORPTYPE, DELEGATEIDNO, FEEMANAGER, FEEMANAGERDEPT, FEEMANAGERTEL, PAYBANK, PAYBANKACCNAME, PAYBANKACCOUNT, STATUS, ORGCODE) " +
                "VALUES (880009, '880000000009', '变更记录测试单位', '变更记录', '81', '1', '999', '1', '01012345678', '测试市测试路9号', '100080', '钱一', '01011112222', '1', '3', '110101197001010016', '李二', '财务部', '01033334444', '001', '变更记录测试单位', '6222000000000009', '1', 'C8800009')",
                "DELETE FROM M_CORPORATION_MEDICAL WHERE CORPSN = 880009",
                "INSERT INTO M_CORPORATION_MEDICAL (CORPSN, FEEAREACODE, SSREGORG, FEETYPE, PAYAREA) VALUES (880009, '2301', '1', '2', '1')",
                "DELETE FROM M_CORPSSINFO WHERE CORPSN = 880009", "INSERT INTO M_CORPSSINFO (CORPSN, SSTYPE, CORPSSSTATE) VALUES (880009, '21', '1')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880009", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880009, '变更记录测试单位', 880009, -1, '0', 1)",
                "DELETE FROM M_CORPCHGDETAIL WHERE CORPCHGSN IN (SELECT CORPCHGSN FROM M_CORPCHGRECORD WHERE CORPSN = 880009)",
                "DELETE FROM M_CORPCHGRECORD WHERE CORPSN = 880009");

            ChangeCorpInfoForm form = new ChangeCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    // cboCorp is given the company's SSN 880000000009, not CORPSN 880009. The
                    // edits then differ from the inserted TEL 01012345678 and BELONG 1.
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880000000009";
                    Click(form, "btnQuery_Click");
                    ((Control)Field(form, "txtCorpTel")).Text = "01099998888";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboBelong")).SelectedValue = "4";
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // StartsWith lets any text after the save message vary.
            Assert.Contains(messages, m => m.StartsWith("单位资料修改保存成功！"));
            DataTable details = Db.Query("SELECT M_CORPCHGDETAIL.TABLENAME, M_CORPCHGDETAIL.FIELDNAME, OLDVALUE, NEWVALUE, OLDDISPLAYVALUE, NEWDISPLAYVALUE FROM M_CORPCHGDETAIL " +
                "INNER JOIN M_CORPCHGRECORD ON M_CORPCHGRECORD.CORPCHGSN = M_CORPCHGDETAIL.CORPCHGSN WHERE M_CORPCHGRECORD.CORPSN = 880009");
            // Single throws unless exactly one TEL detail exists, which the deletes at the start
            // allow on every rerun. TABLENAME is expected as M_CORPORATION, although the row lives
            // in M_CORPORATION_COMMON.
            DataRow tel = details.Rows.Cast<DataRow>().Single(r => r["FIELDNAME"].ToString() == "TEL");
            Assert.Equal("M_CORPORATION", tel["TABLENAME"]);
            Assert.Equal(new object[] { "01012345678", "01099998888", "01012345678", "01099998888" },
                new[] { tel["OLDVALUE"], tel["NEWVALUE"], tel["OLDDISPLAYVALUE"], tel["NEWDISPLAYVALUE"] });
            DataRow belong = details.Rows.Cast<DataRow>().Single(r => r["FIELDNAME"].ToString() == "BELONG");
            // For TEL, the display values equal the raw ones; BELONG's codes 1 and 4 must carry
            // the display texts 中央 and 市.
            Assert.Equal(new object[] { "1", "4", "中央", "市" },
                new[] { belong["OLDVALUE"], belong["NEWVALUE"], belong["OLDDISPLAYVALUE"], belong["NEWDISPLAYVALUE"] });
        }
    }
}
