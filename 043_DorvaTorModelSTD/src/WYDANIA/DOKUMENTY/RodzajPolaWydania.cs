/*
 * Enumerates the fields a document can carry, with fixed integers 0 to 14; the ten numbered text
 * fields take the unbroken range 4 to 13.
 */
namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public enum RodzajPolaWydania
    {
        SposobDostawy = 0,
        NumerReferencyjny = 1,
        Uwagi = 2,
        PunktOdbioru = 3,
        PoleTekstowe01 = 4,
        PoleTekstowe02 = 5,
        PoleTekstowe03 = 6,
        PoleTekstowe04 = 7,
        PoleTekstowe05 = 8,
        PoleTekstowe06 = 9,
        PoleTekstowe07 = 10,
        PoleTekstowe08 = 11,
        PoleTekstowe09 = 12,
        PoleTekstowe10 = 13,
        EmailOdbiorcy = 14,
    }
}
