/*
 * Decides the target export method or carrier service, the carrier account GUID and the printer
 * for a label. It merges the call arguments, the values read from the source and the alternative
 * settings. The method comes from the first of these that applies: a mapping id named in the call,
 * an explicit method in the call, or the carrier read from the source. That carrier is looked up
 * in the carrier mappings when they are enabled, or parsed as an enum name otherwise. If none
 * applies, the method keeps the DoceloweParametry default. The GUID prefers the call value, and
 * the printer comes from the static WyznaczDrukarke.
 */
using System;
using System.Linq;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.WYJATKI;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class WyznaczanieParametrowDocelowychBezView : IWyznaczanieParametrowDocelowych
    {
        public DoceloweParametry Wyznacz(OdczytaneParametrowZeZrodla odczytane, ParametryWywolania wywolane,
            ParametryAlternatywneEtykietatora alternatywne)
        {
            var docelowe = new DoceloweParametry();

            // A mapping id takes priority over everything else. WybierzZMapowania then rejects a
            // call that also names a method.
            if (!string.IsNullOrEmpty(wywolane.IdMapowania))
            {
                WybierzZMapowania(wywolane, alternatywne.MapowaniaPrzewoznikow, docelowe);
            }
            else if (wywolane.MetodaEksportu != MetodaEksportuEnum.Brak)
            {
                docelowe.DocelowaMetodaEksportu = wywolane.MetodaEksportu;
            }
            else if (!string.IsNullOrWhiteSpace(odczytane.Przewoznik))
            {
                // Null mapping settings count as disabled.
                if (alternatywne.MapowaniaPrzewoznikow?.Wlacz ?? false)
                {
                    SprobujWyszukacWMapowaniach(odczytane, alternatywne, docelowe);
                }
                else
                {
                    docelowe.DocelowaMetodaEksportu = SprobujOdczytacMetodeZPrzewoznika(odczytane.Przewoznik);
                }
            }

            // A null or whitespace-only GUID from the call falls back to the one read from the
            // source, which may itself be null.
            docelowe.DoceloweGuidKontaPrzewoznika =
                !string.IsNullOrWhiteSpace(wywolane.GuidKontaPrzewoznika) ? wywolane.GuidKontaPrzewoznika :
                odczytane.GuidKontaPrzewoznika;
            docelowe.DocelowaDrukarka = WyznaczDrukarke(alternatywne, wywolane.SciezkaDrukarki, odczytane.NazwaDrukarki, odczytane.UzytkownikObslugujacyZamowienie);

            return docelowe;
        }

        private void WybierzZMapowania(ParametryWywolania wywolane, MapowaniePrzewoznikowEtykietatora mapowania, DoceloweParametry wyznaczone)
        {
            if (wywolane == null)
            {
                throw new ArgumentNullException(nameof (wywolane));
            }

            if (mapowania == null)
            {
                throw new ArgumentNullException(nameof (mapowania));
            }

            if (wyznaczone == null)
            {
                throw new ArgumentNullException(nameof (wyznaczone));
            }

            // This is reached only when IdMapowania is set, so a call naming both a mapping and a
            // method fails here instead of one of them being preferred.
            if (wywolane.MetodaEksportu != MetodaEksportuEnum.Brak)
            {
                throw new InvalidOperationException($"Nie można jednocześnie wskazywać mapowania ({wywolane.IdMapowania}) i metody eksportu ({wywolane.MetodaEksportu})");
            }
            
            // A null MapowaniaV2 makes the condition true through ?? true, so a missing list and
            // an empty one throw the same error. Only MapowaniaV2 is searched here.
            if (!mapowania.MapowaniaV2?.Any() ?? true)
            {
                throw new InvalidOperationException("Nie zdefiniowano żadnych mapowań przewoźnika lub istnieją tylko mapowania w starszej wersji.");
            }

            // The Id match is exact and case-sensitive, and of duplicate ids the first one is
            // used.
            var wybrane = mapowania.MapowaniaV2.FirstOrDefault(x => x.Id == wywolane.IdMapowania);
            if (wybrane == null)
            {
                throw new InvalidOperationException($"Nie znaleziono mapowania przewoźnika od id: '{wywolane.IdMapowania}'");
            }

            wyznaczone.UstawMetodeUsluge(wybrane);
        }

        private static void SprobujWyszukacWMapowaniach(OdczytaneParametrowZeZrodla odczytane, ParametryAlternatywneEtykietatora alternatywne, DoceloweParametry wyznaczone)
        {
            // The result is counted. Zero matches throw a plain Exception, more than one throws
            // NiejednoznaczneMapowanieException listing the candidates, and exactly one sets the
            // method and service.
            var znalezioneMapowania = alternatywne.MapowaniaPrzewoznikow.Znajdz(odczytane.Przewoznik);

            if (!znalezioneMapowania.Any())
            {
                throw new Exception("Nie istnieje mapowanie przewoźnika dla wartości: '" + odczytane.Przewoznik + "'");
            }

            if (znalezioneMapowania.Count > 1)
            {
                throw new NiejednoznaczneMapowanieException("Dla przewoźnika '" + odczytane.Przewoznik + "' istnieją dwa wpisy w mapowaniach. Nie można ustalić ktorego należy użyć. Istniejace: " + znalezioneMapowania.GetNazwyZMetodaPelna());
            }

            wyznaczone.UstawMetodeUsluge(znalezioneMapowania.First());
        }

        private static MetodaEksportuEnum SprobujOdczytacMetodeZPrzewoznika(string przewoznikZBazy)
        {
            // The carrier text must exactly match a member name or be a number string. A
            // differently cased name fails and throws.
            if (Enum.TryParse(przewoznikZBazy, out MetodaEksportuEnum metoda))
            {
                return metoda;
            }
            else
            {
                throw new InvalidOperationException("Nie udało się wyznaczyć przewoźnika na podstawie wartości z bazy: " + przewoznikZBazy);
            }
        }

        /// <summary>
        /// The printer is chosen by the first enabled switch in a fixed order: no printer, then
        /// from query, then from list choice, then from operator mapping. If no switch is set, the
        /// method throws.
        /// </summary>
        public static string WyznaczDrukarke(ParametryAlternatywneEtykietatora parametryAlternatywne, string drukarkaZWywolania, string drukarkaZBazy, string uzytkownikObslugujacy)
        {
            if (parametryAlternatywne.NieUstawiajDrukarki)
            {
                return string.Empty;
            }

            // From query: the call path, then the name read from the source, then the configured
            // printer, otherwise empty. Null or whitespace-only values are skipped at each step.
            if (parametryAlternatywne.UstawiajDrukarkeNaPodstawieZapytania)
            {
                if (!string.IsNullOrWhiteSpace(drukarkaZWywolania))
                {
                    return drukarkaZWywolania;
                }

                if (!string.IsNullOrWhiteSpace(drukarkaZBazy))
                {
                    return drukarkaZBazy;
                }

                if (!string.IsNullOrWhiteSpace(parametryAlternatywne.Drukarka))
                {
                    return parametryAlternatywne.Drukarka;
                }

                return string.Empty;
            }

            // From list choice: the call path if it is not blank, otherwise the configured
            // printer, or empty when that is null. A whitespace-only configured printer is
            // returned unchanged.
            if (parametryAlternatywne.UstawiajDrukarkeNaPodstawieWyboruZListy)
            {
                return string.IsNullOrWhiteSpace(drukarkaZWywolania) ? parametryAlternatywne.Drukarka ?? string.Empty : drukarkaZWywolania;
            }

            if (parametryAlternatywne.UstawiajDrukarkeNaPodstawieMapowania)
            {
                // From mapping: the first entry whose Operator exactly equals the operator. With
                // no match, the error message includes the whole mapping list as JSON.
                var znaleziona = parametryAlternatywne.Mapowania.FirstOrDefault(x => x.Operator == uzytkownikObslugujacy);
                if (znaleziona == null)
                {
                    throw new Exception("Brak mapowania drukarki dla operatora: '" + uzytkownikObslugujacy + "' na liście mapowań:" + Environment.NewLine + parametryAlternatywne.Mapowania.DoJson());
                }

                if (string.IsNullOrWhiteSpace(znaleziona.Drukarka))
                {
                    throw new InvalidOperationException("Brak nazwy drukarki w mapowaniu dla operatora: " + uzytkownikObslugujacy + Environment.NewLine + znaleziona.DoJson());
                }

                return znaleziona.Drukarka;
            }

            throw new InvalidOperationException("Brak wybranej opcji wyznaczania drukarki docelowej.");
        }
    }
}
