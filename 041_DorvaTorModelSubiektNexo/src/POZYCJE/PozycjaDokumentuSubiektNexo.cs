/*
 * Holds one line of a document: ids of the document, item, kind and measure, a quantity in two
 * units, and descriptive texts. Every property setter compares the new value with the stored one
 * and raises PropertyChanged only on a real change, so bound views refresh once per change. The
 * class is Serializable, and its event field is excluded from serialization so subscribers are not
 * carried along.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.POZYCJE
{
    [Serializable()]
    public class PozycjaDokumentuSubiektNexo : INotifyPropertyChanged
    {
        private long _id;

        public long Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        #region properties         

        private long _idDokumentu;

        public long IdDokumentu
        {
            get { return _idDokumentu; }
            set
            {
                if (_idDokumentu == value)
                    return;

                _idDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentu)));
            }
        }

        private string _numerDokumentu;

        public string NumerDokumentu
        {
            get { return _numerDokumentu; }
            set
            {
                // string.Equals is an ordinal comparison that treats two nulls as equal. Setting
                // null on a fresh item raises nothing, while changing "ab" to "AB" does raise an
                // event.
                if (string.Equals(_numerDokumentu, value))
                    return;

                _numerDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentu)));
            }
        }

        /// <summary>
        /// LP is a plain public field, not a property. Assigning it raises no PropertyChanged, and
        /// binding that reads properties will not see it. It is the only member here without change
        /// notification.
        /// </summary>
        public int LP;

        private decimal _ilosc;

        public decimal Ilosc
        {
            get { return _ilosc; }
            set
            {
                // decimal.Equals compares numeric value, so changing 2.0 to 2.00 counts as no
                // change and raises no event, even though the scale differs.
                if (decimal.Equals(_ilosc, value))
                    return;

                _ilosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ilosc)));
            }
        }

        /// <summary>
        /// IloscPodstawowa and JmPodstawowa are stored separately from Ilosc and Jm. Nothing in
        /// this class converts one pair into the other, so any link between them is set by the code
        /// that fills the item.
        /// </summary>
        private decimal _iloscPodstawowa;

        public decimal IloscPodstawowa
        {
            get { return _iloscPodstawowa; }
            set
            {
                if (decimal.Equals(_iloscPodstawowa, value))
                    return;

                _iloscPodstawowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscPodstawowa)));
            }
        }

        private string _jm;

        public string Jm
        {
            get { return _jm; }
            set
            {
                if (string.Equals(_jm, value))
                    return;

                _jm = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Jm)));
            }
        }

        private string _jmPodstawowa;

        public string JmPodstawowa
        {
            get { return _jmPodstawowa; }
            set
            {
                if (string.Equals(_jmPodstawowa, value))
                    return;

                _jmPodstawowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JmPodstawowa)));
            }
        }

        private long _idAsortymentu;

        public long IdAsortymentu
        {
            get { return _idAsortymentu; }
            set
            {
                if (_idAsortymentu == value)
                    return;

                _idAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAsortymentu)));
            }
        }

        private string _symbol;

        public string Symbol
        {
            get { return _symbol; }
            set
            {
                if (string.Equals(_symbol, value))
                    return;

                _symbol = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
            }
        }

        private string _nazwa;

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (string.Equals(_nazwa, value))
                    return;

                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        private string _opis;

        public string Opis
        {
            get { return _opis; }
            set
            {
                if (string.Equals(_opis, value))
                    return;

                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        /// <summary>
        /// IdRodzaju is an int while the other ids are long, so a value beyond int range cannot be
        /// stored here.
        /// </summary>
        private int _idRodzaju;

        public int IdRodzaju
        {
            get { return _idRodzaju; }
            set
            {
                if (_idRodzaju == value)
                    return;

                _idRodzaju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRodzaju)));
            }
        }

        /// <summary>
        /// Rodzaj is held separately from IdRodzaju; setting one does not update the other.
        /// </summary>
        private string _rodzaj;

        public string Rodzaj
        {
            get { return _rodzaj; }
            set
            {
                if (string.Equals(_rodzaj, value))
                    return;

                _rodzaj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj)));
            }
        }

        private long _idMiary;

        public long IdMiary
        {
            get { return _idMiary; }
            set
            {
                if (_idMiary == value)
                    return;

                _idMiary = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMiary)));
            }
        }

        #endregion           

        #region constr     

        /// <summary>
        /// Sets nothing: strings start as null and numbers as zero, and no event fires until a
        /// setter changes a value.
        /// </summary>
        public PozycjaDokumentuSubiektNexo()
        {
        }

        #endregion     

        #region INotifyPropertyChanged 

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed on another thread
        /// between the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion    
    }
}
