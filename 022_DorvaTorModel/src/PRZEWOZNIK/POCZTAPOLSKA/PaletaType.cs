/*
 * Holds one pallet's kind and sizes; szerokosc is an int, while dlugosc and wysokosc are stored as
 * strings.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PaletaType
    {
        public RodzajPaletyType rodzajPalety { get; set; }

        public int szerokosc { get; set; }

        public string dlugosc { get; set; }

        public string wysokosc { get; set; }
    }
}
