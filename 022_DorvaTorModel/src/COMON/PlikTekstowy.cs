/*
 * Reads or writes a whole text file by name inside the application directory returned by
 * Serializacja.GetKatalogAplikacji for the chosen location.
 */
using System.IO;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    public static class PlikTekstowy
    {
        public static string Odczytaj(MiejsceZapisu miejsce, string nazwaPliku)
        {
            string pelnaSciezkaDointegracji = Path.Combine(Serializacja.GetKatalogAplikacji(miejsce), nazwaPliku);

            // A missing file yields an empty string, so a caller cannot tell a missing file from
            // an empty one. Zapisz creates or overwrites the file but throws if the directory
            // itself does not exist.
            if (File.Exists(pelnaSciezkaDointegracji))
                return File.ReadAllText(pelnaSciezkaDointegracji);
            else
                return string.Empty;
        }

        public static void Zapisz(MiejsceZapisu miejsce, string nazwaPliku, string zawartosc)
        {
            string pelnaSciezkaDointegracji = Path.Combine(Serializacja.GetKatalogAplikacji(miejsce), nazwaPliku);

            File.WriteAllText(pelnaSciezkaDointegracji, zawartosc);
        }
    }
}
