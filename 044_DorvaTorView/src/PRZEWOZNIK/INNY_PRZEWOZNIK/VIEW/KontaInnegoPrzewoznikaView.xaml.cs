/*
 * Opens the accounts editor window and binds its XAML to a KontaInnegoPrzewoznikaViewModel that
 * loads its data from the given settings store.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW
{
    /// <summary>
    /// Interaction logic for KontaInnegoPrzewoznikaView.xaml
    /// </summary>
    public partial class KontaInnegoPrzewoznikaView : DXWindow
    {
        public KontaInnegoPrzewoznikaView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new KontaInnegoPrzewoznikaViewModel(bazaUstawien);
        }
    }
}
