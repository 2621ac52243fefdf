/*
 * Works out the cash-on-delivery amount for a document from the settings. Options are checked in a
 * fixed order: merchant credit, credit, card, cash, custom field, subtitle. Only the first enabled
 * option whose guard holds is used; if that option's filter then rejects the document, the result
 * is 0 and later options are not tried. Example: merchant credit is enabled with amount 120 and
 * allowed deferrals {14, 30}, and the document's deferral is 7; the result is 0 even if card
 * payment is also enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public static class PobranieZDokumentuSubiektGt
    {
        public static decimal Wyznacz(MODEL.DokumentSubiektGT dokument, UstawieniaSubiektGT ustawienia)
        {
            // Amount > 0 is part of the guard, so a zero merchant-credit amount lets the next
            // option be tried.
            if (ustawienia.PobranieZKredytuKupieckiego && dokument.KwotaPlatnosciKredytemKupieckim > 0)
            {
                // A missing or empty list means no filter, and the whole amount is taken.
                if (ustawienia.OdroczeniaPobraniaZKredytuKupieckiego == null || ustawienia.OdroczeniaPobraniaZKredytuKupieckiego.Any() == false)
                {
                    return dokument.KwotaPlatnosciKredytemKupieckim;
                }
                else
                {
                    if (ustawienia.OdroczeniaPobraniaZKredytuKupieckiego != null && ustawienia.OdroczeniaPobraniaZKredytuKupieckiego.Contains(dokument.OdroczeniePlatnosci))
                    {
                        return dokument.KwotaPlatnosciKredytemKupieckim;
                    }
                }
            }
            else if (ustawienia.PobranieZKwotyKredytu && dokument.KwotaPlatnosciKredytem > 0)
            {
                if (ustawienia.PozycjePobraniaZKwotyKredytu == null || ustawienia.PozycjePobraniaZKwotyKredytu.Any() == false)
                {
                    return dokument.KwotaPlatnosciKredytem;
                }
                else
                {
                    if (ustawienia.PozycjePobraniaZKwotyKredytu.Contains(dokument.NazwaPozycjiKredytu))
                    {
                        return dokument.KwotaPlatnosciKredytem;
                    }
                }
            }
            else if (ustawienia.PobranieZKwotyKarty && dokument.KwotaPlatnosciKarta > 0)
            {
                if (ustawienia.PozycjePobraniaZKwotyKarty == null || ustawienia.PozycjePobraniaZKwotyKarty.Any() == false)
                {
                    return dokument.KwotaPlatnosciKarta;
                }
                else
                {
                    if (ustawienia.PozycjePobraniaZKwotyKarty.Contains(dokument.NazwaPlatnosciKarta))
                    {
                        return dokument.KwotaPlatnosciKarta;
                    }
                }
            }
            else if (ustawienia.PobranieZKwotyGotowki && dokument.KwotaPlatnosciGotowka > 0)
            {
                // The cash branch has no position filter; when the product edition lacks this
                // function it throws with instructions instead of returning 0.
                if (!Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtpobranieZGotowki)
                {
                    throw new ModelSTD.WYJATKI.KomunikatZOpisemException($"Funkcja określania kwoty pobrania z kwoty płatności gotówką ni ejest dostępna w tej wersji produktu.", new List<string>() { "1. Przejdź do ustawień SUBIEKT GT -> zębatka -> KOMUNIKACJA Z SUBIEKT GT - UST. IMPORTU", "2. Zmień opcję ustalania pobrania w zakładce POBRANIA" });
                }

                return dokument.KwotaPlatnosciGotowka;
            }
            else if (ustawienia.PobranieZPolaWlasnego && ustawienia.PolaWlasneDoPobrania != null && ustawienia.PolaWlasneDoPobrania.Any())
            {
                // Only the first configured field for the document's type is used; no such entry,
                // or empty content, gives 0.
                var pole = ustawienia.PolaWlasneDoPobrania.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole != null)
                {
                    string zawartosc = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);

                    if (!string.IsNullOrEmpty(zawartosc))
                    {
                        decimal dek = default(decimal);
                        // Parsed with decimal.TryParse using the current culture, so the accepted
                        // decimal separator follows system settings; text that is not a number
                        // throws rather than returning 0.
                        if (decimal.TryParse(zawartosc, out dek))
                        {
                            return dek;
                        }
                        else
                        {
                            throw new InvalidOperationException($"Dokument: {dokument.NumerPelny} ({dokument.TypDokumentu}) - Wartość pola własnego do wyznaczenia pobrania {pole.Nazwa} ({pole.NazwaKolumny}): {zawartosc}, nie jest liczbą");
                        }
                    }
                }
            }
            else if (ustawienia.PobranieZPodtytulu && ustawienia.PobranieZPodtytuluWartosci != null && ustawienia.PobranieZPodtytuluWartosci.Any() && ustawienia.PobranieZPodtytuluWartosci.Contains(dokument.DokumentPodtytul)) 
            {
                // Returns the whole document value when its subtitle is on the configured list.
                return dokument.Wartosc;
            }

            // Reached when no option applies or the chosen option's filter rejects the document.
            return 0;
        }
    }
}
