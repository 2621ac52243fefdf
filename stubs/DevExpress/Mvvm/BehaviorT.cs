// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI.Interactivity), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>A behavior for elements of type T.</summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        public new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }
}
