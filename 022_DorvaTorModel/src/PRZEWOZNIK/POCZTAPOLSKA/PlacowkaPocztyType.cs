/*
 * Saves post office entries in an older shape to a file and reads them back converted to
 * UrzadNadaniaFullType. Zapisz and Odczytaj use the same file name and MiejsceZapisu.Glowny, so
 * what one writes the other reads. Zapisz writes the array passed to it, not the instance it is
 * called on.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class PlacowkaPocztyType
    {
        private const string NAZWA_PLIKU = "poczta_placowki.xml";

        public int Pni { get; set; }

        public string PrintNazwa { get; set; }

        public string Miejscowosc { get; set; }

        public string Ulica { get; set; }

        public string NumerDomu { get; set; }

        public string Wojewodztwo { get; set; }

        public string Powiat { get; set; }

        public string IdWojewodztwo { get; set; }

        public string IdPowiat { get; set; }

        public void Zapisz(PlacowkaPocztyType[] placowki)
        {
            Serializacja.SerializeObject<PlacowkaPocztyType[]>(placowki, NAZWA_PLIKU, MiejsceZapisu.Glowny);
        }

        public static List<UrzadNadaniaFullType> Odczytaj()
        {
            PlacowkaPocztyType[] type = Serializacja.DeSerializeObject<PlacowkaPocztyType[]>(NAZWA_PLIKU, MiejsceZapisu.Glowny);
            // A null result from deserialization becomes an empty list rather than null.
            if (type == null)
            {
                type = new PlacowkaPocztyType[0];
            }

            // konwersja na nowszy format
            List<UrzadNadaniaFullType> urzedyNadania = new List<UrzadNadaniaFullType>();
            
            foreach (PlacowkaPocztyType t in type)
            {
                var urzad = new UrzadNadaniaFullType();
                urzad.nazwaWydruk = t.PrintNazwa;
                // Example: PrintNazwa "UP 1", Miejscowosc "M", Ulica "U", NumerDomu "3",
                // Wojewodztwo "W" give "UP 1 - M U 3 (W)"; Powiat and the Id fields are not
                // carried over.
                urzad.opis = t.PrintNazwa + " - " + t.Miejscowosc + " " + t.Ulica + " " + t.NumerDomu + " (" + t.Wojewodztwo + ")";
                urzad.urzadNadania = t.Pni;
                urzedyNadania.Add(urzad);
            }

            return urzedyNadania;
        }
    }
}
