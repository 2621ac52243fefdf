using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Grid;
using DorvaTor.View.ZLECENIA.VIEWMODEL;

namespace DorvaTor.View.ZLECENIA.VIEW
{
    /// <summary>
    /// Interaction logic for ZlecenieView.xaml
    /// </summary>
    public partial class ZlecenieView
    {
        /// <summary>
        /// Konstruktor kontrolki wyświetlającej informacje o istniejącym/tworzonym zleceniu
        /// </summary>
        public ZlecenieView(ZlecenieViewModel vm)
        {
            this.InitializeComponent();
            // The grids bind to WyswietlaneZlecenie.Pozycje and WyswietlaneZlecenie.Platnosci, so
            // the view model must expose WyswietlaneZlecenie.
            this.DataContext = vm;
        }
    }
}
