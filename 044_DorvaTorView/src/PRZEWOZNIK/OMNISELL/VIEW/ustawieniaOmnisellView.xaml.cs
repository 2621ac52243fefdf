/*
 * Window for Omnisell settings, whose DataContext is a new UstawieniaOmnisellViewModel built on
 * the settings store passed in.
 */
using System.Windows;
using DorvaTor.ModelSTD.USTAWIENIA;

using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaOmnisellView.xaml
    /// </summary>
    public partial class UstawieniaOmnisellView : DXWindow
    {
        public UstawieniaOmnisellView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new UstawieniaOmnisellViewModel(bazaUstawien);
        }
    }
}
