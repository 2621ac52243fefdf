/*
 * Holds the list of Raben access accounts and answers queries over it: copying all accounts or
 * only those whose Id is in a given list, finding one by Id, and choosing or setting the default
 * account. Only replacing the whole list raises PropertyChanged. Adding or removing items, or
 * changing default flags through SetDomyslne, raises nothing. The event field is excluded from
 * serialization, so a deserialized instance has no subscribers.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    [Serializable]
    public class KontaRaben : IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaRaben()
        {
            // Starts with an empty list so the query methods can run on a new instance.
            Konta = new List<KontoRaben>();
        }

        private List<KontoRaben> konta;
        public List<KontoRaben> Konta
        {
            get
            {
                return konta;
            }

            set
            {
                // List equality is by reference, so assigning the same instance again returns
                // early without a notification.
                if (Equals(konta, value))
                    return;
                konta = value;
                OnPropertyChanged(ArgumentyZmian.Konta);
            }
        }
        public List<IKontoDostepowe> GetDaneKonta()
        {
            // Returns a new list, so callers can add or remove entries without changing Konta. The
            // account objects themselves are shared.
            return new List<IKontoDostepowe>(Konta);
        }
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null or empty filter gives an empty list, not every account.
            if(guidPrzypisanych != null && guidPrzypisanych.Any())
            {
                return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
            }
            return new List<IKontoDostepowe>();
        }
        public IKontoDostepowe GetDomyslneKonto()
        {
            // With two or more accounts, the default is the first one flagged CzyDomyslne, or null
            // if none is flagged. A single account counts as the default whatever its flag says.
            if (Count() > 1)
                return Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            if (Count() == 1)
                return Konta[0];
            return null;
        }
        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        public void SetDomyslne(string guid)
        {
            // Sets the flag on each account whose Id equals guid and clears it on the rest. An
            // unknown guid leaves no default, and duplicate Ids would all be flagged.
            for (int i = 0; i < Konta.Count; i++)
                Konta[i].CzyDomyslne = Konta[i].Id == guid;
        }

        public KontoRaben GetKonto(string id)
        {
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }

        #region INotifyPropertyChanged
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged {
            add
            {
                PropertyChangedEventHandler orig, prev;
                orig = this.propertyChanged;
                do
                {
                    prev = orig;
                    PropertyChangedEventHandler upd = (PropertyChangedEventHandler)Delegate.Combine(prev, value);
                    orig = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, upd, prev);
                }
                while (orig != prev);
            }

            remove
            {
                PropertyChangedEventHandler orig, prev;
                orig = this.propertyChanged;
                do
                {
                    prev = orig;
                    PropertyChangedEventHandler upd = (PropertyChangedEventHandler)Delegate.Remove(prev, value);
                    orig = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, upd, prev);
                }
                while (orig != prev);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
