/*
 * Holds six contact strings, Telefon, Email, Fax, TelefonMobilny, Internet and OsobaKontaktowa,
 * and notifies listeners when any of them changes. Each setter compares the new value with its
 * backing field ordinally and leaves early on a match. Otherwise it stores the value and then
 * calls OnPropertyChanged with the jq member of the same name. The class is serializable, but the
 * event's handlers are excluded from serialization.
 */
using System;
using System.ComponentModel;
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class KontaktEurohermes : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing fields stay null until a setter runs, because the constructor assigns
        /// nothing.
        /// </summary>
        private string telefon;
        /// <summary>
        /// 
        /// </summary>
        public string Telefon
        {
            get
            {
                return telefon;
            }

            set
            {
                // Ordinal comparison treats a change of case as a change and keeps null apart from
                // the empty string. Reassigning an equal value raises nothing.
                if (string.Equals(telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The field is stored before notifying, so a handler that reads Telefon sees the
                // new value.
                telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }

        private string email;
        /// <summary>
        /// 
        /// </summary>
        public string Email
        {
            get
            {
                return email;
            }

            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal))
                {
                    return;
                }

                email = value;
                // Email is stored exactly as given; nothing checks or reformats it.
                OnPropertyChanged(jq.Email);
            }
        }

        private string fax;
        /// <summary>
        /// 
        /// </summary>
        public string Fax
        {
            get
            {
                return fax;
            }

            set
            {
                if (string.Equals(fax, value, StringComparison.Ordinal))
                {
                    return;
                }

                fax = value;
                OnPropertyChanged(jq.Fax);
            }
        }

        private string telefonMobilny;
        /// <summary>
        /// 
        /// </summary>
        public string TelefonMobilny
        {
            get
            {
                return telefonMobilny;
            }

            set
            {
                if (string.Equals(telefonMobilny, value, StringComparison.Ordinal))
                {
                    return;
                }

                telefonMobilny = value;
                // The event fires only after a real change, never for a repeated value.
                OnPropertyChanged(jq.TelefonMobilny);
            }
        }

        private string internet;
        /// <summary>
        /// 
        /// </summary>
        public string Internet
        {
            get
            {
                return internet;
            }

            set
            {
                if (string.Equals(internet, value, StringComparison.Ordinal))
                {
                    return;
                }

                internet = value;
                OnPropertyChanged(jq.Internet);
            }
        }

        private string osobaKontaktowa;

        /// <summary>
        /// 
        /// </summary>
        public string OsobaKontaktowa
        {
            get
            {
                return osobaKontaktowa;
            }

            set
            {
                if (string.Equals(osobaKontaktowa, value, StringComparison.Ordinal))
                {
                    return;
                }

                osobaKontaktowa = value;
                // Because the comparison is ordinal, changing only the letter case of
                // OsobaKontaktowa still counts as a change and raises the event.
                OnPropertyChanged(jq.OsobaKontaktowa);
            }
        }

        /// <summary>
        /// Applied to the compiler-generated delegate field, NonSerialized leaves subscribers out
        /// of serialization, so a deserialized copy has no handlers.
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
            // With no subscribers, the null-conditional call does nothing. Handlers receive this
            // instance as the sender.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// 
        /// </summary>
        public KontaktEurohermes()
        {
        }
    }
}
