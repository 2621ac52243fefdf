/*
 * View model behind the PWR list form, built on FormularzListuViewModelBase. The full constructor
 * stores the list and the location service. If the list's runtime type is exactly ListPWRAllegro,
 * it also turns on the Allegro section and takes a working copy reference of its DaneAllegro. The
 * commands open a location picker, which writes the chosen code into List.KodPOPeR, and a
 * contractor search, which writes the result into List.Odbiorca. Confirming writes the edited
 * Allegro data back onto the list. The package-related overrides from the base form report a
 * single parcel with zero weight, and no subpackage is ever selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL
{
    [Serializable]
    public class FormularzListuPWRViewModel : FormularzListuViewModelBase
    {
        #region PRIVATE
        /// <summary>
        /// Set only by the full constructor. With the parameterless constructor it stays null, so
        /// PobierzLokacjeExecute cannot fetch locations.
        /// </summary>
        private IRuchPobranieLokacji _uslugaLokacji;
        private ListPWR _list;
        private bool _sekcjaAllegroWlaczona;
        private DaneAllegroPwr _daneAllegro;
        private ObservableCollection<string> _typyPaczek;
        private ObservableCollection<string> _rodzajeAdresuDoZwrotu;
        #endregion

        #region Konstruktory
        public FormularzListuPWRViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// The history dictionary is passed to the base as an explicit null, so this form has no
        /// parcel-history source. Inicjalizacja runs before List is assigned, so the option
        /// collections already exist when bindings first read the list.
        /// </summary>
        public FormularzListuPWRViewModel(ListPWR list, string komunikat, IRuchPobranieLokacji uslugaLokacji,
            StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, true, komunikat, (IHistoriaSlownikPaczek)null,
            windowService, messageService, wyszukiwarkaKontrahentow)
        {
            Inicjalizacja();

            List = list;
            _uslugaLokacji = uslugaLokacji;

            // The check is an exact type comparison, not "is". A type derived from ListPWRAllegro
            // would not enable the Allegro section. When the list has no Allegro data yet, a fresh
            // DaneAllegroPwr gives the section something to bind to.
            if (List.GetType() == typeof(ListPWRAllegro))
            {
                SekcjaAllegroWlaczona = true;
                DaneAllegro = ((ListPWRAllegro)List).DaneAllegro ?? new DaneAllegroPwr();
            }
        }
        #endregion

        #region Operacje inicjalizacji
        private void Inicjalizacja()
        {
            // The combo sources hold the enum member names as strings, one entry per declared
            // member of TypPaczkiPWR and of AdresDoZwrotuPWR.
            TypyPaczek = new ObservableCollection<string>(Enum.GetNames(typeof(TypPaczkiPWR)));
            RodzajeAdresuDoZwrotu = new ObservableCollection<string>(Enum.GetNames(typeof(AdresDoZwrotuPWR)));
        }
        #endregion

        #region Wlasciwosci
        public ListPWR List
        {
            get => _list;
            set
            {
                // Equals here is the static object.Equals. Assigning the instance already held
                // returns early and raises no notifications.
                if (Equals(_list, value)) return;

                _list = value;

                // Both command properties create a new RelayCommand on every read. Notifying them
                // along with List makes bindings fetch commands tied to the current state.
                OnPropertyChanged(nameof(PobierzLokacje));
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(List));
            }
        }

        public bool SekcjaAllegroWlaczona
        {
            get => _sekcjaAllegroWlaczona;
            set
            {
                if (_sekcjaAllegroWlaczona == value) return;
                _sekcjaAllegroWlaczona = value;
                OnPropertyChanged(nameof(SekcjaAllegroWlaczona));
            }
        }

        public DaneAllegroPwr DaneAllegro
        {
            get => _daneAllegro;
            set
            {
                if (Equals(_daneAllegro, value)) return;
                _daneAllegro = value;
                OnPropertyChanged(nameof(DaneAllegro));
            }
        }

        public ObservableCollection<string> TypyPaczek
        {
            get => _typyPaczek;
            set
            {
                if (Equals(_typyPaczek, value)) return;
                _typyPaczek = value;
                OnPropertyChanged(nameof(TypyPaczek));
            }
        }

        public ObservableCollection<string> RodzajeAdresuDoZwrotu
        {
            get => _rodzajeAdresuDoZwrotu;
            set
            {
                if (Equals(_rodzajeAdresuDoZwrotu, value)) return;
                _rodzajeAdresuDoZwrotu = value;
                OnPropertyChanged(nameof(RodzajeAdresuDoZwrotu));
            }
        }

        #endregion
        #region Pobieranie Lokaclji POPeR

        public System.Windows.Input.ICommand PobierzLokacje
        {
            get
            {
                return new RelayCommand(PobierzLokacjeExecute, CanPobierzLokacjeExecute);
            }
        }

        public bool CanPobierzLokacjeExecute()
        {
            return true;
        }

        public void PobierzLokacjeExecute()
        {
            // ShowDialog blocks until the picker closes. Only a saved choice (CzyZapisany) copies
            // the selected location's Kod into the list. Cancelling leaves KodPOPeR unchanged.
            var vm = new ListaLokacjiRuchViewModel(_uslugaLokacji.GetListaPOPeR());

            var window = new ListaLokacjiRuchView(vm);

            window.ShowDialog();

            if (vm.CzyZapisany)
            {
                List.KodPOPeR = vm.WybranaLokacja.Kod;
            }
        }
        #endregion

        #region IFormularzListu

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

        /// <summary>
        /// Confirmation is never blocked by this form.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// For an Allegro list, the edited DaneAllegro is stored on the list before the base form
        /// finishes. Reassigning List with the same instance returns early in the setter, so no
        /// property notifications follow.
        /// </summary>
        protected override void Zatwierdzone()
        {
            if (List.GetType() == typeof(ListPWRAllegro))
            {
                var wzor = (ListPWRAllegro)List;
                wzor.DaneAllegro = DaneAllegro;
                List = wzor;
            }
        }

        protected override decimal GetWagaPaczekWKg()
        {
            return 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            throw new NotImplementedException("Brak możliwości wykorzystania funkcji");
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        /// <summary>
        /// Each PWR list counts as exactly one parcel. This matches the zero weight and the absence
        /// of subpackage selection above.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return 1;
        }

        protected override void DuplikujWybranaPodpaczke()
        {

        }
        #endregion

        #region Wyszukiwanie Kontrahenta

        public System.Windows.Input.ICommand WyszukajOdbiorce
        {
            get
            {
                return new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);
            }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        /// <summary>
        /// The search is scoped by the list's MetodaEksportu. A null result, meaning nothing was
        /// chosen, leaves Odbiorca as it was. The direct cast throws InvalidCastException if the
        /// search returns something other than a KontrahentPWR.
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
            var wynik = WyszukajKontrahenta(List.MetodaEksportu);
            if (wynik != null)
            {
                var kontrahent = (KontrahentPWR)wynik;
                List.Odbiorca = kontrahent;
            }
        }

        #endregion
    }
}
