using System.Collections.Generic;

using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.ZLECENIA.VIEWMODEL;

namespace DorvaTor.View.ZLECENIA.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaZlecenView.xaml
    /// </summary>
    public partial class UstawieniaZlecenView
    {
        /// <summary>
        /// Konstruktor okna ustawień zleceń
        /// </summary>
        /// <param name="pozycjePlatnosci">Słownik pozycji płatności</param>
        public UstawieniaZlecenView(List<WartoscSlownika> pozycjePlatnosci)
        {
            this.InitializeComponent();
            // The view builds its own view model. Callers pass only the payment dictionary, and
            // the saved settings are read inside the view model.
            this.DataContext = new UstawieniaZlecenViewModel(pozycjePlatnosci);
        }
    }
}
