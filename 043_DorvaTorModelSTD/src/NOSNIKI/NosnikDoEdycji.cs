/*
 * Editable copy of a Nosnik that reports validation errors through the IDataErrorInfo indexer. The
 * constructor copies the four values from the given Nosnik and records IdTypu and Nazwa in the
 * inherited WALIDOWANE_WLASCIWOSCI list. Edits stay on this copy and do not reach the source
 * Nosnik. When either validated property changes, its setter also raises a change for "Item", the
 * default name of a C# indexer, so bindings re-read the error texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    [Serializable]
    public class NosnikDoEdycji : ObiektWalidowalny, IDataErrorInfo, INotifyPropertyChanged
    {
        /// <summary>
        /// A null nosnik throws NullReferenceException on the first read. The values are copied
        /// through the setters, but no one has subscribed yet.
        /// </summary>
        public NosnikDoEdycji(Nosnik nosnik)
        {
            this.Id = nosnik.Id;
            this.IdTypu = nosnik.IdTypu;
            this.Nazwa = nosnik.Nazwa;
            this.CzyWidoczny = nosnik.CzyWidoczny;

            // Only these two names are listed; CzyWidoczny and Id are never validated.
            WALIDOWANE_WLASCIWOSCI = new List<string>()
            {
                nameof(this.IdTypu), nameof(this.Nazwa)
            };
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
                // Raised before the property's own change, so listeners that re-query the indexer
                // see the new IdTypu.
                this.NotifyPropertyChanged(new PropertyChangedEventArgs("Item"));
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
                if (String.Equals(_Nazwa, value))
                {
                    return;
                }

                _Nazwa = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs("Item"));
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

        #region IDataErrorInfo

        /// <summary>
        /// Returns null when the named property is valid or has no rule, and the error text
        /// otherwise. IdTypu must be above zero: 0 or -1 leaves the switch through break and
        /// reaches the final message. Nazwa may be null or at most 60 characters long: a
        /// 61-character name returns the length message.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(IdTypu):
                        if (IdTypu > 0)
                        {
                            return null;
                        }
                        break;
                    case nameof(Nazwa):
                        if (Nazwa != null && Nazwa.Length > 60)
                        {
                            return "Nazwa nie może być dłuższa niż 60 znaków";
                        }
                        return null;
                    default:
                        return null;
                }

                // Reached only through the break in the IdTypu case; every other case returns
                // inside the switch.
                return "Typ nośnika musi być wybrany";
            }
        }

        #endregion

        #region  INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Takes a local copy of the delegate so that an unsubscribe during the call cannot cause a
        /// NullReferenceException.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
