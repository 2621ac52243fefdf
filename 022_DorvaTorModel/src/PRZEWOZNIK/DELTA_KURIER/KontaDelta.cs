/*
 * Holds the list of KontoDelta accounts, exposes it through IKontaDostepowe and raises
 * PropertyChanged when the list is replaced. Lookups filter that list by Id. The default account
 * is picked by its CzyDomyslne flag when there are several accounts, or is the only entry when
 * there is one. SetDomyslne rewrites those flags for the whole list.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    [Serializable]
    public class KontaDelta : IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaDelta()
        {
            Konta = new List<KontoDelta>();
        }

        public List<KontoDelta> Konta
        {
            get { return _konta; }
            set
            {
                // Replacing the list raises IloscKont as well as Konta, since the count is read
                // from the list. Adding to or removing from the list in place raises nothing.
                if (Equals(_konta, value)) return;
                _konta = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.IloscKont);
                OnPropertyChanged(PropertyChangedEventArgsCache.Konta);
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return Konta.ToList<IKontoDostepowe>();
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null filter gives null rather than an empty list. An empty filter gives an empty
            // list.
            if (guidPrzypisanych == null) return null;
            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        /// <summary>
        /// The explicit interface member forwards to the typed public GetDomyslneKonto, so both
        /// paths use the same selection rules.
        /// </summary>
        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return GetDomyslneKonto();
        }
        public void SetDomyslne(string guid)
        {
            foreach (var konto in Konta)
            {
                // Every account whose Id equals guid is set to true and all others to false. A
                // guid that matches nothing clears every flag.
                konto.CzyDomyslne = konto.Id == guid;
            }
        }

        public int IloscKont { get { return Konta.Count; } }
        public KontoDelta GetKonto(string id)
        {
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }
        public KontoDelta GetDomyslneKonto()
        {
            // With two or more accounts, the first flagged one is returned, or null if none is
            // flagged. A single account is returned whatever its flag is.
            if (IloscKont > 1) return Konta.Where(k => k.CzyDomyslne == true).FirstOrDefault();
            else if (IloscKont == 1) return Konta[0];
            else return null;
        }
        public int Count()
        {
            // Unlike IloscKont, this gives 0 instead of throwing when Konta is null.
            return Konta?.Count ?? 0;
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        private List<KontoDelta> _konta;
    }
}
