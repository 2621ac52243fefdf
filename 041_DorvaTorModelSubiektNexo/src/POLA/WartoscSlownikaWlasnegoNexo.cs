/*
 * A single serializable entry of a custom dictionary (an id and a text value) that raises
 * PropertyChanged only when a setter actually changes the stored value, using prebuilt
 * event-argument instances from ArgumentyZmianPol.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    [Serializable]
    public class WartoscSlownikaWlasnegoNexo : INotifyPropertyChanged
    {
        private int _id;
        private string _wartosc;

        public WartoscSlownikaWlasnegoNexo()
            : base()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                if (this._id != value)
                {
                    this._id = value;
                    this.OnPropertyChanged(ArgumentyZmianPol.Id);
                }
            }
        }

        public string Wartosc
        {
            get
            {
                return this._wartosc;
            }

            set
            {
                // Ordinal comparison treats text differing only in case as a change. Two nulls
                // count as equal, so no event is raised for them.
                if (!string.Equals(this._wartosc, value, StringComparison.Ordinal))
                {
                    this._wartosc = value;
                    this.OnPropertyChanged(ArgumentyZmianPol.Wartosc);
                }
            }
        }

        /// <summary>
        /// Keeps subscribers out of the binary-serialized state, so serializing the entry does not
        /// try to serialize its listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null reference.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
