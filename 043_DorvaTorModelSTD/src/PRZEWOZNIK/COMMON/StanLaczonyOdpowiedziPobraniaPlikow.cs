/*
 * Merges several single-file results into one. It starts as Pobrano, and DodajCzesciowa turns it
 * to Blad as soon as any part reports Blad; nothing sets it back. Each part's errors,
 * request/response data and file are appended in call order, so Pliki gets one entry per part,
 * even when that part's Plik is null.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class StanLaczonyOdpowiedziPobraniaPlikow : StanOdpowiedziPobieraniaPlikuBase
    {
        public StanLaczonyOdpowiedziPobraniaPlikow()
        {
            Pliki = new List<ZwroconaEtykieta>();
            Status = StatusPobraniaEtykiety.Pobrano;
            Bledy = new List<string>();
        }

        public List<ZwroconaEtykieta> Pliki { get; set; }


        public void DodajCzesciowa(StanOdpowiedziPobraniaPliku czesciowyStan)
        {
            if (czesciowyStan.Status == StatusPobraniaEtykiety.Blad) {
                Status = StatusPobraniaEtykiety.Blad;
            }

            if (czesciowyStan.Bledy?.Any() ?? false) {
                this.Bledy.AddRange(czesciowyStan.Bledy);
            }
            
            DodajRequestResponse(czesciowyStan.RequestResponse, czesciowyStan.LiczbaZadan);
            this.Pliki.Add(czesciowyStan.Plik);
        }


        public bool CzyPobrano()
        {
            return this.Status == StatusPobraniaEtykiety.Pobrano;
        }
    }
}
