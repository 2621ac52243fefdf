/*
 * Keeps a list of KontoApaczka accounts and answers lookups over it: by id, by a list of assigned
 * ids, and for the default account. Replacing the whole list through the Konta setter raises two
 * property-change notifications. Adding or removing items inside the existing list raises none.
 * The default flag on each account is kept by SetDomyslne, and GetDomyslneKonto reads it. The
 * event field is left out of serialization, so a deserialized instance starts with no subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.APACZKA
{
    [Serializable]
    public class KontaApaczka : IKontaDostepowe, INotifyPropertyChanged
    {
        private List<KontoApaczka> konta;

        #region konstruktory

        public KontaApaczka()
        {
            Konta = new List<KontoApaczka>();
        }

        #endregion konstruktory

        #region właściwości

        public List<KontoApaczka> Konta
        {
            get => konta;
            set
            {
                // Equals compares references here, so assigning the same list instance again, or
                // null over null, raises no notifications.
                if (Equals(konta, value))
                {
                    return;
                }

                konta = value; OnPropertyChanged(jq.IloscKont);
                OnPropertyChanged(jq.Konta);
            }
        }

        #endregion właściwości

        #region metody

        public List<IKontoDostepowe> GetDaneKonta() => Konta.ToList<IKontoDostepowe>();

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null id list gives null, not an empty list. An empty id list gives an empty
            // result.
            if (guidPrzypisanych == null)
            {
                return null;
            }

            // The filter runs over Konta, so an id repeated in guidPrzypisanych still yields that
            // account once.
            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto() => GetDomyslneKonto();

        /// <summary>
        /// Sets the flag on every account whose Id equals guid and clears it on all others. A guid
        /// that matches nothing clears every flag.
        /// </summary>
        public void SetDomyslne(string guid)
        {
            foreach (var ko in Konta)
            {
                ko.CzyDomyslne = ko.Id == guid;
            }
        }

        public int IloscKont => Konta.Count;

        public KontoApaczka GetKonto(string id) => Konta.Where(k => k.Id == id).FirstOrDefault();

        /// <summary>
        /// With one account, that account is returned whatever its flag. With several, the first
        /// flagged account is returned, or null if none is flagged. With none, null is returned.
        /// </summary>
        public KontoApaczka GetDomyslneKonto()
        {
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

        /// <summary>
        /// Unlike IloscKont, this returns 0 when the list is null instead of throwing.
        /// </summary>
        public int Count() => Konta?.Count ?? 0;

        #endregion metody

        #region INotifyPropertyChanged

        /// <summary>
        /// Subscribers are not written out with the object, so serializing does not pull in the UI
        /// objects that listen to it.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion INotifyPropertyChanged
    }
}
