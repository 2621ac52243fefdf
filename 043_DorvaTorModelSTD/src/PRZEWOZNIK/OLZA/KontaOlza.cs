/*
 * Keeps a list of access accounts and lets callers filter them, find one by id and choose a
 * default. Each account holds a login, a password and a sender record. The collection and each
 * account raise PropertyChanged only when a setter gets a different value. GetDomyslneKonto reads
 * the CzyDomyslne flags only when there is more than one account, and SetDomyslne rewrites those
 * flags across the whole list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA {
    [Serializable]
    public class KontaOlza : IKontaDostepowe, INotifyPropertyChanged {

        private List<KontoOlza> _konta = new List<KontoOlza> ();

        public List<KontoOlza> Konta {
            get { return _konta; }
            set {
                // The static Equals skips the update only for the same list instance or two nulls,
                // so a new list with identical items still replaces the old one and raises the
                // event.
                if (Equals (_konta, value)) return;
                _konta = value;
                OnPropertyChanged (new PropertyChangedEventArgs (nameof(Konta)));
            }
        }

        /// <summary>
        /// Builds a new list typed to the interface, so adding to or removing from it leaves Konta
        /// unchanged, but the account objects are shared.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta () => new List<IKontoDostepowe> (Konta);

        public List<IKontoDostepowe> GetDaneKonta (List<string> guidPrzypisanych) {
            // A null or empty id list returns an empty list, not every account. The result follows
            // Konta's order and ignores unknown ids. For example, accounts A, B, C filtered by [C,
            // A, X] give [A, C].
            return guidPrzypisanych != null && guidPrzypisanych.Any () ? Konta.Where (k => guidPrzypisanych.Contains (k.Id)).ToList<IKontoDostepowe> () : new List<IKontoDostepowe> ();
        }

        public IKontoDostepowe GetDomyslneKonto () {
            // One account is returned whether or not it is flagged. With several, the first
            // flagged account is returned, or null if none is flagged. No accounts, or a null
            // list, gives null.
            return Count () > 1 ? Konta.Where (k => k.CzyDomyslne).FirstOrDefault () : (Count() == 1) ? Konta[0] : null;
        }

        public int Count () {
            return Konta?.Count ?? 0;
        }

        public void SetDomyslne (string guid) {
            foreach (KontoOlza konto in Konta) {
                // Every account is rewritten, so an unknown guid clears all defaults. Accounts
                // that share the guid would all end up flagged.
                konto.CzyDomyslne = konto.Id == guid;
            }
        }

        public KontoOlza GetKonto(string id)
        {
            // Returns the first account whose Id matches, or null when none does.
            return Konta.FirstOrDefault (k => k.Id == id);
        }

        /// <summary>
        /// The event's backing field is left out of binary serialization, so subscribers are not
        /// stored with the accounts.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged (PropertyChangedEventArgs eventArgs) {
            PropertyChanged?.Invoke (this, eventArgs);
        }
    }

    [Serializable]
    public class KontoOlza : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string _login;
        public string Login
        {
            get { return _login; }
            set
            {
                if (string.Equals(_login, value, StringComparison.Ordinal)) return;
                _login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        private string _haslo;
        public string Haslo
        {
            get { return _haslo; }
            set
            {
                if (string.Equals(_haslo, value, StringComparison.Ordinal)) return;
                _haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        /// <summary>
        /// Each new account starts with a non-null sender object.
        /// </summary>
        private NadawcaOlza _nadawca = new NadawcaOlza ();
        public NadawcaOlza Nadawca
        {
            get { return _nadawca; }
            set
            {
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
