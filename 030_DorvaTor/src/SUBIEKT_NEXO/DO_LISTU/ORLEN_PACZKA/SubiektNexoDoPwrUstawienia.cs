/*
 * Holds the serializable processing settings, stored in the file named by NAZWA_PLIKU, which
 * GetNazwaPliku returns.
 */
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA
{
    [Serializable]
    public class SubiektNexoDoPwrUstawienia : SubiektNexoDoPwrUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "subiekt_nexo_paczkawruch_ustawienia.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
