/*
 * Holds one serializable settings object made of switches, text codes, decimal and integer values
 * and one enum value, which other code reads, changes and stores as a whole. Each public property
 * wraps a private field and raises PropertyChanged only when the assigned value differs from the
 * stored one. Odczytaj loads a stored instance under NAZWA_PLIKU in the MiejsceZapisu.Ustawienia
 * location and falls back to a constructor-built instance, and Zapisz writes the current instance
 * back under the same name and location. The constructor seeds its starting values from the first
 * entry of two code catalogues plus a few switches turned on.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;

namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// The attribute marks the whole object for serialization that honours SerializableAttribute;
    /// only the event's backing field is kept out, further down.
    /// </summary>
    [Serializable]
    public class SelloDoUpsUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Both Odczytaj and Zapisz pass this same name with the same location, so renaming it
        /// means that instances saved under the old name are no longer found by Odczytaj.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_ups_ustawienia.xml";

        /// <summary>
        /// Within this class, each private field is written only by its matching property setter,
        /// which is where the change check and the notification happen.
        /// </summary>
        private bool wylaczajWalidacjeAdresu;

        private string domyslnyKodUslugi;

        /// <summary>
        /// The same six item kinds recur in three parallel groups, Ref1, Ref2 and Opisu, and every
        /// kind has an independent switch in each group, so one kind can be on for one target and
        /// off for another.
        /// </summary>
        private bool dodajSymbolPaczkiDoRef1;

        private bool dodajNumerKoncowyDoRef1;

        private bool dodajNickDoRef1;

        private bool dodajNumerAukcjiDoRef1;

        private bool dodajTytulAukcjiDoRef1;

        private bool dodajSymboleTowarowDoRef1;

        private bool dodajSymbolPaczkiDoRef2;

        private bool dodajNumerKoncowyDoRef2;

        private bool dodajNickDoRef2;

        private bool dodajNumerAukcjiDoRef2;

        private bool dodajTytulAukcjiDoRef2;

        private bool dodajSymboleTowarowDoRef2;

        private bool dodajSymbolPaczkiDoOpisu;

        private bool dodajNumerKoncowyDoOpisu;

        private bool dodajNickDoOpisu;

        private bool dodajNumerAukcjiDoOpisu;

        private bool dodajTytulAukcjiDoOpisu;

        private bool dodajSymboleTowarowDoOpisu;

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        private string stalyOpis;

        private bool wagaZSello;

        private bool wstawiajWageDomyslna;

        /// <summary>
        /// Not range-checked anywhere here; zero after construction, and a negative value is stored
        /// as given.
        /// </summary>
        private decimal wagaDomyslna;

        private string domyslnyKodOpakowania;

        /// <summary>
        /// The three dimensions are plain integers with no validation and are all zero after
        /// construction.
        /// </summary>
        private int domyslnaDlugosc;

        private int domyslnaSzerokosc;

        private int domyslnaWysokosc;

        private bool ustawWartoscZSello;

        private bool ustawDomyslnaWartosc;

        private decimal domyslnaWartosc;

        /// <summary>
        /// The constructor sets this to Check explicitly, so a new instance does not keep the
        /// enum's zero value.
        /// </summary>
        private FormaZwrotuPobraniaUps domyslnaFormaPobrania;

        private bool zaznaczajZwrotDokumentow;

        private bool zaznaczajDoreczenieWSobote;

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        private string domyslnyKodKraju;

        /// <summary>
        /// Assignments go through the property setters, but no handler can be attached yet, so the
        /// raised notifications reach nobody.
        /// </summary>
        public SelloDoUpsUstawienia()
        {
            // Takes the Kod of the first available service code; an empty catalogue makes
            // FirstOrDefault return null, and ?. plus ?? then yield string.Empty, and a first
            // entry whose Kod is null also ends as string.Empty.
            DomyslnyKodUslugi = KodUslugiUps.GetDostepneKody().FirstOrDefault()?.Kod ?? string.Empty;
            // Only five switches start on: one in the Ref1 group, one in Ref2 and three in Opisu;
            // every other switch keeps its default of false.
            DodajSymbolPaczkiDoRef1 = true;
            DodajNumerKoncowyDoRef2 = true;
            DodajSymbolPaczkiDoOpisu = true;
            DodajNickDoOpisu = true;
            DodajNumerAukcjiDoOpisu = true;
            // Of the two weight switches only this one starts on, and of the two value switches
            // only UstawDomyslnaWartosc does; the matching decimals stay zero.
            WagaZSello = true;
            UstawDomyslnaWartosc = true;
            // Same first-entry rule as the service code, applied to the packaging-code catalogue.
            DomyslnyKodOpakowania = KodyOpakowaniaUps.GetDostepneKody().FirstOrDefault()?.Kod ?? string.Empty;
            DomyslnaFormaPobrania = FormaZwrotuPobraniaUps.Check;
        }

        public bool WylaczajWalidacjeAdresu
        {
            get
            {
                return this.wylaczajWalidacjeAdresu;
            }

            set
            {
                // Assigning the value already stored returns early, so no event is raised; this
                // pattern repeats in every setter of this class.
                if (this.wylaczajWalidacjeAdresu == value) return;
                this.wylaczajWalidacjeAdresu = value;
                // nameof ties the event's property name to the property itself, so a rename keeps
                // listeners receiving the correct name.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WylaczajWalidacjeAdresu)));
            }
        }

        public string DomyslnyKodUslugi
        {
            get
            {
                return this.domyslnyKodUslugi;
            }

            set
            {
                // Ordinal comparison is exact and case-sensitive: "abc" replacing "ABC" counts as
                // a change and raises the event, null replacing null does not, and "" replacing
                // null does.
                if (string.Equals(this.domyslnyKodUslugi, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslnyKodUslugi = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyKodUslugi)));
            }
        }

        /// <summary>
        /// Switches of the Ref1 group; after construction only DodajSymbolPaczkiDoRef1 is true.
        /// </summary>
        public bool DodajSymbolPaczkiDoRef1
        {
            get
            {
                return this.dodajSymbolPaczkiDoRef1;
            }

            set
            {
                if (this.dodajSymbolPaczkiDoRef1 == value) return;
                this.dodajSymbolPaczkiDoRef1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymbolPaczkiDoRef1)));
            }
        }

        public bool DodajNumerKoncowyDoRef1
        {
            get
            {
                return this.dodajNumerKoncowyDoRef1;
            }

            set
            {
                if (this.dodajNumerKoncowyDoRef1 == value) return;
                this.dodajNumerKoncowyDoRef1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerKoncowyDoRef1)));
            }
        }

        public bool DodajNickDoRef1
        {
            get
            {
                return this.dodajNickDoRef1;
            }

            set
            {
                if (this.dodajNickDoRef1 == value) return;
                this.dodajNickDoRef1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNickDoRef1)));
            }
        }

        public bool DodajNumerAukcjiDoRef1
        {
            get
            {
                return this.dodajNumerAukcjiDoRef1;
            }

            set
            {
                if (this.dodajNumerAukcjiDoRef1 == value) return;
                this.dodajNumerAukcjiDoRef1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerAukcjiDoRef1)));
            }
        }

        public bool DodajTytulAukcjiDoRef1
        {
            get
            {
                return this.dodajTytulAukcjiDoRef1;
            }

            set
            {
                if (this.dodajTytulAukcjiDoRef1 == value) return;
                this.dodajTytulAukcjiDoRef1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajTytulAukcjiDoRef1)));
            }
        }

        public bool DodajSymboleTowarowDoRef1
        {
            get
            {
                return this.dodajSymboleTowarowDoRef1;
            }

            set
            {
                if (this.dodajSymboleTowarowDoRef1 == value) return;
                this.dodajSymboleTowarowDoRef1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymboleTowarowDoRef1)));
            }
        }

        /// <summary>
        /// Switches of the Ref2 group; after construction only DodajNumerKoncowyDoRef2 is true.
        /// </summary>
        public bool DodajSymbolPaczkiDoRef2
        {
            get
            {
                return this.dodajSymbolPaczkiDoRef2;
            }

            set
            {
                if (this.dodajSymbolPaczkiDoRef2 == value) return;
                this.dodajSymbolPaczkiDoRef2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymbolPaczkiDoRef2)));
            }
        }

        public bool DodajNumerKoncowyDoRef2
        {
            get
            {
                return this.dodajNumerKoncowyDoRef2;
            }

            set
            {
                if (this.dodajNumerKoncowyDoRef2 == value) return;
                this.dodajNumerKoncowyDoRef2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerKoncowyDoRef2)));
            }
        }

        public bool DodajNickDoRef2
        {
            get
            {
                return this.dodajNickDoRef2;
            }

            set
            {
                if (this.dodajNickDoRef2 == value) return;
                this.dodajNickDoRef2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNickDoRef2)));
            }
        }

        public bool DodajNumerAukcjiDoRef2
        {
            get
            {
                return this.dodajNumerAukcjiDoRef2;
            }

            set
            {
                if (this.dodajNumerAukcjiDoRef2 == value) return;
                this.dodajNumerAukcjiDoRef2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerAukcjiDoRef2)));
            }
        }

        public bool DodajTytulAukcjiDoRef2
        {
            get
            {
                return this.dodajTytulAukcjiDoRef2;
            }

            set
            {
                if (this.dodajTytulAukcjiDoRef2 == value) return;
                this.dodajTytulAukcjiDoRef2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajTytulAukcjiDoRef2)));
            }
        }

        public bool DodajSymboleTowarowDoRef2
        {
            get
            {
                return this.dodajSymboleTowarowDoRef2;
            }

            set
            {
                if (this.dodajSymboleTowarowDoRef2 == value) return;
                this.dodajSymboleTowarowDoRef2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymboleTowarowDoRef2)));
            }
        }

        /// <summary>
        /// Switches of the Opisu group; after construction the symbol, nick and auction-number
        /// switches are true and the other three are false.
        /// </summary>
        public bool DodajSymbolPaczkiDoOpisu
        {
            get
            {
                return this.dodajSymbolPaczkiDoOpisu;
            }

            set
            {
                if (this.dodajSymbolPaczkiDoOpisu == value) return;
                this.dodajSymbolPaczkiDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymbolPaczkiDoOpisu)));
            }
        }

        public bool DodajNumerKoncowyDoOpisu
        {
            get
            {
                return this.dodajNumerKoncowyDoOpisu;
            }

            set
            {
                if (this.dodajNumerKoncowyDoOpisu == value) return;
                this.dodajNumerKoncowyDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerKoncowyDoOpisu)));
            }
        }

        public bool DodajNickDoOpisu
        {
            get
            {
                return this.dodajNickDoOpisu;
            }

            set
            {
                if (this.dodajNickDoOpisu == value) return;
                this.dodajNickDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNickDoOpisu)));
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get
            {
                return this.dodajNumerAukcjiDoOpisu;
            }

            set
            {
                if (this.dodajNumerAukcjiDoOpisu == value) return;
                this.dodajNumerAukcjiDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerAukcjiDoOpisu)));
            }
        }

        public bool DodajTytulAukcjiDoOpisu
        {
            get
            {
                return this.dodajTytulAukcjiDoOpisu;
            }

            set
            {
                if (this.dodajTytulAukcjiDoOpisu == value) return;
                this.dodajTytulAukcjiDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajTytulAukcjiDoOpisu)));
            }
        }

        public bool DodajSymboleTowarowDoOpisu
        {
            get
            {
                return this.dodajSymboleTowarowDoOpisu;
            }

            set
            {
                if (this.dodajSymboleTowarowDoOpisu == value) return;
                this.dodajSymboleTowarowDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymboleTowarowDoOpisu)));
            }
        }

        /// <summary>
        /// Because the comparison is ordinal and null-aware, clearing this text from null to "" is
        /// reported as a change, while assigning null again is not.
        /// </summary>
        public string StalyOpis
        {
            get
            {
                return this.stalyOpis;
            }

            set
            {
                if (string.Equals(this.stalyOpis, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.stalyOpis = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.StalyOpis)));
            }
        }

        /// <summary>
        /// No code here keeps this switch and WstawiajWageDomyslna mutually exclusive, so both can
        /// be true or both false at once.
        /// </summary>
        public bool WagaZSello
        {
            get
            {
                return this.wagaZSello;
            }

            set
            {
                if (this.wagaZSello == value) return;
                this.wagaZSello = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WagaZSello)));
            }
        }

        /// <summary>
        /// Starts false, so WagaDomyslna has no effect on a fresh instance unless this switch is
        /// turned on.
        /// </summary>
        public bool WstawiajWageDomyslna
        {
            get
            {
                return this.wstawiajWageDomyslna;
            }

            set
            {
                if (this.wstawiajWageDomyslna == value) return;
                this.wstawiajWageDomyslna = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WstawiajWageDomyslna)));
            }
        }

        public decimal WagaDomyslna
        {
            get
            {
                return this.wagaDomyslna;
            }

            set
            {
                // decimal.Equals compares numeric value and ignores scale, so assigning 1.00m over
                // a stored 1.0m raises nothing and the stored 1.0m keeps its original scale.
                if (decimal.Equals(this.wagaDomyslna, value)) return;
                this.wagaDomyslna = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WagaDomyslna)));
            }
        }

        public string DomyslnyKodOpakowania
        {
            get
            {
                return this.domyslnyKodOpakowania;
            }

            set
            {
                // Same ordinal, null-aware rule as the service code; an empty code from an empty
                // catalogue is replaced by any non-empty code with a notification.
                if (string.Equals(this.domyslnyKodOpakowania, value, StringComparison.Ordinal)) return;
                this.domyslnyKodOpakowania = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyKodOpakowania)));
            }
        }

        /// <summary>
        /// Integer comparison, so any different number, including a negative one, is stored and
        /// reported.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get
            {
                return this.domyslnaDlugosc;
            }

            set
            {
                if (this.domyslnaDlugosc == value) return;
                this.domyslnaDlugosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaDlugosc)));
            }
        }

        public int DomyslnaSzerokosc
        {
            get
            {
                return this.domyslnaSzerokosc;
            }

            set
            {
                if (this.domyslnaSzerokosc == value) return;
                this.domyslnaSzerokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaSzerokosc)));
            }
        }

        public int DomyslnaWysokosc
        {
            get
            {
                return this.domyslnaWysokosc;
            }

            set
            {
                if (this.domyslnaWysokosc == value) return;
                this.domyslnaWysokosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWysokosc)));
            }
        }

        /// <summary>
        /// Like the weight pair, this switch and UstawDomyslnaWartosc are independent and not
        /// enforced as alternatives here.
        /// </summary>
        public bool UstawWartoscZSello
        {
            get
            {
                return this.ustawWartoscZSello;
            }

            set
            {
                if (this.ustawWartoscZSello == value) return;
                this.ustawWartoscZSello = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UstawWartoscZSello)));
            }
        }

        public bool UstawDomyslnaWartosc
        {
            get
            {
                return this.ustawDomyslnaWartosc;
            }

            set
            {
                if (this.ustawDomyslnaWartosc == value) return;
                this.ustawDomyslnaWartosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UstawDomyslnaWartosc)));
            }
        }

        /// <summary>
        /// Same value-based decimal comparison as WagaDomyslna, so changing only the scale of the
        /// number raises nothing.
        /// </summary>
        public decimal DomyslnaWartosc
        {
            get
            {
                return this.domyslnaWartosc;
            }

            set
            {
                if (decimal.Equals(this.domyslnaWartosc, value)) return;
                this.domyslnaWartosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWartosc)));
            }
        }

        public FormaZwrotuPobraniaUps DomyslnaFormaPobrania
        {
            get
            {
                return this.domyslnaFormaPobrania;
            }

            set
            {
                // Enum values compare by their underlying number, so assigning the value already
                // stored, Check after construction, raises nothing.
                if (this.domyslnaFormaPobrania == value) return;
                this.domyslnaFormaPobrania = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaFormaPobrania)));
            }
        }

        /// <summary>
        /// Starts false after construction, as does ZaznaczajDoreczenieWSobote below.
        /// </summary>
        public bool ZaznaczajZwrotDokumentow
        {
            get
            {
                return this.zaznaczajZwrotDokumentow;
            }

            set
            {
                if (this.zaznaczajZwrotDokumentow == value) return;
                this.zaznaczajZwrotDokumentow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ZaznaczajZwrotDokumentow)));
            }
        }

        public bool ZaznaczajDoreczenieWSobote
        {
            get
            {
                return this.zaznaczajDoreczenieWSobote;
            }

            set
            {
                if (this.zaznaczajDoreczenieWSobote == value) return;
                this.zaznaczajDoreczenieWSobote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ZaznaczajDoreczenieWSobote)));
            }
        }

        public string DomyslnyKodKraju
        {
            get
            {
                return this.domyslnyKodKraju;
            }

            set
            {
                // Ordinal comparison as elsewhere; since the field starts null, the first non-null
                // assignment always raises the event.
                if (string.Equals(this.domyslnyKodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslnyKodKraju = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyKodKraju)));
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate, so serializers
        /// that honour it do not try to store the subscribers' handlers with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns the stored settings when Serializacja yields an object, otherwise a new instance
        /// with constructor values; callers therefore get a non-null object whenever the
        /// deserialization call returns normally.
        /// </summary>
        public static SelloDoUpsUstawienia Odczytaj()
        {
            // Only a null result triggers the fallback; how missing or unreadable data turns into
            // null or an exception is decided inside Serializacja.DeSerializeObject.
            return Serializacja.DeSerializeObject<SelloDoUpsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia)
                   ?? new SelloDoUpsUstawienia();
        }

        /// <summary>
        /// Writes the full current state each time; nothing here tracks changes or calls it
        /// automatically, so changed values persist only when a caller invokes it.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Protected, so a derived class can raise the same notification for its own properties
        /// through one path.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means an unsubscribe happening between the
            // null check and the call cannot leave a null to invoke; ?.Invoke then skips raising
            // when nobody is subscribed.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
