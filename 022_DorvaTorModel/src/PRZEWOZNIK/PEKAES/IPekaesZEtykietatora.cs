/*
 * Contract that submits a consignment with an account and an error container, then fetches its
 * labels by consignment number as a multi-file response.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    public interface IPekaesZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListPekaes list, KontoPekaes konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);

        StanOdpowiedziPobraniaPlikow PobierzEtykiete(string numerListu, KontoPekaes konto);
    }
}
