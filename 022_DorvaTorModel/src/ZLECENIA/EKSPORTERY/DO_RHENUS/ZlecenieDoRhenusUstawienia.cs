/*
 * Holds the user-editable options that drive the Rhenus export: notes content, insurance, package
 * defaults, weight source and delivery hours. Every setter compares the new value with the stored
 * one and raises PropertyChanged only when it differs, so bound views refresh only on real
 * changes. Odczytaj loads a saved copy from a fixed file name or returns constructor defaults, and
 * Zapisz writes the current state back. The event is excluded from serialization, so subscribers
 * are not saved.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.RHENUS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_RHENUS
{
    /// <summary>
    /// Klasa przechowująca ustawienia dla eksportu zleceń do systemu Rhenus
    /// </summary>
    [Serializable]
    public class ZlecenieDoRhenusUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz share this file name in the MiejsceZapisu.Ustawienia location,
        /// so renaming it makes previously saved settings unreachable.
        /// </summary>
        private const string NAZWA_PLIKU = "zlecenia_rhenus_ustawienia.xml";
        /// <summary>
        /// Backing fields are assigned only through the setters' equality checks. Fields the
        /// constructor does not set start at their type defaults, such as false, 0 or null.
        /// </summary>
        private bool ubezpieczenieZWartosci;
        private decimal domyslneUbezpieczenie;
        private bool dodajNumerZleceniaDoUwag;
        private bool dodajNumerWewnetrznyDoUwag;
        private string staleUwagi;
        private bool montazWniesienie;
        private int liczbaOpakowanZwrotnych;
        private OpakowanieRhenus domyslneOpakowanie;
        private decimal domyslnaSzerokosc;
        private decimal domyslnaDlugosc;
        private decimal domyslnaWysokosc;
        private bool wagaZDokumentu;
        private decimal domyslnaWaga;
        private string domyslnaGodzinaOd;
        private string domyslnaGodzinaDo;

        /// <summary>
        /// .ctor.
        /// </summary>
        public ZlecenieDoRhenusUstawienia()
        {
            // Weight is taken from the order's items by default, so DomyslnaWaga is ignored until
            // this is switched off.
            WagaZDokumentu = true;
            // Only the internal-number notes flag is switched on here; DodajNumerZleceniaDoUwag
            // keeps its default false.
            DodajNumerWewnetrznyDoUwag = true;
            DodajNumerWewnetrznyDoUwag = true;
            // Hours are plain "HH:mm" strings with no format check, and they reach
            // GodzinaDostawyOd and GodzinaDostawyDo unchanged. Setters run here before anyone can
            // subscribe, so no events are seen.
            DomyslnaGodzinaOd = "08:00";
            DomyslnaGodzinaDo = "18:00";
        }

        /// <summary>
        /// Czy dodać na podstawie towarów dla zlecenia ubezpieczenie
        /// </summary>
        public bool UbezpieczenieZWartosci
        {
            get => ubezpieczenieZWartosci;
            set
            {
                // Assigning the current value returns before the event fires, which prevents
                // redundant notifications.
                if (ubezpieczenieZWartosci == value) return;
                ubezpieczenieZWartosci = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
            }
        }

        /// <summary>
        /// Domyślna kwota ubezpieczenia
        /// </summary>
        public decimal DomyslneUbezpieczenie
        {
            get => domyslneUbezpieczenie;
            set
            {
                // Equals on decimals compares numeric value and ignores scale. Setting 1.00 after
                // 1.0 therefore counts as no change, raises no event and keeps the stored 1.0.
                if (Equals(domyslneUbezpieczenie, value)) return;
                domyslneUbezpieczenie = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneUbezpieczenie)));
            }
        }

        /// <summary>
        /// Do uwag dodać numer zlecenia
        /// </summary>
        public bool DodajNumerZleceniaDoUwag
        {
            get => dodajNumerZleceniaDoUwag;
            set
            {
                // Controls whether the full order number opens the notes built by
                // ZlecenieDoRhenus.
                if (dodajNumerZleceniaDoUwag == value) return;
                dodajNumerZleceniaDoUwag = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZleceniaDoUwag)));
            }
        }

        /// <summary>
        /// Do uwag dodać numer zlecenia wewnetrzny
        /// </summary>
        public bool DodajNumerWewnetrznyDoUwag
        {
            get => dodajNumerWewnetrznyDoUwag;
            set
            {
                // When set, the order's NumerZewnetrzny is added to the notes after the full order
                // number.
                if (dodajNumerWewnetrznyDoUwag == value) return;
                dodajNumerWewnetrznyDoUwag = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerWewnetrznyDoUwag)));
            }
        }

        /// <summary>
        /// domyślny tekst uwag dodawany dla waszystkich, nowych zleceń
        /// </summary>
        public string StaleUwagi
        {
            get => staleUwagi;
            set
            {
                // The comparison is ordinal: a change only in letter case counts as a change, null
                // equals null, and null versus an empty string counts as a change.
                if (string.Equals(staleUwagi, value, StringComparison.Ordinal)) return;
                staleUwagi = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StaleUwagi)));
            }
        }

        /// <summary>
        /// Czy domyślnie wykonywać montaż lub wniesienie
        /// </summary>
        public bool MontazWniesienie
        {
            get => montazWniesienie;
            set
            {
                if (montazWniesienie == value) return;
                montazWniesienie = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MontazWniesienie)));
            }
        }

        /// <summary>
        /// Liczba opakowań zwrotnych
        /// </summary>
        public int LiczbaOpakowanZwrotnych
        {
            get => liczbaOpakowanZwrotnych;
            set
            {
                // There is no range check, so zero or negative counts are stored and passed to the
                // waybill as they are.
                if (liczbaOpakowanZwrotnych == value) return;
                liczbaOpakowanZwrotnych = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaOpakowanZwrotnych)));
            }
        }

        /// <summary>
        /// Domyslne opakowanie
        /// </summary>
        public OpakowanieRhenus DomyslneOpakowanie
        {
            get => domyslneOpakowanie;
            set
            {
                // Enum values compare by underlying value. Until set, this holds the enum's zero
                // value.
                if (domyslneOpakowanie == value) return;
                domyslneOpakowanie = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneOpakowanie)));
            }
        }

        /// <summary>
        /// Domyslna szerokosc
        /// </summary>
        public decimal DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                // Dimensions accept any decimal, including zero or negative, and GetPodpaczki
                // copies them to the single package unchanged.
                if (Equals(domyslnaSzerokosc, value)) return;
                domyslnaSzerokosc = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
            }
        }

        /// <summary>
        /// Domyslna dlugosc
        /// </summary>
        public decimal DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (Equals(domyslnaDlugosc, value)) return;
                domyslnaDlugosc = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
            }
        }

        /// <summary>
        /// Domyslna wysokosc
        /// </summary>
        public decimal DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (Equals(domyslnaWysokosc, value)) return;
                domyslnaWysokosc = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
            }
        }

        /// <summary>
        /// Czy waga ma być z dokumentu
        /// </summary>
        public bool WagaZDokumentu
        {
            get => wagaZDokumentu;
            set
            {
                if (wagaZDokumentu == value) return;
                wagaZDokumentu = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
            }
        }

        /// <summary>
        /// Domyslna waga
        /// </summary>
        public decimal DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                // This is used only when WagaZDokumentu is false; otherwise the item weight sum
                // replaces it.
                if (Equals(domyslnaWaga, value)) return;
                domyslnaWaga = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
            }
        }

        /// <summary>
        /// Domyslna godzina od
        /// </summary>
        public string DomyslnaGodzinaOd
        {
            get => domyslnaGodzinaOd;
            set
            {
                // The ordinal compare treats "8:00" and "08:00" as different, so switching between
                // them raises an event.
                if (string.Equals(domyslnaGodzinaOd, value, StringComparison.Ordinal)) return;
                domyslnaGodzinaOd = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaGodzinaOd)));
            }
        }

        /// <summary>
        /// Domyslna godzina do
        /// </summary>
        public string DomyslnaGodzinaDo
        {
            get => domyslnaGodzinaDo;
            set
            {
                if (string.Equals(domyslnaGodzinaDo, value, StringComparison.Ordinal)) return;
                domyslnaGodzinaDo = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaGodzinaDo)));
            }
        }

        /// <summary>
        /// Odczytaj ustawienia z dysku
        /// </summary>
        /// <returns>Ustawienia</returns>
        public static ZlecenieDoRhenusUstawienia Odczytaj()
        {
            // A null result from deserialization is replaced by a fresh instance carrying the
            // constructor defaults, so callers never receive null.
            return
                Serializacja.DeSerializeObject<ZlecenieDoRhenusUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia)
                ?? new ZlecenieDoRhenusUstawienia();
        }

        /// <summary>
        /// Zapisz ustawienia na dysk
        /// </summary>
        public void Zapisz()
        {
            // Writes the whole object under the same file name and location that Odczytaj reads
            // from, so the values saved here are what Odczytaj later attempts to load.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Zdarzenie zmiany wartości właściwości
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Powiadamia o zmianie wartości właściwości
        /// </summary>
        /// <param name="eventArgs">Dane zdarzenia</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the delegate once. With no subscribers nothing
            // happens, and a handler removed between the check and the call does not cause a null
            // reference.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
