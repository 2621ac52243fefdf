/*
 * View model for the WZA service-choice settings in WAPRO MAG. The constructor loads
 * WfMagDoWzaWyborUslugiUstawienia from its file. Three commands edit that object: the
 * delivery-method attribute, the mappings from text to WZA services, and per-service processing
 * configuration. PrzedZapisem writes the object back to its file. All three commands read
 * Ustawienia when they run, so they always act on the object currently loaded.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;
using DorvaTor.WFMAG.VIEW;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.WFMAG.DO_WZA
{
    public class WfMagDoWzaWyborUslugiUstawieniaViewModel : UstawieniaWfMagViewModelBase
    {
        /// <summary>
        /// The file store used both to load the settings in the constructor and to save them in
        /// PrzedZapisem.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// The full set of WZA services offered to the mapping editor.
        /// </summary>
        private readonly List<ReferencjaUslugiDostawyWza> _dostepneUslugiWza;
        /// <summary>
        /// Shared by the mapping editor and the processing-configuration command.
        /// </summary>
        private readonly KonfiguracjaUslugiWzaWfMag _konfiguracja;
        private WfMagDoWzaWyborUslugiUstawienia _ustawienia;

        public WfMagDoWzaWyborUslugiUstawieniaViewModel(
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<ReferencjaUslugiDostawyWza> dostepneUslugiWza)
            : base(windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _konfiguracja = new KonfiguracjaUslugiWzaWfMag(bazaUstawienPlikowych, WindowService, MessageService);
            // Both the store and the list of services are checked for null, so a missing argument
            // fails at construction.
            _dostepneUslugiWza = dostepneUslugiWza ?? throw new ArgumentNullException(nameof(dostepneUslugiWza));

            // Loading goes through the Ustawienia setter, so all command properties are notified.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoWzaWyborUslugiUstawienia>(
                WfMagDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);
        }

        public WfMagDoWzaWyborUslugiUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                // Each command getter builds a new RelayCommand, so notifying them makes bound
                // views fetch fresh commands for the new settings object.
                _ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaTekst));
                OnPropertyChanged(nameof(KonfiguracjaMapowania));
                OnPropertyChanged(nameof(KonfigurujUstawieniaPrzetwarzania));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public System.Windows.Input.ICommand UstawieniaTekst
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        // Whatever the attribute configuration returns is written straight back
                        // into SposobDostawy, which is edited as a text attribute.
                        Ustawienia.SposobDostawy = KonfiguracjaAtrybutowDokumentow(
                            Ustawienia.SposobDostawy,
                            DorvaTor.ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.Tekst);
                    },
                    () => true);
            }
        }

        public System.Windows.Input.ICommand KonfiguracjaMapowania
        {
            get
            {
                return new RelayCommand(
                    KonfiguracjaMapowaniaExecute,
                    () => true);
            }
        }

        /// <summary>
        /// Opens the mapping editor on the current mappings. Ustawienia.Mapowania is replaced by a
        /// new list of the displayed mappings only when CzyZapisany is true. Otherwise the settings
        /// keep their previous mappings.
        /// </summary>
        private void KonfiguracjaMapowaniaExecute()
        {
            var viewModel = new MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel(
                Ustawienia.Mapowania,
                _dostepneUslugiWza,
                MessageService,
                _konfiguracja);
            WindowService.ShowWindow(viewModel, "WAPRO MAG - usługa WZA");
            if (viewModel.CzyZapisany)
            {
                Ustawienia.Mapowania = viewModel
                    .WyswietloneMapowania
                    .ToList();
            }
        }

        public System.Windows.Input.ICommand KonfigurujUstawieniaPrzetwarzania
        {
            get
            {
                return new RelayCommand(
                    KonfigurujUstawieniaPrzetwarzaniaExecute,
                    () => true);
            }
        }

        private void KonfigurujUstawieniaPrzetwarzaniaExecute()
        {
            // Only services already used in the mappings can be configured. There is no Distinct,
            // so a service mapped twice appears twice in the list.
            var dostepneUslugiWza = Ustawienia.Mapowania
                .Select(x => x.Referencja)
                .ToList();
            // With no mappings the user gets an error and nothing opens.
            if (!dostepneUslugiWza.Any())
            {
                MessageService.ShowError("Nie wskazano w mapowaniach żadnej uslugi dostawy WZA. Dodaj najpierw mapowania.");
                return;
            }

            var wybor = new WyborUslugiWzaPrzezUzytkownika(WindowService)
                .Wybierz(dostepneUslugiWza);
            // A null choice ends the command without touching the configuration.
            if (wybor == null)
            {
                return;
            }

            _konfiguracja.Konfiguruj(wybor.IdUslugi, wybor.GetNazwaMarket());
        }

        /// <summary>
        /// Saves the settings to their file and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
