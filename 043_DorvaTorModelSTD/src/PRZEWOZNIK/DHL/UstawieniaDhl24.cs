/*
 * Keeps the list of DHL24 accounts and answers account lookups through IKontaDostepowe: all
 * accounts, a subset by id, the default account or a single account by id. The default is stored
 * as a CzyDomyslne flag on each account; SetDomyslne rewrites those flags and GetDomyslneKonto
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class UstawieniaDhl24 : IKontaDostepowe, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "dhl24_ustawienia.xml";
        private List<KontoDhl24> konta;

        public UstawieniaDhl24()
        {
            Konta = new List<KontoDhl24>();
        }

        public List<KontoDhl24> Konta
        {
            get => konta;
            set
            {
                // Lists are compared by reference, so assigning a new list with the same items
                // still raises the event, while adding to or removing from the current list raises
                // none.
                if (Equals(konta, value)) return;
                konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        /// <summary>
        /// Returns a new list holding the same account objects, so adding or removing entries in it
        /// leaves Konta untouched.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null or empty id list yields an empty result, not all accounts, and matching uses
            // exact, case-sensitive string equality.
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
                return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();

            return new List<IKontoDostepowe>();
        }

        public IKontoDostepowe GetDomyslneKonto()
        {
            // With several accounts, the first one flagged CzyDomyslne wins, or null if none is
            // flagged. A single account is returned even when it is unflagged.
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
            foreach (KontoDhl24 k in Konta)
            {
                // Every account whose Id equals guid is flagged and all others are cleared, so an
                // unknown guid leaves no account as the default.
                k.CzyDomyslne = k.Id == guid;
            }
        }

        public KontoDhl24 GetKonto(string id)
        {
            if (Konta == null || !Konta.Any())
                return null;
            // Comparing uppercased ids makes this lookup case-insensitive, so "abc" finds an
            // account with Id "ABC".
            return Konta.FirstOrDefault(x => x.Id.ToUpper() == id.ToUpper());
        }

        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var handler = PropertyChangedEvent;
                PropertyChangedEventHandler newHandler, comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, comparand);
                } while (handler != comparand);
            }
            remove
            {
                var handler = PropertyChangedEvent;
                PropertyChangedEventHandler newHandler, comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, comparand);
                } while (handler != comparand);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChangedEvent;
            handler?.Invoke(this, eventArgs);
        }
    }
}
