/*
 * Converts in both directions between MagNosnik2Tow rows, which record goods placed on a carrier,
 * and TowarWNosniku models. Konwertuj reads rows into models, one at a time or as a list.
 * NaRekordy writes models into new rows for one carrier, calling NaRekord for each element and
 * stamping each row with the current time and the given user.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.NOSNIKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class MagNosnik2TowKonwerter
    {
        public static List<TowarWNosniku> Konwertuj(List<MagNosnik2Tow> rekordy)
        {
            // A null or empty input gives an empty list.
            if (rekordy == null || !rekordy.Any())
            {
                return new List<TowarWNosniku>();
            }

            List<TowarWNosniku> zwrot = new List<TowarWNosniku>();
            foreach (MagNosnik2Tow rekordDbModel in rekordy)
            {
                // A null row gives a null entry.
                TowarWNosniku pojedynczyDoZwrotu = Konwertuj(rekordDbModel);
                zwrot.Add(pojedynczyDoZwrotu);
            }

            return zwrot;
        }

        public static TowarWNosniku Konwertuj(MagNosnik2Tow rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            // A missing quantity becomes 0.
            return new TowarWNosniku()
            {
                Id = rekord.Id,

                IdNosnika = rekord.IdNosnik,
                IdDokumentu = rekord.IdDokumentu,
                IdTowaru = rekord.IdTowaru,

                SymbolTowaru = rekord.SymbolTowaru,
                NazwaTowaru = rekord.NazwaTowaru,

                Ilosc = rekord.Ilosc ?? 0,
                Jm = rekord.Jm
            };
        }

        public static List<MagNosnik2Tow> NaRekordy(int idNosnika, int userId, List<TowarWNosniku> przypisaneTowary)
        {
            // A null or empty input gives an empty list rather than an error.
            if (przypisaneTowary == null || !przypisaneTowary.Any())
            {
                return new List<MagNosnik2Tow>();
            }

            List<MagNosnik2Tow> zwrot = new List<MagNosnik2Tow>();
            foreach (TowarWNosniku towar in przypisaneTowary)
            {
                // Unlike the reading direction, a null element here throws ArgumentNullException
                // and stops the whole batch.
                MagNosnik2Tow rekordBazy = NaRekord(idNosnika, userId, towar);
                zwrot.Add(rekordBazy);
            }

            return zwrot;
        }

        private static MagNosnik2Tow NaRekord(int idNosnika, int userId, TowarWNosniku towar)
        {
            if (towar == null)
            {
                throw new ArgumentNullException(nameof(towar));
            }

            MagNosnik2Tow rekordBazy = new MagNosnik2Tow()
            {
                DataUtworzenia = DateTime.Now
            };
            // DataUtworzenia is nullable on the row, so .Value reads the time just set, and the
            // modification time equals the creation time.
            rekordBazy.DataModyfikacji = rekordBazy.DataUtworzenia.Value;

            rekordBazy.IdUzytWpr = userId;
            rekordBazy.IdUzytMod = userId;

            // The carrier id comes from the argument, not from the model, so every row is tied to
            // idNosnika. The model's Id is not copied.
            rekordBazy.IdNosnik = idNosnika;
            rekordBazy.IdTowaru = towar.IdTowaru;
            rekordBazy.SymbolTowaru = towar.SymbolTowaru;
            rekordBazy.NazwaTowaru = towar.NazwaTowaru;
            rekordBazy.Ilosc = towar.Ilosc;
            rekordBazy.Jm = towar.Jm;
            rekordBazy.IdDokumentu = towar.IdDokumentu;

            return rekordBazy;
        }
    }
}
