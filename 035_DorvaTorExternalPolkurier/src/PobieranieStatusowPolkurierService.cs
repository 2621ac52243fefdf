/*
 * Reads the latest status of a Polkurier order through PolkurierApiService and maps it onto the
 * shared RekordStatusu record, marking whether the status code is one of the final ones. Failures
 * are logged and turned into a null result instead of an exception.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Polkurier
{
    public class PobieranieStatusowPolkurierService : ISerwisStatusow
    {
        /// <summary>
        /// The API client is built once from the account given to the constructor, so its
        /// credentials stay fixed for the life of this object.
        /// </summary>
        private readonly PolkurierApiService _api;

        public PobieranieStatusowPolkurierService(KontoPolkurier konto)
        {
            _api = new PolkurierApiService(konto);
        }

        /// <summary>
        /// Null comes back both when the API returns no status data and when anything throws,
        /// including the empty-number check in PobierzStatusZamowienia, so callers cannot tell
        /// these cases apart from the result.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerZamowienia)
        {
            try
            {
                var status = _api.PobierzStatusZamowienia(numerZamowienia);
                if (status == null)
                    return null;
                return new RekordStatusu
                {
                    SymbolStatusu = status.status_code,
                    OpisStatusu = status.status,
                    DataStatusu = status.status_date ?? DateTime.MinValue,
                    CzyKonczacy = CzyKonczacy(status.status_code)
                };
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                return null;
            }
        }

        /// <summary>
        /// Only the three codes in the list count as final; any other code, including a null one,
        /// gives false.
        /// </summary>
        private bool CzyKonczacy(string kodStatusu)
        {
            List<string> konczace = new List<string> { "A", "D", "Z" };
            return konczace.Contains(kodStatusu);
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotSupportedException("Pobieranie wszystkich statusów nie jest obsługiwane.");
        }
    }
}
