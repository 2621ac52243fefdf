/*
 * Print settings for the Pekaes carrier that add a label format to the shared print settings base.
 * They are loaded from and saved to a single settings file named by NAZWA_PLIKU in the Ustawienia
 * location. Odczytaj falls back to a new default instance when nothing is read. GetNazwaPliku
 * exposes the same file name through the file-saving interface.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class UstawieniaWydrukuPekaes : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {

        public UstawieniaWydrukuPekaes()
        {
            // A directly constructed instance, including Odczytaj's fallback, prints a label on
            // export by default.
            DrukujEtykietePrzyEksporcie = true;
        }

        /// <summary>
        /// Odczytaj, Zapisz and GetNazwaPliku all read this one field, so it sets where the
        /// settings are loaded from and saved to.
        /// </summary>
        public static String NAZWA_PLIKU = "pekaes_wydruki.xml";

        private PRZEWOZNIK.PEKAES.ENUMS.FormatEtykietyPekaes _FormatEtykiety;

        /// <summary>
        /// The property name starts with a lowercase letter, and the cached event argument uses the
        /// same spelling, so bindings must use formatEtykiety exactly.
        /// </summary>
        public PRZEWOZNIK.PEKAES.ENUMS.FormatEtykietyPekaes formatEtykiety
        {
            get
            {
                return _FormatEtykiety;
            }
            set
            {
                if (_FormatEtykiety == value)
                {
                    return;
                }
                _FormatEtykiety = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.formatEtykiety);
            }
        }

        public static UstawieniaWydrukuPekaes Odczytaj()
        {
            // When deserialization returns null, a new instance with the constructor defaults is
            // returned, so callers never receive null from here.
            return COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuPekaes>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuPekaes();
        }

        public void Zapisz()
        {
            // Writes to the same file and location that Odczytaj reads, so a saved instance is
            // what the next Odczytaj returns.
            COMON.Serializacja.SerializeObject<UstawieniaWydrukuPekaes>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
