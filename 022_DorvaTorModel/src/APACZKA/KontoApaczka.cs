/*
 * Account settings object that raises PropertyChanged whenever a property gets a different value.
 * Every setter goes through Ustaw, which compares the values with EqualityComparer<T>.Default,
 * stores the new one, then notifies with the caller's property name. The constructor creates an
 * empty KontrahentApaczka, so DaneNadawcy starts non-null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Konto Apaczki: dane logowania do API (login, hasło, klucz API) i dane nadawcy.
    /// Id to GUID konta, po którym listy są przypisane do konta.
    /// </summary>
    [Serializable]
    public class KontoApaczka : IKontoDostepowe, INotifyPropertyChanged
    {
        private string _id;
        private string _nazwa;
        private bool _czyDomyslne;
        private string _login;
        private string _haslo;
        private string _kluczApi;
        private KontrahentApaczka _daneNadawcy;

        public KontoApaczka()
        {
            DaneNadawcy = new KontrahentApaczka();
        }

        public string Id { get => _id; set => Ustaw(ref _id, value); }
        public string Nazwa { get => _nazwa; set => Ustaw(ref _nazwa, value); }
        public bool CzyDomyslne { get => _czyDomyslne; set => Ustaw(ref _czyDomyslne, value); }
        public string Login { get => _login; set => Ustaw(ref _login, value); }
        public string Haslo { get => _haslo; set => Ustaw(ref _haslo, value); }
        public string KluczApi { get => _kluczApi; set => Ustaw(ref _kluczApi, value); }
        public KontrahentApaczka DaneNadawcy { get => _daneNadawcy; set => Ustaw(ref _daneNadawcy, value); }

        /// <summary>
        /// field: NonSerialized keeps subscribers out of binary serialization, so serializing the
        /// account does not pull in the objects listening to it.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Ustaw<T>(ref T pole, T wartosc, [CallerMemberName] string nazwa = null)
        {
            // Setting the same value again returns here without an event. For DaneNadawcy the
            // comparison is by reference, since KontrahentApaczka does not override Equals, so an
            // equal but distinct object still notifies.
            if (EqualityComparer<T>.Default.Equals(pole, wartosc)) return;
            pole = wartosc;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
