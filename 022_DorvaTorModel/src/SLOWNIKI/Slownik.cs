/*
 * Holds a named dictionary record with an ID, name, description and audit data, and notifies bound
 * views when a property really changes. Konwertuj builds one from a database row, Clone hands the
 * copy to Serializacja.KlonujSerializujac, and ToString yields the name for display. Each setter
 * compares the old and new value and only then raises PropertyChanged with its own property name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;

namespace DorvaTor.Model.SLOWNIKI
{
    [Serializable]
    public class Slownik : IAudytowalny, ICloneable, INotifyPropertyChanged
    {
            
        public Slownik()
        {
            // Starts with a fresh audit object so Audyt is not null after construction; Konwertuj
            // and derived constructors replace it.
            Audyt = new DaneAudytowe();
        }
        private int _id;
        private DaneAudytowe _audyt;
        private string _nazwa;
        private string _opis;

        public int ID
        {
            get => _id;
            set
            {
                if(_id != value)
                {
                    _id = value;
                    OnPropertyChanged();
                }
            }
        }

        public DaneAudytowe Audyt
        {
            get => _audyt;
            set
            {
                // Static object.Equals tolerates null on either side and otherwise defers to
                // DaneAudytowe's own Equals.
                if(!Equals(_audyt, value))
                {
                    _audyt = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if(_nazwa != value)
                {
                    _nazwa = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Opis
        {
            get => _opis;
            set
            {
                if(_opis != value)
                {
                    _opis = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Expects columns ID, CZY_AKTYWNY, NAZWA and OPIS plus whatever DaneAudytowe.Konwertuj
        /// reads. A DBNull ID makes Convert.ToInt32 throw, while DBNull text columns become empty
        /// strings. Only the exact text "1" in CZY_AKTYWNY marks the record active, so "0", "true"
        /// or DBNull all give false.
        /// </summary>
        public static Slownik Konwertuj(DataRow dr)
        {
            Slownik x = new Slownik();
            x.ID = Convert.ToInt32(dr["ID"]);
            x.Audyt = DaneAudytowe.Konwertuj(dr);
            x.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            x.Nazwa = dr["NAZWA"].ToString();
            x.Opis = dr["OPIS"].ToString();
            return x;
        }

        public object Clone()
        {
            return COMON.Serializacja.KlonujSerializujac(this);
        }

        public override string ToString()
        {
            return Nazwa;
        }

        #region Implementacja INotifyPropertyChanged

        /// <summary>
        /// The delegate field is left out of serialization, so subscribers are not carried into a
        /// serialized form and do not have to be serializable themselves.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters call this with no
        /// argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion Implementacja INotifyPropertyChanged
    }
}
