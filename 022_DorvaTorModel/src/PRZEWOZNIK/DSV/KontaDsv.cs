/*
 * Keeps the list of DSV access accounts behind the IKontaDostepowe interface and tracks which one
 * is the default: SetDomyslne writes the flag on every account, and GetDomyslneKonto reads it
 * back. Reassigning Konta notifies both Konta and IloscKont.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    using MODEL = DorvaTor.ModelSTD.COMMON;
    using EXTMODEL = DorvaTor.ModelSTD.INTERFEJSY;

    [Serializable]
    public class KontaDsv : EXTMODEL.IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaDsv()
        {
            this.Konta = new List<KontoDsv>();
        }

        private List<KontoDsv> _konta;
        /// <summary>
        /// The setter compares by reference, so changing the current list in place raises nothing;
        /// only assigning another list notifies bindings.
        /// </summary>
        public List<KontoDsv> Konta
        {
            get => this._konta;
            set
            {
                if (object.Equals(this._konta, value))
                    return;

                this._konta = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(IloscKont)));
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return this.Konta.ToList<IKontoDostepowe>();
        }

        /// <summary>
        /// A null filter yields null, not an empty list.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych == null)
                return null;

            return this.Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }
        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return this.GetDomyslneKonto();
        }

        /// <summary>
        /// Ids match by ordinal, case-sensitive comparison, unlike GetKonto: an Id "ab" is found by
        /// GetKonto("AB"), yet SetDomyslne("AB") clears every flag.
        /// </summary>
        public void SetDomyslne(string guid)
        {
            foreach (KontoDsv konto in this.Konta)
                konto.CzyDomyslne = konto.Id == guid;
        }
        public int IloscKont => this.Konta.Count;

        public KontoDsv GetKonto(string id)
        {
            return this.Konta.FirstOrDefault(k => k.Id.ToUpper() == id.ToUpper());
        }

        /// <summary>
        /// A single account is returned whatever its flag; with several, the first flagged one is
        /// returned, or null if none is flagged.
        /// </summary>
        public KontoDsv GetDomyslneKonto()
        {
            if (this.IloscKont > 1)
                return this.Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            else if (this.IloscKont == 1)
                return this.Konta[0];
            else
                return null;
        }
        /// <summary>
        /// Unlike IloscKont, this returns 0 instead of reading Count when Konta is null.
        /// </summary>
        public int Count()
        {
            return (this.Konta?.Count ?? 0);
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
