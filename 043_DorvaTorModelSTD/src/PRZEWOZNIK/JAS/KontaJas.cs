/*
 * Keeps a list of KontoJas accounts and answers lookups over it: all accounts, those whose Id
 * appears in a given list, one account by id, and the default account. SetDomyslne marks the
 * default with a flag, and GetDomyslneKonto reads that flag only when there is more than one
 * account. Assigning a new list notifies both Konta and the derived IloscKont. Adding to or
 * removing from the list in place raises nothing, because List<T> has no change notifications.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using DorvaTor.ModelSTD.INTERFEJSY;

    [System.Serializable]
    public class KontaJas : IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaJas()
        {
            Konta = new List<KontoJas>();
        }

        private List<KontoJas> _konta;

        public List<KontoJas> Konta
        {
            get => _konta;
            set
            {
                // Equals on a List compares references, so assigning the same instance changes
                // nothing, while a different list with equal contents still notifies.
                if (Equals(_konta, value)) return;
                _konta = value;
                // IloscKont is computed from Konta, so it is announced together with the list
                // whenever the list is replaced.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscKont)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
            => Konta.ToList<IKontoDostepowe>();


        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null filter returns null rather than an empty list, and an empty filter returns an
            // empty list.
            if (guidPrzypisanych == null) return null;
            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
            => GetDomyslneKonto();


        public void SetDomyslne(string guid)
        {
            // Every account's flag is rewritten: the account whose Id matches becomes the default
            // and all others are cleared. An unknown guid therefore leaves no default, and
            // duplicate Ids would all be flagged.
            foreach (var c in Konta)
                c.CzyDomyslne = c.Id == guid;
        }

        public int IloscKont => Konta.Count;


        public KontoJas GetKonto(string id)
            => Konta.Where(k => k.Id == id).FirstOrDefault();


        public KontoJas GetDomyslneKonto()
        {
            // With two accounts and neither flagged, the result is null. A single account is
            // returned whether it is flagged or not, and an empty list gives null.
            if (IloscKont > 1)
                return Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            else if (IloscKont == 1)
                return Konta[0];
            else
                return null;
        }


        /// <summary>
        /// Returns 0 when Konta is null.
        /// </summary>
        public int Count() => Konta?.Count ?? 0;

        [System.NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var prevHandler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = prevHandler;
                    var combined = (PropertyChangedEventHandler)System.Delegate.Combine(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combined, newHandler);
                } while (!ReferenceEquals(prevHandler, newHandler));
            }
            remove
            {
                var prevHandler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = prevHandler;
                    var reduced = (PropertyChangedEventHandler)System.Delegate.Remove(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, reduced, newHandler);
                } while (!ReferenceEquals(prevHandler, newHandler));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            => _propertyChanged?.Invoke(this, eventArgs);
    }
}
