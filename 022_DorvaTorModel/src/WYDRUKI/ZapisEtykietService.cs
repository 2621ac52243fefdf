/*
 * Writes every label file from stan.Pliki into katalogZapisu and returns their full paths in list
 * order. Each name joins the standardized object number, a list prefix, the label's index and its
 * kind as the extension.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.Collections.Generic;
using System.IO;

namespace DorvaTor.Model.WYDRUKI
{
    public class ZapisEtykietService
    {
        public static List<string> ZapiszEtykiety(StanPrzygotowaniaListuZEtykietami stan, string numerObiektu, string numerListu, string katalogZapisu)
        {
            // A blank list number is replaced by a timestamp in "yyyy-MM-ddHHmmssfff" format, so
            // calls in different milliseconds get different names.
            string listPrefix = string.IsNullOrWhiteSpace(numerListu) ? DateTime.Now.ToString("yyyy-MM-ddHHmmssfff") : UTILS.StringUtils.Standaryzuj(numerListu, false);
            string numerObiektuStandaryzowany = UTILS.StringUtils.Standaryzuj(numerObiektu, false);
            List<string> zapisaneNazwy = new List<string>();
            for (int i = 0; i < stan.Pliki.Count; i++)
            {
                var etykieta = stan.Pliki[i];
                // If the standardized values are "A1" and "L9", the first label of kind Pdf is
                // named "A1_L9_0.Pdf".
                string nazwaPliku = string.Format("{0}_{1}_{2}.{3}", numerObiektuStandaryzowany, listPrefix, i, etykieta.Rodzaj);
                string sciezka = Path.Combine(katalogZapisu, nazwaPliku);
                // Every label, whatever its kind, is written through the PDF helper's byte-array
                // save.
                ModelSTD.WYDRUKI.PDF.Zapisz(etykieta.Zawartosc, sciezka);
                zapisaneNazwy.Add(sciezka);
            }
            return zapisaneNazwy;
        }
    }
}
