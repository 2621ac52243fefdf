/*
 * Declares read-write access to a package's symbol, order, receipt and auction numbers, auction
 * title, buyer nick, and its list of package items.
 */
using System.Collections.Generic;

namespace DorvaTor.SELLO.INTERFEJSY
{
    public interface IDaneDoOpisuSelo
    {
        string SymbolPaczki { get; set; }
        string NumerZamowienia { get; set; }
        string NumerParagonu { get; set; }

        string NickKupujacego { get; set; }

        string NumerAukcji { get; set; }
        string TytulAukcji { get; set; }
        List<MODEL.PozycjaPaczkiSello> Towary { get; set; }
    }
}
