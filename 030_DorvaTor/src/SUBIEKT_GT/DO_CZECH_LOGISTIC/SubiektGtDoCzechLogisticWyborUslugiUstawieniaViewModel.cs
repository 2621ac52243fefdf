/*
 * View model for the Subiekt GT to Czech Logistic delivery-service choice settings. The
 * constructor loads the settings from their file. Commands let the user set the text attribute
 * that holds the delivery method and map those texts to the available services. Another command
 * opens the processing settings of one mapped service, stored in its own file. PrzedZapisem writes
 * only the choice settings back.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    public class SubiektGtDoCzechLogisticWyborUslugiUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        #region deklaracje

        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// The service list given by the caller; it provides the targets offered in the mapping
        /// editor.
        /// </summary>
        private readonly List<SposobDostawyCzechLogistic> _dostepneUslugi;
        private SubiektGtDoCzechLogisticWyborUslugiUstawienia _ustawienia;

        #endregion deklaracje

        #region Konstruktor

        public SubiektGtDoCzechLogisticWyborUslugiUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt,
            IWindowService windowService, IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<SposobDostawyCzechLogistic> dostepneUslugi)
            : base(subiekt, windowService, messageService)
        {
            this._bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException("bazaUstawienPlikowych");
            this._dostepneUslugi = dostepneUslugi ?? throw new ArgumentNullException("dostepneUslugi");
            // Assigning through the property, not the field, raises change notifications for the
            // commands and the settings.
            this.Ustawienia = this._bazaUstawienPlikowych.ZPliku<SubiektGtDoCzechLogisticWyborUslugiUstawienia>(SubiektGtDoCzechLogisticWyborUslugiUstawienia.NAZWA_PLIKU);
        }

        #endregion Konstruktor

        #region Tabela 1

        public SubiektGtDoCzechLogisticWyborUslugiUstawienia Ustawienia
        {
            get { return this._ustawienia; }
            set
            {
                // Skips notifications when the same or an equal settings object is set again.
                if (object.Equals(_ustawienia, value)) return;
                this._ustawienia = value;
                this.OnPropertyChanged(nameof(UstawieniaTekst));
                this.OnPropertyChanged(nameof(KonfiguracjaMapowania));
                this.OnPropertyChanged(nameof(KonfigurujUstawieniaPrzetwarzania));
                this.OnPropertyChanged(nameof(Ustawienia));//musi być wywołane jako ostatnie!
            }
        }

        public ICommand UstawieniaTekst
        {
            get
            {
                // A new, always-enabled command is created on each read of the property.
                return new RelayCommand(() =>
                {
                    // The value returned by the base class's attribute dialog replaces the
                    // delivery-method attribute setting.
                    this.Ustawienia.SposobDostawy = this.KonfiguracjaAtrybutowTekst(this.Ustawienia.SposobDostawy);
                }, () => { return true; });
            }
        }

        #endregion Tabela 1

        #region mapowanie tekst na kod nazwa

        public ICommand KonfiguracjaMapowania
        {
            get { return new RelayCommand(this.KonfiguracjaMapowaniaExecute, () => { return true; }); }
        }

        private void KonfiguracjaMapowaniaExecute()
        {
            List<KodNazwa> uslugi = _dostepneUslugi.JakoKodNazwa();
            var uvm = new MapowanieTekstNaKodNazwaViewModel(this.Ustawienia.Mapowania, uslugi);
            this.WindowService.ShowWindow(uvm, "Subiekt GT - usługa Paxy");
            if (uvm.CzyZapisany)
            {
                // Mappings are replaced only when the editor was saved, using a new list copied
                // from the displayed mappings.
                this.Ustawienia.Mapowania = uvm.WyswietloneMapowania.ToList();
            }
        }

        #endregion mapowanie tekst na kod nazwa

        #region konfiguruj przetwarzanie

        public ICommand KonfigurujUstawieniaPrzetwarzania
        {
            get { return new RelayCommand(this.KonfigurujUstawieniaPrzetwarzaniaExecute, () => { return true; }); }
        }

        private void KonfigurujUstawieniaPrzetwarzaniaExecute()
        {
            //pobranie skojarzonych usług i ewentualne ostrzeżenie valrelio ich nie ma (prośba o dodanie mapowania)
            var uslugi = this.Ustawienia.Mapowania.Select(x => x.Wartosc).ToList();

            // With no mappings the user gets an error and no dialog opens. A service mapped from
            // several texts appears once per mapping in the list offered for choice.
            if (!uslugi.Any())
            {
                this.MessageService.ShowError("Nie wskazano w mapowaniach żadnej uslugi dostawy PAXY. Dodaj najpierw mapowania.");
                return;
            }

            WyborKodNazwaPrzezUzytkownika wyborViewModel = new WyborKodNazwaPrzezUzytkownika(this.WindowService);
            KodNazwa wybor = wyborViewModel.Wybierz(uslugi);
            // A null choice means the user closed the picker without choosing.
            if (wybor == null)
            {
                return;
            }
            else
            {
                // Each service's processing settings live in a file named after its code, and the
                // name is stored on the loaded object so it stays tied to that file.
                string nazwapliku = NazwaPlikuUstawienCzechLogisticSubiektGt.Get(wybor.Kod);
                var ustawienia = this._bazaUstawienPlikowych.ZPliku<SubiektGtDoCzechLogisticUstawienia>(nazwapliku);
                ustawienia.NazwaPliku = nazwapliku;
                SubiektGtDoCzechLogisticUstawieniaViewModel vm = new SubiektGtDoCzechLogisticUstawieniaViewModel(this.DefinicjePolWlasnych, this.WindowService, this.MessageService, ustawienia, this._bazaUstawienPlikowych);
                this.WindowService.ShowWindow(vm, wybor.Nazwa);
            }
        }

        #endregion konfiguruj przetwarzanie

        #region zapis danych do plików ustawień

        /// <summary>
        /// Saves only the choice-and-mapping settings and never blocks the save; per-service
        /// settings are handled in their own window.
        /// </summary>
        public override bool PrzedZapisem()
        {
            this._bazaUstawienPlikowych.DoPliku(this.Ustawienia);
            return true;
        }

        #endregion zapis danych do plików ustawień
    }
}
