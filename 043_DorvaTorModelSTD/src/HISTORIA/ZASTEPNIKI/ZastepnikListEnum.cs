/*
 * Shipment-level placeholders with implicit numbers in declaration order, from IdPms at 0 to
 * PaczkaNiestandard at 16. Inserting a member renumbers all members after it. Each Description
 * gives the text shown for a placeholder, and two of them describe 1/0 flags.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI
{
    public enum ZastepnikListEnum {
        [Description("Identyfikator z systemu źródłowego")]
        IdPms,
        [Description("Numer listu przewozowego")]
        NumerListu,
        [Description("Nazwa metody eksportu")]
        MetodaEksportu,
        [Description("Link do trackingu on-line")]
        LinkTracking,
        [Description("Cena netto przesyłki")]
        CenaNetto,
        [Description("Kwota pobrania")]
        KwotaPobrania,
        [Description("Informacja czy przesyłka za pobraniem (1/00)")]
        CzyPobranie,
        [Description("Liczba paczek w przesyłce")]
        LiczbaPaczek,
        [Description("Waga wszystkich paczek w przesyłce")]
        WagaPaczek,
        [Description("Data przygotowania listu")]
        DataEksportuClarion,
        [Description("Data obecna")]
        DataTerazClarion,
        /// <summary>
        /// According to their descriptions, the Paczka members from here on refer only to the first
        /// package; ZastepnikPaczkiEnum covers each package separately.
        /// </summary>
        [Description("Typ pierwszej paczki")]
        PaczkaTyp,
        [Description("Waga pierwszej paczki")]
        PaczkaWaga,
        [Description("Długosć pierwszej paczki")]
        PaczkaDlugosc,
        [Description("Szerokość pierwszej paczki")]
        PaczkaSzerokosc,
        [Description("Wysokość pierwszej paczki")]
        PaczkaWysokosc,
        [Description("Informacja czy pierwsza paczka była niestandardowa (1/0)")]
        PaczkaNiestandard,
    }
}
