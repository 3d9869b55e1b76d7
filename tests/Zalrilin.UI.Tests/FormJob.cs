// Test helper: opens a Zalrilin BizForm form as the main windows do (Show, so Load runs) and calls its own handlers by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Input;
using DataCollection.Tests;
using Xunit;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalrilin.UI.Tests
{
    internal static class FormJob
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Shows the form; a message box raised while it loads fails the test with its text.</summary>
        public static T Open<T>(T form) where T : Form
        {
            return FormDriver.Open(form);
        }

        /// <summary>Calls the form's handler (sender null, empty event arguments).</summary>
        public static void Click(Form form, string handler)
        {
            FormDriver.Click(form, handler);
        }

        /// <summary>Opens the department box's drop-down with its button and picks the named department with Enter, as a user does.</summary>
        public static void PickDepartment(C1DropDownControl box, string name)
        {
            box.Controls.OfType<Button>().Single().PerformClick();
            DropDownTreeViewForm tree = (DropDownTreeViewForm)box.DropDownForm;
            Assert.True(tree.Visible, "the drop-down opens");
            tree.DropDownTreeView.SelectedNode = All(tree.DropDownTreeView.Nodes).First(n => n.Text == name);
            tree.GetType().GetMethod("dropDownTreeView_KeyDown", Members).Invoke(tree, new object[] { tree.DropDownTreeView, new KeyEventArgs(Keys.Enter) });
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        /// <summary>A control or other field of the form.</summary>
        public static T Get<T>(Form form, string field)
        {
            return FormDriver.Get<T>(form, field);
        }
    }
}
