/*
 * Keeps the list of FedEx accounts and tracks which one is the default, exposing them through
 * IKontaDostepowe as IKontoDostepowe lists. SetDomyslne writes the default flag, and
 * GetDomyslneKonto reads it back only when more than one account exists. Replacing Konta raises
 * PropertyChanged, but adding or removing items in the current list does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class UstawieniaFedEx : IKontaDostepowe, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "fedex_ustawienia.xml";
        private List<KontoFedEx> konta;

        public UstawieniaFedEx()
        {
            Konta = new List<KontoFedEx>();
        }

        public List<KontoFedEx> Konta
        {
            get => konta;
            set
            {
                if (Equals(konta, value))
                {
                    return;
                }
                konta = value;
                OnPropertyChanged();
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return Konta.ToList<IKontoDostepowe>();
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null id list yields null, not an empty list.
            if (guidPrzypisanych == null)
            {
                return null;
            }
            // Contains uses exact, case-sensitive string equality, unlike GetKonto.
            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
        {
            return GetDomyslneKonto();
        }

        public int Count()
        {
            // A null Konta counts as zero accounts.
            return Konta?.Count ?? 0;
        }

        public void SetDomyslne(string guid)
        {
            foreach (var konto in Konta)
            {
                // The flag is set on every account whose Id matches exactly and cleared on the
                // rest, so an unknown guid leaves no default.
                konto.CzyDomyslne = konto.Id == guid;
            }
        }

        public KontoFedEx GetKonto(string id)
        {
            // Both sides are uppercased, so "abc" finds an account with Id "ABC".
            return Konta.FirstOrDefault(x => x.Id.ToUpper() == id.ToUpper());
        }

        public KontoFedEx GetDomyslneKonto()
        {
            // With several accounts this returns the first flagged one, or null if none is
            // flagged; a single account is returned even when its flag is false; an empty list
            // gives null.
            if (Count() > 1)
            {
                return Konta.FirstOrDefault(k => k.CzyDomyslne);
            }

            if (Count() == 1)
            {
                return Konta[0];
            }
            return null;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
