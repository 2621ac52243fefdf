/*
 * Loads a file from disk into a PlikZZawartoscia, filling the header from FileInfo and reading the
 * whole content into memory as bytes.
 */
using System;
using System.IO;

namespace DorvaTor.ModelSTD.BIBLIOTEKA
{
    public class PlikZZawartosciaLoader
    {
        public static PlikZZawartoscia Wczytaj(string sciezkaPliku)
        {
            FileInfo informacjeOPliku = new FileInfo(sciezkaPliku);
            // A missing path fails early with an InvalidOperationException that names the path,
            // before any read is attempted.
            if (!informacjeOPliku.Exists)
            {
                throw new InvalidOperationException("Plik '" + sciezkaPliku + "' nie istnieje - nie można go wczytać");
            }

            return new PlikZZawartoscia()
            {
                DaneNaglowkowe = new PlikZBazy(informacjeOPliku),
                Zawartosc = File.ReadAllBytes(sciezkaPliku)
            };
        }
    }
}
