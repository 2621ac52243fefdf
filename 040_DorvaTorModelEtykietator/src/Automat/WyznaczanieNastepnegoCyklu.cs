using DorvaTor.Model.UTILS;
using System;

namespace DorvaTor.Model.Etykietator.Automat
{
    /// <summary>
    /// Works out how many milliseconds the automatic run should wait, from working-hour, break and
    /// weekend settings fixed at construction.
    /// </summary>
    public class WyznaczanieNastepnegoCyklu : IWyznaczanieNastepnegoCyklu
    {
        private readonly bool _pracaWOkreslonychGodzinach;
        private readonly int _godzinaPracyOd;
        private readonly int _godzinaPracyDo;
        private readonly bool _przerwaWOkreslonychGodzinach;
        private readonly int _godzinaPrzerwyOd;
        private readonly int _godzinaPrzerwyDo;
        private readonly bool _pracaWSobote;
        private readonly bool _pracaWNiedziele;
        private readonly int _interwal;

        public WyznaczanieNastepnegoCyklu(bool pracaWOkreslonychGodzinach, int godzinaPracyOd, int godzinaPracyDo, bool przerwaWOkreslonychGodzinach, int godzinaPrzerwyOd, int godzinaPrzerwyDo, bool pracaWSobote, bool pracaWNiedziele, int interwal)
        {
            // Working hours and a break are mutually exclusive, so WyznaczOczekiwanie only ever
            // follows one of its two scenarios.
            if (pracaWOkreslonychGodzinach & przerwaWOkreslonychGodzinach)
            {
                throw new ArgumentException("Nie można ustawić godzin pracy i przerwy jednocześnie");
            }

            // Hours are whole clock hours; an equal start and end would leave no working time, so
            // the end must be strictly later.
            if (pracaWOkreslonychGodzinach && godzinaPracyDo <= godzinaPracyOd)
            {
                throw new ArgumentException("Godzina zakończenia pracy musi być większa niż godzina jej rozpoczęcia.");
            }

            // The break window is half-open [start, end), so start must be strictly less than end
            // for it to cover at least one hour.
            if (przerwaWOkreslonychGodzinach && godzinaPrzerwyOd >= godzinaPrzerwyDo)
            {
                throw new ArgumentException("Godzina rozpoczęcia przerwy nie może być mniejsza niż godzina jej zakończenia.");
            }

            _pracaWOkreslonychGodzinach = pracaWOkreslonychGodzinach;
            _godzinaPracyOd = godzinaPracyOd;
            _godzinaPracyDo = godzinaPracyDo;
            _przerwaWOkreslonychGodzinach = przerwaWOkreslonychGodzinach;
            _godzinaPrzerwyOd = godzinaPrzerwyOd;
            _godzinaPrzerwyDo = godzinaPrzerwyDo;
            _pracaWSobote = pracaWSobote;
            _pracaWNiedziele = pracaWNiedziele;
            _interwal = interwal;
        }

        /// <summary>
        /// Returns either the fixed interval or the milliseconds until the next allowed moment; the
        /// scenario is chosen by which settings flag is on.
        /// </summary>
        public int WyznaczOczekiwanie(DateTime dataTeraz)
        {
            // 1. SCENARIUSZ - PRACA W OKREŚLONYCH GODZINACH
            if (_pracaWOkreslonychGodzinach)
            {
                // SPRAWDZENIE CZY TRZEBA ZMIENIĆ DZIEŃ
                if (CzyTrzebaZmienicDzien(dataTeraz))
                {
                    // WYSKAKUJĘ I ZMIENIAMY DZIEŃ
                    var dataDocelowa = WyznaczDateWykonaniaWGodzinachPracujacych(dataTeraz);
                    // The target date is computed with seconds kept and milliseconds dropped, so
                    // the wait may be up to a second shorter than exact.
                    return ObliczCzasDo(dataTeraz, dataDocelowa);
                }
                else
                {
                    // SPRAWDZENIE CZY PRZED
                    if (CzyPrzedRozpoczeciemPracy(dataTeraz))
                    {
                        // PRZECZEKAJ DO POCZĄTKU PRACY
                        return IleMilisekundDoRozpoczeciaPracy(dataTeraz);
                    }
                    else
                    {
                        // PRACUJ NORMALNIE
                        return _interwal;
                    }
                }
            }

            // 2. SCENARIUSZ - PRZERWA W OKREŚLONYCH GODZINACH
            if (_przerwaWOkreslonychGodzinach)
            {
                // NAWET WTEDY GDY NIE PRACUJE W GODZINACH, TO NIE MOŻE STRZELAĆ W WEEKEND

                // SPRAWDZENIE CZY PORAWA SIĘ WEEKENDU
                if (CzyPrzeskoczycWeekend(dataTeraz, out DateTime dataNastepnegoPoweekendzie))
                {
                    // JEŚLI TAK TO SPRAWDŹ PRZERWĘ
                    if (dataNastepnegoPoweekendzie.Hour >= _godzinaPrzerwyOd && dataNastepnegoPoweekendzie.Hour < _godzinaPrzerwyDo)
                    {
                        // A weekend jump landing inside the break is pushed on to the break's end
                        // on that same day, so the run does not start mid-break.
                        var dataDocelowa = new DateTime(dataNastepnegoPoweekendzie.Year, dataNastepnegoPoweekendzie.Month, dataNastepnegoPoweekendzie.Day, _godzinaPrzerwyDo, 0, 0);
                        return ObliczCzasDo(dataTeraz, dataDocelowa);
                    }
                    else
                    {
                        // The weekend target is midnight, which lies outside a break unless the
                        // break starts at hour 0.
                        return ObliczCzasDo(dataTeraz, dataNastepnegoPoweekendzie);
                    }
                }

                // SPRAWDZENIE CZY JESTEŚMY W GODZINACH PRZERWY
                if (dataTeraz.Hour >= _godzinaPrzerwyOd && dataTeraz.Hour < _godzinaPrzerwyDo)
                {
                    // JEŚLI TAK, TO CZEKAMY DO KOŃCA PRZERWY
                    var dataDocelowa = new DateTime(dataTeraz.Year, dataTeraz.Month, dataTeraz.Day, _godzinaPrzerwyDo, 0, 0);
                    return ObliczCzasDo(dataTeraz, dataDocelowa);
                }
                else
                {
                    // JEŚLI NIE, TO PRACUJEMY NORMALNIE
                    return _interwal;
                }
            }
            else
            {
                // JESLI NIE MA PRACY W GODZINACH, TO SPRAWDŹ CZY NIE PRZESKOCZYĆ WEEKENDU
                if (CzyPrzeskoczycWeekend(dataTeraz, out DateTime dataNastepnegoPoweekendzie))
                {
                    // Without working hours or a break, only the weekend settings delay the run;
                    // every other moment waits just the interval.
                    return ObliczCzasDo(dataTeraz, dataNastepnegoPoweekendzie);
                }

                // JEŚLI NIE TO PRACUJEMY NORMALNIE CO INTERWAŁ
                return _interwal;
            }
        }

