/*
 * Turns one text field into a list of Polish-language notes sharing one type code, one note per
 * semicolon-separated part. Rozdziel does the splitting and calls UtworzPojedynczy to build each
 * note.
 */
using DorvaTor.External.Raben.Raben.TmsApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Raben.Raben.KONWERTERY
{
    internal class NoteFactory
    {
        public static List<Description500Type> Rozdziel(string kod, string zawartosc)
        {
            var lst = new List<Description500Type>();

            if (string.IsNullOrWhiteSpace(zawartosc))
                return lst;

            if (!zawartosc.Contains(";"))
                lst.Add(UtworzPojedynczy(kod, zawartosc));
            else
            {
                // Split keeps empty parts and trims nothing, so "a;;b;" gives four notes, two of
                // them empty.
                var tab = zawartosc.Split(';');
                foreach (var nota in tab)
                {
                    lst.Add(UtworzPojedynczy(kod, nota));
                }
            }

            return lst;
        }

        public static Description500Type UtworzPojedynczy(string kod, string zawartosc)
        {
            return new Description500Type()
            {
                languageCode = "PL",
                noteTypeCode = kod,
                Value = zawartosc
            };
        }
    }
}
