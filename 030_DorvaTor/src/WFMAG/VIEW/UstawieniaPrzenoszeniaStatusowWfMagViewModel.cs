/*
 * Edits WfMag status-transfer settings passed in by the caller. The object is kept by reference,
 * so every change made through the commands lands directly on the caller's instance. Three
 * always-enabled commands each open a property-grid editor on one sub-object (search conditions,
 * transferred statuses, data written to fields) and store the cast result back. Two lists offer
 * the PoleDodatkoweWfMag and RodzajDokumentuWfMag values for selection. PrzedZapisem does no
 * checking, and nothing is written to a store here.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.STATUSY;
using System.Windows;
using DorvaTor.WFMAG.MODEL.POLA;

namespace DorvaTor.WFMAG.VIEW
{
    public class  UstawieniaPrzenoszeniaStatusowWfMagViewModel : UstawieniaWfMagViewModelBase
    {
        /// <summary>
        /// windowService and messageService go to UstawieniaWfMagViewModelBase; the MessageService
        /// the commands pass on comes from there.
        /// </summary>
        public UstawieniaPrzenoszeniaStatusowWfMagViewModel(IWindowService windowService, IMessageBoxService messageService, UstawieniaPrzenoszeniaStatusowWfMag ustawienia) : base(windowService, messageService)
        {
            Ustawienia = ustawienia;
            DostepnePola = EnumExtension.GetObservableCollection<PoleDodatkoweWfMag>();
            DostepneRodzajeDokumentu = EnumExtension.GetObservableCollection<RodzajDokumentuWfMag>();
        }

        private UstawieniaPrzenoszeniaStatusowWfMag _ustawienia;

        public UstawieniaPrzenoszeniaStatusowWfMag Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // Command getters build a new RelayCommand on each read, so these notifications
                // make bindings fetch commands over the new object.
                OnPropertyChanged(() => UstawieniaWarunkowWyszukiwania);
                OnPropertyChanged(() => UstawieniaWarunkowPrzenoszenia);
                OnPropertyChanged(() => UstawieniaDanychPola);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<PoleDodatkoweWfMag> _dostepnePola;

        public ObservableCollection<PoleDodatkoweWfMag> DostepnePola
        {
            get => _dostepnePola;
            set
            {
                if (Equals(_dostepnePola, value))
                    return;

                _dostepnePola = value;
                OnPropertyChanged(() => DostepnePola);
            }
        }
        private ObservableCollection<RodzajDokumentuWfMag> _dostepneRodzajeDokumentu;

        public ObservableCollection<RodzajDokumentuWfMag> DostepneRodzajeDokumentu
        {
            get => _dostepneRodzajeDokumentu;
            set
            {
                if (Equals(_dostepneRodzajeDokumentu, value))
                    return;

                _dostepneRodzajeDokumentu = value;
                OnPropertyChanged(() => DostepneRodzajeDokumentu);
            }
        }



        #region Komendy

        /// <summary>
        /// KonfiguracjaPropertyGrid receives the current WarunkiWyszukiwania, a window title and
        /// the base MessageService. The cast requires its result to be a
        /// WarunkiWyszukiwaniaStatusu, and that result replaces the old object.
        /// </summary>
        public ICommand UstawieniaWarunkowWyszukiwania
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.WarunkiWyszukiwania = (WarunkiWyszukiwaniaStatusu)KonfiguracjaPropertyGrid(Ustawienia.WarunkiWyszukiwania, "Warunki wyszukiwania", MessageService);
                }, () => true);
            }
        }


        /// <summary>
        /// Same pattern for PrzenoszoneStatusy, with the result cast to WarunkiWyboruStatusu.
        /// </summary>
        public ICommand UstawieniaWarunkowPrzenoszenia
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.PrzenoszoneStatusy = (WarunkiWyboruStatusu)KonfiguracjaPropertyGrid(Ustawienia.PrzenoszoneStatusy, "Przenoszone statusy", MessageService);
                }, () => true);
            }
        }

        /// <summary>
        /// Same pattern for ZapisDoPolDane, with the result cast to ZapisywaneDaneStatusu.
        /// </summary>
        public ICommand UstawieniaDanychPola
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapisDoPolDane = (ZapisywaneDaneStatusu)KonfiguracjaPropertyGrid(Ustawienia.ZapisDoPolDane, "Pola - zapisywane dane", MessageService);
                }, () => true);
            }
        }

        /// <summary>
        /// Always lets the save proceed, since the edits already sit in the caller's object.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion
    }
}
