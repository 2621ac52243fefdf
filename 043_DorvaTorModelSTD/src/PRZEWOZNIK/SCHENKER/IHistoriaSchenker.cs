/*
 * Reads stored Schenker waybills: a display list filtered by date range, account and manifest
 * flag, or one waybill by id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public interface IHistoriaSchenker
    {
        List<WyswietlanyListSchenker> GetListySchenker(bool bezmanifestu, DateTime dataOd, DateTime dataDo, string guidKonta);
        ListSchenker GetListSchenker(int id);
    }
}
