/*
 * Extends a GLS address with a phone number and a contact person, and builds such an address from
 * a plain one. UtworzNaPodstawie copies the seven base address fields into a new instance. Both
 * new properties store their value and then call RaisePropertyChanged, but only when the value
 * actually changes.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    [Serializable]
    public class AdresZKontaktemGls : AdresGls
    {
        public AdresZKontaktemGls() : base() { }
        /// <summary>
        /// Telefon and OsobaKontaktowa stay null on the copy and must be set afterwards. A null
        /// source throws NullReferenceException when its first field is read.
        /// </summary>
        public static AdresZKontaktemGls UtworzNaPodstawie(AdresGls adresGlssNadawcy)
        {
            return new AdresZKontaktemGls() {
                Nazwa1 = adresGlssNadawcy.Nazwa1, Nazwa2 = adresGlssNadawcy.Nazwa2, Nazwa3 = adresGlssNadawcy.Nazwa3,
                KodKraju = adresGlssNadawcy.KodKraju, KodPocztowy = adresGlssNadawcy.KodPocztowy, Miasto = adresGlssNadawcy.Miasto,
                Ulica = adresGlssNadawcy.Ulica
            };
        }

        private string _telefon;
        public string Telefon
        {
            get
            {
                return this._telefon;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so "abc" to "ABC" counts as a change,
                // while null to null raises nothing.
                if (string.Equals(this._telefon, value, StringComparison.Ordinal))
                {
                    return;
                }
               
                this._telefon = value;
                this.RaisePropertyChanged(jq.Telefon);
            }
        }


        private string _osobaKontaktowa;
        public string OsobaKontaktowa
        {
            get
            {
                return this._osobaKontaktowa;
            }
            set
            {
                // Same rule as Telefon: only a real ordinal change stores the value and notifies.
                if (string.Equals(this._osobaKontaktowa, value, StringComparison.Ordinal))
                {
                    return;
                }
              
                this._osobaKontaktowa = value;
                this.RaisePropertyChanged(jq.OsobaKontaktowa);
            }
        }


    }
}
