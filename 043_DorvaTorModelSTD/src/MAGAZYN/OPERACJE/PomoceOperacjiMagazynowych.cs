/*
 * Groups the services and the print folder path that warehouse operations need, so they can be
 * handed to OperacjeMagazynoweFactory as one object.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Nothing here is checked or filled in. The factory reads BazaUstawien, DefinicjeWydrukow,
    /// SciezkaKataloguWydrukow, ZrodloFiltrowanie, Powiadomienia, GeneratorNumeruListyMagazynowej
    /// and ListyMagazynowe and passes them on unchanged, so a member left null reaches the created
    /// operation as null.
    /// </summary>
    public class PomoceOperacjiMagazynowych
    {
        public IMagazynRejestratorPozycji RejestratorPozycji { get; set; }
        public IBazaUstawien BazaUstawien { get; set; }
        public IBazaUstawienPlikowych BazaUstawienPlikowych { get; set; }
        public IHistoriaSlownikKrajow SlownikKrajowZBazy;
        public IHistoriaPowiadomien HistoriaPowiadomien { get; set; }
        public IDefinicjeWydrukowRepository DefinicjeWydrukow { get; set; }
        public IUstawieniaModuluDlaZrodla UstawieniaModuluDlaZrodla { get; set; }
        public string SciezkaKataloguWydrukow { get; set; }
        public IGeneratorNumeruListuMagazynowej GeneratorNumeruListyMagazynowej;
        public IZapisywanieListyMagazynowej ListyMagazynowe;
        public IPowiadomieniaService Powiadomienia { get; set; }
        public IZrodloPozycjiDoMagazynuFiltrowanie ZrodloFiltrowanie { get; set; }

    }
}
