/*
 * Gives the list-print settings type its own XML file name. The module's
 * GetUstawieniaWydrukuListyMagazynowej loads it through ZPliku using the same static NAZWA_PLIKU
 * that GetNazwaPliku returns.
 */
using Newtonsoft.Json;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.MAGAZYN;
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN.USTAWIENIA
{
    /// <summary>
    /// Ustawienia dotyczące wydruków
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuListyMagazynowej : UstawieniaWydrukuListyMagazynowejBase, IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "magazyn_ustawienia_wydruku_listy_magazynowej.xml";

        public UstawieniaWydrukuListyMagazynowej()
        {
        }

        /// <summary>
        /// Unlike in UstawieniaWidocznosciMagazyn, this method is not marked override, so it is
        /// declared on this class and is not an override of a base-class method.
        /// </summary>
        public string GetNazwaPliku() {
            return NAZWA_PLIKU;
        }
    }
}
