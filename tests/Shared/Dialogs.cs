// Test helper: runs code that may show modal message boxes or file dialogs, answers each one and records its text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace DataCollection.Tests
{
    public static class Dialogs
    {
        /// <summary>Runs action; every message box it shows is answered with answer and its text recorded.</summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            return Answer(text => answer, null, action);
        }

        /// <summary>
        /// Runs action; message boxes are answered Yes (No when they offer printing) and the 审核表确认 dialog (a TConfirm)
        /// with OK. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> AnswerWithConfirm<TConfirm>(Action action) where TConfirm : Form
        {
            return Answer(text => text.Contains("打印") ? DialogResult.No : DialogResult.Yes, typeof(TConfirm), action);
        }

        private static List<string> Answer(Func<string, DialogResult> answer, Type confirm, Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        string message = (string)text.GetValue(f);
                        texts.Add(message);
                        f.DialogResult = answer(message);
                        f.Close();
                    }
                    else if (confirm != null && confirm.IsInstanceOfType(f))
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs action; the file dialog it shows is answered with path and OK.</summary>
        public static void FileDialogAnswer(string path, Action action)
        {
            FileDialogAnswer(dialog => path, action);
        }

        /// <summary>Runs action; the save dialog it shows is answered with its proposed file name in dir, which saved is given.</summary>
        public static void SaveFile(string dir, Action<string> saved, Action action)
        {
            FileDialogAnswer(dialog =>
            {
                string path = Path.Combine(dir, Path.GetFileName(dialog.FileName));
                saved(path);
                return path;
            }, action);
        }

        /// <summary>Runs action; each modal window it shows other than owner and the message boxes (the folder dialog) is answered OK.</summary>
        public static void FolderDialogAnswer(Form owner, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != owner && f.GetType().Name != "MessageBoxForm").ToArray())
                {
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static void FileDialogAnswer(Func<FileDialog, string> pathOf, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    FileDialog dialog = owner == null ? null : owner.GetValue(f) as FileDialog;
                    if (dialog == null) continue;
                    timer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = pathOf(dialog);
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
