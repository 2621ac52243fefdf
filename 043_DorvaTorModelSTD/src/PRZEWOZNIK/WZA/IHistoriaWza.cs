/*
 * Persists WZA waybill history: listing waybills by date range and account, recording creation
 * status and the returned packages with their numbers, marking the request for cancellation and
 * the finished cancellation as separate steps, and deleting a waybill. Every write method also
 * takes the acting user's id.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    public interface IHistoriaWza
    {
        List<WyswietlanyListWza> GetListyWza(bool bezmanifestu, bool bezListu, DateTime dataOd, DateTime dataDo, string guidKonta);

        void ZapiszStanTworzeniaListuWza(long idListu, StatusListuWza status, string idAllegro, int idUzytkownika);

        void ZapiszSzczegolyPaczkiWza(long idListu, List<PaczkaWzaZwracana> paczkiZNumerami, int idUzytkownika);

        void OznaczListWzaJakoZgloszonyDoAnulowania(long idListu, string guidAnulowania, int idUzytkownika);

        void OznaczListWzaJakoAnulowany(long idListu, int idUzytkownika);

        void UsunList(int idListu, int idUzytkownika);
    }
}
