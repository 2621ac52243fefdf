/*
 * Sends one Polkurier order through a PolkurierApiService and drives the form loop around it.
 * ZapiszList can open the form first, then calls the API until the order is accepted; each
 * rejection reopens a form built by UtworzFormularz, showing the joined errors, and skipping any
 * form ends the call with nothing saved. Once accepted, the order is added to history with its
 * communication log. Its label is then fetched, saved, and printed if the print settings file asks
 * for it. The forms also receive the packaging-type mapping and the carriers available to the
 * account.
 */
using DorvaTor.External.Polkurier;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using System;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Sends a Polkurier order, reopening the form with the broker's errors until it is accepted
    /// or skipped, then records it in history and fetches (and optionally prints) the label.
    /// </summary>
    public class PolkurierEksportService
    {
        /// <summary>
        /// Created once in the constructor from the given account, so both the sending and the
        /// label download go through that account.
        /// </summary>
        private readonly PolkurierApiService _client;
        private readonly KontoPolkurier _konto;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IHistoriaSlownikPaczek _slownikPaczek;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IHistoriaSlownikKrajow _sloKraje;
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;

        public PolkurierEksportService(KontoPolkurier konto, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien,
            IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService, IWindowService windowService, IHistoriaDodajList dodawanieListu,
            IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IHistoriaSlownikKrajow sloKraje,
            MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek)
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
            _mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek;

            _client = new PolkurierApiService(konto);
        }

        /// <summary>
        /// czyTrybPodgladu opens the forms read-only. Returns true once the broker accepted the
        /// order, also when only the label could not be fetched.
        /// </summary>
        public bool ZapiszList(ListPolkurier list, bool czyEdycjaPrzedEksportem, bool czyTrybPodgladu)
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
                // The first form shows no messages; if the user skips it, the method returns false
                // before anything is sent.
                var vm = UtworzFormularz(list, string.Empty, czyTrybPodgladu, response);
                szerokoscOkna = _windowService.ShowWindowResize(vm, NazwaFormularza.Get(list.MetodaEksportu, _konto), szerokoscOkna);
                if (vm.CzyPominiety) return false;
                // Whatever the form now holds is what gets sent next.
                list = vm.WyswietlonyList;
            }
            // Sends, and on any status other than PrzygotowanoList shows the errors and sends
            // again with the edited order; the loop ends only on acceptance or on a skipped form.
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
                var bledy = Laczenie.ZlaczStringi(response.Bledy, Environment.NewLine);
                var vm = UtworzFormularz(list, bledy, czyTrybPodgladu, response);
                szerokoscOkna = _windowService.ShowWindowResize(vm, NazwaFormularza.Get(list.MetodaEksportu, _konto), szerokoscOkna);
                if (vm.CzyPominiety) return false;
                list = vm.WyswietlonyList;
            }
            while (!czyZapisano);

            // The waybill number and send time go in before DodajList, so history stores them.
            list.SetNadanie(response.NumerListu, DateTime.Now);
            // The ID returned by history keys the stored messages and the label saved below.
            list.ID = _dodawanieListu.DodajList(list);
            _zapisywarka.ZapiszKomunikaty(list.ID, response.GetStanKomunikacji());

            // Print settings come from a file, not from the profile settings.
            var ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPolkurier>(UstawieniaWydrukuPolkurier.NAZWA_PLIKU);
            // The label is fetched by the order number the broker gave back.
            var responseEtykieta = _client.PobierzWydruk(list.NumerZamowienia);
            // Only Blad stops here, with the error shown and true returned because the order is
            // already in history; any other status goes on to save and possibly print Plik.
            if (responseEtykieta.Status == StatusPobraniaEtykiety.Blad)
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Problem z wydrukiem etykiety dla paczki: {list.NumerListu}", responseEtykieta));
                return true;
            }
            _zapisywarka.ZapiszEtykiete(list.ID, responseEtykieta.Plik);
            // Printing happens only after the label has been saved under the order's ID.
            if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
            {
                WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(responseEtykieta.Plik, ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet);
            }
            return true;
        }

        /// <summary>
        /// Each form gets the current error text, the last API state, the packaging-type mapping
        /// and the carriers read from the account at the time the form is built.
        /// </summary>
        private FormularzListuPolkurierViewModel UtworzFormularz(ListPolkurier list, string komunikaty, bool czyTrybPodgladu, StanPrzygotowaniaListu stan)
        {
            return new FormularzListuPolkurierViewModel(list, komunikaty, czyTrybPodgladu, _slownikPaczek, stan,
                _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach,
                _bazaUstawien, _mapowaniaRodzajuPaczek, _konto.GetPrzewoznicy());
        }
    }
}
