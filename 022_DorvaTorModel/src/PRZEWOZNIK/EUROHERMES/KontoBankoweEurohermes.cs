/*
 * Holds six bank-account strings, Wlasciciel, Numer, KodBanku, NazwaBanku, Iban and Bic, and
 * notifies listeners when any of them changes. Each setter compares the incoming value with its
 * backing field ordinally and returns on a match. Otherwise it stores the value and then calls
 * OnPropertyChanged with the jq member of the same name. Serialization covers the fields but not
 * the event's handlers.
 */
using System;
using System.ComponentModel;
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class KontoBankoweEurohermes : INotifyPropertyChanged
    {
        /// <summary>
        /// All backing fields start null, because the constructor sets nothing.
        /// </summary>
        private string wlasciciel;

        /// <summary>
        /// 
        /// </summary>
        public string Wlasciciel
        {
            get
            {
                return wlasciciel;
            }

            set
            {
                // Ordinal comparison means a change of case or null versus empty counts as a new
                // value, while two nulls count as equal.
                if (string.Equals(wlasciciel, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Assignment comes before the notification, so handlers observe the updated
                // Wlasciciel.
                wlasciciel = value;
                OnPropertyChanged(jq.Wlasciciel);
            }
        }

        private string numer;
        /// <summary>
        /// 
        /// </summary>
        public string Numer
        {
            get
            {
                return numer;
            }

            set
            {
                if (string.Equals(numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }

        private string kodBanku;

        /// <summary>
        /// 
        /// </summary>
        public string KodBanku
        {
            get
            {
                return kodBanku;
            }

            set
            {
                if (string.Equals(kodBanku, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodBanku = value;
                OnPropertyChanged(jq.KodBanku);
            }
        }

        private string nazwaBanku;

        /// <summary>
        /// 
        /// </summary>
        public string NazwaBanku
        {
            get
            {
                return nazwaBanku;
            }

            set
            {
                if (string.Equals(nazwaBanku, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwaBanku = value;
                OnPropertyChanged(jq.NazwaBanku);
            }
        }

        private string iban;

        /// <summary>
        /// 
        /// </summary>
        public string Iban
        {
            get
            {
                return iban;
            }

            set
            {
                if (string.Equals(iban, value, StringComparison.Ordinal))
                {
                    return;
                }

                iban = value;
                // Iban is kept verbatim; the setter does no validation or normalisation.
                OnPropertyChanged(jq.Iban);
            }
        }

        private string bic;

        /// <summary>
        /// 
        /// </summary>
        public string Bic
        {
            get
            {
                return bic;
            }

            set
            {
                if (string.Equals(bic, value, StringComparison.Ordinal))
                {
                    return;
                }

                bic = value;
                // Bic raises its event only when the ordinal comparison finds a difference.
                OnPropertyChanged(jq.Bic);
            }
        }

        /// <summary>
        /// The field target puts NonSerialized on the event's delegate field, so handlers are never
        /// serialized and a deserialized copy starts without any.
        /// </summary>
        [field: NonSerialized]
        /// <summary>
        /// 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Raising the event with no subscribers does nothing, thanks to the null-conditional
            // call. Handlers receive this instance as the sender.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// 
        /// </summary>
        public KontoBankoweEurohermes()
        {
        }
    }
}
