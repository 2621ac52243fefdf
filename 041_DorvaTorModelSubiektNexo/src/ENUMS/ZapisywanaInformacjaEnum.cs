
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum ZapisywanaInformacjaEnum
    {
        /// <summary>
        /// Nothing chosen; numbers of the kinds are explicit from 1.
        /// </summary>
        Brak = 0,
        LoginOperatora = 1,
        ImieNazwiskoOperatora = 2,
        Data = 3,
        Godzina = 4,
        CzasTrwania = 5,
        TekstWlasny = 6,
        DataRozpoczecia = 7,
        GodzinaRozpoczecia = 8,
        DataZakonczenia = 9,
        GodzinaZakonczenia = 10,
        NumerListu = 11,
        RodzajPrzesylki = 12,
        /// <summary>
        /// The state of the warehouse issue (its description).
        /// </summary>
        StanWydania = 13,
    }
}
