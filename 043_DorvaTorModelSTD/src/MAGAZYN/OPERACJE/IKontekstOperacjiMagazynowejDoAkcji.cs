/*
 * Mutable context passed to ZmienionoStatusDokumentu. It holds the modifying user's id and
 * DaneUzytkownika, the target StanKompletacjiDokumentu, the documents and positions to change, and
 * the document currently being processed with its positions. It has every member of
 * IKontekstOperacjiMagazynowejDoZmianyStanu, with the same types, but does not inherit from it.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    public interface IKontekstOperacjiMagazynowejDoAkcji
    {
        int IdUzytkownikaModyfikujacego { get; set; }
        DaneUzytkownika DaneUzytkownikaModyfikujacego { get; set; }
        StanKompletacjiDokumentu DocelowyStanDokumentu { get; set; }

        List<DaneZrodla> DaneDokumentowDoZmiany { get; set; }
        List<PozycjaKompletacji> PozycjeDokumentowDoZmiany { get; set; }

        DaneZrodla DanePrzetwarzanegoDokumentu { get; set; }
        List<PozycjaKompletacji> PozycjePrzetwarzanegoDokumentu { get; set; }
    }
}
