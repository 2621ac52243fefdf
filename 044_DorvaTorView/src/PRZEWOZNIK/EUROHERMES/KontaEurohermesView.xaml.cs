/*
 * Code-behind for the Eurohermes accounts settings view; it does nothing beyond calling
 * InitializeComponent.
 */
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public partial class KontaEurohermesView : UserControl
    {
        public KontaEurohermesView()
        {
            InitializeComponent();
        }
    }
}
