/*
 * Holds forty-two shared change notices, built once at first use of the class and reused for every
 * raise of the matching property. Many names come in sender and receiver pairs with the same
 * suffix, such as NadawcaMiasto and OdbiorcaMiasto. Each side has its own object, so a raise for
 * one side's field announces only that side. The fields are static and readonly, so no reference
 * can be swapped after initialization, and the args type gives no way to change the name it
 * carries.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZmianyWlasnosci
    {
        public static readonly PropertyChangedEventArgs CzyAdresZagraniczny = new PropertyChangedEventArgs("CzyAdresZagraniczny");
        public static readonly PropertyChangedEventArgs DoRakWlasnych = new PropertyChangedEventArgs("DoRakWlasnych");
        public static readonly PropertyChangedEventArgs DoreczenieDoOsobyFizycznej = new PropertyChangedEventArgs("DoreczenieDoOsobyFizycznej");
        public static readonly PropertyChangedEventArgs DoreczenieWSobote = new PropertyChangedEventArgs("DoreczenieWSobote");
        /// <summary>
        /// The literal keeps the capital DPD of the field name. A property declared with other
        /// casing would not be matched by a case-sensitive listener.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdDPD = new PropertyChangedEventArgs("IdDPD");
        public static readonly PropertyChangedEventArgs KodPunktuPudo = new PropertyChangedEventArgs("KodPunktuPudo");
        /// <summary>
        /// KwotaPobrania and KwotaUbezpieczenia also exist in ArgumentyZmianyWlasciwosci. The
        /// objects differ but their PropertyName is the same, so either serves a listener that
        /// reads the name.
        /// </summary>
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs KwotaUbezpieczenia = new PropertyChangedEventArgs("KwotaUbezpieczenia");
        public static readonly PropertyChangedEventArgs NadawcaAdres = new PropertyChangedEventArgs("NadawcaAdres");
        public static readonly PropertyChangedEventArgs NadawcaEmail = new PropertyChangedEventArgs("NadawcaEmail");
        public static readonly PropertyChangedEventArgs NadawcaFid = new PropertyChangedEventArgs("NadawcaFid");
        public static readonly PropertyChangedEventArgs NadawcaKodKraju = new PropertyChangedEventArgs("NadawcaKodKraju");
        public static readonly PropertyChangedEventArgs NadawcaKodPocztowy = new PropertyChangedEventArgs("NadawcaKodPocztowy");
        public static readonly PropertyChangedEventArgs NadawcaMiasto = new PropertyChangedEventArgs("NadawcaMiasto");
        public static readonly PropertyChangedEventArgs NadawcaNazwaFirmy = new PropertyChangedEventArgs("NadawcaNazwaFirmy");
        public static readonly PropertyChangedEventArgs NadawcaNazwisko = new PropertyChangedEventArgs("NadawcaNazwisko");
        public static readonly PropertyChangedEventArgs NadawcaTelefon = new PropertyChangedEventArgs("NadawcaTelefon");
        /// <summary>
        /// The three reference numbers each have their own notice. A raise of NumerReferencyjny1
        /// names only that property, so a listener watching NumerReferencyjny2 is not told of it.
        /// </summary>
        public static readonly PropertyChangedEventArgs NumerReferencyjny1 = new PropertyChangedEventArgs("NumerReferencyjny1");
        public static readonly PropertyChangedEventArgs NumerReferencyjny2 = new PropertyChangedEventArgs("NumerReferencyjny2");
        public static readonly PropertyChangedEventArgs NumerReferencyjny3 = new PropertyChangedEventArgs("NumerReferencyjny3");
        public static readonly PropertyChangedEventArgs OdbiorWlasny = new PropertyChangedEventArgs("OdbiorWlasny");
        public static readonly PropertyChangedEventArgs OdbiorcaAdres = new PropertyChangedEventArgs("OdbiorcaAdres");
        public static readonly PropertyChangedEventArgs OdbiorcaEmail = new PropertyChangedEventArgs("OdbiorcaEmail");
        public static readonly PropertyChangedEventArgs OdbiorcaKodKraju = new PropertyChangedEventArgs("OdbiorcaKodKraju");
        public static readonly PropertyChangedEventArgs OdbiorcaKodPocztowy = new PropertyChangedEventArgs("OdbiorcaKodPocztowy");
        public static readonly PropertyChangedEventArgs OdbiorcaMiasto = new PropertyChangedEventArgs("OdbiorcaMiasto");
        public static readonly PropertyChangedEventArgs OdbiorcaNazwaFirmy = new PropertyChangedEventArgs("OdbiorcaNazwaFirmy");
        public static readonly PropertyChangedEventArgs OdbiorcaNazwisko = new PropertyChangedEventArgs("OdbiorcaNazwisko");
        public static readonly PropertyChangedEventArgs OdbiorcaTelefon = new PropertyChangedEventArgs("OdbiorcaTelefon");
        /// <summary>
        /// OdprawaCelnaKwota and OdprawaCelnaWaluta are separate notices, as are PobranieWaluta and
        /// UbezpieczenieWaluta. An amount and its currency changed together need each name raised
        /// on its own for listeners of both to hear.
        /// </summary>
        public static readonly PropertyChangedEventArgs OdprawaCelnaKwota = new PropertyChangedEventArgs("OdprawaCelnaKwota");
        public static readonly PropertyChangedEventArgs OdprawaCelnaWaluta = new PropertyChangedEventArgs("OdprawaCelnaWaluta");
        public static readonly PropertyChangedEventArgs PaczkaDox = new PropertyChangedEventArgs("PaczkaDox");
        public static readonly PropertyChangedEventArgs PobranieWaluta = new PropertyChangedEventArgs("PobranieWaluta");
        /// <summary>
        /// Podpaczki is also in ArgumentyZmianyWlasciwosci, with the same name and a different
        /// object.
        /// </summary>
        public static readonly PropertyChangedEventArgs Podpaczki = new PropertyChangedEventArgs("Podpaczki");
        public static readonly PropertyChangedEventArgs PrzesylkaZwrotna = new PropertyChangedEventArgs("PrzesylkaZwrotna");
        public static readonly PropertyChangedEventArgs UbezpieczenieWaluta = new PropertyChangedEventArgs("UbezpieczenieWaluta");
        /// <summary>
        /// Each Usluga name is a separate notice. A listener watching UslugaDoreczenia is not told
        /// when UslugaDoreczeniaGodzina is raised, even though one name starts with the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs UslugaDoreczenia = new PropertyChangedEventArgs("UslugaDoreczenia");
        public static readonly PropertyChangedEventArgs UslugaDoreczeniaGodzina = new PropertyChangedEventArgs("UslugaDoreczeniaGodzina");
        public static readonly PropertyChangedEventArgs UslugaOdprawyCelnej = new PropertyChangedEventArgs("UslugaOdprawyCelnej");
        public static readonly PropertyChangedEventArgs UslugaPalety = new PropertyChangedEventArgs("UslugaPalety");
        public static readonly PropertyChangedEventArgs UslugaWniesienia = new PropertyChangedEventArgs("UslugaWniesienia");
        public static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
