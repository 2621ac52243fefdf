/*
 * Contract that prepares a consignment into a numbered buffer and fetches labels from a buffer by
 * a list of guids; the consignment is passed by ref, so the call may replace the caller's object.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public interface IPocztaZEtykietatora
    {
        StanPrzygotowaniaListu PrzygotujList(ref PrzesylkaType list, int bufor, KontoPocztyPolskiej konto,
                                             IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        StanOdpowiedziPobraniaPlikow PobierzEtykietyZBufora(List<string> listaGuid, int bufor, bool idBuforaUstawione, KontoPocztyPolskiej konto);
    }
}
