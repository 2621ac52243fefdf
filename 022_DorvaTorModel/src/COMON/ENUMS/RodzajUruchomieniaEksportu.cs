namespace DorvaTor.Model.COMON.ENUMS
{
    /// <summary>
    /// Export trigger mode. WyborZListy (0) is the unset default; the rest are explicit values 1–11.
    /// </summary>
    public enum RodzajUruchomieniaEksportu
    {
        WyborZListy = 0,
        WyborPrzyEksporcie = 1,
        SterowaniePolamiWlasnymi = 2,
        Mapowanie = 3,
        SterowaniePodtytulem = 4,
        SterowaniePozycjaKredytu = 5,
        SterowanieOperatoremPrzesylki = 6,
        SterowanieUwagami = 7,
        SterowanieSlownikiem = 8,
        SterowanieFormaDostawy = 9,
        ZewnetrznePrzezWS = 10,
        SERIA = 11
    }
}
