/*
 * Saves a GLS Germany shipment through GlsDeApiService and reopens the GLS DE shipment form
 * through the window service whenever saving fails. The conversion-error handler may end the call
 * early, and remaining conversion errors force an edit before the first attempt. The save/form
 * cycle then repeats until the API reports a prepared shipment or the user skips the form.
 * Cancellation returns the dedicated DlaAnulowania state rather than filling in an error by hand.
 * The value each ShowWindowResize call returns is passed into the next one, so every form in one
 * call starts from the previous form's value.
 */
namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    using ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
    using Model;
    using Model.Etykietator.INTERFEJSY;
    using Model.INTERFEJSY;
    using Model.PRZEWOZNIK.COMMON;
    using Model.PRZEWOZNIK.FORMULARZ;
    using Model.PRZEWOZNIK.GLS_DE;
    using ModelSTD.PRZEWOZNIK.COMMON;
    using ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using System;
    using System.Windows;
    using View.PRZEWOZNIK.COMON;
    using View.PRZEWOZNIK.GLSDE;
    using ModelSTD.UTILS; 
    using External.GlsDe; 

    public class DoGlsDeZView : IGlsDeZEtykietatora
    {
        private GlsDeApiService _api;
        /// <summary>
        /// Switched on by ZapiszList when conversion errors remain, and kept for later calls on the
        /// same instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoGlsDeZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new ArgumentNullException(nameof(sloPaczek));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
        }

        public Model.COMON.StanPrzygotowaniaListuZEtykietami ZapiszList(ListGlsDe list, KontoGlsDe konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            if (konto == null) throw new ArgumentNullException(nameof(konto));
            if (bledyPrzetwarzania == null) throw new ArgumentNullException(nameof(bledyPrzetwarzania));

            // Starting value handed to the first form. Each ShowWindowResize result overwrites it,
            // so a later form in the same call reuses it instead of 800.
            double wysokoscFormularza_c = 800;
            string bledyKonwersji = string.Empty;
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {//nie kontynuuj
                // Returning early here skips both the API and every form.
                return Model.COMON.StanPrzygotowaniaListuZEtykietami.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else
            {
                if (bledyPrzetwarzania.Any())
                {
                    _czyEdycja = true;
                    bledyKonwersji = bledyPrzetwarzania.GetKomunikat();
                }
            }

            _api = new GlsDeApiService(konto);
            // This initial instance is only what the first form is bound to; each API call
            // replaces it with the service's own result.
            Model.COMON.StanPrzygotowaniaListuZEtykietami stanOdpowiedzi = new Model.COMON.StanPrzygotowaniaListuZEtykietami();

            //wyświetl formularz do edycji
            if (_czyEdycja)
            {
                FormularzListuGlsDeViewModel viewMdl = new FormularzListuGlsDeViewModel(list, bledyKonwersji, false, _sloPaczek, stanOdpowiedzi, _windowService, _messageService, null);

                var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                wysokoscFormularza_c = _windowService.ShowWindowResize(viewMdl, title, wysokoscFormularza_c);

                if (viewMdl.CzyPominiety)
                {
                    return Model.COMON.StanPrzygotowaniaListuZEtykietami.DlaAnulowania();
                }

                list = viewMdl.WyswietlonyList;
            }

            while(true)
            {
                // Each pass sends the record as last shown in a form, or the input record if no
                // form has been shown yet.
                stanOdpowiedzi = _api.ZapiszList(list);

                if (stanOdpowiedzi.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return stanOdpowiedzi;
                }

                string komunikat = Laczenie.ZlaczStringi(stanOdpowiedzi.Bledy, System.Environment.NewLine);
                // The failed response and its joined error lines go into the new form, which is
                // built around the record that was just rejected.
                var viewMdl = new FormularzListuGlsDeViewModel(list, komunikat, false, _sloPaczek, stanOdpowiedzi, _windowService, _messageService, null);

                var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                wysokoscFormularza_c = _windowService.ShowWindowResize(viewMdl, title, wysokoscFormularza_c);

                if (viewMdl.CzyPominiety)
                {
                    return Model.COMON.StanPrzygotowaniaListuZEtykietami.DlaAnulowania();
                }

                list = viewMdl.WyswietlonyList;
            }
        }
    }
}
