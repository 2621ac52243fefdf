/*
 * Describes a file record linked to another object. The FileInfo constructor fills in the name,
 * extension and size, while ID, the linked object and NazwaWArchiwum are left for the caller to
 * set.
 */
using System.IO;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.BIBLIOTEKA
{
    public class PlikZBazy
    {
        public PlikZBazy() { }

        public PlikZBazy(FileInfo plik)
        {
            NazwaOryginalna = plik.Name;
            // For a file named raport.pdf, Nazwa becomes raport and Rozszerzenie becomes .pdf,
            // with the leading dot kept.
            Nazwa = Path.GetFileNameWithoutExtension(plik.Name);
            Rozszerzenie = plik.Extension;
            // Length is in bytes, so dividing by 1024m gives kilobytes as a decimal; for example,
            // 2560 bytes become 2.5.
            Rozmiar = plik.Length / 1024m;
        }

        public int ID { get; set; }

        public int IdPowiazanegoObiektu { get; set; }
        public RodzajObiektu RodzajPowiazanegoObiektu { get; set; }
        public string Nazwa { get; set; }
        public string NazwaOryginalna { get; set; }
        public string NazwaWArchiwum { get; set; }
        public decimal Rozmiar { get; set; }
        public string Rozszerzenie { get; set; }
    }
}
