/*
 * Four settable members: the processed DaneZrodla, its PozycjaKompletacji list, the target
 * StanKompletacjiDokumentu and the modifying user id. All four also appear in
 * IKontekstOperacjiMagazynowejDoAkcji.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    public interface IKontekstOperacjiMagazynowejDoZmianyStanu
    {
        List<PozycjaKompletacji> PozycjePrzetwarzanegoDokumentu { get; set; }
        int IdUzytkownikaModyfikujacego { get; set; }
        DaneZrodla DanePrzetwarzanegoDokumentu { get; set; }
        StanKompletacjiDokumentu DocelowyStanDokumentu { get; set; }
    }
}
