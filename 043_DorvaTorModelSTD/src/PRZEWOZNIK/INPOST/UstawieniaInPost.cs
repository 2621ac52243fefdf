/*
 * Keeps the list of InPost accounts and answers queries on it: all accounts, a subset chosen by
 * Id, the default account, the count and a lookup by Id. SetDomyslne changes the default by
 * rewriting every account's CzyDomyslne flag.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class UstawieniaInPost : IKontaDostepowe, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "inpost_kurier_ustawienia.xml";

        private List<KontoInPsot> _konta;
        public List<KontoInPsot> Konta
        {
            get => _konta;
            set
            {
                // Object.Equals on two lists compares references. Assigning another list with the
                // same accounts still raises both events, while adding to the current list raises
                // none.
                if (Object.Equals(_konta, value)) return;
                _konta = value;
                OnPropertyChanged(ArgumentyZmian.IloscKont);
                OnPropertyChanged(ArgumentyZmian.Konta);
            }
        }

        public UstawieniaInPost()
        {
            Konta = new List<KontoInPsot>();
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            // Copies the references into a new list, so a caller can add or remove items without
            // touching Konta; the account objects themselves are shared.
            return new List<IKontoDostepowe>(Konta);
        }
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null or empty filter returns an empty list, not every account.
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
                return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();

            return new List<IKontoDostepowe>();
        }
        public IKontoDostepowe GetDomyslneKonto()
        {
            // With one account, that account is returned whatever its flag. With several, the
            // first flagged one is returned, or null if none is flagged. With none, null is
            // returned.
            if (IloscKont > 1)
                return Konta.Where(k => k.CzyDomyslne == true).FirstOrDefault();
            else if (IloscKont == 1)
                return Konta[0];
            else
                return null;
        }
        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        public void SetDomyslne(string guid)
        {
            for (int i = 0; i < Konta.Count; i++)
            {
                // Every account's flag is overwritten, so an unknown guid leaves no account
                // flagged.
                Konta[i].CzyDomyslne = Konta[i].Id == guid;
            }
        }

        public int IloscKont { get { return Konta?.Count ?? 0; } }

        public KontoInPsot GetKonto(string id)
        {
            return Konta.Where(k => k.Id == id).FirstOrDefault();
        }

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
