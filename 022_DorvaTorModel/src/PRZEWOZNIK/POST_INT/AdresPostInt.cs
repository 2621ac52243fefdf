/*
 * Holds an address as fifteen strings, each exposed through a property whose setter stores the new
 * value and raises PropertyChanged. Every setter first compares the old and new value ordinally
 * and returns early when they match, so assigning the same text twice gives one notification, not
 * two. The class is marked serializable but its event is excluded, so subscribers are not carried
 * along with the data. No setter checks, trims or rejects its input, and null is stored like any
 * other value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
    /// <summary>
    /// Serialization takes every private string field below; the event below is the one member kept
    /// out of it.
    /// </summary>
    [Serializable]
    public class AdresPostInt: INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Backing fields start as null, so a fresh instance reports null for every property until
        /// its setter runs; getters return the field as it is.
        /// </summary>
        private string kodKraju;
        private string obszarId;
        private string obszar;
        private string dystrykt;
        private string miastoId;
        private string miasto;
        private string ulicaId;
        private string ulica;
        private string typUlicy;
        private string numerDomu;
        private string numerLokalu;
        private string kodPocztowy;
        private string ooddzialId;
        private string oddzial;
        private string oddzialNumer;
        #endregion Private Fields

        #region Public Properties

        public string KodKraju
        {
            get { return kodKraju; }
            set
            {
                // Ordinal comparison goes by exact characters: changing "PL" to "pl" counts as a
                // change and notifies, while null replacing null compares equal and returns
                // without notifying.
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The field is written before the notification, so a handler that reads KodKraju
                // back already sees the new value.
                kodKraju = value;
                OnPropertyChanged(jq.KodKraju);
            }
        }

        public string ObszarId
        {
            get { return obszarId; }
            set
            {
                if (string.Equals(obszarId, value, StringComparison.Ordinal))
                {
                    return;
                }

                obszarId = value;
                OnPropertyChanged(jq.ObszarId);
            }
        }

        public string Obszar
        {
            get { return obszar; }
            set
            {
                if (string.Equals(obszar, value, StringComparison.Ordinal))
                {
                    return;
                }

                obszar = value;
                OnPropertyChanged(jq.Obszar);
            }
        }

        public string Dystrykt
        {
            get { return dystrykt; }
            set
            {
                if (string.Equals(dystrykt, value, StringComparison.Ordinal))
                {
                    return;
                }

                dystrykt = value;
                OnPropertyChanged(jq.Dystrykt);
            }
        }

        public string MiastoId
        {
            get { return miastoId; }
            set
            {
                if (string.Equals(miastoId, value, StringComparison.Ordinal))
                {
                    return;
                }

                miastoId = value;
                OnPropertyChanged(jq.MiastoId);
            }
        }

        public string Miasto
        {
            get { return miasto; }
            set
            {
                if (string.Equals(miasto, value, StringComparison.Ordinal))
                {
                    return;
                }

                miasto = value;
                OnPropertyChanged(jq.Miasto);
            }
        }

        public string UlicaId
        {
            get { return ulicaId; }
            set
            {
                if (string.Equals(ulicaId, value, StringComparison.Ordinal))
                {
                    return;
                }

                ulicaId = value;
                OnPropertyChanged(jq.UlicaId);
            }
        }

        public string Ulica
        {
            get { return ulica; }
            set
            {
                if (string.Equals(ulica, value, StringComparison.Ordinal))
                {
                    return;
                }

                ulica = value;
                OnPropertyChanged(jq.Ulica);
            }
        }

        public string TypUlicy
        {
            get { return typUlicy; }
            set
            {
                if (string.Equals(typUlicy, value, StringComparison.Ordinal))
                {
                    return;
                }

                typUlicy = value;
                OnPropertyChanged(jq.TypUlicy);
            }
        }

        /// <summary>
        /// House and flat numbers are kept as text, so a value such as "12A" or "3/5" is stored
        /// unchanged.
        /// </summary>
        public string NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if (string.Equals(numerDomu, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerDomu = value;
                OnPropertyChanged(jq.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if (string.Equals(numerLokalu, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerLokalu = value;
                OnPropertyChanged(jq.NumerLokalu);
            }
        }

        /// <summary>
        /// Keeping the postal code as text preserves a value such as "01-234" with its dash and
        /// leading zero, which a numeric field would lose.
        /// </summary>
        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodPocztowy = value;
                OnPropertyChanged(jq.KodPocztowy);
            }
        }

        /// <summary>
        /// The property keeps the same doubled letter as its backing field; the name is used as it
        /// stands by any code that reads it.
        /// </summary>
        public string OoddzialId
        {
            get { return ooddzialId; }
            set
            {
                if (string.Equals(ooddzialId, value, StringComparison.Ordinal))
                {
                    return;
                }

                ooddzialId = value;
                OnPropertyChanged(jq.OoddzialId);
            }
        }

        public string Oddzial
        {
            get { return oddzial; }
            set
            {
                if (string.Equals(oddzial, value, StringComparison.Ordinal))
                {
                    return;
                }

                oddzial = value;
                OnPropertyChanged(jq.Oddzial);
            }
        }

        public string OddzialNumer
        {
            get { return oddzialNumer; }
            set
            {
                if (string.Equals(oddzialNumer, value, StringComparison.Ordinal))
                {
                    return;
                }

                oddzialNumer = value;
                OnPropertyChanged(jq.OddzialNumer);
            }
        }
        #endregion Public Properties
        /// <summary>
        /// The attribute targets the delegate field behind the event, so subscribers are not
        /// serialized and a deserialized copy starts with no handlers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call does nothing when nobody is subscribed; otherwise handlers run
        /// on the setter's thread, in the order they subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
