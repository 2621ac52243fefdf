/*
 * Holds a DSV shipping-list record: its packages, parties, payment, product, references, pickup
 * and delivery windows, and unit settings. Every property setter raises OnPropertyChanged only
 * when the value really changes. The object feeds three outputs: SQL INSERT batches for the list
 * and its packages, a RekordHistorii summary, and PodpaczkaHistorii entries for each package.
 * Package history ids must be stored with ZapiszIdPodpaczek before GetInsertQueryPodpaczki is
 * called, because the package and ADR rows are linked by paczka.IdHistorii. Packages can also be
 * rebuilt from Opakowanie objects, which replaces the current list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable]
    public partial class ListDsv: RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Backing fields for the notifying properties below. The Czy* flags sit beside their
        /// DateTime fields, but the insert query writes both dates whatever the flags say.
        /// </summary>
        private string idOperatora;
        private List<PaczkaDsv> paczki;
        private List<PodmiotDsv> podmiotyUczestniczace;
        private PlatnoscDsv platnosc;
        private ProduktDsv produkt;
        private string szablon;
        private bool automatycznaRezerwacja;
        private bool czyDataOdbioru;
        private DateTime dataOdbioru;
        private string godzinaOdbioruOd;
        private string godzinaOdbioruDo;
        private bool czyDataDoreczenia;
        private DateTime dataDoreczenia;
        private string godzinaDoreczeniaOd;
        private string godzinaDoreczeniaDo;
        private List<ReferencjaDsv> referencje;
        private UstawieniaDsv ustawienia;

        /// <summary>
        /// Creates the three collections so that the Sum, FirstOrDefault and foreach calls
        /// elsewhere work on a fresh instance. Platnosc, Produkt and Ustawienia stay null until
        /// assigned, and the insert and history methods dereference them.
        /// </summary>
        public ListDsv()
        {
            Paczki = new List<PaczkaDsv>();
            Referencje = new List<ReferencjaDsv>();
            PodmiotyUczestniczace = new List<PodmiotDsv>();
        }
        
        /// <summary>
        /// String setters compare with StringComparison.Ordinal, so a change of letter case alone
        /// counts as a change and raises the notification.
        /// </summary>
        public string IdOperatora
        {
            get => idOperatora;
            set
            {
                if (string.Equals(idOperatora, value, StringComparison.Ordinal))
                    return;

                idOperatora = value;
                OnPropertyChanged(nameof(IdOperatora));
            }
        }

        /// <summary>
        /// Equals on two lists compares references, so assigning a new list with the same contents
        /// still notifies. Adding to or removing from the existing list never passes through this
        /// setter and raises nothing.
        /// </summary>
        public List<PaczkaDsv> Paczki
        {
            get => paczki;
            set
            {
                if (Equals(paczki, value))
                    return;

                paczki = value;
                OnPropertyChanged(nameof(Paczki));
            }
        }

        public List<PodmiotDsv> PodmiotyUczestniczace
        {
            get => podmiotyUczestniczace;
            set
            {
                if (Equals(podmiotyUczestniczace, value)) return;
                podmiotyUczestniczace = value;
                OnPropertyChanged(nameof(PodmiotyUczestniczace));
            }
        }

        public PlatnoscDsv Platnosc
        {
            get => platnosc;
            set
            {
                if (Equals(platnosc, value)) return;
                platnosc = value;
                OnPropertyChanged(nameof(Platnosc));
            }
        }

        public ProduktDsv Produkt
        {
            get => produkt;
            set
            {
                if (Equals(produkt, value)) return;
                produkt = value;
                OnPropertyChanged(nameof(Produkt));
            }
        }

        public string Szablon
        {
            get => szablon;
            set
            {
                if (string.Equals(szablon, value, StringComparison.Ordinal))
                    return;

                szablon = value;
                OnPropertyChanged(nameof(Szablon));
            }
        }

        public bool AutomatycznaRezerwacja
        {
            get => automatycznaRezerwacja;
            set
            {
                if (automatycznaRezerwacja == value) return;
                automatycznaRezerwacja = value;
                OnPropertyChanged(nameof(AutomatycznaRezerwacja));
            }
        }

        public bool CzyDataOdbioru
        {
            get => czyDataOdbioru;
            set
            {
                if (czyDataOdbioru == value) return;
                czyDataOdbioru = value;
                OnPropertyChanged(nameof(CzyDataOdbioru));
            }
        }

        /// <summary>
        /// DateTime.Equals compares ticks only, so two values with the same ticks and a different
        /// Kind count as equal and do not notify.
        /// </summary>
        public DateTime DataOdbioru
        {
            get => dataOdbioru;
            set
            {
                if (DateTime.Equals(dataOdbioru, value)) return;
                dataOdbioru = value;
                OnPropertyChanged(nameof(DataOdbioru));
            }
        }

        public string GodzinaOdbioruOd
        {
            get => godzinaOdbioruOd;
            set
            {
                if (string.Equals(godzinaOdbioruOd, value, StringComparison.Ordinal))
                    return;

                godzinaOdbioruOd = value;
                OnPropertyChanged(nameof(GodzinaOdbioruOd));
            }
        }
        
        public string GodzinaOdbioruDo
        {
            get => godzinaOdbioruDo;
            set
            {
                if (string.Equals(godzinaOdbioruDo, value, StringComparison.Ordinal))
                    return;

                godzinaOdbioruDo = value;
                OnPropertyChanged(nameof(GodzinaOdbioruDo));
            }
        }

        public bool CzyDataDoreczenia
        {
            get => czyDataDoreczenia;
            set
            {
                if (czyDataDoreczenia == value) return;
                czyDataDoreczenia = value;
                OnPropertyChanged(nameof(CzyDataDoreczenia));
            }
        }
        
        public DateTime DataDoreczenia
        {
            get => dataDoreczenia;
            set
            {
                if (DateTime.Equals(dataDoreczenia, value)) return;
                dataDoreczenia = value;
                OnPropertyChanged(nameof(DataDoreczenia));
            }
        }

        public string GodzinaDoreczeniaOd
        {
            get => godzinaDoreczeniaOd;
            set
            {
                if (string.Equals(godzinaDoreczeniaOd, value, StringComparison.Ordinal))
                    return;

                godzinaDoreczeniaOd = value;
                OnPropertyChanged(nameof(GodzinaDoreczeniaOd));
            }
        }

        public string GodzinaDoreczeniaDo
        {
            get => godzinaDoreczeniaDo;
            set
            {
                if (string.Equals(godzinaDoreczeniaDo, value, StringComparison.Ordinal))
                    return;

                godzinaDoreczeniaDo = value;
                OnPropertyChanged(nameof(GodzinaDoreczeniaDo));
            }
        }

        public List<ReferencjaDsv> Referencje
        {
            get => referencje;
            set
            {
                if (Equals(referencje, value)) return;
                referencje = value;
                OnPropertyChanged(nameof(Referencje));
            }
        }

        public UstawieniaDsv Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Fills Platnosc.Lokacja with a city taken from PodmiotyUczestniczace, choosing the party
        /// by the first character of the payment code's enum name. Platnosc must be non-null.
        /// </summary>
        public void WyznaczLokacjePlatnosci()
        {
            // The enum value is turned into its name and the first character is taken, so the
            // choice follows the member's spelling, not its numeric value.
            var pierwszyCyfra = Platnosc.Kod.ToString().Substring(0, 1);

            // For a code whose name starts with C or D, a PICKUP party is preferred and SENDER is
            // the fallback. Any other code prefers DELIVERY, then RECEIVER. The first match of
            // each type wins.
            if (pierwszyCyfra == "C" || pierwszyCyfra == "D")
            {
                var pickUp = PodmiotyUczestniczace
                    .FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.PICKUP);
                if (pickUp != null)
                {
                    Platnosc.Lokacja = pickUp.Miasto;
                    return;
                }

                var sender = PodmiotyUczestniczace
                    .FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.SENDER);
                if (sender != null)
                {
                    Platnosc.Lokacja = sender.Miasto;
                    return;
                }
            }
            else
            {
                var delivery = PodmiotyUczestniczace
                    .FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.DELIVERY );
                if (delivery != null)
                {
                    Platnosc.Lokacja = delivery.Miasto;
                    return;
                }

                var reciever = PodmiotyUczestniczace
                    .FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.RECEIVER );
                if (reciever != null)
                {
                    Platnosc.Lokacja = reciever.Miasto;
                    return;
                }
            }

            // Reached only when none of the wanted party types exists, so a stale location from an
            // earlier call is cleared rather than kept.
            Platnosc.Lokacja = string.Empty; 
        }

    #region IZapytanieFB

        /// <summary>
        /// Builds one text batch: the DSV_LIST insert using the given id, then one DSV_PODMIOT
        /// insert per party and one DSV_REF insert per reference. Each statement ends with ";" and
        /// the groups are separated by blank lines. Child rows take their own ID from the Firebird
        /// gen_id generators and carry id as ID_LIST.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();

            // The VALUES lines below follow this column list one by one, so adding or moving a
            // column means changing both places together.
            sb.AppendLine(" INSERT INTO DSV_LIST (ID, ID_OPERATORA, NUMER_LISTU, AUTO_REZERW, SZABLON, CZY_DATA_ODBIORU, DATA_ODBIORU, GODZ_ODB_OD, GODZ_ODB_DO, CZY_DATA_DOR, DATA_DORECZENIA, GODZ_DOR_OD, GODZ_DOR_DO, WYMIARY_JM, MIEJSCE_PALET_JM, TEMP_JM, OBJETOSC_JM, WAGA_JM, PLATNOSC_KOD, PLATNOSC_LOKACJA, PRODUKT_NAZWA) VALUES ( ");
            
            // The id is written as a bare number and is the same value used for ID_LIST in every
            // child statement of this batch.
            sb.AppendLine(string.Format("{0},",   id));
            sb.AppendLine("'" + Escape(IdOperatora)                         + "',");
            sb.AppendLine("'"+ Escape(NumerListu)                           + "',");
            sb.AppendLine("'" + FormatujBool(AutomatycznaRezerwacja)        + "',"); 
            sb.AppendLine("'" + Escape(Szablon)                             + "',");
            sb.AppendLine("'" + FormatujBool(CzyDataOdbioru)                + "',");
            // Dates go through FormatujData with the caller's format and culture inside quotes, so
            // the format must be one the database accepts as a date literal.
            sb.AppendLine("'" + FormatujData(DataOdbioru, formatDaty, kultura) + "',");
            sb.AppendLine("'" + Escape(GodzinaOdbioruOd)                    + "',");
            sb.AppendLine("'" + Escape(GodzinaOdbioruDo)                    + "',");
            sb.AppendLine("'" + FormatujBool(CzyDataDoreczenia)             + "',");
            sb.AppendLine("'" + FormatujData(DataDoreczenia, formatDaty, kultura) + "',");
            sb.AppendLine("'" + Escape(GodzinaDoreczeniaOd)                 + "',");
            sb.AppendLine("'" + Escape(GodzinaDoreczeniaDo)                 + "',");
            // Units, payment code and product name are written as the enums' integer values, so
            // renumbering those enums changes how existing rows read back.
            sb.AppendLine(string.Format("{0},", (int)Ustawienia.WymiaryJednostka)               );
            sb.AppendLine(string.Format("{0},", (int)Ustawienia.MiejscePaletoweJednostka)       );
            sb.AppendLine(string.Format("{0},", (int)Ustawienia.TemperaturaJednostka)           );
            sb.AppendLine(string.Format("{0},", (int)Ustawienia.ObjetoscJednostka)              );
            sb.AppendLine(string.Format("{0},", (int)Ustawienia.WagaJednostka)                  );
            sb.AppendLine(string.Format("{0},", (int)Platnosc.Kod)                              );
            // Lokacja is whatever WyznaczLokacjePlatnosci last set, or whatever was assigned
            // directly. This method does not recompute it.
            sb.AppendLine("'" + Escape(Platnosc.Lokacja)                    + "',");
            sb.AppendLine(string.Format("{0} );", (int)Produkt.Nazwa)                           );
            
            sb.AppendLine(string.Empty);

            // An empty party or reference list simply adds no child statements. The list row is
            // still produced.
            foreach (var podmiot in PodmiotyUczestniczace)
            {
                sb.AppendLine("INSERT INTO DSV_PODMIOT (ID, ID_LIST, ADRES1, ADRES2, ADRES3, KOD_POCZT, MIASTO, KOD_KRAJU, INSTRUKCJE, NAZWA, STAN, OS_KONTAKT, EMAIL, TELEFON, TYP, Alias) VALUES ( ");
                sb.AppendLine("gen_id(GEN_DSV_PODMIOT_ID,1),");
                sb.AppendLine(string.Format("{0},", id));
                sb.AppendLine("'" + Escape(podmiot.Adres1)              + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Adres2)              + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Adres3)              + "',"); 
                sb.AppendLine("'" + Escape(podmiot.KodPocztowy)         + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Miasto)              + "',"); 
                sb.AppendLine("'" + Escape(podmiot.KodKraju)            + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Instrukcje)          + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Nazwa)               + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Stan)                + "',"); 
                sb.AppendLine("'" + Escape(podmiot.OsobaKontaktowa)     + "',"); 
                sb.AppendLine("'" + Escape(podmiot.Email)               + "',");
                sb.AppendLine("'" + Escape(podmiot.Telefon)             + "',");
                // The party type is stored as its integer value, which matches the
                // TypPodmiotuDsvEnum values that WyznaczLokacjePlatnosci and GetRekordHistorii
                // filter on.
                sb.AppendLine(string.Format("{0} ,", (int)podmiot.Typ));
                sb.AppendLine("'" + Escape(podmiot.Alias)               + "' );");
            }

            sb.AppendLine(string.Empty);

            foreach (var referencja in Referencje)
            {
                sb.AppendLine("INSERT INTO DSV_REF (ID, ID_LIST, NUMER, TYP)                         VALUES ( ");
                sb.AppendLine("gen_id(GEN_DSV_REF_ID,1),");
                sb.AppendLine(string.Format("{0},", id));
                sb.AppendLine("'" + Escape(referencja.Numer)                            + "',");
                sb.AppendLine(string.Format("{0} );",   (int)referencja.Typ)               );
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// Produces one DSV_PACZKA insert per package. Each one is followed by one DSV_ADR insert
        /// per dangerous-goods entry of that package. With no packages the result is an empty
        /// string.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();

            foreach (var paczka in Paczki)
            {
                sb.AppendLine(" INSERT INTO DSV_PACZKA (ID, ID_LIST, ID_HISTORII, NR_KONTENERA, CZY_ADR, OPIS, DLUGOSC, SZEROKOSC, WYSOKOSC, OBJ_CALKOWITA, WAGA_NETTO, WAGA_CALKOWITA, TYP_PACZKI, METRY_LADOWNE, MIEJSC_PALETOWYCH, LICZBA, OZNACZENIE, TEMP_MAX, TEMP_MIN, CZY_PIETROWANIE)             VALUES ( ");
                sb.AppendLine("gen_id(GEN_DSV_PACZKA_ID,1),");
                sb.AppendLine(string.Format("{0},",     id));
                // ID_HISTORII comes from paczka.IdHistorii, which ZapiszIdPodpaczek fills. Calling
                // this method first writes whatever value the package still holds.
                sb.AppendLine(string.Format("{0},",     paczka.IdHistorii)                                                       );
                sb.AppendLine(string.Format("{0},", paczka.NumerKontenera));
                sb.AppendLine("'" + FormatujBool(paczka.CzyNiebezpieczna)                       + "',"); 
                sb.AppendLine("'" + Escape(paczka.Opis)                                         + "',"); 
                // Decimal measures use FormatujLiczba with the given culture. Integer fields
                // further down use string.Format without a culture.
                sb.AppendLine(FormatujLiczba(paczka.Dlugosc,            kultura)                + ",");
                sb.AppendLine(FormatujLiczba(paczka.Szerokosc,          kultura)                + ",");
                sb.AppendLine(FormatujLiczba(paczka.Wysokosc,           kultura)                + ",");
                sb.AppendLine(FormatujLiczba(paczka.ObjetoscCalkowita,  kultura)                + ",");
                sb.AppendLine(FormatujLiczba(paczka.WagaNetto,          kultura)                + ",");
                sb.AppendLine(FormatujLiczba(paczka.WagaCalkowita,      kultura)                + ",");
                sb.AppendLine(string.Format("{0},",     (int)paczka.TypPaczki));
                sb.AppendLine(FormatujLiczba(paczka.MetryLadowne,       kultura)                + ",");
                sb.AppendLine(string.Format("{0},",     paczka.MiejscPaletowych)                                                 );
                sb.AppendLine(string.Format("{0},",     paczka.Liczba)                                                           );
                sb.AppendLine("'" + Escape(paczka.Oznaczenie)                                   + "',");
                sb.AppendLine(string.Format("{0},",     paczka.TemperaturaMax)                                                   );
                sb.AppendLine(string.Format("{0},",     paczka.TemperaturaMin)                                                   );
                sb.AppendLine("'" + FormatujBool(paczka.Pietrowanie)                            + "' );");

                // Each dangerous-goods row uses the same list id and the package's IdHistorii as
                // ID_PACZKI_HIST, which ties it to the package row above. TowarNiebezpieczny must
                // be non-null for every package.
                foreach (var adr in paczka.TowarNiebezpieczny)
                {
                    sb.AppendLine(string.Empty);
                    sb.AppendLine("INSERT INTO DSV_ADR      (ID, ID_LIST, ID_PACZKI_HIST, KLASA, WAGA_BRUTTO, WAGA_BRUTTO_JM, WAGA_NETTO, WAGA_NETTO_JM, LI_PACZEK, GRUPA_OPAKOWAN, RODZAJ, TYP, NAZWA_PRZEWOZ, NAZWA_TECHNICZNA, RYZYKO, KOD_UN, TEMP_OD, TEMP_DO, LIMIT_ILOSCI, ZANIECZYSZCZ_MORKIE, TEMP_ZAPLONU, KOD_TUNELU)  VALUES ( ");
                    sb.AppendLine("gen_id(GEN_DSV_ADR_ID,1),");
                    sb.AppendLine(string.Format("{0},",     id));
                    sb.AppendLine(string.Format("{0},",     paczka.IdHistorii));
                    sb.AppendLine("'" + Escape(adr.Klasa)               + "',");
                    // Appending the char ',' to the string gives the same text as appending ",".
                    sb.AppendLine(FormatujLiczba(adr.WagaBrutto,        kultura)                                                    + ',');
                    sb.AppendLine(string.Format("{0},",     (int)adr.WagaBruttoJednostka));
                    sb.AppendLine(FormatujLiczba(adr.WagaNetto,         kultura)                                                    + ',');
                    sb.AppendLine(string.Format("{0},",     (int)adr.WagaNettoJednostka));
                    sb.AppendLine(string.Format("{0},",     adr.LiczbaPaczek));
                    sb.AppendLine("'" + Escape(adr.GrupaOpakowan)       + "',");
                    sb.AppendLine(string.Format("{0},",     (int)adr.RodzajPaczki));
                    sb.AppendLine(string.Format("{0},",     (int)adr.Typ));
                    sb.AppendLine("'" + Escape(adr.NazwaPrzewozowa)     + "',");
                    sb.AppendLine("'" + Escape(adr.NazwaTechniczna)     + "',");
                    sb.AppendLine("'" + Escape(adr.Ryzyko)              + "',");
                    sb.AppendLine(string.Format("{0},",     adr.KodUn));
                    sb.AppendLine(FormatujLiczba(adr.TemperaturaOd, kultura)    + ',');
                    sb.AppendLine(" " + FormatujLiczba(adr.TemperaturaDo, kultura)    + ',');
                    sb.AppendLine("'" + FormatujBool(adr.LimitIlosci)    + "',");
                    sb.AppendLine("'" + FormatujBool(adr.ZanieczyszczeniaMorskie)    + "',");
                    sb.AppendLine(FormatujLiczba(adr.TemperaturaZaplonu, kultura)    + ',');
                    sb.AppendLine("'" + Escape(adr.KodTunelu) + "' );");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Summarises the list into a history record. Cash-on-delivery and insurance amounts are
        /// set to zero, and company and tax fields are set to empty or false.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraju)
        {
            var rekord = new RekordHistorii();

            rekord.ZapiszDaneZrodla(this);
            rekord.CzyIgnorowany = false;
            rekord.KwotaPobrania = 0m;
            rekord.KwotaUbezpieczenia = 0m;

            // The reference numbers become the content description, passed to
            // Laczenie.ZlaczStringi with ";" as separator.
            var listaRef = Referencje.Select(x => x.Numer).ToList();
            rekord.OpisZawartosci = Laczenie.ZlaczStringi(listaRef, ";");  
            rekord.Uwagi = string.Empty;


            // Counts and weights are summed over all packages. For example, packages with Liczba 3
            // and 2 and total weights 10.5 and 4 give LiczbaPaczek 5 and WagaPaczek 14.5.
            rekord.LiczbaPaczek = Paczki.Sum(x => x.Liczba);
            rekord.WagaPaczek = Paczki.Sum(x => x.WagaCalkowita);
            
            // Only the first RECEIVER party is used. With none, every receiver field becomes null
            // through ?. and sloKraju.GetNazwaKraju is called with a null code.
            var receiver = PodmiotyUczestniczace
                .FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.RECEIVER);

            rekord.NazwaOdbiorcy = receiver?.Nazwa;
            rekord.NumerNIPOdbiorcy = string.Empty;
            rekord.ImieOdbiorcy = string.Empty;
            rekord.NazwiskoOdbiorcy = receiver?.OsobaKontaktowa;
            rekord.KodKrajuOdbiorcy = receiver?.KodKraju;
            rekord.NazwakrajuOdbiorcy = sloKraju.GetNazwaKraju(receiver?.KodKraju);
            rekord.KodPocztowyOdbiorcy = receiver?.KodPocztowy;
            rekord.MiastoOdbiorcy = receiver?.Miasto;
            // The three address lines are passed together to Laczenie.ZlaczStringi with a space
            // separator to form the street field. House and flat numbers are left empty.
            rekord.UlicaOdbiorcy = Laczenie.ZlaczStringi(new List<string> { receiver?.Adres1, receiver?.Adres2, receiver?.Adres3 }, " ");
            rekord.NumerDomuOdbiorcy = string.Empty;
            rekord.NumerLokaluOdbiorcy = string.Empty;
            rekord.EmailOdbiorcy = receiver?.Email;
            rekord.TelefonOdbiorcy = receiver?.Telefon;
            rekord.CzyFirma = false;
            return rekord;
        }

    #endregion

        /// <summary>
        /// Gives the number of package entries, not the sum of their Liczba counts. Callers can use
        /// it to size the identifier list passed to ZapiszIdPodpaczek.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki.Count();
        }

        /// <summary>
        /// Assigns identifiers by position, so identyfikatory[i] goes to Paczki[i]. The list must
        /// have at least as many entries as there are packages, or indexing throws. Extra entries
        /// are ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // A null or empty package list leaves the identifiers unused and does nothing.
            if (Paczki?.Any() ?? false)
            {
                for (var indeks = 0; indeks < Paczki.Count; indeks++)
                {
                    Paczki[indeks].IdHistorii = identyfikatory[indeks];
                }
            }
        }

        /// <summary>
        /// Builds one PodpaczkaHistorii per package, with its dimensions and total weight, and adds
        /// key=value description entries through DodajOpis.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var podpaczki = new List<PodpaczkaHistorii>();

            // Podpaczki
            if (Paczki != null && Paczki.Any())
                foreach (var paczka in Paczki)
                {
                    // Numer and idOperatora are left empty here. Id is the history id that
                    // ZapiszIdPodpaczek stored.
                    var podpaczka = new PodpaczkaHistorii
                    {
                        IdListu = paczka.IdListu,
                        Id = paczka.IdHistorii,
                        Numer = string.Empty,
                        idOperatora = string.Empty,
                        Dlugosc = paczka.Dlugosc,
                        Szerokosc = paczka.Szerokosc,
                        Wysokosc = paczka.Wysokosc,
                        Waga = paczka.WagaCalkowita
                    };

                    // The optional entries are added only when their value is set: a true flag,
                    // non-blank text or a positive number.
                    if (paczka.CzyNiebezpieczna)
                        podpaczka.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.ADR, paczka.CzyNiebezpieczna));

                    if (!string.IsNullOrWhiteSpace(paczka.Opis))
                        podpaczka.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.OpisZawartosci, paczka.Opis));

                    if (paczka.Liczba > 0)
                        podpaczka.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.LiczbaOpakowan, paczka.Liczba));

                    if (!string.IsNullOrWhiteSpace(paczka.Oznaczenie))
                        podpaczka.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.Oznaczenie, paczka.Oznaczenie));

                    // Volume and stacking are always added. Volume also needs Ustawienia to be
                    // non-null, because its unit is appended.
                    podpaczka.DodajOpis(string.Format("{0}={1} {2}", DodatkowePolaPodpaczki.Objetosc, paczka.ObjetoscCalkowita, Ustawienia.ObjetoscJednostka));
                    podpaczka.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.Pietrowanie, paczka.Pietrowanie));
                    // Temperature is recorded only when at least one bound is positive. A range
                    // from -5 to 0 is therefore left out, while -5 to 4 gives "Temp=-5 - 4"
                    // followed by the unit.
                    if ((paczka.TemperaturaMin > 0) || (paczka.TemperaturaMax > 0))
                        podpaczka.DodajOpis(string.Format("{0}={1} - {2} {3}", DodatkowePolaPodpaczki.Temp, paczka.TemperaturaMin, paczka.TemperaturaMax, Ustawienia.TemperaturaJednostka));
                    if (paczka.MiejscPaletowych > 0)
                        podpaczka.DodajOpis(string.Format("{0}={1} {2}", DodatkowePolaPodpaczki.IloscMiejscaPaletowego, paczka.MiejscPaletowych, Ustawienia.MiejscePaletoweJednostka));
                    if (paczka.MetryLadowne > 0m)
                        podpaczka.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.MetryLadowne, paczka.MetryLadowne));

                    podpaczki.Add(podpaczka);
                }

            return podpaczki;
        }

        /// <summary>
        /// Throws away the current packages and rebuilds them from the given Opakowanie objects.
        /// The setter raises one Paczki notification for the new list, but the adds that follow do
        /// not notify.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania,
            MapowanieRodzajuOpakowaniaService mapowania)
        {
            Paczki = new List<PaczkaDsv>();

            foreach (var opakowanie in opakowania)
            {
                DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }

        /// <summary>
        /// Maps one Opakowanie to a package: its weight becomes both the net and total weight, its
        /// dimensions are copied, and Liczba is 1. All other package fields keep their defaults.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie,
            MapowanieRodzajuOpakowaniaService mapowania)
        {
            var paczka = new PaczkaDsv()
            {
                WagaNetto = opakowanie.Waga,
                WagaCalkowita = opakowanie.Waga,
                Dlugosc = opakowanie.Wymiary.Dlugosc,
                Szerokosc = opakowanie.Wymiary.Szerokosc,
                Wysokosc = opakowanie.Wymiary.Wysokosc,
                Liczba = 1,
            };

            // Adds to the existing list in place, so Paczki must already be non-null, as the
            // constructor and NadpiszPaczkiOpakowaniami ensure.
            Paczki.Add(paczka);
        }

    }
}
