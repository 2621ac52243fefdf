/*
 * Flat record of public get/set properties with no logic. Its three contact groups, prefixed
 * Odbiorca, Nadawca and Zwrot, each hold the same ten fields: Nazwa, Nazwisko, Imie, Miasto,
 * KodPocztowy, Ulica, NrDom, NrLokal, Telefon and Email. One name-for-name mapping can therefore
 * fill or copy any group. Nothing in the class checks fields against each other.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class RuchPwrList
    {
        public int Id { get; set; }
        public string NumerLp { get; set; }
        public string NumerZewnetrzny { get; set; }
        /// <summary>
        /// Nullable short, so null is a separate state from 0 and readers must handle both.
        /// </summary>
        public short? TypPaczki { get; set; }
        public string PoperOdb { get; set; }
        public string PoperOdbAlt { get; set; }
        public string OdbiorcaNazwa { get; set; }
        public string OdbiorcaNazwisko { get; set; }
        public string OdbiorcaImie { get; set; }
        public string OdbiorcaMiasto { get; set; }
        public string OdbiorcaKodPocztowy { get; set; }
        public string OdbiorcaUlica { get; set; }
        public string OdbiorcaNrDom { get; set; }
        public string OdbiorcaNrLokal { get; set; }
        public string OdbiorcaTelefon { get; set; }
        public string OdbiorcaEmail { get; set; }
        /// <summary>
        /// Money fields here are decimal?, exact in base ten. Null means no amount was assigned,
        /// which is not the same as 0.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public string PobranieTytul { get; set; }
        public decimal? Wartosc { get; set; }
        /// <summary>
        /// This and the other Czy fields are strings rather than bool, so this class does not
        /// enforce which spellings are accepted.
        /// </summary>
        public string CzyUbezpieczenie { get; set; }
        public string NadawcaNazwa { get; set; }
        public string NadawcaNazwisko { get; set; }
        public string NadawcaImie { get; set; }
        public string NadawcaEmail { get; set; }
        public string NadawcaTelefon { get; set; }
        public string NadawcaKodPocztowy { get; set; }
        public string NadawcaMiasto { get; set; }
        public string NadawcaUlica { get; set; }
        public string NadawcaNrDom { get; set; }
        public string NadawcaNrLokal { get; set; }
        public string CzyLpZwrotny { get; set; }
        public string PoperZwrot { get; set; }
        public string CzyMozeZwrocic { get; set; }
        /// <summary>
        /// ZwrotIloscP and ZwrotRodzAdr are short?, limited to -32768..32767, so a larger int needs
        /// a cast and wraps or throws depending on the checked context.
        /// </summary>
        public short? ZwrotIloscP { get; set; }
        public short? ZwrotRodzAdr { get; set; }
        public string ZwrotNazwa { get; set; }
        public string ZwrotNazwisko { get; set; }
        public string ZwrotImie { get; set; }
        public string ZwrotEmail { get; set; }
        public string ZwrotTelefon { get; set; }
        public string ZwrotKodPocztowy { get; set; }
        public string ZwrotMiasto { get; set; }
        public string ZwrotUlica { get; set; }
        public string ZwrotNrDom { get; set; }
        public string ZwrotNrLokal { get; set; }
        /// <summary>
        /// In the Res group only ResCena is numeric (decimal?). ResPoper, ResKodPsd and ResOplacona
        /// stay strings.
        /// </summary>
        public string ResPoper { get; set; }
        public decimal? ResCena { get; set; }
        public string ResKodPsd { get; set; }
        public string ResOplacona { get; set; }
        /// <summary>
        /// The Allegro fields are all strings, so identifiers are kept verbatim, including any
        /// leading zeros.
        /// </summary>
        public string AllegroIdSprzed { get; set; }
        public string AllegroIdDeal { get; set; }
        public string AllegroIdSpDost { get; set; }
        public string AllegroTypPlatnosci { get; set; }
    }
}
