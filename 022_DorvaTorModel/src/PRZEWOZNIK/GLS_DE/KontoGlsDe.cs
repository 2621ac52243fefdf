/*
 * Holds one GLS Germany access account as a serializable, bindable object. Every property setter
 * goes through Ustaw, which stores the value and raises PropertyChanged only when it differs from
 * the current one. Each of the three addresses has a flag beside it. The flag and the address are
 * separate properties, so turning a flag off leaves the address in place until it is changed.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    using DorvaTor.ModelSTD.INTERFEJSY;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// One GLS Germany access account: the login to the API, the customer number and the sender,
    /// pickup and return addresses used on its shipments when their flags are set.
    /// </summary>
    [Serializable]
    public class KontoGlsDe : IKontoDostepowe, INotifyPropertyChanged
    {
        private string id;
        private string nazwa;
        private bool czyDomyslne;
        private string login;
        private string haslo;
        private string numerKlienta;
        private bool czyAlternatywnyAdresNadawcy;
        /// <summary>
        /// Created here, as are the pickup and return addresses below, so a new account never has a
        /// null address until a caller assigns one.
        /// </summary>
        private AdresGlsDe adresNadawcy = new AdresGlsDe();
        private bool czyAdresPodjecia;
        private AdresGlsDe adresPodjecia = new AdresGlsDe();
        private bool czyAdresZwrotu;
        private AdresGlsDe adresZwrotu = new AdresGlsDe();

        public string Id { get => id; set => Ustaw(ref id, value, nameof(Id)); }

        public string Nazwa { get => nazwa; set => Ustaw(ref nazwa, value, nameof(Nazwa)); }

        public bool CzyDomyslne { get => czyDomyslne; set => Ustaw(ref czyDomyslne, value, nameof(CzyDomyslne)); }

        public string Login { get => login; set => Ustaw(ref login, value, nameof(Login)); }

        public string Haslo { get => haslo; set => Ustaw(ref haslo, value, nameof(Haslo)); }

        public string NumerKlienta { get => numerKlienta; set => Ustaw(ref numerKlienta, value, nameof(NumerKlienta)); }

        public bool CzyAlternatywnyAdresNadawcy { get => czyAlternatywnyAdresNadawcy; set => Ustaw(ref czyAlternatywnyAdresNadawcy, value, nameof(CzyAlternatywnyAdresNadawcy)); }

        public AdresGlsDe AdresNadawcy { get => adresNadawcy; set => Ustaw(ref adresNadawcy, value, nameof(AdresNadawcy)); }

        public bool CzyAdresPodjecia { get => czyAdresPodjecia; set => Ustaw(ref czyAdresPodjecia, value, nameof(CzyAdresPodjecia)); }

        public AdresGlsDe AdresPodjecia { get => adresPodjecia; set => Ustaw(ref adresPodjecia, value, nameof(AdresPodjecia)); }

        public bool CzyAdresZwrotu { get => czyAdresZwrotu; set => Ustaw(ref czyAdresZwrotu, value, nameof(CzyAdresZwrotu)); }

        public AdresGlsDe AdresZwrotu { get => adresZwrotu; set => Ustaw(ref adresZwrotu, value, nameof(AdresZwrotu)); }

        /// <summary>
        /// Kept out of serialization, so handlers subscribed to an account are not written with it.
        /// After deserialization the event has no handlers, which the null-conditional call in
        /// Ustaw allows.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Ustaw<T>(ref T pole, T wartosc, string nazwaWlasciwosci)
        {
            // Uses the default equality of T: ordinal for strings, value for bools, and the Equals
            // that AdresGlsDe has for addresses. Assigning an equal value therefore changes
            // nothing and raises nothing.
            if (EqualityComparer<T>.Default.Equals(pole, wartosc))
            {
                return;
            }

            pole = wartosc;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
