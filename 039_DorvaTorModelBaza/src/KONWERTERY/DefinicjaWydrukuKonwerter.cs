/*
 * Converts print definitions between the stored WydrukDefinicja row and the model types. One
 * overload reads a row into a full DefinicjaWydruku. GetReferencja keeps only the report id,
 * context and name. The third builds a new active row from a save request, stamped with the acting
 * user id.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using System;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    internal class DefinicjaWydrukuKonwerter
    {
        internal static DefinicjaWydruku Get(WydrukDefinicja rekord)
        {
            return new DefinicjaWydruku()
            {
                Id = rekord.Id,
                Zrodlo = (ModelSTD.COMMON.ENUMS.Zrodlo)(int)rekord.Zrodlo,
                Rodzaj = (RodzajDefinicjiWydruku)(int)rekord.Rodzaj,
                Format = (FormatDefinicjiWydruku)(int)rekord.Format,
                Kontekst = rekord.Kontekst,
                IdRaportu = rekord.IdRaportu,
                Nazwa = rekord.Nazwa,
                Opis = rekord.Opis,
                Raport = rekord.Raport,
            };
        }

        internal static ReferencjaDefinicjiWydruku GetReferencja(WydrukDefinicja rekord)
        {
            return new ReferencjaDefinicjiWydruku()
            {
                IdRaportu = rekord.IdRaportu,
                Kontekst = rekord.Kontekst,
                Nazwa = rekord.Nazwa
            };
        }

        internal static WydrukDefinicja Get(DefinicjaWydrukuZapis definicja, int idUzytkownika)
        {
            WydrukDefinicja rekord = new WydrukDefinicja
            {
                CzyAktywny = "1",
                DataUtworzenia = DateTime.Now,
                IdUzytWpr = idUzytkownika
            };
            // Reuses the creation timestamp so a new row's creation and modification times are
            // identical, rather than two DateTime.Now readings a few ticks apart.
            rekord.DataModyfikacji = rekord.DataUtworzenia;
            rekord.IdUzytMod =  idUzytkownika;

            // Enums are narrowed to short for storage. The reading overload casts back through
            // int, so a value round-trips only if it fits in a short.
            rekord.Zrodlo = (short)definicja.Zrodlo;
            rekord.Rodzaj = (short)definicja.Rodzaj;
            rekord.Format = (short)definicja.Format;
            rekord.Kontekst = definicja.Kontekst;
            rekord.IdRaportu = definicja.IdRaportu;
            rekord.Nazwa = definicja.Nazwa;
            rekord.Opis = definicja.Opis;
            rekord.Raport = definicja.Raport;
            return rekord;
        }
    }
}
