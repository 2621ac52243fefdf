/*
 * Wraps a package record for the completion process and passes its source data and completion
 * updates straight through to it. When building the document data it can also fill the remarks
 * (Uwagi) from the package notes. This happens only if the display setting is on, the admin
 * feature flag is set and there is at least one note. Notes whose text matches any exclusion
 * pattern are dropped. The remaining distinct texts are joined with new lines.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SELLO.MODEL
{
    internal class PaczkaSelloDoKompletacji : IKompletowanyDokument
    {
        private List<NotatkaSello> _notatki;
        private RekordPaczkiSello _paczka;
        private UstawieniaWyswietlaniaNotatekSelloWKompletacji _ustawienia;
        public PaczkaSelloDoKompletacji(RekordPaczkiSello paczka, List<NotatkaSello> notatki, UstawieniaWyswietlaniaNotatekSelloWKompletacji ustawieniaWyswietlaniaNotatek)
        {
            _paczka = paczka;
            _notatki = notatki;
            _ustawienia = ustawieniaWyswietlaniaNotatek;
        }

        public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
        {
            DanaKompletowanegoDokumentu d = _paczka.GetDaneKompletowanegoDokumentu();
            if (_ustawienia.Wyswietlaj && AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacjaNotatkiJakoUwagi && _notatki != null && _notatki.Any())
            {
                // Works on a copy of the list, so removing excluded notes does not change the
                // stored notes.
                List<NotatkaSello> nn = _notatki.GetRange(0, _notatki.Count);
                if (_ustawienia.WykluczajWyrazeniami && _ustawienia.WyrazeniaWykluczajace.Any())
                {
                    for (int i = 0; i < nn.Count; i++)
                    {
                        NotatkaSello n = nn[i];
                        foreach (string s in _ustawienia.WyrazeniaWykluczajace)
                        {
                            // Each exclusion string is used as a regular expression. The first
                            // pattern that matches drops the note, and break skips the remaining
                            // patterns.
                            if (Regex.Match(n.Zawartosc, s).Success)
                            {
                                nn.RemoveAt(i);
                                // Steps back so the note that moves into slot i is still checked.
                                i--;
                                break;
                            }
                        }
                    }
                }

                // If every note was excluded, Uwagi keeps whatever value the package returned.
                if (nn.Any())
                {
                    List<string> l = (from x in nn select x.Zawartosc).Distinct().ToList();
                    d.Uwagi = Laczenie.ZlaczStringi(l, Environment.NewLine);
                }
            }

            return d;
        }

        public DaneZrodla GetDaneZrodla()
        {
            return _paczka.GetDaneZrodla();
        }

        public List<DaneZrodla> GetDodatkoweZrodla()
        {
            return _paczka.GetDanePowiazanychZrodel();
        }
        public void AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
        {
            _paczka.AktualizujInfoOKompletacji(stan);
        }
    }
}
