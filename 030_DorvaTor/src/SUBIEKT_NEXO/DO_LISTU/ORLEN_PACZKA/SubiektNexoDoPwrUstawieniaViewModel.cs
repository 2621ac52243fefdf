/*
 * Edits the settings for the PaczkaWRuch method. The constructor loads them from a file and
 * PrzedZapisem writes them back. Three commands let the user reconfigure the KodPoper,
 * NumerZewnetrzny and Wartosc descriptors through dialogs in the base class. Two collections
 * supply the choices of parcel type and return address.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA
{
    public class SubiektNexoDoPwrUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        /// <summary>
        /// This is the settings store used both to load in the constructor and to save in
        /// PrzedZapisem.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaPlikowa;
        private readonly MetodaEksportuEnum _metoda;

        private SubiektNexoDoPwrUstawieniaBase _Ustawienia;
        /// <summary>
        /// Built from every value of the TypPaczkiPWR enum, as the option list for the parcel type.
        /// </summary>
        private ObservableCollection<TypPaczkiPWR> _DostepneRodzajePaczek = EnumExtension.GetObservableCollection<TypPaczkiPWR>();
        /// <summary>
        /// Built from every value of the AdresDoZwrotuPWR enum, as the option list for the return
        /// address.
        /// </summary>
        private ObservableCollection<AdresDoZwrotuPWR> _DostepneTypyZwrotu = EnumExtension.GetObservableCollection<AdresDoZwrotuPWR>();
        
        public SubiektNexoDoPwrUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne, IBazaUstawienPlikowych bazaPlikowa, MetodaEksportuEnum metoda)
            : base(windowService, messageService, polaWlasne)
        {
            if (windowService == null)
                throw new ArgumentNullException(nameof(windowService));
            if (messageService == null)
                throw new ArgumentNullException(nameof(messageService));
            if (polaWlasne == null)
                throw new ArgumentNullException(nameof(polaWlasne));

            _bazaPlikowa = bazaPlikowa ?? throw new ArgumentNullException(nameof(bazaPlikowa));
            _metoda = metoda;
            // Only PaczkaWRuch has a settings file. Any other method, PaczkaWRuchAllegro included,
            // makes the constructor throw, so the view model cannot be created for it.
            if (_metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                Ustawienia = _bazaPlikowa.ZPliku<SubiektNexoDoPwrUstawienia>(SubiektNexoDoPwrUstawienia.NAZWA_PLIKU);
            }
            else
            {
                throw new Exception($"Brak możliwości otwierania ustawień Orlen Paczki dla metody {_metoda}");
            }
        }

        /// <summary>
        /// Replacing the settings object also raises change notifications for the three command
        /// properties. Each command reads Ustawienia when it runs, and each getter returns a new
        /// RelayCommand, so bindings pick up commands that act on the new object.
        /// </summary>
        public SubiektNexoDoPwrUstawieniaBase Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value))
                    return;

                _Ustawienia = value;

                OnPropertyChanged(nameof(UstawieniaKodPoper));
                OnPropertyChanged(nameof(UstawieniaNumerZewnetrzny));
                OnPropertyChanged(nameof(UstawieniaWartosc));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypPaczkiPWR> DostepneRodzajePaczek
        {
            get => _DostepneRodzajePaczek;
            set
            {
                if (Equals(_DostepneRodzajePaczek, value))
                    return;

                _DostepneRodzajePaczek = value;
                OnPropertyChanged(nameof(DostepneRodzajePaczek));
            }
        }

        public ObservableCollection<AdresDoZwrotuPWR> DostepneTypyZwrotu
        {
            get => _DostepneTypyZwrotu;
            set
            {
                if (Equals(_DostepneTypyZwrotu, value))
                    return;

                _DostepneTypyZwrotu = value;
                OnPropertyChanged(nameof(DostepneTypyZwrotu));
            }
        }

        /// <summary>
        /// CanExecute is always true. The command replaces KodPoper with whatever KonfigurujOpis
        /// returns for the current value.
        /// </summary>
        public ICommand UstawieniaKodPoper => new RelayCommand(() =>
        {
            this.Ustawienia.KodPoper = this.KonfigurujOpis(this.Ustawienia.KodPoper);
        }
        , () => { return true; });

        public ICommand UstawieniaNumerZewnetrzny => new RelayCommand(() =>
        {
            this.Ustawienia.NumerZewnetrzny = this.KonfigurujOpis(this.Ustawienia.NumerZewnetrzny);
        }
        , () => { return true; });

        /// <summary>
        /// The Wartosc descriptor goes through KonfigurujUbezpieczenie instead of KonfigurujOpis.
        /// SubiektNexoDoPwr reads it through UbezpieczenieNexoService.
        /// </summary>
        public ICommand UstawieniaWartosc => new RelayCommand(() =>
        {
            this.Ustawienia.Wartosc = KonfigurujUbezpieczenie(Ustawienia.Wartosc);
        }
        , () => { return true; });
        
        /// <summary>
        /// Writes the settings to file and then reports success. The cast relies on _Ustawienia
        /// being a SubiektNexoDoPwrUstawienia, as the constructor loads it. Giving the public
        /// setter another SubiektNexoDoPwrUstawieniaBase subtype would make this cast throw.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (_metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                _bazaPlikowa.DoPliku((SubiektNexoDoPwrUstawienia)_Ustawienia);
            }
            else
            {
                throw new Exception($"Brak mechanizmu zapisywania ustawień Orlen Paczki dla metody {_metoda}");
            }
            return true;
        }
    }
}
