/*
 * Keeps the list of UPS accounts and exposes them through IKontaDostepowe, with lookup by id and
 * selection of a default account. The default is not stored here but as the CzyDomyslne flag on
 * each account; SetDomyslne writes that flag and GetDomyslneKonto reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [Serializable]
    public class KontaUps : IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaUps()
        {
            Konta = new List<KontoUps>();
        }

        public List<KontoUps> Konta
        {
            get { return konta; }
            set
            {
                // Lists compare by reference, so assigning a new list notifies even when its
                // contents match, while changes made in place raise nothing. IloscKont is notified
                // too because it is derived from Konta.
                if (Equals(this.konta, value))
                {
                    return;
                }
                this.konta = value;
                OnPropertyChanged(jq.IloscKont);
                OnPropertyChanged(jq.Konta);

            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return Konta.ToList<IKontoDostepowe>();
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null filter returns null, whereas a filter that matches nothing returns an empty
            // list.
            if (guidPrzypisanych == null)
            {
                return null;
            }
            return
               Konta.Where(k => guidPrzypisanych.Contains(k.Id))
                  .ToList<IKontoDostepowe>();
        }

        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return GetDomyslneKonto();
        }

        public void SetDomyslne(string guid)
        {
            foreach (KontoUps konto in Konta)
            {
                // Sets the flag on the matching account and clears it on all others; an id not in
                // the list leaves no account marked.
                konto.CzyDomyslne = konto.Id == guid;
            }
        }

        public int IloscKont
        {
            get { return Konta.Count; }
        }

        public KontoUps GetKonto(string id)
        {
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }
        public KontoUps GetDomyslneKonto()
        {
            // With several accounts the first flagged one wins, or null if none is flagged; a
            // single account is returned whatever its flag.
            if (IloscKont > 1)
            {
                return Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            }
            if (IloscKont == 1)
            {
                return Konta[0];
            }
            return null;
        }

        public int Count()
        {
            return Konta != null ? Konta.Count() : 0;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private List<KontoUps> konta;
    }
}
