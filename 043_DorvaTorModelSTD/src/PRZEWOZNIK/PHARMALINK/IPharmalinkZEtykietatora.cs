/*
 * Declares saving a Pharmalink list with an error container, and fetching a printout by list
 * number in one FormatEtykietyPharmalink format.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public interface IPharmalinkZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListPharmalink list, KontoPharmalink konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, KontoPharmalink konto, FormatEtykietyPharmalink format);
    }
}
