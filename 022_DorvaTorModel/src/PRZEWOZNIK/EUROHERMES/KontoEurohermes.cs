/*
 * Keeps one Eurohermes access account and raises PropertyChanged when one of its values changes.
 * Each setter hands its field and its own name to Ustaw, which skips equal values. The event field
 * is NonSerialized, so subscribers are not serialized with the account.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// One Eurohermes access account: the API login and the sender data put on its shipments.
    /// </summary>
    [Serializable]
    public class KontoEurohermes : IKontoDostepowe, INotifyPropertyChanged
    {
        private string id;
        private string nazwa;
        private bool czyDomyslne;
        private string login;
        private string haslo;
        /// <summary>
        /// Initialised at the field, so every new account has a sender record instead of null.
        /// </summary>
        private NadawcaEurohermes daneNadawcy = new NadawcaEurohermes();

        public string Id { get => id; set => Ustaw(ref id, value, nameof(Id)); }

        public string Nazwa { get => nazwa; set => Ustaw(ref nazwa, value, nameof(Nazwa)); }

        public bool CzyDomyslne { get => czyDomyslne; set => Ustaw(ref czyDomyslne, value, nameof(CzyDomyslne)); }

        public string Login { get => login; set => Ustaw(ref login, value, nameof(Login)); }

        public string Haslo { get => haslo; set => Ustaw(ref haslo, value, nameof(Haslo)); }

        public NadawcaEurohermes DaneNadawcy { get => daneNadawcy; set => Ustaw(ref daneNadawcy, value, nameof(DaneNadawcy)); }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name comes from nameof at each setter, so renaming a property keeps its notice in
        /// step.
        /// </summary>
        private void Ustaw<T>(ref T pole, T wartosc, string nazwaWlasciwosci)
        {
            if (EqualityComparer<T>.Default.Equals(pole, wartosc))
            {
                return;
            }

            pole = wartosc;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
