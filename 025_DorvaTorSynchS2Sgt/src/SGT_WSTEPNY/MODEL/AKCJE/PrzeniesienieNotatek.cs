/*
 * Copies the notes of a Sello transaction into a Subiekt GT document that is identified by
 * IdDokumentukWstepnego. The settings decide which notes are kept: those matching one regex, those
 * not matching another, or all of them. Each kept note has text replaced and characters added,
 * then all notes are joined into one string and optionally cut to a length. The string is written
 * either to the document's remarks or to a custom text field on a ZK document. Every outcome,
 * including an empty selection, is reported as a StanOperacji, apart from the case where no write
 * target is chosen.
 */
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class PrzeniesienieNotatek : IAkcjaSynchronizacji
    {
        readonly private PrzeniesienieNotatekUstawienia _ustawienia;
        readonly private ISubiektGtZapisWUwagach _zapisDoUwag;
        readonly private ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisDoPola;
        public PrzeniesienieNotatek(PrzeniesienieNotatekUstawienia ustawienia, ISubiektGtZapisWUwagach zapisDoUwag, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola)
        {
            _ustawienia = ustawienia;
            _zapisDoUwag = zapisDoUwag;
            _zapisDoPola = zapisDoPola;
        }

        /// <summary>
        /// Filters, transforms and joins the notes, then writes them once. It returns early with
        /// success when nothing is left to write, and with failure when a regex setting is empty or
        /// the write throws.
        /// </summary>
        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            List<NotatkaSello> przefiltrowane = new List<NotatkaSello>();
            // The include filter takes precedence: when TylkoSpelniajaceWarunek is set, the
            // exclude settings are not looked at.
            if (_ustawienia.TylkoSpelniajaceWarunek)
            {
                if (string.IsNullOrWhiteSpace(_ustawienia.TylkoSpelniajaceWarunekRegex))
                {
                    return new StanOperacji { CzySukces = false, Komunikat = "Brak wyrażenia regularnego do spełnienia warunku" };
                }
                foreach (NotatkaSello notatka in transakcja.Notatki)
                {
                    // Regex.Match finds a match anywhere in the text, not only across the whole
                    // text, so a pattern such as "VIP" keeps any note that contains it.
                    Match regexMatch = Regex.Match(notatka.Zawartosc, _ustawienia.TylkoSpelniajaceWarunekRegex);
                    if (regexMatch.Success) { przefiltrowane.Add(notatka); }
                }
            }
            else if (_ustawienia.WykluczSpelniajaceWarunek)
            {
                if (string.IsNullOrWhiteSpace(_ustawienia.WykluczSpelniajaceWarunekRegex))
                {
                    return new StanOperacji { CzySukces = false, Komunikat = "Brak wyrażenia regularnego dla wykluczania notatek" };
                }
                foreach (NotatkaSello notatka in transakcja.Notatki)
                {
                    Match regexMatch = Regex.Match(notatka.Zawartosc, _ustawienia.WykluczSpelniajaceWarunekRegex);
                    if (!regexMatch.Success) { przefiltrowane.Add(notatka); }
                }
            }
            else
            {
                // Without a filter, GetRange over the full count copies every note into a new
                // list.
                przefiltrowane = transakcja.Notatki.GetRange(0, transakcja.Notatki.Count);
            }
            // An empty selection counts as success, because there was simply nothing to move.
            if (przefiltrowane.Any() == false)
            {
                return new StanOperacji { CzySukces = true, Komunikat = "Brak notatek do przeniesienia" };
            }
            List<string> zapisy = new List<string>();
            foreach (NotatkaSello notatka in przefiltrowane)
            {
                // Replacements run before the added characters, so newlines added by DodajZNaki
                // are never replaced.
                string trescDoZapisu = SprawdzCzyZastapicTresc(notatka.Zawartosc);
                trescDoZapisu = DodajZNaki(trescDoZapisu);
                zapisy.Add(trescDoZapisu);
            }
            // Notes are joined with a single space. Any per-note newlines come only from
            // DodajZNaki.
            string doZapisania = ModelSTD.UTILS.Laczenie.ZlaczStringi(zapisy, " ");
            if (_ustawienia.UcinajTekst && doZapisania.Length > _ustawienia.UcinajTekstLiczbaZnakow)
            {
                // Keeps UcinajTekstLiczbaZnakow - 1 characters and adds "_" to mark the cut. With
                // a limit of 10 and 15 characters, the result is 9 characters plus "_", which is
                // exactly 10.
                doZapisania = doZapisania.Substring(0, _ustawienia.UcinajTekstLiczbaZnakow - 1) + "_";
            }
            // This check runs after truncation and replacement, so notes whose replacements leave
            // only whitespace end here as success.
            if (string.IsNullOrWhiteSpace(doZapisania))
            {
                return new StanOperacji { CzySukces = true, Komunikat = "Brak treści do zapisania" };
            }
            // Remarks win over the text field. When both options are set, only the remarks are
            // written, because this branch always returns.
            if (_ustawienia.ZapiszWUwagach)
            {
                try
                {
                    _zapisDoUwag.ZapiszWartoscWUwagac(doZapisania, transakcja.IdDokumentukWstepnego);
                }
                catch (Exception err)
                {
                    DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad($"Błąd przyzapisie notatek '{doZapisania}' dla dokumentu {transakcja.idDokumentuKoncowego}", err);
                    return new StanOperacji { CzySukces = false, Komunikat = $"Błąd przy zapisiie notatek '{doZapisania}': {err.Message}" };
                }

                return new StanOperacji { CzySukces = true, Komunikat = $"Przeniesiono {przefiltrowane.Count} notatek" };
            }
            if (_ustawienia.ZapiszDoPolaTekstowego)
            {
                try
                {
                    _zapisDoPola.AktualizujPoleWlasne(_ustawienia.PoleTekstoweDoZapisuUwag.NazwaKolumny, _ustawienia.PoleTekstoweDoZapisuUwag.Typ, TypDokumentuSubiektGT.ZK, transakcja.IdDokumentukWstepnego, doZapisania);
                }
                catch (Exception err)
                {
                    DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad($"Błąd przy zapisie do pola {_ustawienia.PoleTekstoweDoZapisuUwag.Nazwa} notatki: {doZapisania}, dla dokumentu {transakcja.idDokumentuKoncowego}", err);
                    return new StanOperacji { CzySukces = false, Komunikat = $"Błąd przy zapisie do pola {_ustawienia.PoleTekstoweDoZapisuUwag.Nazwa} notatek: {doZapisania}. Błąd: {err.Message}" };
                }
                return new StanOperacji { CzySukces = true, Komunikat = $"Przeniesiono {przefiltrowane.Count} notatek" };
            }
            // Reached only when neither ZapiszWUwagach nor ZapiszDoPolaTekstowego is set.
            throw new NotImplementedException("Nie wybrano sposobu zapisu notatek");
        }
        /// <summary>
        /// Adds the configured characters to one note in a fixed order: a leading newline, then the
        /// end characters, then a trailing newline. With all three set, "abc" becomes newline +
        /// "abc" + the end characters + newline.
        /// </summary>
        public string DodajZNaki(string tekst)
        {
            if (_ustawienia.DodajEnterNaPoczatku)
            {
                tekst = Environment.NewLine + tekst;
            }
            if (_ustawienia.DodajZnakiNaKoncu)
            {
                tekst = tekst + _ustawienia.DodajZnakiNaKoncuZnaki;
            }
            if (_ustawienia.DodajEnterNaKoncu)
            {
                tekst = tekst + Environment.NewLine;
            }
            return tekst;
        }

        private string SprawdzCzyZastapicTresc(string trescOryginalna)
        {
            // Applies each mapping in list order to the text produced by the previous one, so an
            // earlier mapping can create or remove text that a later one matches.
            if (_ustawienia.ZamieniajTekst)
            {
                string nowaTresc = trescOryginalna;
                foreach (Model.USTAWIENIA.MapowanieWartosci item in _ustawienia.ZamieniajTekstWartosci)
                {
                    // A source written as the four literal characters \r\n or \n\r stands for a
                    // real line break. It is replaced through Environment.NewLine, because the
                    // settings hold it as text.
                    if (item.Zrodlowa == @"\r\n" || item.Zrodlowa == @"\n\r")
                    {
                        nowaTresc = nowaTresc.Replace(Environment.NewLine, item.Docelowa);
                    }
                    else if (nowaTresc.Contains(item.Zrodlowa))
                    {
                        nowaTresc = nowaTresc.Replace(item.Zrodlowa, item.Docelowa);
                    }
                }
                return nowaTresc;
            }
            return trescOryginalna;
        }
    }
}
