/*
 * Backs the form for preparing a UPS shipment, built on FormularzListuViewModelBase. The
 * constructor puts the list's parcels into an observable collection, and the add, remove and
 * duplicate overrides act on that collection. Zatwierdzone is the point where the collection is
 * written back to the list's Podpaczki. The offered services are worked out from the export
 * method, the recipient's country code and the two allowed-service lists, once in the constructor
 * and again through the ZmienionoKodKraju command. The recipient and pickup-point searches open
 * dialogs and put their results straight into the displayed list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.View.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using PR = DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL
{
    public class FormularzListuUpsViewModel : FormularzListuViewModelBase
    {

        /// <summary>
        /// Backs the pickup-point dialog opened by WyszukajPlacowkeExecute.
        /// </summary>
        private IWyszukiwaniePlacowekUps _wyszukiwarkaPlacowek;
        private IWindowService _windowService;

        /// <summary>
        /// These two lists go unchanged to KodUslugiUps.WyznaczDozwoloneUsugi on every service
        /// refresh.
        /// </summary>
        private List<UslugaNaKraj> _dozwoloneUslugiKurierskie;
        private List<UslugaNaKraj> _dozwoloneUslugiAccessPoint;

        /// <summary>
        /// Forwards null for the packaging choice, the product functions and the settings store, so
        /// the base class receives them as null.
        /// </summary>
        public FormularzListuUpsViewModel(ListUps list, string komunikat, bool czyTrybPodgladu, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, PR.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyszukiwaniePlacowekUps wyszukiwarkaPlacowek,
            List<UslugaNaKraj> dostepneUslugiKurierskie, List<UslugaNaKraj> dostepneUslugiAccessPoint) :
            this(list, komunikat, czyTrybPodgladu, stan, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow, wyszukiwarkaPlacowek,
                dostepneUslugiKurierskie, dostepneUslugiAccessPoint, null, null, null)
        {
        }

        public FormularzListuUpsViewModel(ListUps list, string komunikat, bool czyTrybPodgladu, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, PR.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyszukiwaniePlacowekUps wyszukiwarkaPlacowek,
            List<UslugaNaKraj> dostepneUslugiKurierskie, List<UslugaNaKraj> dostepneUslugiAccessPoint,
            ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcjeProduktu, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien) :
            base(stan, !czyTrybPodgladu, komunikat, slownikPaczek, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeProduktu, bazaUstawien)
        {
            // Gives each collection an empty instance first. The parcel and packaging-code
            // collections are replaced a few lines below, and the service collection is replaced
            // by OdswiezDostepneUslugi.
            Inicjalizacja();

            _windowService = windowService;
            _wyszukiwarkaPlacowek = wyszukiwarkaPlacowek;

            // Both lists must be stored before the OdswiezDostepneUslugi call at the end of the
            // constructor, which reads them.
            _dozwoloneUslugiKurierskie = dostepneUslugiKurierskie;
            _dozwoloneUslugiAccessPoint = dostepneUslugiAccessPoint;

            WyswietlonyList = list;
            // The form edits this collection; list.Podpaczki is overwritten from it only in
            // Zatwierdzone.
            WyswietlonePodpaczki = list.Podpaczki.ToObservableCollection();

            DostepneKodyOpakowania = KodyOpakowaniaUps.GetDostepneKody().ToObservableCollection();

            // Only Access Point shipments turn these two on; for any other method they stay false.
            if (WyswietlonyList.MetodaEksportu == MetodaEksportuEnum.UpsAccessPoint)
            {
                PokazAdresAlternatywny = true;
                PokazPowiadomienieAdl = true;
            }

            // Runs last because it needs WyswietlonyList and both allowed-service lists to be set.
            OdswiezDostepneUslugi();

        }

        private void Inicjalizacja()
        {
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaUps>();
            DostepneUslugi = new ObservableCollection<KodUslugiUps>();
            DostepneKodyOpakowania = new ObservableCollection<KodyOpakowaniaUps>();
        }

        #region PROPERTIES ENABLE

        private bool _pokazAdresAlternatywny;
        public bool PokazAdresAlternatywny
        {
            get { return _pokazAdresAlternatywny; }
            set
            {
                if (_pokazAdresAlternatywny == value) return;
                _pokazAdresAlternatywny = value;
                OnPropertyChanged(nameof(PokazAdresAlternatywny));
            }
        }

        private bool _pokazPowiadomienieAdl;
        public bool PokazPowiadomienieAdl
        {
            get { return _pokazPowiadomienieAdl; }
            set
            {
                if (_pokazPowiadomienieAdl == value) return;
                _pokazPowiadomienieAdl = value;
                OnPropertyChanged(nameof(PokazPowiadomienieAdl));
            }
        }

        #endregion

        #region PROPERTIES DATA

        private ListUps _wyswietlonyList;
        public ListUps WyswietlonyList
        {
            get { return _wyswietlonyList; }
            set
            {
                // Also raises notices for the three command properties, so the bindings fetch
                // fresh commands that work on the new list.
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(ZmienionoKodKraju));
                OnPropertyChanged(nameof(WyszukajPlacowke));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        private ObservableCollection<PodpaczkaUps> _wyswietlonePodpaczki;
        public ObservableCollection<PodpaczkaUps> WyswietlonePodpaczki
        {
            get { return _wyswietlonePodpaczki; }
            set
            {
                if (Equals(_wyswietlonePodpaczki, value)) return;
                _wyswietlonePodpaczki = value;
                OnPropertyChanged(nameof(WyswietlonePodpaczki));
            }
        }

        private PodpaczkaUps _wybranaPodpaczka;
        public PodpaczkaUps WybranaPodpaczka
        {
            get { return _wybranaPodpaczka; }
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }

        private ObservableCollection<KodUslugiUps> _dostepneUslugi;
        public ObservableCollection<KodUslugiUps> DostepneUslugi
        {
            get { return _dostepneUslugi; }
            set
            {
                if (Equals(_dostepneUslugi, value)) return;
                _dostepneUslugi = value;
                OnPropertyChanged(nameof(DostepneUslugi));
            }
        }

        private ObservableCollection<KodyOpakowaniaUps> _dostepneKody;
        public ObservableCollection<KodyOpakowaniaUps> DostepneKodyOpakowania
        {
            get { return _dostepneKody; }
            set
            {
                if (Equals(_dostepneKody, value)) return;
                _dostepneKody = value;
                OnPropertyChanged(nameof(DostepneKodyOpakowania));
            }
        }

        #endregion

        private void OdswiezDostepneUslugi()
        {
            MetodaEksportuEnum metodaNadania = WyswietlonyList.MetodaEksportu;
            // Odbiorca must be non-null. When the address is null, an empty country code is passed
            // on instead.
            var kodKraju = WyswietlonyList.Odbiorca.Adres?.KodKraju ?? String.Empty;
            var dostepne = KodUslugiUps.WyznaczDozwoloneUsugi(metodaNadania,
                kodKraju, _dozwoloneUslugiKurierskie,
                _dozwoloneUslugiAccessPoint);
            // Replaces the whole collection, so the setter raises a change notice for
            // DostepneUslugi.
            DostepneUslugi = dostepne.ToObservableCollection();
        }


        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePodpaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The guard avoids RemoveAt(-1) when there are no parcels.
            if (WyswietlonePodpaczki.Any())
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Commits the edited parcels and clears CzyPominiety.
            WyswietlonyList.Podpaczki = WyswietlonePodpaczki.ToList();
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Null-safe: with no collection the count is 0.
            return WyswietlonePodpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over all parcels; for example, 2.5 and 1.5 give 4.0. An empty collection
            // gives 0.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? 0;
        }

        /// <summary>
        /// Reads WybranaPodpaczka without a null check. The weight is copied only when it is
        /// positive, so a dictionary weight of 0 keeps the current weight. All three dimensions are
        /// always overwritten after being passed through Zaokraglanie.WGoreDoCalkowitej.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            if (wartosc.Waga > 0)
                WybranaPodpaczka.Waga = wartosc.Waga;
            WybranaPodpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WybranaPodpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WybranaPodpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Builds a new parcel from the selected parcel's listed fields and appends it at the
            // end. The selection stays on the original parcel.
            var wybrana = new PodpaczkaUps()
            {
                Waga = WybranaPodpaczka.Waga,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                DeklarowanaWartosc = WybranaPodpaczka.DeklarowanaWartosc,
                WalutaDeklarowanejWartosci = WybranaPodpaczka.WalutaDeklarowanejWartosci,
                KodOpakowania = WybranaPodpaczka.KodOpakowania
            };
            WyswietlonePodpaczki.Add(wybrana);
        }

        #region Comands

        /// <summary>
        /// Each read builds a new RelayCommand, which is why the WyswietlonyList setter raises a
        /// notice for this property.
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
            // The result is searched for the list's export method. A null result means nothing was
            // picked, and the recipient is kept.
            var wynik = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (wynik != null)
            {
                // Uses a direct cast, so a result that is not an OdbiorcaUps throws
                // InvalidCastException.
                OdbiorcaUps odbiorca = (OdbiorcaUps)wynik;
                WyswietlonyList.Odbiorca = odbiorca;
            }
        }

        /// <summary>
        /// Invoked when the recipient's country code changes, so the offered services follow the
        /// new country.
        /// </summary>
        public ICommand ZmienionoKodKraju
        {
            get
            {
                return new RelayCommand(() =>
                {
                    OdswiezDostepneUslugi();
                },
                    () => { return true; });
            }
        }


        public ICommand WyszukajPlacowke
        {
            get
            {
                return new RelayCommand(WyszukajPlacowkeExecute,
                    () => { return true; });
            }
        }


        /// <summary>
        /// CzyZapisany is checked after ShowWindow returns. Only a saved choice replaces
        /// PunktOdbioru; otherwise the current pickup point stays.
        /// </summary>
        public void WyszukajPlacowkeExecute()
        {
            PlacowkiUpsViewModel viewModel = new PlacowkiUpsViewModel(_wyszukiwarkaPlacowek);
            _windowService.ShowWindow(viewModel, "Placówki UPS");

            if (viewModel.CzyZapisany)
            {
                var placowka = viewModel.WybranaPlacowka;
                WyswietlonyList.PunktOdbioru = placowka;
            }
        }

        #endregion
    }

}
