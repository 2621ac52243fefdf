using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    /// <summary>
    /// Converts packaging definitions (OPAKOWANIA) and set components (OPAKOWANIA_SKLADNIKI) both ways.
    /// The kind of packaging (RODZAJ_OPAKOWANIA) is an id of the dictionary of packaging kinds; its name
    /// is taken from the dictionary values passed in.
    /// </summary>
    public static class OpakowaniaKonwerter
    {
        public static Opakowanie NaOpakowanie(Opakowania rekord, List<WartoscSlownikaNazwa> rodzajeOpakowan)
        {
            var idRodzaju = rekord.RodzajOpakowania.GetValueOrDefault();
            return new Opakowanie
            {
                IdRekordu = rekord.Id,
                IdDefinicji = rekord.IdDefinicji,
                Rodzaj = (RodzajOpakowaniaEnum)rekord.Rodzaj,
                Nazwa = rekord.Nazwa,
                Opis = rekord.Opis,
                IdZewnetrzne = rekord.IdExt,
                Waga = rekord.Waga,
                Wymiary = new Wymiary(rekord.Dlugosc, rekord.Szerokosc, rekord.Wysokosc),
                CzyNiestandard = FirebirdBool.Bool(rekord.CzyNst),
                IdRodzajuOpakowania = idRodzaju,
                RodzajOpakowania = rodzajeOpakowan.FirstOrDefault(x => x.ID == idRodzaju)?.Nazwa
            };
        }

        /// <summary>
        /// The components are matched with their packages by definition id; a component whose package
        /// is missing keeps a null Opakowanie.
        /// </summary>
        public static ZbiorOpakowan NaZbior(Opakowania rekord, List<OpakowaniaSkladniki> skladniki, List<Opakowanie> opakowaniaSkladnikow)
        {
            return new ZbiorOpakowan
            {
                IdRekordu = rekord.Id,
                IdDefinicji = rekord.IdDefinicji,
                Rodzaj = (RodzajOpakowaniaEnum)rekord.Rodzaj,
                Nazwa = rekord.Nazwa,
                Opis = rekord.Opis,
                IdZewnetrzne = rekord.IdExt,
                Skladniki = skladniki.Select(x => new SkladnikOpakowania
                {
                    Liczba = x.Liczba,
                    IdOpakowania = x.IdDefSkl,
                    IdZbioruOpakowan = x.IdDefZrodla,
                    Opakowanie = opakowaniaSkladnikow.FirstOrDefault(o => o.IdDefinicji == x.IdDefSkl)
                }).ToList()
            };
        }

        /// <summary>
        /// Copies the definition fields onto the record; a set has no weight, size nor kind of its own.
        /// </summary>
        public static void Uzupelnij(Opakowania rekord, OpakowanieBase opakowanie)
        {
            rekord.Nazwa = opakowanie.Nazwa;
            rekord.Opis = opakowanie.Opis;
            rekord.Rodzaj = (short)opakowanie.Rodzaj;
            rekord.IdExt = opakowanie.IdZewnetrzne;

            var pojedyncze = opakowanie as OpakowanieZapis;
            rekord.Waga = pojedyncze?.Waga ?? 0;
            rekord.Dlugosc = pojedyncze?.Wymiary?.Dlugosc ?? 0;
            rekord.Szerokosc = pojedyncze?.Wymiary?.Szerokosc ?? 0;
            rekord.Wysokosc = pojedyncze?.Wymiary?.Wysokosc ?? 0;
            rekord.CzyNst = FirebirdBool.Bool(pojedyncze?.CzyNiestandard ?? false);
            rekord.RodzajOpakowania = pojedyncze != null && pojedyncze.IdRodzajuOpakowania > 0 ? pojedyncze.IdRodzajuOpakowania : (int?)null;
        }

        public static OpakowaniaSkladniki NaSkladnik(SkladnikOpakowaniaZapis skladnik, int idZbioru, int idUzytkownika, DateTime data)
        {
            return new OpakowaniaSkladniki
            {
                DataUtworzenia = data,
                DataModyfikacji = data,
                IdUzytWpr = idUzytkownika,
                IdUzytMod = idUzytkownika,
                CzyAktywny = FirebirdBool.TRUE,
                IdDefZrodla = idZbioru,
                IdDefSkl = skladnik.IdOpakowania,
                Liczba = skladnik.Liczba
            };
        }
    }
}
