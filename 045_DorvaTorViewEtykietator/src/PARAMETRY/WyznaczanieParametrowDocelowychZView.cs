/*
 * Works out the export method, carrier account and printer for one label run. It combines the call
 * parameters, the values read from the source and the alternative settings. Values passed in the
 * call win over values read from the source. The source's carrier name is resolved either through
 * carrier mappings, asking the operator in a selection window when several match, or by parsing it
 * as a MetodaEksportuEnum name. A carrier value that cannot be resolved, or a cancelled choice,
 * ends in an exception rather than a partial result.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Linq;

namespace DorvaTor.View.Etykietator.PARAMETRY
{
    public class WyznaczanieParametrowDocelowychZView : IWyznaczanieParametrowDocelowych
    {
        private readonly IWindowService _windowService;

        public WyznaczanieParametrowDocelowychZView(IWindowService windowService)
        {
            // Null is rejected at construction because the window service is needed to ask the
            // operator when several mappings match.
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
        }

        public DoceloweParametry Wyznacz(OdczytaneParametrowZeZrodla odczytane, ParametryWywolania wywolane, ParametryAlternatywneEtykietatora parametryAlternatywne)
        {
            var wynik = new DoceloweParametry();

            // Any method other than Brak given by the caller is used as is, and the source's
            // carrier value is ignored. If both are missing, the method stays at its default.
            if (wywolane.MetodaEksportu != MetodaEksportuEnum.Brak)
            {
                wynik.DocelowaMetodaEksportu = wywolane.MetodaEksportu;
            }
            else if (!String.IsNullOrWhiteSpace(odczytane.Przewoznik))
            {
                // A null mapping set counts as disabled.
                if (parametryAlternatywne.MapowaniaPrzewoznikow?.Wlacz ?? false)
                {
                    var znalezioneMapowania = parametryAlternatywne.MapowaniaPrzewoznikow.Znajdz(odczytane.Przewoznik);

                    if (znalezioneMapowania == null || !znalezioneMapowania.Any())
                    {
                        throw new Exception($@"Nie znaleziono żadnego mapowania dla wartości: {odczytane.Przewoznik}");
                    }
                    else if (znalezioneMapowania.Count == 1)
                    {
                        wynik.UstawMetodeUsluge(znalezioneMapowania.First());
                    }
                    else
                    {
                        // Several matches, for example two mappings for the same carrier value,
                        // are offered as choices in a window. The selected entry's wrapped object
                        // is then cast back to MapowaniePrzewoznika.
                        var mapowaniaPozycje = znalezioneMapowania
                            .JakoPozycjaDoWyboru()
                            .Cast<IObiektDoWyboru>()
                            .ToList();

                        var naInputowy = new WybierzObiektViewModel("Wybierz metodę przygotowania listu", mapowaniaPozycje);
                        _windowService.ShowWindow(naInputowy, "Wybór metody");

                        if (!naInputowy.CzyZapisany)
                        {
                            throw new OperationCanceledException("Operacja anulowana przez użytkownika - anulowano wybór metody eksportu");
                        }

                        var wybraneMapowanie = (MapowaniePrzewoznika)((ObiektDoWyboru)naInputowy.WybranyObiekt).Obiekt;
                        wynik.UstawMetodeUsluge(wybraneMapowanie);
                    }
                }
                else
                {
                    // Enum.TryParse matches member names case-sensitively and also accepts numeric
                    // strings, so a value such as "3" parses even when no member has that number.
                    var domyslnaMetodaTlumaczenia = Enum.TryParse(odczytane.Przewoznik, out MetodaEksportuEnum metoda);

                    if (domyslnaMetodaTlumaczenia)
                    {
                        wynik.DocelowaMetodaEksportu = metoda;
                    }
                    else
                    {
                        throw new InvalidOperationException($"Nie udało się wyznaczyć przewoźnika na podstawie wartości z bazy: {odczytane.Przewoznik}");
                    }
                }
            }

            // The account GUID follows the same rule as the method: a non-blank value from the
            // call wins, otherwise the source's value is taken, even if it is blank.
            if (!String.IsNullOrWhiteSpace(wywolane.GuidKontaPrzewoznika))
            {
                wynik.DoceloweGuidKontaPrzewoznika = wywolane.GuidKontaPrzewoznika;
            }
            else
            {
                wynik.DoceloweGuidKontaPrzewoznika = odczytane.GuidKontaPrzewoznika;
            }

            // The three printer modes are checked in this order and only the first enabled one
            // applies. With none enabled, the printer is left unset.
            if (parametryAlternatywne.UstawiajDrukarkeNaPodstawieZapytania)
            {
                if (!String.IsNullOrWhiteSpace(wywolane.SciezkaDrukarki))
                {
                    wynik.DocelowaDrukarka = wywolane.SciezkaDrukarki;
                }
                else
                {
                    wynik.DocelowaDrukarka = odczytane.NazwaDrukarki;
                }
            }
            else if (parametryAlternatywne.UstawiajDrukarkeNaPodstawieWyboruZListy)
            {
                if (!String.IsNullOrWhiteSpace(wywolane.SciezkaDrukarki))
                {
                    wynik.DocelowaDrukarka = wywolane.SciezkaDrukarki;
                }
                else
                {
                    // For example, an empty path in the call and no printer chosen in the settings
                    // give an empty string rather than null.
                    wynik.DocelowaDrukarka = parametryAlternatywne.Drukarka ?? String.Empty;
                }
            }
            else if (parametryAlternatywne.UstawiajDrukarkeNaPodstawieMapowania)
            {
                var mapowanaNazwaUzytkownika = odczytane.UzytkownikObslugujacyZamowienie;

                // The first mapping whose operator equals the order's handling user wins. No
                // match, or a blank printer in that mapping, leaves the printer unset.
                var mapowanieOperatorDrukarka = parametryAlternatywne.Mapowania
                    .FirstOrDefault(x => x.Operator == mapowanaNazwaUzytkownika);

                if (mapowanieOperatorDrukarka != null && !String.IsNullOrWhiteSpace(mapowanieOperatorDrukarka.Drukarka))
                {
                    wynik.DocelowaDrukarka = mapowanieOperatorDrukarka.Drukarka;
                }
            }

            return wynik;
        }
    }
}
