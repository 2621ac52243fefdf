/*
 * Builds a DaneDokumentuNexo summary from a loaded Sfera document. The Id, the full internal
 * number signature and the warehouse Id are copied from Dane, and Symbol comes from
 * SymbolDokumentuKonwerter, which is given the document's type and its raw symbol. The three
 * overloads, for sales documents, external issues and internal issues, repeat the same steps.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;

namespace DorvaTor.Model.SubiektNexo.Sfera.KONWERTERY
{
    public class DaneDokumentuNexoKonwerter
    {
        public static DaneDokumentuNexo Get(IDokumentSprzedazy dokument)
        {
            var daneDokumentu = new DaneDokumentuNexo
            {
                Id = dokument.Dane.Id,
                Numer = dokument.Dane.NumerWewnetrzny.PelnaSygnatura,
                IdMagazynu = dokument.Dane.Magazyn.Id

            };
            // Symbol is set after the initializer because it needs both the type from
            // PodajTypDokumentu and the raw Dane.Symbol. A type other than Przychodzacy, Sprzedazy
            // or Wychodzacy yields Nierozpoznany.
            var typ = dokument.Dane.PodajTypDokumentu();
            daneDokumentu.Symbol = SymbolDokumentuKonwerter.Get(typ, dokument.Dane.Symbol);

            return daneDokumentu;
        }

        public static DaneDokumentuNexo Get(IWydanieZewnetrzne dokument)
        {
            var daneDokumentu = new DaneDokumentuNexo
            {
                Id = dokument.Dane.Id,
                Numer = dokument.Dane.NumerWewnetrzny.PelnaSygnatura,
                IdMagazynu = dokument.Dane.Magazyn.Id

            };
            var typ = dokument.Dane.PodajTypDokumentu();
            daneDokumentu.Symbol = SymbolDokumentuKonwerter.Get(typ, dokument.Dane.Symbol);

            return daneDokumentu;
        }

        public static DaneDokumentuNexo Get(IRozchodWewnetrzny dokument)
        {
            var daneDokumentu = new DaneDokumentuNexo
            {
                Id = dokument.Dane.Id,
                Numer = dokument.Dane.NumerWewnetrzny.PelnaSygnatura,
                IdMagazynu = dokument.Dane.Magazyn.Id

            };
            var typ = dokument.Dane.PodajTypDokumentu();
            daneDokumentu.Symbol = SymbolDokumentuKonwerter.Get(typ, dokument.Dane.Symbol);

            return daneDokumentu;
        }
    }
}
