using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using System;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// Model widoku ustawien subiektGt eMag
    /// </summary>
    public class SubiektGtDoCzechLogisticEMagUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// referencja bazy ustawien
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// ustawienia konta emag
        /// </summary>
        private SubiektGtDoCzechLogisticEMagUstawienia _ustawienia;

        /// <summary>
        /// konstruktor klasy modelu widoku ustawien subiektGt eMag
        /// </summary>
        public SubiektGtDoCzechLogisticEMagUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(subiekt, windowService, messageService)
        {
            // A null settings store is rejected here, before line 38 uses it to read the eMag
            // settings file.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Settings are read from their own file on construction, so the screen opens with the
            // last saved values rather than defaults.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoCzechLogisticEMagUstawienia>(SubiektGtDoCzechLogisticEMagUstawienia.NazwaPliku);
        }

        /// <summary>
        /// Ustawienia
        /// </summary>
        public SubiektGtDoCzechLogisticEMagUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Assigning the same instance again raises no notifications and leaves the
                // bindings untouched.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command properties build a new RelayCommand on every read, so they are
                // re-announced to make bindings fetch commands that act on the new settings
                // object.
                OnPropertyChanged(nameof(WyswietlUstawieniaIdZamowienia));
                OnPropertyChanged(nameof(WyswietlUstawieniaKoduKraju));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - IdZamowieniaEMag
        /// </summary>
        public ICommand WyswietlUstawieniaIdZamowienia
        {
            get
            {
                // The picker gets the current definition and its result replaces it, so the field
                // keeps whatever the dialog returns. Only text attributes are offered for the
                // order id.
                return new RelayCommand(() => { Ustawienia.IdZamowieniaEMag = KonfiguracjaAtrybutowDokumentow(Ustawienia.IdZamowieniaEMag, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - KodKrajuEMag
        /// </summary>
        public ICommand WyswietlUstawieniaKoduKraju
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.KodKrajuEMag = KonfiguracjaAtrybutowDokumentow(Ustawienia.KodKrajuEMag, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// zapisuje dane w widoku ustawien do modelu
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Saving writes the whole settings object to file and always reports success, so the
            // save is never blocked from here.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
