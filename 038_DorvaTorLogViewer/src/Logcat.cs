/*
 * Turns one log text line into a ZdarzenieDoLogu by removing fields from its front in a fixed
 * order: an 18-character timestamp, a two-character level tag, a class name up to the first colon,
 * and then the message. WyznaczTyp maps the tag to a TypLogu.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorvaTor.LogViewer
{
    public class Logcat
    {

        public static ZdarzenieDoLogu OdczytajWiersz(string wiersz)
        {
            var zdarzenie = new ZdarzenieDoLogu();

            zdarzenie.Blob = wiersz;

            // A line shorter than 18 characters throws here, and a prefix that does not fit the
            // format throws in ParseExact; neither is caught.
            var textDaty = wiersz.Substring(0, 18);

            var format = "MM-dd HH:mm:ss.fff";
            CultureInfo provider = CultureInfo.InvariantCulture;

            zdarzenie.Data = DateTime.ParseExact(textDaty, format, provider);

            var resztaWiersza = wiersz.Remove(0, textDaty.Length).Trim();

            var typ = resztaWiersza.Substring(0, 2);

            resztaWiersza = resztaWiersza.Remove(0, typ.Length).Trim();


            zdarzenie.Typ = WyznaczTyp(typ.ToUpper());

            // The match keeps the colon, so a rest of "Tag: boom" gives NazwaKlasy "Tag:" and
            // Wiadomosc "boom". With no colon the name is empty and the whole rest becomes the
            // message.
            zdarzenie.NazwaKlasy = Regex.Match(resztaWiersza, @"^[^:]+:").Value;

            resztaWiersza = resztaWiersza.Remove(0, zdarzenie.NazwaKlasy.Length).Trim();

            zdarzenie.Wiadomosc = resztaWiersza;

            return zdarzenie;
        }

        private static TypLogu WyznaczTyp(string typ)
        {
            typ = typ.ToUpper();
            switch (typ)
            {
                case "E/":return TypLogu.bladStandardowy;
                case "I/":
                case "D/":
                case "V/":return TypLogu.wiadomoscStandardowa;
                case "W/": return TypLogu.ostrzezenie;
                // Any tag other than the five listed, in either letter case, gets brakTypu.
                default: return TypLogu.brakTypu;

            }   
        }

    }
}
