/*
 * Code-behind for the PWR accounts view: it builds the XAML content and binds it to a new
 * KontaPWRViewModel made from the settings store it receives.
 */
using System.Windows;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEW
{
    public partial class KontaPWRView
    {
        public KontaPWRView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();

            DataContext = new KontaPWRViewModel(bazaUstawien);

        }
    }
}
