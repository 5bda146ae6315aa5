/*
 * Switches the current thread's UI culture, then reapplies the form's localized resources in three
 * passes: the form itself under "$this", every named control recursively, and each ToolStripItem
 * field found by reflection. The reflection pass is needed because menu items are not children in
 * Controls.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
namespace USBHandleKeyBoard_14.MultipleLanguage
{
    /// <summary>
    /// 切换界面语言：设置界面文化，并把该文化的窗体资源（如 "button2.Text"，窗体本身用 "$this"）
    /// 应用到窗体、所有子控件和窗体的菜单项上。找不到的资源回退到中性（中文）资源。
    /// </summary>
    public class SetLanguage
    {
        public static void SetLang(string cultureName, Form form, Type formType)
        {
            CultureInfo culture = new CultureInfo(cultureName);
            // Resource lookups later on this thread follow the new culture as well.
            Thread.CurrentThread.CurrentUICulture = culture;
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this", culture);
            ApplyControls(form, resources, culture);
            // 右键菜单等不在控件树里，按窗体的字段找到菜单项
            foreach (FieldInfo field in formType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // NonPublic lets the private designer fields be found. A null field fails the
                // is-pattern, and an unnamed item is skipped because it has no resource key.
                if (typeof(ToolStripItem).IsAssignableFrom(field.FieldType) && field.GetValue(form) is ToolStripItem item && !string.IsNullOrEmpty(item.Name))
                {
                    resources.ApplyResources(item, item.Name, culture);
                }
            }
        }

        private static void ApplyControls(Control parent, ComponentResourceManager resources, CultureInfo culture)
        {
            foreach (Control control in parent.Controls)
            {
                if (!string.IsNullOrEmpty(control.Name))
                {
                    resources.ApplyResources(control, control.Name, culture);
                }
                // Recurses even when the parent is unnamed, so named children inside an unnamed
                // container are still localized.
                ApplyControls(control, resources, culture);
            }
        }
    }
}
