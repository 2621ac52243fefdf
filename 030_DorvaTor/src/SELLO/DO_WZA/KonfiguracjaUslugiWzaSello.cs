/*
 * Opens the settings window for one Sello WZA service. The service id picks an XML file name, the
 * file store loads the settings object from that file, and a view model wraps that object together
 * with the same store, window service and message service. The window title carries the service
 * name.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.WZA;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    class KonfiguracjaUslugiWzaSello : IKonfiguracjaUslugiWza
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        public KonfiguracjaUslugiWzaSello(IBazaUstawienPlikowych bazaUstawienPlikowych, IWindowService windowService, IMessageBoxService messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
        }


        public void Konfiguruj(string idUslugi, string nazwaUslugi)
        {
            string nazwaPliku = NazwaPlikuUstawienUslugiWzaSello.Get(idUslugi);
            var ustawienia = _bazaUstawienPlikowych.ZPliku<SelloDoWysylamZAllegroUstawienia>(nazwaPliku);
            // The loaded object is given its file name here because its GetNazwaPliku returns
            // NazwaPliku, so it reports the same file it was read from.
            ustawienia.NazwaPliku = nazwaPliku;

            var ustawieniaVM = new SelloDoWzaUstawieniaViewModel(ustawienia, _bazaUstawienPlikowych, _windowService, _messageService)
            {
                CzyUstawieniaPunktuWidoczne = true
            };
            _windowService.ShowWindow(ustawieniaVM, "SELLO - " + nazwaUslugi);
        }
    }

    public static class NazwaPlikuUstawienUslugiWzaSello
    {
        public static string Get(string idUslugi)
        {
            // For example, id "7" gives "sello_wza_7.xml", and a null id gives "sello_wza_.xml".
            return "sello_wza_" + idUslugi + ".xml";
        }
    }
}
