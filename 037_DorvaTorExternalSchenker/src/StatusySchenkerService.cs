/*
 * Adapts SchenkerApiService to the ISerwisStatusow status interface. Only the latest status of a
 * waybill can be read, turned into one RekordStatusu; asking for the full history throws
 * NotSupportedException.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.Schenker
{
    public class StatusySchenkerService : ISerwisStatusow
    {
        #region FIELDS

        private KontoSchenker _konto;
        private SchenkerApiService _client;

        #endregion
        #region CONSTRUCTORS

        public StatusySchenkerService(KontoSchenker konto)
        {
            _konto = konto;
            // The package dictionary is passed as null because only ZapiszList reads it, and this
            // class calls only SprawdzStatus.
            _client = new SchenkerApiService(konto, null);
        }

        #endregion

        #region METHODS

        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            var odpowiedz = _client.SprawdzStatus(numerListu);
            if (odpowiedz == null)
            {
                return null;
            }
            // No date is taken from the response, so DataStatusu is DateTime.MinValue. The
            // description joins Opis and komentarz with a space.
            return new RekordStatusu
            {
                DataAktualizacji = DateTime.Now,
                DataStatusu = DateTime.MinValue,
                NumerPaczki = numerListu,
                OpisStatusu = odpowiedz.Opis +" "+odpowiedz.komentarz,
                SymbolStatusu = odpowiedz.Status
            };
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
