/*
 * View model for the settings screen of the Subiekt GT to DPD export: it holds one settings object
 * and exposes commands that edit individual settings through dialogs. Every command getter builds
 * a new RelayCommand on each read, and each command writes its dialog result straight back into
 * the current settings object. Replacing Ustawienia raises change notifications for all command
 * properties, so bindings re-read them. PrzedZapisem persists the settings through the file
 * settings store.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    /// <summary>
    /// The custom-field source is passed to the base class and also kept here for the custom-field
    /// picker.
    /// </summary>
    public class SubiektGTDoDPDUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawien;
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private IMessageBoxService _messageService;

        public SubiektGTDoDPDUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, SubiektGTDoDPDUstawienia ustawienia) : base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            _subiekt = subiekt;
            _messageService = messageService;
            Ustawienia = ustawienia;
        }
        SubiektGTDoDPDUstawienia _ustawienia;
        public SubiektGTDoDPDUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning an equal object returns early, so no notifications are raised and
                // bindings keep the commands they already hold.
                if (Object.Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // Command properties are notified along with Ustawienia itself, so bound controls
                // re-read them after the settings object is swapped; Ustawienia is raised last.
                OnPropertyChanged(() => this.BoolWarunkowoPrzesylkaZwrotna);
                OnPropertyChanged(() => this.BoolWarunkowoDoreczenieWSobote);
                OnPropertyChanged(() => this.KonfiguracjaPolWlasnychDoOpisu);
                OnPropertyChanged(() => this.UstawieniaLiczbaPaczek);
                OnPropertyChanged(() => this.UstawieniaReferencja);
                OnPropertyChanged(() => this.UstawieniaReferencja2);
                OnPropertyChanged(() => this.UstawieniaReferencja3);
                OnPropertyChanged(() => this.UstawieniaOpis);
                OnPropertyChanged(() => this.UstawieniaWalutaPobrania);
                OnPropertyChanged(() => this.UstawieniaWalutaUbezpieczenia);
                OnPropertyChanged(() => this.Ustawienia);
            }
        }

        #region KomendyWarunkoweBool

        public ICommand BoolWarunkowoPrzesylkaZwrotna
        {
            get
            {
                // The can-execute delegate always returns true, so the command is never disabled.
                return new RelayCommand(() => BoolWarunkowoPrzesylkaZwrotnaExecute(), () => CanBoolWarunkowoPrzesylkaZwrotnaExecute());
            }
        }
        public bool CanBoolWarunkowoPrzesylkaZwrotnaExecute()
        {
            return true;
        }
        public void BoolWarunkowoPrzesylkaZwrotnaExecute()
        {
            // The current value goes in and the returned value replaces it, so whatever
            // KonfigurujWarunkowyBool returns is what gets stored.
            Ustawienia.PrzesylkaZwrotnaWarunkowo = KonfigurujWarunkowyBool(Ustawienia.PrzesylkaZwrotnaWarunkowo);
        }

        public ICommand BoolWarunkowoDoreczenieWSobote
        {
            get
            {
                return new RelayCommand(() => BoolWarunkowoDoreczenieWSoboteExecute(), () => CanBoolWarunkowoDoreczenieWSoboteExecute());
            }
        }
        public bool CanBoolWarunkowoDoreczenieWSoboteExecute()
        {
            return true;
        }
        public void BoolWarunkowoDoreczenieWSoboteExecute()
        {
            Ustawienia.DoreczenieWSoboteWarunkowo = KonfigurujWarunkowyBool(Ustawienia.DoreczenieWSoboteWarunkowo);
        }

        #endregion KomendyWarunkoweBool

        #region WymaganePolaWlasne
        public ICommand KonfiguracjaPolWlasnychDoOpisu
        {
            get { return new RelayCommand(() => KonfiguracjaPolWlasnychDoOpisuExecute(), () => true); }
        }
        public void KonfiguracjaPolWlasnychDoOpisuExecute()
        {
            // Without a Subiekt GT connection no field definitions can be read, so the user gets a
            // message asking to save the configuration and try again.
            if (_subiekt == null)
                throw new ModelSTD.WYJATKI.KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            // Only text-type custom field definitions for document type Other are offered.
            var poleWlasneDefinicje = _subiekt.PobierzDefinicjePolWlasnych(SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.Other, SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.Tekstowe);

            if (poleWlasneDefinicje == null || !poleWlasneDefinicje.Any())
                throw new ModelSTD.WYJATKI.KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");

            // GetRange over the full length makes a shallow copy of the current selection. The
            // dialog therefore works on a separate list, and the settings stay untouched if the
            // user does not save.
            var poleWlasneDefinicjeWybrane = Ustawienia.PolaWlasneWstawianeDoOpisu.GetRange(0, Ustawienia.PolaWlasneWstawianeDoOpisu.Count);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(poleWlasneDefinicje, poleWlasneDefinicjeWybrane);

            var view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            // ShowDialog blocks until the dialog closes, so CzyZapisany is read only after the
            // user has finished.
            view.ShowDialog();

            if (viewModel.CzyZapisany == true)
            {
                // ToList stores a new list instead of the dialog's own collection.
                Ustawienia.PolaWlasneWstawianeDoOpisu = viewModel.WybranePola.ToList();
            }
        }
        #endregion WymaganePolaWlasne

        #region SchematZastepowania

        public ICommand UstawieniaLiczbaPaczek
        {
            // Each command here passes the current value to a base-class helper and stores what it
            // returns; LiczbaPaczek uses the integer variant and the others use the text variant.
            get { return new RelayCommand(() => { Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaPaczek); }, () => true); }
        }
        public ICommand UstawieniaReferencja
        {
            get { return new RelayCommand(() => { Ustawienia.AtrybutyDoRef = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoRef); }, () => true); }
        }
        public ICommand UstawieniaReferencja2
        {
            get { return new RelayCommand(() => { Ustawienia.AtrybutyDoRef2 = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoRef2); }, () => true); }
        }
        public ICommand UstawieniaReferencja3
        {
            get { return new RelayCommand(() => { Ustawienia.AtrybutyDoRef3 = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoRef3); }, () => true); }
        }
        public ICommand UstawieniaOpis
        {
            get { return new RelayCommand(() => { Ustawienia.AtrybutyDoOpisu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoOpisu); }, () => true); }
        }
        public ICommand UstawieniaWalutaPobrania
        {
            get { return new RelayCommand(() => { Ustawienia.WalutaPobrania = KonfiguracjaAtrybutowTekst(Ustawienia.WalutaPobrania); }, () => true); }
        }
        public ICommand UstawieniaWalutaUbezpieczenia
        {
            get { return new RelayCommand(() => { Ustawienia.WalutaUbezpieczenia = KonfiguracjaAtrybutowTekst(Ustawienia.WalutaUbezpieczenia); }, () => true); }
        }
        #endregion SchematZastepowania

        /// <summary>
        /// Writes the whole settings object to file and returns true whenever DoPliku completes
        /// without throwing.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
