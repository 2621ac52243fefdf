/*
 * Stores one other-carrier account as a serializable, bindable object. Ustaw compares values with
 * the default equality of T and raises PropertyChanged only when a value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    /// <summary>
    /// Konto innego przewoźnika: nazwa i dane nadawcy wstawiane do listów.
    /// </summary>
    [Serializable]
    public class KontoInnegoPrzewoznika : IKontoDostepowe, INotifyPropertyChanged
    {
        private string _id;
        private string _nazwa;
        private bool _czyDomyslne;
        private KontrahentInnegoPrzewoznika _daneNadawcy;

        public KontoInnegoPrzewoznika()
        {
            // Goes through the setter, so a new account never starts with null sender data. No
            // handler can be attached yet, so nothing is notified.
            DaneNadawcy = new KontrahentInnegoPrzewoznika();
        }

        public string Id { get => _id; set => Ustaw(ref _id, value); }
        public string Nazwa { get => _nazwa; set => Ustaw(ref _nazwa, value); }
        public bool CzyDomyslne { get => _czyDomyslne; set => Ustaw(ref _czyDomyslne, value); }
        public KontrahentInnegoPrzewoznika DaneNadawcy { get => _daneNadawcy; set => Ustaw(ref _daneNadawcy, value); }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The compiler fills nazwa with the calling property's name, so setters pass no name
        /// string.
        /// </summary>
        private void Ustaw<T>(ref T pole, T wartosc, [CallerMemberName] string nazwa = null)
        {
            if (EqualityComparer<T>.Default.Equals(pole, wartosc)) return;
            pole = wartosc;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
