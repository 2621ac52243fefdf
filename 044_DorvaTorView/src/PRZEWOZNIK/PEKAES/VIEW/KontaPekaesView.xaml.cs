/*
 * Code-behind for the account window, which builds its own view model from the history and the
 * location-symbol dictionary.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy KontaPekaesView.xaml
    /// </summary>
    public partial class KontaPekaesView : DXWindow
    {
        public KontaPekaesView(Historia historia)
        {
            InitializeComponent();
            // Only dictionary entries whose dictionary id is the location-symbol one reach the
            // view model; the remaining entries stay out.
            DataContext = new KontaPekaesViewModel(historia, historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SymbolLokalizacjiPekaes).ToList());
        }
    }
}
