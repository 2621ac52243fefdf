/*
 * Adds the Schenker product type to the shared shipment data as a property that notifies on
 * change. Its setter raises PropertyChanged through the base class's OnPropertyChanged only when
 * the enum value actually differs.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Przesyłka Schenker na liście historii; typ produktu wskazuje wzór wydruku.
    /// </summary>
    [Serializable]
    public class WyswietlanyListSchenker : DaneNadania
    {
        private TypProduktuSchenker _typProduktu;

        public TypProduktuSchenker TypProduktu
        {
            get => _typProduktu;
            set
            {
                if (_typProduktu == value) return;
                _typProduktu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypProduktu)));
            }
        }
    }
}
