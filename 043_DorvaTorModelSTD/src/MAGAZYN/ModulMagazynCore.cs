/*
 * Coordinates warehouse document completion. It reads documents and their positions from an
 * IZrodloPozycjiDoMagazynu source, merges them with positions saved in the IHistoriaMagazynCore
 * history, and derives each document's completion state from that history. The selection methods
 * keep only documents with no state yet and let PodjecieService choose which ones to take up.
 * Every state-change overload ends in ZmienStanDokumentow(KontekstOperacjiMagazynowej), which runs
 * the configured group operations, then for each document the single operations around
 * ZmienStanDokumentuCore, which writes positions to history and notifies the source. One
 * KontekstOperacjiMagazynowej carries documents, positions and the document being processed
 * through these steps, and OdczytajUstawieniaCore must run before any state change.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.MAGAZYN.PODJECIE;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    public class ModulMagazynCore
    {
        /// <summary>
        /// Source of documents and positions; every read in this class and the status-change
        /// notification go through it.
        /// </summary>
        protected IZrodloPozycjiDoMagazynu _zrodlo;
        /// <summary>
        /// History of saved positions; it is read to merge saved data and derive states, and
        /// written in ZmienStanDokumentuCore.
        /// </summary>
        readonly IHistoriaMagazynCore _historia;

        /// <summary>
        /// Builds an executable operation from a configured operation setting and the current
        /// context.
        /// </summary>
        protected IOperacjeMagazynoweFactory OperacjeFactory;
        /// <summary>
        /// Feature switches; MagazynOperacjePoStatusie turns configured operations on or off, and
        /// the switches also filter which operations run.
        /// </summary>
        protected FunkcjeWWersjachMagazyn FunkcjeWWersjach;

        /// <summary>
        /// Filled only by OdczytajUstawieniaCore, not by the constructor, so a state change before
        /// that call finds no settings.
        /// </summary>
        protected UstawieniaOperacjiMagazynowych UstawieniaOperacji;
        protected IBazaUstawien BazaUstawien;
        protected IUstawieniaModuluDlaZrodla UstawieniaModuluDlaZrodla;

        /// <summary>
        /// Only stores the dependencies; operation settings are loaded separately by
        /// OdczytajUstawieniaCore.
        /// </summary>
        public ModulMagazynCore(IZrodloPozycjiDoMagazynu zrodlo, IHistoriaMagazynCore historia,
            IOperacjeMagazynoweFactory operacjeFactory,
            FunkcjeWWersjachMagazyn funkcjeWWersjach,
            IBazaUstawien bazaUstawien,
            IUstawieniaModuluDlaZrodla ustawieniaModuluDlaZrodla)
        {
            _zrodlo = zrodlo;
            _historia = historia;
            OperacjeFactory = operacjeFactory;
            FunkcjeWWersjach = funkcjeWWersjach;
            BazaUstawien = bazaUstawien;
            UstawieniaModuluDlaZrodla = ustawieniaModuluDlaZrodla;
        }

        /// <summary>
        /// Passed to OperacjeMagazynowe.Odfiltruj, so the device that started the process affects
        /// which configured operations run.
        /// </summary>
        public ENUMS.UrzadzenieUruchamiajace Urzadzenie { get; set; }

        public void OdczytajUstawieniaCore()
        {
            // The setting kind comes from UstawieniaModuluDlaZrodla, so each source reads its own
            // operation settings from the current profile.
            UstawieniaOperacji = BazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaOperacjiMagazynowych>(UstawieniaModuluDlaZrodla.RodzajUstawieniaOperacji);
        }

        // pozycje pobranych dokumentów (do podjęcia)
        public List<PozycjaKompletacji> PozycjePobranychDokumentow { get; private set; }

        /// <summary>
        /// Fetches documents for the date range and writes each one's completion state into the
        /// table, based on positions already saved in history.
        /// </summary>
        public DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, string symbolMagazynu)
        {
            if (Loger.Instance.CzyInformacja)
                Loger.Instance.ZalogujInformacje("Rozpoczęcie", $"od: {dataOd}, do: {dataDo}, mag: {symbolMagazynu}");
            var benchmark = new Benchmark();

            var dokumenty = _zrodlo.PobierzDokumenty(dataOd, dataDo, new List<string>());
            // With no rows there is nothing to look up in history, so the empty table is returned
            // as is and no performance entry is logged.
            if (dokumenty.Rows.Count == 0)
            {
                if (Loger.Instance.CzyInformacja)
                    Loger.Instance.ZalogujInformacje("Nie pobrano żadnych dokumentów");
                return dokumenty;
            }

            // History is queried by the documents' identifying data, not by the DataRow objects
            // themselves.
            var dokumentyDane = WyciagnijDaneZrodla.ZDokumentow(dokumenty);
            var zapisanePozycjeDokumentowDoZmiany = _historia.PobierzPozycjeDlaDokumentow(dokumentyDane);
            // Modifies the dokumenty table in place, which is the table then returned to the
            // caller.
            WyznaczStanDokumentu.DlaListy(dokumenty, zapisanePozycjeDokumentowDoZmiany);

            if (Loger.Instance.CzyWydajnoscMetody)
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());

            return dokumenty;
        }

        /// <summary>
        /// Fetches documents for the range together with their positions. Saved history is merged
        /// into the positions and sets each document's state; the merged positions are kept in
        /// PozycjePobranychDokumentow.
        /// </summary>
        public DataSet PobierzDokumentyZPozycjami(DateTime dataOd, DateTime dataDo, string symbolMagazynu)
        {
            var dokumenty = PobierzDokumenty(dataOd, dataDo, symbolMagazynu);
            // Even with no documents the caller gets a DataSet, and the cached position list is
            // reset so it does not keep positions from an earlier call.
            if (dokumenty.Rows.Count == 0)
            {
                PozycjePobranychDokumentow = new List<PozycjaKompletacji>();
                // The table is named like the documents table of a full set, so callers can look
                // it up by TabMag.DOKUMENTY in either case.
                dokumenty.TableName = TabMag.DOKUMENTY;
                var pusty = new DataSet();
                pusty.Tables.Add(dokumenty);
                return pusty;
            }

            // The source returns a set holding both a DOKUMENTY and a POZYCJE table; documents
            // without positions are reported through the out list, which is not used here.
            var pelneDane = _zrodlo.PobierzPozycje(dokumenty.JakoEnumerable().ToList(), out var dokumentyBezPozycji);
            // History is read again here because PobierzDokumenty does not expose the positions it
            // loaded.
            var zapisane = _historia.PobierzPozycjeDlaDokumentow(WyciagnijDaneZrodla.ZDokumentow(dokumenty));
            ZarzadzaniePozycjami.Uzupelnij(pelneDane.Tables[TabMag.POZYCJE], zapisane);
            // States are set again on the DOKUMENTY table of the returned set, which is the table
            // the caller reads.
            WyznaczStanDokumentu.DlaListy(pelneDane.Tables[TabMag.DOKUMENTY], zapisane);

            // Read from the table after the history merge, so the cached list reflects saved
            // state.
            PozycjePobranychDokumentow = WyciagnijDanePozycji.Wyciagnij(pelneDane.Tables[TabMag.POZYCJE]);
            return pelneDane;
        }

        /// <summary>
        /// Selects documents ready to be taken up. The out set stays null when the method returns
        /// before positions are fetched, so callers must check it before use.
        /// </summary>
        public List<DataRow> PobierzDokumentyDoPodjecia(UstawieniaPodjecia ustawieniaPodjecia, string symbolMagazynu, out DataSet pelneDanePobranychDokumentow)
        {
            pelneDanePobranychDokumentow = null;
            Loger.Instance.ZalogujInformacje("Rozpoczęcie", $"symbol: {symbolMagazynu}");
            var benchmark = new Benchmark();

            // Checked after the start is logged, so a null argument still leaves a start entry in
            // the log.
            if (ustawieniaPodjecia == null) throw new ArgumentNullException(nameof(ustawieniaPodjecia));

            // LiczbaDniWstecz counts whole days back from today's midnight; a value of 3 gives
            // midnight three days ago, and 0 gives today's midnight.
            var dataOd = DateTime.Today.AddDays(-1 * ustawieniaPodjecia.LiczbaDniWstecz);

            var wszystkieDokumenty = _zrodlo.PobierzDokumentyDoPodjecia(dataOd);
            // A null result from the source is treated the same as an empty table.
            if (wszystkieDokumenty == null || wszystkieDokumenty.Rows.Count == 0)
            {
                Loger.Instance.ZalogujInformacje("Nie pobrano żadnych dokumentów");
                return new List<DataRow>();
            }

            if (Loger.Instance.CzyInformacja)
                Loger.Instance.ZalogujInformacje($"Pobrano dokumentów: {wszystkieDokumenty.Rows.Count}");

            var dokumentyDane = WyciagnijDaneZrodla.ZDokumentow(wszystkieDokumenty);
            var zapisanePozycjeDokumentowDoZmiany = _historia.PobierzPozycjeDlaDokumentow(dokumentyDane);
            // States must be written before filtering, because the filter below reads the STAN
            // column that this call fills.
            WyznaczStanDokumentu.DlaListy(wszystkieDokumenty, zapisanePozycjeDokumentowDoZmiany);

            // Compares the column's text with the enum name, so only documents whose state is
            // still Brak, meaning no completion work is recorded, go on.
            var dokumentyPrzedFiltrem = wszystkieDokumenty.JakoEnumerable().Where(x => x[KolDokMag.STAN].ToString() == StanKompletacjiDokumentu.Brak.ToString()).ToList();
            if (dokumentyPrzedFiltrem.Any() == false)
            {
                if (Loger.Instance.CzyWydajnoscMetody)
                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), 0);
                return new List<DataRow>();
            }

            if (Loger.Instance.CzyInformacja)
                Loger.Instance.ZalogujInformacje($"Wybrano dokumentów bez stanu: {dokumentyPrzedFiltrem.Count}");
            pelneDanePobranychDokumentow = _zrodlo.PobierzPozycje(dokumentyPrzedFiltrem, out var dokumentyBezPozycji);
            // Documents without positions are only logged as "Id - Numer" pairs joined by commas;
            // they are not added back to the result.
            if (dokumentyBezPozycji != null && dokumentyBezPozycji.Any() && Loger.Instance.CzyInformacja)
            {
                var komunikaty = dokumentyBezPozycji.Select(x => $"{x.Id} - {x.Numer}").ToList();
                var tekst = Laczenie.ZlaczStringi(komunikaty, ", ");
                Loger.Instance.ZalogujInformacje("Dokumenty pominięte ze względu na brak pozycji: " + tekst);
            }

            // Without any position rows no document can be taken up; the out set may already be
            // filled at this point even though the list is empty.
            if (pelneDanePobranychDokumentow == null || pelneDanePobranychDokumentow.Tables[TabMag.POZYCJE] == null || pelneDanePobranychDokumentow.Tables[TabMag.POZYCJE].Rows.Count == 0)
            {
                if (Loger.Instance.CzyWydajnoscMetody)
                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), 0);
                return new List<DataRow>();
            }

            // Saved history is merged into position objects first and those objects are then
            // written back into the POZYCJE table, so PodjecieService sees rows that include saved
            // data.
            var pozycjeDokumentowZrodla = WyciagnijDanePozycji.Wyciagnij(pelneDanePobranychDokumentow.Tables[TabMag.POZYCJE]);
            ZarzadzaniePozycjami.UzupelnijPobraneZapisanymi(pozycjeDokumentowZrodla, zapisanePozycjeDokumentowDoZmiany);
            ZarzadzaniePozycjami.Uzupelnij(pelneDanePobranychDokumentow.Tables[TabMag.POZYCJE], pozycjeDokumentowZrodla);

            var wszystkiePozycje = pelneDanePobranychDokumentow.Tables[TabMag.POZYCJE].JakoEnumerable().ToList();

            var podjecie = new PodjecieService(ustawieniaPodjecia);
            // The decision rules live in PodjecieService and depend only on the settings given to
            // it, the filtered documents and all their position rows.
            var dokDoPodjecia = podjecie.WyznaczDokumentyDoPodjecia(dokumentyPrzedFiltrem, wszystkiePozycje);

            if (Loger.Instance.CzyWydajnoscMetody)
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), dokDoPodjecia.Count);
            return dokDoPodjecia;
        }

        /// <summary>
        /// Selects documents to take up and immediately moves them to Wydano, assigning every
        /// position to idPrzypisanegoOperatora; idOperatora is recorded as the modifying user.
        /// </summary>
        public List<DaneZrodla> PobierzPrzypisDokumenty(UstawieniaPodjecia ustawieniaPodjecia, int idOperatora, int idPrzypisanegoOperatora, string symbolMagazynu)
        {
            if (Loger.Instance.CzyInformacja)
                Loger.Instance.ZalogujInformacje("Rozpoczęto", $"operator: {idOperatora}, dla op: {idPrzypisanegoOperatora}, magazyn: {symbolMagazynu}");
            var benchmark = new Benchmark();
            /// filtorwanie
            var wybraneDokumenty = PobierzDokumentyDoPodjecia(ustawieniaPodjecia, symbolMagazynu, out var pelneDaneZrodla);

            // An empty selection ends here, before any context is built or history written.
            if (wybraneDokumenty.Count() <= 0)
            {
                if (Loger.Instance.CzyInformacja)
                    Loger.Instance.ZalogujInformacje("Nie pobrano dokumentów do podjęcia");
                return new List<DaneZrodla>();
            }

            // Positions are fetched from the source again for only the selected documents, so the
            // context holds no positions of filtered-out documents.
            var dokumentyDane = _zrodlo.PobierzPozycje(wybraneDokumenty, out var dokumentyBezPozycji);
            var kontekstOp = new KontekstOperacjiMagazynowej
            {
                IdUzytkownikaModyfikujacego = idOperatora,
                DocelowyStanDokumentu = StanKompletacjiDokumentu.Wydano,
                DokumentyDoZmiany = wybraneDokumenty,
                DaneDokumentowDoZmiany = WyciagnijDaneZrodla.ZDokumentow(wybraneDokumenty),
                PozycjeDokumentowDoZmianyDs = dokumentyDane,
            };
            // Position objects are built from the POZYCJE table and then merged with history, so
            // values saved earlier are kept apart from those overwritten in the loop below.
            kontekstOp.PozycjeDokumentowDoZmiany = WyciagnijDanePozycji.Wyciagnij(kontekstOp.PozycjeDokumentowDoZmianyDs.Tables[TabMag.POZYCJE]);
            kontekstOp.ZapisanePozycjeDokumentowDoZmiany = _historia.PobierzPozycjeDlaDokumentow(kontekstOp.DaneDokumentowDoZmiany);
            ZarzadzaniePozycjami.UzupelnijPobraneZapisanymi(kontekstOp.PozycjeDokumentowDoZmiany, kontekstOp.ZapisanePozycjeDokumentowDoZmiany);

            // Every position is reset to Wydano for the assigned user, and IloscBrakujaca is set
            // to the full Ilosc; for a position of 5 units, 5 units count as missing.
            foreach (var poz in kontekstOp.PozycjeDokumentowDoZmiany)
            {
                poz.IdPrzypisanegoUzytkownika = idPrzypisanegoOperatora;
                poz.Stan = StanKompletacjiPozycji.Wydano;
                poz.IloscBrakujaca = poz.Ilosc;
            }

            // The context now holds the whole batch, so group operations run once for all
            // documents and single operations once per document.
            ZmienStanDokumentow(kontekstOp);

            if (Loger.Instance.CzyWydajnoscMetody)
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), kontekstOp.DaneDokumentowDoZmiany.Count);

            // Returns the data of the documents whose state was changed, taken from the context.
            return kontekstOp.DaneDokumentowDoZmiany;
        }

        /// <summary>
        /// Takes up one chosen document; its positions are re-read from the source for that
        /// document, and each is set to Wydano for the assigned user with the full quantity
        /// missing, as in PobierzPrzypisDokumenty.
        /// </summary>
        public DaneZrodla PodejmijDokument(DataRow dokumentDoPodjecia, List<DataRow> pozycjePodejmowanegoDokumentu, int idOperatora, int idPrzypisanegoOperatora)
        {
            var daneDokumentu = WyciagnijDaneZrodla.ZDokumentu(dokumentDoPodjecia);
            var pozycjeDokumentu = WyciagnijDanePozycji.Wyciagnij(pozycjePodejmowanegoDokumentu);

            var kontekst = new KontekstOperacjiMagazynowej
            {
                IdUzytkownikaModyfikujacego = idOperatora,
                DocelowyStanDokumentu = StanKompletacjiDokumentu.Wydano,
                DokumentyDoZmiany = new List<DataRow> { dokumentDoPodjecia },
                DaneDokumentowDoZmiany = new List<DaneZrodla> { daneDokumentu },
            };
            kontekst.PozycjeDokumentowDoZmianyDs = _zrodlo.PobierzPozycje(kontekst.DokumentyDoZmiany, out var dokumentyBezPozycji);
            kontekst.PozycjeDokumentowDoZmiany = WyciagnijDanePozycji.Wyciagnij(kontekst.PozycjeDokumentowDoZmianyDs.Tables[TabMag.POZYCJE]);
            kontekst.ZapisanePozycjeDokumentowDoZmiany = _historia.PobierzPozycjeDlaDokumentow(kontekst.DaneDokumentowDoZmiany);
            ZarzadzaniePozycjami.UzupelnijPobraneZapisanymi(kontekst.PozycjeDokumentowDoZmiany, kontekst.ZapisanePozycjeDokumentowDoZmiany);

            foreach (var poz in kontekst.PozycjeDokumentowDoZmiany)
            {
                poz.IdPrzypisanegoUzytkownika = idPrzypisanegoOperatora;
                poz.Stan = StanKompletacjiPozycji.Wydano;
                poz.IloscBrakujaca = poz.Ilosc;
            }

            ZmienStanDokumentow(kontekst);
            // Returns the document data read from the given row before any change was made.
            return daneDokumentu;
        }

        /// <summary>
        /// Fetches positions for the chosen documents and merges saved history into the POZYCJE
        /// table of the returned set.
        /// </summary>
        public DataSet PobierzPozycje(List<DataRow> wybraneDokumenty, bool czyDekompletowac, bool czyPolaczyc, out List<DaneZrodla> dokumentyBezPozycji)
        {
            dokumentyBezPozycji = new List<DaneZrodla>();
            var pelneDaneDokumentowZrodla = _zrodlo.PobierzPozycje(wybraneDokumenty, out dokumentyBezPozycji);
            var daneDokumentoWZrodla = WyciagnijDaneZrodla.ZDokumentow(wybraneDokumenty);
            var dokLista = _historia.PobierzPozycjeDlaDokumentow(daneDokumentoWZrodla);
            ZarzadzaniePozycjami.Uzupelnij(pelneDaneDokumentowZrodla.Tables[TabMag.POZYCJE], dokLista);

            return pelneDaneDokumentowZrodla;
        }

        /// <summary>
        /// Refuses to change state if any document has no positions, so either all documents are
        /// processed or none.
        /// </summary>
        public void ZmienStanDokumentow(List<DataRow> dokumenty, StanKompletacjiDokumentu stanDocelowy, int idUzytkownika)
        {
            var pelneDaneDokumentowZrodla = _zrodlo.PobierzPozycje(dokumenty, out var dokumentyBezPozycji);
            // The message lists each offending document as "Numer (Id)" on its own line, and the
            // exception is thrown before anything is saved.
            if (dokumentyBezPozycji != null && dokumentyBezPozycji.Any())
            {
                var komunikaty = dokumentyBezPozycji.Select(x => $"{x.Numer} ({x.Id})").ToList();
                var tekst = Laczenie.ZlaczStringi(komunikaty, Environment.NewLine);
                throw new KomunikatZOpisemException("Nie można pobrać pozycji do wszystkich dokumentów. Niektóre z nich nie posiadają pozycji które można kompletować:" + Environment.NewLine + tekst);
            }

            ZmienStanDokumentow(pelneDaneDokumentowZrodla, stanDocelowy, idUzytkownika);
        }

        /// <summary>
        /// Builds a full context from a set holding DOKUMENTY and POZYCJE tables and maps the
        /// document state to every position.
        /// </summary>
        public void ZmienStanDokumentow(DataSet dokumentyZPozycjami, StanKompletacjiDokumentu stanDocelowy, int idUzytkownika)
        {
            var liDokumentyDoZmiany = dokumentyZPozycjami.Tables[TabMag.DOKUMENTY].JakoEnumerable().ToList();
            var kontekst = new KontekstOperacjiMagazynowej
            {
                IdUzytkownikaModyfikujacego = idUzytkownika,
                DocelowyStanDokumentu = stanDocelowy,
                DokumentyDoZmiany = liDokumentyDoZmiany,
                DaneDokumentowDoZmiany = WyciagnijDaneZrodla.ZDokumentow(liDokumentyDoZmiany),
                PozycjeDokumentowDoZmianyDs = dokumentyZPozycjami,
            };
            kontekst.PozycjeDokumentowDoZmiany = WyciagnijDanePozycji.Wyciagnij(dokumentyZPozycjami.Tables[TabMag.POZYCJE]);
            kontekst.ZapisanePozycjeDokumentowDoZmiany = _historia.PobierzPozycjeDlaDokumentow(kontekst.DaneDokumentowDoZmiany);
            ZarzadzaniePozycjami.UzupelnijPobraneZapisanymi(kontekst.PozycjeDokumentowDoZmiany, kontekst.ZapisanePozycjeDokumentowDoZmiany);

            // Mapping happens before any save, so an unsupported target state throws
            // NotImplementedException with nothing written yet.
            foreach (var poz in kontekst.PozycjeDokumentowDoZmiany)
            {
                // Only Skompletowano, BrakTowaru and Wydano have a matching position state.
                if (kontekst.DocelowyStanDokumentu == StanKompletacjiDokumentu.Skompletowano)
                    poz.Stan = StanKompletacjiPozycji.Skompletowano;
                else if (kontekst.DocelowyStanDokumentu == StanKompletacjiDokumentu.BrakTowaru)
                    poz.Stan = StanKompletacjiPozycji.BrakTowaru;
                else if (kontekst.DocelowyStanDokumentu == StanKompletacjiDokumentu.Wydano)
                    poz.Stan = StanKompletacjiPozycji.Wydano;
                else
                    throw new NotImplementedException($"Brak konwersji stanu dokumentu na stan pozycji dla: {kontekst.DocelowyStanDokumentu}");

                // A final state clears notes, the assigned user and the missing quantity on every
                // position, unlike the take-up paths, which set a user and the full missing
                // quantity.
                poz.Uwagi = string.Empty;
                poz.IdPrzypisanegoUzytkownika = 0;
                poz.IloscBrakujaca = 0;
            }

            ZmienStanDokumentow(kontekst);
        }

        /// <summary>
        /// Central state change. The order is group operations before, then each document in turn,
        /// then group operations after; a failing blocking operation stops the rest of the batch.
        /// </summary>
        public void ZmienStanDokumentow(KontekstOperacjiMagazynowej kontekst)
        {
            // Only the first setting whose Stan equals the target state is used; with no such
            // setting the documents still change state without any operations.
            var ustalonaListaOperacji = UstawieniaOperacji.Ustawienia.FirstOrDefault(x => x.Stan == kontekst.DocelowyStanDokumentu);
            if (ustalonaListaOperacji?.UstawieniaOperacjiPrzedZmianaStanu != null)
            {
                // Only operations marked Grupowe run here, once for the whole batch; Pojedyncze
                // ones run per document in ZmienStanDokumentu.
                var listaOperacjiGrupowych = ustalonaListaOperacji.UstawieniaOperacjiPrzedZmianaStanu
                    .Where(x => x.RodzajObslugiwanejTransakcji == TypObslugiwanejTransakcji.Grupowe)
                    .ToList();
                WykonajOperacje(listaOperacjiGrupowych, TypObslugiwanejTransakcji.Grupowe, kontekst);
            }

            // The shared context is pointed at one document at a time, and its positions are
            // chosen by matching the document Id.
            foreach (var dokument in kontekst.DokumentyDoZmiany)
            {
                kontekst.PrzetwarzanyDokument = dokument;
                kontekst.DanePrzetwarzanegoDokumentu = WyciagnijDaneZrodla.ZDokumentu(kontekst.PrzetwarzanyDokument);
                kontekst.PozycjePrzetwarzanegoDokumentu = kontekst.PozycjeDokumentowDoZmiany.Where(x => x.Dokument.Id == kontekst.DanePrzetwarzanegoDokumentu.Id).ToList();
                ZmienStanDokumentu(kontekst);

                // Cleared after each document, while DanePrzetwarzanegoDokumentu and
                // PozycjePrzetwarzanegoDokumentu keep the last document's values.
                kontekst.PrzetwarzanyDokument = null;
                kontekst.ZapisanaListaMagazynowaPojedyncza = null;
            }

            // Runs after every document has been saved and the source notified.
            if (ustalonaListaOperacji?.UstawieniaOperacjiPoZmianieStanu != null)
            {
                var listaOperacjiGrupowych = ustalonaListaOperacji.UstawieniaOperacjiPoZmianieStanu
                    .Where(x => x.RodzajObslugiwanejTransakcji == TypObslugiwanejTransakcji.Grupowe)
                    .ToList();
                WykonajOperacje(listaOperacjiGrupowych, TypObslugiwanejTransakcji.Grupowe, kontekst);
            }
        }

        /// <summary>
        /// wykonuje zmianę stanu dla pojedynczego dokumentu (stąd nazwa) i wszystkie akcje z tym związane
        /// </summary>
        /// <param name="kontekst">PrzetwarzanyDokument wskazuje dokument dla którego wykonujemy zmianę stanu, PozycjePrzetwarzanegoDokumentu jego pozycje</param>
        protected void ZmienStanDokumentu(KontekstOperacjiMagazynowej kontekst)
        {
            // Same settings lookup as for the batch, but only Pojedyncze operations run here.
            var ustalonaListaOperacji = UstawieniaOperacji.Ustawienia.FirstOrDefault(x => x.Stan == kontekst.DocelowyStanDokumentu);
            if (ustalonaListaOperacji?.UstawieniaOperacjiPrzedZmianaStanu != null)
            {
                var listaOperacji = ustalonaListaOperacji.UstawieniaOperacjiPrzedZmianaStanu
                    .Where(x => x.RodzajObslugiwanejTransakcji == TypObslugiwanejTransakcji.Pojedyncze)
                    .ToList();
                WykonajOperacje(listaOperacji, TypObslugiwanejTransakcji.Pojedyncze, kontekst);
            }

            // The context is passed twice because it serves both as the state-change data and the
            // action data for ZmienStanDokumentuCore.
            var pozycjeZapisane = ZmienStanDokumentuCore(kontekst, kontekst);
            // From here on the context holds the positions as returned by history, so
            // after-operations see the saved records.
            kontekst.PozycjePrzetwarzanegoDokumentu = pozycjeZapisane;

            // Saved Id values are copied back to the matching batch positions by IdPozycji, so the
            // batch list carries the identifiers assigned by history.
            foreach (var pozycjaZapisana in pozycjeZapisane)
            {
                var pozycjaZrodlo = kontekst.PozycjeDokumentowDoZmiany.FirstOrDefault(x => x.IdPozycji == pozycjaZapisana.IdPozycji);
                pozycjaZrodlo.Id = pozycjaZapisana.Id;
            }

            if (ustalonaListaOperacji?.UstawieniaOperacjiPoZmianieStanu != null)
            {
                var listaOperacji = ustalonaListaOperacji.UstawieniaOperacjiPoZmianieStanu
                    .Where(x => x.RodzajObslugiwanejTransakcji == TypObslugiwanejTransakcji.Pojedyncze).ToList();
                WykonajOperacje(listaOperacji, TypObslugiwanejTransakcji.Pojedyncze, kontekst);
            }
        }

        /// <summary>
        /// Runs the given operation settings in order and either stops the process or only notifies
        /// when an operation reports failure.
        /// </summary>
        protected void WykonajOperacje(List<UstawienieOperacjiMagazynowejBase> ustawieniaOperacjiDoWykonania, TypObslugiwanejTransakcji typ, KontekstOperacjiMagazynowej kontekst)
        {
            // With the feature switch off, no configured operation runs at all, before or after a
            // state change.
            if (FunkcjeWWersjach.MagazynOperacjePoStatusie == false)
                return;

            // The list is narrowed by feature switches and the starting device before anything
            // runs, so an empty result is possible even when settings exist.
            ustawieniaOperacjiDoWykonania = OperacjeMagazynowe.Odfiltruj(ustawieniaOperacjiDoWykonania, FunkcjeWWersjach, Urzadzenie);

            if (!ustawieniaOperacjiDoWykonania.Any())
                return;

            foreach (var ustawienie in ustawieniaOperacjiDoWykonania)
            {
                var operacja = OperacjeFactory.Get(ustawienie, kontekst);
                // Wykonaj receives the transaction kind, so an operation knows whether it runs for
                // the batch or for one document.
                if (!operacja.Wykonaj(typ))
                {
                    // A blocking failure throws KomunikatException, so later operations, documents
                    // not yet processed and the after-operations are skipped.
                    if (ustawienie.NiepowodzenieZatrzymujeProces)
                        throw new KomunikatException($"Nie wykonano operacji: {ustawienie.Typ} - {ustawienie.NazwaWlasna}. Proces przerwany!");
                    else
                        PowiadomUzytkownikaOBledzieOperacji(ustawienie);
                }
            }
        }

        /// <summary>
        /// Powiadomienie użytkwonika o niepowodzeniu operacji - wykonywane tylko w przypadku gdy flaga 'niepowodzenie zatrzymuje proces' jest niezaznaczona
        /// </summary>
        /// <param name="ustawienie">Ustawienie dla którego operacja się nie powiodła</param>
        protected virtual void PowiadomUzytkownikaOBledzieOperacji(UstawienieOperacjiMagazynowejBase ustawienie)
        {
            // The default notification only writes to the log, and only when important-information
            // logging is on; derived classes can override it.
            if (Loger.Instance.CzyWaznaInformacja)
                Loger.Instance.ZalogujWaznaInformacje($"Operacja {ustawienie.Typ} - {ustawienie.NazwaWlasna} nie powiodła się");
        }

        /// <summary>
        /// Performs the actual change for one document: positions go to history first, then the
        /// source is told about the new status.
        /// </summary>
        public List<PozycjaKompletacji> ZmienStanDokumentuCore(IKontekstOperacjiMagazynowejDoZmianyStanu kontekstDoZmianyStanu, IKontekstOperacjiMagazynowejDoAkcji kontekstDoAkcji)
        {
            if (Loger.Instance.CzyInformacja)
                Loger.Instance.ZalogujInformacje("Zmiana stanu dokumentu", $"dokument: {kontekstDoZmianyStanu.DanePrzetwarzanegoDokumentu.Id} {kontekstDoZmianyStanu.DanePrzetwarzanegoDokumentu.Numer} na {kontekstDoZmianyStanu.DocelowyStanDokumentu}, dla pozycji: {kontekstDoZmianyStanu.PozycjePrzetwarzanegoDokumentu.Count}");
            var benchmark = new Benchmark();

            // The returned positions are what ZmienStanDokumentu copies Id values from and hands
            // to after-operations.
            var pozycje = _historia.ZapiszLubAktualizuj(kontekstDoZmianyStanu.PozycjePrzetwarzanegoDokumentu, kontekstDoZmianyStanu.IdUzytkownikaModyfikujacego);
            // Status and action context come from the second parameter, so a caller may pass
            // different objects for saving positions and for the notification.
            _zrodlo.ZmienionoStatusDokumentu(kontekstDoAkcji.DanePrzetwarzanegoDokumentu, kontekstDoAkcji.DocelowyStanDokumentu, kontekstDoAkcji);

            if (Loger.Instance.CzyWydajnoscMetody)
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), pozycje.Count);

            return pozycje;
        }
    }
}
