/*
 * Declares saving DodatkowaWartoscDoKodu entries; same Zapisz shape as
 * IDodatkoweWartosciPrzyKompletacji.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.KOMPLETACJA
{
    public interface IZapisywanieDodatkowychWartosciPoKompletacji
    {
        void Zapisz(List<DodatkowaWartoscDoKodu> dodatkoweWartosci);
    }
}
