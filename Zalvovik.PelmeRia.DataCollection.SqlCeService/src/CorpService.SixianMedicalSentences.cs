/*
 * Builds literal SQL statement text for saving a corporation's records in two tables,
 * M_CORPORATION_SIXIAN and M_CORPORATION_MEDICAL, from a single DataRow. Each table has one INSERT
 * builder and one UPDATE builder. Every builder reads named columns from the row. Text columns are
 * passed through EscapeSqlText and wrapped in single quotes, while numeric, date and code columns
 * are appended as their raw ToString text. Insert builders turn blank values into null and leave a
 * few optional columns out entirely; update builders assign every column and pick the row by
 * CORPSN. The methods share no state and only return strings, which the caller runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 单位信息
    /// </summary>
    public partial class CorpService : MarshalByRefObject, ICorpService
    {
        #region 编辑时保存部分

        /// <summary>
        /// 单位信息 五险建行
        /// </summary>
        /// <param name="dataRow">datarow形式的数据</param>
        /// <returns>新插入结果</returns>
        private string makeSixianInsertSentence(DataRow dataRow)
        {
            // The INSERT is built in two halves, first the column list and then the VALUES list,
            // and the halves must stay aligned. Every column named here needs exactly one value
            // appended below, in the same position and behind the same condition. Adding, removing
            // or reordering a column therefore means editing both halves together, or later values
            // will land in the wrong columns.
            StringBuilder SbSql = new StringBuilder();
            SbSql.Append("INSERT INTO M_CORPORATION_SIXIAN (");
            SbSql.Append("CORPSN,");
            SbSql.Append("PAYMANAGER,");
            SbSql.Append("PAYMANAGERDEPT,");
            SbSql.Append("PAYMANAGERTEL,");
            SbSql.Append("SPECIALID,");
            SbSql.Append("FEEBELONGDEPT,");
            SbSql.Append("TRADERATE,");
            SbSql.Append("JOINWAY,");
            SbSql.Append("BALANCECYC,");
            SbSql.Append("CONSSTARTDATE,");
            SbSql.Append("CONSENDDATE,");
            SbSql.Append("MAINTSTARTDATE,");
            SbSql.Append("MAINTENDDATE,");
            SbSql.Append("FINISHDATE,");
            SbSql.Append("DELAYDATE,");
            SbSql.Append("BDDWBS,");
            SbSql.Append("OPERATOR,");
            // OPDATE is named only when the row holds a non-blank value. Otherwise the column is
            // left out of the statement entirely, so the table's own default or null applies
            // instead of an explicit null. The DataRow indexer returns DBNull.Value rather than
            // null for a database null, and DBNull's ToString gives an empty string, so the blank
            // test catches that case too. A column absent from the row's table makes the indexer
            // throw.
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("OPDATE,");
            }
            // EXP_STATUS follows the same rule as OPDATE: it is named only when non-blank and is
            // paired with an identical test in the VALUES half.
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                SbSql.Append("EXP_STATUS,");
            }
            SbSql.Append("EXP_BATCH_NO,");
            SbSql.Append("EXP_DATE,");
            // INPUT_OPERATOR is written without a trailing comma because it may be the last
            // column. The comma arrives together with INPUT_OPDATE only when that column is
            // included, so the column list never ends in a dangling comma.
            SbSql.Append("INPUT_OPERATOR");
            if (dataRow["INPUT_OPDATE"] != null && !dataRow["INPUT_OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(",INPUT_OPDATE");
            }
            // From here on, each column gets one value in the same order as the list above. A
            // value counts as blank when it is null, DBNull, empty or whitespace-only after Trim,
            // and a blank value becomes the literal null.
            SbSql.Append(") VALUES (");

            // CORPSN is appended unquoted, so its text must already read as a numeric SQL literal.
            // A blank key is written as null rather than stopping the build.
            if (dataRow["CORPSN"] != null && !dataRow["CORPSN"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["CORPSN"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // Text columns are wrapped in single quotes around the EscapeSqlText result. The blank
            // test trims, but the appended value does not, so a value such as " A1 " is stored
            // with its surrounding spaces.
            if (dataRow["PAYMANAGER"] != null && !dataRow["PAYMANAGER"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["PAYMANAGER"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["PAYMANAGERDEPT"] != null && !dataRow["PAYMANAGERDEPT"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["PAYMANAGERDEPT"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["PAYMANAGERTEL"] != null && !dataRow["PAYMANAGERTEL"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["PAYMANAGERTEL"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["SPECIALID"] != null && !dataRow["SPECIALID"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["SPECIALID"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["FEEBELONGDEPT"] != null && !dataRow["FEEBELONGDEPT"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["FEEBELONGDEPT"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // TRADERATE goes in unquoted. For example, a stored 0.5 appends "0.5," while an empty
            // cell appends "null,".
            if (dataRow["TRADERATE"] != null && !dataRow["TRADERATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["TRADERATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["JOINWAY"] != null && !dataRow["JOINWAY"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["JOINWAY"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // BALANCECYC is treated as a number: it is appended raw, with no quotes and no
            // EscapeSqlText call.
            if (dataRow["BALANCECYC"] != null && !dataRow["BALANCECYC"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["BALANCECYC"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // Date columns are appended as raw, unquoted ToString text. Whatever the row holds
            // must therefore already be a literal or expression the database accepts for that
            // column type. The same holds for every date column that follows.
            if (dataRow["CONSSTARTDATE"] != null && !dataRow["CONSSTARTDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["CONSSTARTDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["CONSENDDATE"] != null && !dataRow["CONSENDDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["CONSENDDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["MAINTSTARTDATE"] != null && !dataRow["MAINTSTARTDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["MAINTSTARTDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["MAINTENDDATE"] != null && !dataRow["MAINTENDDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["MAINTENDDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["FINISHDATE"] != null && !dataRow["FINISHDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["FINISHDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["DELAYDATE"] != null && !dataRow["DELAYDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["DELAYDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // BDDWBS, OPERATOR, EXP_BATCH_NO and INPUT_OPERATOR are also appended unquoted, so
            // each row value must be ready to stand in the SQL as it is.
            if (dataRow["BDDWBS"] != null && !dataRow["BDDWBS"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["BDDWBS"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["OPERATOR"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // This block pairs with the conditional OPDATE column name above. It has no else
            // branch because a blank OPDATE column was left out of the list. Writing null here
            // would shift every later value one column to the left.
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["OPDATE"].ToString()).Append(",");
            }

            // EXP_STATUS is paired the same way: no value is written when its column name was
            // omitted, which keeps the two halves the same length.
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["EXP_STATUS"].ToString()).Append(",");
            }

            if (dataRow["EXP_BATCH_NO"] != null && !dataRow["EXP_BATCH_NO"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["EXP_BATCH_NO"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["EXP_DATE"] != null && !dataRow["EXP_DATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["EXP_DATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["INPUT_OPERATOR"] != null && !dataRow["INPUT_OPERATOR"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["INPUT_OPERATOR"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // Closes the VALUES list. When INPUT_OPDATE is present, its value ends the list:
            // INPUT_OPERATOR 7 and INPUT_OPDATE value D give "...,7,D)". When it is absent, the
            // comma after INPUT_OPERATOR is removed before the parenthesis, giving "...,7)". This
            // matches a column list that ended at INPUT_OPERATOR.
            if (dataRow["INPUT_OPDATE"] != null && !dataRow["INPUT_OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["INPUT_OPDATE"].ToString()).Append(")");
            }
            else
            {
                // Removing one character works because the INPUT_OPERATOR step always ends in a
                // comma, whether it wrote a value or null. The character removed is therefore
                // always that comma.
                SbSql.Remove(SbSql.Length - 1, 1).Append(")");
            }

            // The result is one complete INSERT statement with no trailing semicolon.
            return SbSql.ToString();
        }

        /// <summary>
        ///单位信息 五险建行
        /// </summary>
        /// <param name="dataRow">datarow形式的数据</param>
        /// <returns>新插入结果</returns>
        private string makeSixianUpdateSentence(DataRow dataRow)
        {
            // Unlike the insert, the UPDATE assigns every column unconditionally, so no column is
            // left at its stored value or default. CORPSN is never assigned. It appears only in
            // the WHERE clause, so this builder cannot change a record's key.
            StringBuilder SbSql = new StringBuilder();

            SbSql.Append("UPDATE M_CORPORATION_SIXIAN SET ");

            // Text columns are always quoted here, even when empty. A blank or DBNull PAYMANAGER
            // is therefore saved as the empty string '' rather than null, whereas the insert
            // builder would store null for the same row.
            SbSql.Append("PAYMANAGER = '").Append(EscapeSqlText(dataRow["PAYMANAGER"].ToString())).Append("',");
            SbSql.Append("PAYMANAGERDEPT = '").Append(EscapeSqlText(dataRow["PAYMANAGERDEPT"].ToString())).Append("',");
            SbSql.Append("PAYMANAGERTEL = '").Append(EscapeSqlText(dataRow["PAYMANAGERTEL"].ToString())).Append("',");

            SbSql.Append("SPECIALID = '").Append(EscapeSqlText(dataRow["SPECIALID"].ToString())).Append("',");
            SbSql.Append("FEEBELONGDEPT = '").Append(EscapeSqlText(dataRow["FEEBELONGDEPT"].ToString())).Append("',");

            // Numeric and date columns use string.IsNullOrEmpty without Trim. Only an empty
            // ToString result, which includes DBNull, switches to null. For example, TRADERATE 0.5
            // gives "TRADERATE = 0.5," and an empty cell gives "TRADERATE = null,". Because
            // nothing is trimmed, a whitespace-only value is appended as it is.
            if (!string.IsNullOrEmpty(dataRow["TRADERATE"].ToString()))
                SbSql.Append("TRADERATE = ").Append(dataRow["TRADERATE"].ToString()).Append(",");
            else
                SbSql.Append("TRADERATE = null,");

            SbSql.Append("JOINWAY = '").Append(EscapeSqlText(dataRow["JOINWAY"].ToString())).Append("',");

            if (!string.IsNullOrEmpty(dataRow["BALANCECYC"].ToString()))
                SbSql.Append("BALANCECYC = ").Append(dataRow["BALANCECYC"].ToString()).Append(",");
            else
                SbSql.Append("BALANCECYC = null,");

            if (!string.IsNullOrEmpty(dataRow["CONSSTARTDATE"].ToString()))
                SbSql.Append("CONSSTARTDATE = ").Append(dataRow["CONSSTARTDATE"].ToString()).Append(",");
            else
                SbSql.Append("CONSSTARTDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["CONSENDDATE"].ToString()))
                SbSql.Append("CONSENDDATE = ").Append(dataRow["CONSENDDATE"].ToString()).Append(",");
            else
                SbSql.Append("CONSENDDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["MAINTSTARTDATE"].ToString()))
                SbSql.Append("MAINTSTARTDATE = ").Append(dataRow["MAINTSTARTDATE"].ToString()).Append(",");
            else
                SbSql.Append("MAINTSTARTDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["MAINTENDDATE"].ToString()))
                SbSql.Append("MAINTENDDATE = ").Append(dataRow["MAINTENDDATE"].ToString()).Append(",");
            else
                SbSql.Append("MAINTENDDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["FINISHDATE"].ToString()))
                SbSql.Append("FINISHDATE = ").Append(dataRow["FINISHDATE"].ToString()).Append(",");
            else
                SbSql.Append("FINISHDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["DELAYDATE"].ToString()))
                SbSql.Append("DELAYDATE = ").Append(dataRow["DELAYDATE"].ToString()).Append(",");
            else
                SbSql.Append("DELAYDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["BDDWBS"].ToString()))
                SbSql.Append("BDDWBS = ").Append(dataRow["BDDWBS"].ToString()).Append(",");
            else
                SbSql.Append("BDDWBS = null,");

            if (!string.IsNullOrEmpty(dataRow["OPERATOR"].ToString()))
                SbSql.Append("OPERATOR = ").Append(dataRow["OPERATOR"].ToString()).Append(",");
            else
                SbSql.Append("OPERATOR = null,");

            // OPDATE and EXP_STATUS are optional in the insert but always assigned here. A blank
            // value explicitly sets them to null on update instead of keeping the table default.
            if (!string.IsNullOrEmpty(dataRow["OPDATE"].ToString()))
                SbSql.Append("OPDATE = ").Append(dataRow["OPDATE"].ToString()).Append(",");
            else
                SbSql.Append("OPDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["EXP_STATUS"].ToString()))
                SbSql.Append("EXP_STATUS = ").Append(dataRow["EXP_STATUS"].ToString()).Append(",");
            else
                SbSql.Append("EXP_STATUS = null,");

            if (!string.IsNullOrEmpty(dataRow["EXP_BATCH_NO"].ToString()))
                SbSql.Append("EXP_BATCH_NO = ").Append(dataRow["EXP_BATCH_NO"].ToString()).Append(",");
            else
                SbSql.Append("EXP_BATCH_NO = null,");

            if (!string.IsNullOrEmpty(dataRow["EXP_DATE"].ToString()))
                SbSql.Append("EXP_DATE = ").Append(dataRow["EXP_DATE"].ToString()).Append(",");
            else
                SbSql.Append("EXP_DATE = null,");

            if (!string.IsNullOrEmpty(dataRow["INPUT_OPERATOR"].ToString()))
                SbSql.Append("INPUT_OPERATOR = ").Append(dataRow["INPUT_OPERATOR"].ToString()).Append(",");
            else
                SbSql.Append("INPUT_OPERATOR = null,");

            // INPUT_OPDATE is the last assignment and carries no comma, so the SET list ends
            // cleanly before WHERE. The null branch's trailing space only adds whitespace.
            if (!string.IsNullOrEmpty(dataRow["INPUT_OPDATE"].ToString()))
                SbSql.Append("INPUT_OPDATE = ").Append(dataRow["INPUT_OPDATE"].ToString());
            else
                SbSql.Append("INPUT_OPDATE = null ");

            SbSql.Append(" WHERE ");
            // The WHERE clause compares CORPSN to the unquoted row value and has no blank check.
            // The row must therefore carry a non-blank numeric CORPSN for the statement to be
            // complete. Every record with that CORPSN is updated.
            SbSql.Append(" CORPSN  = ").Append(dataRow["CORPSN"].ToString()).Append(" ");
            return SbSql.ToString();
        }

        /// <summary>
        /// 单位信息-医疗保险部分
        /// </summary>
        /// <param name="dataRow">datarow形式的数据</param>
        /// <returns>新插入结果</returns>
        private string makeMedicalInsertSentence(DataRow dataRow)
        {
            // The medical insert uses the same two-half layout as the SIXIAN insert. Here OFFIFLAG
            // and SRETFLAG join OPDATE and EXP_STATUS as optional columns that are named only when
            // non-blank. Each has a matching value block below with no else branch.
            StringBuilder SbSql = new StringBuilder();

            SbSql.Append("INSERT INTO M_CORPORATION_MEDICAL (");
            SbSql.Append("CORPSN,");
            SbSql.Append("FEEAREACODE,");
            SbSql.Append("PAYAREA,");
            SbSql.Append("FEETYPE,");
            SbSql.Append("INCOREGSTATE,");
            SbSql.Append("SSREGORG,");
            SbSql.Append("LICENSEDDATE,");
            SbSql.Append("DIRECTORCODE,");
            SbSql.Append("FEEMETHOD,");
            SbSql.Append("FEEPERIOD,");
            SbSql.Append("DEALDELIVERTYPE,");
            // OFFIFLAG is omitted when blank, so the table's default applies. The matching value
            // test in the VALUES half must use the same condition.
            if (dataRow["OFFIFLAG"] != null && !dataRow["OFFIFLAG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("OFFIFLAG,");
            }
            SbSql.Append("OFFICORPTYPE,");
            SbSql.Append("CORPOFFIFEETYPE,");
            SbSql.Append("OFFIAPPROVEFLAG,");
            SbSql.Append("OFFIONEOFFFLAG,");
            SbSql.Append("OFFIONEOFFSTD,");
            SbSql.Append("OFFIONEOFFENDDATE,");
            // SRETFLAG is handled like OFFIFLAG: it is named only when non-blank and paired with
            // its value test below.
            if (dataRow["SRETFLAG"] != null && !dataRow["SRETFLAG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("SRETFLAG,");
            }
            SbSql.Append("CORPSRETFEETYPE,");
            SbSql.Append("AGENTTYPE,");
            SbSql.Append("DEPUTYBANK,");
            SbSql.Append("PSNACCTMANAGESTATEOFCORP,");
            SbSql.Append("ZGCCORP,");
            SbSql.Append("JOINDISEASEMONTH,");
            SbSql.Append("TRANSTYPE,");
            SbSql.Append("CONFDATE,");
            SbSql.Append("JOINDATE,");
            SbSql.Append("OPERATOR,");
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("OPDATE,");
            }
            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                SbSql.Append("EXP_STATUS,");
            }
            SbSql.Append("EXP_BATCH_NO,");
            SbSql.Append("EXP_DATE,");
            // As in the SIXIAN insert, INPUT_OPERATOR carries no comma, and INPUT_OPDATE brings
            // its own leading comma only when present.
            SbSql.Append("INPUT_OPERATOR");
            if (dataRow["INPUT_OPDATE"] != null && !dataRow["INPUT_OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(",INPUT_OPDATE");
            }
            SbSql.Append(") VALUES (");

            if (dataRow["CORPSN"] != null && !dataRow["CORPSN"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["CORPSN"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["FEEAREACODE"] != null && !dataRow["FEEAREACODE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["FEEAREACODE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["PAYAREA"] != null && !dataRow["PAYAREA"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["PAYAREA"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["FEETYPE"] != null && !dataRow["FEETYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["FEETYPE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["INCOREGSTATE"] != null && !dataRow["INCOREGSTATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["INCOREGSTATE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["SSREGORG"] != null && !dataRow["SSREGORG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["SSREGORG"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // LICENSEDDATE is a date column appended raw and unquoted, unlike the quoted text
            // columns around it.
            if (dataRow["LICENSEDDATE"] != null && !dataRow["LICENSEDDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["LICENSEDDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["DIRECTORCODE"] != null && !dataRow["DIRECTORCODE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["DIRECTORCODE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["FEEMETHOD"] != null && !dataRow["FEEMETHOD"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["FEEMETHOD"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // FEEPERIOD is appended unquoted as a number. A blank value becomes null.
            if (dataRow["FEEPERIOD"] != null && !dataRow["FEEPERIOD"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["FEEPERIOD"].ToString()).Append(","); 
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["DEALDELIVERTYPE"] != null && !dataRow["DEALDELIVERTYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["DEALDELIVERTYPE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // This block has no else branch. When OFFIFLAG was blank its column name was skipped,
            // so adding null here would misalign every value that follows.
            if (dataRow["OFFIFLAG"] != null && !dataRow["OFFIFLAG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["OFFIFLAG"].ToString())).Append("',");
            }

            if (dataRow["OFFICORPTYPE"] != null && !dataRow["OFFICORPTYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["OFFICORPTYPE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["CORPOFFIFEETYPE"] != null && !dataRow["CORPOFFIFEETYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["CORPOFFIFEETYPE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["OFFIAPPROVEFLAG"] != null && !dataRow["OFFIAPPROVEFLAG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["OFFIAPPROVEFLAG"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["OFFIONEOFFFLAG"] != null && !dataRow["OFFIONEOFFFLAG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["OFFIONEOFFFLAG"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // A blank OFFIONEOFFSTD becomes 0, not null. It is the only column in these inserts
            // with a non-null fallback. The update builder writes null for the same blank value,
            // so inserting a row and later updating it with the same data can leave different
            // values.
            if (dataRow["OFFIONEOFFSTD"] != null && !dataRow["OFFIONEOFFSTD"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["OFFIONEOFFSTD"].ToString()).Append(",");
            }
            else
            {
                //处理历史数据
                SbSql.Append("0,");
            }

            if (dataRow["OFFIONEOFFENDDATE"] != null && !dataRow["OFFIONEOFFENDDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["OFFIONEOFFENDDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // As with OFFIFLAG, no else branch: a blank SRETFLAG was left out of the column list,
            // so no placeholder may be written.
            if (dataRow["SRETFLAG"] != null && !dataRow["SRETFLAG"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["SRETFLAG"].ToString())).Append("',");
            }

            if (dataRow["CORPSRETFEETYPE"] != null && !dataRow["CORPSRETFEETYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["CORPSRETFEETYPE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["AGENTTYPE"] != null && !dataRow["AGENTTYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["AGENTTYPE"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["DEPUTYBANK"] != null && !dataRow["DEPUTYBANK"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["DEPUTYBANK"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["PSNACCTMANAGESTATEOFCORP"] != null && !dataRow["PSNACCTMANAGESTATEOFCORP"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["PSNACCTMANAGESTATEOFCORP"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["ZGCCORP"] != null && !dataRow["ZGCCORP"].ToString().Trim().Equals(""))
            {
                SbSql.Append("'").Append(EscapeSqlText(dataRow["ZGCCORP"].ToString())).Append("',");
            }
            else
            {
                SbSql.Append("null,");
            }

            // JOINDISEASEMONTH and TRANSTYPE are appended unquoted, so the row must hold
            // numeric-ready text for them.
            if (dataRow["JOINDISEASEMONTH"] != null && !dataRow["JOINDISEASEMONTH"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["JOINDISEASEMONTH"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["TRANSTYPE"] != null && !dataRow["TRANSTYPE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["TRANSTYPE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["CONFDATE"] != null && !dataRow["CONFDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["CONFDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["JOINDATE"] != null && !dataRow["JOINDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["JOINDATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["OPERATOR"] != null && !dataRow["OPERATOR"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["OPERATOR"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // OPDATE and EXP_STATUS values are written only under the same conditions that added
            // their column names, which keeps the counts equal.
            if (dataRow["OPDATE"] != null && !dataRow["OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["OPDATE"].ToString()).Append(",");
            }

            if (dataRow["EXP_STATUS"] != null && !dataRow["EXP_STATUS"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["EXP_STATUS"].ToString()).Append(",");
            }

            if (dataRow["EXP_BATCH_NO"] != null && !dataRow["EXP_BATCH_NO"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["EXP_BATCH_NO"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["EXP_DATE"] != null && !dataRow["EXP_DATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["EXP_DATE"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            if (dataRow["INPUT_OPERATOR"] != null && !dataRow["INPUT_OPERATOR"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["INPUT_OPERATOR"].ToString()).Append(",");
            }
            else
            {
                SbSql.Append("null,");
            }

            // Closes the list in the same way as the SIXIAN insert. INPUT_OPDATE's value ends it
            // when present; otherwise the comma after INPUT_OPERATOR is removed, so the number of
            // values always equals the number of columns.
            if (dataRow["INPUT_OPDATE"] != null && !dataRow["INPUT_OPDATE"].ToString().Trim().Equals(""))
            {
                SbSql.Append(dataRow["INPUT_OPDATE"].ToString()).Append(")");
            }
            else
            {
                SbSql.Remove(SbSql.Length - 1, 1).Append(")");
            }

            return SbSql.ToString();
        }

        /// <summary>
        ///单位信息-医疗保险部分
        /// </summary>
        /// <param name="dataRow">datarow形式的数据</param>
        /// <returns>新插入结果</returns>
        private string makeMedicalUpdateSentence(DataRow dataRow)
        {
            // The medical UPDATE assigns every column. OFFIFLAG and SRETFLAG, optional in the
            // insert, are always set here and quoted, so a blank value becomes '' rather than the
            // table default.
            StringBuilder SbSql = new StringBuilder();

            SbSql.Append("UPDATE M_CORPORATION_MEDICAL SET ");

            // Quoted text assignments keep the rule from the SIXIAN update: an empty or DBNull
            // value is stored as '' and never as null.
            SbSql.Append("FEEAREACODE = '").Append(EscapeSqlText(dataRow["FEEAREACODE"].ToString())).Append("',");
            SbSql.Append("PAYAREA = '").Append(EscapeSqlText(dataRow["PAYAREA"].ToString())).Append("',");
            SbSql.Append("FEETYPE = '").Append(EscapeSqlText(dataRow["FEETYPE"].ToString())).Append("',");
            SbSql.Append("INCOREGSTATE = '").Append(EscapeSqlText(dataRow["INCOREGSTATE"].ToString())).Append("',");
            SbSql.Append("SSREGORG = '").Append(EscapeSqlText(dataRow["SSREGORG"].ToString())).Append("',");

            if (!string.IsNullOrEmpty(dataRow["LICENSEDDATE"].ToString()))
                SbSql.Append("LICENSEDDATE = ").Append(dataRow["LICENSEDDATE"].ToString()).Append(",");
            else
                SbSql.Append("LICENSEDDATE = null,");

            SbSql.Append("DIRECTORCODE = '").Append(EscapeSqlText(dataRow["DIRECTORCODE"].ToString())).Append("',");
            SbSql.Append("FEEMETHOD = '").Append(EscapeSqlText(dataRow["FEEMETHOD"].ToString())).Append("',");

            if (!string.IsNullOrEmpty(dataRow["FEEPERIOD"].ToString()))
                SbSql.Append("FEEPERIOD = ").Append(dataRow["FEEPERIOD"].ToString()).Append(",");
            else
                SbSql.Append("FEEPERIOD = null,");

            SbSql.Append("DEALDELIVERTYPE = '").Append(EscapeSqlText(dataRow["DEALDELIVERTYPE"].ToString())).Append("',");
            SbSql.Append("OFFIFLAG = '").Append(EscapeSqlText(dataRow["OFFIFLAG"].ToString())).Append("',");
            SbSql.Append("OFFICORPTYPE = '").Append(EscapeSqlText(dataRow["OFFICORPTYPE"].ToString())).Append("',");
            SbSql.Append("CORPOFFIFEETYPE = '").Append(EscapeSqlText(dataRow["CORPOFFIFEETYPE"].ToString())).Append("',");
            SbSql.Append("OFFIAPPROVEFLAG = '").Append(EscapeSqlText(dataRow["OFFIAPPROVEFLAG"].ToString())).Append("',");
            SbSql.Append("OFFIONEOFFFLAG = '").Append(EscapeSqlText(dataRow["OFFIONEOFFFLAG"].ToString())).Append("',");

            // OFFIONEOFFSTD becomes null here when blank, unlike the insert, which falls back to
            // 0.
            if (!string.IsNullOrEmpty(dataRow["OFFIONEOFFSTD"].ToString()))
                SbSql.Append("OFFIONEOFFSTD = ").Append(dataRow["OFFIONEOFFSTD"].ToString()).Append(",");
            else
                SbSql.Append("OFFIONEOFFSTD = null,");

            if (!string.IsNullOrEmpty(dataRow["OFFIONEOFFENDDATE"].ToString()))
                SbSql.Append("OFFIONEOFFENDDATE = ").Append(dataRow["OFFIONEOFFENDDATE"].ToString()).Append(",");
            else
                SbSql.Append("OFFIONEOFFENDDATE = null,");

            SbSql.Append("SRETFLAG = '").Append(EscapeSqlText(dataRow["SRETFLAG"].ToString())).Append("',");
            SbSql.Append("CORPSRETFEETYPE = '").Append(EscapeSqlText(dataRow["CORPSRETFEETYPE"].ToString())).Append("',");
            SbSql.Append("AGENTTYPE = '").Append(EscapeSqlText(dataRow["AGENTTYPE"].ToString())).Append("',");
            SbSql.Append("DEPUTYBANK = '").Append(EscapeSqlText(dataRow["DEPUTYBANK"].ToString())).Append("',");
            SbSql.Append("PSNACCTMANAGESTATEOFCORP = '").Append(EscapeSqlText(dataRow["PSNACCTMANAGESTATEOFCORP"].ToString())).Append("',");
            SbSql.Append("ZGCCORP = '").Append(EscapeSqlText(dataRow["ZGCCORP"].ToString())).Append("',");

            if (!string.IsNullOrEmpty(dataRow["JOINDISEASEMONTH"].ToString()))
                SbSql.Append("JOINDISEASEMONTH = ").Append(dataRow["JOINDISEASEMONTH"].ToString()).Append(",");
            else
                SbSql.Append("JOINDISEASEMONTH = null,");

            if (!string.IsNullOrEmpty(dataRow["TRANSTYPE"].ToString()))
                SbSql.Append("TRANSTYPE = ").Append(dataRow["TRANSTYPE"].ToString()).Append(",");
            else
                SbSql.Append("TRANSTYPE = null,");

            // There is no space after the equals sign in CONFDATE, but "CONFDATE =X," still reads
            // as the same assignment.
            if (!string.IsNullOrEmpty(dataRow["CONFDATE"].ToString()))
                SbSql.Append("CONFDATE =").Append(dataRow["CONFDATE"].ToString()).Append(",");
            else
               SbSql.Append("CONFDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["JOINDATE"].ToString()))
                SbSql.Append("JOINDATE = ").Append(dataRow["JOINDATE"].ToString()).Append(",");
            else
                SbSql.Append("JOINDATE = null,");
             

            if (!string.IsNullOrEmpty(dataRow["OPERATOR"].ToString()))
                SbSql.Append("OPERATOR = ").Append(dataRow["OPERATOR"].ToString()).Append(",");
            else
                SbSql.Append("OPERATOR = null,");

            if (!string.IsNullOrEmpty(dataRow["OPDATE"].ToString()))
                SbSql.Append("OPDATE = ").Append(dataRow["OPDATE"].ToString()).Append(",");
            else
                SbSql.Append("OPDATE = null,");

            if (!string.IsNullOrEmpty(dataRow["EXP_STATUS"].ToString()))
                SbSql.Append("EXP_STATUS = ").Append(dataRow["EXP_STATUS"].ToString()).Append(",");
            else
                SbSql.Append("EXP_STATUS = null,");

            if (!string.IsNullOrEmpty(dataRow["EXP_BATCH_NO"].ToString()))
                SbSql.Append("EXP_BATCH_NO = ").Append(dataRow["EXP_BATCH_NO"].ToString()).Append(",");
            else
                SbSql.Append("EXP_BATCH_NO = null,");

            if (!string.IsNullOrEmpty(dataRow["EXP_DATE"].ToString()))
                SbSql.Append("EXP_DATE = ").Append(dataRow["EXP_DATE"].ToString()).Append(",");
            else
                SbSql.Append("EXP_DATE = null,");

            if (!string.IsNullOrEmpty(dataRow["INPUT_OPERATOR"].ToString()))
                SbSql.Append("INPUT_OPERATOR = ").Append(dataRow["INPUT_OPERATOR"].ToString()).Append(",");
            else
                SbSql.Append("INPUT_OPERATOR = null,");

            // INPUT_OPDATE is the final assignment and carries no comma, so the SET list ends
            // before WHERE in both branches.
            if (!string.IsNullOrEmpty(dataRow["INPUT_OPDATE"].ToString()))
                SbSql.Append("INPUT_OPDATE = ").Append(dataRow["INPUT_OPDATE"].ToString());
            else
                SbSql.Append("INPUT_OPDATE = null ");

            SbSql.Append(" WHERE ");
            // CORPSN selects the target records unquoted and unchecked, so a non-blank numeric key
            // is a precondition. Unlike the SIXIAN update, no trailing space follows the value.
            SbSql.Append(" CORPSN  = ").Append(dataRow["CORPSN"].ToString());

            return SbSql.ToString();
        }

        #endregion


    }
}
