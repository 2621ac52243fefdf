/*
 * Window for managing DHL accounts that creates its own view model from the settings store passed
 * in.
 */
using System.Windows;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DevExpress.Xpf.Core;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEW
{
    /// <summary>
    /// Interaction logic for KontaDhlView.xaml
    /// </summary>
    public partial class KontaDhlView : DXWindow
    {
        public KontaDhlView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            // The view model is built here, so callers supply only the settings store and never
            // set DataContext themselves.
            this.DataContext = new KontaDhlViewModel(bazaUstawien);
        }
    }
}
