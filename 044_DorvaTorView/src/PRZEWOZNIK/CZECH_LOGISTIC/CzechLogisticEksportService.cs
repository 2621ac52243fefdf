/*
 * Creates a standard Czech Logistic shipping list for an exportable document, letting the user
 * correct it in a form until the API accepts it or the user skips. ListDoDokumentu builds the list
 * from the document, passes it to ZapiszList, and marks the document as shipped only on true.
 * ZapiszList may open the form before the first send. It then loops, sending the list and
 * reopening the form with the API's errors after each rejection. On acceptance it sets the number,
 * writes history and messages, and fetches, saves and optionally prints the label.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using System;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class CzechLogisticEksportService
    {
        private readonly CzechLogisticApiService _client;
        private readonly UstawieniaWydrukuCzechLogistic _ustawieniaWydruku;
        private readonly KontoCzechLogistic _konto;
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

        public CzechLogisticEksportService(
            KontoCzechLogistic konto,
            IZapisywanieDanychListu zapisywarka,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IMessageBoxService messageService,
            IWindowService windowService,
            IHistoriaDodajList dodawanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IHistoriaSlownikKrajow sloKraje,
            UstawieniaWydrukuCzechLogistic ustawieniaWydruku)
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

            // The client is made from the same account that is used to build and fill lists, so
            // each service instance works with one account.
            _client = new CzechLogisticApiService(konto);
        }

        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            // Throws InvalidCastException if the document gives back a list of a different type.
            ListCzechLogistic list = (ListCzechLogistic)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            bool czyNadano = ZapiszList(list, czyEdycjaPrzedEksportem);
            if (czyNadano)
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            return czyNadano;
        }

        public bool ZapiszList(ListCzechLogistic list, bool czyEdycjaPrzedEksportem)
        {
            // The form width starts at 800 and is replaced by the width each window returns. A
            // width the user leaves on one form is therefore used for the next form opened in this
            // call.
            double szerokoscOkna = 800;
            var czyZapisano = false;
            // An empty response is handed to the pre-export form, since nothing has been sent yet.
            StanPrzygotowaniaListu response = new StanPrzygotowaniaListu();
            if (czyEdycjaPrzedEksportem)
            {
                // The form opens with an empty error text. Skipping it ends the export with false
                // and nothing sent; otherwise the list the user edited replaces the original.
                FormularzListuCzechLogisticViewModel vm = new FormularzListuCzechLogisticViewModel(list, "", false, _slownikPaczek, response,
                    _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach,
                    _bazaUstawien);
                string tytulFormularza = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                if (szerokoscOkna == 0) szerokoscOkna = 880;
                szerokoscOkna = _windowService.ShowWindowResize(vm, tytulFormularza, szerokoscOkna);
                if (vm.CzyPominiety) return false;
                list = vm.WyswietlonyList;
            }
            // Each pass sends the current list. A rejection shows its errors, joined by newlines,
            // in the form, and the loop repeats with the corrected list until the status is
            // PrzygotowanoList or the user skips.
            do
            {
                response = _client.ZapiszList(list);
                if (response.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyZapisano = true;
                    // continue jumps to the while check, which now ends the loop and keeps the
                    // accepted response.
                    continue;
                }

                var bledy = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(response.Bledy, Environment.NewLine);
                FormularzListuCzechLogisticViewModel vm = new FormularzListuCzechLogisticViewModel(list, bledy, false, _slownikPaczek, response,
                    _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach,
                    _bazaUstawien);
                string tytulFormularza = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                if (szerokoscOkna == 0) szerokoscOkna = 880;
                szerokoscOkna = _windowService.ShowWindowResize(vm, tytulFormularza, szerokoscOkna);
                // Skipping here returns false, so a rejected list is never recorded and the
                // document stays unmarked.
                if (vm.CzyPominiety) return false;
                list = vm.WyswietlonyList;
            }
            while (!czyZapisano);

            if (response.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The number and date are set before DodajList so the history entry carries them.
                // DodajList's ID then keys the stored messages and the label.
                list.SetNadanie(response.NumerListu, DateTime.Now);
                //historia
                list.ID = _dodawanieListu.DodajList(list);
                _zapisywarka.ZapiszKomunikaty(list.ID, response.GetStanKomunikacji());
                //etykieta
                var responseEtykieta = _client.PobierzEtykiete(list.NumerListu);
                if (responseEtykieta.Status != StatusPobraniaEtykiety.Pobrano)
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Problem z wydruiem etykiety dla paczki: {list.NumerListu}", responseEtykieta));
                    // A label failure is shown, but true is still returned because the list is
                    // already created and recorded.
                    return true;
                }
                _zapisywarka.ZapiszEtykiete(list.ID, responseEtykieta.Plik);
                // Printing uses the configured send-to-printer flag and printer name, and happens
                // only after the label file is stored.
                if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                {
                    WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(responseEtykieta.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
                }
                return true;
            }
            return false;
        }
    }
}
