/*
 * Groups four column-name mappings, for the recipient address, general parameters, parcels and
 * goods. The constructor leaves all four null.
 */
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class MapowaniaParametrowZeZrodla
    {
        public MapowaniaParametrowZeZrodla()
        {
        }

        public MapowanieAdresuOdbiorcyZeZrodla Odbiorca { get; set; }
        public MapowanieParametrowZeZrodla Parametry { get; set; }
        public MapowanieParametrowPaczki Paczki { get; set; }
        public MapowanieParametrowTowarow Towary { get; set; }
    }
}
