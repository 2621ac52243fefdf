/*
 * Removes downloaded Subiekt documents from a list according to exclusion rules and the current
 * user. Filtruj passes the settings' WykluczeniaPobierania to FiltrujWykluczenia. For each
 * document, FiltrujWykluczenia picks the rules whose TypDokumentu matches it and asks
 * CzyDoUsuniecia whether any of them excludes it. The list is changed in place, and the ref
 * parameter is never reassigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class FiltrujDokumentySubiektaGt
    {
        public static void Filtruj(UstawieniaSubiektGT ustawienia, ref List<DokumentSubiektGT> dokumenty, string uzytkownik)
        {
            FiltrujWykluczenia(ustawienia.WykluczeniaPobierania, ref dokumenty, uzytkownik);
        }

        public static void FiltrujWykluczenia(List<RegulaFiltrowaniaDlaDokumentuSubiektaGt> reguly, ref List<DokumentSubiektGT> dokumenty, string uzytkownik)
        {
            if (reguly == null)
            {
                throw new ArgumentNullException(nameof(reguly));
            }

            if (dokumenty == null)
            {
                throw new ArgumentNullException(nameof(dokumenty));
            }

            for (int i = 0; i < dokumenty.Count; i++)
            {
                DokumentSubiektGT dokument = dokumenty[i];
                List<RegulaFiltrowaniaDlaDokumentuSubiektaGt> regulyDzialajaceNaDokument =
                    reguly.Where(x => x.TypDokumentu == dokument.TypDokumentu).ToList();

                if (regulyDzialajaceNaDokument.Any())
                {
                    foreach (RegulaFiltrowaniaDlaDokumentuSubiektaGt r in regulyDzialajaceNaDokument)
                    {
                        if (CzyDoUsuniecia(dokument, r.TypReguly, uzytkownik))
                        {
                            // RemoveAt shifts later items down, so i-- makes the next pass read
                            // the same index: for [A,B,C] with B removed at i=1, i becomes 0 and
                            // then 1, which is now C. The break stops at the first rule that
                            // matches.
                            dokumenty.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only the two listed rules can exclude a document; any other value keeps it.
        /// </summary>
        public static bool CzyDoUsuniecia(DokumentSubiektGT dokument, RegulaFiltrowaniaDokumentowSubiektaGt regula, string uzytkownik)
        {
            if (regula == RegulaFiltrowaniaDokumentowSubiektaGt.WykluczGdyKoncowyWystawionyPrzezInnegoUzytkownika)
            {

                // An empty or null KoncowyWystawil keeps the document; the string comparison is
                // ordinal and case-sensitive.
                if (!string.IsNullOrEmpty(dokument.KoncowyWystawil) && dokument.KoncowyWystawil != uzytkownik)
                {
                    return true;
                }

                return false;
            }
            else if (regula == RegulaFiltrowaniaDokumentowSubiektaGt.WykluczGdyWystawionyPrzezInnegoUzytkownika)
            {
                if (dokument.Wystawil != uzytkownik)
                {
                    return true;
                }

                return false;
            }
            return false;
        }
    }
}
