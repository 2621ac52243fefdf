/*
 * Lists the document values an attribute can stand for. Each Description is the text shown as the
 * attribute's name through GetOpisAlboWartosc. The numbers are explicit, so reordering members
 * keeps their values, but changing a number changes what any stored numeric value means.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS
{
    using System.ComponentModel;

    public enum RodzajAtrybutuSubiektNexo
    {
        [Description("Numer dokumentu")]
        NumerDokumentu = 0,

        [Description("Lista form płatności")]
        ListaPlatnosci = 1,

        [Description("Uwagi")]
        Uwagi = 2,

        [Description("Liczba całkowita")]
        LiczbaCalkowita = 3,

        [Description("Liczba rzeczywista")]
        LiczbaRzeczywista = 4,

        [Description("Podtytuł")]
        Podtytul = 5,

        [Description("Numer dok. realizującego")]
        NumerKoncowy = 6,

        [Description("Kategoria")]
        Kategoria = 7,

        [Description("Flaga")]
        Flaga = 8,

        [Description("Wartość brutto")]
        WartoscBruttoDokumentu = 9,

        [Description("Waga całkowita")]
        WagaCalkowita = 10,

        [Description("Tekst")]
        StalyTekst = 11,

        [Description("PW")]
        PoleWlasne = 12,

        [Description("Sposób dostawy")]
        SposobDostawy = 13
    }
}
