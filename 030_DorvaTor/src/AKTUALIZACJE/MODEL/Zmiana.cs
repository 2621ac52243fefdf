/*
 * Describes one change within an update: its title, description, type and a display label for the
 * type.
 */
namespace AKTUALIZACJE.MODEL
{
    public class Zmiana
    {
        public Zmiana()
        {

        }

        public string Tytul { get; set; }

        public ENUMS.TypZmiany Typ { get; set; }

        /// <summary>
        /// Only Nowosc gets a hand-written label, while Modyfikacja and any other value fall back
        /// to the enum name.
        /// </summary>
        public string TypString
        {
            get
            {
                if(Typ == ENUMS.TypZmiany.Modyfikacja)
                {
                    return Typ.ToString();
                }

                if(Typ == ENUMS.TypZmiany.Nowosc)
                {
                    return "Nowość";
                }

                return Typ.ToString();
            }
        }

        public string Opis { get; set; }
    }
}
