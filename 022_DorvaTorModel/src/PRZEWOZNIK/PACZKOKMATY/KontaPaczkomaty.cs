/*
 * Keeps a list of KontoPaczkomaty accounts and answers lookups over it by Id, by a list of Ids and
 * by the CzyDomyslne flag, which SetDomyslne rewrites across the whole list. Replacing Konta
 * notifies subscribers of both Konta and IloscKont, but adding or removing items in place notifies
 * nobody.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    [Serializable]
    public class KontaPaczkomaty : IKontaDostepowe, INotifyPropertyChanged
    {
        #region Fields
        public const string NAZWA_PLIKU = "paczkomaty_konta.xml";
        private List<KontoPaczkomaty> konta;
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        #endregion

        #region Constructors
        public KontaPaczkomaty()
        {
            Konta = new List<KontoPaczkomaty>();
        }
        #endregion

        #region Properties
        public List<KontoPaczkomaty> Konta
        {
            get { return konta; }
            set
            {
                // List keeps reference Equals, so only assigning a different list object notifies;
                // a new list with the same items still counts as a change.
                if (Equals(konta, value)) return;
                konta = value;
                // IloscKont is derived from Konta, so it is refreshed too.
                RaisePropertyChanged(jq.IloscKont);
                RaisePropertyChanged(jq.Konta);
            }
        }
        #endregion

        public List<IKontoDostepowe> GetDaneKonta()
        {
            // Shallow copy: callers can change the returned list without affecting Konta, but the
            // account objects are shared.
            return new List<IKontoDostepowe>(Konta);
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null filter gives an empty list, not every account.
            if (guidPrzypisanych == null)
                return new List<IKontoDostepowe>();
            // Walks Konta rather than the filter, so order follows Konta and duplicate Ids in the
            // filter add nothing: Konta [a, b, c] with filter [c, a, c] gives [a, c].
            return (from k in Konta where guidPrzypisanych.Contains(k.Id) select k).ToList<IKontoDostepowe>();
        }

        public IKontoDostepowe GetDomyslneKonto()
        {
            // With several accounts the first flagged one is returned, or null if none is flagged.
            if (IloscKont > 1)
                return (from k in Konta where k.CzyDomyslne select k).FirstOrDefault<KontoPaczkomaty>();
            // A lone account is the default even when unflagged; zero accounts or a null list give
            // null.
            if (IloscKont == 1)
                return Konta[0];
            return null;
        }

        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        public void SetDomyslne(string guid)
        {
            for (int i = 0; i < Konta.Count; i++)
            {
                // Flags each account whose Id equals guid (ordinal, case-sensitive) and clears the
                // rest, so an unknown guid leaves no default.
                Konta[i].CzyDomyslne = Konta[i].Id == guid;
            }
        }

        #region IKontaDostepowe
        public int IloscKont
        {
            get { return Konta?.Count ?? 0; }
        }

        public KontoPaczkomaty GetKonto(string id)
        {
            return (from k in Konta where k.Id == id select k).FirstOrDefault();
        }

        #endregion

        #region interface INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    // CompareExchange installs the combined delegate only if no other thread
                    // changed the field since it was read; otherwise the loop retries on the value
                    // it returned, so concurrent subscriptions are not lost.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }

            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The single read into a local means a concurrent unsubscribe cannot null the field
            // between the check and the call.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
