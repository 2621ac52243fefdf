using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Wstawia pola własne do szablonu. Pole o nazwie NAZWA obejmuje w szablonie fragment
    /// [$#NAZWA#$]...[$#/NAZWA#$]. Gdy pole ma zastosowanie dla obiektu i akcji, zostaje sam fragment
    /// (bez znaczników), w przeciwnym razie fragment jest usuwany razem ze znacznikami.
    /// Zastępniki wewnątrz fragmentu uzupełnia później Zastepniki.ZamienZastepniki.
    /// </summary>
    public static class PoleWlasneDoPowiadomienKonwerter
    {
        public static string Zamien(string szablon, IDaneDoPowiadomien dokument, string nazwaNadawcy, List<PoleWlasnePowiadomienia> polaWlasne, AkcjaWywolaniaPowiadomienia akcja)
        {
            if (String.IsNullOrWhiteSpace(szablon) || polaWlasne == null)
                return szablon;

            foreach (var pole in polaWlasne)
            {
                if (String.IsNullOrEmpty(pole?.Nazwa))
                    continue;
                string poczatek = "[$#" + pole.Nazwa + "#$]";
                string koniec = "[$#/" + pole.Nazwa + "#$]";
                if (!szablon.Contains(poczatek))
                    continue;

                bool czyZastosowac = pole.CzyPoleDoZastosowania(dokument, akcja);
                string wzorzec = Regex.Escape(poczatek) + "(.*?)" + Regex.Escape(koniec);
                szablon = Regex.Replace(szablon, wzorzec, m => czyZastosowac ? m.Groups[1].Value : String.Empty, RegexOptions.Singleline);
            }

            return szablon;
        }
    }
}
