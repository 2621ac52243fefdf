/*
 * Keeps one Delta Kurier access account and raises PropertyChanged when any of its values changes.
 * Every setter passes its backing field to Ustaw, which stores the value and notifies only when it
 * differs. The event field is NonSerialized, so subscribers are not serialized with the account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    /// <summary>
    /// Konto Delta Kurier: klucz API, numer kuriera, podpis i dane nadawcy listów.
    /// </summary>
    [Serializable]
    public class KontoDelta : IKontoDostepowe, INotifyPropertyChanged
    {
        private string _id;
        private string _nazwa;
        private bool _czyDomyslne;
        private string _kluczApi;
        private string _numerKuriera;
        private string _podpisNadawcy;
        private NadawcaDelta _daneNadawcy;

        public KontoDelta()
        {
            // A new account starts with an empty sender record instead of null; no handler can be
            // attached yet, so nothing is raised here.
            DaneNadawcy = new NadawcaDelta();
        }

        public string Id { get => _id; set => Ustaw(ref _id, value); }
        public string Nazwa { get => _nazwa; set => Ustaw(ref _nazwa, value); }
        public bool CzyDomyslne { get => _czyDomyslne; set => Ustaw(ref _czyDomyslne, value); }
        public string KluczApi { get => _kluczApi; set => Ustaw(ref _kluczApi, value); }
        public string NumerKuriera { get => _numerKuriera; set => Ustaw(ref _numerKuriera, value); }
        public string PodpisNadawcy { get => _podpisNadawcy; set => Ustaw(ref _podpisNadawcy, value); }
        public NadawcaDelta DaneNadawcy { get => _daneNadawcy; set => Ustaw(ref _daneNadawcy, value); }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Ustaw<T>(ref T pole, T wartosc, [CallerMemberName] string nazwa = null)
        {
            // CallerMemberName has filled nazwa with the calling property, for example KluczApi; a
            // value equal by the type's default comparer returns here with no event.
            if (EqualityComparer<T>.Default.Equals(pole, wartosc)) return;
            pole = wartosc;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
