/*
 * Holds the items offered for selection and the one currently selected, with the first item
 * selected at start. PrzedZapisem allows saving only while an item is selected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.KOMPLETACJA
{
    /// <summary>
    /// Model widoku wyboru towaru do kompletacji
    /// </summary>
    public class WyborTowaruDoKompletacjiViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Lista towarów do wyświetlenia
        /// </summary>
        private ObservableCollection<IPozycjaDoKompletacji> _wyswietloneTowary;
        public ObservableCollection<IPozycjaDoKompletacji> WyswietloneTowary
        {
            get => _wyswietloneTowary;
            set
            {
                if (Equals(_wyswietloneTowary, value))
                    return;

                _wyswietloneTowary = value;
                RaisePropertyChanged(() => WyswietloneTowary);
            }
        }

        private IPozycjaDoKompletacji _wybranyTowar;

        public IPozycjaDoKompletacji WybranyTowar
        {
            get => _wybranyTowar;
            set
            {
                if (Equals(_wybranyTowar, value))
                    return;

                _wybranyTowar = value;
                RaisePropertyChanged(() => WybranyTowar);
            }
        }

        public WyborTowaruDoKompletacjiViewModel(List<IPozycjaDoKompletacji> towary)
        {
            // The incoming list is turned into an ObservableCollection for the grid binding.
            WyswietloneTowary = towary.ToObservableCollection();
            // The first item is selected in advance so Enter or save can confirm straight away. An
            // empty list leaves the selection null, and PrzedZapisem then returns false.
            WybranyTowar = WyswietloneTowary.FirstOrDefault();
        }


        public override bool PrzedZapisem()
        {
            // Saving is blocked while nothing is selected, so a saved result always carries a
            // non-null WybranyTowar.
            return WybranyTowar != null;
        }
    }
}
