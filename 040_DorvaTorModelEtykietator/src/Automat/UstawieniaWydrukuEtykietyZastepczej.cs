/*
 * Holds the settings for printing a substitute label as a serializable object that reports each
 * changed property through PropertyChanged and gives the name of the file it is stored in. Two
 * flags and a print-definition reference make up its state. The constructor switches the printer
 * flag on, so a new object defaults to printing on the printer of the proper label, while printing
 * on error stays off.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;

namespace DorvaTor.Model.Etykietator.Automat
{
    /// <summary>
    /// Ustawienia wydruku etykiety zastępczej
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuEtykietyZastepczej : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public UstawieniaWydrukuEtykietyZastepczej()
        {
            // The backing field starts false, so this goes through the setter and flips it to
            // true; no handler can be attached during construction, so the event it raises reaches
            // no one.
            WydrukNaDrukarceDlaEtykietyWlasciwej = true;
        }

        
        /// <summary>
        /// Nazwa pliku w którym jest przechowywane to ustawienie
        /// </summary>
        public static string NAZWA_PLIKU = "EtykietaAutomat_WydrukEtykietyZastepczej.xml";


        /// <summary>
        /// Left at its default of false, so a new object does not print on error until this is set.
        /// </summary>
        private bool _drukujPrzyBledzie;
        private ReferencjaDefinicjiWydruku _referencjaDefinicji;
        private bool _wydrukNaDrukarceDlaEtykietyWlasciwej;

        
        /// <summary>
        /// Drukuj przy błędzie
        /// </summary>
        public bool DrukujPrzyBledzie
        {
            get { return _drukujPrzyBledzie; }
            set
            {
                if (_drukujPrzyBledzie == value)
                    return;
                _drukujPrzyBledzie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukujPrzyBledzie)));
            }
        }

        public ReferencjaDefinicjiWydruku ReferencjaDefinicji
        {
            get { return _referencjaDefinicji; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the value's own
                // Equals. If ReferencjaDefinicjiWydruku overrides it, an equal but distinct
                // instance is not stored and raises no event; otherwise only the very same
                // instance is skipped.
                if (Equals(_referencjaDefinicji, value))
                    return;
                _referencjaDefinicji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ReferencjaDefinicji)));
            }
        }

        /// <summary>
        /// Wydruk na drukarce dla etykiety właściwej
        /// </summary>
        public bool WydrukNaDrukarceDlaEtykietyWlasciwej
        {
            get => _wydrukNaDrukarceDlaEtykietyWlasciwej;
            set
            {
                if (_wydrukNaDrukarceDlaEtykietyWlasciwej == value)
                    return;
                _wydrukNaDrukarceDlaEtykietyWlasciwej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukNaDrukarceDlaEtykietyWlasciwej)));
            }
        }
       

        #region Implementation of IUstawienieZapisywalneDoPliku

        /// <summary>
        /// Nazwa pliku
        /// </summary>
        public string GetNazwaPliku()
        {
            // Reads the static field at call time, so reassigning NAZWA_PLIKU affects every
            // instance.
            return NAZWA_PLIKU;
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Keeps subscribers out of serialization by marking the event's backing field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
