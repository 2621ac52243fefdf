/*
 * Contract that submits a consignment for an export method and account, then fetches single labels
 * by consignment number in a chosen format.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    public interface IPaczkomatyZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(ListPaczkomat list, MetodaEksportuEnum metoda, KontoPaczkomaty konto);

        /// <summary>
        /// The parameter named a6P accepts any FormatEtykietyPaczkomat, A4 included.
        /// </summary>
        StanOdpowiedziPobraniaPliku PobierzPojedynczeEtykiety(string stanListuNumerListu, FormatEtykietyPaczkomat a6P, KontoPaczkomaty konto);
    }
}
