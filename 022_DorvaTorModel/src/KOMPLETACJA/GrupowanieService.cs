/*
 * Builds grouped picking entries from positions in input order. A position with CzyGrupowac is
 * merged into an earlier groupable entry with the same id, name, unit and code through
 * DodajPozycje; otherwise it starts a new entry. Each position is normalised first, which changes
 * the caller's objects. Example: two groupable positions for one product with quantities 2 and 3
 * give one entry, created from the first, and DodajPozycje receives 3 and the second description.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class GrupowanieService
    {
        public List<IZgrupowanaPozycjaKompletacji> GrupujPozycje(List<IPozycjaDoKompletacji> pozycje)
        {
            if (pozycje == null || !pozycje.Any())
            {
                return new List<IZgrupowanaPozycjaKompletacji>();
            }

            var lista = new List<IZgrupowanaPozycjaKompletacji>();

            foreach (var pozycja in pozycje)
            {
                // Normalising before matching makes null and empty fields compare as equal, so Kod
                // null and Kod "" fall into one group.
                ZamienNulle(pozycja);
                
                if (pozycja.CzyGrupowac)
                {
                    // The earlier entry must also report Grupowalna. An entry that does not is
                    // never merged into, so the position gets its own entry.
                    var zgrupowanaWczesniej = lista.FirstOrDefault(x => x.IdAsortymentu == pozycja.IdAsortymentu && x.Nazwa == pozycja.Nazwa && x.JednostkaMiary == pozycja.JednostkaMiary && x.Kod==pozycja.Kod && x.Grupowalna);

                    if (zgrupowanaWczesniej != null)
                    {
                        zgrupowanaWczesniej.DodajPozycje(pozycja.Ilosc, pozycja.OpisPozycji);
                    }
                    else
                    {
                        lista.Add(new ZgrupowanaPozycjaKompletacji(pozycja));
                    }
                }
                else
                {
                    // Positions that must not be grouped always give a separate entry, even when
                    // identical to another.
                    lista.Add(new ZgrupowanaPozycjaKompletacji(pozycja));
                }
            }

            return lista;
        }

        /// <summary>
        /// Replaces null text fields with empty strings on the passed object itself, not on a copy.
        /// </summary>
        private void ZamienNulle(IPozycjaDoKompletacji pozycja)
        {
            if (pozycja.Kod == null)
            {
                pozycja.Kod = string.Empty;
            }

            if (pozycja.Symbol == null)
            {
                pozycja.Symbol = string.Empty;
            }

            if (pozycja.Nazwa == null)
            {
                pozycja.Nazwa = string.Empty;
            }

            if (pozycja.IdAsortymentu == null)
            {
                pozycja.IdAsortymentu = string.Empty;
            }

            if (pozycja.JednostkaMiary == null)
            {
                pozycja.JednostkaMiary = string.Empty;
            }
        }
    }
}
