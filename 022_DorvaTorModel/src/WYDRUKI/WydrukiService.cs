/*
 * Prints carrier label files of the PDF, GIF, PNG and ZPL kinds, either on a named printer or as
 * an on-screen preview, choosing a handler from the label's kind. The constructor fixes the
 * configuration: the PDF program, the copy-saving mode, the copy folder and the temporary folder.
 * Wydrukuj validates its input and dispatches. The PDF and image kinds are handed to Drukowanie
 * together with the copy settings. ZPL is handled here: an optional copy is saved, a temporary
 * file is written, and then the text goes to the printer or the temporary file is opened.
 */
using System;
using System.IO;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using RodzajPlikuEtykiety = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety;
using ZwroconaEtykieta = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta;

namespace DorvaTor.Model.WYDRUKI
{
    public class WydrukiService
    {
        private SposobZapisuEtykiety _sposobZapisuEtykiety;
        private string _sciezkaDoZapisuKopii;
        private string _katalogTymczasowychWydrukow;
        private DaneProgramuPdf _programPdf;

        /// <summary>
        /// Values are stored without checks, so a null path only causes trouble later, when a file
        /// is written.
        /// </summary>
        public WydrukiService(DaneProgramuPdf programPdf, SposobZapisuEtykiety sposobZapisuEtykiety, string sciezkaDoZapisuKopii, string katalogTymczasowychWydrukow)
        {
            _programPdf = programPdf;
            _sposobZapisuEtykiety = sposobZapisuEtykiety;
            _sciezkaDoZapisuKopii = sciezkaDoZapisuKopii;
            _katalogTymczasowychWydrukow = katalogTymczasowychWydrukow;
        }

        /// <summary>
        /// Informuje czy powinna byc zapisana kopia zapisu (na podstawie AdminPrefs)
        /// </summary>
        public bool CzyZapisacKopie
        {
            // A copy is wanted only when the mode is not Brak and a non-blank path is set. For
            // example, a set mode with the path " " still gives false.
            get { return _sposobZapisuEtykiety != SposobZapisuEtykiety.Brak && !string.IsNullOrWhiteSpace(_sciezkaDoZapisuKopii); }
        }

        /// <summary>
        /// Uruchamia odpowiednią metodę na wydrukowanie pliku, na podstawie rodzaju pliku
        /// </summary>
        /// <param name="plik">Plik do wydrukowania</param>
        /// <param name="naDrukarce">informuje czy na drukarce, czy na podglądzie</param>
        /// <param name="nazwaDrukarki">nazwa drukarki na, którą należy wydrukować</param>
        public void Wydrukuj(ZwroconaEtykieta plik, bool naDrukarce, string nazwaDrukarki)
        {
            if (plik == null) throw new ArgumentNullException("plik");
            // A printer name is required only for real printing. A preview needs none.
            if (naDrukarce && string.IsNullOrEmpty(nazwaDrukarki)) throw new ArgumentException("Aby wydrukować plik na drukarce należy podać jej nazwę - nazwaDrukarki");
            // Empty content is rejected before dispatch, so every handler receives at least one
            // byte.
            if (plik.Zawartosc == null || plik.Zawartosc.Length == 0) throw new ArgumentException("Brak zawartości w pliku, który  ma zostać wydrukowany");

            switch (plik.Rodzaj)
            {
                case RodzajPlikuEtykiety.Pdf:
                    DrukujPdf(plik, naDrukarce, nazwaDrukarki);
                    break;
                case RodzajPlikuEtykiety.Gif:
                    DrukujGif(plik, naDrukarce, nazwaDrukarki);
                    break;
                case RodzajPlikuEtykiety.Png:
                    DrukujPng(plik, naDrukarce, nazwaDrukarki);
                    break;
                case RodzajPlikuEtykiety.Zpl:
                    DrukujZpl(plik, naDrukarce, nazwaDrukarki);
                    break;

                default:
                    // Any kind not listed above ends here, and its name appears in the message.
                    throw new InvalidOperationException(string.Format("Brak mechanizmu wydruku plików o rodzaju: {0}", plik.Rodzaj));
            }
        }

        /// <summary>
        /// Drukowanie pliku ZPL (tekstowego)
        /// </summary>
        private void DrukujZpl(ZwroconaEtykieta plik, bool naDrukarce, string nazwaDrukarki)
        {
            // The copy is saved before the temporary file and the print, so it exists even if
            // printing fails later.
            if (CzyZapisacKopie)
            {
                ZapiszKopie(plik);
            }

            // The temporary file is written in both modes, but only the preview branch opens it.
            var nazwaTymczasowaPliku = ZapiszPlikTymczasowy(plik);

            var tekstZpl = ZplHelpers.Konwertuj(plik.Zawartosc);

            if (naDrukarce)
            {
                RawPrinterHelper.SendStringToPrinter(nazwaDrukarki, tekstZpl);
            }
            else
            {
                PlikHelpers.Otworz(nazwaTymczasowaPliku);
            }
        }

