/*
 * Tests the data export forms and the Z exponent edit form. Each export test seeds rows under
 * fixed keys, drives its form's handlers inside Dialogs.Answer, then reads back the written file
 * and the EXP_STATUS column. The first test unzips the .dat and searches its XML text, and the
 * second deserializes a compressed DataSet from the export folder. The third checks a value on the
 * in-memory TSPerson after calculating and saving. OperatorInfo and AppVersionInfo.App_info are
 * set through their types, so they stay set for the later tests in the same collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange;
using Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// The data export (数据报盘) of PelmeRia BizForm, through the form's own handlers (called as a click calls them) and its
    /// facade → ServiceAccess → services, on the database made from the shipped scripts.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class DataExportTests
    {
        [Fact]
        public void ACompanyAndItsNewPersonAreExportedToAFile()
        {
            Db.Ensure();
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            // Seeds company 880004 with EXP_STATUS 0, its department, person 880601 and a
            // new-insured change record; the XML checks below match these seeded values one by
            // one.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880004",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SHORTNAME, CORPTYPE, BELONG, ADDRESS, ZIP, STATUS, ORGCODE, EXP_STATUS) VALUES (880004, '880000000004', '报盘测试单位', '报盘测试', '81', '1', '测试市测试路4号', '100080', '1', 'C8800004', 0)",
                "DELETE FROM M_CORPORATION_MEDICAL WHERE CORPSN = 880004", "INSERT INTO M_CORPORATION_MEDICAL (CORPSN, FEEAREACODE, LICENSEDDATE) VALUES (880004, '2301', 20200101)",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880004", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880004, '报盘测试单位', 880004, -1, '0', 1)",
                "DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880601 OR IDCARD = '110101199201010014'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, CORPSN, IDCARD, NAME, SEX, BIRTH, NATION, ADDRESS, ZIP, FEEPSNTYPE, COUNTRY, DEPUTYBANK, DEPUTYBANKACCOUNT, STATUS) " +
                "VALUES (880601, 880004, 880004, '110101199201010014', '王报盘', '1', 19920101, '01', '测试市测试路6号', '100080', '11', 'CHN', '01', '6222000000000006', 1)",
                "DELETE FROM M_PERSON_MEDICAL WHERE PSNSN = 880601", "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE) VALUES (880601, '11')",
                "DELETE FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = 880601", "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (880601, 'H001')",
                "DELETE FROM M_PSNCHGRECORD WHERE PSNSN = 880601", "DELETE FROM M_PSNCHGDETAIL WHERE PSNCHGSN = 880601",
                "INSERT INTO M_PSNCHGRECORD (PSNCHGSN, PSNSN, CORPSN, NEWCORPSN, DEPTID, CHGTYPE, PSNSSTYPE, CHGMONTH, EXP_STATUS) VALUES (880601, 880601, 880004, 880004, 880004, '1', '21', 202001, 0)",
                "INSERT INTO M_PSNCHGDETAIL (PSNCHGSN, TABLENAME, FIELDNAME, NEWVALUE, NEWDISPLAYVALUE) VALUES (880601, 'TEMP', 'CHGREASON', '12', '新参统')");
            // The operator's companies, as login keeps them.
            CorpBizLogicClass.SetOperatorCorps();
            // A GUID in the name keeps each run's file apart, so File.Exists passes only for this
            // export.
            string dat = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".dat");
            DataExportForm form = new DataExportForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880004";
                    Click(form, "btnQuery_Click");
                    FileDialogAnswer(dat, () => Click(form, "btnExport_Click"));
                });
            }
            finally
            {
                form.Dispose();
            }
            // The collected messages are the failure text when no file was written.
            Assert.True(File.Exists(dat), string.Join(" | ", messages));
            string dir = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string error;
            new ZipClass().UnZipFile(dat, dir, out error);
            string xml = File.ReadAllText(Directory.GetFiles(dir, "*.xml").Single());
            Assert.Contains("<ORGCODE>C8800004</ORGCODE>", xml);
            Assert.Contains("<FEEAREACODE>2301</FEEAREACODE>", xml);
            // IDCARD followed directly by NAME shows that the two are adjacent elements of the
            // same person's record.
            Assert.Contains("<IDCARD>110101199201010014</IDCARD><NAME>王报盘</NAME>", xml);
            // 12 is the NEWVALUE of the seeded M_PSNCHGDETAIL row whose FIELDNAME is CHGREASON.
            Assert.Contains("<PSNFEEREASON>12</PSNFEEREASON>", xml);
            Assert.Contains("<HOSP_1>H001</HOSP_1>", xml);
            Assert.Contains("<DEPUTYBANKACCOUNT>6222000000000006</DEPUTYBANKACCOUNT>", xml);
            // The change record was seeded as 0 and must read 1, so the export marked it as
            // exported.
            Assert.Equal("1", Db.Query("SELECT EXP_STATUS FROM M_PSNCHGRECORD WHERE PSNCHGSN = 880601").Rows[0][0].ToString());
        }

        [Fact]
        public void ARetireesHospitalChangeIsExportedToItsBatchFile()
        {
            Db.Ensure();
            // App_info is set before the form is built and stays set after the test.
            AppVersionInfo.App_info = "ptdw";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880006",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SHORTNAME, CORPTYPE, STATUS, ORGCODE) VALUES (880006, '880000000006', '定点变更单位', '定点变更', '11', '1', 'C8800006')",
                "DELETE FROM M_RETIREPSNAPPOINTEDHOSPITAL WHERE CORPSN = 880006",
                "INSERT INTO M_RETIREPSNAPPOINTEDHOSPITAL (SN, CORPSN, NAME, IDCARD, HOSP_1, HOSP_2, STATUS, EXP_STATUS) VALUES ('880701', 880006, '李退休', '110101195505050015', '00000001', '00000002', 0, 0)");
            CorpBizLogicClass.SetOperatorCorps();
            // A new empty directory lets Assert.Single below find only the file this export wrote.
            string dir = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CommandInfo.EXPORT_PATH = dir;   // where the folder dialog starts; it is answered OK
            RetireHospChgExportForm form = new RetireHospChgExportForm();
            List<string> messages = null;
            try
            {
                // messages is assigned inside the lambda that FolderDialogAnswer runs, which is
                // why it starts as null.
                FolderDialogAnswer(form, () => messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880006";
                    Click(form, "btnSearch_Click");
                    Click(form, "btnExport_Click");
                }));
            }
            finally
            {
                form.Dispose();
            }
            string file = Assert.Single(Directory.GetFiles(dir));
            // The message joins dir and the file name with a backslash, so the reported path must
            // name the one file found in dir.
            Assert.Equal("报盘成功，文件保存位置：" + dir + "\\" + Path.GetFileName(file), messages.First());
            DataSet read;
            using (FileStream stream = File.OpenRead(file))
                read = (DataSet)new BinaryFormatter().Deserialize(new C1.C1Zip.C1ZStreamReader(stream));
            // The seven values are name, ID card, the two hospitals, then three DBNull columns
            // that the seeded row leaves unset.
            Assert.Equal(new object[] { "李退休", "110101195505050015", "00000001", "00000002", DBNull.Value, DBNull.Value, DBNull.Value }, read.Tables["M_RetireHos"].Rows[0].ItemArray);
            // BATCHNO must equal the file name without its extension, which ties the file name to
            // the batch inside it.
            Assert.Equal(Path.GetFileNameWithoutExtension(file), read.Tables["M_Corporation"].Rows[0]["BATCHNO"]);
            // The retiree row was seeded with EXP_STATUS 0 and must read 1 after the export.
            Assert.Equal("1", Db.Query("SELECT EXP_STATUS FROM M_RETIREPSNAPPOINTEDHOSPITAL WHERE SN = '880701'").Rows[0][0].ToString());
        }

        [Fact]
        public void AnEnteredDeemedYearsValueIsKeptWhenTheZExponentIsCalculatedAndSaved()
        {
            Db.Ensure();
            DataTable fees = new DataTable();
            // Every column is added without a type, so each one holds strings, as the row below
            // supplies them.
            foreach (string column in new[] { "PSNSN", "BZHM", "GRID", "BXH", "NJFJS", "YS", "QRQ", "ZRQ", "ZHBZ", "WSS", "SJLY" })
                fees.Columns.Add(column);
            // One fee row: months 199201 to 199212, 12 months, with 24000 in NJFJS.
            fees.Rows.Add("880901", "", "", "", "24000", "12", "199201", "199212", "", "0", "社保");
            DataTable stops = new DataTable();
            foreach (string column in new[] { "PSNSN", "YEAR", "MONTHS" })
                stops.Columns.Add(column);
            // One stopped month in 1993, for the same PSNSN as the fee row.
            stops.Rows.Add("880901", "1993", "1");
            Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer.TSPerson person = new Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer.TSPerson
            {
                PsnSN = "880901", WorkDate = "19900101", YJFQSDATE = "199201", RetirementYearMonth = "199312",
                N_LookPay = 3.05m, FeeInfoTable = fees, IntermitMonthsTable = stops
            };
            ZExponentEditForm form = new ZExponentEditForm { TSPerson = person, OrdersType = Zalvovik.PelmeRia.DataCollection.Common.TSOrdersType.Common183Retire };
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // The entered 4.06 replaces the 3.05 that the person starts with in N_LookPay.
                    Set(form, "txtNT", "4.06");
                    Click(form, "btnCalc_Click");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // No message from calculating or saving.
            Assert.Empty(messages);
            // After the calculation and the save, N_LookPay still holds the entered 4.06, so the
            // calculation did not overwrite a value the user typed.
            Assert.Equal(4.06m, person.N_LookPay);
        }
    }
}
