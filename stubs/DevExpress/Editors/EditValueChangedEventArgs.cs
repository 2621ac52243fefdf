// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>EditValue of an editor before and after a change.</summary>
    public class EditValueChangedEventArgs : RoutedEventArgs
    {
        public EditValueChangedEventArgs(RoutedEvent routedEvent, object oldValue, object newValue) : base(routedEvent)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
}
