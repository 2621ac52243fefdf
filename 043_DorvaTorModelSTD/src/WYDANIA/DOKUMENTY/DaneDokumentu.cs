/*
 * Holds the header data of one document as a bindable object that announces each change through
 * INotifyPropertyChanged. Every property setter first compares the incoming value with its backing
 * field and returns early when they are equal, so PropertyChanged fires only on a real change. The
 * event argument is an object taken from ArgumentyZmianDokumentow rather than one built from a
 * string. The constructor fills Odbiorca and PolaDodatkowe with empty instances, and GetBrakDanych
 * builds a marked placeholder object. No property validates its value or keeps related values,
 * such as Strefy and LiczbaStref, in step.
 */
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class DaneDokumentu : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields, each written only by its own property setter; assigning a field directly
        /// inside the class would skip the change notification.
        /// </summary>
        private long id;
        private string idZrodla;
        private RodzajDokumentu rodzaj;
        private string idDokumentuZrodla;
        private string numerDokumentuZrodla;
        private int priorytet;
        private StanDokumentu stan;
        private string magazyn;
        private string kategoria;
        private string sposobDostawy;
        private DateTime dataWystawienia;
        /// <summary>
        /// May be null, unlike dataWystawienia, which stays at DateTime.MinValue until it is set.
        /// </summary>
        private DateTime? dataRealizacji;
        private string kontrahent;
        private decimal waga;
        private int idScenariusza;
        private int liczbaPozycji;
        private decimal iloscTowaru;
        private string strefy;
        private int liczbaStref;
        private int idPrzypisanegoOperatora;
        private string referencja;
        private string uwagi;
        private decimal kwotaPobrania;
        private decimal wartoscBrutto;
        private string waluta;
        private string punktOdbioru;
        private Adres odbiorca;
        private PolaDodatkoweWydania polaDodatkowe;

        /// <summary>
        /// Creating Odbiorca and PolaDodatkowe here means a new object never returns null for them,
        /// though a caller may still assign null later. These setters run before anyone can
        /// subscribe, so no handler sees these events.
        /// </summary>
        public DaneDokumentu()
        {
            Odbiorca = new Adres();
            PolaDodatkowe = new PolaDodatkoweWydania();
        }

        /// <summary>
        /// All properties follow this pattern. An equal value returns before the field is touched
        /// and before PropertyChanged is raised, so repeatedly assigning the same value, from a
        /// binding or a loader, produces no events.
        /// </summary>
        public long Id
        {
            get { return id; }
            set
            {
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Id);
            }
        }

        public string IdZrodla
        {
            get { return idZrodla; }
            set
            {
                // The ordinal comparison is case-sensitive and treats null and the empty string as
                // different values. Changing null to "" raises the event, and so does changing
                // "abc" to "ABC".
                if (string.Equals(idZrodla, value, StringComparison.Ordinal))
                    return;

                idZrodla = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdZrodla);
            }
        }

        public RodzajDokumentu Rodzaj
        {
            get { return rodzaj; }
            set
            {
                if (rodzaj == value)
                    return;

                rodzaj = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Rodzaj);
            }
        }

        public string IdDokumentuZrodla
        {
            get { return idDokumentuZrodla; }
            set
            {
                if (string.Equals(idDokumentuZrodla, value, StringComparison.Ordinal))
                    return;

                idDokumentuZrodla = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdDokumentuZrodla);
            }
        }

        public string NumerDokumentuZrodla
        {
            get { return numerDokumentuZrodla; }
            set
            {
                if (string.Equals(numerDokumentuZrodla, value, StringComparison.Ordinal))
                    return;

                numerDokumentuZrodla = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.NumerDokumentuZrodla);
            }
        }

        public int Priorytet
        {
            get { return priorytet; }
            set
            {
                if (priorytet == value)
                    return;

                priorytet = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Priorytet);
            }
        }

        public StanDokumentu Stan
        {
            get { return stan; }
            set
            {
                if (stan == value)
                    return;

                stan = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Stan);
            }
        }

        public string Magazyn
        {
            get { return magazyn; }
            set
            {
                if (string.Equals(magazyn, value, StringComparison.Ordinal))
                    return;

                magazyn = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Magazyn);
            }
        }

        public string Kategoria
        {
            get { return kategoria; }
            set
            {
                if (string.Equals(kategoria, value, StringComparison.Ordinal))
                    return;

                kategoria = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Kategoria);
            }
        }

        public string SposobDostawy
        {
            get { return sposobDostawy; }
            set
            {
                if (string.Equals(sposobDostawy, value, StringComparison.Ordinal))
                    return;

                sposobDostawy = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.SposobDostawy);
            }
        }

        public DateTime DataWystawienia
        {
            get { return dataWystawienia; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. Assigning the same instant
                // with a different Kind therefore counts as no change, and the stored Kind stays
                // as it was.
                if (DateTime.Equals(dataWystawienia, value))
                    return;

                dataWystawienia = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.DataWystawienia);
            }
        }

        public DateTime? DataRealizacji
        {
            get { return dataRealizacji; }
            set
            {
                // Nullable.Equals counts two nulls as equal and a null against a value as
                // different. Clearing a set date raises the event, while clearing an already empty
                // one does not.
                if (Nullable.Equals(dataRealizacji, value))
                    return;

                dataRealizacji = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.DataRealizacji);
            }
        }

        public string Kontrahent
        {
            get { return kontrahent; }
            set
            {
                if (string.Equals(kontrahent, value, StringComparison.Ordinal))
                    return;

                kontrahent = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Kontrahent);
            }
        }

        public decimal Waga
        {
            get { return waga; }
            set
            {
                // Decimal equality ignores trailing zeros. After Waga = 1.0m, assigning 1.00m is
                // skipped, and the stored value keeps its original scale of one decimal place.
                if (decimal.Equals(waga, value))
                    return;

                waga = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Waga);
            }
        }

        public int IdScenariusza
        {
            get { return idScenariusza; }
            set
            {
                if (idScenariusza == value)
                    return;

                idScenariusza = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdScenariusza);
            }
        }

        /// <summary>
        /// A plain stored count; nothing here derives it from a list of positions, so whoever fills
        /// the document must set it.
        /// </summary>
        public int LiczbaPozycji
        {
            get { return liczbaPozycji; }
            set
            {
                if (liczbaPozycji == value)
                    return;

                liczbaPozycji = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.LiczbaPozycji);
            }
        }

        public decimal IloscTowaru
        {
            get { return iloscTowaru; }
            set
            {
                if (decimal.Equals(iloscTowaru, value))
                    return;

                iloscTowaru = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IloscTowaru);
            }
        }

        public string Strefy
        {
            get { return strefy; }
            set
            {
                if (string.Equals(strefy, value, StringComparison.Ordinal))
                    return;

                strefy = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Strefy);
            }
        }

        /// <summary>
        /// Stored, not counted from Strefy; changing one of them does not update the other.
        /// </summary>
        public int LiczbaStref
        {
            get { return liczbaStref; }
            set
            {
                if (liczbaStref == value)
                    return;

                liczbaStref = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.LiczbaStref);
            }
        }

        public int IdPrzypisanegoOperatora
        {
            get { return idPrzypisanegoOperatora; }
            set
            {
                if (idPrzypisanegoOperatora == value)
                    return;

                idPrzypisanegoOperatora = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdPrzypisanegoOperatora);
            }
        }

        public string Referencja
        {
            get { return referencja; }
            set
            {
                if (string.Equals(referencja, value, StringComparison.Ordinal))
                    return;

                referencja = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Referencja);
            }
        }

        public string Uwagi
        {
            get { return uwagi; }
            set
            {
                if (string.Equals(uwagi, value, StringComparison.Ordinal))
                    return;

                uwagi = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Uwagi);
            }
        }

        public decimal KwotaPobrania
        {
            get { return kwotaPobrania; }
            set
            {
                if (decimal.Equals(kwotaPobrania, value))
                    return;

                kwotaPobrania = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.KwotaPobrania);
            }
        }

        public decimal WartoscBrutto
        {
            get { return wartoscBrutto; }
            set
            {
                if (decimal.Equals(wartoscBrutto, value))
                    return;

                wartoscBrutto = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.WartoscBrutto);
            }
        }

        public string Waluta
        {
            get { return waluta; }
            set
            {
                if (string.Equals(waluta, value, StringComparison.Ordinal))
                    return;

                waluta = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Waluta);
            }
        }

        public string PunktOdbioru
        {
            get { return punktOdbioru; }
            set
            {
                if (string.Equals(punktOdbioru, value, StringComparison.Ordinal))
                    return;

                punktOdbioru = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.PunktOdbioru);
            }
        }

        public Adres Odbiorca
        {
            get { return odbiorca; }
            set
            {
                // Static object.Equals treats two nulls as equal and a null against an instance as
                // different. Otherwise it defers to the instance's Equals, so whether a different
                // Adres with the same contents counts as a change depends on how Adres defines
                // Equals.
                if (Equals(odbiorca, value))
                    return;

                odbiorca = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Odbiorca);
            }
        }

        public PolaDodatkoweWydania PolaDodatkowe
        {
            get { return polaDodatkowe; }
            set
            {
                // PolaDodatkoweWydania defines no Equals of its own, so only the same instance, or
                // two nulls, is treated as no change; a fresh copy with identical texts raises the
                // event.
                if (Equals(polaDodatkowe, value))
                    return;

                polaDodatkowe = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.PolaDodatkowe);
            }
        }

        /// <summary>
        /// Builds a placeholder object in which Id is the only passed-in value. Stan is set to
        /// Brak, and the three text identifiers show "---". Everything else keeps its default (0,
        /// null, DateTime.MinValue), plus the empty Odbiorca and PolaDodatkowe from the
        /// constructor.
        /// </summary>
        public static DaneDokumentu GetBrakDanych(long idDokumentu)
        {
            // The object initializer runs the setters after the constructor. Each one raises
            // PropertyChanged while no subscriber is attached, which the null-conditional invoke
            // permits.
            return new DaneDokumentu
            {
                Id = idDokumentu,
                Magazyn = "---",
                Stan = StanDokumentu.Brak,
                NumerDokumentuZrodla = "---",
                IdDokumentuZrodla = "---"
            };
        }

        /// <summary>
        /// The field: target places NonSerialized on the delegate field behind the event, so
        /// subscribers are not carried along by a serializer that honours that attribute.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived class can raise the event with its own argument objects.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the delegate once. A handler removed on another
            // thread between the check and the call therefore cannot cause a
            // NullReferenceException, and with no subscribers nothing happens.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
