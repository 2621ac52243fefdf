/*
 * Describes one extra data table to fetch: a Guid string, the table name, whether it has one row
 * or many, the SQL text, and the section and row template names. Every setter ignores a value
 * equal to the current one; otherwise it stores the value and raises PropertyChanged with event
 * args from UstawieniaKolumn. GetZapytanie produces the final SQL text by putting an id in place
 * of {{ID}}. UstawieniaZapytanZMagazynuFactory fills these objects, and ZapytaniaMagazynuService
 * copies their metadata into a definitions table.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.ZAPYTANIA
{
    [Serializable]
    public class ZapytanieZMagazynu : INotifyPropertyChanged
    {
        /// <summary>
        /// Kept as a plain string; nothing here generates a value, so it stays null unless
        /// assigned.
        /// </summary>
        string _guid;
        public string Guid
        {
            get
            {
                return _guid;
            }
            set
            {
                if (string.Equals(_guid, value))
                {
                    return;
                }

                this._guid = value;
                OnPropertyChanged(UstawieniaKolumn.Guid);
            }
        }

        TypTabeliDodatkowej _typTabeli;
        public TypTabeliDodatkowej TypTabeli
        {
            get
            {
                return _typTabeli;
            }
            set
            {
                if(_typTabeli == value)
                {
                    return;
                }

                this._typTabeli = value;
                OnPropertyChanged(UstawieniaKolumn.TypTabeli);
            }
        }
        string _nazwaTabeli;
        public string NazwaTabeli
        {
            get
            {
                return _nazwaTabeli;
            }
            set
            {
                if(string.Equals(_nazwaTabeli, value))
                {
                    return;
                }

                this._nazwaTabeli = value;
                OnPropertyChanged(UstawieniaKolumn.NazwaTabeli);
            }
        }

        /// <summary>
        /// SQL text with an optional {{ID}} placeholder; it may be empty, as in the first POZYCJE
        /// entry of the factory.
        /// </summary>
        string _zapytanie;
        public string Zapytanie
        {
            get
            {
                return _zapytanie;
            }
            set
            {
                if(string.Equals(_zapytanie, value))
                {
                    return;
                }

                this._zapytanie = value;
                OnPropertyChanged(UstawieniaKolumn.Zapytanie);
            }
        }

        string _nazwaSzablonu;
        public string NazwaSzablonu
        {
            get
            {
                return _nazwaSzablonu;
            }
            set
            {
                if(string.Equals(_nazwaSzablonu, value))
                {
                    return;
                }

                this._nazwaSzablonu = value;
                OnPropertyChanged(UstawieniaKolumn.NazwaSzablonu);
            }
        }

        /// <summary>
        /// Stays null when never assigned, as in the barcode entry built by the factory.
        /// </summary>
        string _nazwaSzablonuWiersza;
        public string NazwaSzablonuWiersza
        {
            get
            {
                return _nazwaSzablonuWiersza;
            }
            set
            {
                if(string.Equals(_nazwaSzablonuWiersza,value))
                {
                    return;
                }

                this._nazwaSzablonuWiersza = value;
                OnPropertyChanged(UstawieniaKolumn.NazwaSzablonuWiersza);
            }
        }

        /// <summary>
        /// Pobiera zapytanie z podstawionym identyfikatorem
        /// </summary>
        public string GetZapytanie(string idDokumentu)
        {
            // Zapytanie must not be null, because Contains would throw NullReferenceException; an
            // empty string passes and is returned as is.
            if (this.Zapytanie.Contains("{{ID}}"))
            {
                // Replace swaps every occurrence and inserts idDokumentu verbatim, with no
                // quoting. For example, "WHERE ob_DokHanId = {{ID}}" with "15" gives "WHERE
                // ob_DokHanId = 15". A null idDokumentu removes the placeholders.
                return Zapytanie.Replace("{{ID}}", idDokumentu);
            }

            // Text without the placeholder comes back unchanged, whatever id is passed.
            return Zapytanie;
        }


        #region PropertyChanged implementacja

        /// <summary>
        /// Not serialized, so a deserialized query object starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                // The loop repeats until the compare-exchange confirms that no other thread
                // replaced the handler list since it was read.
                do
                {
                    handler = _propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
            remove
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                do
                {
                    handler = this._propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
        }
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the field becoming null between the check and the
            // call.
            var temp = _propertyChanged;
            if (temp != null)
                temp(this, eventArgs);
        }

        #endregion
    }
}
