/*
 * Holds a GEIS courier order: Kanal, PodjecieOd and PodjecieDo, the package count, the total
 * weight, the contact data and Uwagi. It raises PropertyChanged whenever a setter stores a
 * different value. Each setter compares the new value using its type's own equality, returns early
 * on a match, and otherwise stores it and forwards a preset PropertyChangedEventArgs. NaPodstawie
 * builds a new order from a stored default, moving its times onto today's date. Subscribers sit in
 * a [NonSerialized] delegate field, so a deserialized copy starts with none.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    /// <summary>
    /// Klasa opisuje dane zamówienia kuriera z reprezentowanie dla przewoźnika GEIS
    /// </summary>
	[Serializable]
    public class ZamowienieKurieraGeis : INotifyPropertyChanged
    {
        private KanalDystrybucjiGeis _kanal;

        private DateTime _podjecieOd;
        private DateTime? _podjecieDo;

        private int _liczbaOpakowan;
        private decimal _calkowitaWaga;
        private KontaktGeis _daneKontaktowe;
        private string _uwagi;

        // Definicja zdarzenia, ktore informuje o zmianie atrybutu
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// New orders start with an empty KontaktGeis, so DaneKontaktowe is not null, and with the
        /// Parcel channel.
        /// </summary>
        public ZamowienieKurieraGeis()
        {
            DaneKontaktowe = new KontaktGeis();

            Kanal = KanalDystrybucjiGeis.Parcel;
        }

        public KanalDystrybucjiGeis Kanal
        {
            get { return this._kanal; }
            set
            {
                if (this._kanal == value)
                    return;

                this._kanal = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Kanal);
            }
        }

        public DateTime PodjecieOd
        {
            get { return this._podjecieOd; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so the same clock time
                // tagged Local and then Utc counts as unchanged.
                if (DateTime.Equals(this._podjecieOd, value))
                    return;

                this._podjecieOd = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.PodjecieOd);
            }
        }

        public DateTime? PodjecieDo
        {
            get { return this._podjecieDo; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against any value as
                // different, so clearing a set end time raises the event.
                if (Nullable.Equals(this._podjecieDo, value))
                    return;

                this._podjecieDo = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.PodjecieDo);
            }
        }

        public int LiczbaOpakowan
        {
            get { return this._liczbaOpakowan; }
            set
            {
                if (this._liczbaOpakowan == value)
                    return;

                this._liczbaOpakowan = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.LiczbaOpakowan);
            }
        }

        public decimal CalkowitaWaga
        {
            get { return this._calkowitaWaga; }
            set
            {
                // decimal.Equals compares numeric value, so changing 2.5m to 2.50m raises no event
                // even though the scale differs.
                if (decimal.Equals(this._calkowitaWaga, value))
                    return;

                this._calkowitaWaga = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.CalkowitaWaga);
            }
        }

        public KontaktGeis DaneKontaktowe
        {
            get { return this._daneKontaktowe; }
            set
            {
                if (object.Equals(this._daneKontaktowe, value))
                    return;

                this._daneKontaktowe = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.DaneKontaktowe);
            }
        }

        public string Uwagi
        {
            get { return this._uwagi; }
            set
            {
                if (string.Equals(this._uwagi, value, StringComparison.Ordinal))
                    return;

                this._uwagi = value;
                this.ForwardPropertyChanged(ArgumentyZdarzen.Uwagi);
            }
        }

        /// <summary>
        /// Metoda zwraca nowe zamówienie kuriera przygotowane na podstawie
        /// domyślnego. Razem z wszystkimi właściwościami zamówienia domyślnego
        /// </summary>
        /// <param name="domyslne">Zamówienie kuriera domyślne</param>
        /// <returns>Nowe zamówienie kuriera na dziś</returns>
        /// <exception cref="ArgumentNullException">Wyjątek rzucany jest, gdy argument jest null</exception>
        public static ZamowienieKurieraGeis NaPodstawie(ZamowienieKurieraGeis domyslne)
        {
            // Null is rejected up front, because every later step reads from domyslne.
            if (domyslne == null)
                throw new ArgumentNullException("domyslne");

            var zamowienie = new ZamowienieKurieraGeis();
            zamowienie.Kanal = domyslne.Kanal;
            // A non-null contact is shared by reference with domyslne, so editing it on the new
            // order also changes the default; only a null contact is replaced by a fresh
            // KontaktGeis.
            zamowienie.DaneKontaktowe = domyslne.DaneKontaktowe ?? new KontaktGeis();
            // Only the hour and minute carry over: a default of 09:30:45 on any date becomes today
            // at 09:30:00, dropping the seconds and the original date.
            zamowienie.PodjecieOd = DateTime.Today.AddHours(domyslne.PodjecieOd.Hour).AddMinutes(domyslne.PodjecieOd.Minute);

            // When the default has no end time, PodjecieDo keeps the null it has on a new
            // instance.
            if (domyslne.PodjecieDo != null)
                zamowienie.PodjecieDo = DateTime.Today.AddHours(((DateTime)domyslne.PodjecieDo).Hour).AddMinutes(((DateTime)domyslne.PodjecieDo).Minute);

            zamowienie.LiczbaOpakowan = domyslne.LiczbaOpakowan;
            zamowienie.CalkowitaWaga = domyslne.CalkowitaWaga;
            zamowienie.Uwagi = domyslne.Uwagi;

            return zamowienie;
        }

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;

                do
                {
                    // CompareExchange stores the combined delegate only if the field still holds
                    // the snapshot; otherwise the loop retries with the newer value it returns.
                    oldHandler = handler;

                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);

                } while (handler != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;

                do
                {
                    oldHandler = handler;

                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);

                } while (handler != oldHandler);
            }
        }

        protected void ForwardPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once means an unsubscribe on another thread, between the check and
            // the call, cannot null the delegate being invoked.
            PropertyChangedEventHandler handler = _propertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion PropertyChanged
    }
}
