/*
 * Removes repeated positions, keeping the first position for each IdAsortymentu, Nazwa and
 * JednostkaMiary combination in input order. A null or empty input gives a new empty list.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class FiltrowaniePozycjiService
    {
        public List<IPozycjaDoKompletacji> UsunZduplikowane(List<IPozycjaDoKompletacji> listaDoFiltrowania)
        {
            if (listaDoFiltrowania == null || !listaDoFiltrowania.Any())
            {
                return new List<IPozycjaDoKompletacji>();
            }

            var lista = new List<IPozycjaDoKompletacji>();

            foreach (var pozycja in listaDoFiltrowania)
            {
                // Kod and Ilosc are not compared, so later positions differing only in them are
                // dropped and their quantities are not added. Two null names count as equal.
                var istniejacaPozycja = lista.FirstOrDefault(x => x.IdAsortymentu == pozycja.IdAsortymentu && x.Nazwa == pozycja.Nazwa && x.JednostkaMiary == pozycja.JednostkaMiary);

                if (istniejacaPozycja == null)
                {
                    lista.Add(pozycja);
                }
            }

            return lista;
        }
    }
}
