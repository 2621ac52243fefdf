/*
 * Holds the user-editable defaults for turning Allegro transactions into DHL ParcelShop shipments:
 * the pickup time window, weight, dimensions, parcel type, insurance, MPK, reference, content
 * description and pre-notice flag. Every property setter stores the new value and raises
 * PropertyChanged only when the value differs from the stored one, so bound views refresh without
 * redundant events. The type is marked serializable and returns its file name from GetNazwaPliku.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DHL_PARCELSHOP
{
    [Serializable]
    public class AllegroDoDhlPSUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// The nested settings objects are created up front so a new instance never exposes null
        /// for them, while the two pickup window strings start as null and ZaznaczPreawizacje as
        /// false. These assignments go through the setters, but no handler can be attached yet, so
        /// no event is raised.
        /// </summary>
        public AllegroDoDhlPSUstawienia()
        {
            Ubezpieczenie = new UbezpieczenieUstawienia();
            Waga = new WagaUstawienia();
            Wymiary = new WymiaryUstawienia();
            DomyslnyTypPaczki = TypPaczkiDhlParcelShop.Paczka; 
            Mpk = new OpisUstawienia();
            Referencja = new OpisUstawienia();
            OpisZawartosci= new OpisUstawienia();
        }

        private string _poczatekZakresuOdbioru; 
        public string PoczatekZakresuOdbioru
        {
            get => _poczatekZakresuOdbioru;
            set
            {
                // The ordinal comparison is case-sensitive, so setting identical text raises
                // nothing, while a change only in letter case still counts as a new value.
                if (string.Equals(_poczatekZakresuOdbioru,value, StringComparison.Ordinal)) return;
                _poczatekZakresuOdbioru = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PoczatekZakresuOdbioru))); 
            }
        }

        private string _koniecZakresuOdbioru;
        public string KoniecZakresuOdbioru
        {
            get => _koniecZakresuOdbioru;
            set
            {
                if (string.Equals(_koniecZakresuOdbioru, value, StringComparison.Ordinal)) return;
                _koniecZakresuOdbioru = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KoniecZakresuOdbioru)));
            }
        }

        private WagaUstawienia _waga; 
        public WagaUstawienia Waga
        {
            get => _waga;
            set
            {
                // object.Equals is used for the nested settings objects; it handles null on either
                // side and defers to the type's own Equals, so replacing an object with one that
                // compares equal raises no event.
                if (Equals(_waga, value)) return;
                _waga = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        private WymiaryUstawienia _wymiary; 
        public WymiaryUstawienia Wymiary
        {
            get => _wymiary;
            set
            {
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Wymiary)));
            }
        }

        private TypPaczkiDhlParcelShop _domyslnyTypPaczki;
        public TypPaczkiDhlParcelShop DomyslnyTypPaczki
        {
            get => _domyslnyTypPaczki;
            set
            {
                // Enum values compare directly, and the constructor's Paczka value is the starting
                // default.
                if (_domyslnyTypPaczki == value) return;
                _domyslnyTypPaczki = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypPaczki)));
            }
        }

        private UbezpieczenieUstawienia _ubezpieczenie; 
        public UbezpieczenieUstawienia Ubezpieczenie 
        { get => _ubezpieczenie;
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }

        private OpisUstawienia _mpk;
        public OpisUstawienia Mpk
        {
            get => _mpk;
            set
            {
                if (Equals(_mpk, value)) return;
                _mpk = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Mpk)));
            }
        }

        private OpisUstawienia _referencja;
        public OpisUstawienia Referencja
        {
            get => _referencja;
            set
            {
                if (Equals(_referencja, value)) return;
                _referencja = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Referencja)));
            }
        }

        private OpisUstawienia _opisZawartosci;
        public OpisUstawienia OpisZawartosci
        {
            get => _opisZawartosci;
            set
            {
                if (Equals(_opisZawartosci, value)) return;
                _opisZawartosci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(OpisZawartosci)));
            }
        }
        private bool _zaznaczPreawizacje;

        public bool ZaznaczPreawizacje
        {
            get => _zaznaczPreawizacje;
            set
            {
                if (_zaznaczPreawizacje == value) return;
                _zaznaczPreawizacje = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczPreawizacje)));
            }
        }
      
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        /// <summary>
        /// The field is public, static and not readonly, so any code can change the file name for
        /// all instances, and GetNazwaPliku reads its current value on each call.
        /// </summary>
        public static string NAZWA_PLIKU = "allegrot_dhl_parcelshop_ustawienia.xml";

        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers such as bound
        /// views are not written out together with the settings object.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the event is null and the null-conditional call does nothing.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

    }
}
