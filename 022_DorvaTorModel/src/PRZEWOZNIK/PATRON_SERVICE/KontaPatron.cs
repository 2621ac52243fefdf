namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    using COMON;
    using ModelSTD.COMMON.ENUMS;
    using ModelSTD.INTERFEJSY;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;

    /// <summary>
    /// Klasa <see cref="KontaPatron"/>.
    /// </summary>
    [Serializable()]
    public class KontaPatron : IKontaDostepowe, INotifyPropertyChanged
    {
        /// <summary>
        /// This file name is a public const, so its value is compiled into any caller that uses it.
        /// </summary>
        public const string NAZWA_PLIKU = "patron_ustawienia.xml";
        /// <summary>
        /// Property declaration List&lt;KontoPatron&gt; Konta.
        /// </summary>
        private List<KontoPatron> konta;

        /// <summary>
        /// Initializes a new instance of the <see cref="KontaPatron"/> class.
        /// </summary>
        public KontaPatron()
        {
            // Starts as an empty list. IloscKont and Count also cope with a null list, because
            // Konta can be set to null later.
            this.Konta = new List<KontoPatron>();
        }

        #region Properties

        /// <summary>
        /// Gets or sets a value of Konta.
        /// Property description List&lt;KontoPatron&gt; Konta.
        /// </summary>
        public List<KontoPatron> Konta
        {
            get
            {
                return this.konta;
            }

            set
            {
                if (object.Equals(this.konta, value))
                {
                    return;
                }

                this.konta = value;
                // IloscKont is derived from Konta, so both are raised. Adding or removing items in
                // place raises neither.
                this.OnPropertyChanged(ArgumentyZmian.IloscKont);
                this.OnPropertyChanged(ArgumentyZmian.Konta);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Zwraca wszystkie konta
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta()
        {
            // Returns a new list. Adding to or removing from it leaves Konta unchanged, but the
            // account objects themselves are shared.
            return new List<IKontoDostepowe>(this.Konta);
        }

        /// <summary>
        /// Pobiera konta o podanych id
        /// </summary>
        /// <param name="guidPrzypisanych"></param>
        /// <returns></returns>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null or empty filter returns no accounts, not all of them. Listing a guid twice
            // does not duplicate an account in the result.
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
            {
                return this.Konta.Where(k => guidPrzypisanych.Contains(k.Id))
                    .ToList<IKontoDostepowe>();
            }
            else
            {
                return new List<IKontoDostepowe>();
            }
        }

        /// <summary>
        /// Pobiera domyslne konto dostepowe
        /// </summary>
        /// <returns></returns>
        public IKontoDostepowe GetDomyslneKonto()
        {
            // With several accounts, this returns the first one marked CzyDomyslne, or null if
            // none is marked. A single account is returned even when it is not marked, and zero
            // accounts give null.
            if (this.IloscKont > 1)
            {
                return this.Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            }
            else if (this.IloscKont == 1)
            {
                return this.Konta[0];
            }

            return null;
        }

        /// <summary>
        /// Metoda Count.
        /// </summary>
        /// <returns>
        /// Zwraca int.
        /// </returns>
        public int Count()
        {
            // Returns 0 when Konta is null, the same as IloscKont.
            return this.Konta?.Count ?? 0;
        }

        /// <summary>
        /// Metoda SetDomyslne.
        /// </summary>
        /// <param name="guid">
        /// Parametr guid typu string.
        /// </param>
        public void SetDomyslne(string guid)
        {
            for (int i = 0; i < this.Konta.Count; i++)
            {
                // Every account is rewritten, so a guid that matches nothing clears the default
                // flag on all of them.
                this.Konta[i].CzyDomyslne = this.Konta[i].Id == guid;

            }
        }
        /// <summary>
        /// Ilość kont
        /// </summary>
        public int IloscKont
        {
            get => this.Konta?.Count ?? 0;
        }

        /// <summary>
        /// Zwraca Konto o wskazanym id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public KontoPatron GetKonto(string id)
        {
            // Exact string match: the first account with that Id, or null.
            return this.Konta.Where(k => k.Id == id).FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method OnPropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
