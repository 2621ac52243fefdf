/*
 * Maps a document's custom dictionary field to the type of its fulfilling document. The stored
 * entry id is read from the document's custom fields by the field's column name, and the type
 * comes from the first mapping whose id has the same text. Every missing or unmatched input ends
 * in a KomunikatException carrying a user-facing message; no default type is returned.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// Works out the fulfilling document type from the document's custom dictionary field: the
    /// field holds the id of a dictionary entry, and the mapping for that id gives the type.
    /// </summary>
    public class WyznaczanieTypuDokumentuRealizujacegoSubietkGtPoleWlasneSlownikowe
    {
        public TypDokumentuRealizujacegoSubiektGt Wyznacz(PoleWlasneSubiektGT pole, PolaWlasneSubiektGt polaWlasne, List<WartoscPolaNaTypDokumentuSubiektGt> mapowania)
        {
            if (pole == null)
            {
                throw new KomunikatException("Nie wybrano pola własnego słownikowego, z którego ma być wyznaczany typ dokumentu końcowego");
            }
            // This runs before the field is read, so an empty mapping list is reported even when
            // the field itself is filled.
            if (mapowania == null || !mapowania.Any())
            {
                throw new KomunikatException("Brak zdefiniowanych mapowań wartości pola własnego na typ dokumentu realizującego");
            }

            // A null polaWlasne gives null here, and the next check reports that as an empty
            // field.
            string idWartosci = polaWlasne?.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
            if (string.IsNullOrWhiteSpace(idWartosci))
            {
                throw new KomunikatException($"Pole własne '{pole.Nazwa}' dokumentu jest puste, nie wyznaczono typu dokumentu końcowego");
            }

            // The match is on text. The mapping id is turned into a string and compared with the
            // trimmed field value, so " 12 " matches a mapping whose IdWartosci prints as "12",
            // but "012" does not. When ids repeat, the first mapping in the list wins.
            WartoscPolaNaTypDokumentuSubiektGt mapowanie = mapowania.FirstOrDefault(x => x.IdWartosci.ToString() == idWartosci.Trim());
            if (mapowanie == null)
            {
                throw new KomunikatException($"Nie znaleziono mapowania wartości pola własnego '{pole.Nazwa}' (id {idWartosci}) na typ dokumentu końcowego");
            }
            return mapowanie.Typ;
        }
    }
}
