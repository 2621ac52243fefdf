/*
 * Static entry points that turn settings plus a document into a description, a weight, an
 * insurance value or dimensions. Each helper builds a new service of the matching kind for that
 * one call and returns that service's Get result. No state is kept between calls.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public abstract class PrzetwarzanieNexoBase
    {
        /// <summary>
        /// Empty; derived classes need no setup from this base.
        /// </summary>
        public PrzetwarzanieNexoBase()
        {

        }

        public static string GetOpis(OpisNexoUstawienia ustawienia, DokumentSubiektNexo dokument)
        {
            OpisNexoService serwis = new OpisNexoService(ustawienia);
            return serwis.Get(dokument);
        }

        public static decimal GetWaga(WagaNexoUstawienia ustawienia, DokumentSubiektNexo dokument)
        {
            WagaNexoService serwis = new WagaNexoService(ustawienia);
            return serwis.Get(dokument);
        }

        public static decimal GetUbezpieczenie(UbezpieczenieNexoUstawienia ustawienia, DokumentSubiektNexo dokument)
        {
            UbezpieczenieNexoService serwis = new UbezpieczenieNexoService(ustawienia);
            return serwis.Get(dokument);
        }

        public static Wymiary GetWymiary(WymiaryNexoUstawienia ustawienia, DokumentSubiektNexo dokument)
        {
            WymiaryNexoService serwis = new WymiaryNexoService(ustawienia);
            return serwis.Get(dokument);
        }
    }
}
