/*
 * Serializable record of one candidate row: its identifiers, the operation to perform, an optional
 * print template id and a letter id, passed to the preparation methods.
 */
using DorvaTor.Model.Etykietator.ANULOWANIE;
using DorvaTor.Model.Etykietator.ENUMS;

namespace DorvaTor.Model.Etykietator.Automat {
    [System.Serializable]
    public class PretendentDoOperacji : IPretendentOperacjiAnulowania {

        public PretendentDoOperacji() {
        }

        public string Id { get; set; }
        public string Numer { get; set; }
        public string Referencja { get; set; }

        public RodzajOperacjiDoWykonania Operacja { get; set; }

        public string IdWzorcaWydruku { get; set; }


        public int IdListu { get; set; }

        /// <summary>
        /// Wyświetla krótki opis obiektu
        /// </summary>
        public override string ToString() {
            // Example: Id 17, Numer A5 and operation List give "17 A5 z operacją List".
            return $"{Id} {Numer} z operacją {Operacja}";
        }
    }
}
