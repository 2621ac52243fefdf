/*
 * Sends label and document bytes to disk, to an optional copy folder, to a printer or to the
 * system viewer. PDF content goes through ModelSTD.WYDRUKI.PDF: it is saved into the application's
 * Wydruki folder and then printed or opened. Image content goes through PlikObrazka. The label
 * methods follow the same decision chain. A copy is written unless the mode is Brak or the copy
 * path is blank. Printing or opening is skipped in TylkoKopia mode. Otherwise the file goes to the
 * named printer, to the default printer when the name is blank, or is opened when printing is off.
 * DrukujPliki routes each returned label to the PDF or image method by its kind.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDRUKI;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;

namespace DorvaTor.Model.WYDRUKI
{
    public class Drukowanie
    {
        /// <summary>
        /// The copy is written before the working file. The working file is saved, and then printed
        /// or opened, only when the mode is not TylkoKopia and PDF.Zapisz returns true. For
        /// example, TylkoKopia with copy path "C:\kopie" and number "123" writes only
        /// C:\kopie\123.pdf.
        /// </summary>
        public static void WydrukujEtykietePdf(byte[] dokumentDoWydruku, string numerListu, bool wysylajNaDrukarke, string nazwaDrukarki, string sciezkaKopii, SposobZapisuEtykiety sposobZapisuKopii, DaneProgramuPdf programDoWydruku)
        {
            // temp is filled by the out parameter of PDF.Zapisz and is read only inside the
            // success branch.
            string temp = string.Empty;
            if (sposobZapisuKopii != SposobZapisuEtykiety.Brak && !string.IsNullOrWhiteSpace(sciezkaKopii))
            {
                ZapiszKopie(dokumentDoWydruku, sciezkaKopii, numerListu);
            }
            // The && short-circuits, so in TylkoKopia mode PDF.Zapisz is never called and no
            // working file is created.
            if (sposobZapisuKopii != SposobZapisuEtykiety.TylkoKopia && ModelSTD.WYDRUKI.PDF.Zapisz("etykieta_" + numerListu, dokumentDoWydruku, out temp, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki)))
            {
                if (wysylajNaDrukarke && !string.IsNullOrWhiteSpace(nazwaDrukarki))
                {
                    // programDoWydruku is dereferenced only in the two printing branches; the
                    // open-for-viewing branch does not read it.
                    ModelSTD.WYDRUKI.PDF.Drukuj(temp, nazwaDrukarki, programDoWydruku.Rodzaj, programDoWydruku.SciezkaDoPlikuExe);
                }
                else if (wysylajNaDrukarke && string.IsNullOrWhiteSpace(nazwaDrukarki))
                {
                    // When printing is requested but no printer name is given, the label falls
                    // back to the default printer.
                    string domyslnaDrukarka = DrukarkiService.GetDomyslnaDrukarka();
                    ModelSTD.WYDRUKI.PDF.Drukuj(temp, domyslnaDrukarka, programDoWydruku.Rodzaj, programDoWydruku.SciezkaDoPlikuExe);
                }
                else
                {
                    ModelSTD.WYDRUKI.PDF.Otworz(temp);
                }
            }
        }

        /// <summary>
        /// Removes any earlier numerListu.gif from the Wydruki folder, then hands the bytes as a
        /// GIF image to WydrukujEtykieteZObrazka.
        /// </summary>
        public static void WydrukujEtykieteGif(byte[] dokumentDoWydruku, string numerListu, bool wysylajDoDrukarki, string nazwaDrukarki, string sciezkaKopii, SposobZapisuEtykiety sposobZapisuKopii)
        {
            string temp = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), numerListu + ".gif");
            if (File.Exists(temp)) File.Delete(temp);
            WydrukujEtykieteZObrazka(new PlikObrazka(dokumentDoWydruku, ImageFormat.Gif), numerListu, wysylajDoDrukarki, nazwaDrukarki, sciezkaKopii, sposobZapisuKopii);
        }

        /// <summary>
        /// A blank name is replaced by a new GUID in "N" format, 32 hex digits without hyphens.
        /// That name is used for both the working file and the copy. The extension is the text of
        /// obraz.Format. Unlike the PDF path, the working image is saved even in TylkoKopia mode.
        /// </summary>
        public static void WydrukujEtykieteZObrazka(PlikObrazka obraz, string nazwaPliku, bool wysylajDoDrukarki, string nazwaDrukarki, string sciezkaKopii, SposobZapisuEtykiety sposobZapisuKopii)
        {
            if (string.IsNullOrWhiteSpace(nazwaPliku)) nazwaPliku = Guid.NewGuid().ToString("N");
            string natwaClean = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), nazwaPliku + "." + obraz.Format);
            // An existing file with the same name is deleted first, so the new image replaces it.
            if (File.Exists(natwaClean)) File.Delete(natwaClean);
            obraz.Zapisz(natwaClean);
            if (sposobZapisuKopii != SposobZapisuEtykiety.Brak && !string.IsNullOrWhiteSpace(sciezkaKopii))
            {
                // The copy is written from obraz.GetByte() with the same base name and format
                // extension as the working file.
                ZapiszKopie(obraz.GetByte(), sciezkaKopii, nazwaPliku, obraz.Format.ToString());
            }
            if (sposobZapisuKopii != SposobZapisuEtykiety.TylkoKopia)
            {
                if (wysylajDoDrukarki && !string.IsNullOrWhiteSpace(nazwaDrukarki))
                {
                    obraz.Drukuj(nazwaDrukarki);
                }
                else if (wysylajDoDrukarki && string.IsNullOrWhiteSpace(nazwaDrukarki))
                {
                    string domyslnaDrukarka = DrukarkiService.GetDomyslnaDrukarka();
                    obraz.Drukuj(domyslnaDrukarka);
                }
                else
                {
                    PlikObrazka.Otworz(natwaClean);
                }
            }
        }

        /// <summary>
        /// Backslashes, slashes and hyphens become underscores so the number can sit in a file
        /// name. For example, "DPP/12-3" gives the prefix "dpp_DPP_12_3_". numerDpp must not be
        /// null because Replace is called on it. This path has no copy handling, and nothing is
        /// printed if the save fails.
        /// </summary>
        public static void WydrukujDpp(byte[] dokumentDoWydruku, string numerDpp, bool wysylajDoDrukarki, string nazwaDrukarki, int iloscKopii, DaneProgramuPdf programDoWydruku)
        {
            numerDpp = numerDpp.Replace("\\", "_");
            numerDpp = numerDpp.Replace("/", "_");
            numerDpp = numerDpp.Replace("-", "_");
            string temp = string.Empty;
            var czyzapisano = PDF.Zapisz("dpp_" + numerDpp + "_", dokumentDoWydruku, out temp, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki));
            if (czyzapisano)
            {
                WydrukujDpp(temp, wysylajDoDrukarki, nazwaDrukarki, iloscKopii, programDoWydruku);
            }
        }

        /// <summary>
        /// Sends the whole file once per copy, so iloscKopii 3 means three print calls. With
        /// iloscKopii 0 or less and printing on, nothing is printed and nothing is opened.
        /// </summary>
        public static void WydrukujDpp(string sciezkaDoPliku, bool wysylajDoDrukarki, string nazwaDrukarki, int iloscKopii, DaneProgramuPdf programDoWydruku)
        {
            if (wysylajDoDrukarki && !string.IsNullOrWhiteSpace(nazwaDrukarki))
            {
                for (int i = 0; i < iloscKopii; i++)
                {
                    ModelSTD.WYDRUKI.PDF.Drukuj(sciezkaDoPliku, nazwaDrukarki, programDoWydruku.Rodzaj, programDoWydruku.SciezkaDoPlikuExe);
                }
            }
            else if (wysylajDoDrukarki && string.IsNullOrWhiteSpace(nazwaDrukarki))
            {
                // The default printer is looked up once, before the loop, and reused for every
                // copy.
                string domyslnaDrukarka = DrukarkiService.GetDomyslnaDrukarka();
                for (int i = 0; i < iloscKopii; i++)
                {
                    ModelSTD.WYDRUKI.PDF.Drukuj(sciezkaDoPliku, domyslnaDrukarka, programDoWydruku.Rodzaj, programDoWydruku.SciezkaDoPlikuExe);
                }
            }
            else
            {
                ModelSTD.WYDRUKI.PDF.Otworz(sciezkaDoPliku);
            }
        }

        public static void WydrukujPlik(string pelnaSciezka, bool wysylajDoDrukarki, string nazwaDrukarki, string sciezkaKopii, SposobZapisuEtykiety sposobZapisuKopii, string numerListu, DaneProgramuPdf programDoWydruku)
        {
            // A missing source file throws before any copy is made or anything is printed.
            if (!new FileInfo(pelnaSciezka).Exists)
                throw new InvalidOperationException("Scieżka do pliku z etkietą nie istnieje: " + pelnaSciezka);
            if (sposobZapisuKopii != SposobZapisuEtykiety.Brak && !string.IsNullOrWhiteSpace(sciezkaKopii))
            {
                // The copy is always named numerListu.pdf, whatever the extension of the source
                // file.
                ZapiszKopie(pelnaSciezka, sciezkaKopii, numerListu);
            }
            if (sposobZapisuKopii != SposobZapisuEtykiety.TylkoKopia)
            {
                if (wysylajDoDrukarki && !string.IsNullOrWhiteSpace(nazwaDrukarki))
                {
                    ModelSTD.WYDRUKI.PDF.Drukuj(pelnaSciezka, nazwaDrukarki, programDoWydruku.Rodzaj, programDoWydruku.SciezkaDoPlikuExe);
                }
                else if (wysylajDoDrukarki && string.IsNullOrWhiteSpace(nazwaDrukarki))
                {
                    string domyslnaDrukarka = DrukarkiService.GetDomyslnaDrukarka();
                    ModelSTD.WYDRUKI.PDF.Drukuj(pelnaSciezka, domyslnaDrukarka, programDoWydruku.Rodzaj, programDoWydruku.SciezkaDoPlikuExe);
                }
                else
                {
                    ModelSTD.WYDRUKI.PDF.Otworz(pelnaSciezka);
                }
            }
        }

        #region --- metody wewnętrzne ---

        /// <summary>
        /// Writes the bytes to numerListu.pdf in the target folder through the PDF helper.
        /// </summary>
        static void ZapiszKopie(byte[] etykieta, string sciezkaDocelowa, string numerListu)
        {
            string nazwaPliku = Path.Combine(sciezkaDocelowa, numerListu + ".pdf");
            ModelSTD.WYDRUKI.PDF.Zapisz(etykieta, nazwaPliku);
        }

        static void ZapiszKopie(byte[] etykieta, string sciezkaDocelowa, string numerListu, string rozszezenie)
        {
            // FileMode.Create truncates an existing file with this name, so a repeated copy
            // overwrites the earlier one.
            var writer = new BinaryWriter(new FileStream(Path.Combine(sciezkaDocelowa, numerListu + "." + rozszezenie), FileMode.Create, FileAccess.Write));
            writer.Write(etykieta);
            writer.Close();
        }

        static void ZapiszKopie(string sciezkaDoEtykiety, string sciezkaDocelowa, string numerListu)
        {
            FileInfo kopiowany = new FileInfo(sciezkaDoEtykiety);
            string nazwaPliku = Path.Combine(sciezkaDocelowa, numerListu + ".pdf");
            // The second argument true lets CopyTo overwrite an existing copy.
            kopiowany.CopyTo(nazwaPliku, true);
        }

        #endregion --- metody wewnętrzne ---

        /// <summary>
        /// Processes the labels in list order and routes each by its kind. PDF labels go to
        /// WydrukujEtykietePdf, and PNG and GIF labels are wrapped as images. A GIF label is
        /// resized first when CzySkalowanieObrazka is true.
        /// </summary>
        public static void DrukujPliki(List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> pliki, bool wysylajDoDrukarki, string nazwaDrukarki, SposobZapisuEtykiety sposobZapisuKopiiEtykiety, string siezkaZapisuKopiiEtykiety, DaneProgramuPdf programDoWydruku)
        {
            foreach (var plik in pliki)
            {
                if (plik.Rodzaj == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf)
                {
                    WydrukujEtykietePdf(plik.Zawartosc, plik.NumerPaczki, wysylajDoDrukarki, nazwaDrukarki, siezkaZapisuKopiiEtykiety, sposobZapisuKopiiEtykiety, programDoWydruku);
                }
                else if (plik.Rodzaj == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Png)
                {
                    PlikObrazka generowaniewlkiyfiklu = new PlikObrazka(plik.Zawartosc, ImageFormat.Png);
                    WydrukujEtykieteZObrazka(generowaniewlkiyfiklu, plik.NumerPaczki, wysylajDoDrukarki, nazwaDrukarki, siezkaZapisuKopiiEtykiety, sposobZapisuKopiiEtykiety);
                }
                else if (plik.Rodzaj == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Gif)
                {
                    PlikObrazka rysunek = new PlikObrazka(plik.Zawartosc, ImageFormat.Gif);
                    if (plik.CzySkalowanieObrazka())
                    {
                        rysunek.UstawSkalowanie(plik.PrzeskalujObrazek.NowaSzerokosc, plik.PrzeskalujObrazek.NowaWysokosc);
                    }
                    WydrukujEtykieteZObrazka(rysunek, plik.NumerPaczki, wysylajDoDrukarki, nazwaDrukarki, siezkaZapisuKopiiEtykiety, sposobZapisuKopiiEtykiety);
                }
                else
                {
                    // An unsupported kind stops the loop, but labels earlier in the list have
                    // already been copied, printed or opened.
                    throw new InvalidOperationException("Wyduk rodzaju pliku: " + plik.Rodzaj + " nie jest wspierany");
                }
            }
        }
    }
}
