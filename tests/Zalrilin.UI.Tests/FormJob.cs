// Test helper: opens a 001 form as the main windows do (Show, so Load runs) and calls its own handlers by name.
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Zalrilin.UI.Tests
{
    internal static class FormJob
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Shows the form; a message box raised while it loads fails the test with its text.</summary>
        public static T Open<T>(T form) where T : Form
        {
            Assert.Empty(DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => { form.Show(); Application.DoEvents(); }));
            return form;
        }

        /// <summary>Calls the form's handler (sender null, empty event arguments).</summary>
        public static void Click(Form form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, Members);
            object args = method.GetParameters()[1].ParameterType == typeof(KeyEventArgs) ? new KeyEventArgs(Keys.None) : EventArgs.Empty;
            try
            {
                method.Invoke(form, new object[] { null, args });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A control or other field of the form.</summary>
        public static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, Members).GetValue(form);
        }
    }
}
