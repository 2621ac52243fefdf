/*
 * Substitutes call parameters into the query text of a list of transactions, escaping each value
 * through the injected escape source before it is inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.KWERENDY
{
    public class PrzeksztalcenieKwerendy
    {
        private readonly IZrodloEtykietatoraEscape _escape;

        public PrzeksztalcenieKwerendy(IZrodloEtykietatoraEscape escape)
        {
            _escape = escape ?? throw new ArgumentNullException(nameof(escape));
        }

        /// <summary>
        /// Replacements are made on the list returned by SerializacjaXml.KlonujSerializujac, not on
        /// the argument. Every occurrence of each key found in a query is replaced by the escaped
        /// value, with keys taken in dictionary enumeration order.
        /// </summary>
        public List<TransakcjaDoWykonania> Uzupelnij(List<TransakcjaDoWykonania> transakcje, Dictionary<string, string> parametry)
        {
            var wynik = SerializacjaXml.KlonujSerializujac(transakcje);
            foreach (var transakcja in wynik)
            {
                foreach (var oKwerenda in transakcja.Kwerendy)
                {

                    foreach (var key in parametry.Keys)
                    {
                        if (oKwerenda.Kwerenda.Contains(key))
                        {
                            var wartosc = _escape.Escape(parametry[key]);
                            oKwerenda.Kwerenda = oKwerenda.Kwerenda.Replace(key, wartosc);
                        }
                    }
                }
            }
            return wynik;
        }
        
    }
}
