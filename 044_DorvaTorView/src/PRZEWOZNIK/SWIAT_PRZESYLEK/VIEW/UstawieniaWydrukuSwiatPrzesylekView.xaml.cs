using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW
{
    /// <inheritdoc cref="DXWindow" />
    /// <summary>
    ///     Logika interakcji dla klasy UstawieniaWydrukuSwiatPrzesylekView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuSwiatPrzesylekView : DXWindow
    {
        /// <inheritdoc />
        /// <summary>
        ///     Tworzy obiekt klasy
        ///     <see
        ///         cref="T:DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW.UstawieniaWydrukuSwiatPrzesylekView" />
        /// </summary>
        public UstawieniaWydrukuSwiatPrzesylekView()
        {
            // No DataContext is set here, so bindings depend on whatever context the caller
            // assigns.
            InitializeComponent();
        }
    }
}
