/*
 * Adds stored history to a batch of documents. One query fetches the source-record states for all
 * document IDs, and then each document gets its ignored flag, its prepared-letter count and latest
 * letter, its completeness-verification states and its notification-sending state. States are
 * matched to a document by comparing IdPms with the document ID as text. The method's timing is
 * logged when the logger asks for it.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.HISTORIA
{
    public class UzupelnianieNadan
    {
        public static void UzupelnijNadaniamiHistorycznymi(List<DokumentBase> dokumenty, IHistoriaStanyHistoryczne historia, Zrodlo zrodlo, string nazwaBazyDanych)
        {
            Benchmark bench = new Benchmark();
            // A null or empty list returns before the query, and no timing is logged.
            if (dokumenty == null || !dokumenty.Any())
            {
                return;
            }
            // IDs are sent as strings, and each state is later matched back by comparing IdPms
            // with ID.ToString().
            List<string> idii = dokumenty.Select(x => x.ID.ToString()).ToList();
            List<StanRekorduZrodlaUdekorowany> stanyWszystkie = historia.GetStanyZrodla(idii, zrodlo, nazwaBazyDanych);
            // If the query returns no states, no document is modified, so values set earlier stay
            // as they were.
            if (stanyWszystkie.Any())
            {
                for (int i = 0; i < dokumenty.Count; i++)
                {
                    List<StanRekorduZrodlaUdekorowany> stany = stanyWszystkie.Where(x => x.IdPms == dokumenty[i].ID.ToString()).ToList();

                    var wwwInfo = stany.FirstOrDefault(x => x.Typ == TypStanuRekorduZrodlowego.Ogolny);
                    // A document with no Ogolny state is treated as not ignored.
                    dokumenty[i].CzyIgnorowany = wwwInfo?.CzyIgnorowany ?? false;

                    // Only NadanyList states with a positive IdListu count as prepared letters.
                    // The one with the latest DataEksportu becomes the document's nadanie; if
                    // there is none, the existing nadanie is kept.
                    var stanyPrzygotowania = stany.Where(t => t.Typ == TypStanuRekorduZrodlowego.NadanyList && t.IdListu > 0);
                    dokumenty[i].LiczbaPrzygotowanychLP = stanyPrzygotowania.Count();
                    dokumenty[i].CzySaNieprzetworzoneListy = stanyPrzygotowania.Any(x => x.CzyPrzetworzony == false);
                    var przygotowanie = stanyPrzygotowania.OrderByDescending(t => t.Nadanie.DataEksportu).FirstOrDefault();
                    if (przygotowanie != null)
                    {
                        dokumenty[i].SetNadanie(przygotowanie.Nadanie);
                    }

                    // A new verification object is assigned even when no verification states
                    // exist, which replaces any earlier value. "Latest" means the highest ID:
                    // Ostatni is the highest ID of either verification type, and OstatniPozytywny
                    // is the highest ID among the completed ones.
                    StanyWeryfikacjiKompletnosci weryfikacja = new StanyWeryfikacjiKompletnosci();
                    var stanyWeryfikacji = stany.Where(x => x.Typ == TypStanuRekorduZrodlowego.WeryfikacjaKompletnosciZakonczona || x.Typ == TypStanuRekorduZrodlowego.WeryfikacjaKompletnosciNieZakonczona).ToList();
                    if (stanyWeryfikacji.Any())
                    {
                        var ostatniePozytywne = stanyWeryfikacji.OrderByDescending(x => x.ID).FirstOrDefault(x => x.Typ == TypStanuRekorduZrodlowego.WeryfikacjaKompletnosciZakonczona);
                        if (ostatniePozytywne != null)
                        {
                            weryfikacja.OstatniPozytywny = StanWeryfikacjiKompletnosci.ZZrodloStan(ostatniePozytywne);
                        }
                        var ostatnie = stanyWeryfikacji.OrderByDescending(x => x.ID).FirstOrDefault();
                        if (ostatnie != null)
                        {
                            weryfikacja.Ostatni = StanWeryfikacjiKompletnosci.ZZrodloStan(ostatnie);
                        };
                    }
                    dokumenty[i].WeryfikacjaKompletnosci = weryfikacja;

                    var stanyPowiadomienia = stany.Where(x => x.Typ == TypStanuRekorduZrodlowego.DodanoPowiadomienie || x.Typ == TypStanuRekorduZrodlowego.WyslanoPowiadomienie).ToList();
                    dokumenty[i].StanWyslaniaPowiadomien = WyznaczStanWyslaniaPowiadomien(stanyPowiadomienia);

                    // Removing the matched states shrinks the list scanned for later documents. If
                    // two documents share an ID, the second finds no states: its flag is false,
                    // its count is 0, and its notification state is Brak.
                    foreach (var stan in stany)
                    {
                        stanyWszystkie.Remove(stan);
                    }
                }
            }
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(), dokumenty.Count);
            }
        }

        /// <summary>
        /// Empty input gives Brak. Any DodanoPowiadomienie state gives NieWyslane; for example,
        /// [Wyslano, Dodano] gives NieWyslane, while [Wyslano, Wyslano] gives Wyslane.
        /// </summary>
        private static StanWyslaniaPowiadomienDokumentu WyznaczStanWyslaniaPowiadomien(List<StanRekorduZrodlaUdekorowany> stanyPowiadomienia)
        {
            if (stanyPowiadomienia == null || !stanyPowiadomienia.Any())
            {
                return StanWyslaniaPowiadomienDokumentu.Brak;
            }

            if (stanyPowiadomienia.Any(x => x.Typ == TypStanuRekorduZrodlowego.DodanoPowiadomienie))
            {
                return StanWyslaniaPowiadomienDokumentu.NieWyslane;
            }
            else if (stanyPowiadomienia.All(x => x.Typ == TypStanuRekorduZrodlowego.WyslanoPowiadomienie))
            {
                return StanWyslaniaPowiadomienDokumentu.Wyslane;
            }
            return StanWyslaniaPowiadomienDokumentu.NieWyslane;
        }
    }
}
