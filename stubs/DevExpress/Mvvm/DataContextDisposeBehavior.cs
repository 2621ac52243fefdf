// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI), which NuGet does not serve.
using System;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Disposes the element's DataContext (when it is IDisposable) once the element is unloaded.</summary>
    public class DataContextDisposeBehavior : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Unloaded += Element_Unloaded;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Unloaded -= Element_Unloaded;
            base.OnDetaching();
        }

        private void Element_Unloaded(object sender, RoutedEventArgs e)
        {
            (AssociatedObject.DataContext as IDisposable)?.Dispose();
        }
    }
}
