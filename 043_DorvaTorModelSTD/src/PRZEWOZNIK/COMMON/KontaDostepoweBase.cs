/*
 * Base for sets of access accounts: a subclass overrides GetDaneKonta, and the other members call
 * it again each time to filter, count, pick or flag the default account. The base version returns
 * an empty list, so a subclass without an override has no accounts.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public abstract class KontaDostepoweBase
    {
        public virtual List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>();
        }


        /// <summary>
        /// Keeps the accounts whose Id is among the given ids. A null or empty id list, or a null
        /// or empty account list, gives an empty list.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych == null || !guidPrzypisanych.Any())
            {
                return new List<IKontoDostepowe>();
            }

            var lista = GetDaneKonta();
            if (lista != null && lista.Any())
            {
                return lista.Where(k => guidPrzypisanych.Contains(k.Id)).ToList();
            }

            return new List<IKontoDostepowe>();
        }


        /// <summary>
        /// Zwraca domyślne konto - jeżeli takie zdefiniowano
        /// </summary>
        public IKontoDostepowe GetDomyslneKonto()
        {
            // Count() calls GetDaneKonta again. With several accounts, the first flagged default
            // wins, or null if none is flagged. A single account is returned whether or not it is
            // flagged. Example: with two accounts and only the second flagged, the result is the
            // second.
            var lista = GetDaneKonta();
            if (this.Count() > 1)
            {
                return lista.Where(k => k.CzyDomyslne).FirstOrDefault();
            }

            if (this.Count() == 1)
            {
                return lista[0];
            }
            return null;
        }


        /// <summary>
        /// Zwraca liczbę
        /// </summary>
        public int Count() {
            var lista = GetDaneKonta();
            return lista?.Count ?? 0;
        }
        

        /// <summary>
        /// Ustawia domyślnośc dla danego klucza
        /// </summary>
        /// <param name="guid"></param>
        public void SetDomyslne(string guid)
        {
            // Flags the account whose Id matches and clears every other one. The flags persist
            // only if GetDaneKonta returns the same objects on each call.
            var lista = GetDaneKonta();
            for (var i = 0; i < lista.Count; i++)
            {
                lista[i].CzyDomyslne = lista[i].Id == guid;
            }
        }
    }
}
