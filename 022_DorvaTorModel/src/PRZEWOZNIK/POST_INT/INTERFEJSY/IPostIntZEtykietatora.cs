/*
 * Declares two PostInt calls: ZapiszList saves a list for an account, collecting errors in a
 * container; PobierzEtykiete fetches a parcel's label in a chosen format.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY
{
    public interface IPostIntZEtykietatora
    {

        StanPrzygotowaniaListu ZapiszList(ListPostInt list, KontoPostInt konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzEtykiete(String numerPaczki, KontoPostInt konto, Model.PRZEWOZNIK.POST_INT.ENUMS.FormatWydrukuPostInt format);

    }
}
