/*
 * Maps a WZA export method to the name of its Subiekt GT settings file.
 */
using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    public static class NazwyUstawienWza
    {
        public static string GetNazwa(MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.WzaPaxyCzechy:
                case MetodaEksportuEnum.WzaPaxySlowacja:
                case MetodaEksportuEnum.WzaPocztaPolskaCzechy:
                case MetodaEksportuEnum.WzaPocztaPolskaSwiat:
                case MetodaEksportuEnum.WzaPocztaPolskaSlowacja:
                case MetodaEksportuEnum.WzaAllegroKurier:
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                case MetodaEksportuEnum.WzaAllegroOnePaczkomat:
                case MetodaEksportuEnum.WzaAllegroOneInPostKurier:
                case MetodaEksportuEnum.WzaAllegroOneInPostPaczkomat:
                    // The name is built from the enum member's own name, so WzaPaxyCzechy gives
                    // subiekt_gt_WzaPaxyCzechy.xml, and renaming a listed member changes the
                    // resulting file name.
                    return $"subiekt_gt_{metoda.ToString()}.xml";
                default:
                    // Any method not listed above throws instead of returning a name, including
                    // WZA methods used elsewhere such as WzaAllegroDpdOdbiorWPunkcie.
                    throw new Exception($"Brak mechanizmu ustalenia nazwy pliku ustawień dla metody: {metoda}");
            }
        }
    }
}
