/*
 * View model for a form that edits a ListPostInt. Its items are copied into an
 * ObservableCollection for the grid, and they are written back to the list's Pozycje only when
 * Zatwierdzone runs. Four collections of enum values feed the pickers. A command searches the base
 * class's contractor sources and places the result on the list as its Odbiorca. Package count and
 * weight are read directly from the list's Miejsc and Waga fields.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;


namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    public class FormularzListuPostIntViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// The list being edited, which also supplies the package count and weight and receives the
        /// chosen recipient.
        /// </summary>
        private ListPostInt _wyswietlonyList;
        /// <summary>
        /// Working copy of the list's Pozycje. Edits stay here until Zatwierdzone copies them back.
        /// </summary>
        private ObservableCollection<PozycjaPostInt> _wyswietloneTowary;
        private PozycjaPostInt _wybranyTowar;
        private ObservableCollection<TypOdbiorcyPostInt> _dostepneTypyOdbiorcy;
        private ObservableCollection<TypDostawyPostInt> _dostepneTypyDostawy;
        private ObservableCollection<TypZwrotuPostInt> _dostepneTypyZwrotu;
        private ObservableCollection<RodzajDoreczeniaPostInt> _dostepneRodzajeDoreczenia;

        /// <summary>
        /// czyTrybPodgladu is negated before it reaches the base, so preview mode (true) passes
        /// false. All the service arguments are handed through to the base unchanged.
        /// </summary>
        public FormularzListuPostIntViewModel(ListPostInt list, string komunikaty, bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan, FunkcjeWWersjachProduktu funkcjeWWersjach, IBazaUstawien bazaUstawien) 
            : base(stan, !czyTrybPodgladu,komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeWWersjach, bazaUstawien)
        {
            WyswietlonyList = list;
            // list is dereferenced here, so a null list throws NullReferenceException even though
            // the assignment above succeeds.
            WyswietloneTowary = list.Pozycje.ToObservableCollection();
            // Each picker collection is built from every value of its enum type by EnumExtension.
            DostepneTypyOdbiorcy = EnumExtension.GetObservableCollection<TypOdbiorcyPostInt>();
            DostepneTypyDostawy = EnumExtension.GetObservableCollection<TypDostawyPostInt>();
            DostepneTypyZwrotu = EnumExtension.GetObservableCollection<TypZwrotuPostInt>();
            DostepneRodzajeDoreczenia = EnumExtension.GetObservableCollection<RodzajDoreczeniaPostInt>();
        }

        public ListPostInt WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                // object.Equals skips the update, and its notifications, when the same reference
                // or an equal value is assigned, null to null included.
                if (object.Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                // WyszukajOdbiorce is also signalled, so bindings re-read it and get a new
                // RelayCommand tied to the new list.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<PozycjaPostInt> WyswietloneTowary
        {
            get => _wyswietloneTowary;
            set
            {
                if (object.Equals(_wyswietloneTowary, value)) return;
                _wyswietloneTowary = value;
                OnPropertyChanged("WyswietloneTowary");
            }
        }
        public PozycjaPostInt WybranyTowar
        {
            get => _wybranyTowar;
            set
            {
                if (object.Equals(_wybranyTowar, value)) return;
                _wybranyTowar = value;
                OnPropertyChanged("WybranyTowar");
            }
        }

        public ObservableCollection<TypOdbiorcyPostInt> DostepneTypyOdbiorcy
        {
            get => _dostepneTypyOdbiorcy;
            set
            {
                if (object.Equals(_dostepneTypyOdbiorcy, value)) return;
                _dostepneTypyOdbiorcy = value;
                OnPropertyChanged("DostepneTypyOdbiorcy");
            }
        }

        public ObservableCollection<TypDostawyPostInt> DostepneTypyDostawy
        {
            get => _dostepneTypyDostawy;
            set
            {
                if (object.Equals(_dostepneTypyDostawy, value)) return;
                _dostepneTypyDostawy = value;
                OnPropertyChanged("DostepneTypyDostawy");
            }
        }

        public ObservableCollection<TypZwrotuPostInt> DostepneTypyZwrotu
        {
            get => _dostepneTypyZwrotu;
            set
            {
                if (object.Equals(_dostepneTypyZwrotu, value)) return;
                _dostepneTypyZwrotu = value;
                OnPropertyChanged("DostepneTypyZwrotu");
            }
        }

        public ObservableCollection<RodzajDoreczeniaPostInt> DostepneRodzajeDoreczenia
        {
            get => _dostepneRodzajeDoreczenia;
            set
            {
                if (object.Equals(_dostepneRodzajeDoreczenia, value)) return;
                _dostepneRodzajeDoreczenia = value;
                OnPropertyChanged("DostepneRodzajeDoreczenia");
            }
        }

        public System.Windows.Input.ICommand WyszukajOdbiorce
        {
            // Each read builds a new RelayCommand, and its can-execute check always returns true.
            get { return new RelayCommand(WyszukajOdbiorceExecute, () => true); }
        }

        public void WyszukajOdbiorceExecute()
        {
            // A cancelled or empty search returns null and leaves the current recipient in place.
            var odbiorca = WyszukajOdbiorceWZrodle();
            if (odbiorca != null)
                WyswietlonyList.Odbiorca = odbiorca;
        }

        private OdbiorcaPostInt WyszukajOdbiorceWZrodle()
        {
            // The search is scoped by the list's MetodaEksportu, and the base method's null result
            // is passed straight on.
            var odp = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (odp == null)
                return null;

            // This is a direct cast, so a non-null result of any other type throws
            // InvalidCastException instead of returning null.
            return (OdbiorcaPostInt)odp;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        protected override int GetLiczbaPaczek()
        {
            // The count comes straight from Miejsc and is not derived from a package collection.
            return WyswietlonyList.Miejsc;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // The weight in kilograms is the list's Waga as stored, with nothing summed from the
            // items.
            return WyswietlonyList.Waga;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            
        }

        protected override void UsunWszystkiePaczki()
        {
            
        }

        protected override void UsunOstatniaPaczke()
        {
            
        }

        protected override void UsunWybranaPaczke()
        {
            
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // This always returns true, so this check never blocks confirmation.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // ToList makes a new List, so later edits to the ObservableCollection stay off Pozycje
            // until the next confirmation.
            WyswietlonyList.Pozycje = _wyswietloneTowary.ToList();
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            
        }
    }
}
