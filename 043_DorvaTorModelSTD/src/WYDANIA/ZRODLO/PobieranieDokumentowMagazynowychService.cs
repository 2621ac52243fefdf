/*
 * Moves the documents of one source into the warehouse-document store. ImportujDokumenty reads the
 * waiting documents, drops those already stored and repeated ids, then fetches positions only for
 * the rest and saves them together. Aktualizuj re-reads stored documents from the source and
 * overwrites each one the source still returns, collecting the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Przenosi dokumenty jednego źródła do bazy dokumentów magazynowych: importuje nowe i
    /// aktualizuje już zapisane.
    /// </summary>
    public class PobieranieDokumentowMagazynowychService
    {
        private readonly IBazaDokumentowMagazynowych _bazaDokumentow;
        private readonly IZrodloDokumentowMagazynowych _zrodlo;

        public PobieranieDokumentowMagazynowychService(IBazaDokumentowMagazynowych bazaDokumentow, IZrodloDokumentowMagazynowych zrodlo, IBazaUstawien bazaUstawien)
        {
            _bazaDokumentow = bazaDokumentow ?? throw new ArgumentNullException(nameof(bazaDokumentow));
            _zrodlo = zrodlo ?? throw new ArgumentNullException(nameof(zrodlo));
        }

        /// <summary>
        /// Zapisuje dokumenty czekające w źródle, których jeszcze nie ma w bazie, razem z ich
        /// pozycjami. Zwraca identyfikatory nowo zapisanych dokumentów.
        /// </summary>
        public List<long> ImportujDokumenty(RodzajDokumentu rodzaj)
        {
            string idZrodla = _zrodlo.getIdZrodla();
            List<DokumentZeZrodla> doImportu = _zrodlo.PobierzDokumentyDoImportu(rodzaj);

            // A null or empty batch ends here, before the store is queried.
            if (doImportu == null || !doImportu.Any())
                return new List<long>();

            // Distinct ids so the store lookup asks for each document once.
            List<string> idDokumentowZrodla = doImportu.Select(x => x.Id).Distinct().ToList();
            List<DaneDokumentu> zapisane = _bazaDokumentow.PobierzDokumentyMagazynowe(idDokumentowZrodla, idZrodla, rodzaj);
            List<string> idZapisanych = zapisane.Select(x => x.IdDokumentuZrodla).ToList();

            // Keeps source documents not yet stored and, for an id the source returned more than
            // once, only its first occurrence. Example: the source gives A, A, B and A is already
            // stored, so nowe is [B]; with nothing stored it is [first A, B].
            List<DokumentZeZrodla> nowe = doImportu.Where(x => !idZapisanych.Contains(x.Id))
                .GroupBy(x => x.Id)
                .Select(x => x.First())
                .ToList();

            // When everything is already stored, neither positions nor the store's insert are
            // requested.
            if (!nowe.Any())
                return new List<long>();

            // Positions are read only for the new documents' source ids.
            List<PozycjaDokumentuZeZrodla> pozycje = _zrodlo.PobierzPozycjeDokumentow(nowe.Select(x => x.Id).ToList(), rodzaj);

            return _bazaDokumentow.DodajNoweDokumentyMagaznowe(nowe, pozycje, idZrodla, rodzaj);
        }

        /// <summary>
        /// Nadpisuje zapisane dokumenty ich aktualną wersją ze źródła. Zwraca identyfikatory
        /// dokumentów, których źródło już nie zwraca; te nie są zmieniane.
        /// </summary>
        public List<long> Aktualizuj(List<DaneDokumentu> dokumenty, RodzajDokumentu rodzaj, int idUzytkownika)
        {
            List<string> idDokumentowZrodla = dokumenty.Select(x => x.IdDokumentuZrodla).Distinct().ToList();
            // A null answer from the source is treated like an empty one.
            List<DokumentZeZrodla> zeZrodla = _zrodlo.PobierzDokumenty(idDokumentowZrodla, rodzaj) ?? new List<DokumentZeZrodla>();

            // Positions are requested only when the source returned at least one document.
            List<PozycjaDokumentuZeZrodla> pozycje = zeZrodla.Any()
                ? _zrodlo.PobierzPozycjeDokumentow(zeZrodla.Select(x => x.Id).ToList(), rodzaj)
                : new List<PozycjaDokumentuZeZrodla>();

            List<long> usuniete = new List<long>();

            foreach (DaneDokumentu dokument in dokumenty)
            {
                // Stored and source documents are paired by source id; two stored documents with
                // the same source id both receive the same current version.
                DokumentZeZrodla aktualny = zeZrodla.FirstOrDefault(x => x.Id == dokument.IdDokumentuZrodla);

                // A document the source no longer returns is reported back by its store id and
                // left unchanged.
                if (aktualny == null)
                {
                    usuniete.Add(dokument.Id);
                    continue;
                }

                // Each document gets only the positions whose source document id matches its own,
                // with one store update per document.
                List<PozycjaDokumentuZeZrodla> pozycjeDokumentu = pozycje.Where(x => x.IdDokumentu == aktualny.Id).ToList();
                _bazaDokumentow.AktualizujDokumentMagazynowy(dokument.Id, aktualny, pozycjeDokumentu, idUzytkownika);
            }

            return usuniete;
        }
    }
}
