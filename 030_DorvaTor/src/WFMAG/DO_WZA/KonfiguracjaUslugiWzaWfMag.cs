/*
 * Opens the settings window for one integration service. It builds the settings file name from the
 * service id, loads the settings from that file through the settings store, and passes the store
 * and the settings to a view model shown in a window. The three services come from the constructor
 * and are shared by every call.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.WZA;
using System;


namespace DorvaTor.WFMAG.DO_WZA
{

    class KonfiguracjaUslugiWzaWfMag : IKonfiguracjaUslugiWza
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        public KonfiguracjaUslugiWzaWfMag(IBazaUstawienPlikowych bazaUstawienPlikowych, IWindowService windowService, IMessageBoxService messageService)
        {
            // Each dependency is required, and a null argument throws ArgumentNullException, so
            // Konfiguruj uses the fields without checks.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new System.ArgumentNullException(nameof(bazaUstawienPlikowych));
            _windowService = windowService ?? throw new System.ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new System.ArgumentNullException(nameof(messageService));
        }

        public void Konfiguruj(string idUslugi, string nazwaUslugi)
        {
            //Pobierz ustawienia.
            var nazwaPliku = NazwaPlikuUstawienUslugiWzaWfMag.Get(idUslugi);
            var ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoWzaPunktyUstawienia>(nazwaPliku);
            // Records on the settings the file they were loaded from, e.g. "wfmag_wza_7.xml" for
            // id "7".
            ustawienia.UstawNazwaPliku(nazwaPliku);
            //Konfiguruj w punkcie integracji.
            var viewModel = new WfMagDoWzaUstawieniaViewModel(_bazaUstawienPlikowych, ustawienia, _windowService, _messageService);
            // The window title is a fixed prefix followed by the service name exactly as passed
            // in.
            _windowService.ShowWindow(viewModel, "WAPRO MAG - " + nazwaUslugi);

        }
    }
}
