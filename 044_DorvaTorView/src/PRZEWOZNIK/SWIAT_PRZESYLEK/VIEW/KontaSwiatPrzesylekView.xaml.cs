using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW
{
    /// <inheritdoc cref="DXWindow" />
    /// <summary>
    ///     Logika interakcji dla klasy KontaSwiatPrzesylekView.xaml
    /// </summary>
    public partial class KontaSwiatPrzesylekView : DXWindow
    {
        /// <inheritdoc />
        /// <summary>
        ///     Tworzy obiekt klasy
        ///     <see
        ///         cref="T:DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW.KontaSwiatPrzesylekView" />
        /// </summary>
        public KontaSwiatPrzesylekView(IBazaUstawien bazaUstawien)
        {
            // Each window creates its own view model from the given settings store, so accounts
            // are read fresh whenever it opens.
            InitializeComponent();
            DataContext = new KontaSwiatPrzesylekViewModel(bazaUstawien);
        }
    }
}
