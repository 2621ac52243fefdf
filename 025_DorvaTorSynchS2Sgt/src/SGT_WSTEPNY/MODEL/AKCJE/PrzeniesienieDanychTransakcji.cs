/*
 * Writes text built from a transaction into its preliminary ZK document, either into the
 * document's notes or into a configured custom text field. Wykonaj first produces the text through
 * ZastepnikiDanychTransakcji.ZmienTresc from the configured definition. It then picks the target
 * from the settings flags, logs any write error and turns it into a failed StanOperacji.
 */
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class PrzeniesienieDanychTransakcji : IAkcjaSynchronizacji
    {
        private readonly PrzeniesienieDanychTransakcjiUstawienia _ustawienia;
        private readonly ISubiektGtZapisWUwagach _zapisDoUwag;
        private readonly ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisDoPola;

        public PrzeniesienieDanychTransakcji(PrzeniesienieDanychTransakcjiUstawienia ustawienia, DorvaTor.SUBIEKT_GT.INTERFEJSY.ISubiektGtZapisWUwagach zapisDoUwag,
            DorvaTor.SUBIEKT_GT.INTERFEJSY.ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola)
        {
            _ustawienia = ustawienia;
            _zapisDoUwag = zapisDoUwag;
            _zapisDoPola = zapisDoPola;
        }

        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {

            // The text is built before any target check, so an exception thrown here is not caught
            // by the try blocks below and reaches the caller.
            var zmienionaTresc = ZastepnikiDanychTransakcji.ZmienTresc(_ustawienia.DefinicjaTresci, transakcja);

            StanOperacji wynik;
            // Notes take priority: when both ZapiszWUwagach and ZapiszWPoluTekstowym are set, only
            // the notes are written.
            if (_ustawienia.ZapiszWUwagach)
            {
                try
                {
                    _zapisDoUwag.ZapiszWartoscWUwagac(zmienionaTresc, transakcja.IdDokumentukWstepnego);
                    wynik =  new StanOperacji(true, string.Format("Zapisano w uwagach") );     
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(string.Format("Błąd zapisu treści '{0}' do uwag dokumentu {1} - {2}", zmienionaTresc, transakcja.IdDokumentukWstepnego, transakcja.NumerDokumentuWstepnego), ex);
                    wynik = new StanOperacji(false, "Błąd zapisu treści: " + ex.Message);
                }
            }
            else if (_ustawienia.ZapiszWPoluTekstowym)
            {
                // Checked outside the try, so a missing field is reported as a configuration
                // failure and is not logged as a write error.
                if (_ustawienia.PoleDoZapisu == null)
                {
                    return new StanOperacji(false, "Brak wybranego pola do zapisu");
                }
                try
                {
                    // The document type is fixed to ZK; the column name and field type come from
                    // the selected custom field.
                    _zapisDoPola.AktualizujPoleWlasne(_ustawienia.PoleDoZapisu.NazwaKolumny, _ustawienia.PoleDoZapisu.Typ, SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.ZK, transakcja.IdDokumentukWstepnego, zmienionaTresc);
                    wynik = new StanOperacji(true, "Zapisano treść w polu " + _ustawienia.PoleDoZapisu.Nazwa);
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad("Błąd przy zapisie treści '" + zmienionaTresc + "' do pola " + _ustawienia.PoleDoZapisu.Nazwa + " dokumentu: " + transakcja.NumerDokumentuWstepnego, ex);
                    wynik = new StanOperacji(false, "Błąd zapisu do pola: " + ex.Message);
                }
            }
            else
            {
                // With neither flag set, the method returns failure without writing anything.
                return new StanOperacji(false, "Brak wybranego sposobu zapisu");
            }

            return wynik;
        }
    }
}
