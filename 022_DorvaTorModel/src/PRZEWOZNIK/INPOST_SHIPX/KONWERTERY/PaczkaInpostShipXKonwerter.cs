/*
 * Turns one Opakowanie into a ShipX subpackage by copying its non-standard flag, weight and three
 * dimensions unchanged; opakowanie and its Wymiary must both be non-null.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY
{
    public class PaczkaInpostShipXKonwerter
    {
        public static PodpaczkaInPostShipX Konwertuj(Opakowanie opakowanie)
        {
            var res = new PodpaczkaInPostShipX();

            res.CzyNiestandard = opakowanie.CzyNiestandard;
            res.Waga = opakowanie.Waga;
            res.Dlugosc = opakowanie.Wymiary.Dlugosc;
            res.Szerokosc = opakowanie.Wymiary.Szerokosc;
            res.Wysokosc = opakowanie.Wymiary.Wysokosc;
            return res;
        }
    }
}
