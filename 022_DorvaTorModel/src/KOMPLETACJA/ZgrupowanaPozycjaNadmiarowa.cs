/*
 * Tracks one surplus assortment item during picking, merging repeated additions into a single
 * running quantity that a bound view can observe. Each property setter compares the new value with
 * the stored one and raises PropertyChanged only on a real change, so DodajPozycje and UsunPozycje
 * notify through IloscTowarow. GetDoZapisu then copies the fields needed for saving into a
 * ZapisanaPozycjaKompletacji.
 */
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.KOMPLETACJA
{
    public class ZgrupowanaPozycjaNadmiarowa : IZgrupowanaPozycjaNadmiarowa, INotifyPropertyChanged
    {

        /// <summary>
        /// Every instance gets a fresh GUID string as Id; the string fields stay null here, unlike
        /// in the other constructor.
        /// </summary>
        public ZgrupowanaPozycjaNadmiarowa()
        {
            Id = Guid.NewGuid().ToString();
            DodatkoweKody = new List<string>();
        }

        /// <summary>
        /// Null text fields from the item become empty strings, but DodatkoweKody is taken as the
        /// same list object. It may therefore be null, and later edits to it are shared with the
        /// item.
        /// </summary>
        public ZgrupowanaPozycjaNadmiarowa(IPozycjaDoKompletacji pozycja)
        {
            Id = Guid.NewGuid().ToString();
            IdAsortymentu = pozycja.IdAsortymentu ?? string.Empty;
            Symbol = pozycja.Symbol ?? string.Empty;
            Kod = pozycja.Kod ?? string.Empty;
            DodatkoweKody = pozycja.DodatkoweKody;
            Nazwa = pozycja.Nazwa ?? string.Empty;
            JednostkaMiary = pozycja.JednostkaMiary ?? string.Empty;

            // Going through DodajPozycje starts the quantity from zero, so an item with Ilosc 3
            // yields IloscTowarow 3 and one change notification.
            DodajPozycje(pozycja.Ilosc);
        }

        #region IZgrupowanaPozycjaNadmiarowa Members

        public string Id
        {
            get
            {
                return id;
            }
            set
            {

                if (string.Equals(id, value, StringComparison.Ordinal))
                    return;

                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        public string IdAsortymentu
        {
            get
            {
                return idAsortymentu;
            }
            set
            {

                if (string.Equals(idAsortymentu, value, StringComparison.Ordinal))
                    return;

                idAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdAsortymentu"));
            }
        }

        public string Symbol
        {
            get
            {
                return symbol;
            }
            set
            {

                if (string.Equals(symbol, value, StringComparison.Ordinal))
                    return;

                symbol = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Symbol"));
            }
        }

        public string Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {

                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                    return;

                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Nazwa"));
            }
        }

        public string Kod
        {
            get
            {
                return kod;
            }
            set
            {

                if (string.Equals(kod, value, StringComparison.Ordinal))
                    return;

                kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Kod"));
            }
        }
        public List<string> DodatkoweKody
        {
            get
            {
                return dodatkoweKody;
            }
            set
            {

                // Comparison is by reference, so adding or removing codes inside the current list
                // raises no notification; only assigning another list does.
                if (Equals(dodatkoweKody, value))
                    return;

                dodatkoweKody = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DodatkoweKody"));
            }
        }
        public string JednostkaMiary
        {
            get
            {
                return jednostkaMiary;
            }
            set
            {

                if (string.Equals(jednostkaMiary, value, StringComparison.Ordinal))
                    return;

                jednostkaMiary = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JednostkaMiary"));
            }
        }

        public decimal IloscTowarow
        {
            get
            {
                return iloscTowarow;
            }
            set
            {

                // Setting an equal value, such as adding 0 through DodajPozycje, raises no event.
                if (decimal.Equals(iloscTowarow, value))
                    return;

                iloscTowarow = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IloscTowarow"));
            }
        }

        public void DodajPozycje(decimal ilosc)
        {
            IloscTowarow += ilosc;
        }

        /// <summary>
        /// Removing 5 from 5 leaves 0, while removing 7 from 5 throws and leaves the quantity
        /// unchanged. A negative amount passes the check and increases the quantity.
        /// </summary>
        public void UsunPozycje(decimal ilosc)
        {
            if (IloscTowarow < ilosc)
                throw new InvalidOperationException($"Nie można usunąć więcej ({ilosc}) niż jest ({IloscTowarow})");
            IloscTowarow -= ilosc;
        }

        /// <summary>
        /// Nazwa, DodatkoweKody and Id are not carried into the saved record.
        /// </summary>
        public ZapisanaPozycjaKompletacji GetDoZapisu()
        {
            return new ZapisanaPozycjaKompletacji()
            {
                Kod = Kod,
                Symbol = Symbol,
                IdAsortymentu = IdAsortymentu,
                JednostkaMiary = JednostkaMiary,
                IloscSkompletowanychTowarow = IloscTowarow
            };
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Keeps handler delegates out of the event's backing field when the object is serialized
        /// by formatters that honour NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion

        private string id;
        private string idAsortymentu;
        private string symbol;
        private string nazwa;
        private string kod;
        private List<string> dodatkoweKody;

        private string jednostkaMiary;
        private decimal iloscTowarow;
    }
}
