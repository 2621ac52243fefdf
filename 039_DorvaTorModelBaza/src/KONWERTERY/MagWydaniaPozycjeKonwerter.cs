/*
 * Converts the item lines of a shipment document between database rows (MagWydaniaPozycje) and
 * domain objects. KonwertujListe reads rows into PozycjaDokumentuMagazynowego objects and gives
 * null numeric columns a value of zero. The two ZPozycjiDokumentu overloads build new rows from
 * items that come from a source system, and the list overload calls the single-item overload once
 * per item. Every row that is built gets the id of the header it belongs to, so the header must be
 * saved first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class MagWydaniaPozycjeKonwerter
    {
        /// <summary>
        /// Returns an empty list for null or empty input. A null element throws
        /// ArgumentNullException, and then nothing is returned.
        /// </summary>
        public static List<PozycjaDokumentuMagazynowego> KonwertujListe(List<MagWydaniaPozycje> rekordy)
        {
            if(rekordy== null || (!rekordy.Any()))
            {
                return new List<PozycjaDokumentuMagazynowego>();
            }

            List<PozycjaDokumentuMagazynowego> zwracana = new List<PozycjaDokumentuMagazynowego>();

            foreach(MagWydaniaPozycje rekord in rekordy)
            {
                var konwertowany = KonwertujPojedynczy(rekord);
                zwracana.Add(konwertowany);
            }

            return zwracana;
        }

        /// <summary>
        /// Ilosc, IloscPodst and WagaJedn default to 0 when they are null, while the text columns
        /// stay null. The column names differ from the property names: IdDok goes to IdDokumentu,
        /// the *Ext ids go to the source ids, and Symbol goes to SymbolTowaru.
        /// </summary>
        private static PozycjaDokumentuMagazynowego KonwertujPojedynczy(MagWydaniaPozycje rekord)
        {
            if (rekord == null)
            {
                throw new ArgumentNullException(nameof(rekord));
            }

            return new PozycjaDokumentuMagazynowego
            {
                Id = rekord.Id,
                IdDokumentu = rekord.IdDok,
                IdDokumentuZrodla = rekord.IdDokumentuExt,
                IdPozycjiZrodla = rekord.IdPozycjiExt,
                IdTowaruZrodla = rekord.IdTowaruExt,
                Ilosc = rekord.Ilosc ?? 0.0m,
                Opis = rekord.Opis,
                NazwaTowaru = rekord.NazwaTowaru,
                SymbolTowaru = rekord.Symbol,
                JednostkaMiary = rekord.JednMiary,
                IloscPodstawowa = rekord.IloscPodst ?? (decimal)0.0,
                JednostkaMiaryPodstawowa = rekord.JednMiaryPodst,
                WagaJednostkowa = rekord.WagaJedn ?? (decimal)0.0,
                Lokalizacja = rekord.Lokalizacja,
                Strefa = rekord.Strefa 
            };
        }

        /// <summary>
        /// Unlike the read direction, an empty list is not allowed here. A null list and an empty
        /// list both throw ArgumentNullException, so a document with no lines cannot be turned into
        /// rows.
        /// </summary>
        public static List<MagWydaniaPozycje> ZPozycjiDokumentu(List<PozycjaDokumentuZeZrodla> pozycjeDokumentu, long nowyDokumentId)
        {
            if(!(pozycjeDokumentu?.Any() ?? false))
            {
                throw new ArgumentNullException(nameof(pozycjeDokumentu));
            }

            List<MagWydaniaPozycje> zwracana = new List<MagWydaniaPozycje>();

            foreach(PozycjaDokumentuZeZrodla pozycja in pozycjeDokumentu)
            {

                // The named arguments make this call resolve to the single-item overload, which
                // has the same name, so the method does not call itself.
                var gotowy = ZPozycjiDokumentu(
                    pozycjaDokumentu: pozycja, nowyDokumentId: nowyDokumentId);

                zwracana.Add(gotowy);
            }

            return zwracana;
        }

        /// <summary>
        /// The source item's own Id becomes IdPozycjiExt, and its Lokalizacje goes into the
        /// Lokalizacja column. Id is left unset on the new row.
        /// </summary>
        public static MagWydaniaPozycje ZPozycjiDokumentu(PozycjaDokumentuZeZrodla pozycjaDokumentu, long nowyDokumentId)
        {
            if (pozycjaDokumentu == null)
            {
                throw new ArgumentNullException(nameof(pozycjaDokumentu));
            }

            return new MagWydaniaPozycje
            {
                IdDok = nowyDokumentId,
                 IdDokumentuExt = pozycjaDokumentu.IdDokumentu,
                 IdPozycjiExt = pozycjaDokumentu.Id,
                 IdTowaruExt = pozycjaDokumentu.IdTowaru,
                 NazwaTowaru = pozycjaDokumentu.NazwaTowaru,
                Symbol = pozycjaDokumentu.SymbolTowaru,
                Opis = pozycjaDokumentu.OpisPozycji,
                Ilosc = pozycjaDokumentu.Ilosc,
                JednMiary = pozycjaDokumentu.JednostkaMiary,
                IloscPodst = pozycjaDokumentu.IloscPodstawowa,
                JednMiaryPodst = pozycjaDokumentu.JednostkaMiaryPodstawowa,
                WagaJedn = pozycjaDokumentu.WagaJednostkowa,
                Lokalizacja = pozycjaDokumentu.Lokalizacje,
                Strefa = pozycjaDokumentu.Strefa
                
            };
        }
    }
}
