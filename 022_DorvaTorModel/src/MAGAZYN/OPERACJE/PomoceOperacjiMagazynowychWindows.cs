/*
 * Adds user code authorisation and layout file names to the shared helpers, for the Windows
 * operation factory to pass to its operations.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;

namespace DorvaTor.Model.MAGAZYN.OPERACJE
{
    public class PomoceOperacjiMagazynowychWindows : PomoceOperacjiMagazynowych
    {
        public IUzytkownikAutoryzacjaPoKodzie AutoryzacjaPoKodzie { get; set; }
        public NazwyPlikowZLayoutem NazwyPlikowLayoutu { get; set; }
    }
}
