/*
 * Asks for a parcel size A, B or C, optionally showing a heading text.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY
{
    public interface IWyborGabarytuPaczkomatu
    {
        TypPaczkiPaczkomat Wybierz();

        TypPaczkiPaczkomat Wybierz(string naglowek);
    }
}
