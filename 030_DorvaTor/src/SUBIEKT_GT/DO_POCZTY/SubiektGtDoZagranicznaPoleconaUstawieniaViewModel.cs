/*
 * Settings view model for the foreign registered letter. The constructor loads the settings from
 * their file through the injected file-settings store. Two commands open attribute configuration
 * for the description and weight fields and store the returned values back into the settings.
 * PrzedZapisem writes the settings back through the same store.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Windows.Input;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.ATRYBUTY;
using DorvaTor.View;
using DorvaTor.ModelSTD;
using System.Windows;
using DorvaTor.View.COMMON;
using DorvaTor.Model;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoZagranicznaPoleconaUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private SubiektGtDoZagranicznaPoleconaUstawienia _ustawienia;

        public SubiektGtDoZagranicznaPoleconaUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt,
            IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(subiekt, windowService, messageService)
        {
            // A null store throws ArgumentNullException before any settings are loaded.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));

            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoZagranicznaPoleconaUstawienia>(SubiektGtDoZagranicznaPoleconaUstawienia.NAZWA_PLIKU);
        }

        public SubiektGtDoZagranicznaPoleconaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning a value equal by object.Equals raises no notifications. A change
                // notifies both command properties as well as Ustawienia, so bindings read the
                // commands again.
                if (object.Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaOpis));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Each read builds a new RelayCommand that can always execute.
        /// </summary>
        public ICommand UstawieniaOpis => new RelayCommand(CommandAction_NadajAtrybutyOpisu, () => true);

        public ICommand UstawieniaWaga => new RelayCommand(CommandAction_NadajAtrybutyWagi, () => true);

        private void CommandAction_NadajAtrybutyOpisu()
        {
            // Only the description accepts text attributes; the weight accepts real-number
            // attributes, as the letter reads it in kilograms.
            Ustawienia.Opis = KonfiguracjaAtrybutowDokumentow(Ustawienia.Opis, RodzajAtrybutu.Tekst);
        }

        private void CommandAction_NadajAtrybutyWagi()
        {
            // The current weight setting is passed in and replaced by whatever the configuration
            // returns, restricted to real-number attributes.
            Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista);
        }

        public override bool PrzedZapisem()
        {
            // Unlike ZPliku in the constructor, DoPliku is given no file name here. The method
            // always returns true.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
