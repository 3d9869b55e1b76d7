// Test helper: shows a form, reaches its controls and calls its own handlers by name, as a click calls them.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace DataCollection.Tests
{
    public static class FormDriver
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Shows the form; a message box raised while it loads fails the test with its text.</summary>
        public static T Open<T>(T form) where T : Form
        {
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => { form.Show(); Application.DoEvents(); }));
            return form;
        }

        /// <summary>A control or other field declared on the form's class or a class it derives from.</summary>
        public static object Field(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null) return field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        public static T Get<T>(object form, string field)
        {
            return (T)Field(form, field);
        }

        public static void Set(object form, string control, string text)
        {
            ((Control)Field(form, control)).Text = text;
        }

        public static string Text(object form, string control)
        {
            return ((Control)Field(form, control)).Text;
        }

        /// <summary>
        /// Calls a private handler of the form's class or a class it derives from as a click does (sender as given,
        /// empty event arguments) and throws what it throws.
        /// </summary>
        public static void Click(object form, string handler, object sender = null)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(handler, Members);
                if (method == null) continue;
                object args = method.GetParameters()[1].ParameterType == typeof(KeyEventArgs) ? new KeyEventArgs(Keys.None) : EventArgs.Empty;
                try
                {
                    method.Invoke(form, new[] { sender, args });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
            throw new MissingMethodException(form.GetType().Name, handler);
        }
    }
}
