/*
 * Holds one shipment list entry as a flat row. The three address blocks, Odb, Pickup and Nad, each
 * have the same eleven string fields. These are followed by reference, cash on delivery,
 * cancellation and insurance data.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroList
    {
        /// <summary>
        /// The key is a nullable long, so a row can exist in memory before it has an id.
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// Guid, IdUslugiGuid and GuidAnulowania are plain strings, so no format is checked.
        /// </summary>
        public string Guid { get; set; }
        public string IdAllegro { get; set; }
        public int IdUslugi { get; set; }
        public string IdUslugiGuid { get; set; }
        public string NazwaUslugi { get; set; }
        /// <summary>
        /// Status is a non-nullable short, so a new object starts at 0.
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// Odb fields describe one party, and their shape matches the Pickup and Nad blocks below.
        /// </summary>
        public string OdbFirma { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbStan { get; set; }
        public string OdbIdPunktu { get; set; }
        public string OdbUlica { get; set; }
        public string OdbUlicaNr { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbKodKraju { get; set; }
        public string PickupFirma { get; set; }
        public string PickupNazwisko { get; set; }
        public string PickupEmail { get; set; }
        public string PickupTelefon { get; set; }
        public string PickupStan { get; set; }
        public string PickupIdPunktu { get; set; }
        public string PickupUlica { get; set; }
        public string PickupUlicaNr { get; set; }
        public string PickupMiasto { get; set; }
        public string PickupKodPocztowy { get; set; }
        public string PickupKodKraju { get; set; }
        public string NadFirma { get; set; }
        public string NadNazwisko { get; set; }
        public string NadEmail { get; set; }
        public string NadTelefon { get; set; }
        public string NadStan { get; set; }
        public string NadIdPunktu { get; set; }
        public string NadUlica { get; set; }
        public string NadUlicaNr { get; set; }
        public string NadMiasto { get; set; }
        public string NadKodPocztowy { get; set; }
        public string NadKodKraju { get; set; }
        public string Referencja { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// Cash on delivery pairs a nullable amount with a currency string, and has express,
        /// account and owner fields as strings.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public string PobranieWaluta { get; set; }
        public string PobranieExpress { get; set; }
        public string PobranieKonto { get; set; }
        public string PobranieWlasciciel { get; set; }
        public string GuidAnulowania { get; set; }
        public string IdPrzewoznika { get; set; }
        /// <summary>
        /// Insurance uses the same amount and currency split.
        /// </summary>
        public decimal? UbezpieczenieKwota { get; set; }
        public string UbezpieczenieWaluta { get; set; }
    }
}
