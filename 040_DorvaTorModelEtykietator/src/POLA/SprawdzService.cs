/*
 * Reads carrier field values for one export method and one access account, and turns their text
 * into bool, decimal, short, int, DateTime, enum or package-type values. Each typed reader follows
 * the same path: fetch the text from the field store by method, field id, account id and row
 * index, trim it, and parse it. On bad text it adds a message to the shared error container and
 * returns a neutral default instead of throwing. Blank text gives the default with no error, so a
 * caller can't tell an empty field from a zero or false one without calling CzyUstawione.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Globalization;

using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.POLA
{
    public class SprawdzService : ISprawdzService
    {
        private readonly IZawartoscPola _pola;
        private readonly IKontoDostepowe _konto;
        private readonly IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
        /// <summary>
        /// Part of the lookup key for every read, together with the account id; the constructor
        /// guarantees it is never Brak.
        /// </summary>
        private readonly MetodaEksportuEnum _metoda;

        /// <summary>
        /// Matched after trimming and upper-casing, so "t", " true " and "1" all count as true.
        /// </summary>
        List<string> _wartosciBoolPozytywne = new List<string>() { "1", "T", "TRUE" };
        List<string> _wartosciBoolNegatywne = new List<string>() { "0", "N", "FALSE" };
        
        /// <summary>
        /// All three dependencies and a real export method are required up front, because every
        /// reader uses them on each call and would otherwise fail later.
        /// </summary>
        public SprawdzService(IZawartoscPola pola, IKontoDostepowe konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, MetodaEksportuEnum metoda)
        {
            _pola = pola ?? throw new ArgumentNullException(nameof(pola));
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            _bledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            if (metoda == MetodaEksportuEnum.Brak)
                throw new ArgumentException($"Nieprawidłowa metoda: {metoda}");
            _metoda = metoda;
        }

        public bool CzyUstawione(IdPolaPrzewoznika idPola) 
            => _pola.CzyUstawiono(_metoda, idPola, _konto.Id);
        
        public bool WezBool(IdPolaPrzewoznika idPola, int indeksWiersza = 0)
        {
            var wartoscTekst = _pola.GetWartosc(_metoda, idPola, _konto.Id, indeksWiersza);
            // Blank or whitespace-only text is read as false and records no error.
            if (string.IsNullOrWhiteSpace(wartoscTekst))
            {
                return false;
            }
            else
            {
                wartoscTekst = wartoscTekst.Trim().ToUpper();
                if (_wartosciBoolPozytywne.Contains(wartoscTekst))
                {
                    return true;
                }
                if (_wartosciBoolNegatywne.Contains(wartoscTekst))
                {
                    return false;
                }
                
                // Any other text, e.g. "YES", is reported to the error container and still read as
                // false.
                _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(idPola.GetOpis(), wartoscTekst, idPola, _konto));
                return false;
            }            
        }

        public decimal WezDecimal(IdPolaPrzewoznika idPola, int indeksWiersza = 0)
        {
            var wartoscTekst = _pola.GetWartosc(_metoda, idPola, _konto.Id, indeksWiersza);
            if (!string.IsNullOrWhiteSpace(wartoscTekst))
            {
                wartoscTekst = wartoscTekst.Trim();
                // Parses with the current culture, so the accepted decimal separator depends on
                // the thread's culture settings.
                if (decimal.TryParse(wartoscTekst, out decimal wartosc))
                {
                    return wartosc;
                }
                else
                {
                    _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(idPola.GetOpis(), wartoscTekst, idPola, _konto));
                    return decimal.Zero;
                }
            }
            else 
                return decimal.Zero;

        }

        public short WezShort(IdPolaPrzewoznika idPola, int indeksWiersza = 0)
        {
            var wartoscTekst = _pola.GetWartosc(_metoda, idPola, _konto.Id, indeksWiersza);
            if (string.IsNullOrWhiteSpace(wartoscTekst))
            {
                return 0;
            }
            else
            {
                wartoscTekst = wartoscTekst.Trim();
                // Out-of-range numbers fail here too, e.g. "40000" exceeds short.MaxValue, so it
                // is reported and 0 is returned.
                if (short.TryParse(wartoscTekst, out short wynik))
                {
                    return wynik;
                }
                
                _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(idPola.GetOpis(), wartoscTekst, idPola, _konto));
                return 0;
            }            
        }
        public int WezInt(IdPolaPrzewoznika idPola, int indeksWiersza = 0)
        {
            var wartoscTekst = _pola.GetWartosc(_metoda, idPola, _konto.Id, indeksWiersza);
            if (!string.IsNullOrWhiteSpace(wartoscTekst))
            {
                wartoscTekst = wartoscTekst.Trim();
                if (int.TryParse(wartoscTekst, out int wynik))
                {
                    return wynik;
                }
                else
                {
                    _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(idPola.GetOpis(), wartoscTekst, idPola, _konto));
                    return 0;
                }
            }
            else 
                return 0;
        }
        public DateTime WezDateTime(IdPolaPrzewoznika idPola, int indeksWiersza = 0)
        {
            var wartoscTekst = _pola.GetWartosc(_metoda, idPola, _konto.Id, indeksWiersza);
            // DateTime.MinValue stands for "no date" both for blank text and for text that could
            // not be parsed.
            if (string.IsNullOrWhiteSpace(wartoscTekst))
            {
                return DateTime.MinValue;
            }
            else
            {
                wartoscTekst = wartoscTekst.Trim();
                // The two keywords are checked before general parsing, so they never reach
                // DateTime.TryParse; the date is taken at call time, so TOMORROW read across
                // midnight shifts.
                if (wartoscTekst.ToUpper() == DefinicjaPolaPrzewoznika.DATE_TODAY)
                {
                    return DateTime.Today;
                }
                else if (wartoscTekst.ToUpper() == DefinicjaPolaPrzewoznika.DATE_TOMORROW)
                {
                    return DateTime.Today.AddDays(1);
                }
                else if (DateTime.TryParse(wartoscTekst, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime wynik))
                {
                    return wynik;
                }
                
                _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(idPola.GetOpis(), wartoscTekst, idPola, _konto));
                return DateTime.MinValue;
            }
        }

        public TEnum WezEnum<TEnum>(IdPolaPrzewoznika idPola) where TEnum:struct
            => WezEnum<TEnum>(idPola, 0);

        public TEnum WezEnum<TEnum>(IdPolaPrzewoznika idPola, int indeksWiersza) where TEnum : struct
        {
            var wartoscTekst = _pola.GetWartosc(_metoda, idPola, _konto.Id, indeksWiersza);
            if (!string.IsNullOrWhiteSpace(wartoscTekst))
            {
                wartoscTekst = wartoscTekst.Trim();
                // Enum.TryParse without ignoreCase is case-sensitive for member names, so a name
                // in the wrong case is reported as an error.
                if (Enum.TryParse(wartoscTekst, out TEnum wynik))
                {
                    return wynik;
                }
                else
                {
                    _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(idPola.GetOpis(), wartoscTekst, idPola, _konto));
                    return default;
                }
            }
            else 
                return default;
        }
        
        /// <summary>
        /// Parses text the caller already has, not a stored field; with no field id or account, the
        /// error is recorded under IdPolaPrzewoznika.Brak with a null account.
        /// </summary>
        public TEnum WezEnum<TEnum>(string wartoscTekst, string nazwaPola, int indeksWiersza) where TEnum : struct
        {
            if (!string.IsNullOrWhiteSpace(wartoscTekst))
            {
                wartoscTekst = wartoscTekst.Trim();
                if (Enum.TryParse(wartoscTekst, out TEnum wynik))
                {
                    return wynik;
                }
                else
                {
                    _bledyPrzetwarzania.Add(Wyjatki.ZbudujWiadomosc(nazwaPola, wartoscTekst, IdPolaPrzewoznika.Brak, null));
                    return default;
                }
            }
            else 
                return default;
        }

        public T WezRodzajPaczki<T>(string rodzajTekst, int indeksWiersza, IMapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania, InterfejsPrzewoznika interfejsPrzewoznika) where T : RodzajPaczkiInterfejsuBase, new()
        {
            rodzajTekst = rodzajTekst?.Trim();
            // A fresh default instance is created first, so the same object is returned for blank
            // input and for a mapping failure.
            T rodzajPaczki = new T();
            
            if (string.IsNullOrWhiteSpace(rodzajTekst))
            {
                return rodzajPaczki;
            }

            try
            {
                // Any exception from the mapping service is caught below and turned into an error
                // entry, so a bad package type never stops processing.
                return (T)mapowanieRodzajuOpakowania.GetTyp<T>(rodzajTekst, interfejsPrzewoznika);
            }
            catch (Exception wyjatek)
            {
                _bledyPrzetwarzania.Add($"Nie udało się ustalić typu paczki {rodzajPaczki} z wartości: '{rodzajTekst}': {wyjatek.Message}");
                return rodzajPaczki;
            }
        }
        /// <summary>
        /// Returns the raw stored text for row 0, untrimmed and unvalidated; nothing is added to
        /// the error container.
        /// </summary>
        public string GetTekst(IdPolaPrzewoznika idPola) => _pola.GetWartosc(_metoda, idPola, _konto.Id, 0);
        public string GetTekst(IdPolaPrzewoznika idPola, int index) => _pola.GetWartosc(_metoda, idPola, _konto.Id, index);
    }
}
