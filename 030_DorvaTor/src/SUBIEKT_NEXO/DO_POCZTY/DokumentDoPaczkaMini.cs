/*
 * Builds a PaczkaMiniType from a Subiekt nexo document. The address comes from
 * KonwerteryPocztyCommon.GetAdres and the description is the full internal number. Phone and email
 * come from the shipping address, while value, insurance and content kind are fixed.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    class DokumentDoPaczkaMini
    {
        internal static PaczkaMiniType Konwertuj(DokumentSubiektNexo paczka)
        {
            var paczkaMiniFinał = new PaczkaMiniType()
            {
                Adres = KonwerteryPocztyCommon.GetAdres(paczka),
                NumerNadawczy = string.Empty,
                DeklarowanaWartosc = 100,
                OplaconeUbezpieczenie = false,
                RodzajZawartosci = Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc.Pozostale,
                Ubezpieczenie = false
            };

            paczkaMiniFinał.opis = paczka.NumerWewnetrznyPelny;
            // AdresDoWysylki is dereferenced here and below, so it must not be null.
            paczkaMiniFinał.Telefon = paczka.AdresDoWysylki.Telefon;
            paczkaMiniFinał.Email = paczka.AdresDoWysylki.Email;
            return paczkaMiniFinał;
        }
    }
}
