/*
 * Builds the service's business sub-parcel from the model one. Scalars are copied directly, while
 * the size class and the insurance go through their own converters.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class SubPrzesylkaBiznesowaTypeKonwerter
    {
        public static ENadawcaService.subPrzesylkaBiznesowaType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType paczka)
        {
            // A null model gives null, so optional sub-parcels can be passed straight through.
            if (paczka == null) return null;

            // The Specified flags decide which optional values are marked as set. wartosc is
            // marked only when above zero, gabaryt always, and masa by the model's own flag.
            // ostroznie and niestandardowa are marked only when true, so false is never flagged.
            // Insurance comes back null when missing or zero.
            return new ENadawcaService.subPrzesylkaBiznesowaType()
            {
                wartosc = paczka.wartosc,
                wartoscSpecified = paczka.wartosc > 0,
                opis = paczka.opis,
                gabaryt = GabarytBiznesowaTypeKonwerter.Konwertuj(paczka.gabaryt),
                gabarytSpecified = true,
                masa = paczka.masa,
                masaSpecified = paczka.masaSpecified,
                guid = paczka.guid,
                opakowanieGuid = paczka.opakowanieGuid,
                pakietGuid = paczka.pakietGuid,
                numerNadania = paczka.numerNadania,
                ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(paczka.ubezpieczenie),
                ostroznie = paczka.ostroznie,
                ostroznieSpecified = paczka.ostroznie,
                niestandardowa = paczka.Niestandard,
                niestandardowaSpecified = paczka.Niestandard
            };
        }
    }
}
