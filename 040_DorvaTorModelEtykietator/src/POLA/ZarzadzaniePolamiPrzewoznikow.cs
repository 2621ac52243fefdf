/*
 * Keeps carrier field definitions and saved field values in memory, and lets callers list, add,
 * remove and change values and look up definitions. A saved value is identified by its Pole,
 * Metoda and GuidKonta. Add, remove and modify compare GuidKonta after passing it through
 * StringUtilsStd.StandaryzujGuid. The lists given to the constructor are stored as they are, so
 * edits made here show up in the caller's list, while null lists are replaced by empty ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.Etykietator.POLA
{
    public class ZarzadzaniePolamiPrzewoznikow : IZarzadzaniePolamiPrzewoznikow
    {
        public ZarzadzaniePolamiPrzewoznikow(List<DefinicjaPolaPrzewoznika> definicje, List<WartoscPolaPrzewoznika> zapisaneWartosci)
        {
            Definicje = definicje ?? new List<DefinicjaPolaPrzewoznika>();
            Wartosci = zapisaneWartosci ?? new List<WartoscPolaPrzewoznika>();
        }

        private List<DefinicjaPolaPrzewoznika> Definicje { get; set; }
        private List<WartoscPolaPrzewoznika> Wartosci { get; set; }

        public List<PolePrzewoznikaDoWyswietlenia> GetPolaDoWyswietlenia()
        {
            List<PolePrzewoznikaDoWyswietlenia> pola = new List<PolePrzewoznikaDoWyswietlenia>();
            foreach (WartoscPolaPrzewoznika wartoscPolaPrzewoznika in Wartosci)
            {
                PolePrzewoznikaDoWyswietlenia p = new PolePrzewoznikaDoWyswietlenia();
                p.Wartosc = wartoscPolaPrzewoznika;
                // Each entry wraps the saved value object itself, labelled by GetOpis on its Pole.
                // Definitions play no part in this listing.
                p.NazwaPola = wartoscPolaPrzewoznika.Pole.GetOpis();
                pola.Add(p);
            }

            return pola;
        }

        public bool DodajNowePole(WartoscPolaPrzewoznika nowePole)
        {
            if (nowePole == null) throw new ArgumentNullException("nowePole");

            if (string.IsNullOrEmpty(nowePole.Wartosc))
                throw new ArgumentException("Wartość pola nie może być pusta", "nowePole");

            try
            {
                // The guid is stored in standardized form so that later lookups, which standardize
                // their key, match it. Any exception thrown while standardizing is reported as an
                // ArgumentException.
                nowePole.GuidKonta = StringUtilsStd.StandaryzujGuid(nowePole.GuidKonta);
            }
            catch (Exception)
            {
                throw new ArgumentException("Guid konta musi być poprawnym GUID", "nowePole");
            }

            // A value with an account guid must be unique for its Pole, Metoda and guid. A value
            // without a guid acts as the default and must be unique for its Pole and Metoda.
            if (!string.IsNullOrWhiteSpace(nowePole.GuidKonta))
            {
                if (Wartosci.FirstOrDefault(x => x.Pole == nowePole.Pole && x.Metoda == nowePole.Metoda && x.GuidKonta == nowePole.GuidKonta) != null)
                {
                    throw new InvalidOperationException("Istnieje już pole dla podanego guid konta");
                }

                Wartosci.Add(nowePole);
            }
            else
            {
                if (Wartosci.FirstOrDefault(x => x.Pole == nowePole.Pole && x.Metoda == nowePole.Metoda && x.GuidKonta == string.Empty) != null)
                {
                    throw new InvalidOperationException("Istnieje już takie pole domyślne (bez określonego guid konta)");
                }

                Wartosci.Add(nowePole);
            }

            return true;
        }

        public bool UsunPole(MetodaEksportuEnum metoda, IdPolaPrzewoznika id, string guidPrzewoznika)
        {
            // The given guid is standardized before comparing, and exactly one match is required.
            // With no match or with several, an exception is thrown and nothing is removed.
            var kandydaci = Wartosci.Where(x => x.Metoda == metoda && x.Pole == id && x.GuidKonta == StringUtilsStd.StandaryzujGuid(guidPrzewoznika)).ToList();

            if (!kandydaci.Any())
            {
                throw new Exception("Nie znaleziono pola do usunięcia.");
            }
            else if (kandydaci.Count() > 1)
            {
                throw new Exception($"Znaleziono wiele pól ({kandydaci.Count()}) spełniających warunki.");
            }

            Wartosci.Remove(kandydaci.First());
            return true;
        }

        public bool ModyfikujPole(MetodaEksportuEnum metoda, IdPolaPrzewoznika id, string guidPrzewoznika, WartoscPolaPrzewoznika nowaWartosc)
        {
            if (nowaWartosc == null) throw new ArgumentNullException("nowaWartosc");

            if (string.IsNullOrEmpty(nowaWartosc.Wartosc))
                throw new ArgumentException("Wartość musi być uzupełniona", "nowaWartosc");

            // Each guid is validated only when it is non-empty, so an empty guid selects or
            // produces a default value.
            if (!string.IsNullOrEmpty(guidPrzewoznika))
            {
                if (StringUtilsStd.CzyGuidJestPoprawny(guidPrzewoznika) == false)
                {
                    throw new ArgumentException("Numer guid konta w modyfikowanej wartości musi być poprawnym GUID", "nowaWartosc");
                }
            }

            if(!string.IsNullOrEmpty(nowaWartosc.GuidKonta))
            {
                if (StringUtilsStd.CzyGuidJestPoprawny(nowaWartosc.GuidKonta) == false)
                {
                    throw new ArgumentException("Numer guid konta w nowej wartości musi być poprawnym GUID", "nowaWartosc");
                }
            }

            // The lookup works as in UsunPole: exactly one entry with the given Metoda, Pole and
            // standardized guid must exist.
            var kandydaci = Wartosci.Where(x => x.Metoda == metoda && x.Pole == id && x.GuidKonta == StringUtilsStd.StandaryzujGuid(guidPrzewoznika)).ToList();
            if(kandydaci.Count == 0)
            {
                throw new InvalidOperationException("Nie ma wartości, która ma być zmodyfikowana");
            }
            else if (kandydaci.Count > 1)
            {
                throw new InvalidOperationException($"Znaleziiono wiele pól ({kandydaci.Count}) spelniajacych warunki.");
            }

            WartoscPolaPrzewoznika pole = kandydaci.First();

            // The found object is changed in place, key fields included. It keeps its position in
            // the list but may now sit under a different Pole, Metoda or guid.
            pole.GuidKonta = StringUtilsStd.StandaryzujGuid(nowaWartosc.GuidKonta);
            pole.Wartosc = nowaWartosc.Wartosc;
            pole.Pole = nowaWartosc.Pole;
            pole.Metoda = nowaWartosc.Metoda;
            pole.Regex = nowaWartosc.Regex;
            pole.CzyStandaryzowac = nowaWartosc.CzyStandaryzowac;
            pole.ZnakStandaryzacji = nowaWartosc.ZnakStandaryzacji;

            return true;
        }

        public List<DefinicjaPolaPrzewoznika> GetDefinicje()
        {
            // Returns the stored list itself, so changes made by the caller affect this instance.
            return Definicje;
        }

        public DefinicjaPolaPrzewoznika GetDefinicja(IdPolaPrzewoznika pole, MetodaEksportuEnum metoda)
        {
            // Gives null when no definition matches; if several match, the first in list order
            // wins.
            return Definicje.FirstOrDefault(x => x.Pole == pole && x.Metoda == metoda);
        }

        public List<IdPolaPrzewoznika> GetPolaDlaMetody(MetodaEksportuEnum metoda)
        {
            return Definicje.Where(x => x.Metoda == metoda).Select(x => x.Pole).ToList();
        }

        public List<MetodaEksportuEnum> GetDostepneMetody()
        {
            // Each method appears once, even when several definitions use it.
            return Definicje.Select(x => x.Metoda).Distinct().ToList();
        }
    }
}
