/*
 * Edits the settings for carrying statuses over, which are received ready-made in the constructor.
 * Each setting group has a command that passes its current value to a base-class helper and stores
 * the returned value back into Ustawienia. KonfiguracjaPolWlasnych handles ZapisDoPolPola, and
 * KonfiguracjaPropertyGrid handles the other four groups. Replacing Ustawienia raises change
 * notifications for all five commands as well as for itself.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.STATUSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.INTERFEJSY;
using System;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaPrzenoszeniaStatusowSubiektGtViewModel : UstawieniaSubiektGtViewModelBase
    {
        #region CTOR
        public UstawieniaPrzenoszeniaStatusowSubiektGtViewModel(
            IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, UstawieniaPrzenoszeniaStatusowSubiektGt ustawienia) : base(subiekt, windowService, messageService)
        {
            Ustawienia = ustawienia;
        }
        #endregion
        #region FIELD & PROPERTY
        private UstawieniaPrzenoszeniaStatusowSubiektGt _Ustawienia;
        public UstawieniaPrzenoszeniaStatusowSubiektGt Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (object.Equals(_Ustawienia, value))
                {
                    return;
                }
                // Every command getter builds a new RelayCommand whose lambdas read Ustawienia
                // when they run. Notifying the commands makes bindings fetch fresh ones after a
                // replacement.
                _Ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaPol));
                OnPropertyChanged(nameof(UstawieniaWarunkowWyszukiwania));
                OnPropertyChanged(nameof(UstawieniaWarunkowPrzenoszenia));
                OnPropertyChanged(nameof(UstawieniaDanychPodtytul));
                OnPropertyChanged(nameof(UstawieniaDanychPola));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Can execute only while ZapisDoPol is true, and configures text-type custom fields for
        /// ZapisDoPolPola.
        /// </summary>
        public ICommand UstawieniaPol => new RelayCommand(() => { Ustawienia.ZapisDoPolPola = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.ZapisDoPolPola); }, () => { return Ustawienia.ZapisDoPol; });
        /// <summary>
        /// The helper returns the edited object, which is cast back to the setting's type. A
        /// non-null result of another type would throw InvalidCastException.
        /// </summary>
        public ICommand UstawieniaWarunkowWyszukiwania => new RelayCommand(() => { Ustawienia.WarunkiWyszukiwania = (WarunkiWyszukiwaniaStatusu)KonfiguracjaPropertyGrid(Ustawienia.WarunkiWyszukiwania, "Warunki wyszukiwania", MessageService); }, () => { return true; });
        public ICommand UstawieniaWarunkowPrzenoszenia => new RelayCommand(() => { Ustawienia.PrzenoszoneStatusy = (WarunkiWyboruStatusu)KonfiguracjaPropertyGrid(Ustawienia.PrzenoszoneStatusy, "Przenoszone statusy",MessageService); }, () => { return true; });
        public ICommand UstawieniaDanychPodtytul => new RelayCommand(() => { Ustawienia.ZapisDoPodtytuluDane = (ZapisywaneDaneStatusu)KonfiguracjaPropertyGrid(Ustawienia.ZapisDoPodtytuluDane, "Podtytuł - zapisaywane dane",MessageService); }, () => { return true; });
        public ICommand UstawieniaDanychPola => new RelayCommand(() => { Ustawienia.ZapisDoPolDane = (ZapisywaneDaneStatusu)KonfiguracjaPropertyGrid(Ustawienia.ZapisDoPolDane, "Pola - zapisaywane dane", MessageService); }, () => { return true; });
        #endregion
        /// <summary>
        /// Nothing is written here. The commands change the instance passed into the constructor,
        /// so that object already holds the edits unless Ustawienia was replaced.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
