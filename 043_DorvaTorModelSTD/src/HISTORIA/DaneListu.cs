/*
 * Holds one history record whose property setters store a new value and then raise
 * PropertyChanged, but only when the value actually differs. Subscriptions go through an event
 * whose add and remove retry a compare-and-swap until no other thread has changed the handler in
 * between. GetLinkTrackingu reads two of the stored properties. It returns the saved tracking
 * address or builds one from NumerListu and MetodaEksportu.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.HISTORIA
{
    /// <summary>
    /// The handler field is excluded from serialization, so a deserialized copy keeps all property
    /// values but starts with no subscribers.
    /// </summary>
    [Serializable]
    public class DaneListu : INotifyPropertyChanged
    {
        #region Konstruktory
        public DaneListu()
        {
        }
        #endregion Konstruktory

        #region Wlasciwosci
        /// <summary>
        /// Setter pattern shared by every property here: compare with the stored value and return
        /// early when equal, otherwise assign first and notify second. Because of that order, a
        /// handler that reads the property already sees the new value.
        /// </summary>
        private int _Id;
        public int Id
        {
            get { return this._Id; }
            set
            {
                if (this._Id == value)
                    return;
                this._Id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private DaneZrodla _Zrodlo;
        public DaneZrodla Zrodlo
        {
            get { return this._Zrodlo; }
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise defers to the
                // current value's Equals, so whether an event fires depends on how DaneZrodla
                // defines equality.
                if (Equals(this._Zrodlo, value))
                    return;
                this._Zrodlo = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zrodlo)));
            }
        }

        private string _NumerListu;
        public string NumerListu
        {
            get { return this._NumerListu; }
            set
            {
                // Ordinal comparison is case-sensitive and treats null and "" as different, so
                // null to "" raises an event while "A" to "A" does not.
                if (String.Equals(this._NumerListu, value, StringComparison.Ordinal))
                    return;
                this._NumerListu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerListu)));
            }
        }

        private string _NumerZamkniecia;
        public string NumerZamkniecia
        {
            get { return this._NumerZamkniecia; }
            set
            {
                if (String.Equals(this._NumerZamkniecia, value, StringComparison.Ordinal))
                    return;
                this._NumerZamkniecia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZamkniecia)));
            }
        }

        private DateTime _DataEksportu;
        public DateTime DataEksportu
        {
            get { return this._DataEksportu; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind is skipped and the stored Kind stays as it was.
                if (DateTime.Equals(this._DataEksportu, value))
                    return;
                this._DataEksportu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataEksportu)));
            }
        }

        private DateTime _DataZamkniecia;
        public DateTime DataZamkniecia
        {
            get { return this._DataZamkniecia; }
            set
            {
                if (DateTime.Equals(this._DataZamkniecia, value))
                    return;
                this._DataZamkniecia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataZamkniecia)));
            }
        }

        private MetodaEksportuEnum _MetodaEksportu;
        public MetodaEksportuEnum MetodaEksportu
        {
            get { return this._MetodaEksportu; }
            set
            {
                if (this._MetodaEksportu == value)
                    return;
                this._MetodaEksportu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MetodaEksportu)));
            }
        }

        private string _UrlTrackingu;
        public string UrlTrackingu
        {
            get { return this._UrlTrackingu; }
            set
            {
                if (String.Equals(this._UrlTrackingu, value, StringComparison.Ordinal))
                    return;
                this._UrlTrackingu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UrlTrackingu)));
            }
        }
        #endregion Wlasciwosci

        #region Metody
        /// <summary>
        /// Returns UrlTrackingu when it holds any non-whitespace text; for null, empty or
        /// whitespace-only values it falls back to the generator. Example: UrlTrackingu "   " with
        /// NumerListu "123" returns DoWWW("123", MetodaEksportu).
        /// </summary>
        public string GetLinkTrackingu()
        {
            if (!String.IsNullOrWhiteSpace(this.UrlTrackingu))
                return this.UrlTrackingu;

            return TrackingLinkGenerator.DoWWW(this.NumerListu, this.MetodaEksportu);
        }
        #endregion Metody

        #region INotifyPropertyChange
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedHandler;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Delegates are immutable, so Combine builds a new list from this snapshot instead
                // of changing the shared one.
                var oldHandler = this.PropertyChangedHandler;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = oldHandler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    // CompareExchange installs the new list only if the field still holds the
                    // snapshot. Otherwise it returns the newer value, and the loop rebuilds from
                    // it so no concurrent subscription is lost.
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
            remove
            {
                var oldHandler = this.PropertyChangedHandler;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = oldHandler;
                    // Remove drops the last matching occurrence and returns the list unchanged
                    // when the handler is absent; removing the only entry leaves null.
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedHandler, newHandler, assumed);
                }
                while (oldHandler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means a concurrent unsubscribe that nulls the field between the
            // check and the call cannot cause a NullReferenceException.
            var temporaryEventHandler = this.PropertyChangedHandler;
            if (temporaryEventHandler != null)
                temporaryEventHandler(this, eventArgs);
        }
        #endregion INotifyPropertyChange
    }
}
