using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{

       /// <summary>
       /// Each carrier's settings class needs its own file name; two classes sharing one name would
       /// overwrite each other's saved settings.
       /// </summary>
       [Serializable]
    public class SelloDoWzaAllegroKurierDhlUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Zwraca nazwę pliku pod którym zapisane będzie ustawienie
        /// </summary>
        /// <returns></returns>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }


        /// <summary>
        /// KONSTRUKTOR
        /// </summary>
        public SelloDoWzaAllegroKurierDhlUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_WzaAllegroKurierdhl_ustawienia.xml";
    }
}
