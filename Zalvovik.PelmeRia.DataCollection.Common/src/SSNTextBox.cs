using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.Common 
{
    public class SSNTextBox : TextBox
    {
        private IContainer components;

        public SSNTextBox()
        {

            InitializeComponent();
            CharacterCasing = CharacterCasing.Upper;
            // 18 admits both the short form and the 18-character form that SSNHelper also
            // accepts.
            MaxLength = 18;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            //当只允许输入大写字母时，在实际输入时将无法控制键盘输入，需要使用正则表达式替换原始信息
            Int32 index = SelectionStart;
            // Pasted text and IME input get past the casing setting, so anything other than
            // letters and digits is removed here and the text is upper-cased.
            Text = Regex.Replace(Text, "[^a-zA-Z0-9]", string.Empty).ToUpper();
            // Putting the caret back keeps it from jumping to the start when Text is reset; after
            // removals it can land past the edited spot.
            Select(index, 0);
            // Setting Text above raises this handler again; the second pass finds nothing to
            // change.
            base.OnTextChanged(e);
        }

        /// <summary>
        /// This constructor leaves upper-casing and MaxLength at their defaults; only filtering in
        /// OnTextChanged applies.
        /// </summary>
        public SSNTextBox(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        public override string Text
        {
            get
            {
                return base.Text.ToUpper();
            }
            set
            {
                // Null becomes an empty string, so Text never returns null.
                base.Text = value == null ? string.Empty : value.ToUpper();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

        }
        #endregion
    }
}
