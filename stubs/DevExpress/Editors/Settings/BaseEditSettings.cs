// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors.Settings), which NuGet does not serve.
using System;
using System.Windows;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>How a grid column shows and edits its values.</summary>
    public abstract class BaseEditSettings : DependencyObject
    {
        public virtual string GetDisplayText(object value)
        {
            return Convert.ToString(value);
        }
    }
}
