/*
 * Declares asking for one string value and saving a list of DodatkowaWartoscDoKodu entries.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.KOMPLETACJA
{
    public interface IDodatkoweWartosciPrzyKompletacji
    {
        string Zapytaj();

        void Zapisz(List<DodatkowaWartoscDoKodu> dodatkoweWartosci);
    }
}
