/*
 * Turns the model's courier sub-service into the service type. Scalars are copied, and packaging,
 * cash on delivery and insurance go through the other converters. A null input gives null.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    internal class SubUslugaKurierskaTypeKonwerter
    {
        public static ENadawcaService.subUslugaKurierskaType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.SubUslugaKurierskaType paczka)
        {
            if (paczka == null) return null;

            // Optional values are flagged by rule. wartosc counts when above zero, opakowanie when
            // it is not Brak, and masa by the model's flag. ostroznie and ponadgabaryt count only
            // when true. opakowanie is still passed to its converter when it is Brak; only the
            // flag depends on that check. pobranie has no flag set here.
            return new ENadawcaService.subUslugaKurierskaType()
            {
                masa = paczka.masa,
                masaSpecified = paczka.masaSpecified,
                wartosc = paczka.wartosc,
                wartoscSpecified = paczka.wartosc > 0,
                opis = paczka.opis,
                opakowanie = OpakowanieKurierskaTypeKonwerter.Konwertuj(paczka.opakowanie),
                opakowanieSpecified = paczka.opakowanie != OpakowanieKurierskaType.Brak,
                pobranie = PobranieTypeKonwerter.Konwertuj(paczka.pobranie),
                opakowanieGuid = paczka.opakowanieGuid,
                guid = paczka.guid,
                pakietGuid = paczka.pakietGuid,
                numerNadania = paczka.numerNadania,
                ubezpieczenie = UbezpieczenieTypeKonwerter.Konwertuj(paczka.ubezpieczenie),
                ostroznie = paczka.ostroznie,
                ostroznieSpecified = paczka.ostroznie,
                ponadgabaryt = paczka.ponadgabaryt,
                ponadgabarytSpecified = paczka.ponadgabaryt,
                numerPrzesylkiKlienta = paczka.numerPrzesylkiKlienta
            };
        }
    }
}
