/*
 * Holds a list of carrier accounts and answers lookups on it: by id, by a set of assigned ids, and
 * for the default account. IloscKont and Count both read the list size and treat a null list as
 * zero. The default lookup depends on that size: a single account is returned whatever its flag,
 * and with several accounts the first flagged one is returned. SetDomyslne keeps the flags
 * consistent by rewriting every entry. Replacing the whole list raises change notifications for
 * Konta and IloscKont, while adding to or removing from the existing list raises none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class KontaPocztyPolskiej : IKontaDostepowe, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "pocztapolska_konta.xml";
        private List<KontoPocztyPolskiej> _konta;
        /// <summary>
        /// Subscribers are excluded from serialization, so a deserialized instance starts with no
        /// handlers and raises nothing until someone subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public KontaPocztyPolskiej()
        {
            this.Konta = new List<KontoPocztyPolskiej>();
        }

        public List<KontoPocztyPolskiej> Konta
        {
            get
            {
                return this._konta;
            }

            set
            {
                // For lists Equals is reference equality, so assigning the same list object does
                // nothing, while a different list with identical contents still notifies.
                if (Equals(this._konta, value) == true)
                {
                    return;
                }

                this._konta = value;
                // IloscKont is derived from Konta, so bindings to the count are told to re-read it
                // together with the list.
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IloscKont)));
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public int IloscKont
        {
            get
            {
                return this.Konta?.Count ?? 0;
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            // A null list gives an empty result rather than null.
            if (this.Konta == null)
            {
                return new List<IKontoDostepowe>();
            }
            // ToList builds a new list, so callers can add or remove items without touching Konta;
            // the account objects themselves are shared.
            return this.Konta.ToList<IKontoDostepowe>();
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // Keeps only accounts whose Id is in the given list, using plain string equality, so
            // the same GUID written in another case or format does not match (unlike GetKonto); a
            // null list yields null, not an empty list.
            if (guidPrzypisanych != null)
            {
                return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
            }
            return null;
        }

        public void SetDomyslne(string guid)
        {
            // Flags exactly the accounts whose Id equals guid and clears the flag on all others;
            // if nothing matches, every account ends up non-default.
            for (int i = 0; i < this.Konta.Count; i++)
            {
                this.Konta[i].CzyDomyslne = this.Konta[i].Id == guid;
            }
        }

        public KontoPocztyPolskiej GetKonto(string id)
        {
            // Both ids are parsed as GUIDs, so case and dash layout do not matter, e.g. an
            // uppercase dashless id matches the lowercase dashed string set by
            // KontoPocztyPolskiej; a non-GUID value makes the Guid constructor throw
            // FormatException, and null throws ArgumentNullException.
            return Konta.Where(k => new Guid(k.Id).Equals(new Guid(id)))
                .FirstOrDefault();
        }

        public IKontoDostepowe GetDomyslneKonto()
        {
            // With several accounts only the flag decides: none flagged gives null, and if more
            // than one is flagged the first in list order wins.
            if (this.IloscKont > 1)
            {
                return this.Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            }

            // A single account is returned even when its CzyDomyslne is false.
            if (this.IloscKont == 1)
            {
                return this.Konta[0];
            }
            return null;
        }

        /// <summary>
        /// Same selection as GetDomyslneKonto, typed as the concrete account class so callers reach
        /// its own properties without a cast.
        /// </summary>
        public KontoPocztyPolskiej GetDomyslne()
        {
            if (this.IloscKont > 1)
            {
                return this.Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            }

            if (IloscKont == 1)
            {
                return this.Konta[0];
            }
            return null;
        }

        public int Count()
        {
            return this.Konta?.Count ?? 0;
        }

        /// <summary>
        /// Subscribes without a lock: each pass combines the handler with the delegate just read
        /// and installs the result only if the field still holds that delegate, looping when
        /// another thread changed it in between, so concurrent subscriptions are not lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, comparand);
                }
                while ((object)propertyChangedEventHandler != (object)comparand);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, comparand);
                }
                while ((object)propertyChangedEventHandler != (object)comparand);
            }
        }

        /// <summary>
        /// The field is read once into a local, so a handler removed on another thread between the
        /// null check and the call cannot cause a null invocation.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler eventHandler = this.propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
