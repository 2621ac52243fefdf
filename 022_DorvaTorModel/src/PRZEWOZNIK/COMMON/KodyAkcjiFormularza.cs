namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    /// <summary>
    /// Klasa zawiera kody akji wykonywanych na dokumentach przewoźnika.
    /// </summary>
    public static class KodyAkcjiFormularza
    {
        /// <summary>
        /// These are plain static fields rather than constants, so an assignment anywhere changes
        /// the code for every caller.
        /// </summary>
        public static string UsunWszystkiePaczki = "PPDELALL";
        public static string UsunOstatniaPaczke = "PPDELLAST";
        public static string UsunWybranaPaczke = "PPDELCURR";
    }
}
