/*
 * Lets the user pick a .dat report file, extracts it in place with ZipClass, and reads the XML
 * inside into XmlDataSet. The raw DATA rows are normalised, then joined against dictionary tables
 * from CommonFacade so that codes become display names. The joined records are projected into
 * anonymous objects, turned into a DataTable by ToDataTable, and given hospital names by
 * addHospitalName. The rows are then counted and their fees totalled into either the outpatient or
 * the inpatient boxes, and bound to grdExport. The extracted XML is deleted afterwards, while the
 * chosen .dat file is left in place.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Preview;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
namespace Zalvovik.PelmeRia.DataCollection.BizForm.SGBX.Query
{
	/// <summary>
	/// A WinForms dialog whose only data work happens in the browse handler; the Clear and Exit
	/// buttons just reset the two group boxes or close the form.
	/// </summary>
	public class QueryInfoFormFileForm : Form
	{
		/// <summary>
		/// Replaced on every browse. After a successful read it holds the raw XML tables (the code
		/// reads DATA at index 0) and the projected display table appended at index 1.
		/// </summary>
		private DataSet XmlDataSet;

		private IContainer components = null;

		private GroupBox groupFile;

		private Button cmdBrowse;

		private C1TextBox txtFile;

		private GroupBox groupBox2;

		private C1NumericEdit txtNum;

		private Label label3;

		private Label label2;

		private C1NumericEdit txtNum1;

		private OpenFileDialog dlgOpenFile;

		private GroupBox groupBox1;

		private C1FlexGrid grdExport;

		private Button btnExit;

		private Button btnClear;

		private C1NumericEdit txtNum3;

		private C1NumericEdit txtNum2;

		private Label label1;

		private Label label4;

		/// <summary>
		/// The two facades and the wait window are created once per form and reused across browses;
		/// the wait window is hidden on both the error path and in finally.
		/// </summary>
		private CommonFacade commonFacade = new CommonFacade();

		private ExchangeFacade exchangeFacade = new ExchangeFacade();

		private WaitWindowClass waitWindow = new WaitWindowClass();

		public QueryInfoFormFileForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds columns from the first item's public properties, unwrapping Nullable&lt;T&gt; to
		/// T because DataColumn cannot take a nullable type. Null property values are stored as
		/// DBNull. An empty or null sequence returns a table with no columns.
		/// </summary>
		public static DataTable ToDataTable<T>(IEnumerable<T> varlist)
		{
			DataTable dataTable = new DataTable();
			PropertyInfo[] properties = null;
			if (varlist != null)
			{
				foreach (T current in varlist)
				{
					if (properties == null)
					{
						// The columns come from the runtime type of the first element rather than
						// from T, and that same property array is reused to fill every later row.
						properties = current.GetType().GetProperties();
						PropertyInfo[] columnProperties = properties;
						for (int i = 0; i < columnProperties.Length; i++)
						{
							PropertyInfo propertyInfo = columnProperties[i];
							Type propertyType = propertyInfo.PropertyType;
							if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
							{
								propertyType = propertyType.GetGenericArguments()[0];
							}
							DataColumn column = new DataColumn(propertyInfo.Name, propertyType);
							dataTable.Columns.Add(column);
						}
					}
					DataRow dataRow = dataTable.NewRow();
					PropertyInfo[] rowProperties = properties;
					for (int i = 0; i < rowProperties.Length; i++)
					{
						PropertyInfo propertyInfo = rowProperties[i];
						dataRow[propertyInfo.Name] = ((propertyInfo.GetValue(current, null) == null) ? DBNull.Value : propertyInfo.GetValue(current, null));
					}
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Runs the whole import on the click: clear, pick the file, extract, read, normalise,
		/// join, total, bind. The wait cursor and wait window are the only feedback while it runs.
		/// </summary>
		private void cmdBrowse_Click(object sender, EventArgs e)
		{
			// A fresh DataSet per browse, so tables from a previous file never shift the Tables[1]
			// index used below.
			this.XmlDataSet = new DataSet();
			// Clearing happens before the dialog opens, so cancelling the dialog still leaves the
			// form emptied.
			ControlCommon.ClearForm(this.groupFile);
			ControlCommon.ClearForm(this.groupBox2);
			this.dlgOpenFile.RestoreDirectory = true;
			this.dlgOpenFile.Filter = "数据文件(*.dat)|*.dat|所有文件(*.*)|*.*";
			this.dlgOpenFile.DefaultExt = ".dat";
			if (this.dlgOpenFile.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (this.dlgOpenFile.FileName.Length == 0)
			{
				return;
			}
			if (this.dlgOpenFile.FileName.Length > 0)
			{
				// The path is shown as soon as a file is chosen, even if reading it fails
				// afterwards.
				this.txtFile.Text = this.dlgOpenFile.FileName;
				string fileName = this.dlgOpenFile.FileName;
				// The folder is the extraction target, so the XML lands beside the .dat file,
				// where xmlFileName expects it. The trimmed bare name is used later for the date
				// offsets.
				string fileFolder = Path.GetDirectoryName(fileName);
				string datFileName = Path.GetFileName(fileName.Trim());
				// The extracted XML path is derived by name replacement, so only files named with
				// "YZSGBX.dat" map to an existing XML; for others xmlFileName equals the .dat path
				// itself.
				string xmlFileName = fileName.Replace("YZSGBX.dat", "YZSGBX.xml");
				// The error text from UnZipFile is not examined here. A failed extraction only
				// shows up later as a missing XML and the resulting error alert.
				string unzipError = "";
				ZipClass zipClass = new ZipClass();
				zipClass.UnZipFile(fileName, fileFolder, out unzipError);
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					this.waitWindow.Show("正在读取文件数据.......");
					// The comma-separated names pick which dictionary tables come back. The joins
					// below look those tables up by the same names, so a name dropped from this
					// list makes its join fail.
					string privatedictionaryList = "D_LOCAL_OR_OTHER_CITIES,D_DIAGNOSE,D_JZ_FLAG,D_MEDPSNTYPE,D_MEDICAL_TYPE,D_HANDPAYREASON";
					DataSet dictionaryExtension = this.commonFacade.GetDictionaryExtension(privatedictionaryList);
					this.exchangeFacade.GetAppointedHospitals(Common.ItemStatus.AvailableItems);
					// If the XML is missing, XmlDataSet has no tables and Tables[0] below throws
					// into the error alert.
					if (File.Exists(xmlFileName))
					{
						this.XmlDataSet.ReadXml(xmlFileName);
					}
					// An XML with no data rows only shows the message. The finally block still
					// deletes the extracted file and hides the wait window.
					if (this.XmlDataSet.Tables[0].Rows.Count == 0)
					{
						MessageBox.Show("文件中没有记录", this.Text);
					}
					else
					{
						// These three columns are added to the raw table so that values can be
						// stamped onto every row before the projection reads them.
						this.XmlDataSet.Tables["DATA"].Columns.Add("REPORT_DATE", Type.GetType("System.String"));
						this.XmlDataSet.Tables["DATA"].Columns.Add("HOS_NAME", Type.GetType("System.String"));
						this.XmlDataSet.Tables["DATA"].Columns.Add("DW_REPORT", Type.GetType("System.String"));
						// Fixed character offsets into the file name: chars 13-16 year, 17-18
						// month, 19-20 day, then time from 22-27 (21 is skipped as a separator). A
						// name shorter than 28 characters throws here and falls into the generic
						// read-error alert.
						string reportDate = datFileName.Substring(13, 4) + "-" + datFileName.Substring(17, 2) + "-" + datFileName.Substring(19, 2) + " " + datFileName.Substring(22, 2) + ":" + datFileName.Substring(24, 2) + ":" + datFileName.Substring(26, 2);
						// The first 28 characters of the file name become the DW_REPORT value
						// stamped on every record.
						string dwReport = datFileName.Substring(0, 28);
						// VER_ID is read by the projection below, so files lacking it get an empty
						// column rather than a missing-column exception.
						if (!this.XmlDataSet.Tables["DATA"].Columns.Contains("VER_ID"))
						{
							this.XmlDataSet.Tables["DATA"].Columns.Add("VER_ID", Type.GetType("System.String"));
							foreach (DataRow dataRow in this.XmlDataSet.Tables[0].Rows)
							{
								dataRow["VER_ID"] = "";
							}
						}
						// Files without the reason columns get both columns added and filled with
						// "10" for every row, which keeps the later join and projection working on
						// such files.
						if (!this.XmlDataSet.Tables["DATA"].Columns.Contains("Manual_Reimbursement_Reason"))
						{
							this.XmlDataSet.Tables["DATA"].Columns.Add("Manual_Reimbursement_Reason", Type.GetType("System.String"));
							this.XmlDataSet.Tables["DATA"].Columns.Add("Manual_Reimbursement_Reason_O", Type.GetType("System.String"));
							foreach (DataRow dataRow in this.XmlDataSet.Tables[0].Rows)
							{
								dataRow["Manual_Reimbursement_Reason"] = "10";
								dataRow["Manual_Reimbursement_Reason_O"] = "升级前记录无报销原因";
							}
						}
						else
						{
							foreach (DataRow dataRow in this.XmlDataSet.Tables[0].Rows)
							{
								if (dataRow["Manual_Reimbursement_Reason"].ToString().Trim() == "")
								{
									// Blank reason codes get "10" so the D_HANDPAYREASON join
									// below still matches them instead of dropping the record.
									dataRow["Manual_Reimbursement_Reason"] = "10";
									dataRow["Manual_Reimbursement_Reason_O"] = "升级前记录无报销原因";
								}
							}
						}
						// Every surviving raw row gets the same report date and DW_REPORT value,
						// because both are derived from the file name rather than from the record.
						foreach (DataRow dataRow in this.XmlDataSet.Tables[0].Rows)
						{
							dataRow["REPORT_DATE"] = reportDate;
							dataRow["DW_REPORT"] = dwReport;
							// JZ_FLAG is overwritten in place: "1" and "2" become display text,
							// and every other value, including empty, becomes "".
							if (dataRow["JZ_FLAG"].ToString().Trim() == "1")
							{
								dataRow["JZ_FLAG"] = "急诊收入院";
							}
							else if (dataRow["JZ_FLAG"].ToString().Trim() == "2")
							{
								dataRow["JZ_FLAG"] = "转诊";
							}
							else
							{
								dataRow["JZ_FLAG"] = "";
							}
						}
						// These are inner joins: a record whose OTHER_CITY_TYPE, DIAGNOSIS,
						// M_CLASS, PER_TYPE or reason code has no match in its dictionary table is
						// silently dropped from the grid, the counts and the total.
						var list = (from order in System.Data.DataTableExtensions.AsEnumerable(this.XmlDataSet.Tables["DATA"])
						join order2 in System.Data.DataTableExtensions.AsEnumerable(dictionaryExtension.Tables["D_LOCAL_OR_OTHER_CITIES"]) on order.Field<string>("OTHER_CITY_TYPE") equals order2.Field<string>("CODE")
						join order3 in System.Data.DataTableExtensions.AsEnumerable(dictionaryExtension.Tables["D_DIAGNOSE"]) on order.Field<string>("DIAGNOSIS") equals order3.Field<string>("CODE")
						join order4 in System.Data.DataTableExtensions.AsEnumerable(dictionaryExtension.Tables["D_MEDICAL_TYPE"]) on order.Field<string>("M_CLASS") equals order4.Field<string>("CODE")
						join order5 in System.Data.DataTableExtensions.AsEnumerable(dictionaryExtension.Tables["D_MEDPSNTYPE"]) on order.Field<string>("PER_TYPE") equals order5.Field<string>("CODE")
						join order6 in System.Data.DataTableExtensions.AsEnumerable(dictionaryExtension.Tables["D_HANDPAYREASON"]) on order.Field<string>("Manual_Reimbursement_Reason") equals order6.Field<string>("CODE")
						select new
						{
							// Every Field<string> read here needs its column to exist in DATA, or
							// the query throws into the error alert. HOS_NAME is taken from
							// OUT_HOS_NAME; a null or whitespace value becomes "" so that
							// addHospitalName can fill it in. The code columns take the dictionary
							// NAME, while the remaining fields are copied as the raw strings.
							INPUT_ID = order.Field<string>("INPUT_ID"),
							REPORT_DATE = order.Field<string>("REPORT_DATE"),
							UNIT_CODE = order.Field<string>("UNIT_CODE"),
							DW_REPORT = order.Field<string>("DW_REPORT"),
							PER_NAME = order.Field<string>("PER_NAME"),
							ID_CARD = order.Field<string>("ID_CARD"),
							VER_ID = order.Field<string>("VER_ID"),
							HOS_NAME = (!string.IsNullOrEmpty((order.Field<string>("OUT_HOS_NAME") ?? "").Trim())) ? order.Field<string>("OUT_HOS_NAME") : "",
							OTHER_CITY_TYPE = order2.Field<string>("NAME"),
							DIAGNOSIS = order3.Field<string>("NAME"),
							Manual_Reimbursement_Reason = order6.Field<string>("NAME"),
							JZ_FLAG = order.Field<string>("JZ_FLAG"),
							M_CLASS = order4.Field<string>("NAME"),
							PER_TYPE = order5.Field<string>("NAME"),
							FEE_CODE = order.Field<string>("FEE_CODE"),
							FEE_NUM = order.Field<string>("FEE_NUM"),
							INH_IN_DATE = order.Field<string>("INH_IN_DATE"),
							INH_OUT_DATE = order.Field<string>("INH_OUT_DATE"),
							BED_DAYS = order.Field<string>("BED_DAYS"),
							FEE_DATE = order.Field<string>("FEE_DATE"),
							OTHER_DIAG = order.Field<string>("OTHER_DIAG"),
							Manual_Reimbursement_Reason_O = order.Field<string>("Manual_Reimbursement_Reason_O"),
							HOS_CODE = order.Field<string>("HOS_CODE"),
							FEE_AMNT = order.Field<string>("FEE_AMNT"),
							WEST_FEE_AMNT = order.Field<string>("WEST_FEE_AMNT"),
							CHINESE_FEE_AMNT = order.Field<string>("CHINESE_FEE_AMNT"),
							CHECK_FEE_AMNT = order.Field<string>("CHECK_FEE_AMNT"),
							CURE_FEE_AMNT = order.Field<string>("CURE_FEE_AMNT"),
							TEST_FEE_AMNT = order.Field<string>("TEST_FEE_AMNT"),
							MATERIAL_FEE_AMNT = order.Field<string>("MATERIAL_FEE_AMNT"),
							BED_AMNT = order.Field<string>("BED_AMNT"),
							TEND_AMNT = order.Field<string>("TEND_AMNT"),
							OTHER_FEE_AMNT = order.Field<string>("OTHER_FEE_AMNT"),
							UNIT_NAME = order.Field<string>("UNIT_NAME")
						}).ToList();
						// All projected properties are strings, so every column of the resulting
						// table is typed String, with DBNull where a raw value was null.
						DataTable dataTable = QueryInfoFormFileForm.ToDataTable(list);
						// Must run before the table is added and bound, so the filled-in hospital
						// names appear in the grid.
						this.addHospitalName(dataTable);
						// Appending the table puts it after the raw tables from the XML; the
						// counting and the grid below read it as Tables[1].
						this.XmlDataSet.Tables.Add(dataTable);
						// Accumulates the sum of all parseable FEE_AMNT values in the projected
						// table; it is shown in whichever amount box the first row selects.
						decimal feeTotal = 0m;
						// Tables[1] is the projected table just added; the raw DATA table stays at
						// index 0.
						foreach (DataRow dataRow in this.XmlDataSet.Tables[1].Rows)
						{
							// FEE_AMNT may carry a decimal part; an empty or unparsable amount
							// adds nothing to the total.
							decimal feeAmount;
							if (decimal.TryParse(dataRow["FEE_AMNT"].ToString().Trim(), out feeAmount))
							{
								feeTotal += feeAmount;
							}
						}
						// Only the first row decides whether the file counts as inpatient (either
						// stay date present) or outpatient; all rows are then totalled into that
						// one pair of boxes.
						if (this.XmlDataSet.Tables[1].Rows.Count > 0 && this.XmlDataSet.Tables[1].Rows[0]["INH_IN_DATE"].ToString().Trim() != "")
						{
							// Example: three projected rows, the first with INH_IN_DATE set, and
							// FEE_AMNT values "100.5", "20" and "". The total is 120.5, so txtNum2
							// shows "3" and txtNum3 shows "120.5", while txtNum and txtNum1 stay
							// cleared.
							this.txtNum2.Text = this.XmlDataSet.Tables[1].Rows.Count.ToString();
							this.txtNum3.Text = feeTotal.ToString();
						}
						else if (this.XmlDataSet.Tables[1].Rows.Count > 0 && this.XmlDataSet.Tables[1].Rows[0]["INH_OUT_DATE"].ToString().Trim() != "")
						{
							this.txtNum2.Text = this.XmlDataSet.Tables[1].Rows.Count.ToString();
							this.txtNum3.Text = feeTotal.ToString();
						}
						else
						{
							this.txtNum.Text = this.XmlDataSet.Tables[1].Rows.Count.ToString();
							this.txtNum1.Text = feeTotal.ToString();
						}
						// The grid has AutoGenerateColumns off, so only the columns defined in its
						// resource ColumnInfo are laid out; the width set below relies on that key
						// being among them.
						ControlCommon.FillGrid(this.grdExport, this.XmlDataSet.Tables[1]);
						// Column key must match the projected property name exactly, or the lookup
						// finds no column.
						this.grdExport.Cols["Manual_Reimbursement_Reason_O"].Width = 105;
						try
						{
							// The extracted XML is deleted here and again in finally; the finally
							// also covers the error and empty-file paths.
							if (xmlFileName != fileName && File.Exists(xmlFileName))
							{
								File.Delete(xmlFileName);
							}
						}
						catch
						{
						}
					}
				}
				catch (Exception)
				{
					// The cursor is reset and the wait window hidden before the alert, so the
					// message is not shown under the wait window. The return still runs the
					// finally block, which deletes the extracted XML.
					Cursor.Current = Cursors.Default;
					this.waitWindow.Hide();
					ControlCommon.Alert("读取数据过程中发生错误，请检查所选文件是否正确！", null);
					return;
				}
				finally
				{
					try
					{
						// Deletion only happens when the name replacement actually changed the
						// path, so the user's chosen .dat file is never deleted even when its name
						// lacks "YZSGBX.dat".
						if (xmlFileName != fileName && File.Exists(xmlFileName))
						{
							File.Delete(xmlFileName);
						}
					}
					catch
					{
					}
					// Runs on every exit from the try, including the empty-file and error paths,
					// so the wait cursor never stays on.
					Cursor.Current = Cursors.Default;
					this.waitWindow.Hide();
				}
			}
		}

		/// <summary>
		/// Fills only blank HOS_NAME cells. Code "Y0000001" gets a fixed name; other codes are
		/// looked up by MI_CODE in the validated hospital list, and unmatched codes stay blank.
		/// </summary>
		public void addHospitalName(DataTable dt)
		{
			// The hospital list is fetched once per call and reused for every row of dt, rather
			// than per row.
			DataSet appointedHospitals = this.exchangeFacade.GetAppointedHospitals(Common.ItemStatus.AvailableItems);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// A row that already has a name from OUT_HOS_NAME is left as it is; only blank
				// cells are looked up.
				if (string.IsNullOrEmpty(dt.Rows[i]["HOS_NAME"].ToString().Trim()))
				{
					if (dt.Rows[i]["HOS_CODE"].ToString().Trim() == "Y0000001")
					{
						dt.Rows[i]["HOS_NAME"] = "医务室";
					}
					else
					{
						// Single quotes are doubled so the code cannot break the Select filter
						// expression.
						DataRow[] array = appointedHospitals.Tables[0].Select("MI_CODE='" + dt.Rows[i]["HOS_CODE"].ToString().Trim().Replace("'", "''") + "' ");
						if (array != null && array.Length > 0)
						{
							// When several hospitals share the same MI_CODE, the first matching
							// row supplies the name.
							dt.Rows[i]["HOS_NAME"] = array[0]["NAME"].ToString().Trim();
						}
					}
				}
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Does the same reset as the start of a browse, but without replacing XmlDataSet or
			// opening the dialog.
			ControlCommon.ClearForm(this.groupFile);
			ControlCommon.ClearForm(this.groupBox2);
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			// Close only dismisses the form; any extracted XML has already been removed by the
			// browse handler's finally block.
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer-created components container is disposed only on an explicit Dispose,
			// not during finalisation.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the file picker is docked at the top, the results group fills the
		/// middle, and the buttons sit at the bottom. The grid takes its column layout from the
		/// resource ColumnInfo string instead of generating columns from the bound table. The red
		/// outpatient boxes are txtNum and txtNum1, and the red inpatient boxes are txtNum2 and
		/// txtNum3.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(QueryInfoFormFileForm));
			this.groupFile = new GroupBox();
			this.cmdBrowse = new Button();
			this.txtFile = new C1TextBox();
			this.groupBox2 = new GroupBox();
			this.txtNum3 = new C1NumericEdit();
			this.txtNum2 = new C1NumericEdit();
			this.label1 = new Label();
			this.label4 = new Label();
			this.grdExport = new C1FlexGrid();
			this.txtNum1 = new C1NumericEdit();
			this.txtNum = new C1NumericEdit();
			this.label3 = new Label();
			this.label2 = new Label();
			this.dlgOpenFile = new OpenFileDialog();
			this.groupBox1 = new GroupBox();
			this.btnExit = new Button();
			this.btnClear = new Button();
			this.groupFile.SuspendLayout();
			this.txtFile.BeginInit();
			this.groupBox2.SuspendLayout();
			this.txtNum3.BeginInit();
			this.txtNum2.BeginInit();
			this.grdExport.BeginInit();
			this.txtNum1.BeginInit();
			this.txtNum.BeginInit();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupFile.Controls.Add(this.cmdBrowse);
			this.groupFile.Controls.Add(this.txtFile);
			this.groupFile.Dock = DockStyle.Top;
			this.groupFile.Location = new Point(0, 0);
			this.groupFile.Name = "groupFile";
			this.groupFile.Size = new Size(680, 52);
			this.groupFile.TabIndex = 2;
			this.groupFile.TabStop = false;
			this.groupFile.Text = "选择要导入的文件";
			this.cmdBrowse.Location = new Point(586, 13);
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.Size = new Size(86, 28);
			this.cmdBrowse.TabIndex = 1;
			this.cmdBrowse.Text = "浏览[&B]";
			this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
			this.txtFile.Location = new Point(21, 17);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new Size(559, 21);
			this.txtFile.TabIndex = 0;
			this.txtFile.Tag = null;
			this.groupBox2.Controls.Add(this.txtNum3);
			this.groupBox2.Controls.Add(this.txtNum2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.grdExport);
			this.groupBox2.Controls.Add(this.txtNum1);
			this.groupBox2.Controls.Add(this.txtNum);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Dock = DockStyle.Fill;
			this.groupBox2.Location = new Point(0, 52);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(680, 358);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "报盘信息";
			this.txtNum3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.txtNum3.ForeColor = Color.Red;
			this.txtNum3.Location = new Point(549, 278);
			this.txtNum3.Name = "txtNum3";
			this.txtNum3.Size = new Size(88, 21);
			this.txtNum3.TabIndex = 32;
			this.txtNum3.Tag = null;
			this.txtNum3.TextAlign = HorizontalAlignment.Center;
			this.txtNum3.VerticalAlign = VerticalAlignEnum.Center;
			this.txtNum3.VisibleButtons = DropDownControlButtonFlags.None;
			this.txtNum2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.txtNum2.ForeColor = Color.Red;
			this.txtNum2.Location = new Point(398, 278);
			this.txtNum2.Name = "txtNum2";
			this.txtNum2.Size = new Size(88, 21);
			this.txtNum2.TabIndex = 31;
			this.txtNum2.Tag = null;
			this.txtNum2.TextAlign = HorizontalAlignment.Center;
			this.txtNum2.VerticalAlign = VerticalAlignEnum.Center;
			this.txtNum2.VisibleButtons = DropDownControlButtonFlags.None;
			this.label1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Blue;
			this.label1.Location = new Point(488, 282);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 30;
			this.label1.Text = "住院金额：";
			this.label4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label4.AutoSize = true;
			this.label4.ForeColor = Color.Blue;
			this.label4.Location = new Point(323, 282);
			this.label4.Name = "label4";
			this.label4.Size = new Size(77, 12);
			this.label4.TabIndex = 29;
			this.label4.Text = "住院交易数：";
			this.grdExport.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.grdExport.AutoGenerateColumns = false;
			this.grdExport.ColumnInfo = resources.GetString("grdExport.ColumnInfo");
			this.grdExport.Location = new Point(6, 20);
			this.grdExport.Name = "grdExport";
			this.grdExport.Rows.Count = 11;
			this.grdExport.Rows.DefaultSize = 18;
			this.grdExport.SelectionMode = SelectionModeEnum.Row;
			this.grdExport.ShowCellLabels = true;
			this.grdExport.Size = new Size(662, 239);
			this.grdExport.TabIndex = 28;
			this.txtNum1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.txtNum1.ForeColor = Color.Red;
			this.txtNum1.Location = new Point(230, 279);
			this.txtNum1.Name = "txtNum1";
			this.txtNum1.Size = new Size(88, 21);
			this.txtNum1.TabIndex = 25;
			this.txtNum1.Tag = null;
			this.txtNum1.TextAlign = HorizontalAlignment.Center;
			this.txtNum1.VerticalAlign = VerticalAlignEnum.Center;
			this.txtNum1.VisibleButtons = DropDownControlButtonFlags.None;
			this.txtNum.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.txtNum.ForeColor = Color.Red;
			this.txtNum.Location = new Point(77, 279);
			this.txtNum.Name = "txtNum";
			this.txtNum.Size = new Size(88, 21);
			this.txtNum.TabIndex = 23;
			this.txtNum.Tag = null;
			this.txtNum.TextAlign = HorizontalAlignment.Center;
			this.txtNum.VerticalAlign = VerticalAlignEnum.Center;
			this.txtNum.VisibleButtons = DropDownControlButtonFlags.None;
			this.label3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label3.AutoSize = true;
			this.label3.ForeColor = Color.Blue;
			this.label3.Location = new Point(169, 283);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 22;
			this.label3.Text = "门诊金额：";
			this.label2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label2.AutoSize = true;
			this.label2.ForeColor = Color.Blue;
			this.label2.Location = new Point(4, 283);
			this.label2.Name = "label2";
			this.label2.Size = new Size(77, 12);
			this.label2.TabIndex = 21;
			this.label2.Text = "门诊交易数：";
			this.groupBox1.Controls.Add(this.btnExit);
			this.groupBox1.Controls.Add(this.btnClear);
			this.groupBox1.Dock = DockStyle.Bottom;
			this.groupBox1.Location = new Point(0, 358);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(680, 52);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.btnExit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnExit.Location = new Point(571, 16);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(85, 30);
			this.btnExit.TabIndex = 21;
			this.btnExit.Text = "退出[&X]";
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.btnClear.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnClear.Location = new Point(464, 16);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(85, 30);
			this.btnClear.TabIndex = 20;
			this.btnClear.Text = "清屏[&C]";
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(680, 410);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupFile);
			base.Name = "QueryInfoFormFileForm";
			this.Text = "查询历史报盘文件";
			this.groupFile.ResumeLayout(false);
			this.txtFile.EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.txtNum3.EndInit();
			this.txtNum2.EndInit();
			this.grdExport.EndInit();
			this.txtNum1.EndInit();
			this.txtNum.EndInit();
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
