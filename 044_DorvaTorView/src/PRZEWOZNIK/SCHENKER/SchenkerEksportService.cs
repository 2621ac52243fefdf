/*
 * Exports a document to Schenker as a shipment. The shipment is built from the document and can
 * first be edited in a form. It is then sent through the API client, and on each failure the form
 * reopens with the returned errors until sending succeeds or the user skips. On success the
 * shipment gets its number and time, is added to history, its messages are saved and its labels
 * are handled per the file-based print settings. Packaging for the active profile is loaded once
 * into a field: the constructor passes the full list to the client, and each form gets it filtered
 * by export method.
 */
using DorvaTor.External.Schenker;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER
{
    public class SchenkerEksportService
    {
        private readonly SchenkerApiService _client;
        private readonly KontoSchenker _konto;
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
        /// <summary>
        /// Not readonly because GetOpakowania fills it on first use, which happens in the
        /// constructor; later calls reuse this copy, so packaging changed in settings after
        /// construction is not picked up.
        /// </summary>
        private ZapisaneOpakowaniaSchenker _zapisaneOpakowania;
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;

        public SchenkerEksportService(KontoSchenker konto, IZapisywanieDanychListu zapisywarka,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IMessageBoxService messageService, IWindowService windowService,
            IHistoriaDodajList dodawanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IHistoriaSlownikKrajow sloKraje,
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

            // Must come after _bazaUstawien is assigned, since GetOpakowania reads it, and before
            // the client is created, which receives the full unfiltered list.
            List<OpakowanieSchenker> aktualneOpakowania = GetOpakowania();
            _client = new SchenkerApiService(konto, aktualneOpakowania);
        }
        /// <summary>
        /// Returns true only when ZapiszList produced a shipment; only then does the document
        /// receive the history record, so a cancelled or skipped export leaves the document
        /// unchanged.
        /// </summary>
        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            ListSchenker list = (ListSchenker)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            // Source data is copied into the shipment before any editing or sending, so the form
            // and the API both see it.
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            bool wygenerowano = ZapiszList(list, metoda, czyEdycjaPrzedEksportem);
            if (wygenerowano)
            {
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            }
            return wygenerowano;
        }

        public bool ZapiszList(ListSchenker list, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            // Width is carried from window to window: ShowWindowResize returns the width the user
            // left, so each next form opens at that size.
            double szerokosc = 800;
            bool wygenerowanoList = false;
            bool zatrzymacPetle = false;
            // Passed to the edit-before-export form as an empty state; each API call in the loop
            // replaces it.
            StanPrzygotowaniaListu stanPrzygListu = new StanPrzygotowaniaListu();



            if (czyEdycjaPrzedEksportem)
            {
                List<OpakowanieSchenker> aktualneOpakowania = GetOpakowania(metoda);
                var formularz = new FormularzListuSchenkerViewModel(list, string.Empty, false, _slownikPaczek, stanPrzygListu, _windowService, _messageService, _wyszukiwarkaKontrahentow, aktualneOpakowania, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien, _mapowaniaRodzajuPaczek);
                var tytulOkna = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                // The 880 fallback applies only if a previous window reported a width of 0; on
                // this first pass the width is still 800.
                szerokosc = szerokosc == 0 ? 880 : szerokosc;
                szerokosc = _windowService.ShowWindowResize(formularz, tytulOkna, szerokosc);
                if (formularz.CzyPominiety == false)
                {
                    list = formularz.WyswietlonyList;
                }
                else
                {
                    // Skipping the first form returns without sending anything to Schenker.
                    return false; //anulowano
                }
            }
            // Each pass sends the current shipment. On failure the form shows the errors.
            // Accepting it resends the edited shipment, and skipping ends the loop with a
            // non-prepared status.
            while (zatrzymacPetle == false)
            {
                stanPrzygListu = _client.ZapiszList(list);
                if (stanPrzygListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    wygenerowanoList = true;
                    zatrzymacPetle = true;
                }
                else
                {
                    // Packaging is filtered again on every failed pass from the cached list,
                    // without reloading settings.
                    List<OpakowanieSchenker> aktualneOpakowania = GetOpakowania(metoda);
                    string bledy = Laczenie.ZlaczStringi(stanPrzygListu.Bledy, Environment.NewLine);
                    var formularz = new FormularzListuSchenkerViewModel(list, bledy, false, _slownikPaczek, stanPrzygListu, _windowService, _messageService, _wyszukiwarkaKontrahentow, aktualneOpakowania, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien, _mapowaniaRodzajuPaczek);
                    var tytulOkna = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                    szerokosc = szerokosc == 0 ? 880 : szerokosc;
                    szerokosc = _windowService.ShowWindowResize(formularz, tytulOkna, szerokosc);
                    if (formularz.CzyPominiety == false)
                    {
                        list = formularz.WyswietlonyList;
                    }
                    else
                    {
                        zatrzymacPetle = true;
                    }
                }
            }

            // Also false after a skip, because the last status then came from a failed call.
            if (stanPrzygListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The number and time must be set before DodajList so the stored history entry has
                // them; the ID it returns links the saved messages and labels to that entry.
                list.SetNadanie(stanPrzygListu.NumerListu, DateTime.Now);
                list.ID = _dodawanieListu.DodajList(list);
                _zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygListu.GetStanKomunikacji());

                // Print settings are read on every successful export. Labels are always stored in
                // the database, and printed right away only if the setting asks for it.
                UstawieniaWydrukuSchenker schenkerUsWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSchenker>(UstawieniaWydrukuSchenker.NAZWA_PLIKU);
                var serwisDrukowania = new DrukowanieSchenkerService(schenkerUsWydruku, _zapisywarka, _client)
                {
                    ZapisujEtykietyWBazie = true,
                    DrukujPoPobraniu = schenkerUsWydruku.DrukujEtykietePrzyEksporcie
                };
                serwisDrukowania.DrukujDoListu(list);

            }

            return wygenerowanoList;
        }

        private List<OpakowanieSchenker> GetOpakowania()
        {
            if (_zapisaneOpakowania == null)
            {
                _zapisaneOpakowania = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<ZapisaneOpakowaniaSchenker>(RodzajUstawienia.SchenkerOpakowania);
            }
            return _zapisaneOpakowania.Opakowania;
        }
        /// <summary>
        /// Wraps the cached packaging in a dictionary and returns only the entries for the given
        /// export method.
        /// </summary>
        private List<OpakowanieSchenker> GetOpakowania(MetodaEksportuEnum metoda)
        {
            var slo = new SlownikOpakowanSchenker(GetOpakowania());
            return slo.GetDlaMetody(metoda);
        }
    }
}
