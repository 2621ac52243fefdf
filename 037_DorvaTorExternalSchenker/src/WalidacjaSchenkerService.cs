/*
 * Validates a DB Schenker consignment and returns Polish error messages instead of stopping at the
 * first problem. The single static method first checks the sender, recipient and payer fields. It
 * then walks the packages, ADR items and references, so the messages come out in that same order.
 * Each package is also looked up by code in a packaging dictionary supplied by the caller, and
 * that entry's minimum and maximum limits bound the package's weight and dimensions. An empty
 * result means no rule was broken.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Schenker
{
    /// <summary>
    /// Stateless holder for the validation routine, so it needs no instance or call order.
    /// </summary>
    public class WalidacjaSchenkerService
    {

        /// <summary>
        /// Metoda sprawdza otrzymane dane pod względem wymaganiawego przez przewoźnika walidacji.<br />
        /// Generuje listę z komunikatami o znalezionych błędach.
        /// </summary>
        /// <param name="list">Format zgodny z wymaganiami przewoźnika DB Schenker</param>
        public static List<string> SprawdzDaneListu(ListSchenker list, List<OpakowanieSchenker> slownikOpakowan)
        {

            // Every failed rule appends one message here, so one call reports all problems at
            // once.
            List<string> listaKomunikatow = new List<string>();

            //Walidacje danych nadawcy
            if (string.IsNullOrWhiteSpace(list.Nadawca.Nazwa1)) { listaKomunikatow.Add("Brak nazwy nadawcy"); }
            if (string.IsNullOrWhiteSpace(list.Nadawca.KodPocztowy)) { listaKomunikatow.Add("Brak kodu pocztowego nadawcy"); }
            if (string.IsNullOrWhiteSpace(list.Nadawca.Miejscowosc)) { listaKomunikatow.Add("Brak nazwy miejscowości nadawcy"); }
            if (string.IsNullOrWhiteSpace(list.Nadawca.Ulica)) { listaKomunikatow.Add("Brak nazwy ulicy nadawcy"); }

            //Walidacja danych odbiorcy
            if (string.IsNullOrWhiteSpace(list.Odbiorca.Nazwa1)) { listaKomunikatow.Add("Brak nazwy odbiorcy"); }
            if (string.IsNullOrWhiteSpace(list.Odbiorca.KodPocztowy)) { listaKomunikatow.Add("Brak kodu pocztowego odbiorcy"); }
            if (string.IsNullOrWhiteSpace(list.Odbiorca.Miejscowosc)) { listaKomunikatow.Add("Brak nazwy miejscowości odbiorcy"); }
            if (string.IsNullOrWhiteSpace(list.Odbiorca.Ulica)) { listaKomunikatow.Add("Brak nazwy ulicy odbiorcy"); }


            // The payer must also have a client number and a NIP, which the sender and recipient
            // checks do not ask for.
            if (string.IsNullOrWhiteSpace(list.Platnik.NumerKlienta)) { listaKomunikatow.Add("Brak numeru klienta płatnika"); }
            if (string.IsNullOrWhiteSpace(list.Platnik.Nazwa1)) { listaKomunikatow.Add("Brak nazwy płatnika"); }
            if (string.IsNullOrWhiteSpace(list.Platnik.KodPocztowy)) { listaKomunikatow.Add("Brak kodu pocztowego płatnika"); }
            if (string.IsNullOrWhiteSpace(list.Platnik.Miejscowosc)) { listaKomunikatow.Add("Brak nazwy miejscowości płatnika"); }
            if (string.IsNullOrWhiteSpace(list.Platnik.Ulica)) { listaKomunikatow.Add("Brak nazwy ulicy płatnika"); }
            if (string.IsNullOrWhiteSpace(list.Platnik.NIP)) { listaKomunikatow.Add("Brak numeru NIP płatnika"); }

            //walidacja danych paczek
            for (int n = 0; n < list.Paczki.Count; n++)
            {
                // Messages number items from one, so the first package is reported as "Paczka 1"
                // rather than index 0.
                int p = n + 1;//index dla komunikatu

                PaczkaSchenker paczka = list.Paczki[n];
                if (string.IsNullOrWhiteSpace(paczka.Nazwa)) { listaKomunikatow.Add($"Paczka {p}: brak nazwy towaru"); }
                if (string.IsNullOrWhiteSpace(paczka.KodOpakowania)) { listaKomunikatow.Add($"Paczka {p}: brak kodu opakowania"); }
                // Zero or negative values count as missing, both here and in the decimal checks
                // below.
                if (paczka.LiczbaOpakowan <= 0) { listaKomunikatow.Add($"Paczka {p}: brak podanej liczby opakowań"); }
                if (string.IsNullOrWhiteSpace(paczka.TypZabezpieczenia)) { listaKomunikatow.Add($"Paczka {p}: brak podanego typu zabezpieczenia"); }
                if (paczka.Waga <= 0.0M) { listaKomunikatow.Add($"Paczka {p}: brak podanej wagi"); }
                if (paczka.Szerokosc <= 0.0M) { listaKomunikatow.Add($"Paczka {p}: brak podanej szerokości"); }
                if (paczka.Dlugosc <= 0.0M) { listaKomunikatow.Add($"Paczka {p}: brak podanej dlugości"); }
                if (paczka.Wysokosc <= 0.0M) { listaKomunikatow.Add($"Paczka {p}: brak podanej wysokości"); }

                //Walidacja wymagana przez DB Schenker dla kodu opakowania
                string kodOpakowania = paczka.KodOpakowania;
                // Uses exact, case-sensitive equality on the code, and the first match wins if the
                // dictionary repeats a code. A blank code still goes through this lookup. Unless
                // the dictionary holds a matching blank code, that package gets both the
                // missing-code message and the not-in-dictionary message.
                var opakowanie = slownikOpakowan.FirstOrDefault(x => x.Kod == kodOpakowania);
                if (opakowanie == null)
                {
                    listaKomunikatow.Add($"Paczka {p}: Użyty kod opakowania '{kodOpakowania}' nie należy do słownika opakowań DB Schenker");
                }
                else
                {
                    // Both bounds are inclusive. For an entry with Minimalna 1 and Maksymalna 30,
                    // a weight of 30 passes and 30.5 fails. A weight of 0 would then produce both
                    // the missing-weight message and this range message.
                    if (opakowanie.Waga.Minimalna > paczka.Waga || paczka.Waga > opakowanie.Waga.Maksymalna)
                    { listaKomunikatow.Add($"Paczka {p} Waga dla opakowania {kodOpakowania} musi być z zakresu  {opakowanie.Waga.GetZakres()}"); }

                    // The length, width and height checks below follow the same inclusive pattern,
                    // each against its own range from the same dictionary entry.
                    if (opakowanie.Dlugosc.Minimalna > paczka.Dlugosc || paczka.Dlugosc > opakowanie.Dlugosc.Maksymalna)
                    { listaKomunikatow.Add($"Paczka {p} Długosć dla opakowania {kodOpakowania} musi być z zakresu  {opakowanie.Dlugosc.GetZakres()}"); }

                    if (opakowanie.Szerokosc.Minimalna > paczka.Szerokosc || paczka.Szerokosc > opakowanie.Szerokosc.Maksymalna)
                    { listaKomunikatow.Add($"Paczka {p} Szerokość dla opakowania {kodOpakowania} musi być z zakresu  {opakowanie.Szerokosc.GetZakres()}"); }

                    if (opakowanie.Wysokosc.Minimalna > paczka.Wysokosc || paczka.Wysokosc > opakowanie.Wysokosc.Maksymalna)
                    { listaKomunikatow.Add($"Paczka {p} Wysokość dla opakowania {kodOpakowania} musi być z zakresu  {opakowanie.Wysokosc.GetZakres()}"); }
                }
            }

            //Walidacja danych ADR
            for (int n = 0; n < list.Adr.Count; n++)
            {
                int p = n + 1;//index dla komunikatu

                // ADR items are checked only for presence and positive values. Nothing is compared
                // against a dictionary here.
                AdrSchenker adr = list.Adr[n];
                if (string.IsNullOrWhiteSpace(adr.NumerUN)) { listaKomunikatow.Add($"ADR {p}: brak podanego numeru UN"); }
                if (adr.Waga <= 0.0M) { listaKomunikatow.Add($"ADR {p}: brak podanej wagi"); }
                if (adr.LiczbaOpakowan <= 0) { listaKomunikatow.Add($"ADR {p}: brak podanej liczby opakowań"); }
                if (string.IsNullOrWhiteSpace(adr.TypOpakowania)) { listaKomunikatow.Add($"ADR {p}: brak podanego typu opakowania"); }
            }


            //Walidacja danych referencji
            for (int n = 0; n < list.Referencje.Count; n++)
            {
                // A reference needs only a non-blank number to pass.
                ReferencjaSchenker referencja = list.Referencje[n];
                int p = n + 1;//index dla komunikatu
                if (string.IsNullOrWhiteSpace(referencja.Numer)) { listaKomunikatow.Add($"Referencja {p}: brak numeru referencyjnego"); }
            }
            // The caller treats an empty list as a valid consignment. Any entries are meant to be
            // shown or logged as they are.
            return listaKomunikatow;
        }
    }
}
