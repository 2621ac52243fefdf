/*
 * Copies the model pallet into the service pallet and converts its kind, returning null for a null
 * pallet.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class PaletaTypeKonwerter
    {

        public static paletaType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.PaletaType paleta)
        {
            if (paleta == null)
                return null;

            // szerokosc is marked specified only when above zero, while rodzajPalety is always
            // marked specified, so a converted kind is always sent.
            return new paletaType
            {
                dlugosc = paleta.dlugosc,
                szerokosc = paleta.szerokosc,
                szerokoscSpecified = paleta.szerokosc > 0,
                wysokosc = paleta.wysokosc,
                rodzajPalety= RodzajPaletyTypeKonwerter.Konwertuj(paleta.rodzajPalety),
                rodzajPaletySpecified = true,
            };
        }

    }
}
