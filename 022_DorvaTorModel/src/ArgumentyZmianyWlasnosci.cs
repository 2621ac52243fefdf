using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class ArgumentyZmianyWlasnosci
    {
        internal static readonly PropertyChangedEventArgs CzyAdresZagraniczny = new PropertyChangedEventArgs("CzyAdresZagraniczny");
        internal static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs("DoRakWlasnych");
        internal static readonly PropertyChangedEventArgs DoreczenieDoOsobyFizycznej = new PropertyChangedEventArgs("DoreczenieDoOsobyFizycznej");
        internal static readonly PropertyChangedEventArgs DoreczenieWSobote = new PropertyChangedEventArgs("DoreczenieWSobote");
        internal static readonly PropertyChangedEventArgs IdDPD = new PropertyChangedEventArgs("IdDPD");
        internal static readonly PropertyChangedEventArgs KodPunktuPudo = new PropertyChangedEventArgs("KodPunktuPudo");
        internal static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        internal static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        internal static readonly PropertyChangedEventArgs NadawcaAdres = new PropertyChangedEventArgs("NadawcaAdres");
        internal static readonly PropertyChangedEventArgs NadawcaEmail = new PropertyChangedEventArgs("NadawcaEmail");
        internal static readonly PropertyChangedEventArgs NadawcaFid = new PropertyChangedEventArgs("NadawcaFid");
        internal static readonly PropertyChangedEventArgs NadawcaKodKraju = new PropertyChangedEventArgs("NadawcaKodKraju");
        internal static readonly PropertyChangedEventArgs NadawcaKodPocztowy = new PropertyChangedEventArgs("NadawcaKodPocztowy");
        internal static readonly PropertyChangedEventArgs NadawcaMiasto = new PropertyChangedEventArgs("NadawcaMiasto");
        internal static readonly PropertyChangedEventArgs NadawcaNazwaFirmy = new PropertyChangedEventArgs("NadawcaNazwaFirmy");
        internal static readonly PropertyChangedEventArgs NadawcaNazwisko = new PropertyChangedEventArgs("NadawcaNazwisko");
        internal static readonly PropertyChangedEventArgs NadawcaTelefon = new PropertyChangedEventArgs("NadawcaTelefon");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny1 = new PropertyChangedEventArgs("NumerReferencyjny1");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny2 = new PropertyChangedEventArgs("NumerReferencyjny2");
        internal static readonly PropertyChangedEventArgs NumerReferencyjny3 = new PropertyChangedEventArgs("NumerReferencyjny3");
        internal static readonly PropertyChangedEventArgs OdbiorWlasny = new PropertyChangedEventArgs("OdbiorWlasny");
        internal static readonly PropertyChangedEventArgs OdbiorcaAdres = new PropertyChangedEventArgs("OdbiorcaAdres");
        internal static readonly PropertyChangedEventArgs OdbiorcaEmail = new PropertyChangedEventArgs("OdbiorcaEmail");
        internal static readonly PropertyChangedEventArgs OdbiorcaKodKraju = new PropertyChangedEventArgs("OdbiorcaKodKraju");
        internal static readonly PropertyChangedEventArgs OdbiorcaKodPocztowy = new PropertyChangedEventArgs("OdbiorcaKodPocztowy");
        internal static readonly PropertyChangedEventArgs OdbiorcaMiasto = new PropertyChangedEventArgs("OdbiorcaMiasto");
        internal static readonly PropertyChangedEventArgs OdbiorcaNazwaFirmy = new PropertyChangedEventArgs("OdbiorcaNazwaFirmy");
        internal static readonly PropertyChangedEventArgs OdbiorcaNazwisko = new PropertyChangedEventArgs("OdbiorcaNazwisko");
        internal static readonly PropertyChangedEventArgs OdbiorcaTelefon = new PropertyChangedEventArgs("OdbiorcaTelefon");
        internal static readonly PropertyChangedEventArgs OdprawaCelnaKwota = new PropertyChangedEventArgs("OdprawaCelnaKwota");
        internal static readonly PropertyChangedEventArgs OdprawaCelnaWaluta = new PropertyChangedEventArgs("OdprawaCelnaWaluta");
        internal static readonly PropertyChangedEventArgs PaczkaDox = new PropertyChangedEventArgs("PaczkaDox");
        internal static readonly PropertyChangedEventArgs PobranieWaluta = new PropertyChangedEventArgs("PobranieWaluta");
        internal static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        internal static readonly PropertyChangedEventArgs PrzesylkaZwrotna = new PropertyChangedEventArgs("PrzesylkaZwrotna");
        internal static readonly PropertyChangedEventArgs UbezpieczenieWaluta = new PropertyChangedEventArgs("UbezpieczenieWaluta");
        internal static readonly PropertyChangedEventArgs UslugaDoreczenia = new PropertyChangedEventArgs("UslugaDoreczenia");
        internal static readonly PropertyChangedEventArgs UslugaDoreczeniaGodzina = new PropertyChangedEventArgs("UslugaDoreczeniaGodzina");
        internal static readonly PropertyChangedEventArgs UslugaOdprawyCelnej = new PropertyChangedEventArgs("UslugaOdprawyCelnej");
        internal static readonly PropertyChangedEventArgs UslugaPalety = new PropertyChangedEventArgs("UslugaPalety");
        internal static readonly PropertyChangedEventArgs UslugaWniesienia = new PropertyChangedEventArgs("UslugaWniesienia");
        internal static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
