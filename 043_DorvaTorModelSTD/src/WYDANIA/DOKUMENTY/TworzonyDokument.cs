/*
 * Describes a document to be created: its Rodzaj, external number, contractor reference, warehouse
 * symbol and lines. Pozycje starts as an empty list, so lines can be added directly.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class TworzonyDokument
    {
        public TworzonyDokument()
        {
            Pozycje = new List<PozycjaTworzonegoDokumentu>();
        }

        public ENUMS.RodzajTworzonegoDokumentu Rodzaj { get; set; }
        public string NumerZewnetrzny { get; set; }
        public ReferencjaKontrahenta Kontrahent { get; set; }
        public List<PozycjaTworzonegoDokumentu> Pozycje { get; set; }
        public string SymbolMagazynu { get; set; }
    }
}
