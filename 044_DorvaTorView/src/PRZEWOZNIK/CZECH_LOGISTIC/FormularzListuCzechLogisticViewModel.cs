/*
 * Backs the shipment form for a Czech Logistic list. It holds the displayed ListCzechLogistic and
 * offers the package types from the TypPaczkiCzechLogistic enum. Its commands fill the recipient
 * from a contractor search and the delivery method from a chooser dialog. The list's
 * MetodaEksportu decides whether the delivery-method field or the package-type field is shown, so
 * both flags are raised again whenever the list is replaced. Package count and weight are read
 * straight from the list; the base class's per-package operations are overridden with empty
 * bodies, and approval is always allowed.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class FormularzListuCzechLogisticViewModel : FormularzListuViewModelBase
    {
        #region Pola prywatne

        private readonly WyborSposobuDostawyCzechLogistic _wyborSposobuDostawy;
        private ListCzechLogistic _wyswietlonyList;
        private ObservableCollection<TypPaczkiCzechLogistic> _dostepneTypyPaczek;

        #endregion Pola prywatne

        #region Konstruktory

        /// <summary>
        /// Passes !czyTrybPodgladu as the base's second argument, so preview mode turns that flag
        /// off. The list is assigned first because the visibility flags raised by its setter read
        /// its MetodaEksportu.
        /// </summary>
        public FormularzListuCzechLogisticViewModel(ListCzechLogistic list, string komunikaty, bool czyTrybPodgladu,
            IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan, FunkcjeWWersjachProduktu funkcjeWWersjach,
            IBazaUstawien bazaUstawien) : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow,
            wyborOpakowan, funkcjeWWersjach, bazaUstawien)
        {
            WyswietlonyList = list;
            // Builds the package-type choices from TypPaczkiCzechLogistic through the
            // EnumExtension helper.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiCzechLogistic>();
            // The chooser gets the same settings store and message and window services that were
            // handed to the base.
            _wyborSposobuDostawy = new WyborSposobuDostawyCzechLogistic(bazaUstawien, messageService, windowService);
        }

        #endregion Konstruktory

        #region KomendyPowiazane

        /// <summary>Właściwość kojarząca metodę WyszukajOdbiorce z guzikiem przy polu Odbiorca</summary>
        public ICommand WyszukajOdbiorce
        {
            get
            {
                // A new RelayCommand is built on each read, and its CanExecute always returns
                // true, so the search button stays enabled.
                return new RelayCommand(
                    WyszukajOdbiorceExecute,
                    () => true);
            }
        }

        public void WyszukajOdbiorceExecute()
        {
            var odbiorca = WyszukajOdbiorceWZrodle();
            if (odbiorca != null)
                WyswietlonyList.Odbiorca = odbiorca;
        }

        /// <summary>Właściwość kojarząca metodę WybierzSposobDostawy z guzikiem przy polu SposobDostawy</summary>
        public ICommand WybierzSposobDostawy
        {
            get
            {
                // CanExecute follows CzyWyswietlicSposobDostawy, so the chooser is available only
                // while the list's export method is CzechLogistic.
                return new RelayCommand(
                    WybierzSposobDostawyExecute,
                    () => CzyWyswietlicSposobDostawy);
            }
        }

        private void WybierzSposobDostawyExecute()
        {
            // SposobDostawy is overwritten only when the chooser returns true; otherwise the list
            // keeps its previous value.
            if (_wyborSposobuDostawy.WybierzSposobDostawy(out var sposobDostawy))
            {
                WyswietlonyList.SposobDostawy = sposobDostawy;
            }
        }

        #endregion KomendyPowiazane

        #region WłasciwosciPowiazane

        /// <summary>Wyświetlany list</summary>
        public ListCzechLogistic WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                // Assigning the same list again raises no notifications.
                if (Equals(_wyswietlonyList, value))
                    return;
                _wyswietlonyList = value;
                // Raising the command properties makes bindings fetch a fresh RelayCommand, whose
                // CanExecute is then checked against the new list.
                OnPropertyChanged(nameof(CzyWyswietlicSposobDostawy));
                OnPropertyChanged(nameof(WybierzSposobDostawy));
                OnPropertyChanged(nameof(CzyWyswietlicTypPaczki));
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        /// <summary>
        /// True only for MetodaEksportu.CzechLogistic. For any other export method the package-type
        /// field is shown instead, because the two flags are always opposite.
        /// </summary>
        public bool CzyWyswietlicSposobDostawy => WyswietlonyList.MetodaEksportu == MetodaEksportuEnum.CzechLogistic;
        public bool CzyWyswietlicTypPaczki => !CzyWyswietlicSposobDostawy;

        public ObservableCollection<TypPaczkiCzechLogistic> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                    return;
                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        #endregion WłasciwosciPowiazane

        #region MetodyPrywatne

        private OdbiorcaCzechLogistic WyszukajOdbiorceWZrodle()
        {
            // Null means no recipient was picked. The caller then keeps the current
            // Odbiorca. A non-null result must be an OdbiorcaCzechLogistic.
            var wyszukiwarka = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (wyszukiwarka == null)
                return null;
            return (OdbiorcaCzechLogistic)wyszukiwarka;
        }

        #endregion MetodyPrywatne

        #region MetodyPrzeslaniaAbstrakcji

        /// <summary>
        /// Packages are not held as separate items in this form, so there is never a selected
        /// sub-package.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        /// <summary>
        /// Count and weight come directly from the displayed list's LiczbaPaczek and Waga rather
        /// than from individual packages.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return WyswietlonyList.LiczbaPaczek;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            return WyswietlonyList.Waga;
        }

        /// <summary>
        /// Applying a dictionary package, removing packages, adding from packaging and duplicating
        /// a sub-package all leave the list unchanged in this form.
        /// </summary>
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

        protected override void DodajPaczkeZOpakowania(System.Collections.Generic.List<Opakowanie> opakowania)
        {
        }

        /// <summary>
        /// Approval is never blocked here, and Zatwierdzone performs no further step afterwards.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
        }

        protected override void DuplikujWybranaPodpaczke()
        {
        }

        #endregion MetodyPrzeslaniaAbstrakcji
    }
}
