/*
 * Keeps a list of KontoGeis accounts and answers queries on it: lookup by Id, a copy filtered by a
 * set of Ids, and the default account. SetDomyslne writes the CzyDomyslne flags that
 * GetDomyslneKonto later reads.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class KontaGeis : IKontaDostepowe, INotifyPropertyChanged
    {
        private List<KontoGeis> _konta; 
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public KontaGeis()
        {
            Konta = new List<KontoGeis>();
        }

        public List<KontoGeis> Konta
        {
            get => _konta;
            set
            {
                // The comparison is by reference, so adding or removing items in the same list
                // raises nothing. IloscKont is also notified because it is derived from this list.
                if (Equals(_konta, value)) return;
                _konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscKont)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return Konta.ToList<IKontoDostepowe>();
        }
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null Id list gives null rather than an empty list, while an empty Id list gives an
            // empty list.
            if (guidPrzypisanych == null) return null;

            return  Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return GetDomyslneKonto();
        }

        public void SetDomyslne(string guid)
        {
            foreach (var konto in Konta)
            {
                // Exactly the accounts whose Id equals guid end up flagged, and an unknown guid
                // clears every flag.
                konto.CzyDomyslne = (konto.Id == guid); 
            }
        }

        public int IloscKont => Konta.Count;

        public KontoGeis GetKonto(string id) => Konta.Where(k => k.Id == id)?.FirstOrDefault();

        /// <summary>
        /// With two or more accounts it returns the first flagged one, or null if none is flagged.
        /// One account is returned whether flagged or not, and no accounts gives null. Example: A
        /// (unflagged) and B (flagged) give B, while A alone gives A.
        /// </summary>
        public KontoGeis GetDomyslneKonto()
        {
            return 
                IloscKont>1
                ? 
                Konta.Where(k => k.CzyDomyslne == true)?.FirstOrDefault()
                :
                IloscKont > 0
                ?
                Konta[0]   
                :
                null;
        }

        /// <summary>
        /// Returns 0 when Konta has been set to null, where IloscKont would throw.
        /// </summary>
        public int Count() => Konta?.Count ?? 0;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
