/*
 * View model for the form that edits one DHL ParcelShop shipment and its parcels. The constructor
 * copies the shipment's parcels into WyswietlonePodpaczki, and the grid and the remove, duplicate
 * and overwrite overrides work only on these copies. Zatwierdzone writes the copies back to
 * WyswietlonyList.Podpaczki and clears CzyPominiety, so unconfirmed edits never reach the
 * shipment. The commands read WyswietlonyList when they run: the contractor search fills Odbiorca,
 * and the location search later uses Odbiorca's postcode and city to set NumerParcelShop. The
 * count and weight overrides feed values the base class exposes from the current parcel copies.
 */
using DevExpress.Utils;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Utils;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL
{
    /// <summary>
    /// Klasa implementująca ViewModel logikę widoku fromularza DHL.
    /// </summary>
    public class FormularzListuDhlParcelShopViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Location-search service handed to LokacjeDhlParcelShopViewModel; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private IPobieranieDhlParcelShop _szukanieLokacji;
        /// <summary>
        /// Window service used to show the location search; also null after the parameterless
        /// constructor.
        /// </summary>
        private IWindowService _windowService;
        private ListDhlParcelShop _wyswietlonyList;
        /// <summary>
        /// Editable copies bound to the grid; the shipment's own parcel list is replaced from them
        /// only in Zatwierdzone.
        /// </summary>
        private ObservableCollection<PodpaczkaDhlParcelShop> _wyswietlonePodpaczki;
        private PodpaczkaDhlParcelShop _wybranaPodpaczka;
        private ObservableCollection<RodzajUslugiDhlParcelShop> _typyUslugi;
        private ObservableCollection<TypPaczkiDhlParcelShop> _typyPaczek;

        /// <summary>
        /// Konstruktor klasy FormularzListuDhlParcelShopViewModel.
        /// </summary>
        public FormularzListuDhlParcelShopViewModel()
        {
            // Only the collections and the CzyPominiety flag are set here; WyswietlonyList and
            // both service fields stay null.
            this.Inicjalizacja();
        }

        /// <summary>
        /// Kontstruktor klasy FormularzListuDhlParcelShopViewModel.
        /// </summary>
        public FormularzListuDhlParcelShopViewModel(
            ListDhlParcelShop list,
            bool czyPodglad,
            string komunikaty,
            IHistoriaSlownikPaczek paczki,
            IPobieranieDhlParcelShop szukanieLokacji,
            StanPrzygotowaniaListu stan,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
            : base(
                  stan: stan,
                  czyTrybEdycji: !czyPodglad,
                  komunikaty: komunikaty,
                  slownikPaczek: paczki,
                  windowService: windowService,
                  messageService: messageService,
                  wyszukiwarkaKontrahentow: wyszukiwarkaKontrahentow)
        {
            // Runs before the list is assigned, so its empty parcel collection is replaced by the
            // copies made below.
            this.Inicjalizacja();

            // Edit mode is the inverse of czyPodglad, the same value passed to the base
            // constructor.
            this.CzyTrybEdycji = !czyPodglad;
            this.Komunikaty = komunikaty;
            this._slownikPaczek = paczki;
            this._szukanieLokacji = szukanieLokacji;
            this._windowService = windowService;
            // Assigning through the property raises notifications for the list and for the
            // SzukajLokacji and WyszukajOdbiorce commands.
            this.WyswietlonyList = list;
            // Each parcel is copied field by field, so grid edits leave list.Podpaczki untouched
            // until confirmation; list and list.Podpaczki must be non-null.
            this.WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDhlParcelShop>(list.Podpaczki.Select(p => new PodpaczkaDhlParcelShop()
            {
                Id = p.Id,
                IdListu = p.IdListu,
                IdHistorii = p.IdHistorii,
                Typ = p.Typ,
                Numer = p.Numer,
                Waga = p.Waga,
                Dlugosc = p.Dlugosc,
                Szerokosc = p.Szerokosc,
                Wysokosc = p.Wysokosc,
                CzyNiestandard = p.CzyNiestandard,
                Liczba = p.Liczba
            }));
        }

        /// <summary>
        /// Metoda inicjalizująca kolekcje formularza
        /// </summary>
        private void Inicjalizacja()
        {
            this.WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDhlParcelShop>();
            // CzyPominiety starts true and is cleared only in Zatwierdzone, so closing without
            // confirming leaves it true.
            this.CzyPominiety = true; // flaga na zamknięcie okna dodawania przesyłek/paczek

            // Both choice lists come from the enum values and are set only here.
            this.TypyUslugi = EnumExtension.GetObservableCollection<RodzajUslugiDhlParcelShop>();
            this.TypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhlParcelShop>();
        }

        /// <summary>
        /// Property z przesyłką wyświetlaną na formularzu
        /// </summary>
        public ListDhlParcelShop WyswietlonyList
        {
            get
            {
                return this._wyswietlonyList;
            }

            set
            {
                // Assigning an equal value returns early, so no notifications fire.
                if (Equals(this._wyswietlonyList, value))
                {
                    return;
                }

                this._wyswietlonyList = value;
                // Both command properties build a new RelayCommand on each read, so these
                // notifications make bindings fetch them again when the shown list changes.
                this.RaisePropertyChanged(nameof(this.SzukajLokacji));
                this.RaisePropertyChanged(nameof(this.WyszukajOdbiorce));
                this.RaisePropertyChanged(nameof(this.WyswietlonyList));
            }
        }

        /// <summary>
        /// Property z przesyłkami wyświetlanymi w gridzie
        /// </summary>
        public ObservableCollection<PodpaczkaDhlParcelShop> WyswietlonePodpaczki
        {
            get
            {
                return this._wyswietlonePodpaczki;
            }

            set
            {
                if (Equals(this._wyswietlonePodpaczki, value))
                {
                    return;
                }

                // Replacing the whole collection notifies the grid through this setter; Add and
                // Remove on the existing collection notify through ObservableCollection itself.
                this._wyswietlonePodpaczki = value;
                this.RaisePropertyChanged(nameof(this.WyswietlonePodpaczki));
            }
        }

        /// <summary>
        /// Property z aktualnie wybraną przesyłką
        /// </summary>
        public PodpaczkaDhlParcelShop WybranaPodpaczka
        {
            get
            {
                return this._wybranaPodpaczka;
            }

            set
            {
                if (Equals(this._wybranaPodpaczka, value))
                {
                    return;
                }

                this._wybranaPodpaczka = value;
                this.RaisePropertyChanged(nameof(this.WybranaPodpaczka));
            }
        }

        /// <summary>
        /// Typy dostępnych usług przesyłek
        /// </summary>
        public ObservableCollection<RodzajUslugiDhlParcelShop> TypyUslugi
        {
            get
            {
                return this._typyUslugi;
            }

            set
            {
                if (Equals(this._typyUslugi, value))
                {
                    return;
                }

                this._typyUslugi = value;
                this.RaisePropertyChanged(nameof(this.TypyUslugi));
            }
        }

        /// <summary>
        /// Typy dostępnych paczek
        /// </summary>
        public ObservableCollection<TypPaczkiDhlParcelShop> TypyPaczek
        {
            get
            {
                return this._typyPaczek;
            }

            set
            {
                if (Equals(this._typyPaczek, value))
                {
                    return;
                }

                this._typyPaczek = value;
                this.RaisePropertyChanged(nameof(this.TypyPaczek));
            }
        }

        /// <summary>
        /// Komenda wywołująca widok z wyszukiwaniem lokacji
        /// </summary>
        public ICommand SzukajLokacji
        {
            get
            {
                // A new command on every read; its can-execute check always returns true, even
                // when WyswietlonyList is null.
                return new RelayCommand(this.SzukajLokacjiExecute, () => { return true; });
            }
        }

        /// <summary>
        /// Metoda wykonywana na komendzie SzukajLokacji
        /// </summary>
        public void SzukajLokacjiExecute()
        {
            // The search uses the recipient's postcode and city, a fixed odleglosc of 10, and
            // czyCod true only for a positive KwotaPobrania: 0 gives false, 25.50 gives true.
            // WyswietlonyList and its Odbiorca must be set.
            var viewModel = new LokacjeDhlParcelShopViewModel(
                api: this._szukanieLokacji,
                kodPocztowy: this.WyswietlonyList.Odbiorca.KodPocztowy,
                miasto: this.WyswietlonyList.Odbiorca.Miasto,
                odleglosc: 10,
                czyCod: 0 < this.WyswietlonyList.KwotaPobrania);
            this._windowService.ShowWindow(
                viewModel: viewModel,
                nazwa: "DHL - wyszukiwanie ParcelShop");
            // NumerParcelShop changes only when the search view model reports CzyZapisany after
            // ShowWindow returns; otherwise the previous number stays.
            if (viewModel.CzyZapisany)
            {
                this.WyswietlonyList.NumerParcelShop = viewModel.WybranaLokacja.NumerSap;
            }
        }

        /// <summary>
        /// Metoda do usunięcia wszystkich przesyłek z grida
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            // A new empty collection replaces the old one, so the grid rebinds through the
            // setter's notification.
            this.WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDhlParcelShop>();
        }

        /// <summary>
        /// Metoda do usuwająca ostatnią przesyłkę z grida
        /// </summary>
        protected override void UsunOstatniaPaczke()
        {
            // The Any() guard covers the empty case, where Count - 1 would be -1 and RemoveAt
            // would throw.
            if(this.WyswietlonePodpaczki.Any())
                this.WyswietlonePodpaczki.RemoveAt(this.WyswietlonePodpaczki.Count - 1);
        }

        /// <summary>
        /// Metoda do usuwająca zaznaczoną przesyłkę z grida
        /// </summary>
        protected override void UsunWybranaPaczke()
        {
            // With no selection, or a parcel not in the collection, Remove returns false and
            // nothing changes.
            this.WyswietlonePodpaczki.Remove(this.WybranaPodpaczka);
        }

        /// <summary>
        /// Metoda do dodania paczek z opakowania
        /// </summary>
        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        /// <summary>
        /// Metoda sprawdzająca czy można zatwierdzić formularz
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// Metoda do akcji zatwierdzenia formatki
        /// </summary>
        protected override void Zatwierdzone()
        {
            // The edited copies become a new List that replaces the shipment's parcels; later grid
            // edits no longer change that list.
            this.WyswietlonyList.Podpaczki = this.WyswietlonePodpaczki.ToList();
            this.CzyPominiety = false;
        }

        /// <summary>
        /// Metoda do sprawdzania czy kurier ma wybrane przesyłki
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return this.WybranaPodpaczka != null;
        }

        /// <summary>
        /// Metoda zwracająca ilość paczek
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            // Covers a null assigned through the public setter; an empty collection gives 0.
            if (this.WyswietlonePodpaczki is null)
                return 0;
            return this.WyswietlonePodpaczki.Count();
        }

        /// <summary>
        /// Metoda zakaliczająca wagę tych paczek
        /// </summary>
        protected override decimal GetWagaPaczekWKg()
        {
            // Weights are summed as entered, e.g. parcels of 1.5 and 2 give 3.5; a null or empty
            // collection gives 0.
            return this.WyswietlonePodpaczki is null ? 0 : this.WyswietlonePodpaczki.Sum(x => x.Waga);
        }

        /// <summary>
        /// Metoda nadpisująca wybraną paczkę wartościami ze słownika, zaokrąglonymi w górę do całkowitej
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Each value passes through WGoreDoCalkowitej before assignment; a parcel must be
            // selected, since WybranaPodpaczka is used without a null check.
            this.WybranaPodpaczka.Waga = wartosc.Waga.WGoreDoCalkowitej();
            this.WybranaPodpaczka.Dlugosc = wartosc.Dlugosc.WGoreDoCalkowitej();
            this.WybranaPodpaczka.Szerokosc = wartosc.Szerokosc.WGoreDoCalkowitej();
            this.WybranaPodpaczka.Wysokosc = wartosc.Wysokosc.WGoreDoCalkowitej();
        }

        /// <summary>
        /// Metoda do zduplikowania wybranej paczki
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            // Only the weight, the three dimensions, CzyNiestandard and Liczba are copied; Id,
            // IdListu, IdHistorii, Typ and Numer keep their defaults, so the copy has no stored
            // identity.
            var temp = new PodpaczkaDhlParcelShop()
            {
                Waga = this.WybranaPodpaczka.Waga,
                Dlugosc = this.WybranaPodpaczka.Dlugosc,
                Szerokosc = this.WybranaPodpaczka.Szerokosc,
                Wysokosc = this.WybranaPodpaczka.Wysokosc,
                CzyNiestandard = this.WybranaPodpaczka.CzyNiestandard,
                Liczba = this.WybranaPodpaczka.Liczba
            };
            // The copy goes to the end of the collection, so UsunOstatniaPaczke removes it first.
            this.WyswietlonePodpaczki.Add(temp);
        }

        /// <summary>
        /// Komenda do wyszukiwania odbiorcy, wywołuje wyszukiwanie kontrahenta
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(this.WyszukajOdbiorceExecute, this.CanWyszukajOdbiorceExecute);

        /// <summary>
        /// Metoda do oceny czy można wykonać metodę WyszujkaOdbiorce
        /// </summary>
        /// <returns>bool</returns>
        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        /// <summary>
        /// Metoda wykonywana na komendzie WyszukajOdbiorce
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
            // A non-null result is treated as KontrahentDhl24.
            object przesylka = this.WyszukajKontrahenta(this.WyswietlonyList.MetodaEksportu);
            // A null result, such as a search with no choice made, leaves the recipient unchanged.
            if (przesylka != null)
            {
                // The direct cast throws InvalidCastException if the search returns any other
                // type.
                KontrahentDhl24 nadawca = (KontrahentDhl24)przesylka;
                // The found contractor becomes the recipient, whose postcode and city
                // SzukajLokacjiExecute reads later.
                this.WyswietlonyList.Odbiorca = nadawca;
            }
        }
    }
}
