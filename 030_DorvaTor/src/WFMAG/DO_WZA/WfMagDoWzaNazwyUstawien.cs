/*
 * Builds the settings file name for a WZA export method. The name embeds the enum member's text.
 * Only the methods listed in the condition get a name, and every other method, WysylamZAllegro
 * among them, raises an exception.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;

namespace DorvaTor.WFMAG.DO_WZA
{
    public class WfMagDoWzaNazwyUstawien
    {
        /// <summary>
        /// A new export method must be added to this condition, or asking for its settings file
        /// name will throw.
        /// </summary>
        public static string GetNazwa(MetodaEksportuEnum metoda)
        {
            if (metoda == MetodaEksportuEnum.WzAAllegroUpsDo10 ||
                metoda == MetodaEksportuEnum.WzaUps ||
                metoda == MetodaEksportuEnum.WzaAllegroDpd ||
                metoda == MetodaEksportuEnum.WzaDpd ||
                metoda == MetodaEksportuEnum.WzaFedex ||
                metoda == MetodaEksportuEnum.WzaAllegroDpdZaGranice ||
                metoda == MetodaEksportuEnum.WzaAllegroOneKurierXpress ||
                metoda == MetodaEksportuEnum.WzaAllegroOneKurierJutro ||
                metoda == MetodaEksportuEnum.WzaAllegroOneKurierDzis ||
                metoda == MetodaEksportuEnum.WzaAllegroKurierValrovia ||
                metoda == MetodaEksportuEnum.WzaAllegroKurierDhl ||
                metoda == MetodaEksportuEnum.WzaAllegro ||
                metoda == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie ||
                metoda == MetodaEksportuEnum.WzaAllegroOneUps ||
                metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier ||
                metoda == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier ||
                metoda == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie ||
                metoda == MetodaEksportuEnum.WzaAllegroPaczkomaty ||
                metoda == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia ||
                metoda == MetodaEksportuEnum.WzaAllegroAutomatValrovia ||
                metoda == MetodaEksportuEnum.WzaAllegroOneBox ||
                metoda == MetodaEksportuEnum.WzaAllegroOnePunkt ||
                metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis)
            {
                // For example, WzaDpd gives "wfmag_do_WzaDpd_ustawienia.xml", so renaming an
                // enum member changes its file name.
                return string.Format("wfmag_do_{0}_ustawienia.xml", metoda.ToString());
            }

            // A plain Exception is thrown, carrying the method in its message.
            throw new Exception(string.Format("Brak mechanizmu utworzenia nazwy pliku dla metody: {0}", metoda));
        }
    }
}
