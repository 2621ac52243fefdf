/*
 * Opens an existing file with the program started for its path, after rejecting a blank name or a
 * missing file with different exception types.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace DorvaTor.Model.WYDRUKI
{
    public class PlikHelpers
    {
        public static void Otworz(string nazwaPliku)
        {
            if (string.IsNullOrWhiteSpace(nazwaPliku)) throw new ArgumentException("Brak podanej nazwy pliku do otwarcia '" + nazwaPliku + "'");
            if (!File.Exists(nazwaPliku)) throw new ApplicationException("Nie odnaleziono pliku z etykietą: " + nazwaPliku);

            var process = new Process
            {
                StartInfo = { FileName = nazwaPliku }
            };

            process.Start();
        }
    }
}
