/*
 * Omnisell label print settings: they build on the shared print base, and Serializacja reads them
 * from or writes them to one XML file in the settings folder.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    /// <summary>
    /// Omnisell label printing preferences, kept in NAZWA_PLIKU among the program's settings.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuOmnisell : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public static String NAZWA_PLIKU = "omnisell_wydruki.xml";

        public UstawieniaWydrukuOmnisell()
        {
            // New settings, including those Odczytaj makes when nothing is saved, print the label
            // on export.
            DrukujEtykietePrzyEksporcie = true;
        }

        public static UstawieniaWydrukuOmnisell Odczytaj()
        {
            // A null from deserialization, for example with no saved file, gives a fresh object
            // with the defaults.
            return COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuOmnisell>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuOmnisell();
        }

        public void Zapisz()
        {
            COMON.Serializacja.SerializeObject<UstawieniaWydrukuOmnisell>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
