/*
 * Models one WzA shipment: the three parties, cash on delivery, insurance, extra services and
 * parcels. Each property setter raises a change notification through the base class only when the
 * value actually differs. GetInsertQueryList and GetInsertQueryPodpaczki turn the object into SQL
 * INSERT text for ALLEGRO_LIST, ALLEGRO_LIST_USLUGA and ALLEGRO_PACZKA, and Konwertuj reads an
 * ALLEGRO_LIST row back using the same column names. GetRekordHistorii and GetPodpaczkaHistorii
 * copy the data into history records. ZapiszIdPodpaczek stores history IDs on the parcels by
 * position, and GetInsertQueryPodpaczki later writes those IDs as ID_LIST_PACZKA.
 * ResetujDoPonownegoNadania, ZapiszNumeryPaczek and ZaktualizujStan move StatusAllegro between its
 * states.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class ListWza : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Every setter sends its change here with a ready-made argument object from
        /// ArgumentyZmian, so listeners see the same arguments the base OnPropertyChanged handles.
        /// </summary>
        private void ZglosZmiane(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        private string guid;
        private string idAllegro;
        private string idUslugi;
        private string nazwaUslugi;
        private string idPrzewoznika;
        private string referencja;
        private string guidAnulowania;
        private string opisPrzesylki;

        public string Guid
        {
            get { return guid; }
            set
            {
                // Ordinal comparison is case-sensitive, so "abc" to "ABC" still notifies, while
                // null to null or an identical string returns without raising an event; the other
                // string setters follow the same rule.
                if (string.Equals(guid, value, StringComparison.Ordinal) == true)
                    return;

                guid = value;
                ZglosZmiane(ArgumentyZmian.Guid);
            }
        }

        public string IdAllegro
        {
            get => idAllegro;
            set
            {
                if (string.Equals(idAllegro, value, StringComparison.Ordinal) == true)
                    return;

                idAllegro = value;
                ZglosZmiane(ArgumentyZmian.IdAllegro);
            }
        }

        public string IdUslugi
        {
            get => idUslugi;
            set
            {
                if (string.Equals(idUslugi, value, StringComparison.Ordinal) == true)
                    return;

                idUslugi = value;
                ZglosZmiane(ArgumentyZmian.IdUslugi);
            }
        }

        public string NazwaUslugi
        {
            get { return nazwaUslugi; }
            set
            {
                if (string.Equals(nazwaUslugi, value, StringComparison.Ordinal) == true)
                    return;

                nazwaUslugi = value;
                ZglosZmiane(ArgumentyZmian.NazwaUslugi);
            }
        }


        public string IdPrzewoznika
        {
            get { return idPrzewoznika; }
            set
            {
                if (string.Equals(idPrzewoznika, value, StringComparison.Ordinal) == true)
                    return;

                idPrzewoznika = value;
                ZglosZmiane(ArgumentyZmian.IdPrzewoznika);
            }
        }


        public StatusListuWza StatusAllegro
        {
            get
            {
                return statusAllegro;
            }
            set
            {
                // Enum values are compared directly, so reassigning the current status raises
                // nothing.
                if (statusAllegro == value)
                    return;

                statusAllegro = value;
                ZglosZmiane(ArgumentyZmian.StatusAllegro);
            }
        }
        public KontrahentWza Odbiorca
        {
            get
            {
                return odbiorca;
            }
            set
            {
                // The object setters compare with Equals before replacing the value, so assigning
                // the instance already held is a no-op and raises no event.
                if (Equals(odbiorca, value) == true)
                    return;

                odbiorca = value;
                ZglosZmiane(ArgumentyZmian.Odbiorca);
            }
        }

        public KontrahentWza MiejscePodjecia
        {
            get
            {
                return miejscePodjecia;
            }
            set
            {
                if (Equals(miejscePodjecia, value) == true)
                    return;

                miejscePodjecia = value;
                ZglosZmiane(ArgumentyZmian.MiejscePodjecia);
            }
        }

        public KontrahentWza Nadawca
        {
            get
            {
                return nadawca;
            }
            set
            {
                if (Equals(nadawca, value) == true)
                    return;

                nadawca = value;
                ZglosZmiane(ArgumentyZmian.Nadawca);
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
                ZglosZmiane(ArgumentyZmian.Referencja);
            }
        }
        public PobranieWza Pobranie
        {
            get
            {
                return pobranie;
            }
            set
            {
                if (Equals(pobranie, value) == true)
                    return;

                pobranie = value;
                ZglosZmiane(ArgumentyZmian.Pobranie);
            }
        }

        public List<string> UslugiDodatkowe
        {
            get
            {
                return uslugiDodatkowe;
            }
            set
            {
                // List<T> does not override Equals, so this is a reference check: a new list with
                // the same items still notifies, while Add or Remove on the current list raises
                // nothing.
                if (Equals(uslugiDodatkowe, value) == true)
                    return;

                uslugiDodatkowe = value;
                ZglosZmiane(ArgumentyZmian.UslugiDodatkowe);
            }
        }
        public List<PaczkaWza> Paczki
        {
            get
            {
                return paczkiWSaquSztuki;
            }
            set
            {
                if (Equals(paczkiWSaquSztuki, value) == true)
                    return;

                paczkiWSaquSztuki = value;
                ZglosZmiane(ArgumentyZmian.Paczki);
            }
        }

        public string GuidAnulowania
        {
            get { return guidAnulowania; }
            set
            {
                if (string.Equals(guidAnulowania, value, StringComparison.Ordinal))
                    return;

                guidAnulowania = value;
                ZglosZmiane(ArgumentyZmian.GuidAnulowania);
            }
        }

        public string OpisPrzesylki
        {
            get { return opisPrzesylki; }
            set
            {
                if (string.Equals(opisPrzesylki, value, StringComparison.Ordinal))
                    return;

                opisPrzesylki = value;
                ZglosZmiane(ArgumentyZmian.OpisPrzesylki);
            }
        }

        public KwotaWza Ubezpieczenie
        {
            get { return ubezpieczenie; }
            set {
                if (Equals(ubezpieczenie, value))
                    return;

                ubezpieczenie = value;
                ZglosZmiane(ArgumentyZmian.Ubezpieczenie);
            }
        }

        /// <summary>
        /// Produces one SQL script: a single ALLEGRO_LIST insert followed by one
        /// ALLEGRO_LIST_USLUGA insert per extra service. The caller's id becomes both the list ID
        /// and the ID_LIST of every service row. Text values are wrapped in single quotes around
        /// the result of Escape, and the nested parties, COD and insurance objects are dereferenced
        /// without null checks.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder builder = new StringBuilder();


            // The value lines that follow must keep exactly this column order. The three
            // *_ULICA_NR columns and the insurance and description columns sit at the end, so a
            // new column has to be added at the same position in both lists.
            builder.AppendLine(
                " INSERT INTO ALLEGRO_LIST (ID, GUID, ID_ALLEGRO, STATUS,ID_USLUGI, ODB_FIRMA, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, ODB_STAN, ODB_ID_PUNKTU, ODB_ULICA, ODB_MIASTO, ODB_KOD_POCZTOWY, ODB_KOD_KRAJU, PICKUP_FIRMA, PICKUP_NAZWISKO, PICKUP_EMAIL, PICKUP_TELEFON, PICKUP_STAN, PICKUP_ID_PUNKTU, PICKUP_ULICA, PICKUP_MIASTO, PICKUP_KOD_POCZTOWY, PICKUP_KOD_KRAJU, NAD_FIRMA, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, NAD_STAN, NAD_ID_PUNKTU, NAD_ULICA, NAD_MIASTO, NAD_KOD_POCZTOWY, NAD_KOD_KRAJU, REFERENCJA, POBRANIE_KWOTA, POBRANIE_EXPRESS, POBRANIE_KONTO, POBRANIE_WLASCICIEL, POBRANIE_WALUTA, GUID_ANULOWANIA, ID_USLUGI_GUID, NAZWA_USLUGI, ID_PRZEWOZNIKA, PICKUP_ULICA_NR, ODB_ULICA_NR, NAD_ULICA_NR, UBEZPIECZENIE_KWOTA, UBEZPIECZENIE_WALUTA, OPIS) VALUES ( ");
            builder.AppendLine(string.Format("'{0}',", id));


            builder.AppendLine("'" + Escape(Guid) + "',");


            builder.AppendLine("'" + Escape(IdAllegro) + "',");


            // The status enum is stored as its integer value, and Konwertuj casts STATUS back the
            // same way.
            builder.AppendLine(String.Format("{0},", (int)StatusAllegro));


            // ID_USLUGI always receives the constant 0. The real service identifier goes into
            // ID_USLUGI_GUID further down, and Konwertuj reads only that column.
            builder.AppendLine("0,");


            // firma odbiorcy
            builder.AppendLine("'" + Escape(Odbiorca.NazwaFirmy, 200) + "',");

            // nazwisko odbiorcy
            builder.AppendLine("'" + Escape(Odbiorca.Nazwisko, 200) + "',");

            // email odbiorcy
            builder.AppendLine("'" +Escape(Odbiorca.Email, 200) + "',");

            // telefon odbiorcy
            builder.AppendLine("'" + Escape(Odbiorca.Telefon, 20) + "',");

            // Stan odbiorcy
            builder.AppendLine("'" + Escape(Odbiorca.Adres.Stan, 40) + "',");

            // id puntu odbioru
            builder.AppendLine("'"  + Escape(Odbiorca.IdPunktuOdbioru, 40) + "',");

            // ulica odbiorcy
            builder.AppendLine("'" +Escape(Odbiorca.Adres.Ulica, 200) + "',");

            // miasto odbiorcy
            builder.AppendLine("'" +Escape(Odbiorca.Adres.Miasto, 200) + "',");

            // kod pocztowy odbiorcy
            builder.AppendLine("'" +Escape(Odbiorca.Adres.KodPocztowy, 20) + "',");

            // kod kraju odbiorcy
            builder.AppendLine("'" + Escape(Odbiorca.Adres.KodKraju, 5) + "',");

            // firma nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.NazwaFirmy, 200) + "',");

            // nazwisko nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Nazwisko, 200) + "',");

            // email nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Email, 200) + "',");

            // telefon nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Telefon, 40) + "',");

            // stan nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Adres.Stan, 40) + "',");

            // id punku nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.IdPunktuOdbioru, 40) + "',");
            
            // ulica nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Adres.Ulica, 200) + "',");


            // miasto nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Adres.Miasto, 200) + "',");


            // kod pocztowy nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Adres.KodPocztowy, 20) + "',");


            // kod kraju nadania
            builder.AppendLine("'" + Escape(MiejscePodjecia.Adres.KodKraju, 5) + "',");



            // firma nadawcy

            builder.AppendLine("'" + Escape(Nadawca.NazwaFirmy,200) + "',");


            // nazwisko nadwcy
            builder.AppendLine("'" + Escape(Nadawca.Nazwisko, 200) + "',");


            // email nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Email, 200) + "',");

            // telefon nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Telefon, 20) + "',");

            // stan nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Adres.Stan, 40) + "',");

            // id punktu nadawcy
            builder.AppendLine("'" + Escape(Nadawca.IdPunktuOdbioru, 40) + "',");

            // ulica nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Adres.Ulica, 200) + "',");


            // miasto nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Adres.Miasto, 200) + "',");


            // kod pocztowy nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Adres.KodPocztowy, 20) + "',");


            // kod kraju nadawcy
            builder.AppendLine("'" + Escape(Nadawca.Adres.KodKraju, 5) + "',");


            // referencja
            builder.AppendLine("'" + Escape(Referencja,200) + "',");


            // POBRANIE_KWOTA
            builder.AppendLine(string.Format(kultura, "{0:0.00},", Pobranie.Kwota.Wartosc));

            // POBRANIE_EXPRESS
            builder.AppendLine(string.Format("'{0}',", Convert.ToInt16(Pobranie.Ekspres)));


            // POBRANIE_KONTO
            builder.AppendLine("'" +Escape(Pobranie.NumerKonta, 40) + "',");


            // POBRANIE_WLASCICIEL
            builder.AppendLine("'" + Escape(Pobranie.WlasicielKonta, 60) + "', ");


            // POBRANIE_WALUTA
            builder.AppendLine("'" + Escape(Pobranie.Kwota.Waluta, 5) + "', ");
            
            // GUID_ANULOWANIA
            builder.AppendLine ("'" + Escape(GuidAnulowania) + "',");

            // ID_USLUGI_GUID
            builder.AppendLine ("'" + Escape(IdUslugi, 100) + "' ,");

            // NAZWA_USLUGI
            builder.AppendLine("'" + Escape(NazwaUslugi, 200) + "',");

            // ID_PRZEWOZNIKA
            builder.AppendLine("'" + Escape(IdPrzewoznika, 50) + "',");

            // pickup - numer
            builder.AppendLine("'" + Escape(MiejscePodjecia.Adres.NumerUlicy, 100) + "', -- PICKUP_ULICA_NR");

            // odbior - numer
            builder.AppendLine("'" + Escape(Odbiorca.Adres.NumerUlicy, 100) + "', -- ODB_ULICA_NR");

            // nadawca - numer
            builder.AppendLine("'" + Escape(Nadawca.Adres.NumerUlicy, 100) + "', -- NAD_ULICA_NR");

            // kwota ubezpieczenia
            builder.AppendLine(FormatujLiczba(Ubezpieczenie.Wartosc, kultura)+ ", -- UBEZPIECZENIE_KWOTA"); 

            // waluta ubezpieczenia
            builder.AppendLine("'" +Escape(Ubezpieczenie.Waluta, 5)   +"', -- UBEZPIECZENIE_WALUTA");

            // opis przesyłki
            builder.AppendLine("'" + Escape(OpisPrzesylki, 255) + "' -- OPIS");



            // The OPIS line is the last value and carries no trailing comma, so this closes the
            // VALUES list and ends the statement.
            builder.AppendLine(");");


            // For two extra services the script holds three statements in total. With an empty
            // list, only the main insert is produced.
            foreach (string usluga in UslugiDodatkowe)
            {
                builder.AppendLine ( " INSERT INTO ALLEGRO_LIST_USLUGA (ID, ID_LIST, ID_USLUGI) VALUES ( ");
                // The database generator supplies the row ID, so no ID for service rows is
                // computed in this code.
                builder.AppendLine("gen_id(GEN_ALLEGRO_LIST_USLUGA,1),");
                builder.AppendLine(string.Format("{0},", id));
                builder.AppendLine("'" + Escape(usluga, 60) + "');  ");

            }
            return (builder.ToString());
        }

        /// <summary>
        /// Emits one ALLEGRO_PACZKA insert per parcel and an empty string when Paczki is empty.
        /// Paczki must not be null, because the foreach would throw.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder builder = new StringBuilder();
            foreach (PaczkaWza p in Paczki)
            {
                builder.AppendLine("INSERT INTO ALLEGRO_PACZKA (ID, ID_LIST, ID_LIST_PACZKA, NUMER, WAGA, DLUGOSC, WYSOKOSC, SZEROKOSC, OPIS, WARTOSC_KWOTA, WARTOSC_WALUTA, TYP) VALUES (");
                builder.AppendLine("gen_id(GEN_ALLEGRO_PACZKA,1),");
                builder.AppendLine(string.Format("{0},", id));
                // IdHistorii, which ZapiszIdPodpaczek fills, is written as ID_LIST_PACZKA. A
                // parcel whose ID was never stored writes 0 here.
                builder.AppendLine(string.Format("{0},", p.IdHistorii));

                // numer
                builder.AppendLine("'" + Escape(p.NumerPaczki) + "',");

                // waga
                builder.AppendLine(string.Format(kultura, "{0:0.00},", p.Waga));
                // dlugosc
                builder.AppendLine(string.Format("{0},", p.Dlugosc));
                // wysoksoc
                builder.AppendLine(string.Format("{0},", p.Wysokosc));
                // szerokosc
                builder.AppendLine(string.Format("{0},", p.Szerokosc));

                // opis
                builder.AppendLine("'" + Escape(p.Opis, 200) + "', ");


                // kwota
                builder.AppendLine(string.Format(kultura, "{0:0.00},", p.Wartosc.Wartosc ));
                // waluta
                builder.AppendLine("'" +Escape(p.Wartosc.Waluta , 5) +"', ");
                // typ paczki
                builder.AppendLine(string.Format("{0} );", (int)p.Typ));


            }
            return (builder.ToString());
        }

        /// <summary>
        /// Copies the service, COD amount, reference, parcel totals and recipient data into a new
        /// history record. Fields this class does not hold, such as NIP, first name and house or
        /// flat number, are set to empty strings, and KwotaUbezpieczenia to 0.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraju)
        {
            RekordHistorii ret = new RekordHistorii();

            ret.ZapiszDaneZrodla(this);

            ret.KodSposobuDostawyPrzewoznika = IdUslugi;
            ret.NazwaSposobuDostawyPrzewoznika = NazwaUslugi;
            ret.CzyIgnorowany = false;
            // A null Pobranie gives a COD amount of 0 instead of an exception.
            ret.KwotaPobrania = Pobranie?.Kwota.Wartosc ?? 0;
            ret.KwotaUbezpieczenia = 0;
            ret.OpisZawartosci = Referencja;
            ret.Uwagi = string.Empty;
           
            // A null parcel list yields 0 parcels and 0 weight; for example, weights 1.5 and 2.25
            // sum to 3.75.
            ret.LiczbaPaczek = Paczki?.Count ?? 0;
            ret.WagaPaczek = Paczki?.Sum(x => x.Waga) ?? 0;

            ret.NazwaOdbiorcy = Odbiorca.NazwaFirmy;
            ret.NumerNIPOdbiorcy = string.Empty;
            ret.ImieOdbiorcy = string.Empty;
            ret.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            ret.KodKrajuOdbiorcy = Odbiorca.Adres.KodKraju;
            ret.NazwakrajuOdbiorcy = sloKraju.GetNazwaKraju( Odbiorca.Adres.KodKraju);
            ret.KodPocztowyOdbiorcy = Odbiorca.Adres.KodPocztowy;
            ret.MiastoOdbiorcy = Odbiorca.Adres.Miasto;
            ret.UlicaOdbiorcy = Odbiorca.Adres.Ulica;
            ret.NumerDomuOdbiorcy = string.Empty;
            ret.NumerLokaluOdbiorcy = string.Empty;
            ret.EmailOdbiorcy = Odbiorca.Email;
            ret.TelefonOdbiorcy = Odbiorca.Telefon;
            // The recipient counts as a company whenever its company name has any non-whitespace
            // text.
            ret.CzyFirma = !string.IsNullOrWhiteSpace(Odbiorca.NazwaFirmy);

            return (ret);

        }

        /// <summary>
        /// A null Paczki counts as 0 parcels.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Matches IDs to parcels by index, so identyfikatory[0] goes to Paczki[0] and so on. The
        /// list must hold at least Paczki.Count items or the indexer throws, and any extra IDs are
        /// ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Paczki?.Any() == true)
            {
                for (int i = 0; i < Paczki.Count; i++)
                {
                    Paczki[i].IdHistorii = identyfikatory[i];
                }
            }
            
        }

        /// <summary>
        /// Builds one history sub-parcel per parcel, in list order. It returns an empty list when
        /// Paczki is null or empty.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var ret = new List<PodpaczkaHistorii>();

            if (Paczki != null && Paczki.Any())
            {
                foreach (var p in Paczki)
                {


                    PodpaczkaHistorii nowa = new PodpaczkaHistorii();
                    nowa.IdListu = p.IdListu;
                    nowa.Id = p.IdHistorii;
                    nowa.Numer = p.NumerPaczki;
                    nowa.idOperatora = string.Empty;
                    nowa.Dlugosc = p.Dlugosc;
                    nowa.Szerokosc = p.Szerokosc;
                    nowa.Wysokosc = p.Wysokosc;
                    nowa.Waga = p.Waga;

                    if (string.IsNullOrWhiteSpace(p.Opis) == false)
                    {
                        // Extra fields are added as "Name=value" text, with the enum member's name
                        // as the key.
                        nowa.DodajOpis(String.Format("{0}={1}", HISTORIA.ENUMS.DodatkowePolaPodpaczki.OpisZawartosci, p.Opis));
                    }

                    // The lifted comparison is false when Wartosc is null, so a missing value and
                    // a value of 0 are both skipped. A value of 100 in PLN adds "Wartosc=100 PLN".
                    if (p.Wartosc?.Wartosc > 0)
                    {
                        nowa.DodajOpis(String.Format("{0}={1} {2}", HISTORIA.ENUMS.DodatkowePolaPodpaczki.Wartosc, p.Wartosc.Wartosc, p.Wartosc.Waluta));
                    }

                    ret.Add(nowa);
                }

            }

            return (ret);



        }

        /// <summary>
        /// Replaces every parcel with ones converted from the packages, in their order. An empty
        /// package list leaves an empty parcel list.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania,  OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService mapowania)
        {
            // A fresh list is assigned through the setter so that one change event fires. The
            // later Add calls in DodajPaczkeZOpakowania change the list in place and raise no
            // further event.
            Paczki = new List<PaczkaWza>();
            foreach (Opakowanie o in opakowania)
            {
                DodajPaczkeZOpakowania(o, mapowania);
            }
        }

        public void DodajPaczkeZOpakowania(Opakowanie opakowanie,OPAKOWANIA.RODZAJ.MapowanieRodzajuOpakowaniaService mapowania)
        {
            var paczka = KONWERTERY.PaczkaWzaKonwerter.Konwertuj(opakowanie, mapowania);
            Paczki.Add(paczka);
        }

        /// <summary>
        /// Loads the shipment from an ALLEGRO_LIST row written by GetInsertQueryList. Extra services
        /// and parcels are stored in their own tables and are not read here.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Convert.ToInt32 throws on a DBNull ID or STATUS. The decimal columns below fall back
            // to 0, and text columns that are DBNull become empty strings through ToString.
            ID = Convert.ToInt32(dr["ID"]);
            Guid = dr["GUID"].ToString();
            IdAllegro = dr["ID_ALLEGRO"].ToString();
            StatusAllegro = (StatusListuWza) Convert.ToInt32(dr["STATUS"]);
            Odbiorca = KontrahentZWiersza(dr, "ODB_");
            MiejscePodjecia = KontrahentZWiersza(dr, "PICKUP_");
            Nadawca = KontrahentZWiersza(dr, "NAD_");
            Referencja = dr["REFERENCJA"].ToString();
            Pobranie = new PobranieWza();
            Pobranie.Kwota.Wartosc = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"]) : 0;
            Pobranie.Kwota.Waluta = dr["POBRANIE_WALUTA"].ToString();
            // POBRANIE_EXPRESS is written as 1 or 0 by GetInsertQueryList, so only the text "1"
            // maps back to true.
            Pobranie.Ekspres = dr["POBRANIE_EXPRESS"].ToString() == "1";
            Pobranie.NumerKonta = dr["POBRANIE_KONTO"].ToString();
            Pobranie.WlasicielKonta = dr["POBRANIE_WLASCICIEL"].ToString();
            GuidAnulowania = dr["GUID_ANULOWANIA"].ToString();
            IdUslugi = dr["ID_USLUGI_GUID"].ToString();
            NazwaUslugi = dr["NAZWA_USLUGI"].ToString();
            IdPrzewoznika = dr["ID_PRZEWOZNIKA"].ToString();
            Ubezpieczenie = new KwotaWza();
            Ubezpieczenie.Wartosc = dr["UBEZPIECZENIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE_KWOTA"]) : 0;
            Ubezpieczenie.Waluta = dr["UBEZPIECZENIE_WALUTA"].ToString();
            OpisPrzesylki = dr["OPIS"].ToString();
        }

        /// <summary>
        /// Reads one party by prefixing column names; for example, "PICKUP_" plus "ULICA_NR" gives
        /// PICKUP_ULICA_NR. This matches the columns GetInsertQueryList writes for each party.
        /// </summary>
        private static KontrahentWza KontrahentZWiersza(DataRow dr, string prefiks)
        {
            KontrahentWza kontrahent = new KontrahentWza();
            kontrahent.NazwaFirmy = dr[prefiks + "FIRMA"].ToString();
            kontrahent.Nazwisko = dr[prefiks + "NAZWISKO"].ToString();
            kontrahent.Email = dr[prefiks + "EMAIL"].ToString();
            kontrahent.Telefon = dr[prefiks + "TELEFON"].ToString();
            kontrahent.IdPunktuOdbioru = dr[prefiks + "ID_PUNKTU"].ToString();
            kontrahent.Adres.Stan = dr[prefiks + "STAN"].ToString();
            kontrahent.Adres.Ulica = dr[prefiks + "ULICA"].ToString();
            kontrahent.Adres.NumerUlicy = dr[prefiks + "ULICA_NR"].ToString();
            kontrahent.Adres.Miasto = dr[prefiks + "MIASTO"].ToString();
            kontrahent.Adres.KodPocztowy = dr[prefiks + "KOD_POCZTOWY"].ToString();
            kontrahent.Adres.KodKraju = dr[prefiks + "KOD_KRAJU"].ToString();
            return kontrahent;
        }

        /// <summary>
        /// Clears the identifiers and status that belong to an earlier submission and generates a
        /// new Guid. Addresses, service, parcels, COD and insurance are kept for a repeat
        /// submission.
        /// </summary>
        public void ResetujDoPonownegoNadania()
        {
            ID = 0;
            IdAllegro = string.Empty;
            StatusAllegro = StatusListuWza.Tworzony;
            Guid = AllegroHelpers.GenerujUuid();
            GuidAnulowania = string.Empty;
            Status.SymbolStatusu = string.Empty;
            Status.OpisStatusu = string.Empty;
        }

        /// <summary>
        /// Marks the shipment as Utworzony, then lets AllegroHelpers match the returned numbers to
        /// the parcels. The main waybill number is also taken from the returned parcels.
        /// </summary>
        public void ZapiszNumeryPaczek(List<PaczkaWzaZwracana> paczkiZNumerami)
        {
            StatusAllegro = StatusListuWza.Utworzony;
            var lista = Paczki;

            // The list is passed by ref, so the helper may substitute a different list instance.
            AllegroHelpers.DopasujNumeryDoPaczek(ref lista, paczkiZNumerami);

            // Reassigning through the setter raises a change event only if the helper replaced the
            // list reference. Edits made in place go unannounced.
            Paczki = lista;
            NumerListu = AllegroHelpers.GetGlownyNumerListu(paczkiZNumerami);
        }

        /// <summary>
        /// Copies the status and Allegro list ID reported in a preparation-state object into this
        /// shipment.
        /// </summary>
        public void ZaktualizujStan(StanPrzygotowaniaListuWza stan)
        {
            StatusAllegro = stan.Status;
            IdAllegro = stan.IdListuAllegro;
        }
        /// <summary>
        /// True only for a positive COD amount. A null Pobranie or Kwota, or an amount of 0.00,
        /// gives false.
        /// </summary>
        public bool CzyPobraniowy()
        {
            if (Pobranie != null && Pobranie.Kwota != null && Pobranie.Kwota.Wartosc > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string GetUnikalneIdUslugi()
        {
            return (DorvaTor.ModelSTD.UTILS.StringUtilsStd.ZwrocDoZnakuAlboCaly(IdUslugi, "#"));
        }

        /// <summary>
        /// This overload also copies IdPrzewoznika. The ReferencjaUslugiDostawyWza overload below
        /// leaves the carrier ID unchanged, while UstawUsluge2 copies it from the same type.
        /// </summary>
        public void UstawUsluge(UslugaDostawyWza usluga)
        {
            IdUslugi = usluga.IdUslugi;
            NazwaUslugi = usluga.NazwaUslugi;
            IdPrzewoznika = usluga.IdPrzewoznika;
        }


        public void UstawUsluge(ReferencjaUslugiDostawyWza usluga)
        {
            IdUslugi = usluga.IdUslugi;
            NazwaUslugi = usluga.NazwaUslugi;
        }

        public void UstawUsluge2(ReferencjaUslugiDostawyWza usluga)
        {
            IdUslugi = usluga.IdUslugi;
            NazwaUslugi = usluga.NazwaUslugi;
            IdPrzewoznika = usluga.IdPrzewoznika;
        }

        /// <summary>
        /// Defaults give a new shipment the status Tworzony and non-null parties, COD, lists and
        /// insurance. GetInsertQueryList and GetRekordHistorii dereference these without null
        /// checks.
        /// </summary>
        private StatusListuWza statusAllegro = StatusListuWza.Tworzony;
        private KontrahentWza odbiorca = new KontrahentWza();
        private KontrahentWza miejscePodjecia = new KontrahentWza();
        private KontrahentWza nadawca = new KontrahentWza();
        private PobranieWza pobranie = new PobranieWza();
        private List<string> uslugiDodatkowe = new List<string>();
        private List<PaczkaWza> paczkiWSaquSztuki = new List<PaczkaWza>();
        private KwotaWza ubezpieczenie = new KwotaWza();

    }
}
