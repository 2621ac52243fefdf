/*
 * View model for a settings screen that loads its settings from a fixed file when constructed and
 * writes them back in PrzedZapisem. Three commands edit the settings. One edits the
 * delivery-method text, and one maps texts to carriers from the list passed in. The third opens a
 * nested settings window for a single carrier chosen from the mapped ones, loading that carrier's
 * settings from a file named after its code.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    public class SubiektGtDoPolkurierWyborUslugiUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly List<KodNazwa> _dostepniPrzewoznicy;

        private SubiektGtDoPolkurierWyborUslugiUstawienia ustawienia;

        public SubiektGtDoPolkurierWyborUslugiUstawieniaViewModel(
            IDefinicjePolWlasnychSubiektGt subiekt,
            DorvaTor.Model.INTERFEJSY.IWindowService windowService,
            DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<KodNazwa> dostepniPrzewoznicya) : base(subiekt, windowService, messageService)
        {
            // Null dependencies fail at construction rather than when a command first runs.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException("bazaUstawienPlikowych");

            _dostepniPrzewoznicy = dostepniPrzewoznicya ?? throw new ArgumentNullException("dostepniPrzewoznicya");

            // Goes through the property setter, so bindings are notified once the settings are
            // loaded.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoPolkurierWyborUslugiUstawienia>(SubiektGtDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU);
        }

        public SubiektGtDoPolkurierWyborUslugiUstawienia Ustawienia
        {
            get { return ustawienia; }
            set
            {
                // Assigning the same settings again raises no notifications.
                if (Equals(ustawienia, value))
                { return; }

                ustawienia = value;

                // The command properties are notified together with Ustawienia; each command reads
                // the current settings object only when it runs.
                RaisePropertyChanged(() => UstawieniaTekst);
                RaisePropertyChanged(() => KonfiguracjaMapowania);
                RaisePropertyChanged(() => KonfigurujUstawieniaPrzetwarzania);
                RaisePropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Each get returns a new RelayCommand that can always execute; the edited text replaces
        /// SposobDostawy.
        /// </summary>
        public ICommand UstawieniaTekst
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.SposobDostawy = KonfiguracjaAtrybutowTekst(Ustawienia.SposobDostawy);
                }, () => true);
            }
        }

        public ICommand KonfiguracjaMapowania
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Mapowania = KonfigurujMapowaniaTekstNaKodNazwa(Ustawienia.Mapowania, _dostepniPrzewoznicy, "Mapowanie wyboru przewoźnika Polkurier", WindowService);
                }, () => true);
            }
        }

        public ICommand KonfigurujUstawieniaPrzetwarzania
        {
            get
            {
                return new RelayCommand(KonfigurujUstawieniaPrzetwarzaniaExecute, () => true);
            }
        }

        private void KonfigurujUstawieniaPrzetwarzaniaExecute()
        {
            // Select keeps duplicates, so a carrier mapped from several texts appears once per
            // mapping in the list offered to the user.
            var typyPrzewoznikaPolkurier = Ustawienia.Mapowania.Select(x => x.Wartosc).ToList();

            if (!typyPrzewoznikaPolkurier.Any())
            {
                MessageService.ShowError("Nie wskazano w mapowaniach żadnego przewoźnika Polkurier. Dodaj najpierw mapowania.");

                return;
            }

            var przewoznikPolkurier = new WyborKodNazwaPrzezUzytkownika(WindowService)
                .Wybierz(typyPrzewoznikaPolkurier);

            // Null means the user closed the chooser without picking, so no window is opened.
            if (przewoznikPolkurier == null)
            {
                return;
            }

            var nazwaPliku = NazwaPlikuUstawienPolkurierSubiektGt.Get(przewoznikPolkurier.Kod);

            var ustawienia = _bazaUstawienPlikowych
                .ZPliku<SubiektGtDoPolkurierUstawienia>(nazwaPliku);

            // The file name is derived from the chosen code rather than fixed, so it is stored on
            // the loaded settings object.
            ustawienia.NazwaPliku = nazwaPliku;

            var viewModel = new SubiektGtDoPolkurierUstawieniaViewModel(DefinicjePolWlasnych, WindowService, MessageService, _bazaUstawienPlikowych, ustawienia);

            WindowService.ShowWindow(viewModel, przewoznikPolkurier.Nazwa);
        }

        /// <summary>
        /// Only the main settings are written here; the carrier-specific settings opened by
        /// KonfigurujUstawieniaPrzetwarzania are not part of this write. Always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);

            return true;
        }
    }
}
