/*
 * Per-package placeholders numbered 0–10 from ListIdPms. Several of them repeat list-level fields,
 * but their numbers differ from ZastepnikListEnum's: DataTerazClarion is 3 here and 10 there.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI
{
    public enum ZastepnikPaczkiEnum { 
        [Description("Identyfikator z systemu źródłowego")] ListIdPms, 
        [Description("Numer listu przewozowego")] ListNumerListu,
        [Description("Data przygotowania listu")] ListDataEksportuClarion, 
        [Description("Data obecna")] DataTerazClarion,
        [Description("Numer paczki")] NumerPaczki,
        [Description("Waga paczki")] Waga,
        [Description("Typ paczki")] Typ,
        [Description("Dlugość")] Dlugosc,
        [Description("Szerokość")] Szerokosc,
        [Description("Wysokość")] Wysokosc,
        [Description("Informacja czy paczka niestandardowa (1/0)")] Niestandard
    }
}
