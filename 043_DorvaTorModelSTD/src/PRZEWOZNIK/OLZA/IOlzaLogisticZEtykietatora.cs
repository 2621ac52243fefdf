/*
 * Declares saving an Olza list with errors gathered in a passed container, and fetching a label by
 * IdOlza string in a chosen print size.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    public interface IOlzaLogisticZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListOlza list, KontoOlza kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzEtykiete(string idOlza, KontoOlza kontoPelne, FormatWydrukuOlza format);
    }
}
