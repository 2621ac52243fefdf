/*
 * Result record of one automated operation: whether it ran, whether it succeeded, a comment and
 * the object's identifiers, plus a one-line text summary.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;


namespace DorvaTor.Model.Etykietator.Automat {
    public class StatusOperacji {
        public bool CzyWykonana { get; set; }
        public bool CzyWynikPozytywny { get; set; }
        public string Komentarz { get; set; }

        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public string Referencja { get; set; }

        /// <summary>
        /// Referencja is left out of the summary, and null strings show up as empty text.
        /// </summary>
        public string GetPodsumowanie() {
            return "Wykonane: " + this.CzyWykonana.NaTakNie() + ". Pozytywna: " + this.CzyWynikPozytywny.NaTakNie() +
                   ". Id: " + this.IdObiektu + ", numer: " + this.NumerObiektu + ". Komentarz: " + this.Komentarz;
        }
    }
}
