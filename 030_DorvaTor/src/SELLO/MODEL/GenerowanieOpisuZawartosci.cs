/*
 * Fills a content-description template with values from a Sello package. The factory reads the
 * template from the current profile's settings. Konwertuj first replaces package tokens of the
 * form {{Name}}, one for each WlasciwosciDoOpisuZawartosci member. It then expands each
 * {TOWAR{...}TOWAR} section once per item, filling item tokens and {TOWAR_PZ{field}TOWAR_PZ}
 * external field values. The per-item texts replace the section, and the Udekoruj helpers build
 * the token strings the conversion searches for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.SELLO.MODEL
{
    public static class GenerowanieOpisuZawartosciFactory
    {
        public static  GenerowanieOpisuZawartosci Get(IBazaUstawien bazaUstawien)
        {
            // Only SzablonOpisu is taken from the profile setting; the rest of the settings object
            // is dropped.
            return new GenerowanieOpisuZawartosci(bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaGenerowaniaOpisuZawartosciSello>(RodzajUstawienia.SelloUstawieniaGeneeowaniaOpisuZawartosci).SzablonOpisu);
        }
    }
    public class GenerowanieOpisuZawartosci
    {
        /// <summary>
        /// Formatting an enum with string.Format gives its member name, so tokens look like
        /// {{SymbolPaczki}}.
        /// </summary>
        public static string PREFIX = "{{";
        public static string SUFIX = "}}";

        public static string SEKCJA_TOWAROW_PREFIX = "{TOWAR{";
        public static string SEKCJA_TOWAROW_SUFIX = "}TOWAR}";

        public static string POLE_ZEW_TOWARU_PREFIX = "{TOWAR_PZ{";
        public static string POLE_ZEW_TOWARU_SUFIX = "}TOWAR_PZ}";

        private string _szablon;

        public GenerowanieOpisuZawartosci(string szablon)
        {
            _szablon = szablon;
        }

        public string Konwertuj(RekordPaczkiSello paczka)
        {
            // A null template is treated as empty, so the result is an empty string.
            var szablon = _szablon ?? string.Empty;

            foreach (var item in EnumExtension.GetList<WlasciwosciDoOpisuZawartosci>())
            {
                var zamiennik = this.Udekoruj(item);
                // A value is computed only when its token is present, so a member with no mapping
                // throws NotImplementedException only if the template uses it.
                if (szablon.Contains(zamiennik))
                {
                    var wartoscDlaZamiennika = GetWartoscDlaZamiennika(item, paczka);
                    szablon = szablon.Replace(zamiennik, wartoscDlaZamiennika);
                }
            }
            // Sections are found after package tokens are replaced. The lazy "." does not match a
            // line break, so a section that spans lines is not expanded and stays in the output.
            var matchesSekcjaTowarow = Regex.Matches(szablon, @"(?<=\{TOWAR\{)(.*?)(?=\}TOWAR\})");
            for (var i = 0; i < matchesSekcjaTowarow.Count; i++)
            {
                if (matchesSekcjaTowarow[i].Success)
                {
                    var sekcjaTowaru = matchesSekcjaTowarow[i].Value;
                    var pozycjeTowarow = new List<string>();
                    foreach (var towar in paczka.Towary)
                    {
                        var generowanyOpisTowaru = sekcjaTowaru;
                        foreach (var item in EnumExtension.GetList<WlasciwosciTowaruDoOpisuZawartosci>())
                        {
                            var zamiennik = this.Udekoruj(item);
                            if (generowanyOpisTowaru.Contains(zamiennik))
                            {
                                var wartoscDlaZamiennika = GetWartoscDlaZamiennika(item, towar);
                                generowanyOpisTowaru = generowanyOpisTowaru.Replace(zamiennik, wartoscDlaZamiennika);
                            }
                        }

                        // Field names are read from the section text as written, but are replaced
                        // in the per-item copy. A field that is missing for any item throws
                        // KomunikatException.
                        var matchesPolaZew = Regex.Matches(sekcjaTowaru, @"(?<=\{TOWAR_PZ\{)(.*?)(?=\}TOWAR_PZ\})");
                        for (var index = 0; index < matchesPolaZew.Count; index++)
                        {
                            if (matchesPolaZew[index].Success)
                            {
                                var nazwaPola = matchesPolaZew[index].Value;
                                var poleZeWtowaru = paczka.PolaWlasneZewnetrzneTowarow.Where(x => x.IdTowaru == towar.IdTowaru).FirstOrDefault(x => x.NazwaPola == nazwaPola);
                                if (poleZeWtowaru == null)
                                {
                                    throw new KomunikatException("W szablonie opisu zawartości użyte zostało pole własne zewnętrzne (" + nazwaPola + ") którego nie ma w bazie Sello");
                                }

                                // Only one field token is rebuilt here, so the name must match the
                                // text inside the markers exactly.
                                var zamiennik = UdekorujPoleZewnetrzneTowaru(nazwaPola);
                                generowanyOpisTowaru = generowanyOpisTowaru.Replace(zamiennik, poleZeWtowaru.WartoscPola);
                            }
                        }
                        
                        pozycjeTowarow.Add(generowanyOpisTowaru);
                    }

                    // Every identical occurrence of the full marked section is replaced. For
                    // example, with "{{Liczba}}x{{NazwaTowaru}}" the items 2×A and 1×B give "2xA"
                    // and "1xB", which are joined with a space. With no items, the section
                    // receives the join of an empty list.
                    var sekcePedleDoZamiennia = SEKCJA_TOWAROW_PREFIX + sekcjaTowaru + SEKCJA_TOWAROW_SUFIX;
                    szablon = szablon.Replace(sekcePedleDoZamiennia, Laczenie.ZlaczStringi(pozycjeTowarow, " "));
                }
            }

            return szablon;
        }

        /// <summary>
        /// Produces the same markup that the field regex in Konwertuj extracts, for example
        /// "{TOWAR_PZ{Kolor}TOWAR_PZ}".
        /// </summary>
        public string UdekorujPoleZewnetrzneTowaru(string nazwaPola)
        {
            return string.Format("{0}{1}{2}", POLE_ZEW_TOWARU_PREFIX, nazwaPola, POLE_ZEW_TOWARU_SUFIX);
        }
        
        private string GetWartoscDlaZamiennika(WlasciwosciTowaruDoOpisuZawartosci zamiennik, PozycjaPaczkiSello towar)
        {
            switch (zamiennik)
            {
                case WlasciwosciTowaruDoOpisuZawartosci.Liczba: return towar.Liczba.ToString();
                case WlasciwosciTowaruDoOpisuZawartosci.SymbolTowaru: return towar.SymbolTowaru;
                case WlasciwosciTowaruDoOpisuZawartosci.NazwaTowaru: return towar.Nazwa;
                // "0.00" always shows two decimals, using the current culture's separator: 12.5
                // becomes "12.50" or "12,50".
                case WlasciwosciTowaruDoOpisuZawartosci.CenaTowaru: return towar.CenaTowaru.ToString("0.00");
                case WlasciwosciTowaruDoOpisuZawartosci.WartoscTowaru: return towar.WartoscPozycji.ToString("0.00");
                case WlasciwosciTowaruDoOpisuZawartosci.WagaTowaru: return towar.WagaJednostkowa.ToString("0.00");
                case WlasciwosciTowaruDoOpisuZawartosci.WagaPozycji: return towar.WagaPozycji.ToString("0.00");
                default: throw new NotImplementedException(string.Format("Brak obsługi zamiennika {0} dla towaru z Sello do konwersji na opis zawartości",zamiennik));
            }
        }

        private string GetWartoscDlaZamiennika(WlasciwosciDoOpisuZawartosci zamiennik, RekordPaczkiSello paczka)
        {
            switch (zamiennik)
            {
                case WlasciwosciDoOpisuZawartosci.SymbolPaczki: return paczka.SymbolPaczki;
                case WlasciwosciDoOpisuZawartosci.NumerWstepny: return paczka.NumerZamowienia;
                case WlasciwosciDoOpisuZawartosci.NumerKoncowy: return paczka.NumerParagonu;
                case WlasciwosciDoOpisuZawartosci.LoginKupujacego: return paczka.NickKupujacego;
                // The total count is the sum of Liczba over all items, so 2 + 1 gives "3".
                case WlasciwosciDoOpisuZawartosci.LacznaLiczbaSztuk: return paczka.Towary.Sum(x => x.Liczba).ToString();
                case WlasciwosciDoOpisuZawartosci.WartoscTransakcji: return paczka.WartoscTransakcji.ToString("0.00");
                case WlasciwosciDoOpisuZawartosci.KosztDostawyTransakcji: return paczka.KosztDostawyTransakcji.ToString("0.00");
                case WlasciwosciDoOpisuZawartosci.KosztDostawyPaczki: return paczka.KosztDostawyPaczki.ToString("0.00");
                default: throw new NotImplementedException(string.Format("Nie ma metody zamiany zamiennika: {0} z paczki Sello na opis zawartości",zamiennik));
            }
        }
        
        public string Udekoruj(WlasciwosciTowaruDoOpisuZawartosci zamiennik)
        {
            return string.Format("{0}{1}{2}", PREFIX, zamiennik, SUFIX);
        }

        public string Udekoruj(WlasciwosciDoOpisuZawartosci zamiennik)
        {
            return string.Format("{0}{1}{2}", PREFIX, zamiennik, SUFIX);
        }

        /// <summary>
        /// Returns an empty section, "{TOWAR{ }TOWAR}". Konwertuj turns it into one space per item,
        /// joined by spaces.
        /// </summary>
        public string WstawSekcjeTowaru()
        {
            return SEKCJA_TOWAROW_PREFIX + " " + SEKCJA_TOWAROW_SUFIX;
        }
    }
}
