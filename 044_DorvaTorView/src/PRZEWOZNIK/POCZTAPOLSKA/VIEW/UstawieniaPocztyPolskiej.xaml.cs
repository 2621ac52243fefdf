/*
 * Window that creates its view model from the settings store passed in and uses it as the binding
 * source once the XAML is initialized.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaPocztyPolskiej.xaml
    /// </summary>
    public partial class UstawieniaPocztyPolskiej : DXWindow
    {
        public UstawieniaPocztyPolskiej(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new UstawieniaPocztyPolskiejViewModel(bazaUstawien);
        }
    }
}
