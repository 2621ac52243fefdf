/*
 * Shared property set for Polkurier lists: code-name selections for type, carrier and service,
 * addresses, Podjecie and Pobranie objects, options, prices and tracking.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    public interface IWspolneDanePolkurier
    {
        /// <summary>
        /// These three are KodNazwa pairs, not enums, so no type here limits their values.
        /// </summary>
        KodNazwa TypPrzesylki { get; set; }
        KodNazwa Przewoznik { get; set; }
        KodNazwa Usluga { get; set; }
        string Opis { get; set; }
        AdresPolkurier Nadawca { get; set; }
        AdresPolkurier Odbiorca { get; set; }
        bool CzyNadanieWlasne { get; set; }
        PodjeciePolkurier Podjecie { get; set; }
        PobraniePolkurier Pobranie { get; set; }
        decimal Ubezpieczenie { get; set; }
        bool DokumentyZwrotne { get; set; }
        bool PodjazdKurieraZEtykieta { get; set; }
        bool DostawaWeekendowa { get; set; }
        /// <summary>
        /// Net and gross prices are set separately, and nothing here ties one to the other.
        /// </summary>
        decimal CenaNetto { get; set; }
        decimal CenaBrutto { get; set; }
        string NumerZamowienia { get; set; }
        string UrlTrackingu { get; set; }
    }
}
