/*
 * Keeps a list of KontoEurohermes and exposes it through IKontoDostepowe as a full copy, a subset
 * by Id, a lookup by Id, and a default account. SetDomyslne marks the default by flagging one Id
 * and clearing the rest, and GetDomyslneKonto reads that flag back.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class KontaEurohermes : IKontaDostepowe, INotifyPropertyChanged
    {
        private List<KontoEurohermes> konta;

        /// <summary>
        /// 
        /// </summary>
        public List<KontoEurohermes> Konta
        {
            get
            {
                return konta;
            }

            set
            {
                // Equals compares list references, so assigning the same instance raises nothing.
                // Adding or removing items never raises PropertyChanged.
                if (Equals(konta, value))
                {
                    return;
                }

                konta = value;
                OnPropertyChanged(jq.Konta);
            }
        }

        [field: NonSerialized]
        /// <summary>
        /// 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// 
        /// </summary>
        public KontaEurohermes()
        {
            // Starting with an empty list lets the methods that iterate or index Konta work on a
            // new instance.
            this.Konta = new List<KontoEurohermes>();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public List<IKontoDostepowe> GetDaneKonta()
        {
            // Returns a new list, so changing the result leaves Konta as it is, though the account
            // objects themselves are shared.
            return new List<IKontoDostepowe>(this.Konta);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="guidPrzypisanych"></param>
        /// <returns></returns>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            List<IKontoDostepowe> RetVal;

            // A null or empty filter gives an empty result, not every account. Matches use string
            // equality on Id and keep Konta's order.
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
            {
                RetVal = this.Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
            }
            else
            {
                RetVal = new List<IKontoDostepowe>();
            }

            return RetVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public IKontoDostepowe GetDomyslneKonto()
        {
            // With several accounts, the first one flagged CzyDomyslne is returned, or null if
            // none is flagged. A single account is returned whatever its flag, and no accounts
            // give null.
            if (this.Count() > 1)
            {
                return this.Konta.Where(k => k.CzyDomyslne == true).FirstOrDefault() as IKontoDostepowe;
            }

            else if (this.Count() == 1)
            {
                return this.Konta[0];
            }

            else
            {
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            // A null Konta counts as zero accounts.
            return this.Konta != null ? this.Konta.Count : 0;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="guid"></param>
        public void SetDomyslne(string guid)
        {
            for (int i = 0; i < this.Konta.Count; i++)
            {
                // Every account whose Id equals guid gets the flag and all others lose it, so an
                // unknown guid leaves no account flagged.
                this.Konta[i].CzyDomyslne = (this.Konta[i].Id == guid ? true : false);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public KontoEurohermes GetKonto(string id)
        {
            // Returns null when no Id matches; among duplicates, the first one wins.
            return this.Konta.FirstOrDefault(x => x.Id == id);
        }
    }
}
