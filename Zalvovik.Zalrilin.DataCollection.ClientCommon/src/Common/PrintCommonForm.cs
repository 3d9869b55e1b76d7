/*
 * A maximized form that hosts a C1PrintPreviewControl filling the client area, together with a
 * C1Report instance. Callers configure the report and the preview through the two read-only
 * properties, which expose the same objects for the form's whole life.
 */
using System.Windows.Forms;
using C1.Win.C1Preview;
using C1.Win.C1Report;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 公共打印预览窗口（C1Report报表 + 打印预览）
    /// </summary>
    public class PrintCommonForm : Form
    {
        private C1Report report;
        private C1PrintPreviewControl printPreview;

        public PrintCommonForm()
        {
            this.report = new C1Report();
            this.printPreview = new C1PrintPreviewControl();
            // Fill docking makes the preview track the maximized window, so the 800 by 600 client
            // size only serves as the restored size.
            this.printPreview.Dock = DockStyle.Fill;

            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.printPreview);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Text = "打印预览";
        }

        /// <summary>
        /// 报表
        /// </summary>
        public C1Report Report
        {
            get { return this.report; }
        }

        /// <summary>
        /// 打印预览控件
        /// </summary>
        public C1PrintPreviewControl PrintPreview
        {
            get { return this.printPreview; }
        }
    }
}
