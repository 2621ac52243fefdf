/*
 * Holds one shipment's data as change-notifying properties on top of DaneNadania, including the
 * nested AdresGlsHu addresses and the UslugiGlsHu service set. Each setter compares the new value
 * with the stored one and returns early on a match; otherwise it stores the value and calls
 * OnPropertyChanged. The Get methods at the end give a flat, read-only view of the entry: parcel
 * count, amount, recipient address text and description. GetAdresOdbiorcy is the only one that
 * replaces a missing value with an empty string.
 */
using System;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    [Serializable()]
    public class WyswietlanyListGlsHu : DaneNadania, IListGlsHuWspolneDane, IPozycjaZestawienia
    {
        /// <summary>
        /// Id and IdGls are separate integers, and both start at 0 until they are assigned.
        /// </summary>
        private int _Id;
        private int _IdGls;
        private string _Zawartosc;
        private int _LiczbaPaczek;
        private string _NumerReferencyjny;
        private decimal _KwotaPobrania;
        private string _WalutaPobrania;
        private string _ReferencjaPobrania;
        /// <summary>
        /// CzyDataPodjecia is a switch kept apart from DataPodjecia. The date keeps its value,
        /// DateTime.MinValue by default, whether or not the switch is on.
        /// </summary>
        private bool _CzyDataPodjecia;
        private DateTime _DataPodjecia;
        private AdresGlsHu _AdresPodjecia;
        private AdresGlsHu _Odbiorca;
        private UslugiGlsHu _Uslugi;

        public int Id
        {
            get { return this._Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                OnPropertyChanged(jq.Id);
            }
        }

        public int IdGls
        {
            get { return this._IdGls; }
            set
            {
                if (_IdGls == value) return;
                _IdGls = value;
                OnPropertyChanged(jq.IdGls);
            }
        }

        public string Zawartosc
        {
            get { return this._Zawartosc; }
            set
            {
                if (string.Equals(_Zawartosc, value)) return;
                _Zawartosc = value;
                OnPropertyChanged(jq.Zawartosc);
            }
        }

        public int LiczbaPaczek
        {
            get { return this._LiczbaPaczek; }
            set
            {
                if (_LiczbaPaczek == value) return;
                _LiczbaPaczek = value;
                OnPropertyChanged(jq.LiczbaPaczek);
            }
        }

        public string NumerReferencyjny
        {
            get { return this._NumerReferencyjny; }
            set
            {
                if (string.Equals(_NumerReferencyjny, value)) return;
                _NumerReferencyjny = value;
                OnPropertyChanged(jq.NumerReferencyjny);
            }
        }

        public decimal KwotaPobrania
        {
            get { return this._KwotaPobrania; }
            set
            {
                // Compares numerically, so 10.0m and 10.00m count as the same amount and raise no
                // event.
                if (decimal.Equals(_KwotaPobrania, value)) return;
                _KwotaPobrania = value;
                OnPropertyChanged(jq.KwotaPobrania);
            }
        }

        public string WalutaPobrania
        {
            get { return this._WalutaPobrania; }
            set
            {
                if (string.Equals(_WalutaPobrania, value)) return;
                _WalutaPobrania = value;
                OnPropertyChanged(jq.WalutaPobrania);
            }
        }

        public string ReferencjaPobrania
        {
            get { return this._ReferencjaPobrania; }
            set
            {
                if (string.Equals(_ReferencjaPobrania, value)) return;
                _ReferencjaPobrania = value;
                OnPropertyChanged(jq.ReferencjaPobrania);
            }
        }

        public bool CzyDataPodjecia
        {
            get { return this._CzyDataPodjecia; }
            set
            {
                if (_CzyDataPodjecia == value) return;
                _CzyDataPodjecia = value;
                OnPropertyChanged(jq.CzyDataPodjecia);
            }
        }

        public DateTime DataPodjecia
        {
            get { return this._DataPodjecia; }
            set
            {
                if (DateTime.Equals(_DataPodjecia, value)) return;
                _DataPodjecia = value;
                OnPropertyChanged(jq.DataPodjecia);
            }
        }

        public AdresGlsHu AdresPodjecia
        {
            get { return this._AdresPodjecia; }
            set
            {
                // object.Equals first checks for the same reference or for nulls, then calls
                // AdresGlsHu's Equals. Editing a field inside the current address never passes
                // through this setter, so it raises no AdresPodjecia event.
                if (object.Equals(_AdresPodjecia, value)) return;
                _AdresPodjecia = value;
                OnPropertyChanged(jq.AdresPodjecia);
            }
        }

        public AdresGlsHu Odbiorca
        {
            get { return this._Odbiorca; }
            set
            {
                // The same comparison is used for the recipient, so replacing the address with
                // null notifies only when one was set before.
                if (object.Equals(_Odbiorca, value)) return;
                _Odbiorca = value;
                OnPropertyChanged(jq.Odbiorca);
            }
        }

        public UslugiGlsHu Uslugi
        {
            get { return this._Uslugi; }
            set
            {
                // UslugiGlsHu does not override Equals, so only assigning the very same instance
                // is skipped. Changes made inside the service object raise its own
                // PropertyChanged, not an Uslugi notification here.
                if (object.Equals(_Uslugi, value)) return;
                _Uslugi = value;
                OnPropertyChanged(jq.Uslugi);
            }
        }

        //#############################################################################################

        public int GetLiczbaPodpaczek()
        {
            // Returns LiczbaPaczek as stored, with no lower bound, so a new entry reports 0.
            return this.LiczbaPaczek;
        }

        public decimal GetKwotaPobrania()
        {
            return this.KwotaPobrania;
        }

        public string GetAdresOdbiorcy()
        {
            // Two guards give callers non-null text: a missing recipient yields an empty string,
            // and so does a null from GetAdres.
            if (Odbiorca == null) return string.Empty;

            return this.Odbiorca.GetAdres() ?? string.Empty;
        }

        public string GetOpis()
        {
            // Returns Zawartosc unchanged, so it is null until it is set, unlike the address
            // getter above.
            return this.Zawartosc;
        }
    }
}
