/*
 * Decides whether a Subiekt GT document should be ticked, using a settings object. The constructor
 * only stores the settings and the document, and CzyZaznaczyc reads both. It tests one source
 * only: the first enabled flag among remarks, custom field, dictionary field and recipient name,
 * in that order. The text branches can narrow the text to its first regex match and then test
 * whether it contains the configured value. The dictionary branch compares the field content with
 * the configured entry ID, and a missing input or a failed test gives false.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class BoolWarunkowySubiektGtService
    {
        /// <summary>
        /// Both fields are set only by the constructor and may be null; CzyZaznaczyc returns false
        /// for either null.
        /// </summary>
        private DokumentSubiektGT _dokument;
        private BoolWarunkowySubiektGtUstawienia _ustawienia;


        /// <summary>
        /// Metoda pozwala na sprawdzenie, czy dnaeg zamówienie w Subiekcie spełnia warunki przekazane w obiekcie ustawin BoolWarunkowySubiektGtUstawienia
        /// Jeżeli dane zamówienie spełnia warunki przekazane w warunkach to zwraca TRUE, w prtzciwny wypadku metoda zwraca FALSE
        /// </summary>
        public BoolWarunkowySubiektGtService(BoolWarunkowySubiektGtUstawienia ustawienia, DokumentSubiektGT dokument)
        {
            _dokument = dokument;
            _ustawienia = ustawienia;
        }

        /// <summary>
        /// Once an earlier source flag is on, later flags are never checked, even when the earlier
        /// test fails; for example, remarks plus custom field enabled and a non-matching remark
        /// gives false.
        /// </summary>
        public bool CzyZaznaczyc()
        {
            if (_ustawienia == null)
            {
                return false;
            }

            if (_dokument == null)
            {
                return false;
            }

            if (_ustawienia.Zaznaczony == false)
            {
                return false;
            }

            if (_ustawienia.GdyWUwagach)
            {
                string tekstWyjsciowy = _dokument.Uwaga;
                // decyzja o optycji
                if (string.IsNullOrEmpty(tekstWyjsciowy))
                {
                    return false;
                }
                else
                {
                    // czy jest jakiś wyraz regex do przeskanowania
                    if (!string.IsNullOrEmpty(_ustawienia.GdyWUwagachRegex))
                    {
                        // Regex.Match returns only the first match, and that match replaces the
                        // whole remark for the containment test; for example, the remark "nr 123
                        // pilne" with the regex "\d+" leaves "123".
                        var result = Regex.Match(tekstWyjsciowy, _ustawienia.GdyWUwagachRegex);
                        if (result.Success)
                        {
                            tekstWyjsciowy = result.Value;
                        }
                        else
                        {
                            return false;
                        }
                    }


                    //porównjemy to co mamy do zwirdezienia z tym co mamy
                    if (string.IsNullOrEmpty(tekstWyjsciowy))
                    {
                        // A regex can succeed with a zero-length match, for example "x*", which
                        // leaves empty text and is rejected here.
                        return false;
                    }

                    // If GdyWUwagachWartosc is null, the order is not ticked.
                    // If it is empty, every non-empty text matches.
                    if (_ustawienia.GdyWUwagachWartosc != null && tekstWyjsciowy.Contains(_ustawienia.GdyWUwagachWartosc))
                    {
                        return true;
                    }
                    return false;
                }
            }
            else if (_ustawienia.GdyWPoluWlasnym)
            {
                if (_ustawienia.GdyWPoluWlasnymPola == null || _ustawienia.GdyWPoluWlasnymPola.Any() == false)
                {
                    return false;
                }

                // Only the first entry configured for the document's type is used, so later
                // entries for the same type are ignored.
                var pole = _ustawienia.GdyWPoluWlasnymPola.FirstOrDefault(x => x.TypDokumentu == _dokument.TypDokumentu);

                if (pole == null)
                {
                    return false;
                }

                // The value is read from the document's custom fields by the column name that the
                // matching entry holds.
                string pobraneZPole = _dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);

                if (string.IsNullOrEmpty(pobraneZPole))
                {
                    return false;
                }
                else
                {
                    // Unlike the remarks branch, a regex made only of whitespace counts here as no
                    // regex.
                    if(string.IsNullOrWhiteSpace(_ustawienia.GdyWPoluWlasnymRegex) == false)
                    {
                        var dopasowanie = Regex.Match(pobraneZPole, _ustawienia.GdyWPoluWlasnymRegex);

                        if(dopasowanie.Success)
                        {
                            pobraneZPole = dopasowanie.Value;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    if(string.IsNullOrEmpty(pobraneZPole))
                    {
                        return false;
                    }

                    // This uses the same rule as the remarks branch: a null value never ticks, and
                    // an empty value ticks any non-empty text.
                    if(_ustawienia.GdyWPoluWlasnymWartosc != null && pobraneZPole.Contains(_ustawienia.GdyWPoluWlasnymWartosc))
                    {
                        return true;
                    }

                    return false;
                }
            }
            else if (_ustawienia.GdyWPoluSlownikowym)
            {
                // idPoleSłownikowe i wartośćPolaSłownikowego
                if (_ustawienia.GdyWPoluSlownikowymPola == null || _ustawienia.GdyWPoluSlownikowymPola.Any() == false)
                {
                    return false;
                }

                // An ID of 0 counts as no dictionary value selected, so the document is not
                // ticked.
                if (_ustawienia.GdyWPoluSlownikowymWartosc == null || _ustawienia.GdyWPoluSlownikowymWartosc.ID == 0)
                {
                    return false;
                }

                var pole = _ustawienia.GdyWPoluSlownikowymPola.FirstOrDefault(x => x.TypDokumentu == _dokument.TypDokumentu);

                if (pole == null)
                {
                    return false;
                }

                string pobraneZPole = _dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);

                if (string.IsNullOrEmpty(pobraneZPole))
                {
                    return false;
                }
                else
                {
                    // This is an exact comparison with the ID's default string form; for example,
                    // ID 42 needs the field to hold "42", and "042" or " 42" does not match.
                    if(pobraneZPole == _ustawienia.GdyWPoluSlownikowymWartosc.ID.ToString())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }                   
                }
            }
            else if (_ustawienia.GdyWNazwieOdbiorcy)
            {
                string tekstWyjsciowy = _dokument.AdresDostawy.Nazwa;
                // decyzja o optycji
                if (string.IsNullOrEmpty(tekstWyjsciowy))
                {
                    return false;
                }
                else
                {
                    // czy jest jakiś wyraz regex do przeskanowania
                    if (!string.IsNullOrEmpty(_ustawienia.GdyWNazwieOdbiorcyRegex))
                    {
                        var result = Regex.Match(tekstWyjsciowy, _ustawienia.GdyWNazwieOdbiorcyRegex);
                        if (result.Success)
                        {
                            // In the recipient-name branch, a successful regex match with no
                            // configured value ticks the document at once, without the containment
                            // test.
                            if (string.IsNullOrEmpty(_ustawienia.GdyWNazwieOdbiorcyWartosc))
                            {
                                return true;
                            }
                            else
                            {
                                tekstWyjsciowy = result.Value;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }


                    //porównjemy to co mamy do zwirdezienia z tym co mamy
                    if (string.IsNullOrEmpty(tekstWyjsciowy))
                    {
                        return false;
                    }

                    // A null value is treated as empty here, so with no regex any non-empty name
                    // matches, whereas in the other text branches a null value never ticks.
                    if (tekstWyjsciowy.Contains(_ustawienia.GdyWNazwieOdbiorcyWartosc ?? string.Empty))
                    {
                        return true;
                    }
                    return false;
                }
            }

            // This is reached when Zaznaczony is set but none of the four source flags is on.
            return false;

        }


    }
}
