/*
 * Adapts PacketaApiService to the status-service interface: it parses the parcel id, fetches the
 * current Packeta status and maps it to a record flagged terminal or not. Only the latest status
 * is supported.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Packeta
{
    public class PacketaTrackingService : ISerwisStatusow
    {
        private readonly KontoPacketa _konto;
        private readonly PacketaApiService _client;

        public PacketaTrackingService(KontoPacketa konto)
        {
            _konto = konto;
            _client = new PacketaApiService(konto);
        }

        public RekordStatusu SprawdzOstatni(string idPaczki)
        {
            // Convert.ToUInt64 throws FormatException for non-numeric text and returns 0 for null,
            // and PobierzAktualnyStatus then rejects 0 as out of range.
            var id = Convert.ToUInt64(idPaczki);
            var status = _client.PobierzAktualnyStatus(id);

            if (status == null)
            {
                return null;
            }

            return new RekordStatusu
            {
                DataAktualizacji = DateTime.Now,
                DataStatusu = status.dateTime,
                OpisStatusu = status.statusText,
                SymbolStatusu = status.codeText,
                CzyKonczacy = CzyKonczacy(status.statusCode)
            };
        }

        /// <summary>
        /// Only codes 7, 10 and 11 count as terminal; any other code, such as 5, returns false.
        /// </summary>
        private bool CzyKonczacy(uint idStatusu)
        {
            var lstKonczacych = new List<UInt64>() { 7, 10, 11 };
            return lstKonczacych.Contains(idStatusu);
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            // The full history is not available through this service, so callers must use
            // SprawdzOstatni.
            throw new NotSupportedException();
        }
    }
}
