using System;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    /// <summary>
    /// Cash on delivery and insurance of a shipment, as the source converters fill them in (amount
    /// and currency of each, and the insurance category). The DSV client in use sends no services,
    /// so these values stay with the list and do not reach the carrier.
    /// </summary>
    public partial class ListDsv
    {
        private decimal pobranie;
        private string walutaPobrania;
        private decimal ubezpieczenie;
        private string walutaUbezpieczenia;
        private KategoriaUbezpieczeniaDsv kategoriaUbezpieczenia;

        public decimal Pobranie
        {
            get => pobranie;
            set
            {
                if (pobranie == value) return;
                pobranie = value;
                OnPropertyChanged(nameof(Pobranie));
            }
        }

        public string WalutaPobrania
        {
            get => walutaPobrania;
            set
            {
                if (string.Equals(walutaPobrania, value, StringComparison.Ordinal)) return;
                walutaPobrania = value;
                OnPropertyChanged(nameof(WalutaPobrania));
            }
        }

        public decimal Ubezpieczenie
        {
            get => ubezpieczenie;
            set
            {
                if (ubezpieczenie == value) return;
                ubezpieczenie = value;
                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public string WalutaUbezpieczenia
        {
            get => walutaUbezpieczenia;
            set
            {
                if (string.Equals(walutaUbezpieczenia, value, StringComparison.Ordinal)) return;
                walutaUbezpieczenia = value;
                OnPropertyChanged(nameof(WalutaUbezpieczenia));
            }
        }

        public KategoriaUbezpieczeniaDsv KategoriaUbezpieczenia
        {
            get => kategoriaUbezpieczenia;
            set
            {
                if (kategoriaUbezpieczenia == value) return;
                kategoriaUbezpieczenia = value;
                OnPropertyChanged(nameof(KategoriaUbezpieczenia));
            }
        }
    }
}
