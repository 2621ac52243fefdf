/*
 * Holds one collector settings profile: an identifier and name, three integer intervals, main-menu
 * toggles, picking and put-away options, a report e-mail, notification kinds and a label API
 * address. Every property setter compares the new value with its backing field. Only when they
 * differ does it store the value and raise PropertyChanged through RaisePropertyChanged, so a
 * bound view sees each real change exactly once. The constructor fills in defaults through those
 * same setters. CzyBledy gathers messages for settings that are missing or inconsistent, and
 * ToString joins the identifier and name for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Marked Serializable so that serializers honouring this attribute can store the settings. The
    /// event's backing field is excluded by the NonSerialized field target further down, so
    /// subscribers are never written out with the data.
    /// </summary>
    [Serializable]
    public class ParametryKolektora : INotifyPropertyChanged
    {
        #region private members

        #region misc 

        /// <summary>
        /// Key of the profile. CzyBledy reports it when it is null or empty, and ToString puts it
        /// before the name. The constructor leaves it null.
        /// </summary>
        private string _identyfikator;
        private string _nazwa;
        /// <summary>
        /// The three interval fields are plain ints. Their setters store any value, zero and
        /// negatives included, and the constructor starts all three at 0.
        /// </summary>
        private int _interwalPobieraniaDokumentow;
        private int _interwalPrzesylaniaNosnikow;
        private int _interwalAktualizacjiTowarow;

        #endregion

        #region menu glowne 

        /// <summary>
        /// Main-menu switches. The constructor turns each one on except _menuPrzygotowanieListu,
        /// which starts off.
        /// </summary>
        private bool _menuKompletacja;
        private bool _menuPakowanie;
        private bool _menuPrzygotowanieListu;
        private bool _menuRozkladanie;
        private bool _menuTowary;
        private bool _menuDokumenty;
        private bool _menuWeryfikacja;
        private bool _menuZmienMagazyn;
        private bool _menuWczytanieUstawien;
        private bool _menuUstawienia;

        #endregion

        #region kompletacja

        /// <summary>
        /// Picking options. The work mode and the documents-per-carrier count are the only
        /// non-boolean values here besides the sorting pair below.
        /// </summary>
        private RodzajPracyZNosnikami _kompletacjaRodzajPracyZNosnikami;
        private int _kompletacjaLiczbaDokumentowNaNosnik;
        private bool _kompletacjaPytanieOIlosc;
        private bool _kompletacjaRecznyWyborTowaru;
        private bool _kompletacjaPokazywacZdjecia;
        private bool _kompletacjaPokazywacIloscTowaru;
        private bool _kompeltacjaPokazywacIloscSkompletowana;
        private bool _kompletacjaPokazywacSymbolTowaru;
        private bool _kompletacjaPokazywacSkompletowaneTowary;
        private bool _kompletacjaPokazywacStanMagazynu;
        private bool _kompletacjaPokazywacStanWszystkichMagazynow;
        private bool _kompletacjaPokazywacLokalizacjeKompletacji;
        private bool _kompletacjaPokazywacLokalizacjeSkladowania;
        private bool _kompletacjaPokazacPrzyciskImportuDokumentow;
        private bool _kompletacjaPobieranieScenariuszyZSerwera;
        private bool _kompletacjaPokazywacStanBufora;
        /// <summary>
        /// This field and the zone-order string that follows are validated together by CzyBledy,
        /// not separately.
        /// </summary>
        private AlgorytmSortowaniaKompletacji _kompletacjaSortowanieTowarow;
        private string _kompletacjaSortowanieTowarowKolejnoscStref;

        #endregion

        #region rozkladanie

        /// <summary>
        /// Put-away options. Their work mode has its own default, independent of the picking one.
        /// </summary>
        private RodzajPracyZNosnikami _rozkladanieRodzajPracyZNosnikami;
        private bool _rozkladanieSkanowanieWiekszejIlosci;
        private bool _rozkladanieRecznyWyborTowaru;
        private bool _rozkladanieWyswietlanieLokalizacji;
        private bool _rozkladanieWyswietlanieLokalizacjiSkladowania;
        private bool _rozkladanieWyswietlanieLokalizacjiKompletacji;
        private bool _rozkladanieDodawanieLokalizacji;

        #endregion

        #region weryfikacja 

        /// <summary>
        /// Free text. The setter checks no address format; it only compares ordinally against the
        /// old value.
        /// </summary>
        private string _weryfikacjaEmailRaportu;

        #endregion

        #region powiadomienia

        /// <summary>
        /// Problem notifications combine a boolean alert flag with toast and vibration kinds.
        /// Success notifications have only the toast and vibration kinds.
        /// </summary>
        private bool _powiadomieniaProblemWyswietlenieAlertu;

        private RodzajPowiadomieniaToast _powiadomieniaProblemToast;

        private RodzajPowiadomieniaWibracja _powiadomieniaProblemWibracja;

        private RodzajPowiadomieniaToast _powiadomieniaSukcesToast;

        private RodzajPowiadomieniaWibracja _powiadomieniaSukcesWibracja;

        #endregion

        #region etykiety

        /// <summary>
        /// Starts as an empty string in the constructor. The setter performs no check on its
        /// contents.
        /// </summary>
        private string _etykietaIpApi;

        #endregion

        #endregion 

        #region public members

        #region misc 

        /// <inheritdoc cref="INotifyPropertyChanged"/>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Uses an ordinal comparison, so a change in letter case alone still counts as a change
        /// and raises the event. Assigning null when the field is already null notifies nothing.
        /// </summary>
        public string Identyfikator
        {
            get => _identyfikator;
            set
            {
                if (string.Equals(_identyfikator, value, StringComparison.Ordinal))
                    return;
                _identyfikator = value;
                // CallerMemberName fills in "Identyfikator" here, so the event always names the
                // property whose setter made the call.
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Same ordinal change check as Identyfikator. It is never assigned in the constructor, so
        /// a new instance has a null name and ToString ends with " - ".
        /// </summary>
        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;
                _nazwa = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Accepts any int without a range check. Assigning the current value returns early, so
        /// repeated assignment of, say, 30 raises PropertyChanged only the first time.
        /// </summary>
        [DisplayName("Połączenie - Interwał pobierania dokumentów [s]]")]
        public int InterwalPobieraniaDokumentow
        {
            get => _interwalPobieraniaDokumentow;
            set
            {
                if (_interwalPobieraniaDokumentow == value)
                    return;
                _interwalPobieraniaDokumentow = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Same pattern as the interval above: no bounds and a notification only on a real change.
        /// </summary>
        [DisplayName("Połączenie - Interwał wysyłania na serwer [s")]
        public int InterwalPrzesylaniaNosnikow
        {
            get => _interwalPrzesylaniaNosnikow;
            set
            {
                if (_interwalPrzesylaniaNosnikow == value)
                    return;
                _interwalPrzesylaniaNosnikow = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Połączenie - Interwał odświeżania  danych towaru [s]")]
        public int InterwalAktualizacjiTowarow
        {
            get => _interwalAktualizacjiTowarow;
            set
            {
                if (_interwalAktualizacjiTowarow == value)
                    return;
                _interwalAktualizacjiTowarow = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region menu glowne

        /// <summary>
        /// The boolean menu properties share one shape. Setting true twice in a row fires a single
        /// PropertyChanged, for the first assignment only.
        /// </summary>
        [DisplayName("Menu - kompletacja")]
        public bool MenuKompletacja
        {
            get => _menuKompletacja;
            set
            {
                if (_menuKompletacja == value)
                    return;
                _menuKompletacja = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - pakowanie")]
        public bool MenuPakowanie
        {
            get => _menuPakowanie;
            set
            {
                if (_menuPakowanie == value)
                    return;
                _menuPakowanie = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - przygotowanie listu")]
        public bool MenuPrzygotowanieListu
        {
            get => _menuPrzygotowanieListu;
            set
            {
                if (_menuPrzygotowanieListu == value)
                    return;
                _menuPrzygotowanieListu = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - rozkładanie")]
        public bool MenuRozkladanie
        {
            get => _menuRozkladanie;
            set
            {
                if (_menuRozkladanie == value)
                    return;
                _menuRozkladanie = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - towary")]
        public bool MenuTowary
        {
            get => _menuTowary;
            set
            {
                if (_menuTowary == value)
                    return;
                _menuTowary = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - dokumenty")]
        public bool MenuDokumenty
        {
            get => _menuDokumenty;
            set
            {
                if (_menuDokumenty == value)
                    return;
                _menuDokumenty = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - weryfikacja")]
        public bool MenuWeryfikacja
        {
            get => _menuWeryfikacja;
            set
            {
                if (_menuWeryfikacja == value)
                    return;
                _menuWeryfikacja = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - zmień magazyn")]
        public bool MenuZmienMagazyn
        {
            get => _menuZmienMagazyn;
            set
            {
                if (_menuZmienMagazyn == value)
                    return;
                _menuZmienMagazyn = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Another boolean menu flag. It has no coupling to the other menu entries in this class.
        /// </summary>
        [DisplayName("Menu - wczyt. ustawień")]
        public bool MenuWczytanieUstawien
        {
            get => _menuWczytanieUstawien;
            set
            {
                if (_menuWczytanieUstawien == value)
                    return;
                _menuWczytanieUstawien = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Menu - ustawienia")]
        public bool MenuUstawienia
        {
            get => _menuUstawienia;
            set
            {
                if (_menuUstawienia == value)
                    return;
                _menuUstawienia = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region kompletacja

        /// <summary>
        /// The enum comparison uses ==, so any value of the enum type, including one outside its
        /// declared members, is stored and notified.
        /// </summary>
        [DisplayName("Kompletacja - Rodzaj pracy z nośnikami")]
        public RodzajPracyZNosnikami KompletacjaRodzajPracyZNosnikami
        {
            get => _kompletacjaRodzajPracyZNosnikami;
            set
            {
                if (_kompletacjaRodzajPracyZNosnikami == value)
                    return;
                _kompletacjaRodzajPracyZNosnikami = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// No lower or upper limit is enforced, so 0 or a negative count is stored as given. The
        /// constructor starts it at 1.
        /// </summary>
        [DisplayName("Kompletacja - Liczba dokumentów na nośnik")]
        public int KompletacjaLiczbaDokumentowNaNosnik
        {
            get => _kompletacjaLiczbaDokumentowNaNosnik;
            set
            {
                if (_kompletacjaLiczbaDokumentowNaNosnik == value)
                    return;
                _kompletacjaLiczbaDokumentowNaNosnik = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pytać o ilość po skanie towaru?")]
        public bool KompletacjaPytanieOIlosc
        {
            get => _kompletacjaPytanieOIlosc;
            set
            {
                if (_kompletacjaPytanieOIlosc == value)
                    return;
                _kompletacjaPytanieOIlosc = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pozwalać ręcznie wybierać towar?")]
        public bool KompletacjaRecznyWyborTowaru
        {
            get => _kompletacjaRecznyWyborTowaru;
            set
            {
                if (_kompletacjaRecznyWyborTowaru == value)
                    return;
                _kompletacjaRecznyWyborTowaru = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać zdjęcia towaru?")]
        public bool KompletacjaPokazywacZdjecia
        {
            get => _kompletacjaPokazywacZdjecia;
            set
            {
                if (_kompletacjaPokazywacZdjecia == value)
                    return;
                _kompletacjaPokazywacZdjecia = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać ilość towaru total?")]
        public bool KompletacjaPokazywacIloscTowaru
        {
            get => _kompletacjaPokazywacIloscTowaru;
            set
            {
                if (_kompletacjaPokazywacIloscTowaru == value)
                    return;
                _kompletacjaPokazywacIloscTowaru = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// The property name keeps the field's spelling "Kompeltacja". A binding by name must match
        /// it exactly, or CallerMemberName will report a different string from the one the binding
        /// expects.
        /// </summary>
        [DisplayName("Kompletacja - Czy pokazywać ilość skompletowaną?")]
        public bool KompeltacjaPokazywacIloscSkompletowana
        {
            get => _kompeltacjaPokazywacIloscSkompletowana;
            set
            {
                if (_kompeltacjaPokazywacIloscSkompletowana == value)
                    return;
                _kompeltacjaPokazywacIloscSkompletowana = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać symbol towaru?")]
        public bool KompletacjaPokazywacSymbolTowaru
        {
            get => _kompletacjaPokazywacSymbolTowaru;
            set
            {
                if (_kompletacjaPokazywacSymbolTowaru == value)
                    return;
                _kompletacjaPokazywacSymbolTowaru = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać skompletowane towary?")]
        public bool KompletacjaPokazywacSkompletowaneTowary
        {
            get => _kompletacjaPokazywacSkompletowaneTowary;
            set
            {
                if (_kompletacjaPokazywacSkompletowaneTowary == value)
                    return;
                _kompletacjaPokazywacSkompletowaneTowary = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać stan magazynu?")]
        public bool KompletacjaPokazywacStanMagazynu
        {
            get => _kompletacjaPokazywacStanMagazynu;
            set
            {
                if (_kompletacjaPokazywacStanMagazynu == value)
                    return;
                _kompletacjaPokazywacStanMagazynu = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać stan we wszystkich magazynach?")]
        public bool KompletacjaPokazywacStanWszystkichMagazynow
        {
            get => _kompletacjaPokazywacStanWszystkichMagazynow;
            set
            {
                if (_kompletacjaPokazywacStanWszystkichMagazynow == value)
                    return;
                _kompletacjaPokazywacStanWszystkichMagazynow = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać lokalizację strefy kompletacji?")]
        public bool KompletacjaPokazywacLokalizacjeKompletacji
        {
            get => _kompletacjaPokazywacLokalizacjeKompletacji;
            set
            {
                if (_kompletacjaPokazywacLokalizacjeKompletacji == value)
                    return;
                _kompletacjaPokazywacLokalizacjeKompletacji = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać lokalizację strefy składowania?")]
        public bool KompletacjaPokazywacLokalizacjeSkladowania
        {
            get => _kompletacjaPokazywacLokalizacjeSkladowania;
            set
            {
                if (_kompletacjaPokazywacLokalizacjeSkladowania == value)
                    return;
                _kompletacjaPokazywacLokalizacjeSkladowania = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać przycisk importuj dokumenty?")]
        public bool KompletacjaPokazacPrzyciskImportuDokumentow
        {
            get => _kompletacjaPokazacPrzyciskImportuDokumentow;
            set
            {
                if (_kompletacjaPokazacPrzyciskImportuDokumentow == value)
                    return;
                _kompletacjaPokazacPrzyciskImportuDokumentow = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Starts false in the constructor. Because the field's default is already false, that
        /// assignment returns early without raising anything.
        /// </summary>
        [DisplayName("Kompletacja - Czy pobierać scenariusze z serwera?")]
        public bool KompletacjaPobieranieScenariuszyZSerwera
        {
            get => _kompletacjaPobieranieScenariuszyZSerwera;
            set
            {
                if (_kompletacjaPobieranieScenariuszyZSerwera == value)
                    return;
                _kompletacjaPobieranieScenariuszyZSerwera = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Kompletacja - Czy pokazywać stan bufora?")]
        public bool KompletacjaPokazywacStanBufora
        {
            get => _kompletacjaPokazywacStanBufora;
            set
            {
                if (_kompletacjaPokazywacStanBufora == value)
                    return;
                _kompletacjaPokazywacStanBufora = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// When this holds WKolejnosciStrefRosnaco, CzyBledy also requires
        /// KompletacjaSortowanieTowarowKolejnoscStref to contain non-whitespace text. No other
        /// value of the enum adds any requirement.
        /// </summary>
        [DisplayName("Kompletacja - algorytm sortowania towarów")]
        [Description("Określenie sposobu w jaki sortowane będą towary na liście kompletacyjnej")]
        public AlgorytmSortowaniaKompletacji KompletacjaSortowanieTowarow
        {
            get => _kompletacjaSortowanieTowarow;
            set
            {
                if (_kompletacjaSortowanieTowarow == value)
                    return;
                _kompletacjaSortowanieTowarow = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// The setter accepts any string. Its contents are judged only by CzyBledy, only for being
        /// null or whitespace, and only under the zone-order algorithm.
        /// </summary>
        [DisplayName("Kompletacja - sortowanie towarów - kolejność stref")]
        [Description("Kolejność stref w według której ma być przeprowadzana kompletacja")]
        public string KompletacjaSortowanieTowarowKolejnoscStref
        {
            get => _kompletacjaSortowanieTowarowKolejnoscStref;
            set
            {
                if (string.Equals(_kompletacjaSortowanieTowarowKolejnoscStref, value, StringComparison.Ordinal))
                    return;
                _kompletacjaSortowanieTowarowKolejnoscStref = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region rozkladanie

        /// <summary>
        /// Kept separate from the picking work mode, so the two sections can use different modes.
        /// The constructor sets Rzeczywiste here and Wirtualne for picking.
        /// </summary>
        [DisplayName("Rozkładanie - rodzaj pracy z nośnikami")]
        public RodzajPracyZNosnikami RozkladanieRodzajPracyZNosnikami
        {
            get => _rozkladanieRodzajPracyZNosnikami;
            set
            {
                if (_rozkladanieRodzajPracyZNosnikami == value)
                    return;
                _rozkladanieRodzajPracyZNosnikami = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Follows the same boolean change-check pattern as the picking flags. It defaults to true.
        /// </summary>
        [DisplayName("Rozkładanie - Czy pytać o ilość po skanie towaru?")]
        public bool RozkladanieSkanowanieWiekszejIlosci
        {
            get => _rozkladanieSkanowanieWiekszejIlosci;
            set
            {
                if (_rozkladanieSkanowanieWiekszejIlosci == value)
                    return;
                _rozkladanieSkanowanieWiekszejIlosci = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Rozkładanie - Czy pozwalać ręcznie wybierać towar?")]
        public bool RozkladanieRecznyWyborTowaru
        {
            get => _rozkladanieRecznyWyborTowaru;
            set
            {
                if (_rozkladanieRecznyWyborTowaru == value)
                    return;
                _rozkladanieRecznyWyborTowaru = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Rozkładanie - Czy wyświetlać lokalizacje towaru?")]
        public bool RozkladanieWyswietlanieLokalizacji
        {
            get => _rozkladanieWyswietlanieLokalizacji;
            set
            {
                if (_rozkladanieWyswietlanieLokalizacji == value)
                    return;
                _rozkladanieWyswietlanieLokalizacji = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Rozkładanie - Czy wyświetlać lokalizacje ze strefy składowania?")]
        public bool RozkladanieWyswietlanieLokalizacjiSkladowania
        {
            get => _rozkladanieWyswietlanieLokalizacjiSkladowania;
            set
            {
                if (_rozkladanieWyswietlanieLokalizacjiSkladowania == value)
                    return;
                _rozkladanieWyswietlanieLokalizacjiSkladowania = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Rozkładanie - Czy wyświetlać lokalizacje ze strefy kompletacji?")]
        public bool RozkladanieWyswietlanieLokalizacjiKompletacji
        {
            get => _rozkladanieWyswietlanieLokalizacjiKompletacji;
            set
            {
                if (_rozkladanieWyswietlanieLokalizacjiKompletacji == value)
                    return;
                _rozkladanieWyswietlanieLokalizacjiKompletacji = value;
                RaisePropertyChanged();
            }
        }
        [DisplayName("Rozkładanie - Czy pozwalać na dodawanie lokalizacji?")]
        public bool RozkladanieDodawanieLokalizacji
        {
            get => _rozkladanieDodawanieLokalizacji;
            set
            {
                if (_rozkladanieDodawanieLokalizacji == value)
                    return;
                _rozkladanieDodawanieLokalizacji = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region weryfikacja 

        /// <summary>
        /// Ordinal comparison like the other strings. The constructor sets it to empty rather than
        /// null.
        /// </summary>
        [DisplayName("Weryfikacja - email raportu")]
        public string WeryfikacjaEmailRaportu
        {
            get => _weryfikacjaEmailRaportu;
            set
            {
                if (string.Equals(_weryfikacjaEmailRaportu, value, StringComparison.Ordinal))
                    return;
                _weryfikacjaEmailRaportu = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region powiadomienia

        /// <summary>
        /// The only boolean in the notification group. It defaults to true, so problems raise an
        /// alert unless it is switched off.
        /// </summary>
        [DisplayName("Powiadomienia (problem) - Czy wyświetlać alert przy problemie?")]
        public bool PowiadomieniaProblemWyswietlenieAlertu
        {
            get => _powiadomieniaProblemWyswietlenieAlertu;
            set
            {
                if (_powiadomieniaProblemWyswietlenieAlertu == value)
                    return;
                _powiadomieniaProblemWyswietlenieAlertu = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The problem and success notifications use separate toast and vibration properties, so
        /// each can be set without affecting the other.
        /// </summary>
        [DisplayName("Powiadomienia (problem) - Powiadomienie Toast o problemie")]
        public RodzajPowiadomieniaToast PowiadomieniaProblemToast
        {
            get => _powiadomieniaProblemToast;
            set
            {
                if (_powiadomieniaProblemToast == value)
                    return;
                _powiadomieniaProblemToast = value;
                RaisePropertyChanged();
            }
        }

        [DisplayName("Powiadomienia (problem) - Powiadomienie wibracją o problemie")]
        public RodzajPowiadomieniaWibracja PowiadomieniaProblemWibracja
        {
            get => _powiadomieniaProblemWibracja;
            set
            {
                if (_powiadomieniaProblemWibracja == value)
                    return;
                _powiadomieniaProblemWibracja = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The toast kind for success. It is initialised to the same Brak value as the problem
        /// toast, yet it remains an independent setting.
        /// </summary>
        [DisplayName("Powiadomienia (sukces) - Powiadomienie Toast o sukcesie")]
        public RodzajPowiadomieniaToast PowiadomieniaSukcesToast
        {
            get => _powiadomieniaSukcesToast;
            set
            {
                if (_powiadomieniaSukcesToast == value)
                    return;
                _powiadomieniaSukcesToast = value;
                RaisePropertyChanged();
            }
        }

        [DisplayName("Powiadomienia (sukces) - Powiadomienie wibracją o sukcesie")]
        public RodzajPowiadomieniaWibracja PowiadomieniaSukcesWibracja
        {
            get => _powiadomieniaSukcesWibracja;
            set
            {
                if (_powiadomieniaSukcesWibracja == value)
                    return;
                _powiadomieniaSukcesWibracja = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region etykiety

        /// <summary>
        /// The string setter stores any text, empty included. The constructor starts it as
        /// string.Empty.
        /// </summary>
        [DisplayName("PP Etykieta - IP API przygotowania listu")]
        public string EtykietaIpApi
        {
            get => _etykietaIpApi;
            set
            {
                if (string.Equals(_etykietaIpApi, value, StringComparison.Ordinal))
                    return;
                _etykietaIpApi = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Defaults are assigned through the property setters, not the fields. During construction
        /// nothing can have subscribed yet, so PropertyChanged is null and no event fires. Where a
        /// default equals the field's zero value, such as the 0 intervals and the false flags, the
        /// setter returns early in any case.
        /// </summary>
        public ParametryKolektora()
        {
            InterwalPobieraniaDokumentow = 0;
            InterwalPrzesylaniaNosnikow = 0;
            InterwalAktualizacjiTowarow = 0;

            // The string settings start as empty instead of null. Identyfikator and Nazwa are not
            // set, so a freshly built instance fails CzyBledy with the missing-identifier message.
            EtykietaIpApi = string.Empty;

            MenuKompletacja = true;
            MenuPakowanie = true;
            // The only menu entry that starts disabled. Every other menu flag defaults to true.
            MenuPrzygotowanieListu = false;
            MenuRozkladanie = true;
            MenuTowary = true;
            MenuDokumenty = true;
            MenuWeryfikacja = true;
            MenuZmienMagazyn = true;
            MenuWczytanieUstawien = true;
            MenuUstawienia = true;

            // Picking starts with Wirtualne carriers and one document per carrier.
            KompletacjaRodzajPracyZNosnikami = RodzajPracyZNosnikami.Wirtualne;
            KompletacjaLiczbaDokumentowNaNosnik = 1;
            KompletacjaPytanieOIlosc = true;
            KompletacjaRecznyWyborTowaru = true;
            KompletacjaPokazywacZdjecia = true;
            KompletacjaPokazywacIloscTowaru = true;
            KompeltacjaPokazywacIloscSkompletowana = true;
            KompletacjaPokazywacSymbolTowaru = true;
            KompletacjaPokazywacSkompletowaneTowary = true;
            KompletacjaPokazywacStanMagazynu = true;
            KompletacjaPokazywacStanWszystkichMagazynow = true;
            KompletacjaPokazywacLokalizacjeKompletacji = true;
            KompletacjaPokazywacLokalizacjeSkladowania = true;
            KompletacjaPokazacPrzyciskImportuDokumentow = true;
            KompletacjaPobieranieScenariuszyZSerwera = false;
            KompletacjaPokazywacStanBufora = false;
            // The default algorithm is not WKolejnosciStrefRosnaco. That is why the empty zone
            // order set on the next line does not trigger the zone-code message in CzyBledy.
            KompletacjaSortowanieTowarow = AlgorytmSortowaniaKompletacji.PoPierwszymMiejscuRosnaco;
            KompletacjaSortowanieTowarowKolejnoscStref = string.Empty;

            // Put-away starts with Rzeczywiste carriers, unlike picking, and with every one of its
            // boolean options enabled.
            RozkladanieRodzajPracyZNosnikami = RodzajPracyZNosnikami.Rzeczywiste;
            RozkladanieSkanowanieWiekszejIlosci = true;
            RozkladanieRecznyWyborTowaru = true;
            RozkladanieWyswietlanieLokalizacji = true;
            RozkladanieWyswietlanieLokalizacjiSkladowania = true;
            RozkladanieWyswietlanieLokalizacjiKompletacji = true;
            RozkladanieDodawanieLokalizacji = true;

            WeryfikacjaEmailRaportu = string.Empty;

            // Problem defaults are an alert, no toast and a Podwojna vibration. Success defaults
            // are no toast and no vibration.
            PowiadomieniaProblemWyswietlenieAlertu = true;
            PowiadomieniaProblemToast = RodzajPowiadomieniaToast.Brak;
            PowiadomieniaProblemWibracja = RodzajPowiadomieniaWibracja.Podwojna;
            PowiadomieniaSukcesToast = RodzajPowiadomieniaToast.Brak;
            PowiadomieniaSukcesWibracja = RodzajPowiadomieniaWibracja.Brak;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Builds a fresh list on every call and returns true when it holds at least one message.
        /// The out parameter is therefore never null, even when there are no errors. The checks run
        /// in a fixed order: the identifier first, then the zone-order rule.
        /// </summary>
        public bool CzyBledy(out List<string> bledy)
        {
            bledy = new List<string>();

            // IsNullOrEmpty lets a whitespace-only identifier pass, whereas the zone-order check
            // below rejects whitespace-only input.
            if (string.IsNullOrEmpty(Identyfikator))
                bledy.Add("Nie podano identyfikatora");

            // Example: Identyfikator is null, the algorithm is WKolejnosciStrefRosnaco and the
            // zone order is "  ". Both messages are added. The second one starts with " - "
            // because a null identifier interpolates as empty text, and the method returns true.
            if (KompletacjaSortowanieTowarow == AlgorytmSortowaniaKompletacji.WKolejnosciStrefRosnaco
                && string.IsNullOrWhiteSpace(KompletacjaSortowanieTowarowKolejnoscStref))
                bledy.Add(
                    $"{Identyfikator} - Przy wybraniu {KompletacjaSortowanieTowarow} wymagane jest uzupełnienie kodów stref");

            // Any() on the list reports whether either check added a message. Callers read the
            // messages through the out list.
            return bledy.Any();
        }

        /// <summary>
        /// Plain concatenation treats null as empty. An identifier of "K1" with a null name gives
        /// "K1 - ", and a new instance gives " - ".
        /// </summary>
        public override string ToString() =>
            Identyfikator + " - " + Nazwa;

        #endregion

        #region private methods

        /// <summary>
        /// Lets derived classes raise the event with arguments they build themselves, including a
        /// property name that differs from the caller's.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first. If another thread removes the last
            // subscriber between the null check and the call, the invoke still runs on the copied
            // delegate and no null reference occurs.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName supplies the name of the calling property. Each setter above therefore
        /// reports its own name without passing a string literal that could drift from the property
        /// name.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));

        #endregion 
    }
}
