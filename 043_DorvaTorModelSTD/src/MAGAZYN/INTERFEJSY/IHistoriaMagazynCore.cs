/*
 * Reads PozycjaKompletacji entries for a list of DaneZrodla documents, and saves or updates a list
 * of them for a user id. ZapiszLubAktualizuj has the same signature as in
 * IMagazynAktualizacjaPozycji.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IHistoriaMagazynCore
    {
        List<PozycjaKompletacji> PobierzPozycjeDlaDokumentow(List<DaneZrodla> dokumenty);

        List<PozycjaKompletacji> ZapiszLubAktualizuj(List<PozycjaKompletacji> pozycje, int idUzytkownika);
    }
}
