/*
 * PrzygotujList prepares a list for an account, reporting errors into a container; PobierzWydruk
 * fetches a printout by list number.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    public interface IRuchZEtykietatora
    {
        StanPrzygotowaniaListu PrzygotujList(ListPWR list, KontoPWR konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzWydruk(String listNumerListu, KontoPWR konto);
    }
}
