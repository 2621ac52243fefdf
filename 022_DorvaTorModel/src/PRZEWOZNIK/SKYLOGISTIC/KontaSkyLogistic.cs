/*
 * Holds the SkyLogistic access accounts as a list and answers the lookups of IKontaDostepowe: all
 * accounts, the accounts whose Id is in a given set, the default account, and one account by Id.
 * Replacing the whole list raises PropertyChanged, but changes inside the list do not.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    [Serializable]
    public class KontaSkyLogistic : IKontaDostepowe, INotifyPropertyChanged
    {
        private List<KontoSkyLogistic> _konta;

        public KontaSkyLogistic()
        {
            Konta = new List<KontoSkyLogistic>();
        }

        public List<KontoSkyLogistic> Konta
        {
            get { return _konta; }
            set
            {
                // List does not override Equals, so only assigning the very same instance is
                // ignored.
                if (Object.Equals(_konta, value))
                {
                    return;
                }
                _konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }

        /// <summary>
        /// A null or empty id list yields an empty result, not every account.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta(List<String> guidPrzypisanych)
        {
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
            {

                return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList().Select(c => (IKontoDostepowe)c).ToList();
            }
            return new List<IKontoDostepowe>();
        }


        /// <summary>
        /// With several accounts, this returns the first one flagged CzyDomyslne, or null if none
        /// is flagged. A single account is returned whether it is flagged or not, and no accounts
        /// gives null.
        /// </summary>
        public IKontoDostepowe GetDomyslneKonto()
        {
            if (Count() > 1)
            {
                return Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            }
            else if (Count() == 1)
            {
                return Konta[0];
            }
            return null;
        }

        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        /// <summary>
        /// Sets the flag only on accounts whose Id equals guid and clears all others, so an unknown
        /// guid leaves no default.
        /// </summary>
        public void SetDomyslne(String guid)
        {
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == guid;
            }
        }


        public KontoSkyLogistic GetKonto(String id)
        {
            return this.Konta.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
