/*
 * Serves two separate roles, chosen by constructor. The parameterless constructor builds an
 * AppointedHospital table of string columns that is filled row by row: set methods write into a
 * pending row, addNewRow attaches it and setNewRow starts the next. The DataTable constructor
 * stores a lookup table for the hospital checks, which find a row by MI_CODE and test HOS_CLASS or
 * HOSLEVEL. hospitalValidate passes only when at least one used entry passes the HOS_CLASS test.
 * Each constructor sets only the fields of its own role.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class PsnAppointedHospitalInfo
    {
        #region 私有变量
        private DataTable m_psnappointedhospitalDataTable;
        private DataRow m_dataRow;
        /// <summary>
        /// Lookup table expected to have MI_CODE, HOS_CLASS and HOSLEVEL columns; only the
        /// DataTable constructor sets it, so the checks need an instance built that way.
        /// </summary>
        private DataTable m_dtHospital;
        #endregion 

        public PsnAppointedHospitalInfo()
        {
            m_psnappointedhospitalDataTable = makeDataTable();
            m_dataRow = m_psnappointedhospitalDataTable.NewRow();
        }
        /// <summary>
        /// 医疗等级验证
        /// </summary>
        /// <param name="dt"></param>
        public PsnAppointedHospitalInfo(DataTable dt)
        {
            // Only the reference is stored, so later changes the caller makes to the table show up
            // in the checks; on this path the row table and pending row stay null.
            m_dtHospital = dt;
        }
        #region  定义SET方法，对应每个字段
        /// <summary>
        /// Replaces the pending row with a fresh detached one; call it after addNewRow so the next
        /// set calls do not overwrite the row already added.
        /// </summary>
        public void setNewRow()
        {
            m_dataRow = m_psnappointedhospitalDataTable.NewRow();
        }

        public void setPSNSN(string value)
        {
            this.m_dataRow["PSNSN"] = value;
        }

        public void setHOSP_1(string value)
        {
            this.m_dataRow["HOSP_1"] = value;
        }

        public void setHOSP_2(string value)
        {
            this.m_dataRow["HOSP_2"] = value;
        }

        public void setHOSP_3(string value)
        {
            this.m_dataRow["HOSP_3"] = value;
        }

        public void setHOSP_4(string value)
        {
            this.m_dataRow["HOSP_4"] = value;
        }

        public void setHOSP_5(string value)
        {
            this.m_dataRow["HOSP_5"] = value;
        }

        public void setOPERATOR(string value)
        {
            this.m_dataRow["OPERATOR"] = value;
        }

        public void setOPDATE(string value)
        {
            this.m_dataRow["OPDATE"] = value;
        }

        /// <summary>
        /// Adding the same row twice without setNewRow in between makes Rows.Add throw, because the
        /// row already belongs to this table.
        /// </summary>
        public void addNewRow()
        {
            m_psnappointedhospitalDataTable.Rows.Add(m_dataRow);
        }
        #endregion

        #region 定义GET方法，对应每个字段
        public DataTable getDataTable()
        {
            return m_psnappointedhospitalDataTable;
        }
        #endregion

        #region 构造DataTable

        /// <summary>
        /// Creates eight string columns with no key, so nothing here requires the HOSP_1 to HOSP_5
        /// values to differ from one another or to exist in the lookup table.
        /// </summary>
        private DataTable makeDataTable()
        {
            DataTable dt = new DataTable("AppointedHospital");
            DataColumn aColumn = null;
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "PSNSN";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "HOSP_1";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "HOSP_2";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "HOSP_3";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "HOSP_4";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "HOSP_5";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "OPERATOR";
            dt.Columns.Add(aColumn);
            aColumn = new DataColumn();
            aColumn.DataType = System.Type.GetType("System.String");
            aColumn.ColumnName = "OPDATE";
            dt.Columns.Add(aColumn);
            return dt;

        }
        #endregion

        #region 校验
        /// <summary>
        /// 医疗等级验证
        /// </summary>
        /// <param name="Mi_Code">医疗机构代码</param>
        /// <returns></returns>
        public bool IsSheQuHospital(string Mi_Code)
        {
            bool res = false;
            DataView hospdv = new DataView();
            // A null Mi_Code becomes empty, and each single quote is doubled so the value stays
            // one literal in the filter; for example A'B gives MI_CODE='A''B'. The code then reads
            // dr[0], so the code must match at least one row, and when several rows match only the
            // first counts.
            DataRow[] dr = m_dtHospital.Select("MI_CODE='" + (Mi_Code ?? string.Empty).Replace("'", "''") + "'");
            // Compares the text form exactly: HOS_CLASS 1 or 2 gives true, and anything else,
            // including DBNull (empty text) or 01, gives false.
            if (dr[0]["HOS_CLASS"].ToString() == "1" || dr[0]["HOS_CLASS"].ToString() == "2")//社区
            {
                res = true;
            }
            else
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// 医疗等级验证
        /// </summary>
        /// <param name="Mi_Code">医疗机构代码</param>
        /// <returns></returns>
        public bool IsJiCengHospital(string Mi_Code)
        {
            bool res = false;
            DataView hospdv = new DataView();
            DataRow[] dr = m_dtHospital.Select("MI_CODE='" + (Mi_Code ?? string.Empty).Replace("'", "''") + "'");

            // DBNull.ToString() returns an empty string, so a missing HOSLEVEL counts the same as
            // 1 or 0 and gives true; any other value gives false.
            if (dr[0]["HOSLEVEL"].ToString() == "1" || dr[0]["HOSLEVEL"].ToString() == "0" || string.IsNullOrEmpty(dr[0]["HOSLEVEL"].ToString()))//基层
            {
                res = true;
            }
            else
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Walks hosIndex and hosValue in parallel. An entry whose index is -1 or lower is skipped,
        /// and every other entry is looked up by its value's text. hosValue must be at least as
        /// long as hosIndex and hold non-null entries at the used positions. The method returns
        /// true with err empty once a used entry passes IsSheQuHospital, otherwise false with err
        /// set.
        /// </summary>
        public bool hospitalValidate(string feepsntype, bool IsStreet, int[] hosIndex, object[] hosValue, out string err)
        {
            bool res = true;
            bool IsFindHospital = false;//医疗等级是否符合规定
            err = string.Empty;
            if (IsStreet)//街道
            {
                for (int i = 0; i < hosIndex.Length; i++)
                {
                    if (hosIndex[i] > -1)
                    {
                        // Once a match is found, the conditional keeps the stored true without
                        // calling IsSheQuHospital, so later entries are neither looked up nor
                        // required to exist in the table. Example: with hosIndex {2, -1, 0} and
                        // values {A, B, C}, A is checked; if it fails, B is skipped and C decides.
                        IsFindHospital = IsFindHospital ? IsFindHospital : IsSheQuHospital(hosValue[i].ToString()); //只要第一次满足，则以后就都不验证

                    }
                }
                if (!IsFindHospital)
                {
                    err = "选择的定点医疗机构必须有一家社区服务机构！";
                    return false;

                }
            }
            else if (!IsStreet)//非街道
            {
                // This loop repeats the one in the street branch, and the lookup stops the same
                // way after the first match; only the error text differs.
                for (int i = 0; i < hosIndex.Length; i++)
                {
                    if (hosIndex[i] > -1)
                    {
                        if (!IsFindHospital)
                            IsFindHospital = IsSheQuHospital(hosValue[i].ToString());
                    }
                }
                if (!IsFindHospital)
                {
                    err = "选择的定点医疗机构必须有一家是社区服务机构！";
                    return false;
                }
            }

            return res;
        }
        #endregion
    }
}
