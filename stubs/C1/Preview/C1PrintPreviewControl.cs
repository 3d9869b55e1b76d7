// Stands in for ComponentOne C1PrintPreviewControl (C1.Win.C1Preview): shows the pages of a
// PrintDocument (e.g. C1Report.Document). The pages are drawn by the document's own BeginPrint/
// PrintPage handlers onto A4 page images (100 dpi), so the preview also works where no printer is
// installed; the print button sends the document to a printer.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class C1PrintPreviewControl : UserControl
    {
        readonly FlowLayoutPanel _pages = new FlowLayoutPanel();
        readonly ToolStrip _tools = new ToolStrip();
        PrintDocument _document;

        public C1PrintPreviewControl()
        {
            _pages.Dock = DockStyle.Fill;
            _pages.AutoScroll = true;
            _pages.FlowDirection = FlowDirection.TopDown;
            _pages.WrapContents = false;
            _pages.BackColor = SystemColors.AppWorkspace;
            _tools.Dock = DockStyle.Top;
            // The toolbar has only this print button, while the real control's toolbar also offers
            // page navigation and zoom.
            _tools.Items.Add("打印", null, delegate
            {
                if (_document == null) return;
                using (PrintDialog dlg = new PrintDialog { Document = _document, UseEXDialog = true })
                    if (dlg.ShowDialog(this) == DialogResult.OK) _document.Print();
            });
            Controls.Add(_pages);
            Controls.Add(_tools);
        }

        /// <summary>The document whose pages are shown.</summary>
        public PrintDocument Document
        {
            get { return _document; }
            set { _document = value; ShowPages(); }
        }

        void ShowPages()
        {
            foreach (Control c in _pages.Controls) c.Dispose();
            _pages.Controls.Clear();
            if (_document == null) return;
            Type t = typeof(PrintDocument);
            BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
            t.GetMethod("OnBeginPrint", f).Invoke(_document, new object[] { new PrintEventArgs() });
            // Every page image is A4 at 100 dpi, and only the Landscape setting is taken from the
            // document's page settings, so the preview ignores the document's paper size and does
            // not match what a real preview shows for other paper sizes.
            Rectangle bounds = new Rectangle(0, 0, 827, 1169);
            PageSettings settings;
            try { settings = (PageSettings)_document.DefaultPageSettings.Clone(); if (settings.Landscape) bounds = new Rectangle(0, 0, 1169, 827); }
            catch (Exception) { settings = null; }
            Rectangle margins = Rectangle.Inflate(bounds, -100, -100);
            // At most 500 pages are rendered; any further pages the document reports through
            // HasMorePages are not shown.
            for (int page = 0; page < 500; page++)
            {
                Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
                PrintPageEventArgs e;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Display;
                    e = new PrintPageEventArgs(g, margins, bounds, settings);
                    t.GetMethod("OnPrintPage", f).Invoke(_document, new object[] { e });
                }
                _pages.Controls.Add(new PictureBox { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10), BorderStyle = BorderStyle.FixedSingle });
                if (!e.HasMorePages) break;
            }
            t.GetMethod("OnEndPrint", f).Invoke(_document, new object[] { new PrintEventArgs() });
        }
    }
}
