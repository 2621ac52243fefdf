/*
 * Holds one shipment record for the JAS carrier: loading place, recipient and unloading place,
 * services, freight payer, dates and hours, cash on delivery, declared value, remarks, packages
 * and return documents. Each property setter stores a new value and raises OnPropertyChanged only
 * when the value differs. GetInsertQueryList and GetInsertQueryPodpaczki turn the record into SQL
 * text; the package inserts write each package's IdHistorii, which ZapiszIdPodpaczek sets by
 * position, so that call comes first when those ids should reach the database. GetRekordHistorii
 * and GetPodpaczkaHistorii copy the data into history objects, and NadpiszPaczkiOpakowaniami
 * rebuilds the package list from Opakowanie objects.
 */
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.JAS.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.JAS
{
    [Serializable]
    public class ListJas : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        private int idOperatora;

        /// <summary>
        /// Package list written row by row by GetInsertQueryPodpaczki and matched by index in
        /// ZapiszIdPodpaczek; the constructor starts it empty.
        /// </summary>
        private List<PaczkaJas> paczki;

        private KontrahentJas miejsceZaladunku;

        private KontrahentJas odbiorca;

        /// <summary>
        /// Unloading place. GetRekordHistorii takes its recipient fields from here, not from
        /// odbiorca.
        /// </summary>
        private KontrahentJas miejsceRozladunku;

        private UslugiJas uslugi;

        private PlatnikJasEnum frachtOplaca;

        private DateTime dataNadania;

        private string godzinaNadania;

        private DateTime dataDoreczenia;

        private string godzinaDoreczenia;

        private string rodzajTowarow;

        private PobranieJas pobranie;

        private decimal deklarowanaWartosc;

        private string uwagi;

        /// <summary>
        /// Return documents; each one becomes a JAS_DOK insert in GetInsertQueryList.
        /// </summary>
        private List<DokumentJas> dokumentyZwrotne;

        /// <summary>
        /// Both lists start empty rather than null, so the foreach loops in the insert builders and
        /// ZapiszIdPodpaczek work on a fresh object. A setter can still assign null later.
        /// </summary>
        public ListJas()
        {
            Paczki = new List<PaczkaJas>();
            DokumentyZwrotne = new List<DokumentJas>();
        }

        public int IdOperatora
        {
            get { return idOperatora; }
            set
            {
                if (idOperatora == value)
                    return;

                idOperatora = value;
                OnPropertyChanged();
            }
        }

        public List<PaczkaJas> Paczki
        {
            get { return paczki; }
            set
            {
                // object.Equals on a List compares references, so assigning the same instance
                // raises no notification, and adding to or removing from the list never raises one
                // either.
                if(Equals(paczki, value))
                    return;

                paczki = value;
                OnPropertyChanged();
            }
        }

        public KontrahentJas MiejsceZaladunku
        {
            get { return miejsceZaladunku; }
            set
            {
                if(Equals(miejsceZaladunku, value))
                    return;

                miejsceZaladunku = value;
                OnPropertyChanged();
            }
        }

        public KontrahentJas Odbiorca
        {
            get { return odbiorca; }
            set
            {
                if(Equals(odbiorca, value))
                    return;

                odbiorca = value;
                OnPropertyChanged();
            }
        }

        public KontrahentJas MiejsceRozladunku
        {
            get { return miejsceRozladunku; }
            set
            {
                if(Equals(miejsceRozladunku, value))
                    return;

                miejsceRozladunku = value;
                OnPropertyChanged();
            }
        }

        public UslugiJas Uslugi
        {
            get { return uslugi; }
            set
            {
                if(Equals(uslugi, value))
                    return;

                uslugi = value;
                OnPropertyChanged();
            }
        }

        public PlatnikJasEnum FrachtOplaca
        {
            get { return frachtOplaca; }
            set
            {
                if (frachtOplaca == value)
                    return;

                frachtOplaca = value;
                OnPropertyChanged();
            }
        }

        public DateTime DataNadania
        {
            get { return dataNadania; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs only in Kind counts
                // as unchanged and raises no notification.
                if(DateTime.Equals(dataNadania, value))
                    return;

                dataNadania = value;
                OnPropertyChanged();
            }
        }

        public string GodzinaNadania
        {
            get { return godzinaNadania; }
            set
            {
                // Ordinal comparison is case-sensitive: changing "abc" to "ABC" counts as a change
                // and raises a notification.
                if(string.Equals(godzinaNadania,value,StringComparison.Ordinal))
                    return;

                godzinaNadania = value;
                OnPropertyChanged();
            }
        }



        public DateTime DataDoreczenia
        {
            get { return dataDoreczenia; }
            set
            {
                if (DateTime.Equals(dataDoreczenia, value))
                    return;

                dataDoreczenia = value;
                OnPropertyChanged();
            }
        }

        public string GodzinaDoreczenia
        {
            get { return godzinaDoreczenia; }
            set
            {
                if (string.Equals(godzinaDoreczenia, value, StringComparison.Ordinal))
                    return;

                godzinaDoreczenia = value;
                OnPropertyChanged();
            }
        }

        public string RodzajTowarow
        {
            get { return rodzajTowarow; }
            set
            {
                if (string.Equals(rodzajTowarow, value, StringComparison.Ordinal))
                    return;

                rodzajTowarow = value;
                OnPropertyChanged();
            }
        }

        public PobranieJas Pobranie
        {
            get { return pobranie; }
            set
            {
                if(Equals(pobranie, value))
                    return;

                pobranie = value;
                OnPropertyChanged();
            }
        }

        public decimal DeklarowanaWartosc
        {
            get { return deklarowanaWartosc; }
            set
            {
                // Decimal equality ignores scale, so changing 1.0 to 1.00 raises no notification.
                if (decimal.Equals(deklarowanaWartosc, value))
                    return;

                deklarowanaWartosc = value;
                OnPropertyChanged();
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
                OnPropertyChanged();
            }
        }

        public List<DokumentJas> DokumentyZwrotne
        {
            get { return dokumentyZwrotne; }
            set
            {
                if(Equals(dokumentyZwrotne, value))
                    return;

                dokumentyZwrotne = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Builds one INSERT for JAS_LIST and then one JAS_DOK insert for each return document, all
        /// joined in a single string. The id argument becomes the list's ID and each document's
        /// ID_LIST, which links the rows. The values must stay in the same order as the column
        /// list.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("INSERT INTO JAS_LIST(ID, ID_OPERATORA, NUMER_LISTU , OPLACA, DATA_NADANIA, GODZ_NADANIA, DATA_DORECZENIA, GODZ_DORECZENIA, RODZAJ_TOWARU, POBR_KWOTA, POBR_BANK, POBR_KONTO, WARTOSC, UWAGI, ZALADUNEK_ID, ZALADUNEK_NAZWA, ZALADUNEK_NIP, ZALADUNEK_KOD_POCZT, ZALADUNEK_MIASTO, ZALADUNEK_ULICA, ZALADUNEK_NR_DOM, ZALADUNEK_NR_LOKAL, ZALADUNEK_KONTAKT, ZALADUNEK_EMAIL, ZALADUNEK_TELEFON, ODB_ID, ODB_NAZWA, ODB_NIP, ODB_KOD_POCZT, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_KONTAKT, ODB_EMAIL, ODB_TELEFON, ROZLADUNEK_ID, ROZLADUNEK_NAZWA, ROZLADUNEK_NIP, ROZLADUNEK_KOD_POCZT, ROZLADUNEK_MIASTO, ROZLADUNEK_ULICA, ROZLADUNEK_NR_DOM, ROZLADUNEK_NR_LOKAL, ROZLADUNEK_KONTAKT, ROZLADUNEK_EMAIL, ROZLADUNEK_TELEFON, AWIZACJA_DOST, POW_EMAIL, POW_SMS, LI_PALET_ZWROT, ZWORT_POTW_LISTU, ZWROT_DOK)             VALUES( ");
            // Integers are formatted without kultura, while the dates and amounts below use it.
            builder.AppendLine(string.Format("{0},", id));
            builder.AppendLine(string.Format("{0},", IdOperatora));
            // Text values are passed through Escape and wrapped in single quotes. Numeric values
            // are written without quotes.
            builder.AppendLine("'" + Escape(NumerListu) + "',");
            builder.AppendLine(string.Format("{0},", (int)FrachtOplaca));

            // The date text depends entirely on the caller's formatDaty and kultura, and the hour
            // fields are written as stored text.
            builder.AppendLine("'" + DataNadania.ToString(formatDaty, kultura) + "',");
            builder.AppendLine("'" + Escape(GodzinaNadania) + "',");
            builder.AppendLine("'" + DataDoreczenia.ToString(formatDaty, kultura) + "',");
            builder.AppendLine("'" + Escape(GodzinaDoreczenia) + "',");

            builder.AppendLine("'" + Escape(RodzajTowarow) + "',");
            // A missing Pobranie writes amount 0 and empty bank and account. "0.00" rounds to two
            // places: a Kwota of 3.456 is written as 3.46, with kultura's decimal separator.
            builder.AppendLine(string.Format(kultura, "{0:0.00},", Pobranie?.Kwota ?? 0));
            builder.AppendLine("'" + Escape(Pobranie?.NazwaBanku ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Pobranie?.NumerKonta ?? string.Empty) + "',");
            builder.AppendLine(string.Format(kultura, "{0:0.00},", DeklarowanaWartosc));
            builder.AppendLine("'" + Escape(Uwagi) + "',");
            // For each contractor that is null, its id is written as 0 and every text field as an
            // empty string, so the column count stays fixed.
            builder.AppendLine(string.Format("{0},", MiejsceZaladunku?.IdOperatora ?? 0));
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.Nazwa ?? string.Empty) + "',");

            builder.AppendLine("'" + Escape(MiejsceZaladunku?.NIP ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.KodPocztowy ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.Miasto ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.Ulica ?? string.Empty) + "',");

            builder.AppendLine("'" + Escape(MiejsceZaladunku?.NumerDomu ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.NumerLokalu ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.Kontakt ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceZaladunku?.Email ?? string.Empty) + "',");

            builder.AppendLine("'" + Escape(MiejsceZaladunku?.Telefon ?? string.Empty) + "',");
             
            builder.AppendLine(string.Format("{0},", Odbiorca?.IdOperatora ?? 0));
            builder.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.NIP ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.Miasto ?? string.Empty) + "',");

            builder.AppendLine("'" + Escape(Odbiorca?.Ulica ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.NumerDomu ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.NumerLokalu ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.Kontakt ?? string.Empty) + "',");

            builder.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty) + "',");

            builder.AppendLine(string.Format("{0},", MiejsceRozladunku?.IdOperatora ?? 0));
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.Nazwa ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.NIP ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.KodPocztowy ?? string.Empty) + "',");


            builder.AppendLine("'" + Escape(MiejsceRozladunku?.Miasto ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.Ulica ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.NumerDomu ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.NumerLokalu ?? string.Empty) + "',");


            builder.AppendLine("'" + Escape(MiejsceRozladunku?.Kontakt ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.Email ?? string.Empty) + "',");
            builder.AppendLine("'" + Escape(MiejsceRozladunku?.Telefon ?? string.Empty) + "',");

            // Uslugi has no null check, so it must be set before this call or a
            // NullReferenceException is thrown. Convert.ToInt16 turns each flag into 1 or 0,
            // written quoted, for example '1'.
            builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi.AwizacjaDostawy)));
            builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi.PowiadomieniaEmail)));
            builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi.PowiadomienieSms)));
            builder.AppendLine(string.Format("{0},", Uslugi.LiczbaPaletDoZwrotu));
            builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi.ZwrotPotwierdzonegoListu)));
            // The last value has no trailing comma, because the closing ");" follows it.
            builder.AppendLine(string.Format("'{0}'", Convert.ToInt16(Uslugi.ZwrotDokumentow)));
            builder.AppendLine(");");

            // With no return documents, only the JAS_LIST statement is returned.
            foreach (DokumentJas dok in DokumentyZwrotne)
            {
                builder.AppendLine("INSERT INTO JAS_DOK(ID, ID_LIST, ID_OPERATORA, TYP, NUMER)                 VALUES(");
                // ID is written as a literal null, so the INSERT supplies no value for it.
                builder.AppendLine("null,");
                builder.AppendLine(string.Format("{0},", id));
                builder.AppendLine(string.Format("{0},", dok.IdOperatora));
                builder.AppendLine("'" + Escape(dok.Typ) + "',");
                builder.AppendLine("'" + Escape(dok.Numer) + "');");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Writes one JAS_PACZKA insert per package, all tied to list id. An empty Paczki gives an
        /// empty string.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder builder = new StringBuilder();

            foreach (PaczkaJas paczka in Paczki)
            {
                builder.AppendLine("INSERT INTO JAS_PACZKA(ID, ID_LIST, ID_LIST_PACZKA, ID_OPERATORA, PACK_NAZWA, PACK_ID, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, LI_OPAK, UWAGI, CZY_ADR, ADR_ID, ADR_UN, ADR_KLASA, ADR_LI, CZY_TEMP, TEMP_ID)             VALUES(");
                builder.AppendLine("null,");
                builder.AppendLine(string.Format("{0},", id));
                // ID_LIST_PACZKA takes IdHistorii, which holds whatever ZapiszIdPodpaczek last
                // assigned to the package.
                builder.AppendLine(string.Format("{0},", paczka.IdHistorii));
                builder.AppendLine(string.Format("{0},", paczka.IdOperatora));
                // A package without Typ writes empty name and id here. GetPodpaczkaHistorii, by
                // contrast, needs Typ to be set.
                builder.AppendLine("'" + Escape(paczka.Typ?.Nazwa ?? string.Empty) + "',");
                builder.AppendLine("'" + Escape(paczka.Typ?.Id ?? string.Empty) + "',");
                // Waga and AdrIlosc use kultura with two decimals. Dimensions and counts use the
                // default int-style formatting.
                builder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Waga));
                builder.AppendLine(string.Format("{0},", paczka.Dlugosc));
                builder.AppendLine(string.Format("{0},", paczka.Szerokosc));
                builder.AppendLine(string.Format("{0},", paczka.Wysokosc));
                builder.AppendLine(string.Format("{0},", paczka.LiczbaOpakowan));
                builder.AppendLine("'" + Escape(paczka.Uwagi) + "',");
                builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(paczka.CzyAdr)));
                builder.AppendLine(string.Format("{0},", paczka.AdrId));
                builder.AppendLine("'" + Escape(paczka.AdrUn) + "',");
                builder.AppendLine("'" + Escape(paczka.AdrKlasa) + "',");
                builder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.AdrIlosc));
                builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(paczka.CzyTemperatura)));
                // The last value closes the statement with " );", so each package gives one
                // complete INSERT.
                builder.AppendLine(string.Format("{0} );", paczka.TemperaturaId));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Builds a history record whose recipient fields all come from MiejsceRozladunku. That
        /// property is dereferenced without a check, so it must not be null.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraju)
        {
            var rekord = new RekordHistorii();

            rekord.ZapiszDaneZrodla(this);

            rekord.CzyIgnorowany = false;
            // Fields with no source in this record are set to fixed values: insurance 0, empty
            // first name, country code and country name, and CzyFirma false.
            rekord.KwotaPobrania = Pobranie?.Kwota ?? 0;
            rekord.KwotaUbezpieczenia = 0.0M;
            rekord.OpisZawartosci = string.Empty;
            rekord.Uwagi = Uwagi;
            // A null Paczki gives 0 packages and weight 0. Otherwise the weight is the sum of all
            // package weights, for example 2.5 + 4 = 6.5.
            rekord.LiczbaPaczek = Paczki?.Count ?? 0;
            rekord.WagaPaczek = Paczki?.Sum(x => x.Waga) ?? 0M;
            rekord.NazwaOdbiorcy = MiejsceRozladunku.Nazwa;
            rekord.NumerNIPOdbiorcy = MiejsceRozladunku.NIP;
            rekord.ImieOdbiorcy = string.Empty;
            // The contact person is stored as the recipient's surname.
            rekord.NazwiskoOdbiorcy = MiejsceRozladunku.Kontakt;
            rekord.KodKrajuOdbiorcy = string.Empty;
            rekord.NazwakrajuOdbiorcy = string.Empty;
            rekord.KodPocztowyOdbiorcy = MiejsceRozladunku.KodPocztowy;
            rekord.MiastoOdbiorcy = MiejsceRozladunku.Miasto;
            rekord.UlicaOdbiorcy = MiejsceRozladunku.Ulica;
            rekord.NumerDomuOdbiorcy = MiejsceRozladunku.NumerDomu;
            rekord.NumerLokaluOdbiorcy = MiejsceRozladunku.NumerLokalu;
            rekord.EmailOdbiorcy = MiejsceRozladunku.Email;
            rekord.TelefonOdbiorcy = MiejsceRozladunku.Telefon;
            rekord.CzyFirma = false;

            return rekord;
        }

        /// <summary>
        /// Same count GetRekordHistorii uses, and 0 rather than an exception when Paczki is null.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns ids by position: with three packages and [10, 11, 12], package 0 gets 10,
        /// package 1 gets 11 and package 2 gets 12. A shorter list throws
        /// ArgumentOutOfRangeException, and extra ids are ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            for (int i = 0; i < Paczki.Count; i++)
                Paczki[i].IdHistorii = identyfikatory[i];
        }

        /// <summary>
        /// Maps each package to a PodpaczkaHistorii. A null or empty Paczki gives an empty list,
        /// never null.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> podpaczki = new List<PodpaczkaHistorii>();
            if (Paczki != null && Paczki.Any())
            {
                foreach (PaczkaJas paczka in Paczki)
                {
                    var podpaczka = new PodpaczkaHistorii();
                    podpaczka.IdListu = paczka.IdListu;
                    // Typ is read without a null check. The result joins id and name, for example
                    // "EP" and "Europaleta" become "EP - Europaleta".
                    podpaczka.Typ = paczka.Typ.Id + " - " + paczka.Typ.Nazwa;
                    podpaczka.Id = paczka.IdHistorii;
                    podpaczka.Numer = string.Empty;
                    // The operator id is stored as text in the current culture's int formatting.
                    podpaczka.idOperatora = paczka.IdOperatora.ToString();
                    podpaczka.Dlugosc = paczka.Dlugosc;
                    podpaczka.Szerokosc = paczka.Szerokosc;
                    podpaczka.Wysokosc = paczka.Wysokosc;
                    podpaczka.Waga = paczka.Waga;
                    // Extra data is added only when present, as key=value text from
                    // DodatkowePolaPodpaczki. A count of 0, blank remarks, or an unset ADR or
                    // temperature flag add nothing.
                    if (paczka.LiczbaOpakowan > 0)
                        podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan}={paczka.LiczbaOpakowan}");
                    if (!string.IsNullOrWhiteSpace(paczka.Uwagi))
                        podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.Uwagi}={paczka.Uwagi}");
                    if (paczka.CzyAdr)
                        podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.ADR}={paczka.AdrId} {paczka.AdrUn} {paczka.AdrKlasa}");
                    if (paczka.CzyTemperatura)
                        podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.Temp}={paczka.TemperaturaId}");

                    podpaczki.Add(podpaczka);
                }
            }
            return podpaczki;
        }

        /// <summary>
        /// Assigning a new list first discards the old packages and raises one change notification.
        /// Each Opakowanie is then added to that new list. A null opakowania throws on the foreach.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania)
        {
            Paczki = new List<PaczkaJas>();
            foreach (var opakowanie in opakowania)
            {
                DodajPaczkeZOpakowania(opakowanie);
            }
        }

        /// <summary>
        /// Weight and each dimension are passed through WGoreDoCalkowitej. All other package fields
        /// keep their defaults, including IdHistorii, Typ and the ADR and temperature flags.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie)
        {
            var paczka = new PaczkaJas();
            paczka.Waga = opakowanie.Waga.WGoreDoCalkowitej();
            paczka.Dlugosc = opakowanie.Wymiary.Dlugosc.WGoreDoCalkowitej();
            paczka.Szerokosc = opakowanie.Wymiary.Szerokosc.WGoreDoCalkowitej();
            paczka.Wysokosc = opakowanie.Wymiary.Wysokosc.WGoreDoCalkowitej();

            // Appends to the current list, which throws if Paczki is null. Adding to the list
            // raises no property change notification.
            Paczki.Add(paczka);
        }
    }
}
