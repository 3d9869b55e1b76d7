// Stands in for ComponentOne C1Report (C1.Win.C1Report.C1Report): a plain report renderer.
// Load(fileName, reportName) reads one report from a definition file in this plain XML form
// (sizes in 1/100 inch, Top/Left relative to the section):
//
//   <Reports>
//     <Report Name="HAND_APPROVE_TABLE" Landscape="false" DetailHeight="22">
//       <Field Name="Title"   Section="Header"     Text="报表标题" Left="0" Top="0" Width="750" Height="40" FontSize="16" Bold="true" Align="Center" />
//       <Field Name="ReportNO" Section="Header"    Text="" Left="0" Top="45" Width="300" Height="20" />
//       <Field Name="hName"   Section="PageHeader" Text="姓名" Left="0" Top="0" Width="120" Height="22" Border="true" Align="Center" />
//       <Field Name="fName"   Section="Detail"     Column="NAME" Left="0" Top="0" Width="120" Height="22" Border="true" />
//       <Field Name="fSum"    Section="Detail"     Column="FEE" Format="#,##0.00" Align="Right" ... />
//       <Field Name="Sign"    Section="Footer"     Text="经办人：" ... />
//       <Field Name="Mark"    Section="Header"     Text="√" Visible="false" ... />   (hidden until code sets Visible)
//     </Report>
//   </Reports>
//
// Sections: Header (top of page 1), PageHeader (top of every page), Detail (once per record of
// DataSource.Recordset), Footer (after the last record). A field shows its Column of the current
// record (the first record outside Detail) or its Text; Fields[name].Value replaces the text and
// Visible/Font.Size change the field. Document is a PrintDocument that prints the pages; Render()
// lays the pages out in advance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Xml;

namespace C1.Win.C1Report
{
    public class C1Report
    {
        readonly FieldCollection _fields = new FieldCollection();
        readonly DataSource _dataSource = new DataSource();
        PrintDocument _document;
        bool _landscape;
        int _detailHeight = 22;
        List<List<KeyValuePair<Field, PointF>>> _pages;
        int _printPage;

        public FieldCollection Fields { get { return _fields; } }
        public DataSource DataSource { get { return _dataSource; } }
        public string Tag { get; set; }
        public string ReportName { get; private set; }

        public void Load(string fileName, string reportName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlElement report = null;
            foreach (XmlElement e in doc.GetElementsByTagName("Report"))
                if (e.GetAttribute("Name") == reportName) report = e;
            if (report == null) throw new ArgumentException("Report not found: " + reportName, "reportName");
            ReportName = reportName;
            _fields.List.Clear();
            _landscape = Attr(report, "Landscape") == "true";
            if (Attr(report, "DetailHeight").Length > 0) _detailHeight = int.Parse(Attr(report, "DetailHeight"), CultureInfo.InvariantCulture);
            foreach (XmlElement e in report.GetElementsByTagName("Field"))
            {
                Field f = new Field
                {
                    Name = Attr(e, "Name"),
                    Section = Attr(e, "Section").Length > 0 ? Attr(e, "Section") : "Detail",
                    Text = Attr(e, "Text"),
                    Column = Attr(e, "Column"),
                    Format = Attr(e, "Format"),
                    Align = Attr(e, "Align"),
                    Border = Attr(e, "Border") == "true",
                    Visible = Attr(e, "Visible") != "false",
                    Bounds = new Rectangle(Num(e, "Left", 0), Num(e, "Top", 0), Num(e, "Width", 100), Num(e, "Height", 20)),
                };
                f.Font.Size = Num(e, "FontSize", 10);
                f.Font.Bold = Attr(e, "Bold") == "true";
                _fields.List.Add(f);
            }
            _pages = null;
        }

        static string Attr(XmlElement e, string name) { return e.GetAttribute(name); }
        static int Num(XmlElement e, string name, int def)
        {
            string s = e.GetAttribute(name);
            return s.Length == 0 ? def : (int)float.Parse(s, CultureInfo.InvariantCulture);
        }

        public PrintDocument Document
        {
            get
            {
                if (_document == null)
                {
                    _document = new PrintDocument();
                    _document.BeginPrint += delegate { _printPage = 0; if (_pages == null) Render(); };
                    _document.QueryPageSettings += (s, e) => e.PageSettings.Landscape = _landscape;
                    _document.PrintPage += Document_PrintPage;
                }
                _document.DefaultPageSettings.Landscape = _landscape;
                _document.DocumentName = ReportName ?? string.Empty;
                return _document;
            }
        }

