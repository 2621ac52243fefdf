/*
 * Writes a list of in-memory files into an existing directory under their original names and
 * returns the full paths written, in input order. Before writing, each target path must resolve to
 * a location inside the directory. An existing file with that name is deleted and replaced. If one
 * file fails, the loop stops, and the files written before it stay on disk.
 */
using DorvaTor.Model.BIBLIOTEKA.INTERFEJSY;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using System;
using System.Collections.Generic;
using System.IO;

namespace DorvaTor.Model.BIBLIOTEKA
{
    public class ZapisywaniePliku : IZapisywaniePliku
    {
        public ZapisywaniePliku()
        { }

        public List<String> ZapiszPliki(List<PlikZZawartoscia> pliki, string katalogDocelowy)
        {
            if (String.IsNullOrWhiteSpace(katalogDocelowy))
                throw new ArgumentException("Wymagane jest podanie ścieżki  do katalogu w którym ma zostać zapisany plik");
            if (!Directory.Exists(katalogDocelowy))
                throw new ArgumentException("Podana ścieżka do katalogu : '" + katalogDocelowy + "' nie istnieje");

            List<string> sciezkiDoZapisanychPlikow = new List<string>();

            foreach (PlikZZawartoscia p in pliki)
            {
                string sciezkaDoPliku = System.IO.Path.Combine(katalogDocelowy, p.DaneNaglowkowe.NazwaOryginalna);
                // For directory C:\out, the name "..\x.txt" resolves to C:\x.txt, which lacks the
                // prefix C:\out\ and is rejected before anything is written.
                if (!CzyWKatalogu(katalogDocelowy, sciezkaDoPliku))
                    throw new ArgumentException("Nazwa pliku '" + p.DaneNaglowkowe.NazwaOryginalna + "' wskazuje poza katalog docelowy");
                if (System.IO.File.Exists(sciezkaDoPliku))
                    System.IO.File.Delete(sciezkaDoPliku);
                System.IO.File.WriteAllBytes(sciezkaDoPliku, p.Zawartosc);
                sciezkiDoZapisanychPlikow.Add(sciezkaDoPliku);
            }

            return sciezkiDoZapisanychPlikow;
        }

        private static bool CzyWKatalogu(string katalog, string sciezka)
        {
            // The appended separator stops a sibling path such as C:\out2\a from passing as inside
            // C:\out.
            string pelnyKatalog = Path.GetFullPath(katalog).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string pelnaSciezka = Path.GetFullPath(sciezka);
            // The comparison ignores case, and the length test requires something after the
            // prefix, so the directory itself never counts as a file inside it.
            return pelnaSciezka.StartsWith(pelnyKatalog, StringComparison.OrdinalIgnoreCase)
                && pelnaSciezka.Length > pelnyKatalog.Length;
        }
    }
}
