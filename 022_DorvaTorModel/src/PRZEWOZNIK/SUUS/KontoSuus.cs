/*
 * Extends KontoDostepoweBase with login and password strings and two nested AdresSuus objects,
 * with its own change notification. The constructor creates both addresses, so they start
 * non-null. Setters raise PropertyChanged only for replaced values, and edits inside a nested
 * address raise events on that AdresSuus, not here.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [Serializable]
    public class KontoSuus : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {

        /// <summary>
        /// The base constructor runs first, then two empty addresses are created, both reporting
        /// JestWypelniony false.
        /// </summary>
        public KontoSuus():base()
        {
            AdresZaladunku = new AdresSuus();
            Spedytor = new AdresSuus();
        }

        String _login;
        public String Login
        {
            get { return _login; }
            set
            {
                // Ordinal and case-sensitive, and null versus "" counts as a change.
                if (!string.Equals(_login, value, StringComparison.Ordinal))
                {
                    _login = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
                }
            }
        }

        String _haslo;
        public String Haslo
        {
            get { return _haslo; }
            set
            {
                if (!string.Equals(_haslo, value, StringComparison.Ordinal))
                {
                    _haslo = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
                }
            }
        }

        AdresSuus _spedytor;
        public AdresSuus Spedytor
        {
            get { return _spedytor; }
            set
            {
                // AdresSuus does not override Equals, so this is a reference comparison. A
                // different instance with identical fields still raises an event. Null is accepted
                // and stored.
                if (Equals(_spedytor, value)) return;
                _spedytor = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Spedytor)));
            }
        }

        AdresSuus _adresZaladunku;
        public AdresSuus AdresZaladunku
        {
            get { return _adresZaladunku; }
            set
            {
                if (Equals(_adresZaladunku, value)) return;
                _adresZaladunku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresZaladunku)));
            }
        }



        /// <summary>
        /// Excluded from serialization, so a deserialized account has no handlers until they are
        /// attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
