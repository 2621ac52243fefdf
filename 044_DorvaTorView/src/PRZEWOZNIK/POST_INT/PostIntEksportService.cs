/*
 * Sends a shipping list to the PostInt API, lets the user correct it in a form, then records it
 * and fetches and optionally prints its labels. ListDoDokumentu builds the list from an exportable
 * document and hands it to ZapiszList. ZapiszList may show the form first, then retries the API
 * call until the list is accepted or the user skips. Each retry reopens the form with the returned
 * errors. On success the list is added to history with its number, and messages and labels are
 * stored under its new ID. Only then does the document get the shipment record.
 */
using DorvaTor.External.PostInt;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BLEDY;
using System.Collections.Generic;
using PP = DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    public class PostIntEksportService
    {
        /// <summary>
        /// Created in the constructor from the same account, so every API call here uses that
        /// account.
        /// </summary>
        private readonly PostIntApiService _client;
        private readonly UstawieniaWydrukuPostInt _ustawieniaWydruku;
        private readonly KontoPostInt _konto;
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

        public PostIntEksportService(KontoPostInt konto, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService, IWindowService windowService,
            IHistoriaDodajList dodawanieListu, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IHistoriaSlownikKrajow sloKraje,
            UstawieniaWydrukuPostInt ustawieniaWydruku)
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
            _ustawieniaWydruku = ustawieniaWydruku;

            _client = new PostIntApiService(konto);
        }
        
        /// <summary>
        /// Wystawia list na podstawie dokumentu
        /// </summary>
        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            // The cast requires GetList to return a ListPostInt for this method and account; any
            // other type throws here.
            var list = (ListPostInt)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);

            bool ok = ZapiszList(list, czyEdycjaPrzedEksportem);
            // The document is marked as sent only when ZapiszList returned true, so a skipped form
            // leaves it unchanged.
            if (ok)
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));

            return ok;
        }


        /// <summary>
        /// Zapisuje list, na podstawie tego co jest w przekazanym modelu listu
        /// </summary>
        public bool ZapiszList(ListPostInt list, bool czyEdycjaPrzedEksportem)
        {
            // Width for the first form window; each ShowWindowResize result is kept and reused for
            // the next window, and a value of 0 is replaced by 880 before showing.
            double szerokoscOkna = 800;
            bool ok = false;

            var response = new StanPrzygotowaniaListu();

            if (czyEdycjaPrzedEksportem)
            {
                var model = new FormularzListuPostIntViewModel(list, string.Empty, false, _slownikPaczek, response, _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien);
                var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                if (szerokoscOkna == 0)
                    szerokoscOkna = 880;

                szerokoscOkna = _windowService.ShowWindowResize(model, nazwaFormularza, szerokoscOkna);

                // Closing the form as skipped aborts the whole export: nothing is sent to the API,
                // nothing is saved, and false is returned.
                if (model.CzyPominiety)
                    return false;

                // The list as edited in the form replaces the original for all later steps.
                list = model.WyswietlonyList;
            }

            // Repeats until the API reports PrzygotowanoList; the only other exit is the user
            // skipping a correction form, so the loop runs for as long as the user keeps
            // confirming a rejected list.
            while (!ok)
            {
                response = _client.ZapiszList(list);
                if (response.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    ok = true;
                }
                else
                {
                    //Przypadek w którym nie przegali formularza!

                    string bledy = Laczenie.ZlaczStringi(response.Bledy, System.Environment.NewLine);
                    // The errors are joined with newlines and passed to the form with the
                    // response, so the user sees why the API refused the list before editing it.
                    var model = new FormularzListuPostIntViewModel(list, bledy, false, _slownikPaczek, response, _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien);

                    var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                    if (szerokoscOkna == 0)
                        szerokoscOkna = 880;

                    szerokoscOkna = _windowService.ShowWindowResize(model, nazwaFormularza, szerokoscOkna);

                    if (model.CzyPominiety)
                        return false;

                    list = model.WyswietlonyList;
                }
            }


            if (response.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                //Dodaj list do bazy historii
                list.SetNadanie(response.NumerListu, System.DateTime.Now);
                // The history ID returned by DodajList is stored on the list and serves as the key
                // for the messages and labels saved below.
                list.ID = _dodawanieListu.DodajList(list);
                _zapisywarka.ZapiszKomunikaty(list.ID, response.GetStanKomunikacji());


                //Pobranie i wyswietlenie etykiety
                var etykiety = new List<ZwroconaEtykieta>();
                // One request per configured format, keyed by NumerPaczkiKlienta; a failed format
                // is reported and skipped, so later formats are still fetched and the method still
                // returns true.
                foreach (var format in _ustawieniaWydruku.FormatyEtykiet)
                {
                    var responseLabel = _client.PobierzEtykiete(list.NumerPaczkiKlienta, format);
                    if (responseLabel.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        etykiety.Add(responseLabel.Plik);
                        _zapisywarka.ZapiszEtykiete(list.ID, responseLabel.Plik);
                    }
                    else
                    {
                        WyswietlenieBleduService.Wyswietl(new ModelSTD.WYJATKI.KomunikatZOpisemException("Problem z wydruiem etykiety: " + format + " dla paczki: " + list.NumerPaczkiKlienta, responseLabel));
                    }
                }

                // Only labels fetched successfully are printed, in the order of the configured
                // formats, using the printer name and the send-to-printer flag from the print
                // settings.
                if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                {
                    var serwis = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
                    foreach (var etykieta in etykiety)
                    {
                        serwis.Wydrukuj(etykieta, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
                    }
                }

                return true;
            }
            return false;
        }

    }
}
