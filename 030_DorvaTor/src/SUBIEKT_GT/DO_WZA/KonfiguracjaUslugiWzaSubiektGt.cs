/*
 * Opens the settings window for one WZA service backed by Subiekt GT. Konfiguruj derives a
 * settings file name from the service id and loads SubiektGtDoWzaPunktyUstawienia from that file
 * through the file-based settings store. It then passes those settings, together with the injected
 * services, to a SubiektGtDoWzaViewModel, which the window service shows.
 */
using System;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.WZA;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    class KonfiguracjaUslugiWzaSubiektGt : IKonfiguracjaUslugiWza
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IDefinicjePolWlasnychSubiektGt _definicjePolWlasnych;
        private readonly IWindowService _windowService;
        private IMessageBoxService _messageService;


        /// <summary>
        /// All four dependencies are required: a null argument throws ArgumentNullException here,
        /// so later calls use the fields without further checks.
        /// </summary>
        public KonfiguracjaUslugiWzaSubiektGt(IBazaUstawienPlikowych bazaUstawienPlikowych,
            IDefinicjePolWlasnychSubiektGt definicjePolWlasnych, IWindowService windowService,
            IMessageBoxService messageService)
        {
            _bazaUstawienPlikowych =
                bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _definicjePolWlasnych =
                definicjePolWlasnych ?? throw new ArgumentNullException(nameof(definicjePolWlasnych));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
        }

        public void Konfiguruj(string idUslugi, string nazwaUslugi)
        {
            var nazwaPliku = NazwaPlikuUstawienUslugiWzaSubiektGt.Get(idUslugi);
            var ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoWzaPunktyUstawienia>(nazwaPliku);
            // The name is stored on the loaded object because
            // SubiektGtDoWzaPunktyUstawienia.GetNazwaPliku returns this property, so the settings
            // report the per-service file they came from.
            ustawienia.NazwaPliku = nazwaPliku;
            var viewModel = new SubiektGtDoWzaViewModel(_definicjePolWlasnych, _windowService, _messageService,
                _bazaUstawienPlikowych, ustawienia);
            _windowService.ShowWindow(viewModel, nazwaUslugi);
        }
    }
}
