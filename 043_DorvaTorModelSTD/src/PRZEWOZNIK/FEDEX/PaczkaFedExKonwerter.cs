/*
 * Turns package data into a RekordPaczkiFedEx, either from a DataRow of the package table or from
 * an Opakowanie. Konwertuj reads each KPPFedEx column as text and parses it. KonwertujOpakowanie
 * copies the weight and the rounded dimensions, then picks a package kind.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Data;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    public static class PaczkaFedExKonwerter
    {
        public static RekordPaczkiFedEx Konwertuj(DataRow wierszPaczki)
        {
            // Each cell goes through ToString before parsing, so a DBNull cell yields an empty
            // string and the parse throws FormatException.
            var idListu = Convert.ToInt32(wierszPaczki[KPPFedEx.LIST_ID].ToString());
            // The column must hold integer text; any non-zero number becomes true, so "1" and "2"
            // both give true, and "0" gives false.
            var czyKsztalt = Convert.ToBoolean(Convert.ToInt32(wierszPaczki[KPPFedEx.CZY_KSZTALT].ToString()));
            var dlugosc = Convert.ToInt32(wierszPaczki[KPPFedEx.DLUGOSC].ToString());
            var numerPaczki = wierszPaczki[KPPFedEx.NUMER_PP].ToString();
            var numerExt = wierszPaczki[KPPFedEx.NR_EXT].ToString();
            // The cast accepts any integer without checking that it is a defined RodzajPaczki
            // member.
            var typ = (RodzajPaczki)Convert.ToInt32(wierszPaczki[KPPFedEx.TYP].ToString());
            var szerokosc = Convert.ToInt32(wierszPaczki[KPPFedEx.SZEROKOSC].ToString());
            // decimal.Parse follows the current culture, so the decimal separator it expects
            // depends on the culture in effect.
            var waga = decimal.Parse(wierszPaczki[KPPFedEx.WAGA].ToString());
            var wagaGabarytowa = decimal.Parse(wierszPaczki[KPPFedEx.WAGA_GABARYTOWA].ToString());
            var wysokosc = Convert.ToInt32(wierszPaczki[KPPFedEx.WYSOKOSC].ToString());

            return new RekordPaczkiFedEx(idListu, numerPaczki, waga, typ, dlugosc,
                szerokosc, wysokosc, czyKsztalt, wagaGabarytowa, numerExt);
        }

        public static RekordPaczkiFedEx KonwertujOpakowanie(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            // A null Opakowanie yields a default RekordPaczkiFedEx rather than an exception.
            if (opakowanie == null)
                return new RekordPaczkiFedEx();

            RekordPaczkiFedEx paczka = new RekordPaczkiFedEx();

            paczka.Waga = opakowanie.Waga;
            paczka.Dlugosc = ZaokraglanieStd.WGoreDoCalkowitej((opakowanie.Wymiary.Dlugosc));
            paczka.Szerokosc = ZaokraglanieStd.WGoreDoCalkowitej((opakowanie.Wymiary.Szerokosc));
            paczka.Wysokosc = ZaokraglanieStd.WGoreDoCalkowitej((opakowanie.Wymiary.Wysokosc));
            paczka.CzyKsztalt = opakowanie.CzyNiestandard;
            // Paczka is the fallback kind; it stays only when IdRodzajuOpakowania is zero or
            // negative.
            paczka.Rodzaj = RodzajPaczki.Paczka;

            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                // mapowania is used only on this branch, so it may be null when no kind id is set;
                // here the mapping must return a RodzajPaczkiInterfejsuFedEx for the id and the
                // FedEx interface, or the cast throws.
                var rodzajFedexInterfejs = (RodzajPaczkiInterfejsuFedEx)mapowania.GetTyp<RodzajPaczkiInterfejsuFedEx>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.FedEx);
                paczka.Rodzaj = rodzajFedexInterfejs.Typ;
            }

            return paczka;
        }
    }
}
