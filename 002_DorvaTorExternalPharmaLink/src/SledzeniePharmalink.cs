/*
 * Implements the status service interface for the carrier. Each lookup creates a new
 * PharmaLinkApiService and maps the first tracking entry it returns to a RekordStatusu. Errors are
 * logged and reported as null instead of being thrown, and fetching the full status history is not
 * supported.
 */
using System;
using System.Collections.Generic;
using DorvaTor.External.PharmaLink.MODEL;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.External.PharmaLink
{
    public class SledzeniePharmalink : ISerwisStatusow
    {
        private readonly KontoPharmalink _konto;

        public SledzeniePharmalink(KontoPharmalink konto)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
        }

        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            try
            {
                PharmaLinkApiService api = new PharmaLinkApiService(_konto);
                p_status status = api.GetStatus(numerListu);

                if (status == null)
                {
                    return null;
                }

                RekordStatusu rekord = new RekordStatusu();
                rekord.CzyKonczacy = status.CzyKonczacy();
                // DataAktualizacji is the local time of this lookup, while DataStatusu is parsed
                // from the carrier's date text. OpisStatusu takes the location text.
                rekord.DataAktualizacji = DateTime.Now;
                rekord.NumerPaczki = numerListu;
                rekord.DataStatusu = status.GetData();
                rekord.SymbolStatusu = status.status;
                rekord.OpisStatusu = status.lokalizacja;

                return rekord;
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                return null;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException, so callers can only get the latest status through
        /// SprawdzOstatni.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotSupportedException();
        }
    }
}
