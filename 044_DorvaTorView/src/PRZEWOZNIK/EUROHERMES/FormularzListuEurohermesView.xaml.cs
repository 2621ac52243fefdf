/*
 * Code-behind for the Eurohermes shipment form view; it only loads its XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public partial class FormularzListuEurohermesView : UserControl
    {
        public FormularzListuEurohermesView()
        {
            InitializeComponent();
        }
    }
}
