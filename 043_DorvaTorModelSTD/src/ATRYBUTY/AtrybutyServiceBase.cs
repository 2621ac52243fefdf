/*
 * Combines the values of a list of attributes, read from one IZrodloAtrybutu source, into a single
 * integer, decimal or string. Each method walks the list in order and asks the source for each
 * attribute's value, skipping nulls. When an attribute has an operation chain, a fresh
 * OperacjaNaAtrybucieService runs it, and the result is added or appended. The three text methods
 * share the same body and differ only in the parameter name.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    /// <summary>
    /// Bazowa klasa serwisów atrybutów.
    /// </summary>    
    public abstract class AtrybutyServiceBase
    {
        /// <summary>
        /// Zwraca wynikową liczbę całkowitą na podstawie dokumentu i listy atrybutów.
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="atrybuty"></param>
        /// <returns></returns>
        protected int GetCalkowita(INTERFEJSY.IZrodloAtrybutu dokument, List<AtrybutBase> atrybuty)
        {
            // An empty list, or one whose values are all null, gives 0. A null list throws
            // NullReferenceException at the foreach.
            int wartosc = 0;

            OperacjaNaAtrybucieService servOper = new OperacjaNaAtrybucieService();

            foreach (AtrybutBase atrybut in atrybuty)
            {
                object val = dokument.GetWartoscAtrybutu(atrybut);

                if (val == null) continue; //brak wartości, pomijamy

                // A null Operacje counts as no operations. Because null values were skipped above,
                // operations such as the add-integer one never receive null from here, even though
                // they accept it.
                if (atrybut.Operacje?.Any() ?? false)
                {
                    object przetworzony = servOper.Wykonaj(val, atrybut.Operacje);
                    // This is an unboxing cast, so the chain must yield exactly a boxed int. A
                    // boxed long or decimal throws InvalidCastException, and a null result throws
                    // NullReferenceException. In the default unchecked context, a sum past
                    // int.MaxValue wraps around.
                    wartosc += (int)przetworzony;
                }
                else
                {
                    // The raw value must likewise be a boxed int. For example, values 2, null and
                    // 5 give 7.
                    wartosc += (int)val;
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Zwraca wynikową liczbę rzeczywistą na podstawie dokumentu i listy atrybutów.
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="atrybuty"></param>
        /// <returns></returns>
        protected decimal GetRzeczywista(INTERFEJSY.IZrodloAtrybutu dokument, List<AtrybutBase> atrybuty)
        {
            decimal wartosc = 0;

            OperacjaNaAtrybucieService servOper = new OperacjaNaAtrybucieService();

            foreach (AtrybutBase atrybut in atrybuty)
            {
                object val = dokument.GetWartoscAtrybutu(atrybut);

                if (val == null) continue; //brak wartości, pomijamy

                if (atrybut.Operacje?.Any() ?? false)
                {
                    object przetworzony = servOper.Wykonaj(val, atrybut.Operacje);
                    // Unboxing to decimal needs a boxed decimal, so an int or double value throws
                    // InvalidCastException rather than being converted. Decimal addition throws
                    // OverflowException instead of wrapping.
                    wartosc += (decimal)przetworzony;
                }
                else
                {
                    wartosc += (decimal)val;
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Zwraca wynikową wartość tekstową.
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="atrybuty"></param>
        /// <returns></returns>
        protected string GetTekst(INTERFEJSY.IZrodloAtrybutu dokument, List<AtrybutBase> atrybuty)
        {
            // Starts from an empty string, so an empty list or all-null values return "" rather
            // than null.
            string wynik = string.Empty;

            OperacjaNaAtrybucieService servOper = new OperacjaNaAtrybucieService();

            foreach (AtrybutBase atrybut in atrybuty)
            {
                object val = dokument.GetWartoscAtrybutu(atrybut);

                if (val == null) continue; //brak wartości, pomijamy

                if (atrybut.Operacje?.Any() ?? false)
                {
                    object przetworzony = servOper.Wykonaj(val, atrybut.Operacje);
                    // The as string cast yields null for any non-string result, and appending null
                    // adds nothing, so such values vanish silently. For example, values "AB", 5
                    // and "C" give "ABC".
                    wynik += przetworzony as string;
                }
                else
                {
                    wynik += val as string;
                }
            }

            return wynik;
        }


        /// <summary>
        /// Zwraca wynikową wartość tekstową dla pozycji.
        /// </summary>
        /// <param name="pozycja"></param>
        /// <param name="atrybuty"></param>
        /// <returns></returns>
        protected string GetTekstPozycji(INTERFEJSY.IZrodloAtrybutu pozycja, List<AtrybutBase> atrybuty)
        {
            string wynik = string.Empty;

            OperacjaNaAtrybucieService servOper = new OperacjaNaAtrybucieService();

            foreach (AtrybutBase atrybut in atrybuty)
            {
                object val = pozycja.GetWartoscAtrybutu(atrybut);

                if (val == null) continue; //brak wartości, pomijamy

                if (atrybut.Operacje?.Any() ?? false)
                {
                    object przetworzony = servOper.Wykonaj(val, atrybut.Operacje);
                    wynik += przetworzony as string;
                }
                else
                {
                    wynik += val as string;
                }
            }

            return wynik;
        }

        /// <summary>
        /// Zwraca wynikową wartość tekstową dla towaru.
        /// </summary>
        /// <param name="towar"></param>
        /// <param name="atrybuty"></param>
        /// <returns></returns>
        protected string GetTekstTowaru(INTERFEJSY.IZrodloAtrybutu towar, List<AtrybutBase> atrybuty)
        {
            string wynik = string.Empty;

            OperacjaNaAtrybucieService servOper = new OperacjaNaAtrybucieService();

            foreach (AtrybutBase atrybut in atrybuty)
            {
                object val = towar.GetWartoscAtrybutu(atrybut);

                if (val == null) continue; //brak wartości, pomijamy

                if (atrybut.Operacje?.Any() ?? false)
                {
                    object przetworzony = servOper.Wykonaj(val, atrybut.Operacje);
                    wynik += przetworzony as string;
                }
                else
                {
                    wynik += val as string;
                }
            }

            return wynik;
        }
    }
}
