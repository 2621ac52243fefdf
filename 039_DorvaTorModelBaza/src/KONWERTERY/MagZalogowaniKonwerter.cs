/*
 * Converts login records (MagZalogowani rows) into DaneLogowania objects. ZListy handles a whole
 * list and calls ZWiersza once per row. ZWiersza copies the fields one by one, and the Urzadzenie
 * column becomes IdentyfikatorUrzadzenia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDANIA;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class MagZalogowaniKonwerter
    {

        /// <summary>
        /// Returns an empty list for null or empty input. A null element throws
        /// ArgumentNullException from ZWiersza, so the whole conversion fails.
        /// </summary>
        public static List<DaneLogowania> ZListy(List<MagZalogowani> rekordy)
        {
            if(rekordy == null || (!rekordy.Any()))
            {
                return new List<DaneLogowania>();
            }

            List<DaneLogowania> zwracana = new List<DaneLogowania>();

            foreach(MagZalogowani rekord in rekordy)
            {
                var konwertowany = ZWiersza(rekord);

                zwracana.Add(konwertowany);
            }

            return zwracana;
        }

        public static DaneLogowania ZWiersza(MagZalogowani rekord)
        {
            if (rekord == null)
            {
                throw new ArgumentNullException(nameof(rekord));
            }

            return new DaneLogowania
            {
                Id = rekord.Id,
                IdUzytkownika = rekord.IdUzytkownika,
                DataZalogowania = rekord.DataZalogowania,
                Klucz = rekord.Klucz,
                IdentyfikatorUrzadzenia = rekord.Urzadzenie
            };

        }
    }
}
