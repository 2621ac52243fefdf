/*
 * Describes one account: a fresh random Id and an empty NadawcaPaczkomat are set on construction,
 * and each setter stores its value and raises PropertyChanged only when the value actually
 * changes. Strings compare ordinally, so "abc" replaced by "ABC" notifies while null replaced by
 * null does not. KontaPaczkomaty finds and flags accounts through this Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    [Serializable]
    public class KontoPaczkomaty : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        #region Constructors
        public KontoPaczkomaty()
        {
            // Format "N" gives 32 hex digits without hyphens; KontaPaczkomaty matches Ids as exact
            // strings, so any Id compared against this one must use the same form.
            Id = Guid.NewGuid().ToString("N");
            // Starts non-null so sender fields can be set on a new account without creating the
            // object first.
            DaneNadawcy = new NadawcaPaczkomat();
        }
        #endregion

        #region Fields
        private string email;
        private string haslo;
        private string paczkomat;
        private bool nadanieWPaczkomacie;
        private bool innyNadawca;
        private NadawcaPaczkomat daneNadawcy;
        private bool automatyczneEtykiety;
        private string idUzytkownikaAllegro;
        /// <summary>
        /// Kept out of formatter-based serialization, so a restored account has no subscribers
        /// until they attach again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        #endregion

        #region Properties
        public string Email
        {
            get { return email; }
            set
            {
                // Only a change in the exact characters notifies; setting null again is a no-op,
                // but switching between null and an empty string notifies.
                if (string.Equals(email, value, StringComparison.Ordinal)) return;
                email = value;
                RaisePropertyChanged(jq.Email);
            }
        }

        public string Haslo
        {
            get { return haslo; }
            set
            {
                if (string.Equals(haslo, value, StringComparison.Ordinal)) return;
                haslo = value;
                RaisePropertyChanged(jq.Haslo);
            }
        }

        public string Paczkomat
        {
            get { return paczkomat; }
            set
            {
                if (string.Equals(paczkomat, value, StringComparison.Ordinal)) return;
                paczkomat = value;
                RaisePropertyChanged(jq.Paczkomat);
            }
        }

        public bool NadanieWPaczkomacie
        {
            get { return nadanieWPaczkomacie; }
            set
            {
                // Booleans compare by value, so re-assigning the same flag raises nothing.
                if (nadanieWPaczkomacie == value) return;
                nadanieWPaczkomacie = value;
                RaisePropertyChanged(jq.NadanieWPaczkomacie);
            }
        }

        public bool InnyNadawca
        {
            get { return innyNadawca; }
            set
            {
                if (innyNadawca == value) return;
                innyNadawca = value;
                RaisePropertyChanged(jq.InnyNadawca);
            }
        }

        public NadawcaPaczkomat DaneNadawcy
        {
            get { return daneNadawcy; }
            set
            {
                // Static object.Equals is null-safe: two nulls count as equal, and otherwise the
                // current object's Equals decides; edits made inside the current NadawcaPaczkomat
                // do not pass through this setter.
                if (Equals(daneNadawcy, value)) return;
                daneNadawcy = value;
                RaisePropertyChanged(jq.DaneNadawcy);
            }
        }

        public bool AutomatyczneEtykiety
        {
            get { return automatyczneEtykiety; }
            set
            {
                if (automatyczneEtykiety == value) return;
                automatyczneEtykiety = value;
                RaisePropertyChanged(jq.AutomatyczneEtykiety);
            }
        }

        public string IdUzytkownikaAllegro
        {
            get { return idUzytkownikaAllegro; }
            set
            {
                if (string.Equals(idUzytkownikaAllegro, value, StringComparison.Ordinal)) return;
                idUzytkownikaAllegro = value;
                RaisePropertyChanged(jq.IdUzytkownikaAllegro);
            }
        }
        #endregion

        #region interface INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    // Delegates are immutable, so Combine builds a new one; CompareExchange stores
                    // it only if the field still holds the value read, and a lost race retries
                    // with the newer delegate.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }

            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    // Delegate.Remove drops the last matching registration; a handler never added
                    // leaves the delegate as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newHandler, comparand);
                } while (handler != comparand);
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local before the null check keeps a concurrent unsubscribe from turning
            // the call into a NullReferenceException.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
