/*
 * Saves or updates PozycjaKompletacji entries for a user id and returns a PozycjaKompletacji list.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IMagazynAktualizacjaPozycji
    {
        List<PozycjaKompletacji> ZapiszLubAktualizuj(List<PozycjaKompletacji> pozycje, int idUzytkownika);
    }
}
