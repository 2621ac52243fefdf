/*
 * Two serializable data holders that notify listeners when a property changes. One describes a
 * single settlement entry: document ids and numbers, amounts and counterparty. The other wraps
 * such an entry together with the shipment rows assigned to it. Przelicz folds those rows into
 * totals, a joined string of shipment numbers and a count, then compares the entry's Wartosc with
 * the paid total to pick a status and its description. Rozrachunek must be set before Przelicz is
 * called, and Przelicz has to be called again after the rows change, because nothing recalculates
 * the totals on its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.POBRANIA
{
   /// <summary>
   /// Pairs one settlement entry with the shipment rows matched to it. SumaPobran, SumaWplat,
   /// NumeryListow, LiczbaListow, Status and StatusOpis are only derived values: they hold whatever
   /// the last Przelicz call computed.
   /// </summary>
   [Serializable]
    public class RozrachunekDoRozliczeniaSubiektGt : INotifyPropertyChanged
    {
        private RozrachunekSubiektGt _rozrachunek;
        private decimal _sumaPobran;
        private StatusRozliczeniaPobraniaSubiektGt _status;
        private string _statusOpis;
        private decimal _sumaWplat;
        private int _liczbaListow;
        private string _numeryListow;
        /// <summary>
        /// Adding or removing items in this list raises no PropertyChanged event; only replacing
        /// the whole list through the property does.
        /// </summary>
        private List<DaneRozliczeniaPrzesylki> _listyDlaDokumentow;
        public RozrachunekDoRozliczeniaSubiektGt()
        {
            // Starting with an empty list lets Przelicz run on a new instance, with both sums and
            // the count coming out as 0.
            ListyDlaDokumentow = new List<DaneRozliczeniaPrzesylki>();
        }

        public RozrachunekSubiektGt Rozrachunek
        {
            get => _rozrachunek;
            set
            {
                // RozrachunekSubiektGt does not override Equals, so this is a reference check.
                // Assigning the same instance again stays silent, while a different instance with
                // identical data still raises the event.
                if (Equals(_rozrachunek, value)) return;
                _rozrachunek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rozrachunek)));
            }
        }

        public decimal SumaPobran
        {
            get => _sumaPobran;
            set
            {
                // decimal.Equals compares numeric value regardless of scale, so changing 10.0m to
                // 10.00m raises no event.
                if (decimal.Equals(_sumaPobran, value)) return;
                _sumaPobran = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SumaPobran)));
            }
        }

        public StatusRozliczeniaPobraniaSubiektGt Status
        {
            get => _status;
            set
            {
                if (_status == value) return;
                _status = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public string StatusOpis
        {
            get => _statusOpis;
            set
            {
                // Uses an ordinal, case-sensitive comparison, so a change in letter case alone
                // still notifies; null replaced by null does not.
                if (string.Equals(_statusOpis, value, StringComparison.Ordinal)) return;
                _statusOpis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StatusOpis)));
            }
        }

        public decimal SumaWplat
        {
            get => _sumaWplat;
            set
            {
                if (decimal.Equals(_sumaWplat, value)) return;
                _sumaWplat = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SumaWplat)));
            }
        }

        public int LiczbaListow
        {
            get => _liczbaListow;
            set
            {
                if (_liczbaListow == value) return;
                _liczbaListow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaListow)));
            }
        }

        public string NumeryListow
        {
            get => _numeryListow;
            set
            {
                if (string.Equals(_numeryListow, value, StringComparison.Ordinal)) return;
                _numeryListow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeryListow)));
            }
        }

        public List<DaneRozliczeniaPrzesylki> ListyDlaDokumentow
        {
            get => _listyDlaDokumentow;
            set
            {
                // Same reference check as Rozrachunek: setting the list it already holds raises
                // nothing, even if its contents were changed in between.
                if (Equals(_listyDlaDokumentow, value)) return;
                _listyDlaDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListyDlaDokumentow)));
            }
        }

        /// <summary>
        /// Recomputes every derived property from ListyDlaDokumentow and Rozrachunek.Wartosc. Each
        /// assignment goes through its setter, so listeners are notified only for values that
        /// actually changed.
        /// </summary>
        public void Przelicz()
        {
            // Example: rows with RozliczonaKwotaPobrania 100 and 50 and KwotaPobrania 100 and 60
            // give SumaWplat 150 and SumaPobran 160.
            SumaWplat = ListyDlaDokumentow.Sum(x => x.RozliczonaKwotaPobrania);
            SumaPobran = ListyDlaDokumentow.Sum(x => x.KwotaPobrania);
            List<string> nrs = ListyDlaDokumentow.Select(x => x.NumerListu).ToList();
            // Shipment numbers are joined in list order with "; " as the separator.
            NumeryListow = Laczenie.ZlaczStringi(nrs, "; ");
            LiczbaListow = ListyDlaDokumentow.Count;
            // The status depends only on Wartosc and SumaWplat; SumaPobran plays no part. For
            // example, Wartosc 0 gives Rozliczone, Wartosc 150 with SumaWplat 150 gives
            // DoRozliczenia, and Wartosc 150 with SumaWplat 140 gives Rozbieznosc. Any negative
            // Wartosc also ends in Rozbieznosc.
            if (Rozrachunek.Wartosc == decimal.Zero)
            {
                Status = StatusRozliczeniaPobraniaSubiektGt.Rozliczone;
            }
            else if (Rozrachunek.Wartosc > decimal.Zero && Rozrachunek.Wartosc == SumaWplat)
            {
                Status = StatusRozliczeniaPobraniaSubiektGt.DoRozliczenia;
            }
            else
            {
                Status = StatusRozliczeniaPobraniaSubiektGt.Rozbieznosc;
            }
            // Set after Status is final, so the description always matches the status chosen
            // above.
            StatusOpis = Status.GetOpisAlboWartosc();
        }
        #region INotifyPropertyChanged

        /// <inheritdoc />
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Enables a notification event on a property’s setter.</summary>
        /// <param name="eventArgs">A class, set up with the property, that passes event data to a component bound to a data source.</param>   
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means the null check and the call use the same
            // value, even if a subscriber detaches in between.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }

    /// <summary>
    /// A single settlement entry as a flat set of ids, document numbers, amounts and counterparty
    /// data. It has no logic of its own beyond change notification.
    /// </summary>
    [Serializable]
    public class RozrachunekSubiektGt : INotifyPropertyChanged
    {
        private long _id;
        /// <summary>
        /// Stored as given; the setter does not check or convert it.
        /// </summary>
        private DateTime _dataPowstania;
        private long _idDokumentuHandlowego;
        private string _numerDokumentuHandlowego;
        private decimal _wartoscPierwotna;
        /// <summary>
        /// Wartosc is the amount that Przelicz in the wrapper class compares with the paid total.
        /// WartoscPierwotna is not read anywhere in this code.
        /// </summary>
        private decimal _wartosc;
        private string _tytulem;
        private long _idDokumentuZrodlowego;
        private string _numerDokumentuZrodlowego;
        private long _idAdresu;
        private string _symbolKontrahenta;
        private string _nazwaKontrahenta;

        public RozrachunekSubiektGt()
        {
        }

        public long Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public DateTime DataPowstania
        {
            get => _dataPowstania;
            set
            {
                // DateTime equality compares ticks only, so changing just the Kind of the same
                // moment raises no event.
                if (DateTime.Equals(_dataPowstania, value)) return;
                _dataPowstania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataPowstania)));
            }
        }

        public long IdDokumentuHandlowego
        {
            get => _idDokumentuHandlowego;
            set
            {
                if (_idDokumentuHandlowego == value) return;
                _idDokumentuHandlowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentuHandlowego)));
            }
        }

        public string NumerDokumentuHandlowego
        {
            get => _numerDokumentuHandlowego;
            set
            {
                if (string.Equals(_numerDokumentuHandlowego, value, StringComparison.Ordinal)) return;
                _numerDokumentuHandlowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentuHandlowego)));
            }
        }

        public decimal WartoscPierwotna
        {
            get => _wartoscPierwotna;
            set
            {
                if (decimal.Equals(_wartoscPierwotna, value)) return;
                _wartoscPierwotna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscPierwotna)));
            }
        }

        public decimal Wartosc
        {
            get => _wartosc;
            set
            {
                if (decimal.Equals(_wartosc, value)) return;
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        public string Tytulem
        {
            get => _tytulem;
            set
            {
                if (string.Equals(_tytulem, value, StringComparison.Ordinal)) return;
                _tytulem = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tytulem)));
            }
        }

        public long IdDokumentuZrodlowego
        {
            get => _idDokumentuZrodlowego;
            set
            {
                if (_idDokumentuZrodlowego == value) return;
                _idDokumentuZrodlowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentuZrodlowego)));
            }
        }

        public string NumerDokumentuZrodlowego
        {
            get => _numerDokumentuZrodlowego;
            set
            {
                if (string.Equals(_numerDokumentuZrodlowego, value, StringComparison.Ordinal)) return;
                _numerDokumentuZrodlowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentuZrodlowego)));
            }
        }

        public long IdAdresu
        {
            get => _idAdresu;
            set
            {
                if (_idAdresu == value) return;
                _idAdresu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAdresu)));
            }
        }

        public string SymbolKontrahenta
        {
            get => _symbolKontrahenta;
            set
            {
                if (string.Equals(_symbolKontrahenta, value, StringComparison.Ordinal)) return;
                _symbolKontrahenta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolKontrahenta)));
            }
        }

        public string NazwaKontrahenta
        {
            get => _nazwaKontrahenta;
            set
            {
                if (string.Equals(_nazwaKontrahenta, value, StringComparison.Ordinal)) return;
                _nazwaKontrahenta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaKontrahenta)));
            }
        }

        #region INotifyPropertyChanged

        /// <inheritdoc />
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Enables a notification event on a property’s setter.</summary>
        /// <param name="eventArgs">A class, set up with the property, that passes event data to a component bound to a data source.</param>   
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
