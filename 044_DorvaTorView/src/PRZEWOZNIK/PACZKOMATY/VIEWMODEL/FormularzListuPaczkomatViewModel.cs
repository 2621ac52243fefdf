/*
 * View model for the parcel-locker shipment form. It holds the ListPaczkomat being edited, a list
 * of parcel type names, and boolean flags that turn groups of fields on or off. The full
 * constructor hands state and services to the base class, replaces the blank list made by
 * Inicjalizacja with the supplied one, and sets the flags from the list's export method. Its
 * package-handling overrides report one parcel of zero weight, allow confirming at any time, and
 * otherwise do nothing. The WyszukajOdbiorce command looks up a contractor through the base class
 * and stores it as the recipient.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL
{
    public class FormularzListuPaczkomatViewModel : FormularzListuViewModelBase
    {
        private ListPaczkomat _list;
        private ObservableCollection<string> _typyPaczek;
        private bool _wstawDaneNadawcy;
        private bool _wstawDaneOdbiorcy;
        private bool _wlaczDaneAllegro;
        private bool _wlaczDanePaczkomatow;
        private bool _wlaczNadanieWPaczkomacie;
        private bool _wlaczPobranie;
        private bool _wlaczTypPaczki;

        /// <summary>
        /// The setter also raises WyszukajOdbiorce, because that getter builds a new command each
        /// time and bindings must re-read it for the new list.
        /// </summary>
        public ListPaczkomat List
        {
            get => _list;
            set
            {
                if (Equals(_list, value)) return;
                _list = value;
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(List));
            }
        }
        /// <summary>
        /// By default this holds every TypPaczkiPaczkomat name; only the InPostAllegroMiniPaczka
        /// branch narrows it to A and B.
        /// </summary>
        public ObservableCollection<String> TypyPaczek
        {
            get => _typyPaczek;
            set
            {
                if (Equals(_typyPaczek, value)) return;
                _typyPaczek = value;
                OnPropertyChanged(nameof(TypyPaczek));
            }
        }

        public bool WstawDaneNadawcy
        {
            get => _wstawDaneNadawcy;
            set
            {
                if (_wstawDaneNadawcy == value) return;
                _wstawDaneNadawcy = value;
                OnPropertyChanged(nameof(WstawDaneNadawcy));
            }
        }
        public bool WstawDaneOdbiorcy
        {
            get => _wstawDaneOdbiorcy;
            set
            {
                if (_wstawDaneOdbiorcy == value) return;
                _wstawDaneOdbiorcy = value;
                OnPropertyChanged(nameof(WstawDaneOdbiorcy));
            }
        }
        /// <summary>
        /// Like the other flags, the setter returns early on an equal value, so no change event is
        /// raised when a flag is set again to what it already holds.
        /// </summary>
        public bool WlaczDaneAllegro
        {
            get => _wlaczDaneAllegro;
            set
            {
                if (_wlaczDaneAllegro == value) return;
                _wlaczDaneAllegro = value;
                OnPropertyChanged(nameof(WlaczDaneAllegro));
            }
        }
        public bool WlaczDanePaczkomatow
        {
            get => _wlaczDanePaczkomatow;
            set
            {
                if (_wlaczDanePaczkomatow == value) return;
                _wlaczDanePaczkomatow = value;
                OnPropertyChanged(nameof(WlaczDanePaczkomatow));
            }
        }
        public bool WlaczNadanieWPaczkomacie
        {
            get => _wlaczNadanieWPaczkomacie;
            set
            {
                if (_wlaczNadanieWPaczkomacie == value) return;
                _wlaczNadanieWPaczkomacie = value;
                OnPropertyChanged(nameof(WlaczNadanieWPaczkomacie));
            }
        }
        public bool WlaczPobranie
        {
            get => _wlaczPobranie;
            set
            {
                if (_wlaczPobranie == value) return;
                _wlaczPobranie = value;
                OnPropertyChanged(nameof(WlaczPobranie));
            }
        }
        public bool WlaczTypPaczki
        {
            get => _wlaczTypPaczki;
            set
            {
                if (_wlaczTypPaczki == value) return;
                _wlaczTypPaczki = value;
                OnPropertyChanged(nameof(WlaczTypPaczki));
            }
        }

        /// <summary>
        /// This constructor leaves every flag false, with a blank list and all parcel type names.
        /// </summary>
        public FormularzListuPaczkomatViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Inicjalizacja runs first, so the assigned list replaces the blank one. The list must not
        /// be null, because its Nadawca and MetodaEksportu are read right away.
        /// </summary>
        public FormularzListuPaczkomatViewModel(ListPaczkomat list, string komunikaty, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, true, komunikaty, null, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            Inicjalizacja();
            List = list;
            // The sender block is shown only when the list already carries a sender.
            WstawDaneNadawcy = List.Nadawca != null;
            
            // An export method that matches no branch keeps every flag false except
            // WstawDaneNadawcy. In this branch WstawDaneOdbiorcy and WlaczDaneAllegro also stay
            // false.
            if (list.MetodaEksportu == MetodaEksportuEnum.Paczkomaty)
            {
                WlaczDanePaczkomatow = true;
                WlaczNadanieWPaczkomacie = true;
                WlaczPobranie = true;
                WlaczTypPaczki = true;
            }
            else if (list.MetodaEksportu == MetodaEksportuEnum.InPostAllegroKurier)
            {
                // For the courier method, locker data and parcel type are off and
                // WlaczNadanieWPaczkomacie keeps its initial false.
                WstawDaneOdbiorcy = true;
                WlaczDanePaczkomatow = false;
                WlaczDaneAllegro = true;
                WlaczPobranie = true;
                WlaczTypPaczki = false;
            }
            else if (list.MetodaEksportu == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                WstawDaneOdbiorcy = true;
                WlaczDanePaczkomatow = false;
                WlaczNadanieWPaczkomacie = true;
                WlaczDaneAllegro = true;
                WlaczPobranie = true;
                WlaczTypPaczki = true;

                // Only here is the type list replaced, leaving the two sizes A and B instead of
                // all enum names.
                TypyPaczek = new ObservableCollection<string>
                {
                    TypPaczkiPaczkomat.A.ToString(),
                    TypPaczkiPaczkomat.B.ToString()
                };
            }
            else if (list.MetodaEksportu == MetodaEksportuEnum.InPostAllegro)
            {
                // This setup matches InPostAllegroPaczkomaty except that the recipient block stays
                // off.
                WstawDaneOdbiorcy = false;
                WlaczDanePaczkomatow = true;
                WlaczNadanieWPaczkomacie = true;
                WlaczDaneAllegro = true;
                WlaczPobranie = true;
                WlaczTypPaczki = true;
            }
            else if (list.MetodaEksportu == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                WstawDaneOdbiorcy = true;
                WlaczDanePaczkomatow = true;
                WlaczNadanieWPaczkomacie = true;
                WlaczDaneAllegro = true;
                WlaczPobranie = true;
                WlaczTypPaczki = true;
            }
        }

        private void Inicjalizacja()
        {
            List = new ListPaczkomat();
            // Enum.GetNames returns the names in declaration order, and that order becomes the
            // order of the choices.
            TypyPaczek = new ObservableCollection<string>(Enum.GetNames(typeof(TypPaczkiPaczkomat)));
        }

        /// <summary>
        /// Removing, adding from packaging, overwriting from the dictionary and duplicating parcels
        /// have no effect on this form.
        /// </summary>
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
        /// Confirming is never blocked here, and Zatwierdzone adds no extra work after
        /// confirmation.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
        }

        /// <summary>
        /// The base class is told that no sub-parcel is selected.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        /// <summary>
        /// The base class sees a fixed count of one parcel; the weight below is reported as 0 kg.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return 1;
        }

        protected override Decimal GetWagaPaczekWKg()
        {
            return 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
        }

        protected override void DuplikujWybranaPodpaczke()
        {
        }

        /// <summary>
        /// A new RelayCommand is created on each read, which is why the List setter raises this
        /// property.
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);
        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The search is scoped by the list's export method. A null result, such as when
            // nothing is chosen, leaves the current recipient unchanged.
            var wynik = WyszukajKontrahenta(List.MetodaEksportu);
            if (wynik != null)
            {
                // A non-null result must be an OdbiorcaPaczkomat, or this cast throws.
                var odbiorca = (OdbiorcaPaczkomat) wynik;
                List.Odbiorca = odbiorca;
            }
        }

    }


}
