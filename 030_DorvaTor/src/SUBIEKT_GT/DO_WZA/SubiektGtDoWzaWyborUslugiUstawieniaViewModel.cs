/*
 * View model for the Subiekt GT profile that maps text to a WzA delivery service. It loads its
 * settings from file in the constructor and lets the user edit the source text attribute. It also
 * opens a separate window for the text-to-service mappings and configures one mapped service
 * through KonfiguracjaUslugiWzaSubiektGt. The same IBazaUstawienPlikowych instance is shared with
 * that configurator and used by PrzedZapisem to write the settings back.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;


namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    public class SubiektGtDoWzaWyborUslugiUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly List<ReferencjaUslugiDostawyWza> _dostepneUslugiWza;
        private KonfiguracjaUslugiWzaSubiektGt _konfiguracjaUslugi;

        public SubiektGtDoWzaWyborUslugiUstawieniaViewModel
            (
            IDefinicjePolWlasnychSubiektGt subiekt,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<ReferencjaUslugiDostawyWza> dostepneUslugiWza
            )
            : base(subiekt, windowService, messageService)
        {
            this._bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Created after the base constructor has set DefinicjePolWlasnych, WindowService and
            // MessageService, which it receives along with the already null-checked file store.
            _konfiguracjaUslugi = new KonfiguracjaUslugiWzaSubiektGt(_bazaUstawienPlikowych, this.DefinicjePolWlasnych, this.WindowService, this.MessageService);

            this._dostepneUslugiWza = dostepneUslugiWza ?? throw new ArgumentNullException(nameof(dostepneUslugiWza));
            // Loads the settings from the file named by NAZWA_PLIKU; assigning through the
            // property announces the three commands.
            this.Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaWyborUslugiUstawienia>(SubiektGtDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);
        }

        #region UstawienieDoPliku

        SubiektGtDoWzaWyborUslugiUstawienia _ustawienia;
        public SubiektGtDoWzaWyborUslugiUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(() => this.UstawieniaTekst);
                OnPropertyChanged(() => this.KonfiguracjaMapowania);
                OnPropertyChanged(() => this.KonfigurujUstawieniaPrzetwarzania);
                OnPropertyChanged(() => this.Ustawienia);
            }
        }


        #endregion

        public ICommand UstawieniaTekst => new RelayCommand(() =>
        {
            // Edits SposobDostawy through the base text-attribute dialog and stores the returned
            // value.
            Ustawienia.SposobDostawy = KonfiguracjaAtrybutowTekst(Ustawienia.SposobDostawy);
        }, () => true);

        #region MapowanieTekstNaReferencjeSposobuDostawyWza

        public ICommand KonfiguracjaMapowania
        {
            get
            {
                return new RelayCommand(KonfiguracjaMapowaniaExecute, () => true);
            }
        }

        private void KonfiguracjaMapowaniaExecute()
        {
            // The mapping window receives the current mappings and the full list of services
            // passed to the constructor.
            var vm = new MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel(Ustawienia.Mapowania, _dostepneUslugiWza, MessageService, _konfiguracjaUslugi);
            this.WindowService.ShowWindow(vm, "Subiekt GT - usługa WZA");
            // CzyZapisany is read once ShowWindow returns. Only when it is true are the shown
            // mappings copied into a new list that replaces Ustawienia.Mapowania; otherwise the
            // edits are dropped.
            if (vm.CzyZapisany)
            {
                Ustawienia.Mapowania = vm.WyswietloneMapowania.ToList();
            }
        }

        #endregion

        public ICommand KonfigurujUstawieniaPrzetwarzania
        {
            get { return new RelayCommand(KonfigurujUstawieniaPrzetwarzaniaExecute, () => true); }
        }

        private void KonfigurujUstawieniaPrzetwarzaniaExecute()
        {
            // Only services referenced by a mapping are offered, one entry per mapping with no
            // de-duplication: mappings A→X, B→X and C→Y offer X, X, Y.
            List<ReferencjaUslugiDostawyWza> dostepneUslugiWza = Ustawienia.Mapowania.Select(x => x.Referencja).ToList();
            if (!dostepneUslugiWza.Any())
            {
                this.MessageService.ShowError("Nie wskazano w mapowaniach żadnej uslugi dostawy WZA. Dodaj najpierw mapowania.");
                return;
            }

            var wybranaReferencjaUslugWzaPrzezUzytkownika = new WyborUslugiWzaPrzezUzytkownika(this.WindowService).Wybierz(dostepneUslugiWza);
            // A null result means the user chose nothing, so nothing is configured.
            if (wybranaReferencjaUslugWzaPrzezUzytkownika == null)
                return;

            // The configurator is given the chosen service's id and name.
            _konfiguracjaUslugi.Konfiguruj(wybranaReferencjaUslugWzaPrzezUzytkownika.IdUslugi, wybranaReferencjaUslugWzaPrzezUzytkownika.NazwaUslugi);
        }

        public override bool PrzedZapisem()
        {
            // Writes the whole settings object and then returns true; any exception from DoPliku
            // propagates to the caller.
            this._bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
