/*
 * Holds one Nosnik record (Id, IdTypu, Nazwa, CzyWidoczny) as a serializable object that raises
 * PropertyChanged when a property gets a new value. Each setter compares the old and new values
 * and returns early when they match, so assigning the current value raises no event. The event's
 * backing field is excluded from binary serialization, so subscribers are not written out with the
 * object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    [Serializable]
    public class Nosnik : INotifyPropertyChanged
    {
        public Nosnik()
        {
            // Goes through the setter, so a new object starts visible; with no subscribers yet,
            // the raised change reaches no one.
            CzyWidoczny = true;
        }

        private int _Id;
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id == value)
                {
                    return;
                }

                _Id = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private int _IdTypu;
        public int IdTypu
        {
            get
            {
                return _IdTypu;
            }
            set
            {
                if (_IdTypu == value)
                {
                    return;
                }

                _IdTypu = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdTypu)));
            }
        }

        private string _Nazwa;
        public string Nazwa
        {
            get
            {
                return _Nazwa;
            }
            set
            {
                // The static String.Equals is null-safe on both sides, and two nulls count as
                // equal, so setting null over null raises nothing.
                if (String.Equals(_Nazwa, value))
                {
                    return;
                }

                _Nazwa = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        private bool _CzyWidoczny;
        public bool CzyWidoczny
        {
            get
            {
                return _CzyWidoczny;
            }
            set
            {
                if (_CzyWidoczny == value)
                {
                    return;
                }

                _CzyWidoczny = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWidoczny)));
            }
        }

        /// <summary>
        /// Formats the name followed by the id in brackets: Nazwa "A1" and Id 7 give "A1 (7)", and
        /// a null Nazwa gives " (7)".
        /// </summary>
        public string GetNazwaId()
        {
            return $"{Nazwa} ({Id})";
        }

        #region  INotifyPropertyChanged

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, since the attribute cannot be placed on the event itself.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
