/*
 * Pairs a RodzajWyszukiwanejDaty value with a string Nazwa; the parameterless constructor leaves
 * Rodzaj at its enum default and Nazwa null.
 */
using DorvaTor.Model.HISTORIA.ENUMS;

namespace DorvaTor.Model.HISTORIA
{
    public class RodzajDaty
    {
        public RodzajDaty() { }

        public RodzajDaty(RodzajWyszukiwanejDaty rodzaj, string nazwa)
        {
            Rodzaj = rodzaj;
            Nazwa = nazwa;
        }

        public RodzajWyszukiwanejDaty Rodzaj { get; set; }
        public string Nazwa { get; set; }
    }
}