        /// <summary>
        /// Zapisuje kopię wydruku (w oryginalnej postaci) w miejscu zapisu kopii wydruku
        /// </summary>
        /// <param name="plik"></param>
        private void ZapiszKopie(ZwroconaEtykieta plik)
        {
            // The copy is named from the parcel number and the kind's enum name, for example
            // "123.Zpl". FileMode.Append means printing the same parcel again adds its bytes to
            // the end of the existing copy instead of replacing it.
            BinaryWriter writer = new BinaryWriter(new FileStream(Path.Combine(_sciezkaDoZapisuKopii, string.Format("{0}.{1}", plik.NumerPaczki, plik.Rodzaj)), FileMode.Append, FileAccess.Write));

            writer.Write(plik.Zawartosc);
            writer.Close();
        }

        /// <summary>
        /// Zapisuje plik w katalogu wydruków tymczasowych
        /// </summary>
        public string ZapiszPlikTymczasowy(ZwroconaEtykieta plik)
        {
            // Uses the temporary folder fixed in the constructor.
            return ZapiszPlikTymczasowy(plik.NumerPaczki, plik.Zawartosc, plik.Rodzaj, _katalogTymczasowychWydrukow);
        }

        /// <summary>
        /// Zapisuje plik w katalogu wydruków tymczasowych i zwraca ścieżkę do niego
        /// </summary>
        public string ZapiszPlikTymczasowy(string prefiksNazwy, byte[] zawartoscPliku, RodzajPlikuEtykiety rodzaj, string folderWydruku)
        {
            // The name is built as prefix, "_", an 18-digit yyyyMMddHHmmssffff local timestamp,
            // "_", a new GUID, and then "." plus the kind's enum name, so repeated prints of one
            // parcel get distinct names.
            var nazwaPliku = prefiksNazwy + '_' + DateTime.Now.ToString("yyyyMMddHHmmssffff") + '_' + Guid.NewGuid() + string.Format(".{0}", rodzaj);
            var nazwaPelnaPliku = Path.Combine(folderWydruku, nazwaPliku);
            var fileInfo = new FileInfo(nazwaPelnaPliku);

            // Deleting any existing file first means OpenOrCreate starts from empty, so a longer
            // old file cannot leave trailing bytes behind.
            if (fileInfo.Exists) fileInfo.Delete();

            FileStream fs = new FileStream(fileInfo.FullName, FileMode.OpenOrCreate);
            try
            {
                // zawartoscPliku must not be null. Every byte is written in one call.
                fs.Write(zawartoscPliku, 0, zawartoscPliku.Length);
                fs.Close();
            }
            finally
            {
                // The finally block releases the handle even when the write throws. Closing twice
                // is harmless.
                fs.Close();
            }

            // A fresh FileInfo is created because an existing instance keeps its earlier Exists
            // state.
            var fileInfoPoZapisie = new FileInfo(fileInfo.FullName);

            if (!fileInfoPoZapisie.Exists) throw new InvalidOperationException("Plik był zapisywany, ale nie istnieje: " + fileInfo.FullName);

            // The path returned is the combined one, not FullName, so a relative folder gives a
            // relative path.
            return nazwaPelnaPliku;
        }

        private void DrukujPng(ZwroconaEtykieta plik, bool naDrukarce, string nazwaDrukarki)
        {
            // PNG and GIF differ only in the ImageFormat passed. Copy saving is left to Drukowanie
            // through the path and mode.
            Drukowanie.WydrukujEtykieteZObrazka(new PlikObrazka(plik.Zawartosc, System.Drawing.Imaging.ImageFormat.Png), plik.NumerPaczki, naDrukarce, nazwaDrukarki, _sciezkaDoZapisuKopii, _sposobZapisuEtykiety);
        }

        private void DrukujGif(ZwroconaEtykieta plik, bool naDrukarce, string nazwaDrukarki)
        {
            Drukowanie.WydrukujEtykieteZObrazka(new PlikObrazka(plik.Zawartosc, System.Drawing.Imaging.ImageFormat.Gif), plik.NumerPaczki, naDrukarce, nazwaDrukarki, _sciezkaDoZapisuKopii, _sposobZapisuEtykiety);
        }

        private void DrukujPdf(ZwroconaEtykieta plik, bool naDrukarce, string nazwaDrukarki)
        {
            // Unlike the image kinds, PDF printing also receives the configured PDF program.
            Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, plik.NumerPaczki, naDrukarce, nazwaDrukarki, _sciezkaDoZapisuKopii, _sposobZapisuEtykiety, _programPdf);
        }
    }
}
