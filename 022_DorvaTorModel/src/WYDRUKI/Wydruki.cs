/*
 * Saves the label files from a preparation state to disk, then prints or opens them.
 * ZapiszEtykiety writes each returned label under a name built from the standardised object number
 * and its index. The list of paths it returns is the input DrukujLubOtworzEtykiety expects.
 * Printing picks a route by file extension: PDFs go through SumatraPDF, while PNG and GIF files go
 * through PlikObrazka. A blank printer name makes each file open instead of print.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using DorvaTor.Model.COMON;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.WYDRUKI;
using DorvaTor.Utils;

namespace DorvaTor.Model.WYDRUKI
{
    public class Wydruki
    {
        public static List<string> ZapiszEtykiety(StanPrzygotowaniaListuZEtykietami stan, string numerObiektu, string katalogZapisu)
        {
            var plikiEtykiet = new List<string>();
            for (int i = 0; i < stan.Pliki.Count; i++)
            {
                var zwroconaEtykieta = stan.Pliki[i];
                var numer = StringUtils.Standaryzuj(numerObiektu, false);
                // Rodzaj becomes the file extension, which later decides how the file is printed.
                // For example, number "ABC", index 1 and Rodzaj "pdf" give "ABC_1.pdf". The index
                // keeps names distinct when one object has several labels.
                string plikZEtykietA = Path.Combine(katalogZapisu, string.Format("{0}_{1}.{2}", numer, i, zwroconaEtykieta.Rodzaj));

                PDF.Zapisz(zwroconaEtykieta.Zawartosc, plikZEtykietA);
                plikiEtykiet.Add(plikZEtykietA);
            }

            return plikiEtykiet;
        }

        public static void DrukujLubOtworzEtykiety(string drukarka, List<string> listaPlikowDoWydruku)
        {
            if (listaPlikowDoWydruku == null)
            {
                throw new ArgumentNullException("listaPlikowDoWydruku");
            }
            if (!listaPlikowDoWydruku.Any())
            {
                throw new ArgumentException("Lista plików do wydruku jest pusta", "listaPlikowDoWydruku");
            }

            // Files are handled in list order, so an unsupported extension throws only after the
            // earlier files were already printed or opened.
            foreach (string plik in listaPlikowDoWydruku) {
                var fileInfo = new FileInfo(plik);
                // ToUpper makes the comparison ignore case, so ".pdf" and ".PDF" both match.
                if (fileInfo.Extension.ToUpper() == ".PDF") {
                    WydrukujPdf(drukarka, plik);
                }
                else if (fileInfo.Extension.ToUpper() == ".PNG") {
                    WydrukujObrazek(drukarka, plik, ImageFormat.Png);
                }
                else if (fileInfo.Extension.ToUpper() == ".GIF") {
                    WydrukujObrazek(drukarka, plik, ImageFormat.Gif);
                }
                else
                {
                    throw new NotImplementedException("Brak obsługi wydruku plików o rozszeżeniu: " + fileInfo.Extension);
                }
            }
        }

        static void WydrukujObrazek(string drukarka, string plik, ImageFormat format)
        {

            var plikObrazka = new PlikObrazka(plik, format);
            if (!string.IsNullOrWhiteSpace(drukarka))
            {
                plikObrazka.Drukuj(drukarka);
                return;
            }
            PlikObrazka.Otworz(plik);
        }

        static void WydrukujPdf(string drukarka, string plik) {
            if (!string.IsNullOrWhiteSpace(drukarka)) {
                // SumatraPDF.exe must sit in the same directory as the executing assembly.
                var sumatraPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SumatraPDF.exe");
                PDF.DrukujSumatra(plik, drukarka, sumatraPath);
                return;
            }
            PDF.Otworz(plik);
        }
    }
}
