/*
 * View model of the Omnisell letter form, filling in FormularzListuViewModelBase for a letter with
 * a single package. Package add, remove and duplicate operations do nothing, and validation always
 * passes, so confirming never stops on checks here. Confirming writes the chosen shipment type
 * name into the letter and clears CzyPominiety. OmnisellService reads CzyPominiety and
 * WyswietlonyList after the dialog closes to decide whether to retry.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL
{
    /// <summary>
    /// Logika zależna od widoku formularza listu. Zawiera nadpisania i poszerzenia logiki do <see cref="FormularzListuViewModelBase"/>
    /// </summary>
    public class FormularzListuOmnisellViewModel : FormularzListuViewModelBase
    {
        ListOmnisell _wyswietlonyList;
        private ObservableCollection<string> _typyPaczki;
        private ObservableCollection<WartoscSlownika> _rodzajePrzesylki;
        private WartoscSlownika _wybranyRodzajPrzesylki;

        /// <summary>
        /// Leaves WyswietlonyList null and RodzajePrzesylki empty; only the base defaults apply
        /// beyond the collections.
        /// </summary>
        public FormularzListuOmnisellViewModel() : base()
        {
            Inicjalizacja();
        }

        public FormularzListuOmnisellViewModel(
            ListOmnisell list,
            bool czyEdycja,
            string komunikatyDoPrzekazania, 
            IHistoriaSlownikPaczek paczki,
            List<WartoscSlownika> rodzajePrzesylki,
            StanPrzygotowaniaListu stan,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
            : base(stan, czyEdycja, komunikatyDoPrzekazania, paczki, windowService,  messageService, wyszukiwarkaKontrahentow)
        {
            Inicjalizacja();

            WyswietlonyList = list;

            // The passed list is copied and must not be null. The selection is the first entry
            // whose Nazwa equals the letter's RodzajPrzesylki, or null when none matches, and
            // Zatwierdzone then writes that null back.
            RodzajePrzesylki = new ObservableCollection<WartoscSlownika>(rodzajePrzesylki);
            WybranyRodzajPrzesylki = RodzajePrzesylki.FirstOrDefault(x => x.Nazwa == WyswietlonyList.RodzajPrzesylki);
        }

        private void Inicjalizacja()
        {
            // Only one package type is offered.
            TypyPaczki = new ObservableCollection<string>() { "Paczka" };
            RodzajePrzesylki = new ObservableCollection<WartoscSlownika>();
        }

        public ListOmnisell WyswietlonyList
        {
            get { return _wyswietlonyList; }
            set
            {
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;

                // Bindings to WyszukajOdbiorce are refreshed along with the letter, and its getter
                // hands out a new command on each read.
                this.OnPropertyChanged(nameof(WyszukajOdbiorce));
                this.OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<string> TypyPaczki
        {
            get { return _typyPaczki; }
            set
            {
                if (Equals(_typyPaczki, value)) return;
                _typyPaczki = value;
                this.OnPropertyChanged(nameof(TypyPaczki));
            }
        }
        
        public ObservableCollection<WartoscSlownika> RodzajePrzesylki
        {
            get { return _rodzajePrzesylki; }
            set
            {
                if (Equals(_rodzajePrzesylki, value)) return;
                _rodzajePrzesylki = value;
                this.OnPropertyChanged(nameof(RodzajePrzesylki));
            }
        }
        
        public WartoscSlownika WybranyRodzajPrzesylki
        {
            get { return _wybranyRodzajPrzesylki; }
            set
            {
                if (Equals(_wybranyRodzajPrzesylki, value)) return;
                _wybranyRodzajPrzesylki = value;
                this.OnPropertyChanged(nameof(WybranyRodzajPrzesylki));
            }
        }

        /// <summary>
        /// This and the following empty overrides keep the single package fixed: it cannot be
        /// removed, added from packaging or duplicated.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        { }

        protected override void UsunOstatniaPaczke()
        { }

        protected override void UsunWybranaPaczke()
        { }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        { }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            WyswietlonyList.RodzajPrzesylki = WybranyRodzajPrzesylki?.Nazwa;
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return true;
        }

        /// <summary>
        /// Returns 0 when no letter is shown.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return WyswietlonyList?.GetLiczbaPodpaczek() ?? 0;
        }

        /// <summary>
        /// Weight comes from the single package, and is 0 when the letter or its package is
        /// missing.
        /// </summary>
        protected override decimal GetWagaPaczekWKg()
        {
            return WyswietlonyList?.Paczka?.Waga ?? decimal.Zero;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Jeżeli waga w słowniku jest równa zero to nie aktualizuj wagi w formularzu (to może wymuszać użytkownik wprowadzając wagę na zero)
            if (wartosc.Waga > 0)
                WyswietlonyList.Paczka.Waga = wartosc.Waga;

            // Dimensions are always overwritten, zeros included. For example, an entry with weight
            // 0 and length 40 keeps the current weight but sets the length to 40.
            WyswietlonyList.Paczka.Dlugosc = wartosc.Dlugosc;
            WyswietlonyList.Paczka.Szerokosc = wartosc.Szerokosc;
            WyswietlonyList.Paczka.Wysokosc = wartosc.Wysokosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        { }

        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The search is filtered by the letter's export method, and a null result leaves the
            // recipient unchanged.
            object rekord = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

            if (rekord != null)
            {
                // The found record must be an OdbiorcaOmnisell; any other type throws
                // InvalidCastException.
                var ro = (OdbiorcaOmnisell)rekord;
                WyswietlonyList.Odbiorca = ro;
            }
        }
    }
}
