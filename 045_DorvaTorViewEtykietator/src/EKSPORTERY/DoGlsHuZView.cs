/*
 * Saves a GLS Hungary shipment in a requested label format, choosing the country variant of the
 * API from the export method. It reopens the GLS HU shipment form whenever saving fails. There is
 * no conversion-error step: edit mode comes only from the constructor, and the up-front form shows
 * an empty message. The save/form loop ends on a prepared shipment or when the user skips the
 * form. Both forms also receive the packaging chooser, the settings store and the feature list
 * from ParametryEtykietatora.Instance.
 */
namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    using External.GlsHu;
    using Model;
    using Model.Etykietator.USTAWIENIA;
    using Model.INTERFEJSY;
    using Model.PRZEWOZNIK.COMMON;
    using Model.PRZEWOZNIK.FORMULARZ;
    using Model.PRZEWOZNIK.GLS_HU;
    using Model.PRZEWOZNIK.GLS_HU.ENUMS;
    using ModelSTD.OPAKOWANIA.INTERFEJSY;
    using ModelSTD.PRZEWOZNIK.COMMON;
    using ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using ModelSTD.UTILS;
    using ModelSTD.USTAWIENIA.INTERFEJSY;
    using System;
    using View.PRZEWOZNIK.COMON;
    using View.PRZEWOZNIK.GLS_HU;

    public class DoGlsHuZView : IGlsHuZEtykietatora
    {
        private GlsHuApiService _api;
        /// <summary>
        /// Read-only here, so whether the up-front form appears depends only on the constructor
        /// argument.
        /// </summary>
        private readonly bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;

        public DoGlsHuZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        public Model.COMON.StanPrzygotowaniaListuZEtykieta ZapiszList(ListGlsHu list, KontoGlsHu konto, FormatEtykietyGlsHu format)
        {
            // The country is derived from the list's export method, and the service is built for
            // that country and account on every call.
            KrajGlsHu kraj = KrajGlsHuZMetody.Wyznacz(list.MetodaEksportu);
            _api = new GlsHuApiService(konto, kraj);
            // Zero marks that no form has been shown yet in this call. Both form paths substitute
            // 880 before their first window and then keep whatever ShowWindowResize returned,
            // truncated to int.
            int wysokoscFormularza_c = 0;
            Model.COMON.StanPrzygotowaniaListuZEtykieta stanOdpowiedzi = new Model.COMON.StanPrzygotowaniaListuZEtykieta();

            //wyświetl formularz do edycji
            bool czyWyslacPonownie = false;
            if (_czyEdycja)
            {
                FormularzListuGlsHuViewModel viewMdl = new FormularzListuGlsHuViewModel(list, "", false, _sloPaczek, stanOdpowiedzi, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                wysokoscFormularza_c = 880;
                wysokoscFormularza_c = (int)_windowService.ShowWindowResize(viewMdl, title, wysokoscFormularza_c);

                if (viewMdl.CzyPominiety)
                {
                    stanOdpowiedzi.Status = StatusPrzygotowaniaListu.Blad;
                    stanOdpowiedzi.Bledy.Add("Anulowane przez użytkownika");
                    return stanOdpowiedzi;
                }

                list = viewMdl.WyswietlonyList;
            }

            do
            {
                // The chosen label format is sent with every attempt, including retries after the
                // form.
                stanOdpowiedzi = _api.ZapiszList(list, format);
                if (stanOdpowiedzi.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                    czyWyslacPonownie = true;
                else
                {
                    string komunikat = Laczenie.ZlaczStringi(stanOdpowiedzi.Bledy, System.Environment.NewLine);

                    FormularzListuGlsHuViewModel viewMdl = new FormularzListuGlsHuViewModel(list, komunikat, false, _sloPaczek, stanOdpowiedzi, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var title = NazwaFormularza.Get(list.MetodaEksportu, konto);

                    // Only true when the up-front form was not shown; for example, with edit mode
                    // off and a failed first save, the first form still starts at 880.
                    if (wysokoscFormularza_c == 0)
                    {
                        wysokoscFormularza_c = 880;
                    }

                    wysokoscFormularza_c = (int)_windowService.ShowWindowResize(viewMdl, title, wysokoscFormularza_c);
                    if (viewMdl.CzyPominiety)
                    {
                        stanOdpowiedzi.Status = StatusPrzygotowaniaListu.Blad;
                        stanOdpowiedzi.Bledy.Add("Anulowane przez użytkownika");
                        // continue jumps to the while condition, which now ends the loop, so the
                        // cancellation state is returned.
                        czyWyslacPonownie = true;
                        continue;
                    }

                    list = viewMdl.WyswietlonyList;
                }
            } while (czyWyslacPonownie == false);

            return stanOdpowiedzi;
        }
    }
}
