/*
 * Coordinates warehouse issue and receipt documents across a local document store, a carrier
 * (container) history store and external document sources resolved by source id. Most write
 * operations follow one path: load the current document or carrier state, check it against the
 * caller (document kind, state, assigned operator, carrier owner), write the change through the
 * store, then pass the returned status-change log to PrzekazZmianyStatusuDoErp. That method
 * notifies each entry's source and logs per-entry failures instead of throwing. Profile settings
 * and the completion-scenario dictionary are read once in the constructor and reused by later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.ATRYBUTY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;

namespace DorvaTor.ModelSTD.WYDANIA
{

    /// <summary>
    /// Every field is assigned once in the constructor and settings are not reloaded afterwards, so
    /// a change to the current profile's settings takes effect only in a new instance.
    /// </summary>
    public class ModulDokumentowMagazynowych
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaDokumentowMagazynowych _bazaWydania;
        private readonly IHistoriaNosniki _bazaNosniki;
        private readonly IPobieranieSlownikaCore _slowniki;
        /// <summary>
        /// Resolves a source object from a document's source id; used for refreshing, status
        /// notifications, stock lookup, shipping-list numbers and sales documents.
        /// </summary>
        private readonly AgregatZrodelDokumentowMagazynowych _agregatZrodel;
        private readonly IUzytkownicyPoId _uzytkownicyPoid;
        /// <summary>
        /// Two flags are read from these parameters: one blocks taking an issue onto an operator
        /// when stock is missing in locations, the other is handed to WydawanieService when
        /// documents are assigned for completion.
        /// </summary>
        private readonly ParametryApi _parametryApi;
        /// <summary>
        /// Group condition definitions; GetUstawieniaGrupy evaluates them against a document and
        /// matches the satisfied groups to the per-group settings below by group id.
        /// </summary>
        private readonly GrupyWarunkowWydaniaUstawienia _definicjeGrup;
        private readonly UstawieniaDlaGrupDokumentow _ustawieniaGrup;
        private readonly AtrybutyWarunkoweMagazynService _atrybutyWarukowe;
        /// <summary>
        /// Completion scenario dictionary values, loaded once; GetScenariusz maps an id to its name
        /// from this list.
        /// </summary>
        private readonly List<WartoscSlownikaNazwa> _scenariuszeKompeltacji;

        /// <summary>
        /// All six dependencies are required and each null argument throws ArgumentNullException,
        /// before any setting is read.
        /// </summary>
        public ModulDokumentowMagazynowych(IBazaUstawien bazaUstawien, IBazaDokumentowMagazynowych bazaWydania, IHistoriaNosniki bazaNosniki, AgregatZrodelDokumentowMagazynowych agregatZrodel, IUzytkownicyPoId uzytkownicyPoid, IPobieranieSlownikaCore slowniki)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaWydania = bazaWydania ?? throw new ArgumentNullException(nameof(bazaWydania));
            _bazaNosniki = bazaNosniki ?? throw new ArgumentNullException(nameof(bazaNosniki));
            _agregatZrodel = agregatZrodel ?? throw new ArgumentNullException(nameof(agregatZrodel));
            _uzytkownicyPoid = uzytkownicyPoid ?? throw new ArgumentNullException(nameof(uzytkownicyPoid));
            _slowniki = slowniki ?? throw new ArgumentNullException(nameof(slowniki));
            // Reads through the field assigned above, so the null checks must stay ahead of these
            // settings reads.
            _parametryApi = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<ParametryApi>(RodzajUstawienia.KolektorParametryApi);
            _definicjeGrup = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<ATRYBUTY.GrupyWarunkowWydaniaUstawienia>(RodzajUstawienia.DefinicjeGrupWydania);
            _ustawieniaGrup = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<USTAWIENIA.UstawieniaDlaGrupDokumentow>(RodzajUstawienia.WydaniaUstawieniaDlaGrup);
            _atrybutyWarukowe = new AtrybutyWarunkoweMagazynService();
            _scenariuszeKompeltacji = _slowniki.GetWartosciSlownika(SlownikDefionowany.ScenariuszKompletacji);
        }

        /// <summary>
        /// Refreshes documents of one kind from their sources and returns the ids that each
        /// source's update reports, concatenated across sources.
        /// </summary>
        public List<long> OdswiezDaneDokumentow(List<DaneDokumentu> dokumenty, RodzajDokumentu rodzaj, int idUzytkownika)
        {
            // A null or empty list throws ArgumentException before any source is contacted.
            if(dokumenty == null || dokumenty.Any() == false)
                throw new ArgumentException("Nie podano dokumentów, które mają być odświeżone");

            // All documents must share one kind and it must equal the requested kind; for example
            // a list mixing Wydanie and Przyjecie gives Count = 2 and throws.
            var odDokumentow = dokumenty.Select(x => x.Rodzaj).Distinct().ToList();
            if(odDokumentow.Count > 1)
                throw new Exception($"Nie można odświeżać dokumentów różnych rodzajów. Count = {odDokumentow.Count}");

            var rodzajZdokumentow = odDokumentow.First();
            if(rodzajZdokumentow != rodzaj)
                throw new Exception($"Pobrane dokumenty są rodzaju: {rodzajZdokumentow} a aktualizacja ma być wykonana na rodzaju: {rodzaj}");

            List<long> usuniete = new List<long>();
            // Grouping by source id gives each source one service instance and a single Aktualizuj
            // call with only its own documents.
            foreach(var dokGrupa in dokumenty.GroupBy(x => x.IdZrodla))
            {
                var zrodlo = _agregatZrodel.Get(dokGrupa.Key);
                List<DaneDokumentu> dokDozrodla = dokGrupa.ToList();

                PobieranieDokumentowMagazynowychService service = new PobieranieDokumentowMagazynowychService(
                    _bazaWydania,
                    zrodlo,
                    _bazaUstawien);

                var wynik = service.Aktualizuj(dokDozrodla, rodzaj, idUzytkownika);

                // Results are appended in group order, which follows the first appearance of each
                // source id in the input.
                if(wynik.Any())
                    usuniete.AddRange(wynik);
            }

            return usuniete;
        }

        /// <summary>
        /// Changes one document's state on request from a collector, enforcing operator-assignment
        /// rules that depend on the document kind and target state, and records the caller as
        /// assignee for the work states.
        /// </summary>
        public void ZmienStanDokumentuZKolektora(long idDokumentu, StanDokumentu nowyStan, int idModyfikujacego)
        {
            // The checks below use the stored state, not anything the collector sent.
            var dokument = _bazaWydania.PobierzDokumentMagazynowy(idDokumentu);

            if(dokument == null)
                throw new Exception($"Nie znaleziono dokumentu o id: {idDokumentu}");

            ///Dodatkowe walidacje na operatora
            if(dokument.Rodzaj == RodzajDokumentu.Wydanie)
            {
                // For an issue being taken onto an operator: from GotoweDoWydania it must be
                // unassigned (0 means no operator); from Kompletowane the caller must already be
                // the assignee; other current states pass these checks.
                if(nowyStan == StanDokumentu.WydaneNaOperatora)
                {
                    if(dokument.Stan == StanDokumentu.GotoweDoWydania)
                    {
                        if(dokument.IdPrzypisanegoOperatora != 0)
                            throw new Exception($"Dokument jest już przypisany do operatora ({dokument.IdPrzypisanegoOperatora}). Nie  można wydać go na innego operatora.");

                        if(dokument.Stan != StanDokumentu.GotoweDoWydania)
                            throw new Exception("Nie można wydać na operatora dokumentu o stanie: {dokument.Stan.GetOpisAlboWartosc()}");

                        // When the blocking flag is set, positions are loaded, stock for their
                        // distinct source product ids is fetched from the document's source, and
                        // any position lacking stock in locations blocks the assignment.
                        if(_parametryApi.BlokujWydanieValrelioBrakTowaruWLokalizacjach)
                        {
                            var pozycje = _bazaWydania.PobierzPozycjeDokumentowMagazynowych(new List<long> { dokument.Id });
                            var idTowarow = pozycje.Select(x => x.IdTowaruZrodla).Distinct().ToList();
                            var zrodlo = _agregatZrodel.Get(dokument.IdZrodla);
                            var stany = _bazaWydania.PobierzStanyTowarow(zrodlo.getIdZrodla(), idTowarow);

                            // PozycjeHelper compares the positions with the fetched stock; the
                            // exception reports how many positions have shortages.
                            var brakiWlokacjach = PozycjeHelper.GetGdzieBrakWLokalizacjach(pozycje, stany);

                            if(brakiWlokacjach.Any())
                                throw new Exception($"Nie można wydać dokumentu na operatora - jest {brakiWlokacjach.Count()} pozycji z brakami w lokalizacjach");
                        }
                    }
                    else if(dokument.Stan == StanDokumentu.Kompletowane)
                    {
                        if(dokument.IdPrzypisanegoOperatora != idModyfikujacego)
                            throw new Exception("Dokument jest przypisany do innego operatora {}");
                    }
                }
                else if(nowyStan == StanDokumentu.Kompletowane || nowyStan == StanDokumentu.Skompletowane)
                {
                    // Completion states require the document to be assigned to the caller; an
                    // unassigned document (0) gets its own message before the other-operator
                    // check.
                    if(dokument.IdPrzypisanegoOperatora == 0)
                        throw new Exception($"Dokument nie jest przypisany do Ciebie. Nie można zmienić statusu.");

                    if(dokument.IdPrzypisanegoOperatora != idModyfikujacego)
                        throw new Exception($"Dokument jest przypisany do innego operatora: {dokument.IdPrzypisanegoOperatora}. Nie można zmienić statusu");
                }
                else if(nowyStan == StanDokumentu.Pakowane || nowyStan == StanDokumentu.CzekaNaPakowanie || nowyStan == StanDokumentu.Spakowane)
                {
                    // Packing states use the same two assignment checks as the completion states.
                    if(dokument.IdPrzypisanegoOperatora == 0)
                        throw new Exception($"Dokument nie jest przypisany do Ciebie. Nie można zmienić statusu.");

                    if(dokument.IdPrzypisanegoOperatora != idModyfikujacego)
                        throw new Exception($"Dokument jest przypisany do innego operatora: {dokument.IdPrzypisanegoOperatora}. Nie można zmienić statusu");
                }
                else
                {
                    // Any other target state is rejected for issues, so an issue can only reach
                    // the states handled in the branches above through this method.
                    throw new Exception($"Nie można zmieniać na status {nowyStan} dla dokumentu o rodzaju: {dokument.Rodzaj}");
                }
            }

            ///Dodatkowe walidacje na operatora dla przyjęcia
            if(dokument.Rodzaj == RodzajDokumentu.Przyjecie)
            {
                // A receipt can be taken onto an operator only when unassigned and in
                // GotoweDoRozlozenia.
                if(nowyStan == StanDokumentu.WydaneNaOperatora)
                {
                    if(dokument.IdPrzypisanegoOperatora != 0)
                        throw new Exception($"Dokument jest już przypisany do operatora ({dokument.IdPrzypisanegoOperatora}). Nie  można wydać go na innego operatora.");

                    if(dokument.Stan != StanDokumentu.GotoweDoRozlozenia)
                        throw new Exception("Nie można wydać na operatora dokumentu o stanie: " + dokument.Stan.GetOpisAlboWartosc());
                }
                else if(nowyStan == StanDokumentu.TowarRozlozony)
                {
                    // Marking goods as put away requires the caller to be the assignee.
                    if(dokument.IdPrzypisanegoOperatora != idModyfikujacego)
                        throw new Exception($"Dokument nie jest przypisany do Ciebie. Nie możesz oznaczyć go jako rozłożonego ({dokument.IdPrzypisanegoOperatora})");
                }
                else if(nowyStan == StanDokumentu.GotoweDoRozlozenia || nowyStan == StanDokumentu.Rozbieznosc)
                {
                    // Returning to GotoweDoRozlozenia or marking Rozbieznosc is allowed only while
                    // no operator is assigned; other receipt target states, and documents of other
                    // kinds, pass without checks.
                    if(dokument.IdPrzypisanegoOperatora > 0)
                        throw new Exception($"Dokument jest już przypisany do operatora ({dokument.IdPrzypisanegoOperatora}). Nie można zmienić jego stanu");
                }
            }

            // Assignee value stored with the new state: the caller for the four work states listed
            // below, otherwise 0; for example Skompletowane or TowarRozlozony is written with 0.
            int doUzytkownika = 0;

            switch(nowyStan)
            {
                case StanDokumentu.WydaneNaOperatora:
                case StanDokumentu.Kompletowane:
                case StanDokumentu.CzekaNaPakowanie:
                case StanDokumentu.Pakowane:
                    doUzytkownika = idModyfikujacego;
                    break;
            }

            // The automatic-close flag is set only for an issue moving to Spakowane; every other
            // combination passes false.
            bool odZAutomatycznymZmknieciem = dokument.Rodzaj == RodzajDokumentu.Wydanie && nowyStan == StanDokumentu.Spakowane;

            // The store writes the change and returns the status-change log entries through the
            // out parameter.
            _bazaWydania.ZmienStanDokumentuMagazynowego(
                new List<long> { idDokumentu },
                nowyStan,
                doUzytkownika,
                idModyfikujacego,
                odZAutomatycznymZmknieciem,
                out var zmiany);

            // Notification runs only after the store write, so a failing source cannot undo the
            // saved state.
            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Bulk state change for an explicit assignee; all checks are delegated to the validator,
        /// which receives both the requested ids and the documents actually loaded.
        /// </summary>
        public void ZmienStanDokumentowZbiorczo(List<long> idDokumentow, StanDokumentu nowyStan, int idPrzypisanego, int idModyfikujacego)
        {
            var dokumenty = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentow);

            WalidacjaPrzedZmianaZbiorczaStatusu walidacja = new WalidacjaPrzedZmianaZbiorczaStatusu();
            walidacja.Waliduj(idDokumentow, dokumenty, idPrzypisanego, nowyStan);

            /// zapisanie w bazie
            _bazaWydania.ZmienStanDokumentuMagazynowego(idDokumentow, nowyStan, idPrzypisanego, idModyfikujacego, out var zmiany);

            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Notifies each log entry's source of a status change, resolving the assigned and
        /// modifying users' data first; null or empty input returns without any call.
        /// </summary>
        private void PrzekazZmianyStatusuDoErp(List<LogZmianyStatusu> zmiany)
        {
            if(zmiany == null || zmiany.Any() == false)
                return;

            // User data is fetched in one call, and only when at least one positive user id occurs
            // in the log.
            var uzytkownicy = GetUzytkownicyZeZmian(zmiany);
            var daneUzytkownikow = uzytkownicy.Any() ? _uzytkownicyPoid.PobierzDaneUzytkownikow(uzytkownicy) : new List<DaneUzytkownika>();

            // Grouping by source id resolves each source once for all of its entries.
            foreach(var zmianyZeZrodla in zmiany.GroupBy(x => x.IdZrodla))
            {
                var zrodlo = _agregatZrodel.Get(zmianyZeZrodla.Key);

                foreach(var zmiana in zmianyZeZrodla.ToList())
                {
                    // Each entry is notified in its own try block, so one failing notification is
                    // logged and the remaining entries are still sent.
                    try
                    {
                        ZmianaStatusuDoZrodla zrodloStatus = new ZmianaStatusuDoZrodla();
                        zrodloStatus.Log = zmiana;
                        // FirstOrDefault leaves Przypisany or Modyfikujacy null when the id is 0
                        // or its data was not returned.
                        zrodloStatus.Przypisany = daneUzytkownikow.FirstOrDefault(x => x.ID == zmiana.IdUzytkownikaPrzypisanego);
                        zrodloStatus.Modyfikujacy = daneUzytkownikow.FirstOrDefault(x => x.ID == zmiana.IdUzytkownikaZmieniajacego);

                        zrodlo.PowiadomOZmianieStatusu(zrodloStatus);
                    }
                    catch(Exception ex)
                    {
                        Loger.Instance.ZalogujBlad(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the user's full name, or text such as "N/A id: 5" when the user is not found.
        /// </summary>
        private string GetImieNazwiskoUzytkownika(int idUzytkownika)
        {
            return _uzytkownicyPoid.PobierzUzytkownikaPoId(idUzytkownika)?.GetImieINazwisko() ?? $"N/A id: {idUzytkownika}";
        }
        /// <summary>
        /// Collects changer ids followed by assignee ids, keeping only positive values; duplicates
        /// stay, so two entries changed by 7 and assigned to 9 give [7, 7, 9, 9].
        /// </summary>
        private List<int> GetUzytkownicyZeZmian(List<LogZmianyStatusu> zmiany)
        {
            List<int> użytkownicy = new List<int>();
            var zmieniajacy = zmiany.Select(x => x.IdUzytkownikaZmieniajacego).Where(x => x > 0).ToList();

            if(zmieniajacy.Any())
                użytkownicy.AddRange(zmieniajacy);

            var przypisani = zmiany.Select(x => x.IdUzytkownikaPrzypisanego).Where(x => x > 0).ToList();

            if(przypisani.Any())
                użytkownicy.AddRange(przypisani);
            return użytkownicy;
        }
        /// <summary>
        /// Bulk assignment of documents to an operator; the validator receives both the requested
        /// ids and the loaded documents, then the store sets WydaneNaOperatora with that assignee.
        /// </summary>
        public void WydajNaOperatora(List<long> idDokumentow, int idPrzypisanego, int idModyfikujacego)
        {
            var dokumenty = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentow);

            WalidacjaPrzedWydaniemNaOperatora walidacje = new WalidacjaPrzedWydaniemNaOperatora();
            walidacje.Waliduj(idDokumentow, dokumenty, idPrzypisanego);

            _bazaWydania.ZmienStanDokumentuMagazynowego(
                   idDokumentow,
                   StanDokumentu.WydaneNaOperatora,
                   idPrzypisanego,
                   idModyfikujacego,
                   out var zmiany);

            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Assigns documents for completion according to the user's scenario; it reports failure
        /// through the return value and the error list instead of throwing, and both out lists are
        /// created first so they are never null.
        /// </summary>
        public bool WydajDoKompletacji(string idZrodla, int idUzytkownikaDoPrzypisania, int idUzytkownikaModyfikujacego, string magazyn, long idScenariuszaUzytkownika, out List<long> idWydanych, out List<string> bledy)
        {
            idWydanych = new List<long>();
            bledy = new List<string>();

            try
            {
                // All user scenarios are loaded and one is picked by id; it must exist, be active
                // and belong to the user being assigned, otherwise false is returned with one
                // message.
                var scenariusze = _bazaWydania.PobierzScenaiuszeUzytkownikow();

                var scenariuszUzytkownika = scenariusze.FirstOrDefault(x => x.Id == idScenariuszaUzytkownika);

                if(scenariuszUzytkownika == null)
                {
                    bledy.Add($"Nie znaleziono scenariusza użytkownika o id: {idScenariuszaUzytkownika}");
                    return false;
                }

                if(!scenariuszUzytkownika.CzyAktywny)
                {
                    bledy.Add($"Scenariusz  {idScenariuszaUzytkownika} został wyłączony");
                    return false;
                }

                if(scenariuszUzytkownika.IdUzytkownika != idUzytkownikaDoPrzypisania)
                {
                    bledy.Add($"Scenariusz {idScenariuszaUzytkownika} jest przypisany do innego użytkownika: {scenariuszUzytkownika.IdUzytkownika}");
                    return false;
                }

                // Document selection is delegated to WydawanieService, capped by the scenario's
                // MaxWydanychDokumentow and limited to the given warehouse and source.
                WydawanieService service = new WydawanieService(_bazaWydania);
                service.PomijajZBrakamiWLokalizacjach = _parametryApi.PomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu;

                var wydane = service.WydajNaOperatora(
                    idUzytkownikaDoPrzypisania,
                    idUzytkownikaModyfikujacego,
                    scenariuszUzytkownika.IdScenariusza,
                    scenariuszUzytkownika.MaxWydanychDokumentow,
                    magazyn,
                    idZrodla,
                    out var zmiany);

                // A null or empty result counts as failure; no notification is sent in that case.
                if(wydane == null || !wydane.Any())
                {
                    bledy.Add("Nie przypisano żadnych dokumentów.");
                    return false;
                }

                // Notification runs before the ids are copied into the output list.
                PrzekazZmianyStatusuDoErp(zmiany);

                idWydanych.AddRange(wydane);

                return true;
            }
            catch(Exception ex)
            {
                // Any exception is logged and its message added, plus the inner exception's
                // message when present; deeper inner exceptions are not added, and execution falls
                // through to return false.
                Loger.Instance.ZalogujBlad(ex);
                bledy.Add(ex.Message);
                if(ex.InnerException != null)
                    bledy.Add(ex.InnerException.Message);
            }          

            return false;
        }

        /// <summary>
        /// Podejmowanie nośnika z zawartościa z kolektora
        /// </summary>
        /// <param name="idNosnika"></param>
        /// <param name="idModyfikujacego"></param>
        /// <param name="idPrzypisanego"></param>
        public void PodejmijNosnikZZawartoscia(int idNosnika, int idModyfikujacego, int idPrzypisanego)
        {
            // No validation is done here; the store performs the pickup and returns the log that
            // is forwarded to the sources.
            _bazaWydania.PodejmijNosnikZZawartoscia(idNosnika, idModyfikujacego, idPrzypisanego, out var zmiany);
            PrzekazZmianyStatusuDoErp(zmiany);
        }
        /// <summary>
        /// Packing variant of the carrier pickup, with the same store-then-notify order.
        /// </summary>
        public void PodejmijNosnikZZawartosciaDoPakowania(int idNosnika, int idModyfikujacego, int idPrzypisanego)
        {
            _bazaWydania.PodejmijNosnikZZawartosciaDoPakowania(idNosnika, idModyfikujacego, idPrzypisanego, out var zmiany);
            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Marks documents on a carrier as put away; the carrier must have a saved state, be
        /// assigned, and be assigned to the caller, checked in that order.
        /// </summary>
        public void UstawStanRozlozenia(int idNosnika, List<ReferencjaDokumentu> dokumenty, int idModyfikujacy)
        {
            var stanNosnika = _bazaNosniki.PobierzStanNosnika(idNosnika);

            if(stanNosnika == null)
                throw new Exception($"Nośnik {GetNazwaNosnika(idNosnika)} nie posiada zapisanego stanu.");

            if(stanNosnika.IdUzytkownika == 0)
                throw new Exception($"Nośnik {GetNazwaNosnika(idNosnika)} nie jest przypisany do nikogo.");

            if(stanNosnika.IdUzytkownika != idModyfikujacy)
                throw new Exception($"Nośnik {GetNazwaNosnika(idNosnika)} jest przypisany do {GetImieNazwiskoUzytkownika(stanNosnika.IdUzytkownika)}. Nie możesz zmieniać jego stanu.");

            // Each listed document must still exist and be assigned to the caller; an empty list
            // throws ArgumentException from SprawdzDokumenty.
            List<long> idDokumentow = dokumenty.Select(x => x.Id).ToList();
            var aktualneDaneDokumentow = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentow);

            if(SprawdzDokumenty(dokumenty, idModyfikujacy, aktualneDaneDokumentow, out var usuniete, out var innegoUzytkownika, out var wiadomosc))
                throw new Exception(wiadomosc);

            _bazaWydania.UstawStanRozlozenia(
                idNosnika,
                idDokumentow,
                idModyfikujacy,
                out var zmiany);

            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Returns the carrier's display name, or text such as "N/A id: 12" when it is not found.
        /// </summary>
        private string GetNazwaNosnika(int idNosnika)
        {
           return _bazaNosniki.PobierzNosnik(idNosnika)?.GetNazwaId() ?? $"N/A id: {idNosnika}";
        }

        /// <summary>
        /// Places documents and goods onto a carrier found by code; unlike
        /// OdstawNosnikZZawartosciaLubBez, the carrier must be unassigned and empty.
        /// </summary>
        public void OdstawZawartoscDoNosnika(int idModyfikujacego, string kodNosnika, StanDokumentu stanDocelowyDokumentu, List<ReferencjaDokumentu> dokumenty, List<TowarWNosniku> towary)
        {
            //Uproszczenie - zamiana z listy na pojedynczy nośnik.
            var nosnik = WyszukajUnikalnyNosnik(kodNosnika);

            var stanNosnika = _bazaNosniki.PobierzStanNosnika(nosnik.IdNosnika);

            // A carrier without a saved state is treated as unassigned.
            if(stanNosnika != null && stanNosnika.IdUzytkownika != 0)
                throw new Exception($"Nośnik {nosnik.Nazwa} jest przypisany do użytkownika {GetImieNazwiskoUzytkownika(stanNosnika.IdUzytkownika)}");

            // Null document or product lists count as empty because the null-conditional Any
            // yields null, which is not equal to true.
            var zawartoscNosnika = _bazaNosniki.PobierzNosnikZZawartoscia(nosnik.IdNosnika);

            if(zawartoscNosnika.Dokumenty?.Any() == true)
                throw new Exception($"Do nośnika {nosnik.Nazwa} przypisane są jakieś dokumenty ({zawartoscNosnika.Dokumenty.Count})");

            if(zawartoscNosnika.Towary?.Any() == true)
                throw new Exception($"Do nośnika {nosnik.Nazwa} przypisane są jakieś towary ({zawartoscNosnika.Towary.Count})");

            // Documents are checked only after the carrier checks; an empty document list throws
            // from SprawdzDokumenty.
            List<long> idDokumentow = dokumenty.Select(x => x.Id).ToList();
            var aktualneDaneDokumentow = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentow);

            if(SprawdzDokumenty(dokumenty, idModyfikujacego, aktualneDaneDokumentow, out var usuniete, out var innegoUzytkownika, out var wiadomosc))
                throw new Exception(wiadomosc);

            // Each product is stamped with the resolved carrier id before saving; this changes the
            // caller's objects.
            foreach(var towar in towary)
            {
                towar.IdNosnika = nosnik.IdNosnika;
            }

            _bazaWydania.OdstawNosnikZZawartoscia(
                idModyfikujacego,
                nosnik.IdNosnika,
                stanDocelowyDokumentu,
                idDokumentow,
                towary,
                out var zmiany);

            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Requires exactly one carrier for the code: a null or empty result throws, and two or
        /// more throw with the count.
        /// </summary>
        private NosnikDoWyswietlenia WyszukajUnikalnyNosnik(string kodNosnika)
        {
            var nosnik = _bazaNosniki.ZnajdzNosnikPoKodzie(kodNosnika);

            if(nosnik == null || nosnik.Any() == false)
                throw new Exception($"Nie znaleziono żadnego nośnika o kodzie: '{kodNosnika}'");

            if(nosnik.Count > 1)
                throw new Exception($"Znaleziono wiele ({nosnik.Count}) nośników z kodem: '{kodNosnika}'");

            return nosnik.First();
        }

        /// <summary>
        /// Puts a carrier the caller holds down, with or without documents; unlike
        /// OdstawZawartoscDoNosnika, the carrier must already belong to the caller.
        /// </summary>
        public void OdstawNosnikZZawartosciaLubBez(int idModyfikujacego, int idNosnika, StanDokumentu stanDocelowyDokumentu, List<ReferencjaDokumentu> dokumenty, List<TowarWNosniku> towary)
        {
            // A null document list becomes an empty id list, and the document check is skipped so
            // SprawdzDokumenty never sees an empty collection.
            List<long> idDokumentow = dokumenty?.Select(x => x.Id).ToList() ?? new List<long>();

            if(dokumenty != null && dokumenty.Any())
            {
                var aktualneDaneDokumentow = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentow);
                if(SprawdzDokumenty(dokumenty, idModyfikujacego, aktualneDaneDokumentow, out var usuniete, out var innegoUzytkownika, out var wiadomosc))
                    throw new Exception(wiadomosc);
            }            

            // Carrier checks run after the document checks here, in the order: state present,
            // assigned, assigned to the caller.
            var stanNosnika = _bazaNosniki.PobierzStanNosnika(idNosnika);

            if(stanNosnika == null)
                throw new Exception($"Nośnik {GetNazwaNosnika(idNosnika)} nie ma zapisanego stanu.");

            if(stanNosnika.IdUzytkownika == 0)
                throw new Exception($"Nośnik {GetNazwaNosnika(idNosnika)} nie jest przypisany do żadnego użytkownika");

            if(stanNosnika.IdUzytkownika != idModyfikujacego)
                throw new Exception($"Nośnik {GetNazwaNosnika(idNosnika)} jest przypisany do {GetImieNazwiskoUzytkownika(stanNosnika.IdUzytkownika)}");

            // Products are passed as given, without stamping the carrier id.
            _bazaWydania.OdstawNosnikZZawartoscia(
                idModyfikujacego,
                idNosnika,
                stanDocelowyDokumentu,
                idDokumentow,
                towary,
                out var zmiany);

            PrzekazZmianyStatusuDoErp(zmiany);
        }

        /// <summary>
        /// Returns null when the document is missing; positions are loaded in a second call only
        /// when it exists.
        /// </summary>
        public DokumentZPozycjami PobierzDokumentZPozycjami(long idDokumento)
        {
            var dokument = _bazaWydania.PobierzDokumentMagazynowy(idDokumento);

            if(dokument == null)
                return null;

            return new DokumentZPozycjami
            {
                Dokument = dokument,
                Pozycje = _bazaWydania.PobierzPozycjeDokumentowMagazynowych(new List<long> { idDokumento })
            };
        }

        /// <summary>
        /// An empty list throws ArgumentException; documents and positions are loaded in two bulk
        /// calls and matched by IdDokumentu.
        /// </summary>
        public List<DokumentZPozycjami> PobierzDokumentyZPozycjami(List<long> idDokumentow)
        {
            if(idDokumentow.Count == 0)
                throw new ArgumentException($"Value cannot be an empty collection.", nameof(idDokumentow));

            var dokumenty = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentow);
            var pozycje = _bazaWydania.PobierzPozycjeDokumentowMagazynowych(idDokumentow);

            List<DokumentZPozycjami> danedokumentow = new List<DokumentZPozycjami>();

            // The output follows the store's document order; requested ids that were not found are
            // simply absent.
            foreach(var dokument in dokumenty)
            {
                DokumentZPozycjami dzp = new DokumentZPozycjami();
                dzp.Dokument = dokument;
                // Each document scans the full position list, so the cost grows with documents
                // times positions.
                dzp.Pozycje = pozycje.Where(x=>x.IdDokumentu == dokument.Id).ToList();
                danedokumentow.Add(dzp);
            }

            return danedokumentow;
        }

        /// <summary>
        /// Same shape as PobierzDokumentZPozycjami, looked up by the ERP document number.
        /// </summary>
        public DokumentZPozycjami PobierzDokumentMagazynowyDoDokumentu(string numerErp)
        {
            var dokument = _bazaWydania.PobierzDokumentMagazynowyDoDokumentu(numerErp);

            if(dokument == null)
                return null;

            return new DokumentZPozycjami
            {
                Dokument = dokument,
                Pozycje = _bazaWydania.PobierzPozycjeDokumentowMagazynowych(new List<long> { dokument.Id })
            };
        }

        /// <summary>
        /// Returns the reminder flag as true when any settings set belonging to a group whose
        /// conditions the document meets enables it; for example, if groups A and B match and only
        /// B's set has the flag, the result is true, and with no matching group it is false.
        /// </summary>
        public UstawieniaDlaGrupyDokumentow GetUstawieniaGrupy(DokumentZPozycjami dokument)
        {
            // The attribute source is built from both the document header and its positions, so
            // conditions can use either.
            ZrodloAtrybutuMagazyn atrybutPunktuObslugi = new ZrodloAtrybutuMagazyn(dokument.Dokument, dokument.Pozycje);

            List<GrupaAtrybutowWarunkowychMagazyn> grupyIspelniajaceWarunek = _atrybutyWarukowe.FiltrujSpelnione(_definicjeGrup.Grupy, atrybutPunktuObslugi);
            var idGrup = grupyIspelniajaceWarunek.Select(x => x.GuidGrupy).ToList();

            var profileGrup = _ustawieniaGrup.Zestawy.Where(x => idGrup.Contains(x.Grupa.Id)).ToList();

            return new UstawieniaDlaGrupyDokumentow
            {
                PrzypomnijODodaniuDokumentuSprzedazy = profileGrup.Any(x=>x.Ustawienia.PrzypomnijODodaniuDokumentuSprzedazy)
            };
        }

        /// <summary>
        /// Unknown ids return an empty string rather than null.
        /// </summary>
        public string GetScenariusz(int idScenariusza)
        {
            return _scenariuszeKompeltacji.FirstOrDefault(x => x.ID == idScenariusza)?.Nazwa ?? String.Empty;
        }

        /// <summary>
        /// Sends a shipping-list number to the document's source; the id must be positive, the
        /// number non-empty, the document must exist and be an issue, and its source must be
        /// configured.
        /// </summary>
        public void ZapiszNumerListuWZrodle(long idDokumentu, string numerListu, int idUzytkownika)
        {
            if(idDokumentu <= 0)
                throw new ArgumentOutOfRangeException(nameof(idDokumentu));

            if(string.IsNullOrEmpty(numerListu))
                throw new ArgumentException($"Value cannot be null or empty.", nameof(numerListu));

            var dokument = _bazaWydania.PobierzDokumentMagazynowy(idDokumentu);

            if(dokument == null)
                throw new Exception($"Nie znaleziono dokumentu o identyfikatorze: {idDokumentu}");

            if(dokument.Rodzaj != RodzajDokumentu.Wydanie)
                throw new Exception($"Wstawianie numeru listu przewozowego jest doostępne tylko dla wydań.");

            var zrodlo = _agregatZrodel.Get(dokument.IdZrodla);
            if(zrodlo == null)
                throw new Exception($"Nie znaleziono konfiguracji źródła ({dokument.IdZrodla}) dla dokumentu {dokument.NumerDokumentuZrodla}");

            // The source receives its own document id, not the local id.
            zrodlo.PowiadomOUtworzeniuListu(dokument.IdDokumentuZrodla, numerListu);
        }

        /// <summary>
        /// Saves new carrier states sent by an operator after checking the documents they contain
        /// and the carriers' previous owners.
        /// </summary>
        public void AktualizujStanyNosnikow(List<PrzekazywanyStanNosnika> noweStanyNosnikow, int idOperatoraPrzesylajacego)
        {
            //Walidacja dokumentów.
            var dokumentyWNosnikach = PrzekazywanyStanNosnikaHelpers.GetDokumentyZNosnikow(noweStanyNosnikow);

            List<long> idDokumentowZNosnikow = dokumentyWNosnikach.Select(x => x.Id).Distinct().ToList();

            // Document checks run only when the carriers contain documents, since SprawdzDokumenty
            // throws on an empty list.
            if(dokumentyWNosnikach.Any())
            {
                var dane = _bazaWydania.PobierzDokumentyMagazynowe(idDokumentowZNosnikow);

                if(SprawdzDokumenty(dokumentyWNosnikach, idOperatoraPrzesylajacego, dane, out var usuniete, out var innegoUzytkownika, out var wiadomosc))
                    throw new Exception(wiadomosc);
            }

            List<int> idsNosnikow = noweStanyNosnikow.Select(x => x.IdNosnika).ToList();
            // Previous states are loaded in one call; a carrier without a previous state skips the
            // owner checks below.
            var wcześniejszeStanyNosnikow = _bazaNosniki.PobierzStanyNosnikow(idsNosnikow);

            foreach(var nosnik in noweStanyNosnikow)
            {
                var staryStanNosnika = wcześniejszeStanyNosnikow.FirstOrDefault(x => x.Id == nosnik.IdNosnika);

                if(staryStanNosnika != null)
                {
                    // A carrier with a previous state must be assigned, and assigned to the
                    // sending operator.
                    if(staryStanNosnika.IdUzytkownika == 0)
                        throw new Exception($"Nośnik {GetNazwaNosnika(nosnik.IdNosnika)} nie jest przypisany do żadnego użytkownika.");
                   
                    if(staryStanNosnika.IdUzytkownika != idOperatoraPrzesylajacego)
                        throw new Exception($"Nośnik {GetNazwaNosnika(nosnik.IdNosnika)} jest przypisany do innego użytkownika: {GetImieNazwiskoUzytkownika(staryStanNosnika.IdUzytkownika)}");
                }
            }

            //Wszystkie walidacje zakończone pomyślnie.
            _bazaNosniki.AktualizujStanyNosnikow(noweStanyNosnikow, idOperatoraPrzesylajacego);
        }

        /// <summary>
        /// Returns true when any document is missing from the loaded data or assigned to someone
        /// other than the given user, and builds a message listing their numbers.
        /// </summary>
        private bool SprawdzDokumenty(List<ReferencjaDokumentu> dokumentyDoSprawdzenia, int idUzytkownika, List<DaneDokumentu> aktualneDaneDokumentow, out List<ReferencjaDokumentu> usuniete, out List<ReferencjaDokumentu> innegoUzytkownika, out string wiadomosc)
        {
            // An empty list throws ArgumentException; callers with optional documents check for
            // emptiness first.
            if(dokumentyDoSprawdzenia.Count == 0)
                throw new ArgumentException($"Value cannot be an empty collection.", nameof(dokumentyDoSprawdzenia));

            usuniete = new List<ReferencjaDokumentu>();
            innegoUzytkownika = new List<ReferencjaDokumentu>();
            wiadomosc = string.Empty;

            foreach(var dok in dokumentyDoSprawdzenia)
            {
                var aktualnyDokument = aktualneDaneDokumentow.FirstOrDefault(x => x.Id == dok.Id);

                // A missing document is recorded only as missing; the continue skips its
                // assignment check.
                if(aktualnyDokument == null)
                {
                    usuniete.Add(dok);
                    continue;
                }

                if(aktualnyDokument.IdPrzypisanegoOperatora != idUzytkownika)
                {
                    innegoUzytkownika.Add(dok);
                    continue;
                }              
            }

            if(usuniete.Any())
            {
                // Messages are combined in order: missing A with B and C held by others gives
                // "Usunięte: A. Nie przypisane: B, C"; with only others it starts with a space, "
                // Nie przypisane: B".
                string numery = Laczenie.ZlaczStringi(usuniete.Select(x => x.Numer).ToList(), ", ");
                wiadomosc = $"Usunięte: {numery}.";
            }


            if(innegoUzytkownika.Any())
            {
                string numery = Laczenie.ZlaczStringi(innegoUzytkownika.Select(x => x.Numer).ToList(), ", ");
                wiadomosc += $" Nie przypisane: {numery}";
            }

            return usuniete.Any() || innegoUzytkownika.Any();
        }

        /// <summary>
        /// Asks the source to issue a sales document for an issue, passing the source document's id
        /// and number; same preconditions as the shipping-list method.
        /// </summary>
        public ReferencjaDokumentuZrodla WystawDokumentSprzedazy(long idDokumentu)
        {
            if(idDokumentu <= 0)
                throw new ArgumentOutOfRangeException(nameof(idDokumentu));

            var dokument = _bazaWydania.PobierzDokumentMagazynowy(idDokumentu);

            if(dokument == null)
                throw new Exception($"Nie znaleziono dokumentu o identyfikatorze: {idDokumentu}");

            if(dokument.Rodzaj != RodzajDokumentu.Wydanie)
                throw new Exception("Wystawianie dokumentu sprzedaży jest dostępne tylko dla wydań.");

            var zrodlo = _agregatZrodel.Get(dokument.IdZrodla);
            if(zrodlo == null)
                throw new Exception($"Nie znaleziono konfiguracji źródła ({dokument.IdZrodla}) dla dokumentu {dokument.NumerDokumentuZrodla}");

            ReferencjaDokumentuZrodla referencja = new ReferencjaDokumentuZrodla
            {
                IdDokumentu = dokument.IdDokumentuZrodla,
                NumerDokumentu = dokument.NumerDokumentuZrodla
            };

            return zrodlo.WystawDokumentSprzedazy(referencja);
        }

        /// <summary>
        /// Fetches the issued sales document from the source; in addition to the usual checks, the
        /// source document id must not be blank.
        /// </summary>
        public string PobierzWystawDokumentSprzedazy(long idDokumentu)
        {
            if(idDokumentu <= 0)
                throw new ArgumentOutOfRangeException(nameof(idDokumentu));

            var dokument = _bazaWydania.PobierzDokumentMagazynowy(idDokumentu);

            if(dokument == null)
                throw new Exception($"Nie znaleziono dokumentu o identyfikatorze: {idDokumentu}");

            if(dokument.Rodzaj != RodzajDokumentu.Wydanie)
                throw new Exception("Pobieranie dokumentu sprzedaży jest dostępne tylko dla wydań.");

            if(string.IsNullOrWhiteSpace(dokument.IdDokumentuZrodla))
                throw new Exception($"Dla dokumentu {dokument.NumerDokumentuZrodla} nie ma uzupełnionego identyfikatora dokumentu źródłowego.");

            var zrodlo = _agregatZrodel.Get(dokument.IdZrodla);
            if(zrodlo == null)
                throw new Exception($"Nie znaleziono konfiguracji źródła ({dokument.IdZrodla}) dla dokumentu {dokument.NumerDokumentuZrodla}");

            return zrodlo.PobierzWystawDokumentSprzedazy(dokument.IdDokumentuZrodla);
        }
    }
}
