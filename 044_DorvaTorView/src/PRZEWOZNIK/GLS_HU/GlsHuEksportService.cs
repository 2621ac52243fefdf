/*
 * Prepares a GLS HU shipment through the carrier API, keeps it in history, and stores its label
 * and messages. ListDoDokumentu builds the list from an exportable document, passes it to
 * ZapiszList, and on success writes the shipment record back to the document. ZapiszList may first
 * open the edit form. It then calls the API in a loop, and each failure reopens the form with the
 * joined error messages until the call succeeds or the user skips. The window height is carried
 * from one form to the next.
 */
using System;
using DorvaTor.External.GlsHu;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public class GlsHuEksportService
    {
        /// <summary>
        /// Supplies the label format passed to the API, plus the print-on-export switch and the
        /// label printer settings.
        /// </summary>
        private readonly UstawieniaWydrukuGlsHuBase _ustawieniaWydruku;
        private readonly KontoGlsHu _konto;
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

        public GlsHuEksportService(KontoGlsHu konto,
            IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych,
            IMessageBoxService messageService, IWindowService windowService,
            IHistoriaDodajList dodawanieListu, IHistoriaSlownikPaczek slownikPaczek,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IHistoriaSlownikKrajow sloKraje,
            UstawieniaWydrukuGlsHuBase ustawieniaWydruku)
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
        }

        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            // The cast assumes the document produces a ListGlsHu for this method and account.
            ListGlsHu list = (ListGlsHu)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);

            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);

            bool czy = ZapiszList(list, czyEdycjaPrzedEksportem);

            if (czy)
            {
                // The document is marked as shipped only after a successful save, using the
                // history record built with the country dictionary.
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            }

            return czy;
        }

        public bool ZapiszList(ListGlsHu list, bool czyEdycjaPrzedEksportem)
        {
            // Each form returns its resulting height, and the next form opens at that height.
            double wysokoscOkienka = 800;

            var zapisano = false;

            // The destination country is derived from the export method and fixes which API
            // endpoint context GlsHuApiService uses.
            var krajDocelowy = KrajGlsHuZMetody.Wyznacz(list.MetodaEksportu);

            var gls = new GlsHuApiService(_konto, krajDocelowy);

            // This starting state is shown in the optional pre-export form. The API result
            // replaces it before anything is saved.
            StanPrzygotowaniaListuZEtykieta stan = new StanPrzygotowaniaListuZEtykieta();

            if (czyEdycjaPrzedEksportem)
            {
                FormularzListuGlsHuViewModel model = new FormularzListuGlsHuViewModel(
                    list, string.Empty, false, _slownikPaczek, stan, _windowService, _messageService,
                    _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien
                );

                string nazwa = NazwaFormularza.Get(list.MetodaEksportu, _konto);

                // If a previous window returned a height of 0, the form opens at 880 instead.
                if (wysokoscOkienka == 0) wysokoscOkienka = 880;

                wysokoscOkienka = _windowService.ShowWindowResize(model, nazwa, wysokoscOkienka);

                // A skipped form ends the export with false, and nothing is sent to the API.
                if (model.CzyPominiety) return false;

                // The form may have replaced the list object, so the list is re-read from the view
                // model.
                list = model.WyswietlonyList;
            }

            // The loop leaves only when the API reports PrzygotowanoList. Otherwise the user must
            // fix the list or skip the export.
            while (!zapisano)
            {
                stan = gls.ZapiszList(list, _ustawieniaWydruku.FormatEtykiety);

                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList) zapisano = true;
                else
                {
                    // The errors are joined one per line. For example, errors "A" and "B" become
                    // "A", a newline, then "B", and this text is shown as the form's message.
                    var komunikat = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);

                    FormularzListuGlsHuViewModel model = new FormularzListuGlsHuViewModel(
                        list, komunikat, false, _slownikPaczek, stan, _windowService, _messageService,
                        _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien
                    );

                    string nazwa = NazwaFormularza.Get(list.MetodaEksportu, _konto);

                    if (wysokoscOkienka == 0) wysokoscOkienka = 880;

                    // The corrected list from the form is sent on the next pass.
                    wysokoscOkienka = _windowService.ShowWindowResize(model, nazwa, wysokoscOkienka);

                    if (model.CzyPominiety) return false;

                    list = model.WyswietlonyList;
                }
            }

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The shipment number and the current local time are stamped before the history
                // insert, so the stored record includes them.
                list.SetNadanie(stan.NumerListu, DateTime.Now);

                // The history insert returns the ID, and the messages and the label file are
                // stored under that ID. This is why those saves come after this line.
                list.ID = _dodawanieListu.DodajList(list);

                _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                _zapisywarka.ZapiszEtykiete(list.ID, stan.Plik);

                // Printing happens only when the settings enable it. The same label file is passed
                // to the printer service along with the direct-to-printer flag and the printer
                // name.
                if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie) WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance)
                    .Wydrukuj(stan.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);

                return true;
            }

            return false;
        }
    }
}
