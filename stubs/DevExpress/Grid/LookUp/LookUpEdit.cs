// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid.LookUp), which NuGet does not serve.
using System.Windows;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid.LookUp
{
    /// <summary>A drop-down list of the rows of ItemsSource (a ComboBoxEdit); AutoPopulateColumns is kept for the drop-down's columns.</summary>
    public class LookUpEdit : ComboBoxEdit
    {
        public static readonly DependencyProperty AutoPopulateColumnsProperty =
            DependencyProperty.Register(nameof(AutoPopulateColumns), typeof(bool), typeof(LookUpEdit), new FrameworkPropertyMetadata(true));

        public bool AutoPopulateColumns
        {
            get { return (bool)GetValue(AutoPopulateColumnsProperty); }
            set { SetValue(AutoPopulateColumnsProperty, value); }
        }
    }
}
