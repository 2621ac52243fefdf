namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Funkcje modułu magazynu dostępne w wersji programu, przepisane z funkcji właściwych dla
    /// danego źródła.
    /// </summary>
    public class FunkcjeWWersjachMagazyn
    {
        public bool MagazynDefinicjeWydrukow { get; set; }
        public bool MagazynPodjeciaDokumentow { get; set; }
        public bool MagazynWyznaczanieMiejsca { get; set; }
        public bool MagazynAkcjePoSkanowaniu { get; set; }
        public bool MagazynDostepDoDesingera { get; set; }
        public bool MagazynOperacjePoStatusie { get; set; }
        public bool MagazynOperacjeZUzytkownikami { get; set; }
    }
}
