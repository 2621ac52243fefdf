/*
 * Loads and saves Apaczka print settings as an XML file in the settings location. Without a saved
 * file, a new object with the constructor defaults is returned.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.APACZKA
{
    [Serializable]
    public class UstawieniaWydrukuApaczka : UstawieniaWydrukuBase
    {
        /// <summary>
        /// Odczytaj and Zapisz share this name, so a save followed by a read round-trips the
        /// settings.
        /// </summary>
        private const string NAZWA_PLIKU = "apaczka_wydruki.xml";

        public UstawieniaWydrukuApaczka()
        {
            DrukujEtykietePrzyEksporcie = true;
            LiczbaKopiiDpp = 1;
        }

        /// <summary>
        /// Falls back to a new instance whenever deserialization returns null, so callers never
        /// receive null here.
        /// </summary>
        public static UstawieniaWydrukuApaczka Odczytaj()
        {
            return Serializacja.DeSerializeObject<UstawieniaWydrukuApaczka>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuApaczka();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
