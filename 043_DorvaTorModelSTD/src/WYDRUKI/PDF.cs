/*
 * Sends a PDF file to a printer through an external viewer program, opens a file by starting a
 * process with its name, and writes PDF bytes to disk. Drukuj picks one of three launchers by the
 * RodzajProgramuPdf value. Each launcher checks that the PDF exists and then that the viewer
 * executable exists, throwing an exception from KomunikatZOpisemExceptionFactory if either is
 * missing. It then builds that viewer's command line, with the printer name escaped by
 * ZabezpieczArgument, and starts the viewer hidden without waiting for it. Both Zapisz overloads
 * delete any file already at the target path, write the bytes through a FileStream and report
 * whether the file exists afterwards.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDRUKI.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace DorvaTor.ModelSTD.WYDRUKI
{
    public static class PDF
    {
        /// <summary>
        /// A program value that matches none of the three branches prints nothing and throws
        /// nothing.
        /// </summary>
        public static void Drukuj(string nazwaPliku, string nazwaDrukarki, RodzajProgramuPdf program, string sciezkaProgramu)
        {
            if (RodzajProgramuPdf.SumatraPdf == program)
            {
                DrukujSumatra(nazwaPliku, nazwaDrukarki, sciezkaProgramu);
            }
            else if (RodzajProgramuPdf.FoxitReader == program)
            {
                DrukujFoxit(nazwaPliku, nazwaDrukarki, sciezkaProgramu);
            }
            else if (RodzajProgramuPdf.AdobeAcrobat == program)
            {
                DrukujAcrobat(nazwaPliku, nazwaDrukarki, sciezkaProgramu);
            }
        }

        public static void DrukujSumatra(string nazwaPliku, string nazwaDrukarki, string sciezkaSumatra)
        {
            var plikPDF = new System.IO.FileInfo(nazwaPliku);

            if (!plikPDF.Exists)
            {
                throw KomunikatZOpisemExceptionFactory.BrakPlikuEtykietyDoWydruku(plikPDF);
            }

            var aplikacjaDoWydruku = new System.IO.FileInfo(sciezkaSumatra);

            if (!aplikacjaDoWydruku.Exists)
            {
                throw KomunikatZOpisemExceptionFactory.BrakPlikuPrzegladarkiPdfDoWydruku(aplikacjaDoWydruku);
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = aplikacjaDoWydruku.FullName;
            // Sumatra takes the printer name before the file, while the Foxit and Acrobat commands
            // below take the file first and the printer second.
            string command = string.Format("-print-to \"{0}\" \"{1}\"", ZabezpieczArgument(nazwaDrukarki), plikPDF.FullName);
            info.Arguments = command;
            info.CreateNoWindow = true;
            info.ErrorDialog = false;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // With UseShellExecute off, FileName is run directly as an executable, and
            // CreateNoWindow only takes effect in that mode.
            info.UseShellExecute = false;

            // Start returns once the process is launched, so returning from this method does not
            // mean the page has printed, and the viewer's exit code is never read.
            System.Diagnostics.Process.Start(info);
        }

        public static void DrukujFoxit(string sciezkaPliku, string nazwaDrukarki, string sciezkaFoxitReader)
        {
            var plikPDF = new System.IO.FileInfo(sciezkaPliku);

            if (!plikPDF.Exists)
            {
                throw KomunikatZOpisemExceptionFactory.BrakPlikuEtykietyDoWydruku(plikPDF);
            }

            var aplikacjaDoWydruku = new System.IO.FileInfo(sciezkaFoxitReader);

            if (!aplikacjaDoWydruku.Exists)
            {
                throw KomunikatZOpisemExceptionFactory.BrakPlikuPrzegladarkiPdfDoWydruku(aplikacjaDoWydruku);
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = aplikacjaDoWydruku.FullName;
            string command = string.Format("/t \"{0}\" \"{1}\"", plikPDF.FullName, ZabezpieczArgument(nazwaDrukarki));
            info.Arguments = command;
            info.CreateNoWindow = true;
            info.ErrorDialog = false;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;

            System.Diagnostics.Process.Start(info);
        }

        public static void DrukujAcrobat(string sciezkaDoPliku, string nazwaDrukarki, string sciezkaAcrobat)
        {
            var plikPDF = new System.IO.FileInfo(sciezkaDoPliku);

            if (!plikPDF.Exists)
            {
                throw KomunikatZOpisemExceptionFactory.BrakPlikuEtykietyDoWydruku(plikPDF);
            }

            var aplikacjaDoWydruku = new System.IO.FileInfo(sciezkaAcrobat);

            if (!aplikacjaDoWydruku.Exists)
            {
                throw KomunikatZOpisemExceptionFactory.BrakPlikuPrzegladarkiPdfDoWydruku(aplikacjaDoWydruku);
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = aplikacjaDoWydruku.FullName;
            // This command line differs from the Foxit one only by the leading /n switch.
            string command = string.Format("/n /t \"{0}\" \"{1}\"", plikPDF.FullName, ZabezpieczArgument(nazwaDrukarki));
            info.Arguments = command;
            info.CreateNoWindow = true;
            info.ErrorDialog = false;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;

            System.Diagnostics.Process.Start(info);
        }

        /// <summary>
        /// Escapes a value for the Windows command-line quoting rules. Backslashes that precede a
        /// quote are doubled and the quote gets one more backslash, so a"b becomes a\"b and a\"b
        /// becomes a\\\"b. Trailing backslashes are doubled so they cannot escape the closing quote
        /// the caller adds: HP\ becomes HP\\, which "HP\\" parses back to HP\. Null or empty input
        /// is returned unchanged, and string.Format then writes it as "".
        /// </summary>
        private static string ZabezpieczArgument(string wartosc)
        {
            if (string.IsNullOrEmpty(wartosc))
            {
                return wartosc;
            }

            var wynik = Regex.Replace(wartosc, "(\\\\*)\"", "$1$1\\\"");
            return Regex.Replace(wynik, "(\\\\+)$", "$1$1");
        }

        /// <summary>
        /// Otwiera plik etykiety
        /// </summary>
        /// <param name="nazwaPliku"></param>
        public static void Otworz(String nazwaPliku)
        {
            // A null name throws on .Length, an empty one is ignored without error, and a name of
            // a missing file raises ApplicationException carrying that name.
            if (nazwaPliku.Length > 0)
            {
                var poObslugujacePliki = new System.Diagnostics.Process();

                if (File.Exists(nazwaPliku))
                {
                    poObslugujacePliki.StartInfo.FileName = nazwaPliku;
                    poObslugujacePliki.Start();
                }
                else
                {
                    throw new ApplicationException("Nie odnaleziono pliku z etykietą: " + nazwaPliku);
                }
            }
        }

        /// <summary>
        /// Używane np. dla drukowania etykiet paczek INPOST, oraz innych PDF'ów do bezpośredniego drukowania
        /// </summary>
        public static bool Zapisz(string prefiksNazwy, byte[] zawartoscPliku, out string zapisanaNazwa, string folderWydruku)
        {
            // Content is checked for null and the folder for null or empty before anything touches
            // the disk.
            if (zawartoscPliku == null)
            {
                throw new ArgumentNullException("zawartoscPliku");
            }

            if (string.IsNullOrEmpty(folderWydruku))
            {
                throw new ArgumentException("Brak podanej ścieżki do katalogu, w którym ma być zapisany plik.", "folderWydruku");
            }

            prefiksNazwy = StringUtilsStd.Standaryzuj(prefiksNazwy, true, '_');
            // The yyyyMMddHHmmssffff stamp has 18 digits down to a ten-thousandth of a second. Two
            // calls with the same prefix within that span build the same path, and the later
            // call's delete-then-write replaces the earlier file.
            zapisanaNazwa = prefiksNazwy + "_"
                + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")
                + ".pdf";

            zapisanaNazwa = System.IO.Path.Combine(folderWydruku, zapisanaNazwa);

            var plikaRaportu = new System.IO.FileInfo(zapisanaNazwa);

            // The old file is deleted first because FileMode.OpenOrCreate does not truncate:
            // shorter new content written over a longer file would otherwise leave the old
            // trailing bytes.
            if (plikaRaportu.Exists)
            {
                plikaRaportu.Delete();
            }

            var fs = new System.IO.FileStream(plikaRaportu.FullName, System.IO.FileMode.OpenOrCreate);

            // The finally block closes the stream even when Write throws, and a second Close on an
            // already closed FileStream does nothing further.
            try
            {
                fs.Write(zawartoscPliku, 0, zawartoscPliku.Length);
                fs.Close();
            }
            finally
            {
                fs.Close();
            }

            // A fresh FileInfo is used because plikaRaportu keeps the state it read on its first
            // Exists check, before the delete and the write.
            if (new System.IO.FileInfo(plikaRaportu.FullName).Exists)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Zapisuje plik PDF, dozwolone podanie ścieżki bezwzględnej w miejscuZNazwa, a co za tym idzie zapis w pliku docelowym.
        /// </summary>
        public static bool Zapisz(byte[] zawartoscPliku, string miejsceZNazwa)
        {
            // The path goes straight to FileInfo, so a relative miejsceZNazwa resolves against the
            // current working directory. The delete, write, close and existence check then run as
            // in the other overload, but with no argument checks beforehand.
            var plikaRaportu = new System.IO.FileInfo(miejsceZNazwa);

            if (plikaRaportu.Exists)
            {
                plikaRaportu.Delete();
            }

            var fs = new System.IO.FileStream(plikaRaportu.FullName, System.IO.FileMode.OpenOrCreate);

            try
            {
                fs.Write(zawartoscPliku, 0, zawartoscPliku.Length);
                fs.Close();
            }
            finally
            {
                fs.Close();
            }

            if (new System.IO.FileInfo(plikaRaportu.FullName).Exists)
            {
                return true;
            }

            return false;
        }
    }
}
