/*
 * Copies a release's state change onto a Subiekt GT document in two independent steps, each
 * switched on by the settings. It loads the document's header data by id and throws if none is
 * found. If flagging is on, a flag exclusion that matches the document's type and current flag
 * stops the whole method, so the custom field is not written either. Otherwise the flag configured
 * for the type is set, with a comment built from the release. If field writing is on, the state is
 * then written to the custom field configured for the document type.
 */
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Serwis pozwalający przenieść status wydania po zmianie na wydaniu do Subiektu GT.
    /// </summary>
    public class PrzenoszenieStatusuWydaniaSubiektGtService
    {
        /// <summary>
        /// Holds the switches and the per-document-type lists of exclusions, flags and custom
        /// fields that the method looks up by type.
        /// </summary>
        private readonly PrzenoszenieStatusuWydaniaSubiektGtUstawienia _ustawienia;
        private readonly ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisDoPol;
        private readonly ISferaGtZmianaFlagi _zapisFlag;
        private readonly ISubiektGtPobierzDaneDokumentu _daneDokumentu;
        private readonly TworzenieKomentarzaService _komentarzService;

        /// <summary>
        /// Serwis pozwalający przenieść status wydania po zmianie na wydaniu do Subiektu GT.
        /// </summary>
        public PrzenoszenieStatusuWydaniaSubiektGtService(PrzenoszenieStatusuWydaniaSubiektGtUstawienia ustawienia, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPol, ISferaGtZmianaFlagi zapisFlag, ISubiektGtPobierzDaneDokumentu daneDokumentu, TworzenieKomentarzaService komentarzService)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _zapisDoPol = zapisDoPol ?? throw new ArgumentNullException(nameof(zapisDoPol));
            _zapisFlag = zapisFlag;
            _daneDokumentu = daneDokumentu ?? throw new ArgumentNullException(nameof(daneDokumentu));
            _komentarzService = komentarzService;
        }

        /// <summary>
        /// Zmiana stanu na dokumencie w Subiekcie GT.
        /// </summary>
        public void ZmienStan(long idDokumentu, StanDokumentu stan, DaneDokumentu wydanie)
        {
            var daneDokumentu = _daneDokumentu.PobierzDaneDokumentu(idDokumentu);

            if (daneDokumentu == null)
                throw new Exception($"Nie znaleziono w Subiekcie GT dokumentu o id: {idDokumentu}");

            if (_ustawienia.UstawFlage)
            {
                // Exclusions are narrowed to the document's type first, so the full document is
                // fetched only when such entries exist.
                var dokumentyDoWykluczenia = _ustawienia.UstawFlageWykluczenia.Where(x => x.TypDokumentu == daneDokumentu.TypDokumentu).ToList();

                if (dokumentyDoWykluczenia != null && dokumentyDoWykluczenia.Any())
                {
                    var calyDokument = _daneDokumentu.PobierzDokument(daneDokumentu.Id, new Model.COMON.ListaKrajow(new List<ModelSTD.SLOWNIKI.Kraj>()));

                    // The current flag is compared by id against the flag of each matching
                    // exclusion entry.
                    if (dokumentyDoWykluczenia.Any(x => x.Flaga.Id == calyDokument.IdFlagi))
                    {
                        Loger.Instance.ZalogujWaznaInformacje($"Wykluczono przekazanie statusu wydania ze względu na flagę: {calyDokument.IdFlagi} {calyDokument.NazwaFlagi}");
                        return;
                    }
                }

                // Only the first entry for the type is used, so duplicate entries after it are
                // ignored.
                var opcjaZaznaczeniaWydania = _ustawienia.UstawFlageFlagi.FirstOrDefault(x => x.TypDokumentu == daneDokumentu.TypDokumentu);

                if (opcjaZaznaczeniaWydania == null)
                    throw new Exception($"Dla dokumentu o typie {daneDokumentu.TypDokumentu} nie znaleziono flagi na którą należy zmienić status: {stan.GetOpis()}");

                string komentarz = _komentarzService.UtworzKomentarz(wydanie);

                // The target flag is passed by name, together with the document's warehouse id.
                _zapisFlag.ZmienFlage(idDokumentu, daneDokumentu.IdMagazynu, opcjaZaznaczeniaWydania.Flaga.Nazwa, komentarz);
            }

            if (_ustawienia.ZapiszWPolu)
            {
                var poleWlasne = _ustawienia.ZapiszWPoluPola.FirstOrDefault(x => x.TypDokumentu == daneDokumentu.TypDokumentu);

                // When both options are on, this throw happens after the flag has already been
                // changed.
                if (poleWlasne == null)
                    throw new Exception($"Nie znaleziono pola własnego dla typu dokumentu: {daneDokumentu.TypDokumentu}");

                // The state goes in as its enum member name, not the description used in the flag
                // error message.
                _zapisDoPol.AktualizujPoleWlasne(poleWlasne.NazwaKolumny, poleWlasne.Typ, daneDokumentu.TypDokumentu, idDokumentu, stan.ToString(), true);
            }
        }
    }
}
