/*
 * Copies the model's pallet sub-shipment into the service type and converts the nested pallet
 * description through PaletaTypeKonwerter. A null input gives null.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class SubPrzesylkaPaletowaTypeKonwerter
    {
        public static ENadawcaService.subPrzesylkaPaletowaType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaPaletowaType paleta)
        {
            if (paleta == null)
                return null;
            // Only masaSpecified is set here, taken from the model's flag. Every other field
            // except paleta is copied unchanged.
            return new ENadawcaService.subPrzesylkaPaletowaType()
            {
                masa = paleta.masa,
                masaSpecified = paleta.masaSpecified,
                opis = paleta.opis,
                opakowanieGuid = paleta.opakowanieGuid,
                guid = paleta.guid,
                paleta = PaletaTypeKonwerter.Konwertuj(paleta.paleta),
                pakietGuid = paleta.pakietGuid,
                zawartosc = paleta.zawartosc
            };
        }
    }
}
