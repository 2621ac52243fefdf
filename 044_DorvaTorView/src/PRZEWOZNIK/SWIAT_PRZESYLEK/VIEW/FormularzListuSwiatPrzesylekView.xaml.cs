using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW
{
    /// <inheritdoc cref="DXWindow" />
    /// <summary>
    ///     Logika interakcji dla klasy FormularzListuSwiatPrzesylekView.xaml
    /// </summary>
    public partial class FormularzListuSwiatPrzesylekView : DXWindow
    {
        /// <inheritdoc />
        /// <summary>
        ///     Tworzy obiekt klasy <see cref="T:DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW.FormularzListuSwiatPrzesylekView" />
        /// </summary>
        public FormularzListuSwiatPrzesylekView(FormularzListuSwiatPrzesylekViewModel vm)
        {
            // The view model is set after InitializeComponent so bindings resolve against it once
            // the XAML is loaded.
            InitializeComponent();
            DataContext = vm;
        }
    }
}
