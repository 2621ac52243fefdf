/*
 * Sends one Olza Logistic shipment through an OlzaApiService and drives the form loop around it.
 * ZapiszList can open the form first, then calls the API until the shipment is accepted; each
 * rejection reopens a form built by UtworzFormularz, showing the joined errors, and skipping any
 * form ends the call with nothing saved. Once accepted, the shipment gets its number and send
 * time, is added to history, and its communication log is stored. Then the label is fetched in the
 * format set in the shared print settings file, saved, and printed if those settings ask for it.
 * The window width the user last left is passed on from one form to the next.
 */
using DorvaTor.External.OlzaLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using System;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Sends an Olza Logistic shipment, reopening the form with the carrier's errors until it is
    /// accepted or skipped, then records it in history and fetches (and optionally prints) the label.
    /// </summary>
    public class OlzaEksportService
    {
        /// <summary>
        /// Created once in the constructor from the given account, so both the sending and the
        /// label download in ZapiszList go through that account.
        /// </summary>
        private readonly OlzaApiService _client;
        private readonly KontoOlza _konto;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IHistoriaSlownikPaczek _slownikPaczek;
        private readonly DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IHistoriaSlownikKrajow _sloKraje;

        public OlzaEksportService(
            KontoOlza konto,
            IZapisywanieDanychListu zapisywarka,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IMessageBoxService messageService,
            IWindowService windowService,
            IHistoriaDodajList dodawanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IHistoriaSlownikKrajow sloKraje)
        {
            _konto = konto;
            _zapisywarka = zapisywarka;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _messageService = messageService;
            _windowService = windowService;
            _dodawanieListu = dodawanieListu;
            _slownikPaczek = slownikPaczek;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _sloKraje = sloKraje;

            _client = new OlzaApiService(konto);
        }

        /// <summary>
        /// czyTrybPodgladu opens the forms read-only. Returns true once the carrier accepted the
        /// shipment, also when only the label could not be fetched.
        /// </summary>
        public bool ZapiszList(ListOlza list, bool czyEdycjaPrzedEksportem, bool czyTrybPodgladu)
        {
            // Starting width of the form window; each ShowWindowResize call returns a width that
            // replaces this one and is passed to the next form.
            double szerokoscOkna = 800;
            var czyZapisano = false;
            // An empty state rather than null, so the first form, opened before any API call,
            // still gets a state object.
            StanPrzygotowaniaListu response = new StanPrzygotowaniaListu();
            if (czyEdycjaPrzedEksportem)
            {
                // The first form shows no messages; CzyPominiety means the user skipped the
                // shipment, and then nothing is sent.
                var vm = UtworzFormularz(list, "", czyTrybPodgladu, response);
                szerokoscOkna = _windowService.ShowWindowResize(vm, NazwaFormularza.Get(list.MetodaEksportu, _konto), szerokoscOkna);
                if (vm.CzyPominiety) return false;
                // Whatever the form now holds is what gets sent next.
                list = vm.WyswietlonyList;
            }
            // Sends, and on any status other than PrzygotowanoList shows the errors and sends
            // again with the edited list; the loop ends only on acceptance or on a skipped form.
            do
            {
                response = _client.ZapiszList(list);
                if (response.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyZapisano = true;
                    // In a do-while, continue jumps to the condition, which now ends the loop with
                    // response holding the accepted result.
                    continue;
                }

                // Joins the response's errors one per line; for example, two errors "A" and "B"
                // reach the form as "A", a newline, then "B".
                var bledy = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(response.Bledy, Environment.NewLine);
                var vm = UtworzFormularz(list, bledy, czyTrybPodgladu, response);
                szerokoscOkna = _windowService.ShowWindowResize(vm, NazwaFormularza.Get(list.MetodaEksportu, _konto), szerokoscOkna);
                if (vm.CzyPominiety) return false;
                list = vm.WyswietlonyList;
            }
            while (!czyZapisano);

            // Number and send time are set before DodajList so the history record holds them; the
            // ID it returns keys the messages and the label saved below.
            list.SetNadanie(response.NumerListu, DateTime.Now);
            list.ID = _dodawanieListu.DodajList(list);
            _zapisywarka.ZapiszKomunikaty(list.ID, response.GetStanKomunikacji());

            // Print settings come from a file, not from the profile settings.
            var ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuOlza>(UstawieniaWydrukuOlza.NAZWA_PLIKU);
            // The label is requested by IdOlza in the format chosen in the print settings.
            var responseEtykieta = _client.PobierzWydruk(list.IdOlza, ustawieniaWydruku.Format);
            // Any status other than Pobrano is a failure: the error is shown but true is returned,
            // since the shipment is already in history; no label is saved or printed.
            if (responseEtykieta.Status != StatusPobraniaEtykiety.Pobrano)
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Problem z wydrukiem etykiety dla paczki: {list.NumerListu}", responseEtykieta));
                return true;
            }
            _zapisywarka.ZapiszEtykiete(list.ID, responseEtykieta.Plik);
            // Printing happens only after the label has been saved under the list's ID.
            if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
            {
                WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(responseEtykieta.Plik, ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet);
            }
            return true;
        }

        /// <summary>
        /// Each form gets the current error text and the last API state, and the delivery methods
        /// are read from the profile settings again each time a form is built.
        /// </summary>
        private FormularzListuOlzaViewModel UtworzFormularz(ListOlza list, string komunikaty, bool czyTrybPodgladu, StanPrzygotowaniaListu stan)
        {
            return new FormularzListuOlzaViewModel(list, komunikaty, czyTrybPodgladu, _slownikPaczek, stan,
                _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach,
                _bazaUstawien, SposobyDostawyOlzaLogisticFactory.Get(_bazaUstawien).SposobyDostawy);
        }
    }
}
