/*
 * Opens the settings window for one WZA service of the Subiekt nexo integration. The constructor
 * requires all four dependencies and throws ArgumentNullException for any null one. Konfiguruj
 * derives a settings file name from the service id, loads the settings from the file store and
 * sets that name on the loaded object. It then passes the same dependencies together with those
 * settings to a view model and shows it in a window titled with the service name.
 */
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA;
using DorvaTor.View.PRZEWOZNIK.WZA;
using System;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    internal class KonfiguracjaUslugiWzaSubiektNexo : IKonfiguracjaUslugiWza
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private Model.INTERFEJSY.IWindowService _windowService;
        private Model.INTERFEJSY.IMessageBoxService _messageService;
        private ISubiektNexoDefinicjePolWlasnych _polaWlasne;

        public KonfiguracjaUslugiWzaSubiektNexo(IBazaUstawienPlikowych bazaUstawienPlikowych, Model.INTERFEJSY.IWindowService windowService, Model.INTERFEJSY.IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _polaWlasne = polaWlasne ?? throw new ArgumentNullException(nameof(polaWlasne));
        }

        public void Konfiguruj(string idUslugi, string nazwaUslugi)
        {
            var nazwaPlikuUstawien = NazwaPlikuUstawienUslugiWzaSubiektNexo.Get(idUslugi);
            var ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoWzaPunktyUstawienia>(nazwaPlikuUstawien);
            // The file name is set on the settings after loading, so the view model receives
            // settings that carry the per-service file they were read from.
            ustawienia.NazwaPliku = nazwaPlikuUstawien;
            var viewmodel = new SubiektNexoDoWzaUstawieniaViewModel(_windowService, _messageService, _polaWlasne, _bazaUstawienPlikowych, ustawienia);
            _windowService.ShowWindow(viewmodel, "SUBIETK NEXO - " + nazwaUslugi);
        }
    }
}
