/*
 * Asks the user for a quantity through a view and repeats the question until a value is accepted
 * or the view reports that the dialog ended. Two public entry points run the same loop. One uses
 * the over-completion warn and block settings and the other the removal settings; both share the
 * mask and default value. The same settings object also decides whether the question is shown at
 * all, and PrzelaczPytanieOIlosci changes both switches together.
 */
using System;
using System.Text.RegularExpressions;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class OknoPytaniaOliczbeJednostek : IOknoPytaniaOliczbeJednostek
    {
        private UstawieniaWprowadzaniaIlosci _ustawienia;
        private IOknoPytaniaOliczbeJednostekView _okno;
        public OknoPytaniaOliczbeJednostek(UstawieniaWprowadzaniaIlosci ustawienia, IOknoPytaniaOliczbeJednostekView okno)
        {
            this._ustawienia = ustawienia ?? new UstawieniaWprowadzaniaIlosci();
            this._okno = okno;
        }

        public decimal Zapytaj(decimal maksIlosc)
        {
            return this.Zapytaj(maksIlosc,
                _ustawienia.OstrzegajPrzedKomletacjaNadmiaru, 
                _ustawienia.BlokujKompletacjeNadmiaru,
                _ustawienia.Maska);
        }

        /// <summary>
        /// Changes the settings object held here, so the completion and removal switches always end
        /// up equal.
        /// </summary>
        public void PrzelaczPytanieOIlosci(bool czyPytac)
        {
            _ustawienia.UruchamiajPrzyKompletacji = czyPytac;
            _ustawienia.UruchamiajPrzyUsuwaniu = czyPytac;
        }

        public decimal ZapytajPrzyUsuwaniu(decimal maksIlosc)
        {
            return this.Zapytaj(maksIlosc,
                _ustawienia.OstrzegajPrzedUsuwaniemSkompletowanych,
                _ustawienia.BlokujUsuwanieSkompletowanych,
                _ustawienia.Maska);
        }

        /// <summary>
        /// Each rejection stores a message in komunikatWstepny and shows it at the next prompt,
        /// together with the last accepted text as the prefilled value. The method returns the
        /// parsed quantity, or 0 when the view ends the dialog.
        /// </summary>
        private decimal Zapytaj(decimal maksIlosc, bool ostrzegaj, bool blokuj, string maska)
        {
            var komunikatWstepny = "";
            bool poprawnoscNumberycznaWprowadzonejWartosci = false;
            
            decimal wprowadzonaIlosc = 0;
            string domyslnaWartosc = _ustawienia.DomyslnaWartosc;

            //przypadek, w którym dwukrotnie wprowadzona zosta dokładnie ta sama wartość, dla której występuje nadmiar jednostek
            string wstepnieWpisanaWartoscNadmiaru = string.Empty;
            do
            {
                // Only a true result from the view leads to reading and checking the typed text. A
                // false result makes the flag true, goes to the else branch and ends the loop with
                // 0.
                poprawnoscNumberycznaWprowadzonejWartosci =!this._okno.Zapytaj(domyslnaWartosc, komunikatWstepny);

                if (poprawnoscNumberycznaWprowadzonejWartosci == false)
                {
                    var wpisanaWartosc = this._okno.GetWpisanaWartsoc();

                    // Any change in the typed text clears the remembered over-limit entry, so
                    // confirming requires two identical entries in a row.
                    if(wstepnieWpisanaWartoscNadmiaru != wpisanaWartosc)
                    {
                        wstepnieWpisanaWartoscNadmiaru = string.Empty;
                    }

                    // With a mask, the first regex match becomes the value rather than the whole
                    // text; for example, mask \d+ on "abc12" gives "12". The continue jumps to the
                    // loop condition, which is still false, so the prompt repeats.
                    if (! string.IsNullOrWhiteSpace(maska))
                    {
                        var match = System.Text.RegularExpressions.Regex.Match(wpisanaWartosc, maska);
                        if (match.Success)
                        {
                            domyslnaWartosc = match.Value;
                        }
                        else
                        {
                            komunikatWstepny = "Podana wartość nie pasuje do wprowadzonej maski";
                            poprawnoscNumberycznaWprowadzonejWartosci = false;
                            continue;
                        }
                    }
                    else
                    {
                        domyslnaWartosc = wpisanaWartosc;
                    }


                    // decimal.TryParse uses the current culture's number format.
                    if (decimal.TryParse(domyslnaWartosc, out wprowadzonaIlosc))
                    {
                        // Blocking takes precedence over warning. Example with maksIlosc 5 and
                        // input 7: when blocking, the input is rejected every time. When only
                        // warning, the first 7 shows the warning and the second 7 is accepted,
                        // returning 7.
                        if(blokuj && wprowadzonaIlosc > maksIlosc)
                        {
                            komunikatWstepny = $"Możesz wprowadzić maksymalnie {maksIlosc} jednostek";
                            poprawnoscNumberycznaWprowadzonejWartosci = false;
                        }
                        else if(ostrzegaj && wprowadzonaIlosc > maksIlosc)
                        {
                            // The raw typed text is compared, not the parsed number, so "7"
                            // followed by "7.0" does not count as a confirmation.
                            if(wstepnieWpisanaWartoscNadmiaru == wpisanaWartosc)
                            {
                                poprawnoscNumberycznaWprowadzonejWartosci = true;
                            }
                            else
                            {
                                komunikatWstepny = $"UWAGA! Wprowadzasz więcej jednostek ({wprowadzonaIlosc}) niż możesz ({maksIlosc})" + Environment.NewLine +
                                    $"Wpisz / zeskanuj jeszcze raz tą samą wartość aby potwierdzić."
                                    ;

                                wstepnieWpisanaWartoscNadmiaru = wpisanaWartosc;
                                poprawnoscNumberycznaWprowadzonejWartosci = false;
                            }
                        }
                        else
                        {
                            poprawnoscNumberycznaWprowadzonejWartosci = true;
                        }

                    }
                    else
                    {
                        komunikatWstepny = "Podana wartość nie jest liczbą";
                        poprawnoscNumberycznaWprowadzonejWartosci = false;
                    }
                }
                else
                {
                    wprowadzonaIlosc = 0;
                }
            }
            while (poprawnoscNumberycznaWprowadzonejWartosci == false);

            return wprowadzonaIlosc;
        }

        public bool CzyUruchamiacPrzyKompletacji()
        {
            return this._ustawienia.UruchamiajPrzyKompletacji;
        }

        public bool CzyUruchamiacPrzyUsuwaniu()
        {
            return this._ustawienia.UruchamiajPrzyUsuwaniu;
        }
    }
}
