/*
 * Queues notifications for a warehouse operation through the notification service, using the
 * configuration identified by the settings' GUID and own name. Wykonaj reads the documents from
 * the shared operation context according to the transaction type and builds one payload per
 * document. Dodaj then hands each payload to the service with the OperacjaMagazynowa trigger, an
 * empty attachment list and the modifying user's id taken from the same context. The caller must
 * fill the context before calling Wykonaj.
 */
using DorvaTor.ModelSTD.BIBLIOTEKA;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Dodaje powiadomienie z konfiguracji wskazanej w ustawieniach (akcja OperacjaMagazynowa): dla
    /// transakcji pojedynczej o przetwarzanym dokumencie, dla grupowej o każdym zmienianym
    /// dokumencie osobno.
    /// </summary>
    public class OperacjaWyslaniaPowiadomienia : OperacjaMagazynowaBase
    {
        readonly UstawieniaOperacjiWyslaniaPowiadomienia _ustawienia;
        /// <summary>
        /// The context is shared with the state change in progress and is read only inside Wykonaj,
        /// so it reflects whatever the caller has set by then.
        /// </summary>
        readonly KontekstOperacjiMagazynowej _kontekst;
        readonly IPowiadomieniaService _powiadomienia;

        public OperacjaWyslaniaPowiadomienia(UstawieniaOperacjiWyslaniaPowiadomienia ustawienia, KontekstOperacjiMagazynowej kontekst, IPowiadomieniaService powiadomienia)
        {
            _ustawienia = ustawienia;
            _kontekst = kontekst;
            _powiadomienia = powiadomienia;
        }

        /// <summary>
        /// Zwraca false, gdy nie ma dokumentu, o którym można powiadomić.
        /// </summary>
        public override bool Wykonaj(TypObslugiwanejTransakcji typOperacji)
        {
            switch (typOperacji)
            {
                case TypObslugiwanejTransakcji.Pojedyncze:
                    // Only the document data is checked here; a null position list or row is
                    // passed on to the payload as is.
                    if (_kontekst.DanePrzetwarzanegoDokumentu == null) return false;
                    Dodaj(new DaneDoPowiadomienOperacjePojedyncze()
                    {
                        DaneDokumentu = _kontekst.DanePrzetwarzanegoDokumentu,
                        DanePozycji = _kontekst.PozycjePrzetwarzanegoDokumentu,
                        Status = _kontekst.DocelowyStanDokumentu,
                        WierszDokumentu = _kontekst.PrzetwarzanyDokument
                    });
                    return true;
                case TypObslugiwanejTransakcji.Grupowe:
                    // A null or empty batch returns false before anything is queued.
                    if (_kontekst.DaneDokumentowDoZmiany == null || _kontekst.DaneDokumentowDoZmiany.Count == 0) return false;
                    foreach (var dokument in _kontekst.DaneDokumentowDoZmiany)
                    {
                        // Only the single-document payload carries the DataRow, so here
                        // WierszDokumentu keeps its default. Positions are picked from the whole
                        // batch by matching both Id and Rodzaj, so document "7" of one kind never
                        // gets the positions of document "7" of another kind. Positions without a
                        // Dokument are skipped, and a null batch list yields an empty list.
                        Dodaj(new DaneDoPowiadomienOperacjePojedyncze()
                        {
                            DaneDokumentu = dokument,
                            DanePozycji = (_kontekst.PozycjeDokumentowDoZmiany ?? new List<PozycjaKompletacji>())
                                .Where(x => x.Dokument != null && x.Dokument.Id == dokument.Id && x.Dokument.Rodzaj == dokument.Rodzaj)
                                .ToList(),
                            Status = _kontekst.DocelowyStanDokumentu
                        });
                    }
                    return true;
                default:
                    // Any other transaction type throws instead of returning false.
                    throw new InvalidOperationException($"Brak obsługi wysłania powiadomienia dla typu transakcji: {typOperacji}");
            }
        }

        private void Dodaj(DaneDoPowiadomienOperacjePojedyncze dane)
        {
            // This is called once per document, so if one call throws in the group loop, the calls
            // for earlier documents have already been made.
            _powiadomienia.DodajNoweDlaDokumentu(AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa, dane.DaneDokumentu, dane,
                new InformacjaOKonfiguracji(_ustawienia.GuidPowiadomienia, _ustawienia.NazwaWlasna), new List<PlikZZawartoscia>(),
                _kontekst.IdUzytkownikaModyfikujacego);
        }
    }
}
