/*
 * Takes a PozycjaKompletacji list and returns a PozycjaKompletacji list; unlike the save
 * contracts, it is passed no user id.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IMagazynRejestratorPozycji
    {
        List<PozycjaKompletacji> Zarejestruj(List<PozycjaKompletacji> pozycje);
    }
}
