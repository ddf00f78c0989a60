/*
 * Switches a form to another UI culture at run time. It sets the thread's UI culture, then
 * reapplies the form type's resources to the form itself, recursively to its child controls, and
 * to every ToolStrip-typed field with its nested menu items. Resources are looked up by each
 * component's Name, so names must match the resource keys.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// 界面语言切换：按窗体类型的资源重新设置窗体、控件与菜单项
    /// </summary>
    public static class ChangLanguage
    {
        public static void SetLang(string lang, Form form, Type formType)
        {
            // new CultureInfo throws for a name it does not recognise, before any UI is touched.
            CultureInfo culture = new CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = culture;
            ComponentResourceManager res = new ComponentResourceManager(formType);
            res.ApplyResources(form, "$this", culture);
            ApplyControls(form.Controls, res, culture);
            // 菜单、工具栏、状态栏与右键菜单（右键菜单不在Controls中）
            foreach (FieldInfo fi in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                // Every ToolStrip-typed field found by reflection, public or not, is reapplied
                // when non-null, which also reaches MenuStrip and ContextMenuStrip fields.
                if (typeof(ToolStrip).IsAssignableFrom(fi.FieldType))
                {
                    ToolStrip ts = fi.GetValue(form) as ToolStrip;
                    if (ts != null)
                    {
                        res.ApplyResources(ts, ts.Name, culture);
                        ApplyItems(ts.Items, res, culture);
                    }
                }
            }
        }

        private static void ApplyControls(Control.ControlCollection controls, ComponentResourceManager res, CultureInfo culture)
        {
            foreach (Control c in controls)
            {
                if (c is Form)
                {
                    continue; // 嵌入的窗体自己处理语言
                }
                res.ApplyResources(c, c.Name, culture);
                ApplyControls(c.Controls, res, culture);
            }
        }

        private static void ApplyItems(ToolStripItemCollection items, ComponentResourceManager res, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                // Each item is applied before its drop-down children, so a whole menu tree is
                // reached from the strip's top items.
                res.ApplyResources(item, item.Name, culture);
                ToolStripDropDownItem dd = item as ToolStripDropDownItem;
                if (dd != null)
                {
                    ApplyItems(dd.DropDownItems, res, culture);
                }
            }
        }
    }
}
