/*
 * Creates an eMag shipping list with the Czech Logistic API for an exportable document, records it
 * in history, and stores and optionally prints its label. ListDoDokumentu builds the list from the
 * document, hands it to ZapiszList, and marks the document as shipped only when ZapiszList returns
 * true. ZapiszList offers no editing before export. It sends the list once and stops on any status
 * other than PrzygotowanoList. Otherwise it sets the number, saves history and messages, then
 * fetches the label.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using System;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class CzechLogisticEMagEksportService
    {
        private readonly CzechLogisticApiService _client;
        private readonly UstawieniaWydrukuCzechLogistic _ustawieniaWydruku;
        private readonly KontoCzechLogistic _konto;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IHistoriaSlownikKrajow _sloKraje;

        public CzechLogisticEMagEksportService(
            KontoCzechLogistic konto,
            IZapisywanieDanychListu zapisywarka,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IMessageBoxService messageService,
            IWindowService windowService,
            IHistoriaDodajList dodawanieListu,
            IHistoriaSlownikKrajow sloKraje,
            UstawieniaWydrukuCzechLogistic ustawieniaWydruku)
        {
            _konto = konto;
            _zapisywarka = zapisywarka;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _messageService = messageService;
            _windowService = windowService;
            _dodawanieListu = dodawanieListu;
            _sloKraje = sloKraje;
            _ustawieniaWydruku = ustawieniaWydruku;

            // The API client is built from the same account that is passed to GetList and
            // ZapiszDaneZrodla, so every call in this service uses one account.
            _client = new CzechLogisticApiService(konto);
        }

        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            // The cast throws InvalidCastException if the document returns a list of another type
            // for this method and account.
            ListCzechLogisticEMag list = (ListCzechLogisticEMag)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            bool czyNadano = ZapiszList(list, czyEdycjaPrzedEksportem);
            if (czyNadano)
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            return czyNadano;
        }

        public bool ZapiszList(ListCzechLogisticEMag list, bool czyEdycjaPrzedEksportem)
        {
            // Editing before export is refused with a message and false, so nothing is sent and
            // the document is not marked.
            if (czyEdycjaPrzedEksportem)
            {
                _messageService.ShowError("Opcja edycji danych przed utworzeniem listu nie jest dostępna.");
                return false;
            }

            var response = _client.ZapiszListEMag(list);
            if (response.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                KomunikatZOpisemException ex = new KomunikatZOpisemException("Wystąpiły błędy przy próbie przygotowania listu", response);
                WyswietlenieBleduService.Wyswietl(_windowService, _messageService, ex);
                return false;
            }

            // The number and date are set before DodajList so the history record carries them. The
            // ID it returns then keys both the stored messages and the label.
            list.SetNadanie(response.NumerListu, DateTime.Now);
            //historia
            list.ID = _dodawanieListu.DodajList(list);
            _zapisywarka.ZapiszKomunikaty(list.ID, response.GetStanKomunikacji());
            //etykieta
            var responseEtykieta = _client.PobierzEtykiete(list.NumerListu);
            if (responseEtykieta.Status != StatusPobraniaEtykiety.Pobrano)
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Problem z wydruiem etykiety dla paczki: {list.NumerListu}", responseEtykieta));
                // A label failure is only reported. The list already exists and is in history, so
                // true is still returned and the document gets marked as shipped.
                return true;
            }
            _zapisywarka.ZapiszEtykiete(list.ID, responseEtykieta.Plik);
            // Printing happens only after the label file has been saved, and it uses the flag and
            // printer name from UstawieniaWydrukuCzechLogistic.
            if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
            {
                WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(responseEtykieta.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
            }
            return true;
        }
    }
}
