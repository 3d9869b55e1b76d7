/*
 * Opens or reuses a business form from another form. It looks for an MDI sibling of exactly the
 * requested type and creates one if none exists. It then pushes string values into named
 * properties by reflection and finally restores and brings the form forward.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 业务窗体之间打开窗体
    /// </summary>
    public static class FormCommon
    {
        /// <summary>
        /// 打开窗体并按属性名设置传入的值：与 owner 同属一个MDI主窗体时作为其子窗口，同类窗体已打开则设置值后激活
        /// </summary>
        /// <param name="owner">调用窗体</param>
        /// <param name="type">要打开的窗体类型</param>
        /// <param name="propertyNames">属性名</param>
        /// <param name="propertyValues">与属性名按位置对应的值</param>
        public static void FormInstance(Form owner, Type type, string[] propertyNames, string[] propertyValues)
        {
            Form form = null;
            if (owner.MdiParent != null)
            {
                foreach (Form f in owner.MdiParent.MdiChildren)
                {
                    // Types are compared exactly, so an open subclass of the requested type is not
                    // reused.
                    if (f.GetType().Equals(type))
                    {
                        form = f;
                        break;
                    }
                }
            }
            bool isNew = form == null;
            if (isNew)
            {
                form = (Form)Activator.CreateInstance(type);
                // When owner has no MDI parent, no search is made and the new form becomes a
                // top-level window.
                form.MdiParent = owner.MdiParent;
            }
            for (int i = 0; i < propertyNames.Length; i++)
            {
                // Properties are set before Show, so a new form gets them before its Load runs.
                // propertyValues needs at least as many entries as propertyNames, and a property
                // that is missing or cannot take a string throws.
                type.InvokeMember(propertyNames[i], BindingFlags.SetProperty, null, form, new object[] { propertyValues[i] });
            }
            if (form.WindowState == FormWindowState.Minimized)
            {
                // A reused form that is minimized is restored first, so that activating it makes
                // it visible.
                form.WindowState = FormWindowState.Normal;
            }
            form.Show();
            form.Activate();
        }
    }
}
