/*
 * Drives a settings screen: it loads a SubiektGtDoGlsUstawienia object once in the constructor,
 * exposes commands that each replace one of its values, and saves the object in PrzedZapisem. Each
 * command passes the current value to a base-class configuration helper and stores what the helper
 * returns. Assigning a new settings object raises change notifications for all command properties,
 * so bound views fetch fresh commands. Every command can always execute.
 */
using System;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD;
using DorvaTor.Model;

namespace DorvaTor.SUBIEKT_GT.DO_GLS
{
    [Serializable()]
    public class SubiektGtDoGlsUstawieniaViewModel : DorvaTor.SUBIEKT_GT.VIEW.UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// These are also passed to the base constructor; this class keeps its own copies but does
        /// not read them.
        /// </summary>
        private INTERFEJSY.IDefinicjePolWlasnychSubiektGt _subiekt;
        private Model.INTERFEJSY.IWindowService _windowService;
        private Model.INTERFEJSY.IMessageBoxService _messageService;
        private SubiektGtDoGlsUstawienia _ustawienia;

        public SubiektGtDoGlsUstawieniaViewModel(INTERFEJSY.IDefinicjePolWlasnychSubiektGt subiekt,
            Model.INTERFEJSY.IWindowService windowService,
            Model.INTERFEJSY.IMessageBoxService messageService)
            : base(subiekt, windowService, messageService)
        {
            _subiekt = subiekt;
            _windowService = windowService;
            _messageService = messageService;

            // Assigning through the property rather than the field makes the setter raise the
            // change notifications.
            this.Ustawienia = SubiektGtDoGlsUstawienia.Odczytaj();
        }

        public SubiektGtDoGlsUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // object.Equals also returns true when both are null or are the same instance, so
                // reassigning the same object raises no notifications.
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Each command getter builds a new RelayCommand, so raising these changes makes
                // bindings read the property again and get commands tied to the new settings.
                this.NotifyOfPropertyChange(() => this.BoolWarunkowyPickAndReturn);
                this.NotifyOfPropertyChange(() => this.BoolWarunkowyExchange);
                this.NotifyOfPropertyChange(() => this.UstawieniaLiczbaPaczek);
                this.NotifyOfPropertyChange(() => this.UstawieniaUwagiAtrybuty);
                this.NotifyOfPropertyChange(() => this.UstawieniaNrRefAtrybuty);
                this.NotifyOfPropertyChange(() => this.UstawieniaMpk);
                this.NotifyOfPropertyChange(() => this.UstawieniaReferencjaPaczki);
                this.NotifyOfPropertyChange(() => this.Ustawienia);
            }
        }

        public System.Windows.Input.ICommand BoolWarunkowyPickAndReturn
        {
            // The lambdas read Ustawienia when they run, not when the command is built, so they
            // act on whatever settings object is current at that moment.
            get { return new DorvaTor.View.COMMON.RelayCommand(() => BoolWarunkowyPickAndReturnExecute(), () => CanBoolWarunkowyPickAndReturnExecute()); }
        }
        public bool CanBoolWarunkowyPickAndReturnExecute()
        {
            return true;
        }
        public void BoolWarunkowyPickAndReturnExecute()
        {
            // The current flag goes in and the helper's result overwrites it.
            Ustawienia.ZaznaczajPickAndReturnWarunkowo = KonfigurujWarunkowyBool(Ustawienia.ZaznaczajPickAndReturnWarunkowo);
        }

        public System.Windows.Input.ICommand BoolWarunkowyExchange
        {
            get { return new DorvaTor.View.COMMON.RelayCommand(() => BoolWarunkowyExchangeExecute(), () => CanBoolWarunkowyExchangeExecute()); }
        }
        public bool CanBoolWarunkowyExchangeExecute()
        {
            return true;
        }
        public void BoolWarunkowyExchangeExecute()
        {
            Ustawienia.ZaznaczajExchangeWarunkowo = KonfigurujWarunkowyBool(Ustawienia.ZaznaczajExchangeWarunkowo);
        }

        public System.Windows.Input.ICommand UstawieniaLiczbaPaczek
        {
            // This works like the text commands below, but uses the base helper for whole-number
            // values.
            get { return new DorvaTor.View.COMMON.RelayCommand(() => { Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaPaczek); }, () => { return true; }); }
        }

        public System.Windows.Input.ICommand UstawieniaUwagiAtrybuty
        {
            // This command and the next three differ only in the text setting they read and
            // overwrite.
            get { return new DorvaTor.View.COMMON.RelayCommand(() => { Ustawienia.AtrybutyUwag = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyUwag); }, () => { return true; }); }
        }

        public System.Windows.Input.ICommand UstawieniaNrRefAtrybuty
        {
            get { return new DorvaTor.View.COMMON.RelayCommand(() => { Ustawienia.AtrybutyNrRef = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyNrRef); }, () => { return true; }); }
        }

        public System.Windows.Input.ICommand UstawieniaMpk
        {
            get { return new DorvaTor.View.COMMON.RelayCommand(() => { Ustawienia.AtrybutyMpk = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyMpk); }, () => { return true; }); }
        }

        public System.Windows.Input.ICommand UstawieniaReferencjaPaczki
        {
            get { return new DorvaTor.View.COMMON.RelayCommand(() => { Ustawienia.ReferencjaPaczki = KonfiguracjaAtrybutowTekst(Ustawienia.ReferencjaPaczki); }, () => { return true; }); }
        }

        public override bool PrzedZapisem()
        {
            // If Zapisz throws, the exception propagates and true is not returned.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
