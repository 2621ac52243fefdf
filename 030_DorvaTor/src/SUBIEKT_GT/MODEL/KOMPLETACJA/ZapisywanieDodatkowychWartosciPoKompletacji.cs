/*
 * Writes values scanned during picking into document positions. Each scanned value is paired with
 * its position's item id, and the whole set goes to the ISferaZapisWartosciDoPozycji in one call,
 * scoped to the document id and warehouse of the document held by the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA
{
    // Serwis odpowiedzialny za zapis dodatkowych wartości (valrelio uwagi) z zeskanowanego kodu w kompletacji do dokumentu i poszczególnych pozycji
    public class ZapisywanieDodatkowychWartosciPoKompletacji: IZapisywanieDodatkowychWartosciPoKompletacji
    {
        private DokumentSubiektGT _dokument;
        
        private ISferaZapisWartosciDoPozycji _sfera;

        public ZapisywanieDodatkowychWartosciPoKompletacji(DokumentSubiektGT dokument, ISferaZapisWartosciDoPozycji sfera)
        {
            _dokument = dokument;
            _sfera = sfera;
        }

        public void Zapisz(List<DodatkowaWartoscDoKodu> dodatkoweWartosci)
        {
            List<WartosciDoPozycjiSubiektGt> wartosciDoZapisania = dodatkoweWartosci.Select(x =>
            {
                // The item id is converted with Convert.ToInt64 inside the projection, so a value
                // that cannot be converted throws before anything is written.
                return new WartosciDoPozycjiSubiektGt(Convert.ToInt64(x.SkompletowanaPozycja.IdAsortymentu), x.ZeskanowanaWartosc);
            }).ToList();

            if (wartosciDoZapisania.Any())
            {
                _sfera.ZapiszWartosciWPozycjach(_dokument.ID, _dokument.IdMagazynu, wartosciDoZapisania);
            }
            else
            {
                // An empty input list skips the write call and only logs an information message.
                Loger.Instance.ZalogujInformacje($"Brak wartości dodatkowych do zapisania w pozycjach");
            }
        }
    }
}
