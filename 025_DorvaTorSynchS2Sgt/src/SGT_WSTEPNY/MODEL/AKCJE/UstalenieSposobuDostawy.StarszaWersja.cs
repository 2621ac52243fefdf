/*
 * Writes an empty string into the custom text field with column SDOSTAWY on the preliminary
 * document and reports success. The stored settings are kept but not read by Wykonaj. Errors from
 * the write are not caught and reach the caller.
 */
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.WydrukiEtykiet;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class UstalenieSposobuDostawy : IAkcjaSynchronizacji
    {
        private readonly UstalenieSposobuDostawyUstawienia _ustawienia;
        private readonly ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisDoPola;

        public UstalenieSposobuDostawy(UstalenieSposobuDostawyUstawienia ustawienia, DorvaTor.SUBIEKT_GT.INTERFEJSY.ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola)
        {
            _ustawienia = ustawienia;
            _zapisDoPola = zapisDoPola;
        }

        public DorvaTor.SELLO.MODEL.StanOperacji Wykonaj(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja)
        {
            // The column name, the field type "Text" and the document type SuOdbiorSprzedazy are
            // fixed here and do not come from the settings.
            _zapisDoPola.AktualizujPoleWlasne("SDOSTAWY", "Text", SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.SuOdbiorSprzedazy, transakcja.IdDokumentukWstepnego, "");
            return new DorvaTor.SELLO.MODEL.StanOperacji(true, "Ok");
        }
    }
}
