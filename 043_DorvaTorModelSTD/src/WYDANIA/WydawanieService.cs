/*
 * Hands up to ile ready-to-issue documents to an operator. It queries Wydanie documents in state
 * GotoweDoWydania for the scenario, warehouse and source, then orders them by descending priority.
 * It re-reads each one and moves it to WydaneNaOperatora individually until ile are taken. When
 * PomijajZBrakamiWLokalizacjach is set, documents whose positions show shortages against location
 * stock are skipped. The ids taken are returned, and the repository's change log is collected in
 * zmiany.
 */
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA
{
    public class WydawanieService
    {
        public bool PomijajZBrakamiWLokalizacjach { get; set; }
        public readonly IBazaDokumentowMagazynowych _bazaWydan;

        public WydawanieService(IBazaDokumentowMagazynowych bazaWydan)
        {
            this._bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
        }

        public List<long> WydajNaOperatora(int idUzytkownikaDoPrzypisania, int idUzytkownikaModyfikujacego,
            int idScenariusza, int ile, string magazyn, string idZrodla,
            out List<LogZmianyStatusu> zmiany)
        {
            // Set first so that every normal return, including the empty one, yields a non-null
            // log.
            zmiany = new List<LogZmianyStatusu>();

            if (idUzytkownikaDoPrzypisania <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(idUzytkownikaDoPrzypisania));
            }
            if (ile <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(ile));
            }

            // znajdź dokumenty GotoweDoWydania
            var list = this._bazaWydan.PobierzDokumentyMagazynowe(
                utworzonyOd: DateTime.MinValue,
                rodzajDokumentu: RodzajDokumentu.Wydanie,
                filtrujPoStanie: true,
                stan: StanDokumentu.GotoweDoWydania,
                idSceanriusza: idScenariusza,
                filtrujPoMagazynie: magazyn,
                filtrujPoZrodle: idZrodla);
            //-> posortuj wszystkie od największego priorytetu do najmniejszego
            if (!list.Any())
            {
                return new List<long>();
            }

            // OrderByDescending is stable, so documents with equal priority keep the repository's
            // order. For example, priorities 1, 5, 3 are visited as 5, 3, 1.
            var listOrdered = list.OrderByDescending(x => x.Priorytet).ToList();
            var result = new List<DaneDokumentu>();

            //-> przewalaj po kolei dopóki nie znajdziesz ustalonej ilości i ustawiaj im stan na WydaneNaOperatora
            foreach (var dok in listOrdered)
            {
                // Each document is re-read and its state checked again, so one whose state changed
                // since the list query is passed over without counting towards ile.
                var dokFull = this._bazaWydan.PobierzDokumentMagazynowy(dok.Id);
                if (dokFull.Stan == StanDokumentu.GotoweDoWydania)
                {
                    if (this.PomijajZBrakamiWLokalizacjach)
                    {
                        var pozycje = _bazaWydan.PobierzPozycjeDokumentowMagazynowych(new List<long>() { dokFull.Id });

                        List<string> towaryDokumentu = pozycje.Select(x => x.IdTowaruZrodla).Distinct().ToList();
                        // Stock is read for the source idZrodla and only for the distinct items on
                        // this document.
                        List<StanTowaruWLokalizacji> stan = this._bazaWydan.PobierzStanyTowarow(idZrodla, towaryDokumentu);
                        if (PozycjeHelper.GetGdzieBrakWLokalizacjach(pozycje, stan).Any())
                        {
                            continue;
                        }
                    }

                    // Each document is changed in its own call, so a failure partway through
                    // leaves the earlier documents already handed over.
                    this._bazaWydan.ZmienStanDokumentuMagazynowego(
                        new List<long>() { dokFull.Id }, StanDokumentu.WydaneNaOperatora, idUzytkownikaDoPrzypisania,
                        idUzytkownikaModyfikujacego, out var zmianyZbiorcze);
                    if (zmianyZbiorcze.Any())
                    {
                        zmiany.AddRange(zmianyZbiorcze);
                    }

                    result.Add(dokFull);
                    // For example, with ile = 2, priorities 5, 3, 1, skipping on and shortages on
                    // the 5, the documents with priorities 3 and 1 are taken.
                    if (result.Count >= ile)
                    {
                        break;
                    }
                }

            }

            return result.Select(x => x.Id).ToList();
        }
    }
}
