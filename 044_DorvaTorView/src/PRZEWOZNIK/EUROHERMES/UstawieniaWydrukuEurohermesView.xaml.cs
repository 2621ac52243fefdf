/*
 * Code-behind of a WPF UserControl; its constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuEurohermesView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuEurohermesView : UserControl
    {
        public UstawieniaWydrukuEurohermesView()
        {
            InitializeComponent();
        }
    }
}
