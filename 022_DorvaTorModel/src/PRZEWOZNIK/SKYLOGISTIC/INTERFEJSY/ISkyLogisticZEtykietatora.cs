/*
 * Declares two SkyLogistic calls: ZapiszList saves a list for an account, collecting errors in a
 * container, and PobierzEtykiete fetches one document kind by list number with no account
 * argument.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.INTERFEJSY
{
    public interface ISkyLogisticZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListSkyLogistic list, KontoSkyLogistic konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzEtykiete(TypListuSkyLogistic typEtykiety, String numerListu);
        
    }
}
