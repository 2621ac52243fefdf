/*
 * Builds the list of extra label fields that the DHL24 export method accepts. Each field is a
 * DefinicjaPolaPrzewoznika tagged with that method and an IdPolaPrzewoznika key. Most entries are
 * filled property by property: the display name comes from the key's GetOpis text, and the
 * description is a fixed Polish string. Choice fields get an allowed-values list, either from an
 * enum or from the shared yes/no helper. The last three entries are built through constructors and
 * a factory, and go to the Podpaczki table instead of the one the other entries use.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    public static class DefinicjePolaPrzewoznikaDhl24
    {
        /// <summary>
        /// Returns a new list of newly created definitions on each call, so adding or removing
        /// entries does not affect the list a later call returns. Entries appear in the order they
        /// are added below.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> Get()
        {
            // Every definition below carries this one method value, which ties the fields to DHL24
            // rather than to another carrier's list.
            MetodaEksportuEnum metoda = MetodaEksportuEnum.Dhl24;

            List<DefinicjaPolaPrzewoznika> lista = new List<DefinicjaPolaPrzewoznika>();

            // The next eleven entries follow the same pattern. Nazwa is read from Pole only after
            // Pole is set, because it is that key's GetOpis text. Assigning Nazwa first would take
            // the text of whatever key Pole held at that moment.
            DefinicjaPolaPrzewoznika mpk = new DefinicjaPolaPrzewoznika();
            mpk.Metoda = metoda;
            mpk.Pole = IdPolaPrzewoznika.Dhl24Mpk;
            mpk.Nazwa = mpk.Pole.GetOpis();
            mpk.Opis = $"Miejsce Powstania Kosztu";
            lista.Add(mpk);

            DefinicjaPolaPrzewoznika formatEtykiety = new DefinicjaPolaPrzewoznika();
            formatEtykiety.Metoda = metoda;
            formatEtykiety.Pole = IdPolaPrzewoznika.Dhl24FormatEtykiety;
            formatEtykiety.Nazwa = formatEtykiety.Pole.GetOpis();
            formatEtykiety.Opis = $"Format etykiety";
            // Allowed values are the string forms of the FormatEtykietyDhl members produced by
            // EnumExtension.GetListString, so adding a member to that enum widens the choices here
            // without editing this method.
            formatEtykiety.DopuszczalneWartosci = EnumExtension.GetListString<FormatEtykietyDhl>();
            lista.Add(formatEtykiety);

            DefinicjaPolaPrzewoznika komentarz = new DefinicjaPolaPrzewoznika();
            komentarz.Metoda = metoda;
            komentarz.Pole = IdPolaPrzewoznika.Dhl24Komentarz;
            komentarz.Nazwa = komentarz.Pole.GetOpis();
            komentarz.Opis = $"Komentarz";
            lista.Add(komentarz);

            DefinicjaPolaPrzewoznika numerReferencyjny = new DefinicjaPolaPrzewoznika();
            numerReferencyjny.Metoda = metoda;
            numerReferencyjny.Pole = IdPolaPrzewoznika.Dhl24NumerReferencyjny;
            numerReferencyjny.Nazwa = numerReferencyjny.Pole.GetOpis();
            numerReferencyjny.Opis = $"Numer referencyjny";
            lista.Add(numerReferencyjny);

            // The pickup window start and end are hour fields with no allowed-values list
            // assigned, unlike the Pekaes hour fields, which use GetDozwoloneGodzina.
            DefinicjaPolaPrzewoznika zakresOd = new DefinicjaPolaPrzewoznika();
            zakresOd.Metoda = metoda;
            zakresOd.Pole = IdPolaPrzewoznika.Dhl24PoczatekZakresuOdbioru;
            zakresOd.Nazwa = zakresOd.Pole.GetOpis();
            zakresOd.Opis = $"Początek zakresu odbioru (godzina)";
            lista.Add(zakresOd);

            DefinicjaPolaPrzewoznika zakresDo = new DefinicjaPolaPrzewoznika();
            zakresDo.Metoda = metoda;
            zakresDo.Pole = IdPolaPrzewoznika.Dhl24KoniecZakresuOdbioru;
            zakresDo.Nazwa = zakresDo.Pole.GetOpis();
            zakresDo.Opis = $"Koniec zakresu odbioru (godzina)";
            lista.Add(zakresDo);

            DefinicjaPolaPrzewoznika typUslugi = new DefinicjaPolaPrzewoznika();
            typUslugi.Metoda = metoda;
            typUslugi.Pole = IdPolaPrzewoznika.Dhl24TypUslugiPrzewozowej;
            typUslugi.Nazwa = typUslugi.Pole.GetOpis();
            typUslugi.Opis = $"Typ usługi przewozowej";
            // The service types offered come from the TypUslugiDhl24 enum, in the same way as the
            // label formats above.
            typUslugi.DopuszczalneWartosci = EnumExtension.GetListString<TypUslugiDhl24>();
            lista.Add(typUslugi);

            DefinicjaPolaPrzewoznika preawizacja = new DefinicjaPolaPrzewoznika();
            preawizacja.Metoda = metoda;
            preawizacja.Pole = IdPolaPrzewoznika.Dhl24Preawizacja;
            preawizacja.Nazwa = preawizacja.Pole.GetOpis();
            preawizacja.Opis = $"Preawizacja";
            // Preawizacja and the three delivery options after it are yes/no switches, all taking
            // their choices from DefinicjaPolaPrzewoznika.GetDozwoloneBool.
            preawizacja.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(preawizacja);

            DefinicjaPolaPrzewoznika informacjaPrzedDoreczeniem = new DefinicjaPolaPrzewoznika();
            informacjaPrzedDoreczeniem.Metoda = metoda;
            informacjaPrzedDoreczeniem.Pole = IdPolaPrzewoznika.Dhl24InformacjaPrzedDoreczeniem;
            informacjaPrzedDoreczeniem.Nazwa = informacjaPrzedDoreczeniem.Pole.GetOpis();
            informacjaPrzedDoreczeniem.Opis = $"Informacja przed doręczeniem";
            informacjaPrzedDoreczeniem.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(informacjaPrzedDoreczeniem);

            DefinicjaPolaPrzewoznika potwierdzenieDoreczenia = new DefinicjaPolaPrzewoznika();
            potwierdzenieDoreczenia.Metoda = metoda;
            potwierdzenieDoreczenia.Pole = IdPolaPrzewoznika.Dhl24PotwierdzenieDoreczenia;
            potwierdzenieDoreczenia.Nazwa = potwierdzenieDoreczenia.Pole.GetOpis();
            potwierdzenieDoreczenia.Opis = $"Potwierdzenie doręczenia";
            potwierdzenieDoreczenia.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(potwierdzenieDoreczenia);

            DefinicjaPolaPrzewoznika Doreczenie1722 = new DefinicjaPolaPrzewoznika();
            Doreczenie1722.Metoda = metoda;
            Doreczenie1722.Pole = IdPolaPrzewoznika.Dhl24Doreczenie1722;
            Doreczenie1722.Nazwa = Doreczenie1722.Pole.GetOpis();
            Doreczenie1722.Opis = $"Doręczenie między 17, a 22";
            Doreczenie1722.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(Doreczenie1722);

            // From here the constructor form is used: key, method, allowed values, description
            // text and table kind. Podpaczki places the field in the package table rather than the
            // default one the earlier entries use.
            lista.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.Dhl24PaczkaNiestandard, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), "Informacja czy paczka jest niestandardowa", ENUMS.RodzajTabeliEtykietatora.Podpaczki));
            lista.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.Dhl24PaczkaZwrotPalet, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), "Informacja czy paczka jest niestandardowa", ENUMS.RodzajTabeliEtykietatora.Podpaczki));
            // The package count comes from DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt, the same
            // call the Geis and Pekaes lists use for their own package-count keys.
            lista.Add(DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.Dhl24PaczkaLiczbaOpakowan, metoda));

            // The returned list holds fourteen definitions.
            return lista;
        }
    }
}
