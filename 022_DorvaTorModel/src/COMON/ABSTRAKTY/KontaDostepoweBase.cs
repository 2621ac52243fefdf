/*
 * Manages access accounts supplied by overriding the parameterless GetDaneKonta, which here
 * returns an empty list. The other methods filter by assigned ids, pick or set the default account
 * and count accounts, each calling GetDaneKonta anew. A default set by SetDomyslne is therefore
 * seen later only if the override returns the same account objects.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.COMON.ABSTRAKTY
{
	public abstract class KontaDostepoweBase
	{
        /// <summary>
        /// Dla konta z pliku Json
        /// </summary>
        public virtual List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>();
        }

        /// <summary>
        /// zwraca konta przypisane do danego przewoźnika, z listy kont dostępnych
        /// </summary>
        /// <param name="guidPrzypisanych">przypisane guidy</param>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null or empty id list returns an empty list without reading any accounts; ids
            // match by exact, case-sensitive string equality.
            if (guidPrzypisanych == null) { return new List<IKontoDostepowe>(); }
            if (!guidPrzypisanych.Any()) { return new List<IKontoDostepowe>(); }
            List<IKontoDostepowe> wszystkie = GetDaneKonta();
            if (wszystkie != null)
            {
                if (wszystkie.Any())
                {
                    return wszystkie.Where(k => guidPrzypisanych.Contains(k.Id)).ToList();
                }
                else { return new List<IKontoDostepowe>(); }
            }
            else { return new List<IKontoDostepowe>(); }
        }

       
        /// <summary>
        /// ZWraca konto domyślne
        /// </summary>
        public IKontoDostepowe GetDomyslneKonto()
		{
			List<IKontoDostepowe> konta = GetDaneKonta();
			// With several accounts the flagged one is returned, or null if none is flagged; a
			// single account is returned even when not flagged.
			if (Count() > 1)
			{
				return konta.Where(k => k.CzyDomyslne).FirstOrDefault();
			}
			else
			{
				if (Count() == 1) { return konta[0]; }
				else { return null; }
			}
		}

        public int Count()
        {
            List<IKontoDostepowe> konta = GetDaneKonta();
            return konta == null ? 0 : konta.Count();
        }

		/// <summary>
		/// Ustawia konto domyślne.
		/// </summary>
		public void SetDomyslne(string guid)
		{
			List<IKontoDostepowe> konta = GetDaneKonta();
			for (int i = 0; i < konta.Count; i++)
			{
				konta[i].CzyDomyslne = konta[i].Id == guid;
			}
		}
	}
}
