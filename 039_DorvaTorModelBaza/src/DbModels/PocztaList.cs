/*
 * Holds one postal shipment as a flat record: a recipient address block, then service options,
 * cash-on-delivery and insurance data, delivery dates, pallet dimensions, attached and returned
 * document flags, and marketplace identifiers. Every member is an auto-property with no logic.
 * Yes/no options are strings rather than bools, and numeric options are nullable, so null and zero
 * are distinct states throughout.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class PocztaList
    {
        public int Id { get; set; }
        /// <summary>
        /// The address is split into street, house number and flat number, all as text, so values
        /// such as 12A fit.
        /// </summary>
        public string AdresNazwa { get; set; }
        public string AdresNazwa2 { get; set; }
        public string AdresUlica { get; set; }
        public string AdresNumerdomu { get; set; }
        public string AdresNumerlokalu { get; set; }
        public string AdresMiejscowosc { get; set; }
        public string AdresKodpocztowy { get; set; }
        public string AdresKraj { get; set; }
        public string AdresTelefon { get; set; }
        public string AdresEmail { get; set; }
        public string AdresMobile { get; set; }
        public string AdresOsobaKon { get; set; }
        public string AdresNip { get; set; }
        public string Posterestante { get; set; }
        public string Terminrodzaj { get; set; }
        public string Kopertafirmowa { get; set; }
        /// <summary>
        /// Masa, Wartosc, Pobranie and Ubezpieczenie are nullable ints here, while PocztaPodpaczka
        /// keeps Masa, Wartosc and Ubezpieczenie as nullable decimals. Copying from the package
        /// class therefore needs an explicit cast, which truncates: 1.75 becomes 1.
        /// </summary>
        public Nullable<int> Masa { get; set; }
        public Nullable<int> Wartosc { get; set; }
        public string Ostroznie { get; set; }
        public string Ponadgabaryt { get; set; }
        public string Uiszczaoplate { get; set; }
        public string Zawartosc { get; set; }
        public Nullable<int> Pobranie { get; set; }
        public string PobranieKonto { get; set; }
        public string PobranieTytul { get; set; }
        public Nullable<int> Ubezpieczenie { get; set; }
        public string Gabaryt { get; set; }
        public string NumerListu { get; set; }
        /// <summary>
        /// Guid is a string, not System.Guid, so the type does not enforce its format.
        /// </summary>
        public string Guid { get; set; }
        public string DlaOciemnialych { get; set; }
        public string EgzBiblioteczny { get; set; }
        public string Kategoria { get; set; }
        public string SpZwrotuPobrania { get; set; }
        public string SprZawartosci { get; set; }
        public string RodzajUbezpieczenia { get; set; }
        /// <summary>
        /// MetodaEksportu, RodzajZawartosci, RodzajEpo, ZwrotSposob, AllegroKanal and Format are
        /// nullable shorts holding numeric codes whose meaning is not defined in this class.
        /// </summary>
        public Nullable<short> MetodaEksportu { get; set; }
        public string Miejscowa { get; set; }
        /// <summary>
        /// Each Dor option is its own text flag, so several delivery variants can be set at once.
        /// </summary>
        public string DorDoRakWl { get; set; }
        public string DorPo17 { get; set; }
        public string DorW90Min { get; set; }
        public string DorOd20Do7 { get; set; }
        public string DorNdLubSw { get; set; }
        public string DorSob { get; set; }
        public string Opis { get; set; }
        public string CzyUbezpieczenie { get; set; }
        public string OplUbezpieczenie { get; set; }
        public Nullable<short> RodzajZawartosci { get; set; }
        public Nullable<int> IdPunktuOdbioru { get; set; }
        public Nullable<int> LiczZwrPalet { get; set; }
        public Nullable<System.DateTime> DataDostawy { get; set; }
        public Nullable<System.DateTime> DataZaladunku { get; set; }
        public string RodzajPalety { get; set; }
        /// <summary>
        /// Dlugosc, Szerokosc and Wysokosc are nullable ints here but nullable decimals in
        /// PekaesPaczka.
        /// </summary>
        public Nullable<int> Dlugosc { get; set; }
        public Nullable<int> Szerokosc { get; set; }
        public Nullable<int> Wysokosc { get; set; }
        /// <summary>
        /// Each of the three document kinds has both an attached flag and a returned flag, all
        /// stored as text.
        /// </summary>
        public string ZalaczonaFv { get; set; }
        public string ZalaczonaWz { get; set; }
        public string ZalaczonyInnyDok { get; set; }
        public string ZwroconaFv { get; set; }
        public string ZwroconaWz { get; set; }
        public string ZwroconyInnyDok { get; set; }
        public string KontaktPowNadawcy { get; set; }
        public string RodzajPowOdbiorcy { get; set; }
        public Nullable<short> RodzajEpo { get; set; }
        public string AdresPunktuOdbioru { get; set; }
        public string Niestandard { get; set; }
        public string UtrudniaManipulacje { get; set; }
        public string Ekspres { get; set; }
        public Nullable<int> ZwrotPoLiDni { get; set; }
        public string ZwrotValrelioPorzuc { get; set; }
        public Nullable<short> ZwrotSposob { get; set; }
        public string NrRefCelny { get; set; }
        public Nullable<short> AllegroKanal { get; set; }
        public string AllegroIdTrans { get; set; }
        public string AllegroIdSprzed { get; set; }
        public string AllegroIdSpDost { get; set; }
        public Nullable<short> Format { get; set; }
        public string NumerTransOdbioru { get; set; }
    }
}
