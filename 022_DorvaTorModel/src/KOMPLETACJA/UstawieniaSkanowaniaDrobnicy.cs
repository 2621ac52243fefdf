/*
 * Serializable settings for bulk-item code scanning: an on/off switch, the code mask, a list of
 * feature strings, and two flags that require the document or original number as a code prefix.
 * Each setter stores the value and raises PropertyChanged only when the new value differs from the
 * stored one, so assigning the same value again notifies nobody.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class UstawieniaSkanowaniaDrobnicy : INotifyPropertyChanged
    {
        private bool _wlacz;
        private string _maska;
        private List<string> _cechyDrobnicowe;
        private bool _prefiksKoduZNumeruDokumentu;
        private bool _prefiksKoduZNumeruOryginalu;

        public UstawieniaSkanowaniaDrobnicy()
        {
            // The list starts empty, so it is not null after construction unless a caller later
            // assigns null.
            this.CechyDrobnicowe = new List<string>();
        }

        public bool Wlacz
        {
            get { return this._wlacz; }
            set
            {
                if (this._wlacz == value)
                {
                    return;
                }
                this._wlacz = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Wlacz)));
            }
        }

        public string Maska
        {
            get { return this._maska; }
            set
            {
                // Ordinal comparison is case-sensitive and ignores culture, so "A" to "a" counts
                // as a change, while null to null does not.
                if (String.Equals(this._maska, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._maska = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Maska)));
            }
        }

        public List<string> CechyDrobnicowe
        {
            get { return this._cechyDrobnicowe; }
            set
            {
                // Equals compares list references. Assigning a different list with the same items
                // raises the event, but editing items inside the current list raises nothing.
                if (Equals(this._cechyDrobnicowe, value))
                {
                    return;
                }
                this._cechyDrobnicowe = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(CechyDrobnicowe)));
            }
        }

        public bool PrefiksKoduZNumeruDokumentu
        {
            get { return this._prefiksKoduZNumeruDokumentu; }
            set
            {
                if (this._prefiksKoduZNumeruDokumentu == value)
                {
                    return;
                }
                this._prefiksKoduZNumeruDokumentu = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PrefiksKoduZNumeruDokumentu)));
            }
        }
        public bool PrefiksKoduZNumeruOryginalu
        {
            get { return this._prefiksKoduZNumeruOryginalu; }
            set
            {
                if (this._prefiksKoduZNumeruOryginalu == value)
                {
                    return;
                }
                this._prefiksKoduZNumeruOryginalu = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PrefiksKoduZNumeruOryginalu)));
            }
        }

        /// <summary>
        /// The field target marks the compiler-generated delegate as NonSerialized, so subscribers
        /// are not serialized with the settings and a deserialized instance starts with no
        /// handlers.
        /// </summary>
        [field:NonSerialized ]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)=> PropertyChanged?.Invoke(this, eventArgs);
    }
}
