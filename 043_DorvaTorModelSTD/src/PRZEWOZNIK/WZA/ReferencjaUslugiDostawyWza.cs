/*
 * Stores a light reference to a delivery service: its id, service code, name, carrier id, a
 * marketplace text and a cash-on-delivery flag, with change notification on each property.
 * Aktualizuj refreshes such a reference in place from a newer one with the same id. CzyTakaSama
 * compares two references field by field, and the formatting methods build display labels from the
 * name, marketplaces and id.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [System.Serializable]
    public class ReferencjaUslugiDostawyWza : INotifyPropertyChanged
    {
        public ReferencjaUslugiDostawyWza() { }

        public string IdUslugi
        {
            get => _idUslugi;
            set
            {
                if (string.Equals(_idUslugi, value)) return;
                _idUslugi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUslugi)));
            }
        }
        public string Usluga
        {
            get => _usluga;
            set
            {
                if (string.Equals(_usluga, value)) return;
                _usluga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Usluga)));
            }
        }

        public string NazwaUslugi
        {
            get => _nazwaUslugi;
            set
            {
                if (string.Equals(_nazwaUslugi, value)) return;
                _nazwaUslugi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaUslugi)));
            }
        }

        public string IdPrzewoznika
        {
            get => _idPrzewoznika;
            set
            {
                if (string.Equals(_idPrzewoznika, value)) return;
                _idPrzewoznika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPrzewoznika)));
            }
        }

        public string MarketPlaces
        {
            get => _marketPlaces;
            set
            {
                if (string.Equals(_marketPlaces, value)) return;
                _marketPlaces = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MarketPlaces)));
            }
        }

        public bool CzyPobranie
        {
            get => _czyPobranie;
            set
            {
                if (_czyPobranie == value) return;
                _czyPobranie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPobranie)));
            }
        }

        /// <summary>
        /// Gives the same text as GetNazwaMarketId: for NazwaUslugi "X", MarketPlaces "a, b" and
        /// IdUslugi "7" it yields "X (a, b - 7)".
        /// </summary>
        public override string ToString()
        {
            return $"{NazwaUslugi} ({MarketPlaces} - {IdUslugi})";
        }

        public void Aktualizuj(ReferencjaUslugiDostawyWza nowa)
        {
            // IdUslugi acts as the identity, so an update from a reference with a different id
            // throws ArgumentException before any field changes. A null nowa throws
            // NullReferenceException here.
            if(this.IdUslugi != nowa.IdUslugi ) throw new System.ArgumentException($"Próba aktualizacji referencji usługi WZA o id {IdUslugi} inną usługą ({nowa.IdUslugi})");
            // Each assignment goes through its setter, so PropertyChanged fires only for the
            // fields whose values actually differ.
            this.Usluga = nowa.Usluga;
            this.NazwaUslugi = nowa.NazwaUslugi;
            this.IdPrzewoznika = nowa.IdPrzewoznika;
            this.MarketPlaces = nowa.MarketPlaces;
            this.CzyPobranie = nowa.CzyPobranie;
        }

        public bool CzyTakaSama(ReferencjaUslugiDostawyWza inna)
        {
            // Usluga takes no part in the comparison, so two references that differ only in Usluga
            // count as the same.
            if (this.IdUslugi == inna.IdUslugi &&
                this.NazwaUslugi == inna.NazwaUslugi &&
                this.IdPrzewoznika == inna.IdPrzewoznika &&
                this.CzyPobranie == inna.CzyPobranie &&
                this.MarketPlaces == inna.MarketPlaces)
                return true;
            return false;
        }

        /// <summary>
        /// Leaves out the id, so the example above gives "X (a, b)".
        /// </summary>
        public string GetNazwaMarket()
        {
            return $"{NazwaUslugi} ({MarketPlaces})";
        }

        public string GetNazwaMarketId()
        {
            return $"{NazwaUslugi} ({MarketPlaces} - {IdUslugi})";
        }

        private string _idUslugi;
        private string _usluga;
        private string _nazwaUslugi;
        private string _idPrzewoznika;
        private string _marketPlaces;
        private bool _czyPobranie;
        /// <summary>
        /// Handlers are not serialized, so after deserialization PropertyChanged is null until
        /// someone subscribes, and the ?.Invoke below copes with that.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
