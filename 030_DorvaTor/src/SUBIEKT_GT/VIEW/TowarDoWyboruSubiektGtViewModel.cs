using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The choice of one product among those sharing a barcode: the products (symbol, name,
    /// description), the chosen one in WybranyTowar; Zapisz takes it, Anuluj leaves CzyZapisany false.
    /// </summary>
    public class TowarDoWyboruSubiektGtViewModel : UstawieniaViewModelBase
    {
        public TowarDoWyboruSubiektGtViewModel(List<TowarSubiektGt> towary)
        {
            Towary = new ObservableCollection<TowarDoWyboruSubiektGt>((towary ?? new List<TowarSubiektGt>()).Select(x => new TowarDoWyboruSubiektGt()
            {
                Id = x.IdTowaru,
                Symbol = x.SymbolTowaru,
                Nazwa = x.NazwaTowaru,
                Opis = x.OpisTowaru
            }));
            WybranyTowar = Towary.FirstOrDefault();
        }

        public ObservableCollection<TowarDoWyboruSubiektGt> Towary { get; }

        private TowarDoWyboruSubiektGt _wybranyTowar;
        public TowarDoWyboruSubiektGt WybranyTowar
        {
            get => _wybranyTowar;
            set
            {
                if (Equals(_wybranyTowar, value))
                    return;
                _wybranyTowar = value;
                OnPropertyChanged(nameof(WybranyTowar));
            }
        }

        /// <summary>
        /// Only a chosen product can be taken.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return WybranyTowar != null;
        }
    }
}
