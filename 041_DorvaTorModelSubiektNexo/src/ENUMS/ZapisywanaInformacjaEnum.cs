
namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum ZapisywanaInformacjaEnum
    {
        /// <summary>
        /// Numbers are explicit from 1, so zero is no valid kind of information.
        /// </summary>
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
    }
}