        /// <summary>
        /// Reports whether today is a non-working weekend day and, if so, the midnight to wait for,
        /// otherwise MinValue.
        /// </summary>
        private bool CzyPrzeskoczycWeekend(DateTime dataTeraz, out DateTime nowaData)
        {
            nowaData = DateTime.MinValue;
            if (_pracaWSobote == false && dataTeraz.DayOfWeek == DayOfWeek.Saturday)
            {
                // JEŚLI NIE PRACUJEMY W SOBOTĘ, A MAMY SOBOTĘ O PÓŁNOCY, TO TRZEBA SKOCZYĆ DO POWIEDZIEĆ
                if (!_pracaWNiedziele)
                {
                    // JEŚLI NIE PRACUJEMY W NIEDZIELĘ TO TRZEBA SKOCZYĆ DO PONIEDZIAŁKU
                    nowaData = dataTeraz.DoPolnocy().AddDays(1);
                    // With both weekend days off, Saturday waits until Monday midnight: DoPolnocy
                    // is followed by one more day.
                    return true;
                }
                else
                {
                    // JEŚLI PRACUJEMY W NIEDZIELĘ TO SKACZEMY DO NIEDZIELI
                    nowaData = dataTeraz.DoPolnocy();
                    // With Sunday worked, Saturday only waits until the midnight that ends it.
                    return true;
                }
            }
            else
            {
                if (_pracaWNiedziele == false && dataTeraz.DayOfWeek == DayOfWeek.Sunday)
                {
                    // JEŚLI NIP RACUJEMY W NIEDZIELĘ A MAMY NIEDZIELĘ O PÓŁNOCY, TO SKACZEMY DO PONIEDZIAŁKU
                    nowaData = dataTeraz.DoPolnocy();
                    // On a non-working Sunday, waiting until the midnight that ends it lands on
                    // Monday.
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The cast to int holds about 24.8 days of milliseconds, enough for the few days a weekend
        /// jump covers.
        /// </summary>
        private int ObliczCzasDo(DateTime dataTeraz, DateTime dataDocelowa)
        {
            return (int)(dataDocelowa - dataTeraz).TotalMilliseconds;
        }

        private int IleMilisekundDoRozpoczeciaPracy(DateTime dataTeraz)
        {
            // Only called when the hour is before the start hour, so the result is always
            // positive; at 06:30 with a start hour of 8 it is 5,400,000.
            return (int)(new DateTime(dataTeraz.Year, dataTeraz.Month, dataTeraz.Day, _godzinaPracyOd, 0, 0) - dataTeraz).TotalMilliseconds;
        }

        private bool CzyPrzedRozpoczeciemPracy(DateTime dataTeraz)
        {
            return dataTeraz.Hour < _godzinaPracyOd;
        }

        /// <summary>
        /// Checks whether the given moment may run at all: weekend days, then working hours, then
        /// the break.
        /// </summary>
        public bool CzyOkresPracujacy(DateTime dataTeraz)
        {
            // SPRAWDZENIE WEEKENDU
            if (_pracaWNiedziele == false && dataTeraz.DayOfWeek == DayOfWeek.Sunday)
            {
                return false;
            }

            if (_pracaWSobote == false && dataTeraz.DayOfWeek == DayOfWeek.Saturday)
            {
                return false;
            }

            if (_pracaWOkreslonychGodzinach)
            {
                if (dataTeraz.Hour < _godzinaPracyOd)
                {
                    return false;
                }

                // The end hour is exclusive, so with an end hour of 16, 16:00 already counts as
                // outside working time.
                if (dataTeraz.Hour >= _godzinaPracyDo)
                {
                    return false;
                }
            }

            if (_przerwaWOkreslonychGodzinach)
            {
                if (_godzinaPrzerwyOd <= dataTeraz.Hour && dataTeraz.Hour < _godzinaPrzerwyDo)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when the run must move to another day: a day-off weekend day or after the end hour.
        /// </summary>
        private bool CzyTrzebaZmienicDzien(DateTime dataTeraz)
        {
            // SPRAWDZ DZIEŃ TYGODNIA
            if (_pracaWSobote == false && dataTeraz.DayOfWeek == DayOfWeek.Saturday)
            {
                // J EZELI SOBOTA A NIE PRACUJE W SOBOTĘ TO TRZEBA ZMIENIĆ DZIEŃ
                return true;
            }

            if (_pracaWNiedziele == false && dataTeraz.DayOfWeek == DayOfWeek.Sunday)
            {
                // J EZELI NIEDZIELA A NIE PRACUJE W NIEDZIELĘ TO TRZEBA ZMIENIĆ DZIEŃ
                return true;
            }

            // SPRAWDZ GODZINĘ
            if (_pracaWOkreslonychGodzinach)
            {
                if (CzyPoGodziniePracy(dataTeraz))
                {
                    // JEŚLI PO GODZINIE PRACY, TO TRZEBA ZMIENIĆ DZIEŃ
                    return true;
                }
            }

            // JEŚLI WARUNKI SĄ SŁAWNE TO NIE TRZEBA ZMIENIAĆ DNIA
            return false;
        }

        private bool CzyPoGodziniePracy(DateTime dataTeraz)
        {
            if (_pracaWOkreslonychGodzinach == false)
            {
                return false;
            }

            return dataTeraz.Hour >= _godzinaPracyDo;
        }

        /// <summary>
        /// Finds the next allowed start: before the start hour moves to today's start, after the
        /// end hour to tomorrow's start, then weekend days off are skipped.
        /// </summary>
        private DateTime WyznaczDateWykonaniaWGodzinachPracujacych(DateTime dataTeraz)
        {
            // CZY MAMY TRZYMAĆ SIĘ GODZIN (CZAS PO MILISEKUNDACH DO ROZPOCZĘCIA PRACY. PRZY PAMIĘTANIU NIEDZIEL I SOBÓT)
            var data = new DateTime(dataTeraz.Year, dataTeraz.Month, dataTeraz.Day, dataTeraz.Hour, dataTeraz.Minute, dataTeraz.Second);

            if (_pracaWOkreslonychGodzinach)
            {
                // CZY TRZEBA CERPAĆ CZAS Z WCZEŚNIEJSZEGO DNIA?
                if (data.Hour < _godzinaPracyOd)
                {
                    // JEŚLI TAK TO SKACZEMY DO TEGO SAMEGO DNIA I DO GODZINY ROZPOCZĘCIA PRACY
                    data = new DateTime(data.Year, data.Month, data.Day, _godzinaPracyOd, 0, 0);
                }

                // CZY TRZEBA CERPAĆ CZAS Z NASTĘPNEGO DNIA?
                if (data.Hour >= _godzinaPracyDo)
                {
                    // SKACZ DO NASTĘPNEGO DNIA I DO GODZINY ROZPOCZĘCIA PRACY
                    var pomocnicze = data.AddDays(1);
                    // After the start-hour shift the hour is at least the start hour, so at most
                    // one of the two adjustments applies.
                    data = new DateTime(pomocnicze.Year, pomocnicze.Month, pomocnicze.Day, _godzinaPracyOd, 0, 0);
                }
            }

            // Saturday is checked before Sunday so that a Saturday skipped to Sunday can then be
            // skipped again to Monday.
            if (_pracaWSobote == false && data.DayOfWeek == DayOfWeek.Saturday)
            {
                // JESTEŚMY W SOBOTĘ, ALE NIE PRACUJEMY W SOBOTĘ, TO SKACZEMY DO NIEDZIELI I TAM SPRAWDZAMY
                data = _pracaWOkreslonychGodzinach ? data.Date.AddDays(1).AddHours(_godzinaPracyOd) : data.AddDays(1);
            }

            if (_pracaWNiedziele == false && data.DayOfWeek == DayOfWeek.Sunday)
            {
                // JESTEŚMY W NIEDZIELĘ, ALE NIE PRACUJEMY W NIEDZIELĘ, TO SKACZEMY DO PONIEDZIAŁKU I TAM SPRAWDZAMY
                data = _pracaWOkreslonychGodzinach ? data.Date.AddDays(1).AddHours(_godzinaPracyOd) : data.AddDays(1);
            }

            return data;
        }
    }
}
