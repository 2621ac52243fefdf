/*
 * Edits the goods lines of one SkyLogistic shipment list in a form built on the shared list-form
 * base class. The constructor shows deep copies of the list's goods in an observable collection,
 * so edits do not touch the model until Zatwierdzone writes that collection back into
 * ListaTowarowa. The base class's package overrides here do nothing or return zero, and approval
 * is always allowed. The recipient search passes the list's export method to the base search and
 * stores any result as the list's recipient.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL
{
    public class FormularzListuSkyLogisticViewModel : PRZEWOZNIK.COMON.FormularzListuViewModelBase
    {
        private ListSkyLogistic _wyswietlonyList;
        private ObservableCollection<TowarSkyLogictic> _wyswietloneTowary;
        private TowarSkyLogictic _wybranyTowar;
        private ObservableCollection<TypDostawySkyLogistic> _dostepneTypyDostawy;
        #region Właściwości

        public ListSkyLogistic WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                if (Equals(_wyswietlonyList, value))
                { return; }
                _wyswietlonyList = value;
                // The WyszukajOdbiorce getter builds a new RelayCommand on every read, so this
                // notification makes bindings fetch a fresh command for the new list.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }
        public ObservableCollection<TowarSkyLogictic> WyswietloneTowary
        {
            get => _wyswietloneTowary;
            set
            {
                if (Equals(_wyswietloneTowary, value))
                { return; }
                _wyswietloneTowary = value;
                OnPropertyChanged(nameof(WyswietloneTowary));
            }
        }
        public TowarSkyLogictic WybranyTowar
        {
            get => _wybranyTowar;
            set
            {
                if (Equals(_wybranyTowar, value))
                { return; }
                _wybranyTowar = value;
                OnPropertyChanged(nameof(WybranyTowar));
            }
        }
        public ObservableCollection<TypDostawySkyLogistic> DostepneTypyDostawy
        {
            get => _dostepneTypyDostawy;
            set
            {
                if (Equals(_dostepneTypyDostawy, value))
                { return; }
                _dostepneTypyDostawy = value;
                OnPropertyChanged(nameof(DostepneTypyDostawy));
            }  
        }
        #endregion
        #region Konstruktor
        public FormularzListuSkyLogisticViewModel(ListSkyLogistic list, string komunikat, bool czyEdycja, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, czyEdycja, komunikat, slownikPaczek, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            WyswietlonyList = list;

            // Both list and list.ListaTowarowa must be non-null here. Each goods item is copied
            // through KopiujTowar, so the form edits copies rather than the list's own items.
            WyswietloneTowary = new ObservableCollection<TowarSkyLogictic>(list.ListaTowarowa.Select(t => KopiujTowar(t)));
            // The delivery type choices come from the TypDostawySkyLogistic enum through
            // EnumExtension.
            DostepneTypyDostawy = EnumExtension.GetObservableCollection<TypDostawySkyLogistic>();
        }
        #endregion
        #region Metody
        protected override void UsunWszystkiePaczki()
        {
            
        }
        protected override void UsunOstatniaPaczke()
        {
            
        }
        protected override void UsunWybranaPaczke()
        {
            
        }

        protected override void DodajPaczkeZOpakowania(List<ModelSTD.OPAKOWANIA.Opakowanie> opakowania)
        {
          
        }

       
        /// <summary>
        /// No validation is done here, so confirming the form is never blocked by this check.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            
            return true;
        }

        protected override void Zatwierdzone()
        {
            // This replaces the list's goods with a new List holding the displayed copies. Edits,
            // duplicates and removals reach the model only at this point.
            WyswietlonyList.ListaTowarowa = WyswietloneTowary.ToList();
        }

       
        /// <summary>
        /// A goods line counts as selected when WybranyTowar is set.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranyTowar != null;
           
        }

        /// <summary>
        /// The goods are not counted as packages, so the base class always sees zero packages.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return 0;
        }

        /// <summary>
        /// For the same reason, the total package weight reported to the base class is always zero.
        /// </summary>
        protected override decimal GetWagaPaczekWKg()
        {
            return 0;
        }
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
        }


        /// <summary>
        /// The copy dereferences the selected item's DeklarowanaWartosc and Pobranie directly, so
        /// the selected item must have both set. New WartoscSkyLogistic objects are created for
        /// them, so changing the duplicate's amount leaves the original unchanged. The copy is
        /// added at the end of the list and does not become the selected item.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            TowarSkyLogictic towar = new TowarSkyLogictic();
            towar.DeklarowanaWartosc = new WartoscSkyLogistic();
            towar.DeklarowanaWartosc.Waluta = WybranyTowar.DeklarowanaWartosc.Waluta;
            towar.DeklarowanaWartosc.Kwota = WybranyTowar.DeklarowanaWartosc.Kwota;
            towar.Pobranie = new WartoscSkyLogistic();
            towar.Pobranie.Waluta = WybranyTowar.Pobranie.Waluta;
            towar.Pobranie.Kwota = WybranyTowar.Pobranie.Kwota;
            towar.KursDeklarowanejWartosci = WybranyTowar.KursDeklarowanejWartosci;
            towar.KursEUR = WybranyTowar.KursEUR;
            towar.KursPobrania = WybranyTowar.KursPobrania;
            towar.Nazwa = WybranyTowar.Nazwa;
            towar.Waga = WybranyTowar.Waga;
            towar.Liczba = WybranyTowar.Liczba;
            towar.Uwagi = WybranyTowar.Uwagi;
            towar.Codcn = WybranyTowar.Codcn;
            WyswietloneTowary.Add(towar);
        }

        /// <summary>
        /// Builds a copy whose two amount objects are new instances, while a null amount stays
        /// null. The other fields are assigned directly from the source.
        /// </summary>
        private static TowarSkyLogictic KopiujTowar(TowarSkyLogictic zrodlo)
        {
            TowarSkyLogictic towar = new TowarSkyLogictic();
            towar.DeklarowanaWartosc = zrodlo.DeklarowanaWartosc == null ? null : new WartoscSkyLogistic { Waluta = zrodlo.DeklarowanaWartosc.Waluta, Kwota = zrodlo.DeklarowanaWartosc.Kwota };
            towar.Pobranie = zrodlo.Pobranie == null ? null : new WartoscSkyLogistic { Waluta = zrodlo.Pobranie.Waluta, Kwota = zrodlo.Pobranie.Kwota };
            towar.KursDeklarowanejWartosci = zrodlo.KursDeklarowanejWartosci;
            towar.KursEUR = zrodlo.KursEUR;
            towar.KursPobrania = zrodlo.KursPobrania;
            towar.Nazwa = zrodlo.Nazwa;
            towar.Waga = zrodlo.Waga;
            towar.Liczba = zrodlo.Liczba;
            towar.Uwagi = zrodlo.Uwagi;
            towar.Codcn = zrodlo.Codcn;
            return towar;
        }
        #endregion
        #region Commands
        /// <summary>
        /// Each read returns a new command. The command can always run.
        /// </summary>
        public ICommand WyszukajOdbiorce
        {
            get { return new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute); }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The base class's search receives the list's export method. A null result leaves the
            // current recipient as it is.
            var result = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

            if (result != null)
            {
                // This is a direct cast, so a non-null result of any other type throws
                // InvalidCastException.
                var odbiorca = (OdbiorcaSkyLogistic) result;
                WyswietlonyList.Odbiorca = odbiorca;
            }
        }
  
        #endregion
    }
}
