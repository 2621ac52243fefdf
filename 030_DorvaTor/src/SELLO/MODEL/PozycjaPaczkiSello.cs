/*
 * Holds one item line of a package as a bindable, serializable object: product identifiers and
 * text, quantity, unit price and unit weight, plus the line's value and weight. Konwertuj builds
 * an instance from a DataRow by fixed column names, using 0 for DBNull numbers, and computes both
 * totals from the quantity once, at load time. Each setter does nothing when the value is equal
 * and otherwise raises PropertyChanged, so bindings only see real changes. The totals are stored,
 * not computed on read, so later changes to Liczba, CenaTowaru or WagaJednostkowa leave
 * WartoscPozycji and WagaPozycji as they were.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// Serialization covers the data fields only, because the event's backing field is marked
    /// NonSerialized below, so subscribers are not carried along with a copy.
    /// </summary>
    [Serializable]
    public class PozycjaPaczkiSello : INotifyPropertyChanged
    {
        int id;
        public int Id
        {
            get { return id; }
            set
            {
                // The equality check means assigning the same value raises no event, which keeps
                // bound views from refreshing needlessly.
                if (id == value) return;
                id = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        string symbolTowaru;
        public string SymbolTowaru
        {
            get { return symbolTowaru; }
            set
            {
                // The static string.Equals treats two nulls as equal and compares ordinally, so
                // null to null raises nothing, while a change in letter case does raise an event.
                if (string.Equals(symbolTowaru, value)) return;
                symbolTowaru = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolTowaru)));
            }
        }

        int idTowaru;
        public int IdTowaru
        {
            get { return idTowaru; }
            set
            {
                if (idTowaru == value) return;
                idTowaru = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdTowaru)));
            }
        }

        string opis;
        public string Opis
        {
            get { return opis; }
            set
            {
                if (string.Equals(opis, value)) return;
                opis = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value)) return;
                nazwa = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        decimal liczba;
        public decimal Liczba
        {
            get { return liczba; }
            set
            {
                // decimal.Equals compares numeric value, so assigning 1.00 over 1.0 counts as
                // equal; no event is raised and the stored value keeps its old scale.
                if (decimal.Equals(liczba, value)) return;
                liczba = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Liczba)));
            }
        }

        string ean;
        public string Ean
        {
            get { return ean; }
            set
            {
                if (string.Equals(ean, value)) return;
                ean = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Ean)));
            }
        }

        /// <summary>
        /// Every named column must exist in the row's table, or the indexer throws; a non-numeric
        /// value in an ID column makes Convert.ToInt32 throw.
        /// </summary>
        public static PozycjaPaczkiSello Konwertuj(DataRow wiersz)
        {
            PozycjaPaczkiSello pozycjaPaczki = new PozycjaPaczkiSello();
            pozycjaPaczki.Id = (wiersz["ID_POZYCJI"] != DBNull.Value) ? Convert.ToInt32(wiersz["ID_POZYCJI"]) : 0;
            pozycjaPaczki.IdTowaru = (wiersz["ID_TOWARU"] != DBNull.Value) ? Convert.ToInt32(wiersz["ID_TOWARU"]) : 0;
            // DBNull.ToString gives an empty string, so after conversion the four text properties
            // hold "" instead of null.
            pozycjaPaczki.SymbolTowaru = wiersz["SYMBOL_TOWARU"].ToString();
            pozycjaPaczki.Nazwa = wiersz["NAZWA_TOWARU"].ToString();
            pozycjaPaczki.Opis = wiersz["OPIS_TOWARU"].ToString();
            pozycjaPaczki.Ean = wiersz["EAN_TOWARU"].ToString();
            // Quantity goes through Convert.ToDecimal, so a fractional PC_ILOSC keeps its
            // fraction, and a null becomes 0.
            pozycjaPaczki.Liczba = (wiersz["PC_ILOSC"] != DBNull.Value) ? Convert.ToDecimal(wiersz["PC_ILOSC"]) : (decimal)0;
            pozycjaPaczki.CenaTowaru = (wiersz["CENA_TOWARU"] != DBNull.Value) ? Convert.ToDecimal(wiersz["CENA_TOWARU"]) : decimal.Zero;
            // Must run after both Liczba and CenaTowaru are set; for example, 2.5 × 4.00 gives
            // 10.000, because decimal multiplication adds the scales.
            pozycjaPaczki.WartoscPozycji = pozycjaPaczki.Liczba * pozycjaPaczki.CenaTowaru;
            pozycjaPaczki.WagaJednostkowa = (wiersz["WAGA_JEDNOSTKOWA"] != DBNull.Value) ? Convert.ToDecimal(wiersz["WAGA_JEDNOSTKOWA"]) : decimal.Zero;
            // Computed the same way as the value: 3 × 0.25 gives 0.75, and a missing unit weight
            // makes the line weight 0.
            pozycjaPaczki.WagaPozycji = pozycjaPaczki.Liczba * pozycjaPaczki.WagaJednostkowa;
            return pozycjaPaczki;
        }

        decimal cenaTowaru;
        public decimal CenaTowaru
        {
            get { return cenaTowaru; }
            set
            {
                if (decimal.Equals(cenaTowaru, value)) return;
                cenaTowaru = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(CenaTowaru)));
            }
        }

        decimal wartoscPozycji;
        public decimal WartoscPozycji
        {
            get { return wartoscPozycji; }
            set
            {
                if (decimal.Equals(wartoscPozycji, value)) return;
                wartoscPozycji = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscPozycji)));
            }
        }

        decimal wagaJednostkowa;
        public decimal WagaJednostkowa
        {
            get { return wagaJednostkowa; }
            set
            {
                if (decimal.Equals(wagaJednostkowa, value)) return;
                wagaJednostkowa = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WagaJednostkowa)));
            }
        }

        decimal wagaPozycji;
        public decimal WagaPozycji
        {
            get { return wagaPozycji; }
            set
            {
                if (decimal.Equals(wagaPozycji, value)) return;
                wagaPozycji = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WagaPozycji)));
            }
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, which is what keeps
        /// handlers out of serialization.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate into a local first means a handler removed between the null
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
