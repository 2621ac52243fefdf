using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;

namespace DorvaTor.WFMAG.DO_WZA
{
    /// <summary>
    /// Builds a settings file name per export method.
    /// </summary>
    public class WfMagDoWzaNazwyUstawien
    {
        public static string GetNazwa(MetodaEksportuEnum metoda)
        {
            // Only the methods listed here have a settings file name; any other value throws.
            if (metoda == MetodaEksportuEnum.Valrovia1 ||
                metoda == MetodaEksportuEnum.ValroviaDoreczenieDoSkrytkiPocztowej ||
                metoda == MetodaEksportuEnum.ValroviaKurier ||
                metoda == MetodaEksportuEnum.ValroviaKurierBezPobrania ||
                metoda == MetodaEksportuEnum.ValroviaKurier48 ||
                metoda == MetodaEksportuEnum.ValroviaKurier48BezPobrania ||
                metoda == MetodaEksportuEnum.OdbiorWPunkcie ||
                metoda == MetodaEksportuEnum.Package ||
                metoda == MetodaEksportuEnum.AnyPoint ||
                metoda == MetodaEksportuEnum.KurierZpPaczkomaty ||
                metoda == MetodaEksportuEnum.KurierDPDPickup ||
                metoda == MetodaEksportuEnum.KurierDPD ||
                metoda == MetodaEksportuEnum.Poczta ||
                metoda == MetodaEksportuEnum.OdbiorOsobistyWPunkcieFurgonetkaKurier ||
                metoda == MetodaEksportuEnum.OdbiorOsobistyWPunkcieFurgonetkaPaczkomaty ||
                metoda == MetodaEksportuEnum.KurierDHLPaczkomaty ||
                metoda == MetodaEksportuEnum.KurierDHL ||
                metoda == MetodaEksportuEnum.KurierDHLPaczkomatyD2D ||
                metoda == MetodaEksportuEnum.KurierDHLPaczkomatyD2P)
            {
                // For example, KurierDPD gives "wfmag_do_KurierDPD_ustawienia.xml", so renaming an
                // enum member changes its file name.
                return string.Format("wfmag_do_{0}_ustawienia.xml", metoda.ToString());
            }

            throw new Exception(string.Format("Brak mechanizmu utworzenia nazwy pliku dla metody: {0}", metoda));
        }
    }
}
