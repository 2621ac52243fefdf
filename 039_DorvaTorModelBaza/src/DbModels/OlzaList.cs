/*
 * A flat mutable record with no behaviour: two parallel contact blocks prefixed Nad and Odb,
 * parcel totals, several string flags and optional money fields. Typ, IlPaczek and WagaPaczek are
 * non-nullable and read as 0 when unset, while Pobranie and Ubezpieczenie are nullable decimals.
 * Every rule about which fields must be filled lives in the code that fills and reads the record.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class OlzaList
    {
        public long Id { get; set; }
        public short Typ { get; set; }
        public string ApiRef { get; set; }
        public string NadId { get; set; }
        public string NadNazwa { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadKraj { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadMiasto { get; set; }
        public string NadAdres { get; set; }
        public string NadOsKontakt { get; set; }
        public string NadRegion { get; set; }
        public string NadIdPunktu { get; set; }
        public string OdbImie { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbOsKontakt { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbKraj { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbAdres { get; set; }
        public string OdbRegion { get; set; }
        public string OdbIdPunktu { get; set; }
        /// <summary>
        /// ZwrotDoMag, Gabarytowa and Paletowa are strings rather than bools, so comparisons must
        /// be made on text, and null is a possible value.
        /// </summary>
        public string ZwrotDoMag { get; set; }
        public string IdPrzewPP { get; set; }
        public string KodPrzewPP { get; set; }
        public string NazwaPrzewPP { get; set; }
        public string Gabarytowa { get; set; }
        public string Paletowa { get; set; }
        /// <summary>
        /// IlPaczek is an int and WagaPaczek a decimal, both non-nullable, so a missing count and a
        /// zero count look the same.
        /// </summary>
        public int IlPaczek { get; set; }
        public decimal WagaPaczek { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// 0 - nie; 1 - tak
        /// <para/>
        /// ===== ===== ===== ===== ===== ===== <br/>
        /// DHL DE EM
        /// </summary>
        public string AwizacjaSm2 { get; set; }
        /// <summary>
        /// 0 - nie; 1 - tak
        /// <para/>
        /// ===== ===== ===== ===== ===== ===== <br/>
        /// DHL DE EM
        /// </summary>
        public string Sat { get; set; }
        /// <summary>
        /// 0 - nie; 1 - tak
        /// <para/>
        /// ===== ===== ===== ===== ===== ===== <br/>
        /// DHL DE EM
        /// </summary>
        public string ExpressT12 { get; set; }
        /// <summary>
        /// 0 - nie; 1 - tak
        /// <para/>
        /// ===== ===== ===== ===== ===== ===== <br/>
        /// DHL DE EM
        /// </summary>
        public string ExchangeXS { get; set; }
        /// <summary>
        /// 0 - nie; 1 - tak
        /// <para/>
        /// ===== ===== ===== ===== ===== ===== <br/>
        /// DHL DE EM
        /// </summary>
        public string DeliveryS12 { get; set; }
        /// <summary>
        /// 0 - nie; 1 - tak
        /// <para/>
        /// ===== ===== ===== ===== ===== ===== <br/>
        /// DHL DE EM
        /// </summary>
        public string DeliveryS10 { get; set; }
        /// <summary>
        /// Pobranie is nullable, so null (no amount) and 0 stay distinct. PobranieRef is
        /// independent text that is not checked against it.
        /// </summary>
        public decimal? Pobranie { get; set; }
        public string PobranieRef { get; set; }
        /// <summary>
        /// Ubezpieczenie follows the same nullable rule, so no value is distinct from an explicit
        /// 0.
        /// </summary>
        public decimal? Ubezpieczenie { get; set; }
        /// <summary>
        /// IdOlza and IdPrzewoznika are strings, so an external id of any format fits, and null
        /// means not yet set.
        /// </summary>
        public string IdOlza { get; set; }
        public string IdPrzewoznika { get; set; }
    }
}
