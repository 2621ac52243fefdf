/*
 * Stores a set of yes/no options together with the values that go with some of them (pallet
 * counts, an amount, notification e-mail and phone strings, return-document objects), and reports
 * every change through INotifyPropertyChanged. Each property that owns a field has the same
 * setter: compare the new value with the stored one, return early if equal, otherwise store it and
 * raise PropertyChanged through OnPropertyChanged. The two "Obraz" properties own no field and
 * forward to CzyDokumentyZwrotne and DokumentyZwrotne. The class is Serializable, but the event's
 * delegate field is excluded, so a deserialized object starts with no listeners.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public class UslugiSchenker : INotifyPropertyChanged
        {
            /// <summary>
            /// Each field backs exactly one property. None is set by the constructor except
            /// dokumentyZwrotne, so a new object starts with every flag false, the numbers at zero
            /// and the strings and dokumentyZwrotneOryginal at null.
            /// </summary>
            private bool czyWniesienie;
            private bool czyWyladunek;
            private bool czyObrotPaletami;
            /// <summary>
            /// Stored as short, so its range is -32768 to 32767, while the later
            /// liczbaPaletZwrotnych11 is an int. A value copied from one to the other needs a cast
            /// in that direction.
            /// </summary>
            private short liczbaPaletZwrotnych;
            private decimal kwotaPobrania;
            private bool czyAwizacjaDoSieci;
            private bool czyScedowanieKosztu;
            private bool czyDokumentyZwrotne;
            /// <summary>
            /// Filled by the constructor, whereas dokumentyZwrotneOryginal below is never created
            /// here and stays null until a caller assigns it.
            /// </summary>
            private DokumentyZwrotneSchenker dokumentyZwrotne;
            private bool czyDokumentyZwrotneOryginal;
            private DokumentyZwrotneSchenker dokumentyZwrotneOryginal;
            private bool czyDostawaDo10;
            private bool czyDostawaNadzien;
            private bool czyDostawaDo13;
            private bool czyDostawaUzgadniana;
            private bool czyDostawaPo16;
            private bool czyDostawaDo10Premium;
            private bool czyDostawaDo13Premium;
            private bool czySystemPaletowy11;
            private int liczbaPaletZwrotnych11;
            private bool czyPolecenieOdbioru;
            private bool czyAwizacjaEmailOdbiorcy;
            private string emailDoAwizacjiOdbiorcy;
            private bool czyAwizacjaSmsOdbiorcy;
            private string telefonDoAwizacjiSmsOdbiorcy;
            private bool czyAwizacjaTelefonicznaOdbiorcy;
            private string telefonDoAwizacjiTelefonicznejOdbiorcy;
            private bool czyOdbiorWDniuZlecenia;
            private bool czyAwizacjaEmailNadawcy;
            private string emailDoAwizacjiNadawcy;
            private bool czyAwizacjaSmsNadawcy;
            private string telefonDoAwizacjiSmsNadawcy;
            private bool czyAwizacjaTelefonicznaNadawcy;
            private string telefonDoAwizacjiTelefonicznejNadawcy;
            private bool czyOdbiorNaDzien;
            private bool czyOdbiorPoranek;
            private bool czyOdbiorPopoludnie;
            private bool czyDostawaPoranek;
            private bool czyDostawaPopoludnie;
            private bool czyWindaPrzyOdbiorze;
            private bool czyWindaPrzyDostawie;
            private bool czyBrak24TOdbior;
            private bool czyBrak24TDostawa;
            /// <summary>
            /// The serializer skips this delegate, so listeners such as UI objects are not written
            /// out with the data. After deserialization the field is null and raising the event
            /// does nothing until someone subscribes again.
            /// </summary>
            [NonSerialized]
            private PropertyChangedEventHandler PropertyChangedHandler;

            /// <summary>
            /// Assigns through the property, so OnPropertyChanged runs here too, but nobody can
            /// have subscribed yet, so no event is observed. Only this one reference member is
            /// created.
            /// </summary>
            public UslugiSchenker()
            {
                DokumentyZwrotne = new DokumentyZwrotneSchenker();
            }

            [Description("[1] Wniesienie")]
            public bool CzyWniesienie
            {
                get { return czyWniesienie; }
                // Shape shared by every value setter below. Assigning the stored value again
                // returns before the event, so setting true twice raises one notification. A
                // listener that writes the same value back therefore causes no further event.
                set
                {
                    if (czyWniesienie == value) return;
                    czyWniesienie = value;
                    // The field is already updated when listeners run, so a handler that reads
                    // CzyWniesienie sees the new value.
                    OnPropertyChanged(ArgumentyZmian.CzyWniesienie);
                }
            }

            [Description("[2] Wyładunek")]
            public bool CzyWyladunek
            {
                get { return czyWyladunek; }
                set
                {
                    if (czyWyladunek == value) return;
                    czyWyladunek = value;
                    OnPropertyChanged(ArgumentyZmian.CzyWyladunek);
                }
            }

            [Description("[7] Obrót paletami (wycofana)")]
            public bool CzyObrotPaletami
            {
                get { return czyObrotPaletami; }
                set
                {
                    if (czyObrotPaletami == value) return;
                    czyObrotPaletami = value;
                    OnPropertyChanged(ArgumentyZmian.CzyObrotPaletami);
                }
            }

            /// <summary>
            /// Carries no check of sign or size. Any short, including negative numbers, is stored
            /// and reported.
            /// </summary>
            [Description("Liczba palet (wycofane)")]
            public short LiczbaPaletZwrotnych
            {
                get { return liczbaPaletZwrotnych; }
                set
                {
                    if (liczbaPaletZwrotnych == value) return;
                    liczbaPaletZwrotnych = value;
                    OnPropertyChanged(ArgumentyZmian.LiczbaPaletZwrotnych);
                }
            }

            [Description("Pobranie")]
            public decimal KwotaPobrania
            {
                get { return kwotaPobrania; }
                set
                {
                    // Decimal equality ignores scale: with 10.0m stored, assigning 10.00m counts
                    // as equal, so neither the stored scale nor the event changes.
                    if (kwotaPobrania == value) return;
                    kwotaPobrania = value;
                    OnPropertyChanged(ArgumentyZmian.KwotaPobrania);
                }
            }

            [Description("[16] Aw. do sieci")]
            public bool CzyAwizacjaDoSieci
            {
                get { return czyAwizacjaDoSieci; }
                set
                {
                    if (czyAwizacjaDoSieci == value) return;
                    czyAwizacjaDoSieci = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaDoSieci);
                }
            }

            [Description("[26] Scedowanie kosztu (wycofane)")]
            public bool CzyScedowanieKosztu
            {
                get { return czyScedowanieKosztu; }
                set
                {
                    if (czyScedowanieKosztu == value) return;
                    czyScedowanieKosztu = value;
                    OnPropertyChanged(ArgumentyZmian.CzyScedowanieKosztu);
                }
            }

            [Description("[27] Dokumenty zwrotne")]
            public bool CzyDokumentyZwrotne
            {
                get { return czyDokumentyZwrotne; }
                set
                {
                    // Only the flag changes here. The DokumentyZwrotne object keeps its content
                    // whether this is true or false.
                    if (czyDokumentyZwrotne == value) return;
                    czyDokumentyZwrotne = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDokumentyZwrotne);
                }
            }

            [Description("")]
            public DokumentyZwrotneSchenker DokumentyZwrotne
            {
                get { return dokumentyZwrotne; }
                set
                {
                    // The static Equals treats two nulls as equal and null against an instance as
                    // different. Otherwise it asks the stored object's Equals. Assigning the same
                    // instance raises nothing, and changes made inside the object are never
                    // reported by this class.
                    if (Equals(dokumentyZwrotne, value)) return;
                    dokumentyZwrotne = value;
                    OnPropertyChanged(ArgumentyZmian.DokumentyZwrotne);
                }
            }

            /// <summary>
            /// Return documents as images: the same flag and documents as CzyDokumentyZwrotne and DokumentyZwrotne.
            /// </summary>
            public bool CzyDokumentyZwrotneObraz
            {
                // No field of its own: reading and writing go to CzyDokumentyZwrotne, so the two
                // names always show the same value.
                get { return CzyDokumentyZwrotne; }
                // The notification comes from the CzyDokumentyZwrotne setter and carries that
                // property's arguments. No separate event is raised under the
                // CzyDokumentyZwrotneObraz name.
                set { CzyDokumentyZwrotne = value; }
            }

            public DokumentyZwrotneSchenker DokumentyZwrotneObraz
            {
                get { return DokumentyZwrotne; }
                // Shares the same object as DokumentyZwrotne. Writing either name replaces it for
                // both, and the event raised is the DokumentyZwrotne one.
                set { DokumentyZwrotne = value; }
            }

            /// <summary>
            /// Return documents as originals, with their own count, type and reference.
            /// </summary>
            public bool CzyDokumentyZwrotneOryginal
            {
                get { return czyDokumentyZwrotneOryginal; }
                set
                {
                    if (czyDokumentyZwrotneOryginal == value) return;
                    czyDokumentyZwrotneOryginal = value;
                    // Builds fresh arguments from nameof on each change instead of taking a ready
                    // member from ArgumentyZmian. Listeners receive the name
                    // "CzyDokumentyZwrotneOryginal".
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDokumentyZwrotneOryginal)));
                }
            }

            /// <summary>
            /// A separate object from DokumentyZwrotne, so originals and images can differ. It is
            /// null on a new instance, and callers must assign it before reading its members.
            /// </summary>
            public DokumentyZwrotneSchenker DokumentyZwrotneOryginal
            {
                get { return dokumentyZwrotneOryginal; }
                set
                {
                    // Same null-aware comparison as DokumentyZwrotne; assigning null over null
                    // raises nothing.
                    if (Equals(dokumentyZwrotneOryginal, value)) return;
                    dokumentyZwrotneOryginal = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DokumentyZwrotneOryginal)));
                }
            }

            /// <summary>
            /// The delivery-time flags are independent booleans. No setter clears another, so
            /// CzyDostawaDo10 and CzyDostawaDo13 can both be true at once.
            /// </summary>
            [Description("[34] Dost. do 10")]
            public bool CzyDostawaDo10
            {
                get { return czyDostawaDo10; }
                set
                {
                    if (czyDostawaDo10 == value) return;
                    czyDostawaDo10 = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaDo10);
                }
            }

            [Description("[35] Dost. na dzień")]
            public bool CzyDostawaNadzien
            {
                get { return czyDostawaNadzien; }
                set
                {
                    if (czyDostawaNadzien == value) return;
                    czyDostawaNadzien = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaNadzien);
                }
            }

            [Description("[36] Dost. do 13")]
            public bool CzyDostawaDo13
            {
                get { return czyDostawaDo13; }
                set
                {
                    if (czyDostawaDo13 == value) return;
                    czyDostawaDo13 = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaDo13);
                }
            }

            [Description("[39] Dost. uzgadniana")]
            public bool CzyDostawaUzgadniana
            {
                get { return czyDostawaUzgadniana; }
                set
                {
                    if (czyDostawaUzgadniana == value) return;
                    czyDostawaUzgadniana = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaUzgadniana);
                }
            }

            [Description("[48] Dost. po 16")]
            public bool CzyDostawaPo16
            {
                get { return czyDostawaPo16; }
                set
                {
                    if (czyDostawaPo16 == value) return;
                    czyDostawaPo16 = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaPo16);
                }
            }

            [Description("[55] Dost. do 10 PREMIUM")]
            public bool CzyDostawaDo10Premium
            {
                get { return czyDostawaDo10Premium; }
                set
                {
                    if (czyDostawaDo10Premium == value) return;
                    czyDostawaDo10Premium = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaDo10Premium);
                }
            }

            [Description("[56] Dost. do 13 PREMIUM")]
            public bool CzyDostawaDo13Premium
            {
                get { return czyDostawaDo13Premium; }
                set
                {
                    if (czyDostawaDo13Premium == value) return;
                    czyDostawaDo13Premium = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaDo13Premium);
                }
            }

            [Description("[64] System palet. 1:1")]
            public bool CzySystemPaletowy11
            {
                get { return czySystemPaletowy11; }
                set
                {
                    if (czySystemPaletowy11 == value) return;
                    czySystemPaletowy11 = value;
                    OnPropertyChanged(ArgumentyZmian.CzySystemPaletowy11);
                }
            }

            /// <summary>
            /// Paired with CzySystemPaletowy11, but the setter does not look at that flag or check
            /// the range. A count can be stored while the flag is false, and negative values are
            /// accepted.
            /// </summary>
            public int LiczbaPaletZwrotnych11
            {
                get { return liczbaPaletZwrotnych11; }
                set
                {
                    if (liczbaPaletZwrotnych11 == value) return;
                    liczbaPaletZwrotnych11 = value;
                    OnPropertyChanged(ArgumentyZmian.LiczbaPaletZwrotnych11);
                }
            }

            [Description("[78] Polecenie odbioru")]
            public bool CzyPolecenieOdbioru
            {
                get { return czyPolecenieOdbioru; }
                set
                {
                    if (czyPolecenieOdbioru == value) return;
                    czyPolecenieOdbioru = value;
                    OnPropertyChanged(ArgumentyZmian.CzyPolecenieOdbioru);
                }
            }

            [Description("[81] Aw. email odbiorcy")]
            public bool CzyAwizacjaEmailOdbiorcy
            {
                get { return czyAwizacjaEmailOdbiorcy; }
                set
                {
                    if (czyAwizacjaEmailOdbiorcy == value) return;
                    czyAwizacjaEmailOdbiorcy = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaEmailOdbiorcy);
                }
            }

            /// <summary>
            /// Holds the text that goes with CzyAwizacjaEmailOdbiorcy. Neither property checks the
            /// other, so the flag can be true with this string null.
            /// </summary>
            [Description("")]
            public string EmailDoAwizacjiOdbiorcy
            {
                get { return emailDoAwizacjiOdbiorcy; }
                set
                {
                    // Ordinal comparison is case-sensitive and treats null and "" as different.
                    // Changing "Abc" to "abc", or null to "", stores the new text and raises the
                    // event.
                    if (String.Equals(emailDoAwizacjiOdbiorcy, value, StringComparison.Ordinal)) return;
                    emailDoAwizacjiOdbiorcy = value;
                    OnPropertyChanged(ArgumentyZmian.EmailDoAwizacjiOdbiorcy);
                }
            }

            [Description("[82] Aw. sms odbiorcy")]
            public bool CzyAwizacjaSmsOdbiorcy
            {
                get { return czyAwizacjaSmsOdbiorcy; }
                set
                {
                    if (czyAwizacjaSmsOdbiorcy == value) return;
                    czyAwizacjaSmsOdbiorcy = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaSmsOdbiorcy);
                }
            }

            [Description("")]
            public string TelefonDoAwizacjiSmsOdbiorcy
            {
                get { return telefonDoAwizacjiSmsOdbiorcy; }
                set
                {
                    // The phone text is stored exactly as given, with no trimming or format check.
                    // Only an ordinal-equal string is skipped.
                    if (String.Equals(telefonDoAwizacjiSmsOdbiorcy, value, StringComparison.Ordinal)) return;
                    telefonDoAwizacjiSmsOdbiorcy = value;
                    OnPropertyChanged(ArgumentyZmian.TelefonDoAwizacjiSmsOdbiorcy);
                }
            }

            [Description("[83] Aw. tel odbiorcy")]
            public bool CzyAwizacjaTelefonicznaOdbiorcy
            {
                get { return czyAwizacjaTelefonicznaOdbiorcy; }
                set
                {
                    if (czyAwizacjaTelefonicznaOdbiorcy == value) return;
                    czyAwizacjaTelefonicznaOdbiorcy = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaTelefonicznaOdbiorcy);
                }
            }

            [Description("")]
            public string TelefonDoAwizacjiTelefonicznejOdbiorcy
            {
                get { return telefonDoAwizacjiTelefonicznejOdbiorcy; }
                set
                {
                    if (String.Equals(telefonDoAwizacjiTelefonicznejOdbiorcy, value, StringComparison.Ordinal)) return;
                    telefonDoAwizacjiTelefonicznejOdbiorcy = value;
                    OnPropertyChanged(ArgumentyZmian.TelefonDoAwizacjiTelefonicznejOdbiorcy);
                }
            }

            [Description("[90] Odb. w dniu zlecenia")]
            public bool CzyOdbiorWDniuZlecenia
            {
                get { return czyOdbiorWDniuZlecenia; }
                set
                {
                    if (czyOdbiorWDniuZlecenia == value) return;
                    czyOdbiorWDniuZlecenia = value;
                    OnPropertyChanged(ArgumentyZmian.CzyOdbiorWDniuZlecenia);
                }
            }

            /// <summary>
            /// The sender-side notification group repeats the recipient-side one: a flag followed
            /// by its own string, with the same setter rules.
            /// </summary>
            [Description("[91] Aw. email nadawcy")]
            public bool CzyAwizacjaEmailNadawcy
            {
                get { return czyAwizacjaEmailNadawcy; }
                set
                {
                    if (czyAwizacjaEmailNadawcy == value) return;
                    czyAwizacjaEmailNadawcy = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaEmailNadawcy);
                }
            }

            [Description("")]
            public string EmailDoAwizacjiNadawcy
            {
                get { return emailDoAwizacjiNadawcy; }
                set
                {
                    if (String.Equals(emailDoAwizacjiNadawcy, value, StringComparison.Ordinal)) return;
                    emailDoAwizacjiNadawcy = value;
                    OnPropertyChanged(ArgumentyZmian.EmailDoAwizacjiNadawcy);
                }
            }

            [Description("[92] Aw. sms nadawcy")]
            public bool CzyAwizacjaSmsNadawcy
            {
                get { return czyAwizacjaSmsNadawcy; }
                set
                {
                    if (czyAwizacjaSmsNadawcy == value) return;
                    czyAwizacjaSmsNadawcy = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaSmsNadawcy);
                }
            }

            [Description("")]
            public string TelefonDoAwizacjiSmsNadawcy
            {
                get { return telefonDoAwizacjiSmsNadawcy; }
                set
                {
                    if (String.Equals(telefonDoAwizacjiSmsNadawcy, value, StringComparison.Ordinal)) return;
                    telefonDoAwizacjiSmsNadawcy = value;
                    OnPropertyChanged(ArgumentyZmian.TelefonDoAwizacjiSmsNadawcy);
                }
            }

            [Description("[93] Aw. tel nadawcy")]
            public bool CzyAwizacjaTelefonicznaNadawcy
            {
                get { return czyAwizacjaTelefonicznaNadawcy; }
                set
                {
                    if (czyAwizacjaTelefonicznaNadawcy == value) return;
                    czyAwizacjaTelefonicznaNadawcy = value;
                    OnPropertyChanged(ArgumentyZmian.CzyAwizacjaTelefonicznaNadawcy);
                }
            }

            [Description("")]
            public string TelefonDoAwizacjiTelefonicznejNadawcy
            {
                get { return telefonDoAwizacjiTelefonicznejNadawcy; }
                set
                {
                    if (String.Equals(telefonDoAwizacjiTelefonicznejNadawcy, value, StringComparison.Ordinal)) return;
                    telefonDoAwizacjiTelefonicznejNadawcy = value;
                    OnPropertyChanged(ArgumentyZmian.TelefonDoAwizacjiTelefonicznejNadawcy);
                }
            }

            /// <summary>
            /// The pickup-time flags are independent in the same way as the delivery ones. Morning
            /// and afternoon can both be true.
            /// </summary>
            [Description("[95] Odb. na dzień")]
            public bool CzyOdbiorNaDzien
            {
                get { return czyOdbiorNaDzien; }
                set
                {
                    if (czyOdbiorNaDzien == value) return;
                    czyOdbiorNaDzien = value;
                    OnPropertyChanged(ArgumentyZmian.CzyOdbiorNaDzien);
                }
            }

            [Description("[96] Odb. poranek")]
            public bool CzyOdbiorPoranek
            {
                get { return czyOdbiorPoranek; }
                set
                {
                    if (czyOdbiorPoranek == value) return;
                    czyOdbiorPoranek = value;
                    OnPropertyChanged(ArgumentyZmian.CzyOdbiorPoranek);
                }
            }

            [Description("[97] Odb. popoludnie")]
            public bool CzyOdbiorPopoludnie
            {
                get { return czyOdbiorPopoludnie; }
                set
                {
                    if (czyOdbiorPopoludnie == value) return;
                    czyOdbiorPopoludnie = value;
                    OnPropertyChanged(ArgumentyZmian.CzyOdbiorPopoludnie);
                }
            }

            [Description("[98] Dost. poranek")]
            public bool CzyDostawaPoranek
            {
                get { return czyDostawaPoranek; }
                set
                {
                    if (czyDostawaPoranek == value) return;
                    czyDostawaPoranek = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaPoranek);
                }
            }

            [Description("[99] Dost. popołudnie")]
            public bool CzyDostawaPopoludnie
            {
                get { return czyDostawaPopoludnie; }
                set
                {
                    if (czyDostawaPopoludnie == value) return;
                    czyDostawaPopoludnie = value;
                    OnPropertyChanged(ArgumentyZmian.CzyDostawaPopoludnie);
                }
            }

            /// <summary>
            /// Whatever the Description text says, this property and the three after it store and
            /// notify exactly like the rest.
            /// </summary>
            [Description("[611] Winda przy odb. (wycofana)")]
            public bool CzyWindaPrzyOdbiorze
            {
                get { return czyWindaPrzyOdbiorze; }
                set
                {
                    if (czyWindaPrzyOdbiorze == value) return;
                    czyWindaPrzyOdbiorze = value;
                    OnPropertyChanged(ArgumentyZmian.CzyWindaPrzyOdbiorze);
                }
            }

            [Description("[711] Winda przy dost. (wycofana)")]
            public bool CzyWindaPrzyDostawie
            {
                get { return czyWindaPrzyDostawie; }
                set
                {
                    if (czyWindaPrzyDostawie == value) return;
                    czyWindaPrzyDostawie = value;
                    OnPropertyChanged(ArgumentyZmian.CzyWindaPrzyDostawie);
                }
            }

            [Description("[503] Brak 24T przy odb. (wycofana)")]
            public bool CzyBrak24TOdbior
            {
                get { return czyBrak24TOdbior; }
                set
                {
                    if (czyBrak24TOdbior == value) return;
                    czyBrak24TOdbior = value;
                    OnPropertyChanged(ArgumentyZmian.CzyBrak24TOdbior);
                }
            }

            /// <summary>
            /// Last option property. New ones need a field, a setter of the same shape and a
            /// matching ArgumentyZmian member, or a nameof-built argument as with the Oryginal
            /// pair.
            /// </summary>
            [Description("[504] Brak 24T przy dost. (wycofana)")]
            public bool CzyBrak24TDostawa
            {
                get { return czyBrak24TDostawa; }
                set
                {
                    if (czyBrak24TDostawa == value) return;
                    czyBrak24TDostawa = value;
                    OnPropertyChanged(ArgumentyZmian.CzyBrak24TDostawa);
                }
            }
            /// <summary>
            /// Explicit accessors route subscriptions into the NonSerialized field declared above
            /// instead of a compiler-generated one.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged
            {
                add { PropertyChangedHandler += value; }
                remove { PropertyChangedHandler -= value; }
            }

            /// <summary>
            /// Protected, so a derived class can raise the event with its own arguments. Sender is
            /// always this instance.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                // The null-conditional reads the field once, so with no subscribers nothing
                // happens. An exception from a handler reaches the setter's caller after the field
                // has already changed.
                PropertyChangedHandler?.Invoke(this, eventArgs);
            }
        }
}
