using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Dane zmiany stanu dokumentów przekazywane operacjom magazynowym: cała zmieniana partia oraz
    /// dokument przetwarzany w danej chwili.
    /// </summary>
    public class KontekstOperacjiMagazynowej : IKontekstOperacjiMagazynowejDoAkcji, IKontekstOperacjiMagazynowejDoZmianyStanu
    {
        public int IdUzytkownikaModyfikujacego { get; set; }
        public DaneUzytkownika DaneUzytkownikaModyfikujacego { get; set; }
        public StanKompletacjiDokumentu DocelowyStanDokumentu { get; set; }

        public List<DataRow> DokumentyDoZmiany { get; set; }
        public List<DaneZrodla> DaneDokumentowDoZmiany { get; set; }
        public DataSet PozycjeDokumentowDoZmianyDs { get; set; }
        public List<PozycjaKompletacji> PozycjeDokumentowDoZmiany { get; set; }

        /// <summary>
        /// Pozycje dokumentów partii odczytane z historii przed zmianą.
        /// </summary>
        public List<PozycjaKompletacji> ZapisanePozycjeDokumentowDoZmiany { get; set; }

        public DataRow PrzetwarzanyDokument { get; set; }
        public DaneZrodla DanePrzetwarzanegoDokumentu { get; set; }
        public List<PozycjaKompletacji> PozycjePrzetwarzanegoDokumentu { get; set; }

        /// <summary>
        /// Lista magazynowa zapisana dla przetwarzanego dokumentu albo dla całej partii.
        /// </summary>
        public ListaMagazynowa ZapisanaListaMagazynowaPojedyncza { get; set; }
        public ListaMagazynowa ZapisanaListaMagazynowaGrupowa { get; set; }
    }
}
