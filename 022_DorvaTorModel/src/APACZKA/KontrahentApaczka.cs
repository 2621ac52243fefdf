/*
 * Contact and address data with change notification: each setter calls Ustaw, which skips equal
 * values, assigns the field, then raises PropertyChanged named through CallerMemberName.
 * KontoApaczka, which holds this object, does not subscribe to it, so a change here raises events
 * only on this object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Nadawca albo odbiorca przesyłki Apaczki: nazwa, kontakt i adres w dwóch liniach.
    /// </summary>
    [Serializable]
    public class KontrahentApaczka : INotifyPropertyChanged
    {
        private string _nazwa;
        private string _osKontaktowa;
        private string _email;
        private string _telefon;
        private string _adres1;
        private string _adres2;
        /// <summary>
        /// KrajApaczka has no notification and no Equals override, so changing its fields raises
        /// nothing here; only assigning another instance notifies.
        /// </summary>
        private KrajApaczka _kraj;
        private string _kodPocztowy;
        private string _miejscowosc;
        private string _kodStanu;

        public string Nazwa { get => _nazwa; set => Ustaw(ref _nazwa, value); }
        public string OsKontaktowa { get => _osKontaktowa; set => Ustaw(ref _osKontaktowa, value); }
        public string Email { get => _email; set => Ustaw(ref _email, value); }
        public string Telefon { get => _telefon; set => Ustaw(ref _telefon, value); }
        public string Adres1 { get => _adres1; set => Ustaw(ref _adres1, value); }
        public string Adres2 { get => _adres2; set => Ustaw(ref _adres2, value); }
        public KrajApaczka Kraj { get => _kraj; set => Ustaw(ref _kraj, value); }
        public string KodPocztowy { get => _kodPocztowy; set => Ustaw(ref _kodPocztowy, value); }
        public string Miejscowosc { get => _miejscowosc; set => Ustaw(ref _miejscowosc, value); }
        public string KodStanu { get => _kodStanu; set => Ustaw(ref _kodStanu, value); }

        /// <summary>
        /// NonSerialized on the backing field keeps listeners out of binary serialization of this
        /// object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Strings compare by value, so assigning an equal string is ignored; the compiler fills
        /// nazwa with the name of the property that called.
        /// </summary>
        private void Ustaw<T>(ref T pole, T wartosc, [CallerMemberName] string nazwa = null)
        {
            if (EqualityComparer<T>.Default.Equals(pole, wartosc)) return;
            pole = wartosc;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
