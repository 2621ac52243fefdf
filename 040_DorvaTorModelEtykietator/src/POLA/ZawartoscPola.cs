/*
 * Works out the text for a carrier field, given an export method, a field and an account. An
 * explicit parameter value wins. Otherwise the field needs a definition in
 * DefinicjePolPrzewoznika.Get() and a saved value in the constructor's list, and an
 * account-specific value is preferred over the default one that has no guid. The text is read
 * through IOdczytywanieWartosciKolumny, then optionally narrowed by the value's regex and
 * standardized, in that order. A missing definition or saved value yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
    public class ZawartoscPola : IZawartoscPola
    {
        private readonly List<WartoscPolaPrzewoznika> _zdefiniowanePola;
        private readonly IOdczytywanieWartosciKolumny _odczytywanieWartosciKolumny;

        public ZawartoscPola(List<WartoscPolaPrzewoznika> zdefiniowanePola, IOdczytywanieWartosciKolumny odczytanieZKolumn)
        {
            _zdefiniowanePola = zdefiniowanePola ?? throw new ArgumentNullException("zdefiniowanePola");
            _odczytywanieWartosciKolumny = odczytanieZKolumn ?? throw new ArgumentNullException("odczytanieZKolumn");
        }

        public string GetWartosc(string wartoscZParametru, MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta)
        {
            // A whitespace-only parameter counts as missing, so the saved configuration is used
            // instead.
            if (!string.IsNullOrWhiteSpace(wartoscZParametru))
            {
                return wartoscZParametru;
            }

            return GetWartosc(metoda, pole, guidKonta);
        }

        public string GetWartosc(MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta)
        {
            // Reads from row index 0.
            return GetWartosc(metoda, pole, guidKonta, 0);
        }

        public bool CzyUstawiono(MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta)
        {
            // Unlike GetWartosc, this method requires an account guid. It only asks whether an
            // account-specific or default value exists, not whether the field has a definition.
            if (string.IsNullOrEmpty(guidKonta))
            {
                throw new ArgumentException("Nie podano guid konta przewoźnika do wyszukania pola");
            }

            string guidUstandaryzowane = StringUtilsStd.StandaryzujGuid(guidKonta);

            WartoscPolaPrzewoznika zdefiniowane = ZnajdzZdefiniowanePole(metoda, pole, guidUstandaryzowane);

            return zdefiniowane != null;
        }

        public string GetWartosc(MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta, int indeks)
        {

            string guidUstandaryzowane = StringUtilsStd.StandaryzujGuid(guidKonta);

            // Definitions come from the global DefinicjePolPrzewoznika.Get() list, not from the
            // values given to the constructor.
            DefinicjaPolaPrzewoznika definicja = WyszukajDefinicjePola(metoda, pole);
            if (definicja == null)
            {
                return string.Empty;
            }

            WartoscPolaPrzewoznika zdefiniowane = ZnajdzZdefiniowanePole(metoda, pole, guidUstandaryzowane);

            if(zdefiniowane == null)
            {
                return string.Empty;
            }

            // The row index, the definition's Tabela and the saved Wartosc are passed to the
            // reader, which returns the raw text.
            string wartosc = _odczytywanieWartosciKolumny.OdczytajWartoscZTabeli(indeks, definicja.Tabela, zdefiniowane.Wartosc);

            if(!string.IsNullOrWhiteSpace(zdefiniowane.Regex))
            {
                wartosc = PotraktujWyrazeniem(wartosc, zdefiniowane.Regex);
            }

            if(zdefiniowane.CzyStandaryzowac)
            {
                wartosc = Standaryzuj(wartosc, zdefiniowane.ZnakStandaryzacji);
            }

            return wartosc;
        }

        private string PotraktujWyrazeniem(string wartosc, string regex)
        {
            // Only the first match is kept, and when nothing matches the result is an empty
            // string.
            return Regex.Match(wartosc, regex).Value;
        }

        private string Standaryzuj(string wartosc, string znak)
        {
            if (string.IsNullOrEmpty(znak))
            {
                return StringUtilsStd.Standaryzuj(wartosc);
            }
            else
            {
                // Only the first character is used, so "-_" standardizes with '-'.
                char c = znak[0];
                return StringUtilsStd.Standaryzuj(wartosc, true, c);
            }
        }

        private static DefinicjaPolaPrzewoznika WyszukajDefinicjePola(MetodaEksportuEnum metoda, IdPolaPrzewoznika idPola)
        {
            return DefinicjePolPrzewoznika.Get().FirstOrDefault(x => x.Pole == idPola && x.Metoda == metoda);
        }

        private WartoscPolaPrzewoznika ZnajdzZdefiniowanePole(MetodaEksportuEnum metoda, IdPolaPrzewoznika idPola, string guidUstandaryzowane)
        {
            return
                // Najpierw spróbuj znaleźć definicje, w której uzupełniono guid konta
                _zdefiniowanePola.FirstOrDefault(x => x.Pole == idPola && x.Metoda == metoda && x.GuidKonta == guidUstandaryzowane) ??
                // Następnie spróbuj pobrać definicję, która nie ma ustawionego guid konta, a więc jest domyślna
                _zdefiniowanePola.FirstOrDefault(x => x.Pole == idPola && x.Metoda == metoda && string.IsNullOrWhiteSpace(x.GuidKonta));
        }
    }
}
