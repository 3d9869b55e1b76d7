/*
 * Builds empty ADO.NET DataTable layouts, each with a fixed TableName and an ordered set of
 * columns, for person, company, department, change-log, transfer and contract records. It also
 * fills one small lookup table of filter options, chosen by a version string. Every builder
 * creates a fresh table on each call, and the class has no fields, so the methods share no state,
 * can be called in any order, and return tables a caller may change freely. Nearly every column is
 * typed string, so callers convert values themselves when filling or reading rows. One more method
 * turns a two-dimensional object array into a string-typed table, row by row.
 */
using System;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// The class has no fields and no constructor of its own, so any instance, even one made just
    /// for a single call, returns identical tables. The builders differ only in TableName, column
    /// names, column order and, for one column, type.
    /// </summary>
    public class MakeTableInfo
    {
        #region "即时比对更改"

        #region "申报人员转入消息"

        /// <summary>
        /// Builds the empty layout for person transfer messages. It has eleven string columns, and
        /// OPTYPE, STARTMONTH and ENDMONTH come after the operator fields.
        /// </summary>
        public DataTable MakePsnTransInfoDataTable()
        {
            // Each call builds a new table named PsnTransInfo, so rows one caller adds never
            // appear in tables returned by other calls. The TableName, not the method name, is
            // what a DataSet indexes it by.
            DataTable oDataTable = new DataTable("PsnTransInfo");

            // One variable is reused for every column. Each block assigns a new DataColumn before
            // setting properties, and that order matters: setting ColumnName on the object already
            // added would rename that earlier column rather than create a new one.
            DataColumn oDataColumn = null;

            //CORPSN
            oDataColumn = new DataColumn();
            // Type.GetType with a full name resolves core types such as System.String without an
            // assembly qualifier. Any misspelling yields null, and setting DataType to null
            // throws.
            oDataColumn.DataType = Type.GetType("System.String");
            // The name is set before Add, so the column joins the collection under its final name.
            // Lookups such as row["CORPSN"] depend on this exact text.
            oDataColumn.ColumnName = "CORPSN";
            // Columns.Add appends, so ordinals follow the order of these blocks: CORPSN is 0,
            // IDCARD 1, NAME 2, and so on up to ENDMONTH at 10.
            oDataTable.Columns.Add(oDataColumn);

            //IDCARD
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "IDCARD";
            oDataTable.Columns.Add(oDataColumn);

            //NAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NAME";
            oDataTable.Columns.Add(oDataColumn);

            //SEX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "SEX";
            oDataTable.Columns.Add(oDataColumn);

            //TRANSTYPE
            oDataColumn = new DataColumn();
            // TRANSTYPE and CONFDATE sit between the person fields and the operator fields.
            // Inserting a column anywhere here shifts OPERATOR and every later column up by one
            // ordinal, which breaks any code that fills rows by position.
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "TRANSTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //CONFDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CONFDATE";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            // OPDATE, like every date field in these layouts, is typed string, so the table
            // neither checks nor normalises its format. Whatever text a caller stores is kept as
            // it is.
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //OPTYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //STARTMONTH
            oDataColumn = new DataColumn();
            // STARTMONTH and ENDMONTH are independent strings. The table does not require ENDMONTH
            // to follow STARTMONTH, so any such check falls to the code that fills the row.
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "STARTMONTH";
            oDataTable.Columns.Add(oDataColumn);

            //ENDMONTH
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ENDMONTH";
            oDataTable.Columns.Add(oDataColumn);

            // The returned table has no rows and no primary key. Duplicate CORPSN values are
            // accepted, and Rows.Find throws MissingPrimaryKeyException until a caller sets
            // PrimaryKey.
            return oDataTable;
        }

        #endregion

        #region "单位人员初始化 欠费人员选项"

        /// <summary>
        /// Returns a two-column code/name table of employee-type filter options for the given
        /// employer kind. A value other than the three handled below gives the columns with no rows
        /// at all, not even the first option.
        /// </summary>
        public DataTable MakeDeclarePsnTypeDataTable(string sVersion)
        {
            // The version tests call ToUpper on sVersion, so matching ignores case and "jd"
            // selects the JD branch. A null sVersion throws NullReferenceException at the first
            // test, before the caller gets any table.
            DataTable oDataTable = new DataTable("PsnType");

            //字段名称
            oDataTable.Columns.Add("code");
            // Columns.Add with only a name creates a string column. code becomes ordinal 0 and
            // name ordinal 1, which is why every ItemArray below lists the code first and the
            // label second. Swapping them would put labels in the code column.
            oDataTable.Columns.Add("name");

            //职纪热处
            if (sVersion.ToUpper().Equals("ZJRC"))
            {
                // The ZJRC branch yields exactly two rows: the empty-code option, then the
                // working-staff code list.
                DataRow items2 = oDataTable.NewRow();
                // The first option always has an empty code, so a caller can treat an empty code
                // as "no filter" and keep it first in every list.
                items2.ItemArray = new object[] { string.Empty, "全部" };
                // Rows.Add appends, so the empty-code option becomes row 0, and later rows follow
                // in the order they are added here.
                oDataTable.Rows.Add(items2);

                // A fresh DataRow is needed for each option because a row already in the table
                // cannot be added again. Calling Rows.Add on the same items2 without a new NewRow
                // would throw ArgumentException.
                items2 = oDataTable.NewRow();
                // The code is not a single value. It is a list of single-quoted codes separated by
                // commas, kept in that exact text form. Changing the quoting or separators changes
                // the text every consumer of this column receives.
                items2.ItemArray = 
                    new object[] { "'11', '12', '35', '37', '43', '44'", "在职职工" };
                oDataTable.Rows.Add(items2);
            }

            //机关事业
            if (sVersion.ToUpper().Equals("JD"))
            {
                // The JD branch yields four rows: the empty-code option, working staff, then two
                // retiree groups.
                DataRow items2 = oDataTable.NewRow();
                items2.ItemArray = new object[] { string.Empty, "全部" };
                oDataTable.Rows.Add(items2);

                items2 = oDataTable.NewRow();
                // This working-staff code list must stay identical to the one in the other two
                // branches if the same option is to mean the same set in every version.
                items2.ItemArray = new object[] { "'11', '12', '35', '37', '43', '44'", "在职职工" };
                oDataTable.Rows.Add(items2);

                // This list holds 28 quoted codes, against six in the working-staff list and four
                // in each retiree list, so it is by far the longest value the code column
                // receives.
                items2 = oDataTable.NewRow();
                // This list is much longer than the others and its order is not sorted, so compare
                // it by membership rather than by position when checking it against other lists.
                items2.ItemArray = new object[] { "'61', '62', '71', '72', '75', '76', '81', '82', '65', '66', '85', '86', '92', '94', '63', '64', '73', '74', '77', '78', '83', '84', '67', '68', '87', '88', '93', '95'", "社会化退休人员" };
                oDataTable.Rows.Add(items2);

                items2 = oDataTable.NewRow();
                // These codes match the PTDW branch's retiree row, but this branch gives them a
                // different display name.
                items2.ItemArray = new object[] { "'21', '22', '25', '26'", "企业退休人员" };
                oDataTable.Rows.Add(items2);
            }

            //企业单位
            if (sVersion.ToUpper().Equals("PTDW"))
            {
                // The PTDW branch yields three rows: the empty-code option, working staff and one
                // retiree group. It has nothing matching the JD branch's 28-code row.
                DataRow items2 = oDataTable.NewRow();
                items2.ItemArray = new object[] { string.Empty, "全部" };
                oDataTable.Rows.Add(items2);

                items2 = oDataTable.NewRow();
                items2.ItemArray = new object[] { "'11', '12', '35', '37', '43', '44'", "在职职工" };
                oDataTable.Rows.Add(items2);

                items2 = oDataTable.NewRow();
                // These are the same codes as the JD branch's enterprise-retiree row, shown under
                // a different label.
                items2.ItemArray = new object[] { "'21', '22', '25', '26'", "退休、退职人员" };
                oDataTable.Rows.Add(items2);
            }

            // The three tests are separate if statements, not an else-if chain, so each one is
            // evaluated. One upper-cased value can equal at most one literal, so at most one
            // branch adds rows. Traces: "Ptdw" gives 3 rows, "zjrc" gives 2, "JD" gives 4, and "X"
            // gives 0.
            return oDataTable;
        }

        #endregion

        #region "单位变更明细表 结构"
        /// <summary>
        ///  单位变更明细表 结构   OffiCorpChgDetail
        /// </summary>
        /// <returns></returns>
        public DataTable MakeOffiCorpChgDetailDataTable()
        {
            // Rows here relate to OffiCorpChgRecord through CORPCHGSN. Neither table declares a
            // key or a relation, so nothing enforces that link.
            DataTable oDataTable = new DataTable("OffiCorpChgDetail");

            DataColumn oDataColumn = null;

            //CORPCHGSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPCHGSN";
            // CORPCHGSN is ordinal 0 here, the same position it holds in OffiCorpChgRecord, so
            // code that reads the change number by ordinal 0 works on both tables.
            oDataTable.Columns.Add(oDataColumn);

            //TABLENAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "TABLENAME";
            oDataTable.Columns.Add(oDataColumn);

            //FIELDNAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "FIELDNAME";
            // Nothing makes a TABLENAME and FIELDNAME pair unique, so two detail rows naming the
            // same field for the same change are both accepted.
            oDataTable.Columns.Add(oDataColumn);

            //OLDVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OLDVALUE";
            // Each value column is followed by its display column: OLDVALUE then OLDDISPLAYVALUE,
            // NEWVALUE then NEWDISPLAYVALUE. The pairs are independent strings, and the table does
            // not keep a display text in step with its value.
            oDataTable.Columns.Add(oDataColumn);

            //OLDDISPLAYVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OLDDISPLAYVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //NEWVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //NEWDISPLAYVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWDISPLAYVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //CORPSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPSN";
            // CORPSN comes last, at ordinal 7, while the change number is first. PsnChgDetail
            // repeats this shape with PSNSN last.
            oDataTable.Columns.Add(oDataColumn);

            // Eight string columns, no rows and no key.
            return oDataTable;
        }

        #endregion

        #region "单位变更登记表 结构"
        /// <summary>
        /// 单位变更登记表 结构   OffiCorpChgRecord
        /// </summary>
        /// <returns></returns>
        public DataTable MakeOffiCorpChgRecordDataTable()
        {
            // The TableName OffiCorpChgRecord matches the method name, unlike the OFFIPSN and
            // M_CORP_OFFI builders below.
            DataTable oDataTable = new DataTable("OffiCorpChgRecord");

            DataColumn oDataColumn = null;

            //CORPCHGSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPCHGSN";
            // No uniqueness constraint is set on CORPCHGSN, so two records may share one change
            // number unless the caller adds a key.
            oDataTable.Columns.Add(oDataColumn);

            //CorpSN
            oDataColumn = new DataColumn();
            // This column is named CorpSN in mixed case, while the detail table uses CORPSN. Name
            // lookups in a DataTable ignore case when no exact match exists.
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CorpSN";
            oDataTable.Columns.Add(oDataColumn);

            //CHGDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CHGDATE";
            // CHGDATE is a string, so sorting records by it orders text. Dates written in
            // different formats or with different digit counts will not sort by time.
            oDataTable.Columns.Add(oDataColumn);

            //CORPCHGTYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPCHGTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //CHGREASON
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CHGREASON";
            oDataTable.Columns.Add(oDataColumn);

            //APPROVEFLAG
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVEFLAG";
            // APPROVEFLAG and APPROVER are plain columns here. PsnChgRecord extends the same idea
            // with APPROVEDATE and APPROVEIDEA, which this layout does not have.
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //APPROVER
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVER";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            // Nine string columns, no rows.
            return oDataTable;
        }

        #endregion

        #region "人员缓缴项表"

        /// <summary>
        /// 创建人员缓缴项表
        /// </summary>
        /// <returns></returns>
        public DataTable MakePsnOffilDataTable()
        {
            // The TableName is OFFIPSN, which differs from the method name. Code that finds this
            // table in a DataSet must use OFFIPSN.
            DataTable oDataTable = new DataTable("OFFIPSN");

            DataColumn oDataColumn = null;

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            // PSNSN at ordinal 0 is the only identifying column in this layout. Nothing prevents
            // several rows for one person.
            oDataTable.Columns.Add(oDataColumn);

            //缓缴状态
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNOFFIFLAG";
            // PSNOFFIFLAG and PSNOFFIFEETYPE sit at ordinals 1 and 2, the same positions that
            // CORPOFFIFLAG and CORPOFFIFEETYPE take in the M_CORP_OFFI layout.
            oDataTable.Columns.Add(oDataColumn);

            //PSNOFFIFEETYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNOFFIFEETYPE";
            oDataTable.Columns.Add(oDataColumn);

            //操作人
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //操作日期
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            // Five columns: the person key, two coded fields and the OPERATOR and OPDATE pair.
            return oDataTable;
        }

        #endregion

        #region "在岗转退休"
        #region "撤销险种类型"
        /// <summary>
        /// PSN_INCRORDECR
        /// </summary>
        /// <returns></returns>
        public DataTable MakeIncrOrDecrDataTable()
        {
            // The table is named PSN_INCRORDECR. That name, not the method's, is what a DataSet
            // indexes.
            DataTable oDataTable = new DataTable("PSN_INCRORDECR");

            DataColumn oDataColumn = null;

            //PsnSN
            oDataColumn = new DataColumn();
            // In this method and the next, ColumnName is set before DataType. Setting them in
            // either order gives the same column, because neither depends on the other.
            oDataColumn.ColumnName = "PsnSN";
            oDataColumn.DataType = Type.GetType("System.String");
            // PsnSN is mixed case here, while most other layouts spell it PSNSN. A by-name lookup
            // still finds it because no other column in this table differs from it only in case.
            oDataTable.Columns.Add(oDataColumn);

            //IDCard
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "IDCard";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //Psn_Name
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "Psn_Name";
            oDataColumn.DataType = Type.GetType("System.String");
            // Psn_Name differs from the NAME column of PersonCommon and PsnTransInfo, so copying
            // values between those layouts by column name leaves it unfilled unless the names are
            // mapped.
            oDataTable.Columns.Add(oDataColumn);

            //Sex
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "Sex";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //ORGCODE
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "ORGCODE";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //SSN
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "SSN";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //CORPSN
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "CORPSN";
            oDataColumn.DataType = Type.GetType("System.String");
            // CORPSN and DEPTID come before CORPSN_NEW and DEPTID_NEW, so each old value sits two
            // ordinals before its new counterpart: CORPSN at 6, CORPSN_NEW at 8; DEPTID at 7,
            // DEPTID_NEW at 9.
            oDataTable.Columns.Add(oDataColumn);

            //DEPTID
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "DEPTID";
            oDataColumn.DataType = Type.GetType("System.String");
            // DEPTID here has no underscore, while ActiveToRetire and PersonCommon use DEPT_ID. A
            // case-insensitive lookup does not bridge that difference.
            oDataTable.Columns.Add(oDataColumn);

            //CORPSN_NEW
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "CORPSN_NEW";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //DEPTID_NEW
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "DEPTID_NEW";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //FeeOrStopReason
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "FeeOrStopReason";
            oDataColumn.DataType = Type.GetType("System.String");
            // FeeOrStopReason is ordinal 10 and its display partner 11. FeeOrStopReason_sx follows
            // at 12, with its display column at 13.
            oDataTable.Columns.Add(oDataColumn);

            //FeeOrStopReasonDisplay
            oDataColumn = new DataColumn();
            // Each coded column here is followed by a Display column for its readable text. Keep
            // the pairs together when adding columns, so index-based fillers stay aligned.
            oDataColumn.ColumnName = "FeeOrStopReasonDisplay";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //FeeOrStopReason_sx
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "FeeOrStopReason_sx";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //FeeOrStopReason_sxDisplay
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "FeeOrStopReason_sxDisplay";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //ChgDate
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "ChgDate";
            oDataColumn.DataType = Type.GetType("System.String");
            // ChgDate is a string, so parsing and format checks fall to whoever fills or reads the
            // row.
            oDataTable.Columns.Add(oDataColumn);

            //CorpSSType
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "CorpSSType";
            oDataColumn.DataType = Type.GetType("System.String");
            // CorpSSType at ordinal 15 and sstype at ordinal 18 are separate columns. Their names
            // differ by more than case, so a lookup of one never resolves to the other.
            oDataTable.Columns.Add(oDataColumn);

            //TransCorp
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "TransCorp";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //TRANSCORPDisplay
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "TRANSCORPDisplay";
            oDataColumn.DataType = Type.GetType("System.String");
            // Written TRANSCORPDisplay but paired with TransCorp. Either spelling of the display
            // name resolves to this column, because there is no exact-case rival.
            oDataTable.Columns.Add(oDataColumn);

            //sstype
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "sstype";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //SALARY
            oDataColumn = new DataColumn();
            // SALARY and the base columns are strings, so sums or comparisons need explicit
            // parsing by the caller.
            oDataColumn.ColumnName = "SALARY";
            oDataColumn.DataType = Type.GetType("System.String");
            // Example: SALARY values "900" and "1200" compare as text, so "1200" sorts before
            // "900" when a DataView sorts on this column.
            oDataTable.Columns.Add(oDataColumn);

            //BASELEV
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "BASELEV";
            oDataColumn.DataType = Type.GetType("System.String");
            // BASELEV is upper case here while PersonSX spells it BaseLev. YangLaoJiShu is spelled
            // identically in both layouts.
            oDataTable.Columns.Add(oDataColumn);

            //YangLaoJiShu
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "YangLaoJiShu";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //IS_CONTINUOUSCODE
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "IS_CONTINUOUSCODE";
            oDataColumn.DataType = Type.GetType("System.String");
            // This pair uses CODE and NAME suffixes rather than a Display suffix, so code that
            // finds display columns by the Display suffix will not pick it up.
            oDataTable.Columns.Add(oDataColumn);

            //IS_CONTINUOUSNAME
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "IS_CONTINUOUSNAME";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //FEEPSNTYPE
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "FEEPSNTYPE";
            oDataColumn.DataType = Type.GetType("System.String");
            // FEEPSNTYPE is last at ordinal 24, making 25 columns in all.
            oDataTable.Columns.Add(oDataColumn);

            // The table is returned empty, and nothing ties its CORPSN or CORPSN_NEW values to any
            // company table.
            return oDataTable;
        }
        #endregion

        #region "在岗转退休 结构"
        /// <summary>
        /// Builds the empty layout for moving a person from working to retired. Each coded field
        /// has a matching Display column at the end of the table.
        /// </summary>
        public DataTable MakeActiveToRetireDataTable()
        {
            // Named ActiveToRetire, the name a DataSet will index it by.
            DataTable oDataTable = new DataTable("ActiveToRetire");
            DataColumn oDataColumn = null;

            //PsnSN
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "PsnSN";
            oDataColumn.DataType = Type.GetType("System.String");
            // PsnSN, CORPSN and DEPT_ID take ordinals 0 to 2 and IDCard ordinal 3, so the coded
            // fields start at ordinal 4.
            oDataTable.Columns.Add(oDataColumn);

            //CORPSN
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "CORPSN";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //DEPT_ID
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "DEPT_ID";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //IDCard
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "IDCard";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //养老人员类型
            oDataColumn = new DataColumn();
            // FeePsnType is the pension personnel type, even though the name only says fee.
            oDataColumn.ColumnName = "FeePsnType";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //医疗人员类型
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "MedPsnType";
            oDataColumn.DataType = Type.GetType("System.String");
            // MedPsnType here and MEDPSNTYPE in PersonMedical differ only in case, so a loop that
            // copies values by column name between the two tables matches them.
            oDataTable.Columns.Add(oDataColumn);

            //退休类别
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "RetireType";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //退休日期
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "RetireDate";
            oDataColumn.DataType = Type.GetType("System.String");
            // RetireDate at ordinal 7 is the one field among ordinals 4 to 8 without a Display
            // partner.
            oDataTable.Columns.Add(oDataColumn);

            //户口性质
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "Resident";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //DisplayFeePsnType
            oDataColumn = new DataColumn();
            // The Display columns come after all the coded columns, not beside them, unlike the
            // PSN_INCRORDECR layout.
            oDataColumn.ColumnName = "DisplayFeePsnType";
            oDataColumn.DataType = Type.GetType("System.String");
            // The Display ordinals follow the coded ones in order: FeePsnType at 4 pairs with
            // DisplayFeePsnType at 9, MedPsnType at 5 with 10, RetireType at 6 with 11, and
            // Resident at 8 with 12.
            oDataTable.Columns.Add(oDataColumn);

            //DisplayMedPsnType
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "DisplayMedPsnType";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //DisplayRetireType
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "DisplayRetireType";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            //DisplayResident
            oDataColumn = new DataColumn();
            oDataColumn.ColumnName = "DisplayResident";
            oDataColumn.DataType = Type.GetType("System.String");
            oDataTable.Columns.Add(oDataColumn);

            // Thirteen string columns, no rows.
            return oDataTable;
        }

        #endregion
        #endregion

        #endregion

        #region"社会人员数据库Table结构"
        #region "社会人员个人基本信息表"

        /// <summary>
        /// 社会人员个人基本信息表
        /// </summary>
        /// <returns></returns>
        public DataTable MakePersonCommonDataTable()
        {
            // The column order here fixes each column's ordinal. Code that fills rows by ItemArray
            // or by index depends on this order, so insert new columns at the end.
            DataTable oDataTable = new DataTable("PersonCommon");
            DataColumn oDataColumn = null;

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            // PSNSN is ordinal 0 here, as it is in PersonSX, PersonMedical, PersonSSTypeInfo and
            // the SHH layout, so all five person layouts start with the person key.
            oDataTable.Columns.Add(oDataColumn);

            //CORPSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPSN";
            oDataTable.Columns.Add(oDataColumn);

            //DEPT_ID
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DEPT_ID";
            oDataTable.Columns.Add(oDataColumn);

            //IDCARD
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "IDCARD";
            oDataTable.Columns.Add(oDataColumn);

            //NAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NAME";
            oDataTable.Columns.Add(oDataColumn);

            //SEX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "SEX";
            oDataTable.Columns.Add(oDataColumn);

            //BIRTH
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "BIRTH";
            // BIRTH is a string, so any text is accepted, and two values for the same day written
            // in different formats compare as unequal.
            oDataTable.Columns.Add(oDataColumn);

            //NATION
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NATION";
            oDataTable.Columns.Add(oDataColumn);

            //申报人员类型
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "FEEPSNTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //申报工资
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "SALARY";
            oDataTable.Columns.Add(oDataColumn);

            //户口性质
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RESIDENTTYPE";
            // RESIDENTTYPE, Resident, RESIDENTADDR and ResidentZip are four distinct columns. A
            // case-insensitive lookup of RESIDENT finds only Resident, since the others differ by
            // more than case.
            oDataTable.Columns.Add(oDataColumn);

            //文化程度
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EDUCATION";
            oDataTable.Columns.Add(oDataColumn);

            //人员状态
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSTATUS";
            oDataTable.Columns.Add(oDataColumn);

            //参加工作
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "WORKDATE";
            oDataTable.Columns.Add(oDataColumn);

            //Resident
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "Resident";
            oDataTable.Columns.Add(oDataColumn);

            //RESIDENTADDR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RESIDENTADDR";
            oDataTable.Columns.Add(oDataColumn);

            //ResidentZip
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ResidentZip";
            oDataTable.Columns.Add(oDataColumn);

            //ADDRESS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ADDRESS";
            // ADDRESS and ZIP form a second address pair alongside RESIDENTADDR and ResidentZip,
            // and the table keeps the two pairs independent.
            oDataTable.Columns.Add(oDataColumn);

            //ZIP
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ZIP";
            oDataTable.Columns.Add(oDataColumn);

            //TEL
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "TEL";
            oDataTable.Columns.Add(oDataColumn);

            //LinkMan
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "LinkMan";
            oDataTable.Columns.Add(oDataColumn);

            //LinkManTel
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "LinkManTel";
            // LinkMan and LinkManTel are separate from TEL at ordinal 19 and from CELLPHONE, which
            // is appended much later at ordinal 37.
            oDataTable.Columns.Add(oDataColumn);

            //TransType
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "TransType";
            // TransType here and TRANSTYPE in PsnTransInfo differ only in case, so copying values
            // by name between the two layouts matches them.
            oDataTable.Columns.Add(oDataColumn);

            //DeputyBank
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DeputyBank";
            oDataTable.Columns.Add(oDataColumn);

            //DeputyBankAccount
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DeputyBankAccount";
            // DeputyBank, DeputyBankAccount, PSNDELEFEETYPE and PSNDELEFEEACCOUNT take ordinals 23
            // to 26. Each is a plain string, with no format check on account text.
            oDataTable.Columns.Add(oDataColumn);

            //PSNDELEFEETYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNDELEFEETYPE";
            oDataTable.Columns.Add(oDataColumn);

            //PSNDELEFEEACCOUNT
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNDELEFEEACCOUNT";
            oDataTable.Columns.Add(oDataColumn);

            //FEEFIRSTTIME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            // The column is spelled FeeFirstTime even though the note above it is upper case.
            // DataTable lookups by name ignore case, but code that compares names exactly will see
            // this spelling.
            oDataColumn.ColumnName = "FeeFirstTime";
            oDataTable.Columns.Add(oDataColumn);

            //FEELASTTIME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            // The same casing point applies to FeeLastTime.
            oDataColumn.ColumnName = "FeeLastTime";
            oDataTable.Columns.Add(oDataColumn);

            //Country
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "Country";
            // Country at ordinal 29 and NEWCOUNTRY at 38 are both kept, and the table does not
            // derive one from the other.
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            // OPERATOR and OPDATE at 30 and 31 are separate from INPUT_OPERATOR and INPUT_OPDATE
            // at 35 and 36, so setting one pair leaves the other untouched.
            oDataTable.Columns.Add(oDataColumn);

            //EXP_STATUS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_STATUS";
            // The EXP_STATUS, EXP_BATCH_NO and EXP_DATE trio recurs with the same names and order
            // in PersonSX, PersonMedical and PsnChgRecord, so code handling it can use the same
            // names across those layouts.
            oDataTable.Columns.Add(oDataColumn);

            //EXP_BATCH_NO
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_BATCH_NO";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_DATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_DATE";
            oDataTable.Columns.Add(oDataColumn);

            //INPUT_OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "INPUT_OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //INPUT_OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "INPUT_OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //CELLPHONE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CELLPHONE";
            oDataTable.Columns.Add(oDataColumn);

            //NEWCOUNTRY
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWCOUNTRY";
            oDataTable.Columns.Add(oDataColumn);

            //ZJLX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ZJLX";
            // ZJLX and ZJHM, then WJZJLX, WJZJHM and WJJLZHM, are plain string columns at ordinals
            // 39 to 43, directly before PHOTO.
            oDataTable.Columns.Add(oDataColumn);

            //ZJHM
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ZJHM";
            oDataTable.Columns.Add(oDataColumn);

            //WJZJLX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "WJZJLX";
            oDataTable.Columns.Add(oDataColumn);

            //WJZJHM
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "WJZJHM";
            oDataTable.Columns.Add(oDataColumn);

            //WJJLZHM
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "WJJLZHM";
            oDataTable.Columns.Add(oDataColumn);

            //PHOTO
            oDataColumn = new DataColumn();
            // PHOTO is the only column in this class that is not a string. It holds raw bytes, so
            // rows filled from text or by ItemArray must put a byte[] or DBNull here. A string
            // value throws ArgumentException when assigned.
            oDataColumn.DataType = Type.GetType("System.Byte[]");
            oDataColumn.ColumnName = "PHOTO";
            oDataTable.Columns.Add(oDataColumn);

            //OUT_POSTPAY
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OUT_POSTPAY";
            // OUT_POSTPAY is last at ordinal 45, after PHOTO. An ItemArray filling every column
            // therefore needs 46 values, with a byte[] or DBNull at index 44, and an array of more
            // than 46 values throws ArgumentException.
            oDataTable.Columns.Add(oDataColumn);
            // Forty-six columns, no rows.
            return oDataTable;

        }
        #endregion

        #region "社会人员人员属性表"
        /// <summary>
        /// 创建社会人员人员属性信息表
        /// </summary>
        /// <returns></returns>
        public DataTable MakePersonSXDataTable()
        {
            DataTable oDataTable = new DataTable("PersonSX");
            DataColumn oDataColumn = null;

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            // PSNSN is the sole identifying column here. This layout has no CORPSN.
            oDataTable.Columns.Add(oDataColumn);

            //BaseLev
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "BaseLev";
            oDataTable.Columns.Add(oDataColumn);

            //YangLaoJiShu
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "YangLaoJiShu";
            oDataTable.Columns.Add(oDataColumn);

            //地市区划
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            // ListAddr_Code holds the city or district division code.
            oDataColumn.ColumnName = "ListAddr_Code";
            oDataTable.Columns.Add(oDataColumn);

            //兼职标志
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            // SideLine and PsnSpecial are stored as strings, so the table accepts any text, and
            // value checks belong to the code that fills them.
            oDataColumn.ColumnName = "SideLine";
            oDataTable.Columns.Add(oDataColumn);

            //特殊工种标志
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PsnSpecial";
            oDataTable.Columns.Add(oDataColumn);

            //残废等级
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "HangdicapcertCode";
            oDataTable.Columns.Add(oDataColumn);

            //居住证类型
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ResidentCode";
            oDataTable.Columns.Add(oDataColumn);

            //居住证到期日
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ResidentEndTime";
            // ResidentEndTime and RegardTime are strings, so comparing either with the current
            // date needs parsing first.
            oDataTable.Columns.Add(oDataColumn);

            //居住证办理时间
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RegardTime";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_STATUS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_STATUS";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_BATCH_NO
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_BATCH_NO";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_DATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_DATE";
            oDataTable.Columns.Add(oDataColumn);

            //INPUT_OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "INPUT_OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //INPUT_OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "INPUT_OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //DYBS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DYBS";
            // DYBS sits at ordinal 17, between INPUT_OPDATE and EMAIL, and is a plain string like
            // its neighbours.
            oDataTable.Columns.Add(oDataColumn);

            //电子邮件
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EMAIL";
            oDataTable.Columns.Add(oDataColumn);

            //领单方式
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "GETBILLMETHOD";
            oDataTable.Columns.Add(oDataColumn);

            //HM_FLAG
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "HM_FLAG";
            oDataTable.Columns.Add(oDataColumn);

            //HM_STARTDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "HM_STARTDATE";
            // HM_FLAG, HM_STARTDATE and HM_ENDDATE are three independent strings. The table does
            // not require dates when the flag is set, or the start to come before the end.
            oDataTable.Columns.Add(oDataColumn);

            //HM_ENDDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "HM_ENDDATE";
            oDataTable.Columns.Add(oDataColumn);

            //邮寄省
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "POSTPRO";
            // These four postal columns belong together as the mailing address. Readers that build
            // an address from them expect all four.
            oDataTable.Columns.Add(oDataColumn);

            //邮寄市
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "POSTDIS";
            oDataTable.Columns.Add(oDataColumn);

            //邮寄地址
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "POSTADDR";
            oDataTable.Columns.Add(oDataColumn);

            //邮政编码
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "LISTZIP";
            oDataTable.Columns.Add(oDataColumn);
            // Twenty-seven columns, no rows. POSTPRO, POSTDIS, POSTADDR and LISTZIP take ordinals
            // 23 to 26.
            return oDataTable;
        }
        #endregion

        #region "社会人员人员基本医疗信息表"
        /// <summary>
        /// 社会人员人员基本医疗信息表
        /// </summary>
        /// <returns></returns>
        public DataTable MakePersonMedicalDataTable()
        {
            DataTable oDataTable = new DataTable("PersonMedical");
            DataColumn oDataColumn = null;

            //PsnSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            // The column is created as PSNSN, whatever the note above it says, which matches the
            // spelling in the other person layouts.
            oDataColumn.ColumnName = "PSNSN";
            oDataTable.Columns.Add(oDataColumn);

            //RetireDate
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RetireDate";
            // RetireDate and RetireType use the same names as in ActiveToRetire, so values can be
            // copied by name between the two layouts.
            oDataTable.Columns.Add(oDataColumn);

            //RetireType
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RetireType";
            oDataTable.Columns.Add(oDataColumn);

            //MEDPSNTYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "MEDPSNTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //RealCorpName
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RealCorpName";
            oDataTable.Columns.Add(oDataColumn);

            //ConfDate
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ConfDate";
            // ConfDate here and CONFDATE in PsnTransInfo differ only in case.
            oDataTable.Columns.Add(oDataColumn);

            //SpecDisease
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "SpecDisease";
            oDataTable.Columns.Add(oDataColumn);

            //Marriage
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "Marriage";
            oDataTable.Columns.Add(oDataColumn);

            //PSNACCTMANAGESTATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNACCTMANAGESTATE";
            oDataTable.Columns.Add(oDataColumn);

            //RETFEETYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RETFEETYPE";
            oDataTable.Columns.Add(oDataColumn);

            //JINGCARD
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "JINGCARD";
            oDataTable.Columns.Add(oDataColumn);

            //FEEPOSTOFFICE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "FEEPOSTOFFICE";
            oDataTable.Columns.Add(oDataColumn);

            //SOCIALIZED_STREET
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "SOCIALIZED_STREET";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_STATUS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_STATUS";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_BATCH_NO
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_BATCH_NO";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_DATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_DATE";
            oDataTable.Columns.Add(oDataColumn);

            //Hosp1
            oDataColumn = new DataColumn();
            // typeof(string) gives the same type as Type.GetType("System.String") used elsewhere.
            // It is resolved at compile time rather than by name at run time.
            oDataColumn.DataType = typeof(string);
            oDataColumn.ColumnName = "Hosp1";
            // Hosp1 to Hosp5 are five fixed columns at ordinals 18 to 22, so one row holds at most
            // five such values. The OutHospitalInfo layout instead keeps a single OUTHOSPNAME per
            // row.
            oDataTable.Columns.Add(oDataColumn);

            //Hosp2
            oDataColumn = new DataColumn();
            oDataColumn.DataType = typeof(string);
            oDataColumn.ColumnName = "Hosp2";
            oDataTable.Columns.Add(oDataColumn);

            //Hosp3
            oDataColumn = new DataColumn();
            oDataColumn.DataType = typeof(string);
            oDataColumn.ColumnName = "Hosp3";
            oDataTable.Columns.Add(oDataColumn);

            //Hosp4
            oDataColumn = new DataColumn();
            oDataColumn.DataType = typeof(string);
            oDataColumn.ColumnName = "Hosp4";
            oDataTable.Columns.Add(oDataColumn);

            //Hosp5
            oDataColumn = new DataColumn();
            oDataColumn.DataType = typeof(string);
            oDataColumn.ColumnName = "Hosp5";
            oDataTable.Columns.Add(oDataColumn);

            //INPUT_OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "INPUT_OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //INPUT_OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "INPUT_OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //UNEMPLOYINSURETYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "UNEMPLOYINSURETYPE";
            // The four UNEMPLOY columns are independent strings, and the table imposes no order on
            // UNEMPLOYBEGINDATE, UNEMPLOYRESUMEDATE and UNEMPLOYENDDATE.
            oDataTable.Columns.Add(oDataColumn);

            //UNEMPLOYBEGINDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "UNEMPLOYBEGINDATE";
            oDataTable.Columns.Add(oDataColumn);

            //UNEMPLOYRESUMEDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "UNEMPLOYRESUMEDATE";
            oDataTable.Columns.Add(oDataColumn);

            //UNEMPLOYENDDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "UNEMPLOYENDDATE";
            oDataTable.Columns.Add(oDataColumn);

            // Twenty-nine columns, no rows.
            return oDataTable;

        }
        #endregion

        #region "社会化单位表"
        /// <summary>
        /// 创建社会化单位表
        /// </summary>
        /// <returns></returns>
        public DataTable MakeOffiCorplDataTable()
        {
            // The TableName M_CORP_OFFI is used rather than a name based on the method, so look it
            // up under that name.
            DataTable oDataTable = new DataTable("M_CORP_OFFI");

            DataColumn oDataColumn = null;

            //单位编号
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPSN";
            // CORPSN is ordinal 0 and the only identifying column. Nothing prevents two rows for
            // one company.
            oDataTable.Columns.Add(oDataColumn);

            //缓缴状态
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPOFFIFLAG";
            oDataTable.Columns.Add(oDataColumn);

            //单位类型
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPOFFIFEETYPE";
            oDataTable.Columns.Add(oDataColumn);

            //社会化单位类型
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OFFICORPTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //退休人数
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "RETIRENUM";
            // The count columns from RETIRENUM through ACTUALNUM are strings, so totals need
            // parsing. For example, RETIRENUM values "9" and "10" sort as "10", "9" in a string
            // sort, and joining them as text gives "910", not 19.
            oDataTable.Columns.Add(oDataColumn);

            //在职人数
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ZAIZHINUM";
            oDataTable.Columns.Add(oDataColumn);

            //财政人数
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CAIZHENGNUM";
            oDataTable.Columns.Add(oDataColumn);

            //缴费人数
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPFEENUM";
            oDataTable.Columns.Add(oDataColumn);

            //核定人数
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVENUM";
            // APPROVENUM and ACTUALNUM are kept independently. The table does not check that
            // either matches CORPFEENUM or any other count.
            oDataTable.Columns.Add(oDataColumn);

            //实际缴费人数
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ACTUALNUM";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);


            // Twelve columns, no rows.
            return oDataTable;
        }
        #endregion

        #region "人员社保类型扩展表"
        /// <summary>
        /// 创建人员社保类型扩展表
        /// </summary>
        /// <returns></returns>
        public DataTable MakePersonSSTypeDataTable()
        {
            // Named PersonSSTypeInfo rather than after the method, so look it up under that name
            // in a DataSet.
            DataTable oDataTable = new DataTable("PersonSSTypeInfo");

            DataColumn oDataColumn = null;

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            oDataTable.Columns.Add(oDataColumn);

            //医疗保险
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "Medical";
            // Medical, YangLao, GongShang, ShengYu and ShiYe are one string column per insurance
            // kind at ordinals 1 to 5. Each accepts any text, empty strings and DBNull.
            oDataTable.Columns.Add(oDataColumn);

            //养老保险
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "YangLao";
            oDataTable.Columns.Add(oDataColumn);


            //工伤保险
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "GongShang";
            oDataTable.Columns.Add(oDataColumn);

            //生育保险
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ShengYu";
            oDataTable.Columns.Add(oDataColumn);

            //失业保险
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ShiYe";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            // Eight columns, no rows.
            return oDataTable;

        }
        #endregion

        #region "社会人员变更明细表"
        /// <summary>
        /// 社会人员变更明细表 PSNl_CHG_DETAIL
        /// </summary>
        /// <returns></returns>
        public DataTable MakePsnChgDetailDataTable()
        {
            // The TableName is PsnChgDetail, and lookups must use that, whatever name the summary
            // text gives.
            DataTable oDataTable = new DataTable("PsnChgDetail");

            DataColumn oDataColumn = null;

            //PSNCHGSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNCHGSN";
            // PSNCHGSN is ordinal 0, matching its position in PsnChgRecord. No relation is
            // declared, so a detail row may carry a change number that no record has.
            oDataTable.Columns.Add(oDataColumn);

            //TABLENAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "TABLENAME";
            oDataTable.Columns.Add(oDataColumn);

            //FIELDNAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "FIELDNAME";
            oDataTable.Columns.Add(oDataColumn);

            //OLDVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OLDVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //OLDDISPLAYVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OLDDISPLAYVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //NEWVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //NEWDISPLAYVALUE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWDISPLAYVALUE";
            oDataTable.Columns.Add(oDataColumn);

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            oDataTable.Columns.Add(oDataColumn);

            // The eight columns follow the OffiCorpChgDetail order exactly, with PSNCHGSN and
            // PSNSN in place of CORPCHGSN and CORPSN, so ordinals 0 to 7 address matching fields
            // in both layouts.
            return oDataTable;
        }

        #endregion

        #region "社会人员变更登记表"
        /// <summary>
        /// 社会人员变更登记表  PSN_CHG_RECORD
        /// </summary>
        /// <returns></returns>
        public DataTable MakePsnChgRecordDataTable()
        {
            DataTable oDataTable = new DataTable("PsnChgRecord");

            DataColumn oDataColumn = null;

            //PSNCHGSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNCHGSN";
            oDataTable.Columns.Add(oDataColumn);

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            oDataTable.Columns.Add(oDataColumn);

            //CHGMONTH
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CHGMONTH";
            // CHGMONTH is a string. This record carries a month where OffiCorpChgRecord carries
            // CHGDATE.
            oDataTable.Columns.Add(oDataColumn);

            //CHGTYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CHGTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //CORPSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORPSN";
            oDataTable.Columns.Add(oDataColumn);

            //DEPTID
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DEPTID";
            oDataTable.Columns.Add(oDataColumn);

            //NEWCORPSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWCORPSN";
            // NEWCORPSN and NEWDEPTID put NEW first, while PSN_INCRORDECR uses CORPSN_NEW and
            // DEPTID_NEW, so copying by name between the two layouts does not pair them.
            oDataTable.Columns.Add(oDataColumn);

            //NEWDEPTID
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NEWDEPTID";
            oDataTable.Columns.Add(oDataColumn);

            //PSNSSTYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSSTYPE";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);

            //APPROVEFLAG
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVEFLAG";
            // APPROVEFLAG, APPROVER, APPROVEDATE and APPROVEIDEA take ordinals 11 to 14 and are
            // independent. The table does not require APPROVER or APPROVEDATE to be set when
            // APPROVEFLAG is.
            oDataTable.Columns.Add(oDataColumn);

            //APPROVER
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVER";
            oDataTable.Columns.Add(oDataColumn);

            //APPROVEDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVEDATE";
            oDataTable.Columns.Add(oDataColumn);

            //APPROVEIDEA
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "APPROVEIDEA";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_STATUS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_STATUS";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_BATCH_NO
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_BATCH_NO";
            oDataTable.Columns.Add(oDataColumn);

            //EXP_DATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "EXP_DATE";
            oDataTable.Columns.Add(oDataColumn);

            // Eighteen columns, no rows.
            return oDataTable;
        }

        #endregion

        /// <summary>
        /// Builds the empty layout for departments. CORP_BELONG and DEPT_BELONG let a department
        /// point at its company and at a parent department.
        /// </summary>
        public DataTable makeDepartMentDataTable()
        {
            // Unlike the other builders, this method's name starts with a lower-case letter.
            // Callers must match that spelling.
            DataTable oDataTable = new DataTable("Department");
            DataColumn oDataColumn = null;

            //ID
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ID";
            // ID is ordinal 0 and has no unique constraint, so duplicate IDs are accepted until a
            // caller sets PrimaryKey.
            oDataTable.Columns.Add(oDataColumn);

            //CORP_BELONG
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CORP_BELONG";
            oDataTable.Columns.Add(oDataColumn);

            //DEPT_BELONG
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DEPT_BELONG";
            // DEPT_BELONG is a plain string. No DataRelation links it to ID, so GetChildRows
            // cannot walk the tree, and a value naming no existing ID is accepted.
            oDataTable.Columns.Add(oDataColumn);

            //CUSTOM_ID
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "CUSTOM_ID";
            // CUSTOM_ID is a separate column from ID, and the table does not link the two.
            oDataTable.Columns.Add(oDataColumn);

            //NAME
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "NAME";
            oDataTable.Columns.Add(oDataColumn);

            //DEPT_TYPE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DEPT_TYPE";
            oDataTable.Columns.Add(oDataColumn);

            //STATUS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "STATUS";
            oDataTable.Columns.Add(oDataColumn);

            // Seven columns, no rows.
            return oDataTable;
        }

        #region "社会保障程序表SHH_INFO"
        /// <summary>
        /// 社会保障程序表
        /// </summary>
        /// <returns></returns>
        public DataTable MakeSHHDataTable()
        {
            // This table gets the same TableName as MakePersonCommonDataTable. DataSet table names
            // must be unique, so the two cannot be added to one DataSet unless one is renamed
            // first.
            DataTable oDataTable = new DataTable("PersonCommon");
            DataColumn oDataColumn = null;

            //PSNSN
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSN";
            // PSNSN is ordinal 0, as in the PersonCommon layout that shares this TableName, so
            // rows of either table carry the person key in the same position.
            oDataTable.Columns.Add(oDataColumn);

            //ZYQX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ZYQX";
            oDataTable.Columns.Add(oDataColumn);

            //JDDM
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "JDDM";
            oDataTable.Columns.Add(oDataColumn);

            //HJ
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "HJ";
            oDataTable.Columns.Add(oDataColumn);

            //BZ
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "BZ";
            oDataTable.Columns.Add(oDataColumn);

            //SHHREASON
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "SHHREASON";
            oDataTable.Columns.Add(oDataColumn);

            //PSNSTATUS
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "PSNSTATUS";
            // PSNSTATUS also exists in PersonCommon with the same spelling. DataTable.Merge
            // matches columns by name, so merging one of these tables into the other puts both
            // PSNSTATUS values in one column and adds the remaining columns as new ones.
            oDataTable.Columns.Add(oDataColumn);

            //DELAYRETIREDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "DELAYRETIREDATE";
            // DELAYRETIREDATE is a string like the date columns elsewhere, and the table does no
            // date parsing.
            oDataTable.Columns.Add(oDataColumn);

            //STNX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "STNX";
            // STNX and JFNX, then YGZC, XSDY, JFBF, YLJE and ZRSJ, take ordinals 8 to 14 and are
            // all strings, whatever figures they hold.
            oDataTable.Columns.Add(oDataColumn);

            //JFNX
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "JFNX";
            oDataTable.Columns.Add(oDataColumn);

            //YGZC
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "YGZC";
            oDataTable.Columns.Add(oDataColumn);

            //XSDY
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "XSDY";
            oDataTable.Columns.Add(oDataColumn);

            //JFBF
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "JFBF";
            oDataTable.Columns.Add(oDataColumn);

            //YLJE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "YLJE";
            oDataTable.Columns.Add(oDataColumn);

            //ZRSJ
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "ZRSJ";
            oDataTable.Columns.Add(oDataColumn);

            //OPERATOR
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPERATOR";
            oDataTable.Columns.Add(oDataColumn);

            //OPDATE
            oDataColumn = new DataColumn();
            oDataColumn.DataType = Type.GetType("System.String");
            oDataColumn.ColumnName = "OPDATE";
            oDataTable.Columns.Add(oDataColumn);


            // Seventeen columns, no rows. OPERATOR and OPDATE close the layout, as they do in most
            // builders here.
            return oDataTable;

        }
        #endregion
        #endregion

        /// <summary>
        /// 数组转DataTable
        /// </summary>
        /// <param name="ColumnNames">列名</param>
        /// <param name="Arrays">列值</param>
        /// <returns></returns>
        public DataTable ConvertArrayToDataTable(string[] ColumnNames, object[,] Arrays)
        {
            // The result table has no TableName, unlike the other builders here. A caller that
            // puts it in a DataSet or serializes it must give it a name first.
            DataTable dt = new DataTable();
            // Columns are added in ColumnNames order, so table column j is ColumnNames[j], which
            // the inner loop relies on when it writes dr[j]. A null Arrays passes this loop and
            // then throws NullReferenceException at GetLength, and the partly built table is lost.
            foreach (string ColumnName in ColumnNames)
            {
                // Every column is typed as string whatever the array holds, which is why the
                // values below are turned into text. Adding the same name twice throws
                // DuplicateNameException, and a null ColumnNames array throws before any column
                // exists.
                dt.Columns.Add(ColumnName, typeof(string));
            }
            // Only the first dimension decides the row count. An array with zero rows returns a
            // table that has its columns but no rows.
            for (int i = 0; i < Arrays.GetLength(0); i++)
            {
                // NewRow makes a detached row with this table's columns. It joins the table only
                // at Rows.Add below, so if the inner loop throws, earlier rows stay in the
                // discarded table and this one is never added.
                DataRow dr = dt.NewRow();
                // The inner loop runs over the column names, not over the array's second
                // dimension. If the array has fewer columns than there are names, Arrays[i, j]
                // throws IndexOutOfRangeException. Any extra array columns beyond the names are
                // ignored. Example: three names and a 2 by 4 array give two rows of three cells,
                // and the fourth array column is dropped.
                for (int j = 0; j < ColumnNames.Length; j++)
                {
                    // A null cell becomes an empty string, so the table never holds DBNull from
                    // this method. Every other value is stored as its ToString() text, so a number
                    // such as 12.5 is stored as "12.5" in the current culture's format.
                    dr[j] = Arrays[i, j] == null ? "" : Arrays[i, j].ToString();
                }
                // With an empty ColumnNames array the inner loop never runs, yet one row is still
                // added per array row. Zero names and a 3 by 2 array give a table with no columns
                // and three rows.
                dt.Rows.Add(dr);
            }
            // Row i always lands at table row i because rows are added in array order.
            return dt;
        }

        /// <summary>
        /// 劳动合同备案信息（M_PSNCONTRACTINFO 保存用）
        /// </summary>
        public DataTable PsnContractInfoDataTable()
        {
            // Unlike most builders, this method name has no Make prefix. The TableName is
            // PsnContractInfo.
            DataTable oDataTable = new DataTable("PsnContractInfo");
            // The array literal fixes the column order: PSNSN is ordinal 0 and SIGNCONTRACTFLAG
            // ordinal 10, eleven columns in all. Inserting a name into the array shifts every
            // later ordinal.
            foreach (string columnName in new string[] { "PSNSN", "CONTRACTCORPTYPE", "CONTRACTTYPE", "EMPLOYEETYPE", "CONTRACTSTARTTIME", "CONTRACTENDTIME", "WORKPOST", "CONTRACTSALARY", "EMPLOYERUSCC", "EMPLOYERNAME", "SIGNCONTRACTFLAG" })
            {
                // Columns.Add with a name and a type creates and appends the column in one call,
                // with the same result as the three-step DataColumn blocks above. A name repeated
                // in the array would throw DuplicateNameException here.
                oDataTable.Columns.Add(columnName, Type.GetType("System.String"));
            }
            // CONTRACTSTARTTIME, CONTRACTENDTIME and CONTRACTSALARY are strings like the rest, so
            // date and amount checks are left to the caller.
            return oDataTable;
        }

        /// <summary>
        /// 员工异地医院申报信息（M_PSNOTHERHOSPINFO 保存用，每家医院一行）
        /// </summary>
        public DataTable MakeOutHospitalDataTable()
        {
            DataTable oDataTable = new DataTable("OutHospitalInfo");
            // Nine columns: OLDBEGINDATE and OLDENDDATE sit before BEGINDATE and ENDDATE, so a row
            // can carry a previous and a current period. YuanWaiFlag keeps its mixed-case spelling
            // at ordinal 8.
            foreach (string columnName in new string[] { "PSNSN", "OLDBEGINDATE", "OLDENDDATE", "BEGINDATE", "ENDDATE", "OUTHOSPNAME", "OUT_H_TYPE", "OPERATOR", "YuanWaiFlag" })
            {
                // Each name becomes a string column in array order. The table has no key, so
                // several rows may share one PSNSN, which is how more than one entry per person
                // fits.
                oDataTable.Columns.Add(columnName, Type.GetType("System.String"));
            }
            // Returned empty. OUTHOSPNAME and OUT_H_TYPE hold one entry per row, in contrast to
            // the five fixed Hosp columns of PersonMedical.
            return oDataTable;
        }
    }
}
