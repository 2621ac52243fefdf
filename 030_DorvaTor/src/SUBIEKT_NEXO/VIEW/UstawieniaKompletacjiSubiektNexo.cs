/*
 * Holds the settings for document completion as a serializable, bindable object: switches, lists
 * of item kinds, eight action codes, visibility and field-saving sub-settings, and quantity-entry
 * settings. Each setter stores a differing value and raises PropertyChanged with the matching
 * shared ArgumentyZmian arguments; an equal value returns early and raises nothing. The
 * constructor gives every list and sub-settings property a fresh empty instance. Switches start
 * false, codes start null and DomyslnaAkcjaPoKompletacji starts at its enum's zero value.
 * GetKodyAkcji copies the eight codes into a separate UstawieniaKodowAkcjiKompletacji object.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// With this attribute every private field travels with the settings when serialized, except
    /// the event delegate marked further down.
    /// </summary>
    [Serializable()]    
    public class UstawieniaKompletacjiSubiektNexo : INotifyPropertyChanged
    {
        #region Atrybuty
        /// <summary>
        /// Backing fields, written only by the property setters below. The reference-typed ones are
        /// filled by the constructor.
        /// </summary>
        private bool _uruchamiajPrzedEksportem;
        private bool _automatycznieZamykajOkno;
        private AkcjaPoZakonczeniuKompletacji _domyslnaAkcjaPoKompletacji;
        private bool _kompletujWybraneRodzaje;
        private List<RodzajAsortymentuSubiektNexo> _rodzajeTowarowDoKompletacji;
        private bool _dekompletujTowary;
        private bool _grupujWybraneRodzajeTowarow;
        private List<RodzajAsortymentuSubiektNexo> _rodzajeTowarowDoGrupowania;
        /// <summary>
        /// The eight code strings start null. Their setters compare ordinally, so "ABC" and "abc"
        /// count as different values, and so do null and "".
        /// </summary>
        private string _kodZakonczenia;
        private string _kodPrzygotowaniaListu;
        private string _kodPrzygotowaniaListuZEdycja;
        private string _kodAnulowania;
        private string _kodDodawania;
        private string _kodUsuwania;
        private string _kodZmianyIlosci;
        private string _kodKompletacjiWszystkiego;
        private WidocznoscDanychKompletowanegoDokumentu _widocznoscDanychDokumentu;
        private bool _zapiszDateRozpoczecia;
        private bool _zapiszCzas;
        private bool _zapiszUzytkownika;
        private bool _zapiszStanowiskoPracy;
        private bool _zapiszStanKompletacjiWUwagach;
        private bool _zapiszStanKompletacjiWPoluWlasnym;
        private List<PoleWlasneSubiektNexo> _polaWlasneDoZapisuStanu;
        private bool _zapiszStanKompletacjiWPoluWlasnym2;
        private List<PoleWlasne2Nexo> _polaWlasne2DoZapisuStanu;
        private ZapisywaneInformacjeUstawienia _zaawansowanyzapisWPolach;
        private ZapisywaneInformacjeUstawienia2 _zaawansowanyzapisWPolach2;
        private UstawieniaWprowadzaniaIlosci _ustawieniaPytaniaOJednostki;
        private bool _pytajOUzytkownika;
        private bool _pokazujMiniaturki;
        private bool _przeliczNaJmPodstawowe;
        #endregion
        #region Konstruktory
        /// <summary>
        /// Every list and sub-settings object is created here, so after plain construction callers
        /// get empty instances rather than null. The setters run, but no handler can be attached
        /// yet, so no events fire.
        /// </summary>
        public UstawieniaKompletacjiSubiektNexo()
        {
            RodzajeTowarowDoKompletacji = new List<RodzajAsortymentuSubiektNexo>();
            RodzajeTowarowDoGrupowania = new List<RodzajAsortymentuSubiektNexo>();
            WidocznoscDanychDokumentu = new WidocznoscDanychKompletowanegoDokumentu();
            PolaWlasneDoZapisuStanu = new List<PoleWlasneSubiektNexo>();
            PolaWlasne2DoZapisuStanu = new List<PoleWlasne2Nexo>();
            UstawieniaPytaniaOJednostki = new UstawieniaWprowadzaniaIlosci();
            ZaawansowanyzapisWPolach = new ZapisywaneInformacjeUstawienia();
            ZaawansowanyzapisWPolach2 = new ZapisywaneInformacjeUstawienia2();
        }
        #endregion
        #region Wlasciwosci

        public bool UruchamiajPrzedEksportem
        {
            get
            {
                return _uruchamiajPrzedEksportem;
            }
            set
            {
                // A bool setter raises only on a real change: false→true raises PropertyChanged,
                // and a second true→true returns at this check.
                if (_uruchamiajPrzedEksportem == value) return;

                _uruchamiajPrzedEksportem = value;
                OnPropertyChanged(ArgumentyZmian.UruchamiajPrzedEksportem);
            }
        }
        public bool AutomatycznieZamykajOkno
        {
            get
            {
                return _automatycznieZamykajOkno;
            }
            set
            {
                if (_automatycznieZamykajOkno == value) return;

                _automatycznieZamykajOkno = value;
                OnPropertyChanged(ArgumentyZmian.AutomatycznieZamykajOkno);
            }
        }
        public AkcjaPoZakonczeniuKompletacji DomyslnaAkcjaPoKompletacji
        {
            get
            {
                return _domyslnaAkcjaPoKompletacji;
            }
            set
            {
                // The enum is compared by value, so assigning the current member again raises
                // nothing.
                if (_domyslnaAkcjaPoKompletacji == value) return;

                _domyslnaAkcjaPoKompletacji = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnaAkcjaPoKompletacji);
            }
        }
        /// <summary>
        /// This switch and RodzajeTowarowDoKompletacji change independently; turning it on leaves
        /// the list as it is.
        /// </summary>
        public bool KompletujWybraneRodzaje
        {
            get
            {
                return _kompletujWybraneRodzaje;
            }
            set
            {
                if (_kompletujWybraneRodzaje == value) return;

                _kompletujWybraneRodzaje = value;
                OnPropertyChanged(ArgumentyZmian.KompletujWybraneRodzaje);
            }
        }
        public List<RodzajAsortymentuSubiektNexo> RodzajeTowarowDoKompletacji
        {
            get { return _rodzajeTowarowDoKompletacji; }
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a new
                // list with the same items raises PropertyChanged. Adding to or removing from the
                // current list in place raises nothing here.
                if (Equals(_rodzajeTowarowDoKompletacji, value))
                    return;

                _rodzajeTowarowDoKompletacji = value;
                OnPropertyChanged(ArgumentyZmian.RodzajeTowarowDoKompletacji);
            }
        }
        public bool DekompletujTowary
        {
            get
            {
                return _dekompletujTowary;
            }
            set
            {
                if (_dekompletujTowary == value) return;

                _dekompletujTowary = value;
                OnPropertyChanged(ArgumentyZmian.DekompletujTowary);
            }
        }
        public bool GrupujWybraneRodzajeTowarow
        {
            get
            {
                return _grupujWybraneRodzajeTowarow;
            }
            set
            {
                if (_grupujWybraneRodzajeTowarow == value) return;

                _grupujWybraneRodzajeTowarow = value;
                OnPropertyChanged(ArgumentyZmian.GrupujWybraneRodzajeTowarow);
            }
        }
        public List<RodzajAsortymentuSubiektNexo> RodzajeTowarowDoGrupowania
        {
            get { return _rodzajeTowarowDoGrupowania; }
            set
            {
                // The reference rule of RodzajeTowarowDoKompletacji holds here too; subscribers
                // see only whole-list replacements.
                if (Equals(_rodzajeTowarowDoGrupowania, value))
                    return;

                _rodzajeTowarowDoGrupowania = value;
                OnPropertyChanged(ArgumentyZmian.RodzajeTowarowDoGrupowania);
            }
        }
        public string KodZakonczenia
        {
            get
            {
                return _kodZakonczenia;
            }
            set
            {
                // For example, changing "K1" to "k1" passes this check and raises PropertyChanged,
                // while null to null returns early.
                if (string.Equals(_kodZakonczenia, value, StringComparison.Ordinal)) return;

                _kodZakonczenia = value;
                OnPropertyChanged(ArgumentyZmian.KodZakonczenia);
            }
        }
        public string KodPrzygotowaniaListu
        {
            get
            {
                return _kodPrzygotowaniaListu;
            }
            set
            {
                if (string.Equals(_kodPrzygotowaniaListu, value, StringComparison.Ordinal)) return;

                _kodPrzygotowaniaListu = value;
                OnPropertyChanged(ArgumentyZmian.KodPrzygotowaniaListu);
            }
        }
        public string KodPrzygotowaniaListuZEdycja
        {
            get
            {
                return _kodPrzygotowaniaListuZEdycja;
            }
            set
            {
                // The plain and with-edit list-preparation codes are separate values, and
                // GetKodyAkcji hands both on under their own names.
                if (string.Equals(_kodPrzygotowaniaListuZEdycja, value, StringComparison.Ordinal)) return;

                _kodPrzygotowaniaListuZEdycja = value;
                OnPropertyChanged(ArgumentyZmian.KodPrzygotowaniaListuZEdycja);
            }
        }
        public string KodAnulowania
        {
            get
            {
                return _kodAnulowania;
            }
            set
            {
                if (string.Equals(_kodAnulowania, value, StringComparison.Ordinal)) return;

                _kodAnulowania = value;
                OnPropertyChanged(ArgumentyZmian.KodAnulowania);
            }
        }
        public string KodDodawania
        {
            get
            {
                return _kodDodawania;
            }
            set
            {
                if (string.Equals(_kodDodawania, value, StringComparison.Ordinal)) return;

                _kodDodawania = value;
                OnPropertyChanged(ArgumentyZmian.KodDodawania);
            }
        }
        public string KodUsuwania
        {
            get
            {
                return _kodUsuwania;
            }
            set
            {
                if (string.Equals(_kodUsuwania, value, StringComparison.Ordinal)) return;

                _kodUsuwania = value;
                OnPropertyChanged(ArgumentyZmian.KodUsuwania);
            }
        }
        public string KodZmianyIlosci
        {
            get
            {
                return _kodZmianyIlosci;
            }
            set
            {
                if (string.Equals(_kodZmianyIlosci, value, StringComparison.Ordinal)) return;

                _kodZmianyIlosci = value;
                OnPropertyChanged(ArgumentyZmian.KodZmianyIlosci);
            }
        }
        /// <summary>
        /// GetKodyAkcji passes this value on under the name KompletacjaWszystkiego, not a Kod…
        /// name.
        /// </summary>
        public string KodKompletacjiWszystkiego
        {
            get
            {
                return _kodKompletacjiWszystkiego;
            }
            set
            {
                if (string.Equals(_kodKompletacjiWszystkiego, value, StringComparison.Ordinal)) return;

                _kodKompletacjiWszystkiego = value;
                OnPropertyChanged(ArgumentyZmian.KodKompletacjiWszystkiego);
            }
        }
        public WidocznoscDanychKompletowanegoDokumentu WidocznoscDanychDokumentu
        {
            get { return _widocznoscDanychDokumentu; }
            set
            {
                // object.Equals uses the sub-settings type's own Equals if it overrides one,
                // otherwise reference identity. Changes to fields of the current instance are not
                // reported through this property.
                if (Equals(_widocznoscDanychDokumentu, value))
                    return;

                _widocznoscDanychDokumentu = value;
                OnPropertyChanged(ArgumentyZmian.WidocznoscDanychDokumentu);
            }
        }
        /// <summary>
        /// The Zapisz… switches below are independent bools. This class ties none of them to the
        /// field lists or to ZaawansowanyzapisWPolach.
        /// </summary>
        public bool ZapiszDateRozpoczecia
        {
            get
            {
                return _zapiszDateRozpoczecia;
            }
            set
            {
                if (_zapiszDateRozpoczecia == value) return;

                _zapiszDateRozpoczecia = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszDateRozpoczecia);
            }
        }
        public bool ZapiszCzas
        {
            get
            {
                return _zapiszCzas;
            }
            set
            {
                if (_zapiszCzas == value) return;

                _zapiszCzas = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszCzas);
            }
        }
        public bool ZapiszUzytkownika
        {
            get
            {
                return _zapiszUzytkownika;
            }
            set
            {
                if (_zapiszUzytkownika == value) return;

                _zapiszUzytkownika = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszUzytkownika);
            }
        }
        public bool ZapiszStanowiskoPracy
        {
            get
            {
                return _zapiszStanowiskoPracy;
            }
            set
            {
                if (_zapiszStanowiskoPracy == value) return;

                _zapiszStanowiskoPracy = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszStanowiskoPracy);
            }
        }
        public bool ZapiszStanKompletacjiWUwagach
        {
            get
            {
                return _zapiszStanKompletacjiWUwagach;
            }
            set
            {
                if (_zapiszStanKompletacjiWUwagach == value) return;

                _zapiszStanKompletacjiWUwagach = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszStanKompletacjiWUwagach);
            }
        }
        public bool ZapiszStanKompletacjiWPoluWlasnym
        {
            get
            {
                return _zapiszStanKompletacjiWPoluWlasnym;
            }
            set
            {
                if (_zapiszStanKompletacjiWPoluWlasnym == value) return;

                _zapiszStanKompletacjiWPoluWlasnym = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszStanKompletacjiWPoluWlasnym);
            }
        }
        public List<PoleWlasneSubiektNexo> PolaWlasneDoZapisuStanu
        {
            get { return _polaWlasneDoZapisuStanu; }
            set
            {
                if (Equals(_polaWlasneDoZapisuStanu, value))
                    return;

                _polaWlasneDoZapisuStanu = value;
                OnPropertyChanged(ArgumentyZmian.PolaWlasneDoZapisuStanu);
            }
        }
        /// <summary>
        /// Turning this on does not fill PolaWlasne2DoZapisuStanu, which stays as assigned, or
        /// empty after construction.
        /// </summary>
        public bool ZapiszStanKompletacjiWPoluWlasnym2
        {
            get
            {
                return _zapiszStanKompletacjiWPoluWlasnym2;
            }
            set
            {
                if (_zapiszStanKompletacjiWPoluWlasnym2 == value) return;

                _zapiszStanKompletacjiWPoluWlasnym2 = value;
                OnPropertyChanged(ArgumentyZmian.ZapiszStanKompletacjiWPoluWlasnym2);
            }
        }
        /// <summary>
        /// This list has a different element type from PolaWlasneDoZapisuStanu and its own change
        /// notification. Replacing it raises an event; editing it in place does not.
        /// </summary>
        public List<PoleWlasne2Nexo> PolaWlasne2DoZapisuStanu
        {
            get { return _polaWlasne2DoZapisuStanu; }
            set
            {
                if (Equals(_polaWlasne2DoZapisuStanu, value))
                    return;

                _polaWlasne2DoZapisuStanu = value;
                OnPropertyChanged(ArgumentyZmian.PolaWlasne2DoZapisuStanu);
            }
        }
        public ZapisywaneInformacjeUstawienia ZaawansowanyzapisWPolach
        {
            get { return _zaawansowanyzapisWPolach; }
            set
            {
                // Same Equals rule as WidocznoscDanychDokumentu: only swapping in a different
                // object is reported.
                if (Equals(_zaawansowanyzapisWPolach, value))
                    return;

                _zaawansowanyzapisWPolach = value;
                OnPropertyChanged(ArgumentyZmian.ZaawansowanyzapisWPolach);
            }
        }
        public ZapisywaneInformacjeUstawienia2 ZaawansowanyzapisWPolach2
        {
            get { return _zaawansowanyzapisWPolach2; }
            set
            {
                if (Equals(_zaawansowanyzapisWPolach2, value))
                    return;

                _zaawansowanyzapisWPolach2 = value;
                OnPropertyChanged(ArgumentyZmian.ZaawansowanyzapisWPolach2);
            }
        }
        public UstawieniaWprowadzaniaIlosci UstawieniaPytaniaOJednostki
        {
            get { return _ustawieniaPytaniaOJednostki; }
            set
            {
                // The constructor supplies an empty UstawieniaWprowadzaniaIlosci. Assigning null
                // is still accepted and raises PropertyChanged, after which readers get null.
                if (Equals(_ustawieniaPytaniaOJednostki, value))
                    return;

                _ustawieniaPytaniaOJednostki = value;
                OnPropertyChanged(ArgumentyZmian.UstawieniaPytaniaOJednostki);
            }
        }
        public bool PytajOUzytkownika
        {
            get
            {
                return _pytajOUzytkownika;
            }
            set
            {
                if (_pytajOUzytkownika == value) return;

                _pytajOUzytkownika = value;
                OnPropertyChanged(ArgumentyZmian.PytajOUzytkownika);
            }
        }
        public bool PokazujMiniaturki
        {
            get
            {
                return _pokazujMiniaturki;
            }
            set
            {
                if (_pokazujMiniaturki == value) return;

                _pokazujMiniaturki = value;
                OnPropertyChanged(ArgumentyZmian.PokazujMiniaturki);
            }
        }
        public bool PrzeliczNaJmPodstawowe
        {
            get
            {
                return _przeliczNaJmPodstawowe;
            }
            set
            {
                // Like every switch here it is false until set; the default constructor turns no
                // switch on.
                if (_przeliczNaJmPodstawowe == value) return;

                _przeliczNaJmPodstawowe = value;
                OnPropertyChanged(ArgumentyZmian.PrzeliczNaJmPodstawowe);
            }
        }
        #endregion

        #region Metody
        public UstawieniaKodowAkcjiKompletacji GetKodyAkcji()
        {
            // Every call builds a new object holding the current eight codes. Strings are
            // immutable, so later edits to these properties do not reach an object already
            // returned. Null codes pass through as null.
            return new UstawieniaKodowAkcjiKompletacji
            {
                KodAnulowania = KodAnulowania,
                KodDodawania = KodDodawania,
                KodUsuwania = KodUsuwania,
                KodZakonczenia = KodZakonczenia,
                KodZmianyIlosci = KodZmianyIlosci,
                KodPrzygotowaniaListu = KodPrzygotowaniaListu,
                KodPrzygotowaniaListuZEdycja = KodPrzygotowaniaListuZEdycja,
                KompletacjaWszystkiego = KodKompletacjiWszystkiego
            };
        }
        #endregion

        #region INotifyPropertyChanged implementation        
        /// <summary>
        /// Keeps the handler list out of the serialized data, so a deserialized instance starts
        /// with no subscribers. The explicit add/remove accessors give the event a plain field that
        /// this attribute can mark.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Delegate.Combine on a null field returns just the new handler. Delegate.Remove drops
            // the last matching handler and yields null when none remain, which OnPropertyChanged
            // checks for.
            add { _propertyChanged = (PropertyChangedEventHandler) Delegate.Combine(_propertyChanged, value); }
            remove { _propertyChanged = (PropertyChangedEventHandler) Delegate.Remove(_propertyChanged, value); }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is copied to a local before the check, so a concurrent remove cannot turn
            // it null between the test and the call.
            var handler = _propertyChanged;
            
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion

    }
}
