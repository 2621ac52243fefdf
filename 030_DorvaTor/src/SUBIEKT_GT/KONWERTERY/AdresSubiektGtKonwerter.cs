/*
 * Builds an AdresSubiektGt from one address DataRow. It copies the identifiers and maps the
 * numeric address-type code to an enum value. Text columns are flattened to one line through
 * StringUtilsStd.KonwertujNaJednoliniowy. The country code comes from the row's own code column
 * or, when that is blank, from looking up the country name in the supplied ListaKrajow. The
 * caller's ignorujNazwePelna flag decides whether addresses other than the main one keep their
 * full name.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    public static class AdresSubiektGtKonwerter
    {
        public static AdresSubiektGt ParsujAdres(DataRow dr, ListaKrajow kodyKrajow, bool ignorujNazwePelna)
        {
            var adres = new AdresSubiektGt();

            // Int64.Parse throws when adr_IdObiektu is DBNull (its ToString is empty) or not a
            // whole number, so every row must carry a numeric owner id.
            adres.IdKontrahenta = Int64.Parse(dr["adr_IdObiektu"].ToString());
            adres.Id = dr["ADR_ID"].ToString();

            var typ = dr["ADR_TYP_ADRESU"].ToString();
            // Type codes are compared as strings: "1", "2", "11" and "7" each have their own enum
            // value, and any other code, including the empty text of a DBNull, becomes Different.
            if (typ == "1")
            {
                adres.Typ = TypAdresuSubiektGT.Glowny;
            }
            else if (typ == "2")
            {
                adres.Typ = TypAdresuSubiektGT.Korespondencyjny;
            }
            else if (typ == "11")
            {
                adres.Typ = TypAdresuSubiektGT.Dostawy;
            }
            else if (typ == "7")
            {
                adres.Typ = TypAdresuSubiektGT.Magazyn;
            }
            else
            {
                adres.Typ = TypAdresuSubiektGT.Different;
            }

            adres.Nazwa = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_NAZWA"].ToString());
            // With the flag set, only a Glowny address keeps its full name; for example, a Dostawy
            // address gets an empty NazwaPelna even when ADR_NAZWA_PELNA holds text.
            if(ignorujNazwePelna && adres.Typ != TypAdresuSubiektGT.Glowny)
            {
                adres.NazwaPelna = string.Empty;
            }
            else
            {
                adres.NazwaPelna = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_NAZWA_PELNA"].ToString());
            }

            adres.Telefon = dr["ADR_TELEFON"].ToString();
            adres.Ulica = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_ULICA"].ToString());
            adres.NumerDomu = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_NR_DOM"].ToString());
            adres.NumerLokalu = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_NR_LOKAL"].ToString());
            adres.KodPocztowy = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_KOD"].ToString());
            adres.Miasto = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_MIEJSCOWOSC"].ToString());
            adres.NazwaKraju = dr["ADR_KRAJ_NAZWA"].ToString();


            string kodKrajuZwyczajny = string.Empty;
            if (!string.IsNullOrWhiteSpace(dr["ADR_KRAJ"]?.ToString()))
            {
                kodKrajuZwyczajny = dr["ADR_KRAJ"].ToString();
            }

            // The explicit code wins, and the name lookup runs only when the code is blank and a
            // name exists; when both are blank, KodKraju is left unset.
            if (!string.IsNullOrWhiteSpace(kodKrajuZwyczajny))
            {
                adres.KodKraju = kodKrajuZwyczajny;
            }
            else if(!string.IsNullOrWhiteSpace(adres.NazwaKraju))
            {
                adres.KodKraju = kodyKrajow.SzukajKodu(adres.NazwaKraju);
            }



            return adres;
        }
    }
}
