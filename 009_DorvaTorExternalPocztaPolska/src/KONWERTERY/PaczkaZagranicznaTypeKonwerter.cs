/*
 * Builds the service's foreign parcel from the model parcel. Address, category and return details
 * go through their own converters, and the remaining fields are copied.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class PaczkaZagranicznaTypeKonwerter
    {
        public static ENadawcaService.paczkaZagranicznaType Konwertuj(PaczkaZagranicznaType z)
        {
            // z must not be null: there is no null check, so a null argument throws
            // NullReferenceException on z.guid. Boolean options mark themselves specified only
            // when true, so false ones are omitted. wartosc is sent only when positive, and
            // masaSpecified is copied as given.
            return new ENadawcaService.paczkaZagranicznaType
            {
                guid = z.guid,
                adres = AdresTypeKonwerter.Konwetuj(z.adres),
                opis = z.opis,
                posteRestante = z.PosteRestante,
                posteRestanteSpecified = z.PosteRestante,
                ekspres = z.Ekspres,
                ekspresSpecified = z.Ekspres,
                utrudnionaManipulacja = z.UtrudnionaManipulacja,
                utrudnionaManipulacjaSpecified = z.UtrudnionaManipulacja,
                masa = z.Masa,
                masaSpecified = z.MasaSpecified,
                kategoria = KategoriaTypeKonwerter.Konwertuj(z.Kategoria),
                numerReferencyjnyCelny = z.NumerReferencyjnyCelny,
                wartosc = z.Wartosc,
                wartoscSpecified = z.Wartosc > 0,
                zwrot = ZwrotTypeKonwerter.Konwertuj(z.Zwrot)
            };
        }
    }
}