        /// <summary>Lays the records out into pages.</summary>
        public void Render()
        {
            Rectangle page;
            Margins m;
            try
            {
                page = Document.DefaultPageSettings.Bounds;
                m = Document.DefaultPageSettings.Margins;
            }
            catch (InvalidPrinterException)
            {
                // No printer to ask: lay out on A4 with the usual one-inch margins.
                page = _landscape ? new Rectangle(0, 0, 1169, 827) : new Rectangle(0, 0, 827, 1169);
                m = new Margins(100, 100, 100, 100);
            }
            int pageBottom = page.Height - m.Bottom;
            IList rows = Records();
            _pages = new List<List<KeyValuePair<Field, PointF>>>();
            List<KeyValuePair<Field, PointF>> current = null;
            int y = 0;
            Func<string, int> height = delegate (string section)
            {
                int h = 0;
                foreach (Field f in _fields.List) if (f.Section == section && f.Visible) h = Math.Max(h, f.Bounds.Bottom);
                return section == "Detail" ? Math.Max(h, _detailHeight) : h;
            };
            Action<string, object> place = delegate (string section, object record)
            {
                foreach (Field f in _fields.List)
                    if (f.Section == section && f.Visible)
                        current.Add(new KeyValuePair<Field, PointF>(f.WithText(f.TextFor(record)), new PointF(m.Left + f.Bounds.X, y + f.Bounds.Y)));
                y += height(section);
            };
            Action<object> newPage = delegate (object record)
            {
                current = new List<KeyValuePair<Field, PointF>>();
                _pages.Add(current);
                y = m.Top;
                if (_pages.Count == 1) place("Header", record);
                place("PageHeader", record);
            };
            object first = rows.Count > 0 ? rows[0] : null;
            newPage(first);
            foreach (object record in rows)
            {
                if (y + height("Detail") > pageBottom) newPage(record);
                place("Detail", record);
            }
            if (y + height("Footer") > pageBottom) newPage(first);
            place("Footer", first);
        }

        IList Records()
        {
            object rs = _dataSource.Recordset;
            if (rs is DataTable) return ((DataTable)rs).DefaultView;
            if (rs is DataView) return (DataView)rs;
            return new object[0];
        }

        void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (_pages == null) Render();
            if (_printPage < _pages.Count)
                foreach (var item in _pages[_printPage]) item.Key.Draw(e.Graphics, item.Value);
            _printPage++;
            e.HasMorePages = _printPage < _pages.Count;
        }
    }

    public class DataSource
    {
        /// <summary>The records: a DataTable or DataView.</summary>
        public object Recordset { get; set; }
    }

    public class FieldFont
    {
        public float Size { get; set; }
        public bool Bold { get; set; }
    }

    public class Field
    {
        string _value;
        public Field() { Visible = true; Font = new FieldFont(); }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public FieldFont Font { get; private set; }
        /// <summary>Fixed text of the field; setting it replaces the bound column.</summary>
        public string Value { get { return _value ?? Text; } set { _value = value; } }
        internal string Section, Text, Column, Format, Align;
        internal bool Border;
        internal Rectangle Bounds;
        string _shown;

        internal string TextFor(object record)
        {
            if (_value != null || string.IsNullOrEmpty(Column)) return Value;
            DataRowView drv = record as DataRowView;
            if (drv == null || !drv.DataView.Table.Columns.Contains(Column)) return string.Empty;
            object v = drv[Column];
            if (!string.IsNullOrEmpty(Format) && v is IFormattable) return ((IFormattable)v).ToString(Format, CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        internal Field WithText(string text)
        {
            Field f = (Field)MemberwiseClone();
            f._shown = text;
            return f;
        }

        internal void Draw(Graphics g, PointF at)
        {
            RectangleF r = new RectangleF(at, Bounds.Size);
            // Every field is drawn in SimSun, at its own size and weight, because this stub keeps
            // no font family per field; the real C1Report draws each field in the font named in
            // its definition.
            using (StringFormat sf = new StringFormat())
            using (Font font = new System.Drawing.Font("SimSun", Font.Size <= 0 ? 10 : Font.Size, Font.Bold ? FontStyle.Bold : FontStyle.Regular))
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = Align == "Center" ? StringAlignment.Center : Align == "Right" ? StringAlignment.Far : StringAlignment.Near;
                g.DrawString(_shown ?? string.Empty, font, Brushes.Black, RectangleF.Inflate(r, -2, 0), sf);
                if (Border) g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            }
        }
    }

    public class FieldCollection : IEnumerable
    {
        internal readonly List<Field> List = new List<Field>();
        public int Count { get { return List.Count; } }
        public Field this[string name]
        {
            get
            {
                foreach (Field f in List) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
                throw new ArgumentException("Field not found: " + name);
            }
        }
        public Field this[int index] { get { return List[index]; } }
        public bool Contains(string name)
        {
            foreach (Field f in List) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }
}
