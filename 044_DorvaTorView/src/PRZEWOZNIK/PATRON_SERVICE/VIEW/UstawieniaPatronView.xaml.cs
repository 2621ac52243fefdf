/*
 * Settings window for Patron Service whose data context is a new UstawieniaPatronViewModel built
 * from the given settings store; the view keeps no other reference to that view model.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaPatronView.xaml
    /// </summary>
    public partial class UstawieniaPatronView : DXWindow
    {
        public UstawieniaPatronView(IBazaUstawien bazaUstawien)
        {
            this.InitializeComponent();
            this.DataContext = new UstawieniaPatronViewModel(bazaUstawien);
        }
    }
}
