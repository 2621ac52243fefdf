/*
 * Builds one text listing the product symbols in a parcel's positions, with one entry per distinct
 * symbol in sorted order. When a symbol's summed quantity exceeds one, an "x" and the count are
 * appended to it. The entries are then joined with the given separator.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.MODEL
{ 
    public static class SymboleTowarowSello
    {
        public static string ListaSymboli (List<PozycjaPaczkiSello> pozycje, string separator)
        {
            if (pozycje == null || pozycje.Any() == false)
            {
                return string.Empty;
            }

            List<string> lista_symboli = new List<string>();

            List<IGrouping<string, PozycjaPaczkiSello>> grupy_pozycji_z_symbolami = pozycje.GroupBy(x =>
                x.SymbolTowaru).OrderBy(x => x.Key).ToList();

            foreach (IGrouping<string, PozycjaPaczkiSello> grupa in grupy_pozycji_z_symbolami)
            {
                string symbol_do_lancucha = string.Empty;
                // For example, positions A with 2, A with 1 and B with 1 give the entries "Ax3"
                // and "B". A sum of 1 or less keeps the bare symbol.
                var suma_ilosci = pozycje.Where(x => x.SymbolTowaru == grupa.Key).Sum(x => x.Liczba);
                if (suma_ilosci > 1)
                {
                    symbol_do_lancucha = grupa.Key + "x" + suma_ilosci.ToString();
                }
                else
                {
                    symbol_do_lancucha = grupa.Key;
                }
                
                lista_symboli.Add(symbol_do_lancucha);
            }

            return ModelSTD.UTILS.Laczenie.ZlaczStringi(lista_symboli, separator);
        }

        
    }
}
