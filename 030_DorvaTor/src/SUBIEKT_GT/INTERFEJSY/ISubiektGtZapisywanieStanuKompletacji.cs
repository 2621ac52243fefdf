/*
 * Groups the writes that record picking progress on a document: a remarks entry, a custom field
 * update by column, field kind and document type, and an update-or-add variant that takes no field
 * kind. The two field writes return int rather than bool.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtZapisywanieStanuKompletacji
    {        
        bool ZapiszWartoscWUwagac(string wpis, long idDokumentu);
        int AktualizujPoleWlasne(string nazwaKolumny, TypPolaWlasnegoSubiektGT typPola, TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania);
        int AktualizujLubDodajPoleWlasne(string nazwaKolumny, TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania);
    }
}
