/*
 * Edits the WfMag completion settings of the current profile. The constructor loads them from
 * IBazaUstawien under RodzajUstawienia.WfMagKompletacja and fills two option lists. Each command
 * replaces a sub-object of Ustawienia with what a base-class configuration dialog returns, and
 * PrzedZapisem serializes the whole object back under the same key. Every command is enabled by a
 * boolean flag on Ustawienia, so setting a flag in the view is what enables its settings button.
 * Replacing Ustawienia re-announces every command property so bindings pick up commands built for
 * the new object.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.ModelSTD.UTILS;
using DevExpress.Mvvm;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD;
using DorvaTor.Model;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.KOMPLETACJA;
using static DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBaseExtensions;


namespace DorvaTor.WFMAG.VIEW
{
    public class UstawieniaKompletacjiWfMagViewModel : UstawieniaWfMagViewModelBase

    {
        private readonly IBazaUstawien _bazaUstawien;

        private IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        





        /// <summary>
        /// All three services are required: a null argument throws ArgumentNullException before any
        /// settings are loaded. windowService and messageService also go to the base class, and the
        /// commands here use the local _windowService.
        /// </summary>
        public UstawieniaKompletacjiWfMagViewModel(IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService) : base(windowService, messageService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            // Reads the stored settings of the active profile for this kind. Assigning through the
            // property rather than the field raises the setter's notifications.
            this.Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiWfMag>(RodzajUstawienia.WfMagKompletacja);

            // Options for the view's selection lists, built by EnumExtension for the
            // RodzajTowaruWfMag and AkcjaPoZakonczeniuKompletacji types.
            DostepneRodzajeTowaru = EnumExtension.GetObservableCollection<RodzajTowaruWfMag>();

            DomyslneAkcjePoKompletacji = EnumExtension.GetObservableCollection<AkcjaPoZakonczeniuKompletacji>();

        }


        private UstawieniaKompletacjiWfMag _ustawienia;

        public UstawieniaKompletacjiWfMag Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Equals is true for the same reference or an object that compares equal; in that
                // case no notification is raised.
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;

                // Command getters build a new RelayCommand on each read. Announcing them makes
                // bindings fetch commands whose CanExecute reads the new object's flags.
                OnPropertyChanged(() => UstawieniaInformacjeUwagi);
                OnPropertyChanged(() => UstawieniaInformacjePolaRozpoczecie);
                OnPropertyChanged(() => UstawieniaPolaRozpoczecie);
                OnPropertyChanged(() => UstawieniaInformacjePolaZakonczenie);
                OnPropertyChanged(() => UstawieniaPolaZakonczenie);
                OnPropertyChanged(() => Ustawienia);




            }
        }

        private ObservableCollection<AkcjaPoZakonczeniuKompletacji> _domyslneAkcjePoKompletacji;
        public ObservableCollection<AkcjaPoZakonczeniuKompletacji> DomyslneAkcjePoKompletacji
        {
            get => _domyslneAkcjePoKompletacji;
            set
            {
                if (Equals(_domyslneAkcjePoKompletacji, value))
                    return;

                _domyslneAkcjePoKompletacji = value;
                OnPropertyChanged(() => DomyslneAkcjePoKompletacji);
            }
        }




        private ObservableCollection<RodzajTowaruWfMag> _dostepneRodzajeTowaru;

        public ObservableCollection<RodzajTowaruWfMag> DostepneRodzajeTowaru
        {
            get => _dostepneRodzajeTowaru;
            set
            {
                if (Equals(_dostepneRodzajeTowaru, value))
                    return;

                _dostepneRodzajeTowaru = value;
                OnPropertyChanged(() => DostepneRodzajeTowaru);
            }
        }






        #region Komendy


        /// <summary>
        /// Opens the generic window titled "Informacje do uwag" on the current
        /// ZapisywaneInformacjeWUwagach and stores what it returns. The cast requires that result
        /// to be a UstawieniaZapisuDanychKompletacjiWfMag. Enabled only while
        /// ZapiszStanKompletacjiWUwagach is true.
        /// </summary>
        public ICommand UstawieniaInformacjeUwagi
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapisywaneInformacjeWUwagach = (UstawieniaZapisuDanychKompletacjiWfMag)KonfiguracjaOknoGeneryczne(Ustawienia.ZapisywaneInformacjeWUwagach, "Informacje do uwag", _windowService);
                }, () => Ustawienia.ZapiszStanKompletacjiWUwagach);
            }
        }
        /// <summary>
        /// Same pattern for the data written to a field at completion start. ZapiszRozpoczecieWPolu
        /// gates both this command and UstawieniaPolaRozpoczecie, so one flag enables the pair.
        /// </summary>
        public ICommand UstawieniaInformacjePolaRozpoczecie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapiszRozpoczecieWPoluInformacje = (UstawieniaZapisuDanychKompletacjiWfMag)KonfiguracjaOknoGeneryczne(Ustawienia.ZapiszRozpoczecieWPoluInformacje, "Informacje do pola", _windowService);
                }, () => Ustawienia.ZapiszRozpoczecieWPolu);
            }
        }

        /// <summary>
        /// Chooses which fields receive the start data through KonfiguracjaPol, replacing
        /// ZapiszRozpoczecieWPoluPola with its result.
        /// </summary>
        public ICommand UstawieniaPolaRozpoczecie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapiszRozpoczecieWPoluPola = KonfiguracjaPol(Ustawienia.ZapiszRozpoczecieWPoluPola);
                }, () => Ustawienia.ZapiszRozpoczecieWPolu);
            }
        }


        /// <summary>
        /// Counterpart for completion end: both end commands are gated by ZapiszZakonczenieWPolu,
        /// and this one reuses the title "Informacje do pola".
        /// </summary>
        public ICommand UstawieniaInformacjePolaZakonczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapiszZakonczenieWPoluInformacje = (UstawieniaZapisuDanychKompletacjiWfMag)KonfiguracjaOknoGeneryczne(Ustawienia.ZapiszZakonczenieWPoluInformacje, "Informacje do pola", _windowService);
                }, () => Ustawienia.ZapiszZakonczenieWPolu);
            }
        }

        public ICommand UstawieniaPolaZakonczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ZapiszZakonczenieWPoluPolau = KonfiguracjaPol(Ustawienia.ZapiszZakonczenieWPoluPolau);
                }, () => Ustawienia.ZapiszZakonczenieWPolu);
            }
        }



        /// <summary>
        /// Serializes the full settings object and writes it under the key used for loading. The
        /// store's boolean is returned unchanged, so a failed write reports false to the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WfMagKompletacja, Ustawienia.SerializeObjectToString<UstawieniaKompletacjiWfMag>());
        }
        #endregion
    }
}
