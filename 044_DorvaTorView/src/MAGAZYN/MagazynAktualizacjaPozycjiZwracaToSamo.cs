/*
 * Implements the position updater as a pass-through: ZapiszLubAktualizuj returns the same list it
 * receives, ignores the user id and saves nothing.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;

namespace DorvaTor.View.MAGAZYN
{
    public class MagazynAktualizacjaPozycjiZwracaToSamo: IMagazynAktualizacjaPozycji
    {
        public List<PozycjaKompletacji> ZapiszLubAktualizuj(List<PozycjaKompletacji> pozycje, int idUzytkownika)
        {
            return pozycje;
        }
    }
}
