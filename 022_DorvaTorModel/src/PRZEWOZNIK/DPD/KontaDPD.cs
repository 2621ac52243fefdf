/*
 * Keeps an in-memory list of KontoDPD accounts, serves it through IKontaDostepowe, and maintains
 * which account counts as the default. Consumers learn about list replacement through
 * PropertyChanged. The list is replaced only as a whole, so IloscKont is re-announced whenever
 * Konta changes. Default selection depends on the account count: a single account wins regardless
 * of its flag, while among several only a flagged one qualifies.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;

namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    [Serializable]
    public class KontaDPD : IKontaDostepowe, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "dpd_konta.xml";

        #region Listy - konta dostępowe

        private List<KontoDPD> _konta;
        /// <summary>
        /// Equals on two lists compares references, so assigning the same list object raises
        /// nothing. IloscKont is announced too because it is read from the list.
        /// </summary>
        public List<KontoDPD> Konta {
            get { return _konta; }
            set {
                if (Equals(_konta, value))
                    return;

                _konta = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscKont)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return Konta.ToList<IKontoDostepowe>();
        }

        /// <summary>
        /// A null filter yields null rather than an empty list. An empty filter yields an empty
        /// list.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych == null)
                return null;

            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        /// <summary>
        /// The explicit interface member forwards to the typed method, so interface callers get the
        /// same selection rule.
        /// </summary>
        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return GetDomyslneKonto();
        }

        /// <summary>
        /// The flag is set only where Id matches exactly. An unknown guid therefore clears every
        /// flag.
        /// </summary>
        public void SetDomyslne(string guid)
        {
            foreach (var item in Konta)
            {
                item.CzyDomyslne = (item.Id == guid);
            }
        }

        #endregion

        #region Metody

        public int IloscKont {
            get { return Konta.Count; }
        }

        public KontoDPD GetKonto(string id) {
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// With accounts A and B and neither flagged, this returns null. With only A, it returns A
        /// even if A's flag is false.
        /// </summary>
        public KontoDPD GetDomyslneKonto()
        {
            if (IloscKont > 1)
            {
                return Konta.Where(k => k.CzyDomyslne == true).FirstOrDefault();
            }
            else if(IloscKont == 1)
            {
                return Konta[0];
            }
            else
            {
                return null;
            }
        }

        public KontaDPD()
        {
            Konta = new List<KontoDPD>();
        }

        /// <summary>
        /// The null check lets this return 0 when Konta is null, whereas IloscKont dereferences the
        /// list directly.
        /// </summary>
        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        #endregion

        #region -- Implementacja INotifyPropertyChanged --

        /// <summary>
        /// The backing field is skipped by binary serialization, so subscribers are not carried
        /// along with the data.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion

    }
}
