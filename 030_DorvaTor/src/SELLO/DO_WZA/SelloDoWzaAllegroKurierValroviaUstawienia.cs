using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{

       /// <summary>
       /// Saved to its own file, kept apart from the other carriers' settings.
       /// </summary>
       [Serializable]
    public class SelloDoWzaAllegroKurierValroviaUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroKurierValroviaUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_WzaAllegroKurierValrovia_ustawienia.xml";
    }
}
