/*
 * Backs the Packeta waybill form by wrapping one ListPacketa, exposing its goods as an observable
 * collection for editing, and deriving from its export method a set of flags that decide which
 * parcel attributes and which goods fields the form shows. The package operations required by
 * FormularzListuViewModelBase all act on the shipment's single weight and set of dimensions,
 * because this form treats a shipment as exactly one parcel. Changes to the set of goods reach the
 * shipment only when the base calls Zatwierdzone on confirmation. The recipient search command
 * goes through the base contact search and replaces the recipient only on a hit.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// ViewModel formularza listu przewozowego Packeta
    /// </summary>
    public class FormularzListuPacketaViewModel : FormularzListuViewModelBase
    {
        #region Własności podstawowe
        /// <summary>
        /// The shipment being edited; every package override below reads or writes its Waga and
        /// Wymiary, so it must be set before any of them runs.
        /// </summary>
        private ListPacketa _wyswietlonyList;
        /// <summary>
        /// Editable collection of goods bound to the form; it is assigned back to
        /// WyswietlonyList.Towary in Zatwierdzone, so goods added or removed here are not in the
        /// shipment before confirmation.
        /// </summary>
        private ObservableCollection<TowarPacketa> _wyswietloneTowary;
        private TowarPacketa _wybranyTowar;
        /// <summary>
        /// Section flags computed once in the constructor from the export method; their private
        /// setters mean nothing else in the class changes them afterwards.
        /// </summary>
        private bool _czyWyswietlacAtrybutyPaczki;
        private bool _czyWyswietlacTowary;

        /// <summary>
        /// Per-field visibility flags for the goods grid, each filled in the constructor from the
        /// matching MetodyPacketaHelpers test of the export method.
        /// </summary>
        private bool _czyTowarKrajPochodzenia;
        private bool _czyTowarWaluta;
        private bool _czyTowarKodProduktu;
        private bool _czyTowarDataFaktury;
        private bool _czyTowarNumerFaktury;
        private bool _czyTowarCzyKsiazkaLubJedzenie;
        private bool _czyTowarCzyZwiazekLotny;
        private bool _czyTowarEan;
        private bool _czyTowarNazwa;
        private bool _czyTowarLiczba;
        private bool _czyTowarWartosc;
        private bool _czyTowarWartoscEUR;
        private bool _czyTowarWagaGramy;

        public ListPacketa WyswietlonyList
        {
            get => _wyswietlonyList;

            set
            {
                // Reassigning the same list is a no-op and raises no notifications.
                if (Equals(_wyswietlonyList, value))
                {
                    return;
                }

                _wyswietlonyList = value;
                // WyszukajOdbiorce is re-announced together with the list, and because its getter
                // builds a new RelayCommand on each read, bindings pick up a fresh command for the
                // new shipment.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<TowarPacketa> WyswietloneTowary
        {
            get => _wyswietloneTowary;

            set
            {
                if (Equals(_wyswietloneTowary, value))
                {
                    return;
                }

                _wyswietloneTowary = value;
                OnPropertyChanged(nameof(WyswietloneTowary));
            }
        }

        public TowarPacketa WybranyTowar
        {
            get => _wybranyTowar;

            set
            {
                if (Equals(_wybranyTowar, value))
                {
                    return;
                }

                _wybranyTowar = value;
                OnPropertyChanged(nameof(WybranyTowar));
            }
        }

        public bool CzyWyswietlacAtrybutyPaczki
        {
            get => _czyWyswietlacAtrybutyPaczki;

            private set
            {
                if (_czyWyswietlacAtrybutyPaczki == value)
                {
                    return;
                }

                _czyWyswietlacAtrybutyPaczki = value;
                OnPropertyChanged(nameof(CzyWyswietlacAtrybutyPaczki));
            }
        }

        public bool CzyWyswietlacTowary
        {
            get => _czyWyswietlacTowary;

            private set
            {
                if (_czyWyswietlacTowary == value)
                {
                    return;
                }

                _czyWyswietlacTowary = value;
                OnPropertyChanged(nameof(CzyWyswietlacTowary));
            }
        }

        public bool CzyTowarKrajPochodzenia
        {
            get => _czyTowarKrajPochodzenia;

            private set
            {
                if (_czyTowarKrajPochodzenia == value)
                {
                    return;
                }

                _czyTowarKrajPochodzenia = value;
                OnPropertyChanged(nameof(CzyTowarKrajPochodzenia));
            }
        }

        public bool CzyTowarWaluta
        {
            get => _czyTowarWaluta;

            private set
            {
                if (_czyTowarWaluta == value)
                {
                    return;
                }

                _czyTowarWaluta = value;
                OnPropertyChanged(nameof(CzyTowarWaluta));
            }
        }

        public bool CzyTowarKodProduktu
        {
            get => _czyTowarKodProduktu;

            set
            {
                if (_czyTowarKodProduktu == value)
                {
                    return;
                }

                _czyTowarKodProduktu = value;
                OnPropertyChanged(nameof(CzyTowarKodProduktu));
            }
        }

        public bool CzyTowarDataFaktury
        {
            get => _czyTowarDataFaktury;

            private set
            {
                if (_czyTowarDataFaktury == value)
                {
                    return;
                }

                _czyTowarDataFaktury = value;
                OnPropertyChanged(nameof(CzyTowarDataFaktury));
            }
        }

        public bool CzyTowarNumerFaktury
        {
            get => _czyTowarNumerFaktury;

            private set
            {
                if (_czyTowarNumerFaktury == value)
                {
                    return;
                }

                _czyTowarNumerFaktury = value;
                OnPropertyChanged(nameof(CzyTowarNumerFaktury));
            }
        }

        public bool CzyTowarCzyKsiazkaLubJedzenie
        {
            get => _czyTowarCzyKsiazkaLubJedzenie;

            private set
            {
                if (_czyTowarCzyKsiazkaLubJedzenie == value)
                {
                    return;
                }

                _czyTowarCzyKsiazkaLubJedzenie = value;
                OnPropertyChanged(nameof(CzyTowarCzyKsiazkaLubJedzenie));
            }
        }

        public bool CzyTowarCzyZwiazekLotny
        {
            get => _czyTowarCzyZwiazekLotny;

            private set
            {
                if (_czyTowarCzyZwiazekLotny == value)
                {
                    return;
                }

                _czyTowarCzyZwiazekLotny = value;
                OnPropertyChanged(nameof(CzyTowarCzyZwiazekLotny));
            }
        }

        public bool CzyTowarEan
        {
            get => _czyTowarEan;

            private set
            {
                if (_czyTowarEan == value)
                {
                    return;
                }

                _czyTowarEan = value;
                OnPropertyChanged(nameof(CzyTowarEan));
            }
        }

        public bool CzyTowarNazwa
        {
            get => _czyTowarNazwa;

            private set
            {
                if (_czyTowarNazwa == value)
                {
                    return;
                }

                _czyTowarNazwa = value;
                OnPropertyChanged(nameof(CzyTowarNazwa));
            }
        }

        public bool CzyTowarLiczba
        {
            get => _czyTowarLiczba;

            private set
            {
                if (_czyTowarLiczba == value)
                {
                    return;
                }

                _czyTowarLiczba = value;
                OnPropertyChanged(nameof(CzyTowarLiczba));
            }
        }

        public bool CzyTowarWartosc
        {
            get => _czyTowarWartosc;

            private set
            {
                if (_czyTowarWartosc == value)
                {
                    return;
                }

                _czyTowarWartosc = value;
                OnPropertyChanged(nameof(CzyTowarWartosc));
            }
        }

        public bool CzyTowarWartoscEUR
        {
            get => _czyTowarWartoscEUR;

            private set
            {
                if (_czyTowarWartoscEUR == value)
                {
                    return;
                }

                _czyTowarWartoscEUR = value;
                OnPropertyChanged(nameof(CzyTowarWartoscEUR));
            }
        }

        public bool CzyTowarWagaGramy
        {
            get => _czyTowarWagaGramy;

            private set
            {
                if (_czyTowarWagaGramy == value)
                {
                    return;
                }

                _czyTowarWagaGramy = value;
                OnPropertyChanged(nameof(CzyTowarWagaGramy));
            }
        }
        #endregion

        #region Komendy
        /// <summary>
        /// A new command object is built on every read and is always executable; the actual search
        /// and its null handling live in WyszukajOdbiorceExecute.
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, () => true);
        #endregion



        #region Implementacje metod
        /// <summary>
        /// Konstruktor z parametrem 
        /// </summary>
        public FormularzListuPacketaViewModel(ListPacketa list, string komunikaty, bool czyTrybPodgladu,
            IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach
                wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan, FunkcjeWWersjachProduktu funkcjeWWersjach,
            IBazaUstawien bazaUstawien)
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService,
                wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeWWersjach, bazaUstawien)
        {
            // The list is stored first because every following line reads from it; a null list
            // throws here when Towary is accessed. Preview mode reaches the base inverted, as
            // !czyTrybPodgladu.
            WyswietlonyList = list;
            // The grid works on this collection, not on list.Towary, which is replaced only in
            // Zatwierdzone.
            WyswietloneTowary = WyswietlonyList.Towary.ToObservableCollection();
            // All flags are evaluated once for the export method the list has now; changing
            // MetodaEksportu later does not recompute them.
            CzyWyswietlacAtrybutyPaczki = MetodyPacketaHelpers.CzyAtrybutyPaczki(list.MetodaEksportu);
            CzyWyswietlacTowary = MetodyPacketaHelpers.CzyTowary(list.MetodaEksportu);
            CzyTowarKrajPochodzenia = MetodyPacketaHelpers.countryOfOrigin(list.MetodaEksportu);
            CzyTowarWaluta = MetodyPacketaHelpers.currency(WyswietlonyList.MetodaEksportu);
            CzyTowarKodProduktu = MetodyPacketaHelpers.customsCode(WyswietlonyList.MetodaEksportu);
            CzyTowarDataFaktury = MetodyPacketaHelpers.invoiceIssueDate(WyswietlonyList.MetodaEksportu);
            CzyTowarNumerFaktury = MetodyPacketaHelpers.invoiceNumber(WyswietlonyList.MetodaEksportu);
            CzyTowarCzyKsiazkaLubJedzenie = MetodyPacketaHelpers.isFoodBook(WyswietlonyList.MetodaEksportu);
            CzyTowarCzyZwiazekLotny = MetodyPacketaHelpers.isVoc(WyswietlonyList.MetodaEksportu);
            CzyTowarEan = MetodyPacketaHelpers.productEan(WyswietlonyList.MetodaEksportu);
            CzyTowarNazwa = MetodyPacketaHelpers.productName(WyswietlonyList.MetodaEksportu);
            CzyTowarLiczba = MetodyPacketaHelpers.unitsCount(WyswietlonyList.MetodaEksportu);
            CzyTowarWartosc = MetodyPacketaHelpers.value(WyswietlonyList.MetodaEksportu);
            CzyTowarWartoscEUR = MetodyPacketaHelpers.valueEur(WyswietlonyList.MetodaEksportu);
            CzyTowarWagaGramy = MetodyPacketaHelpers.weight(WyswietlonyList.MetodaEksportu);
        }
        #endregion

        #region Metody wykonujące funkcje systemu
        /// <summary>
        /// Metoda uzupełnia dane odbiorcy wyszukanego w źródle
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
            // A search that finds nothing keeps the current recipient.
            var odbiorca = WyszukajOdbiorceWZrodle();
            if (odbiorca != null)
                WyswietlonyList.Odbiorca = odbiorca;
        }

        private KontrahentPacketa WyszukajOdbiorceWZrodle()
        {
            // The base search is run for the shipment's export method, and its result is cast to
            // KontrahentPacketa, so a non-null result of any other type throws
            // InvalidCastException here.
            var odbiorca = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

            // No match yields null, which the caller treats as "keep the current recipient".
            if (odbiorca == null)
            {
                return null;
            }

            return (KontrahentPacketa) odbiorca;
        }
        #endregion

        #region Metody dodatkowe niektóre wymagane

        /// <summary>
        /// Sub-packages do not exist in this form, so the base never sees one as selected.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        /// <summary>
        /// The shipment is reported to the base as a single parcel regardless of its contents.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return 1;
        }

        /// <summary>
        /// The shipment's own weight is the total weight, since there is only one parcel to sum.
        /// </summary>
        protected override decimal GetWagaPaczekWKg()
        {
            return WyswietlonyList.Waga;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // A dictionary entry with weight zero or below keeps the current weight, while the
            // three dimensions are always overwritten.
            if (wartosc.Waga > 0)
            {
                WyswietlonyList.Waga = wartosc.Waga;
            }

            // Each dimension is passed through Zaokraglanie.WGoreDoCalkowitej and cast back to
            // decimal before it is stored on the shipment.
            WyswietlonyList.Wymiary.Dlugosc =
                (decimal)Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);

            WyswietlonyList.Wymiary.Szerokosc =
                (decimal)Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);

            WyswietlonyList.Wymiary.Wysokosc =
                (decimal)Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        protected override void UsunWszystkiePaczki()
        {
            // Clearing the only parcel means zeroing the weight and all three dimensions of the
            // shipment.
            WyswietlonyList.Waga = 0;

            WyswietlonyList.Wymiary.Dlugosc = 0;
            WyswietlonyList.Wymiary.Szerokosc = 0;
            WyswietlonyList.Wymiary.Wysokosc = 0;
        }

        /// <summary>
        /// With a single parcel, removing the last one is the same as clearing it.
        /// </summary>
        protected override void UsunOstatniaPaczke()
        {
            UsunWszystkiePaczki();
        }

        /// <summary>
        /// With a single parcel, removing the selected one is the same as clearing it.
        /// </summary>
        protected override void UsunWybranaPaczke()
        {
            UsunWszystkiePaczki();
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // A null or empty selection of packages leaves the shipment untouched.
            if (opakowania == null || !opakowania.Any())
            {
                return;
            }

            // Only the last chosen package is used because the shipment holds one parcel; for
            // example, with three packages chosen, the third one's weight and dimensions win and
            // the other two are ignored.
            var paczka = opakowania.Last();
            WyswietlonyList.Waga = paczka.Waga;
            // Wymiary is replaced as a whole by the KlonujSerializujac result of the package's
            // dimensions rather than being set field by field.
            WyswietlonyList.Wymiary = paczka.Wymiary.KlonujSerializujac();
        }

        #endregion

        #region Zatwierdzanie zmian
        /// <summary>
        /// No form-level validation is done here; confirmation is always allowed.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// Runs on confirmation and is the only place the edited goods are written back to the
        /// shipment.
        /// </summary>
        protected override void Zatwierdzone()
        {
            // The observable collection is turned into a list and replaces Towary, so goods added
            // or removed in the grid take effect only at this point.
            WyswietlonyList.Towary = WyswietloneTowary.ToList();
        }
        #endregion

        #region Implementacje metod głównej paczki

        /// <summary>
        /// There are no sub-packages in this form, so there is nothing to duplicate.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            // nie dotyczy
        }
        #endregion
    }
}
