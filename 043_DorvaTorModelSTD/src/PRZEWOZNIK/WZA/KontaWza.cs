/*
 * Holds a carrier's list of KontoWza accounts and answers lookups over it: by id, by a set of
 * assigned ids, the default account, and the merged services of all accounts. The default is a
 * flag on each account, which SetDomyslne rewrites and GetDomyslneKonto reads. Replacing the list
 * raises notifications for both the list and its count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class KontaWza : IKontaDostepowe, INotifyPropertyChanged
    {
        List<KontoWza> konta;
        public List<KontoWza> Konta
        {
            get { return konta; }
            set
            {
                // Reference comparison: assigning the same list instance raises nothing, and
                // adding or removing items inside the list never notifies.
                if (Equals(konta, value)) return;
                konta = value;
                // IloscKont is derived from Konta, so it is announced along with the list.
                OnPropertyChanged(ArgumentyZmianWza.IloscKont);
                OnPropertyChanged(ArgumentyZmianWza.Konta);
            }
        }


        public KontaWza()
        {
            Konta = new List<KontoWza>();
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return Konta.ToList<IKontoDostepowe>();
        }

        /// <summary>
        /// A null id list gives null, not an empty list. The result follows the order of Konta, not
        /// the order of the ids, and ids with no account are skipped.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych == null)
            {
                return null;
            }

            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        /// <summary>
        /// Explicit interface member that forwards to the typed GetDomyslneKonto below, so both
        /// paths share one rule.
        /// </summary>
        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return GetDomyslneKonto();
        }

        /// <summary>
        /// Each account's flag is overwritten, so an id that matches no account clears the default
        /// everywhere.
        /// </summary>
        public void SetDomyslne(string guid)
        {
            foreach (var konto in Konta)
            {
                konto.CzyDomyslne = konto.Id == guid;
            }
        }

        public int IloscKont { get { return Konta.Count; } }


        public KontoWza GetKonto(string id)
        {
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// With one account it is returned whatever its flag. With two or more, the first flagged
        /// one is returned, so two unflagged accounts give null. An empty list gives null.
        /// </summary>
        public KontoWza GetDomyslneKonto()
        {
            if (IloscKont > 1)
            {
                return Konta.Where(k => k.CzyDomyslne == true).FirstOrDefault();
            }
            else if (IloscKont == 1)
            {
                return Konta[0];
            }
            return null;
        }

        /// <summary>
        /// Unlike IloscKont, this tolerates a null Konta and gives 0.
        /// </summary>
        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        /// <summary>
        /// Removes duplicates by IdUslugi, and the first account met wins. For example, accounts
        /// [A: s1, s2] and [B: s2, s3] give references for s1, s2 from A, and s3. The lookup scans
        /// the growing result for each service.
        /// </summary>
        public List<ReferencjaUslugiDostawyWza> GetUslugiZeWszystkichKont()
        {
            var ret = new List<ReferencjaUslugiDostawyWza>();
            foreach (var konto in Konta)
            {
                foreach (var usluga in konto.DostepneUslugi)
                {
                    if (ret.FirstOrDefault(x => x.IdUslugi == usluga.IdUslugi) == null)
                    {
                        ret.Add(usluga.GetReferencja());
                    }
                }
            }
            return ret;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
    }
}
