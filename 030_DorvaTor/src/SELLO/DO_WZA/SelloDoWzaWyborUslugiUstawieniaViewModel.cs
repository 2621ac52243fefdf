/*
 * A view model for picking WZA delivery services from Sello delivery methods. It loads its
 * mappings from file at construction, edits them in a separate window, and lets the user configure
 * one service chosen among the mapped references. PrzedZapisem writes them back to file. A single
 * KonfiguracjaUslugiWzaSello instance is shared by the mapping window and the configuration
 * command.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;

    using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.SELLO.DO_LISTU_COMMON;
    using DorvaTor.View.COMMON;

    public class SelloDoWzaWyborUslugiUstawieniaViewModel : UstawieniaPrzetwarzaniaSelloViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly List<ReferencjaUslugiDostawyWza> _dostepneUslugiWza;
        private readonly KonfiguracjaUslugiWzaSello _konfiguracja;

        private SelloDoWzaWyborUslugiUstawienia ustawienia;

        public SelloDoWzaWyborUslugiUstawieniaViewModel(DorvaTor.Model.INTERFEJSY.IWindowService windowService,
            DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<ReferencjaUslugiDostawyWza> dostepneUslugiWza)
            : base(windowService, messageService)
        {
            // Both required arguments are checked and throw ArgumentNullException when null.
            this._bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException("bazaUstawienPlikowych");
            // The base constructor has already run at this point, so WindowService and
            // MessageService are set before the shared configuration helper receives them.
            this._konfiguracja = new KonfiguracjaUslugiWzaSello(bazaUstawienPlikowych, this.WindowService, this.MessageService);
            this._dostepneUslugiWza = dostepneUslugiWza ?? throw new ArgumentNullException("dostepneUslugiWza");
            // The settings are read from the fixed file name of SelloDoWzaWyborUslugiUstawienia.
            // The setter raises the command and settings notifications.
            this.Ustawienia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaWyborUslugiUstawienia>(SelloDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);
        }

        public SelloDoWzaWyborUslugiUstawienia Ustawienia
        {
            get
            {
                return this.ustawienia;
            }

            set
            {
                if (object.Equals(this.ustawienia, value))
                {
                    return;
                }

                this.ustawienia = value;
                this.OnPropertyChanged(PropertyChangedArgsCache.KonfiguracjaMapowania);
                this.OnPropertyChanged(PropertyChangedArgsCache.KonfigurujUstawieniaPrzetwarzania);
                this.OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }

        public ICommand KonfiguracjaMapowania
        {
            get
            {
                return new RelayCommand(this.KonfiguracjaMapowaniaExecute, () => { return true; });
            }
        }

        private void KonfiguracjaMapowaniaExecute()
        {
            // The window gets the current mapping list, the available services and the shared
            // configuration helper.
            var regulyVM = new DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL.MapowanieTekstNaReferencjeSposobuDostawyWzaViewModel(this.Ustawienia.Mapowania, this._dostepneUslugiWza, this.MessageService, this._konfiguracja);
            this.WindowService.ShowWindow(regulyVM, "Sp. dost. SELLO - usługa WZA");

            // The mappings are replaced only when the window reports it saved. ToList stores a new
            // list built from the displayed rows, and leaving without saving keeps the old
            // mappings.
            if (regulyVM.CzyZapisany)
            {
                this.Ustawienia.Mapowania = regulyVM.WyswietloneMapowania.ToList();
            }
        }

        public ICommand KonfigurujUstawieniaPrzetwarzania
        {
            get
            {
                return new RelayCommand(this.KonfigurujUstawieniaPrzetwarzaniaExecute, () => { return true; });
            }
        }

        private void KonfigurujUstawieniaPrzetwarzaniaExecute()
        {
            // One reference is taken per mapping, and duplicates are kept.
            var dostepneMapowaniaUslugWza = this.Ustawienia.Mapowania.Select(x => x.Referencja).ToList();

            // With no mappings there is nothing to choose from, so an error is shown and nothing
            // is configured.
            if (!dostepneMapowaniaUslugWza.Any())
            {
                this.MessageService.ShowError("Nie wskazano w mapowaniach żadnej uslugi dostawy WZA. Dodaj najpierw mapowania.");
                return;
            }

            var wyborUslugiWza = new DorvaTor.View.PRZEWOZNIK.WZA.WyborUslugiWzaPrzezUzytkownika(this.WindowService);

            var wyborUzytkownika = wyborUslugiWza.Wybierz(dostepneMapowaniaUslugWza);

            // A null choice ends the command without configuring anything.
            if (wyborUzytkownika == null)
            {
                return;
            }

            // The chosen service id and its GetNazwaMarket value are passed to the shared
            // configuration helper.
            this._konfiguracja.Konfiguruj(wyborUzytkownika.IdUslugi, wyborUzytkownika.GetNazwaMarket());
        }

        public override bool PrzedZapisem()
        {
            // Writes the current settings, including any mapping list replaced in the mapping
            // window, to their file, then returns true.
            _bazaUstawienPlikowych.DoPliku(this.Ustawienia);

            return true;
        }
    }
}
