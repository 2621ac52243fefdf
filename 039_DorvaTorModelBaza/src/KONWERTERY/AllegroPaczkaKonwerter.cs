/*
 * Turns stored Allegro parcel rows into PaczkaWza models; the list method walks the rows in order
 * and hands each one to the private single-row converter.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class AllegroPaczkaKonwerter
    {
        public static List<PaczkaWza> Konwertuj(List<AllegroPaczka> rekordy)
        {
            // A null list and an empty list both give a new empty list, never null.
            if (!rekordy?.Any() ?? true)
            {
                return new List<PaczkaWza>();
            }

            List<PaczkaWza> listaWynikowa = new List<PaczkaWza>();
            foreach (var db in rekordy)
            {
                PaczkaWza paczka = KonwertujPojedyncza(db);
                listaWynikowa.Add(paczka);
            }

            return listaWynikowa;
        }

        private static PaczkaWza KonwertujPojedyncza(AllegroPaczka rekord)
        {
            // A null row maps to null, so a null entry in the input stays a null entry at the same
            // position in the result.
            if (rekord == null)
            {
                return null;
            }

            // Typ.Value throws InvalidOperationException when Typ is null, so every row needs a
            // type. The Wartosc block is a nested initializer: it sets properties on the object
            // PaczkaWza already holds rather than creating a new one.
            return new PaczkaWza()
            {
                Id = rekord.Id,
                IdHistorii = rekord.IdListPaczka,
                IdListu = (int)rekord.IdList,

                NumerPaczki = rekord.Numer,

                Dlugosc = rekord.Dlugosc,
                Szerokosc = rekord.Szerokosc,
                Wysokosc = rekord.Wysokosc,
                Waga = rekord.Waga.GetValueOrDefault(),
                Wartosc =
                {
                    Wartosc = rekord.WartoscKwota.GetValueOrDefault(),
                    Waluta = rekord.WartoscWaluta,
                },
                Opis = rekord.Opis,
                Typ = (TypPaczkiWza)(int)rekord.Typ.Value
            };
        }
    }
}
