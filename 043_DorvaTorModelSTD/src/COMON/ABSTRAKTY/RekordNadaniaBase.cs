/*
 * Extends DaneNadania with related source records and e-mail recipients for notifications. It adds
 * the operations that derived shipment types share: recording the sending, resetting it, taking in
 * source data and producing SQL INSERT text. ZapiszDaneRecznego and the DaneZrodla-based overload
 * build a DaneObiektuEksportowalnego and pass it to the overload that takes one, while the
 * overload taking a RekordNadaniaBase copies fields directly from another record.
 * GetInsertQueryStany has ZrodloStany produce one statement per source record.
 * GetInsertQueryPodpaczkiHistorii writes the LIST_PACZKA inserts itself, from the parcels a
 * derived class returns through GetPodpaczkaHistorii.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.COMON.ABSTRAKTY
{
    [Serializable]
    public abstract class RekordNadaniaBase : DaneNadania, INTERFEJSY.IDanePms
    {
        private List<DaneZrodla> dodatkowoPowiazaneRekordyZrodla;
        private List<AdresatEmail> emailDoPowiadomien;

        public RekordNadaniaBase() : base()
        {
            // Both lists start empty, so code that iterates them needs no null check unless a
            // setter later assigns null.
            DodatkowoPowiazaneRekordyZrodla = new List<DaneZrodla>();
            EmailDoPowiadomien = new List<AdresatEmail>();
        }

        public List<DaneZrodla> DodatkowoPowiazaneRekordyZrodla
        {
            get { return dodatkowoPowiazaneRekordyZrodla; }

            set
            {
                // Equals on List is reference equality: adding items to the held list raises
                // nothing, and only assigning a different list does.
                if (Equals(dodatkowoPowiazaneRekordyZrodla, value))
                {
                    return;
                }

                dodatkowoPowiazaneRekordyZrodla = value;
                OnPropertyChanged(ArgumentyZmianNadan.DodatkowoPowiazaneRekordyZrodla);
            }
        }

        public List<AdresatEmail> EmailDoPowiadomien
        {
            get { return emailDoPowiadomien; }

            set
            {
                if (Equals(emailDoPowiadomien, value))
                {
                    return;
                }

                emailDoPowiadomien = value;
                OnPropertyChanged(ArgumentyZmianNadan.EmailDoPowiadomien);
            }
        }

        /// <summary>
        /// Records the sending: the list number and export date are stored, and the status is
        /// replaced by one built from the same date and number with the PP_PLP value's description
        /// and name.
        /// </summary>
        public void SetNadanie(string numerListu, DateTime dataEksportu)
        {
            this.NumerListu = numerListu;
            this.DataEksportu = dataEksportu;
            this.Status = new RekordStatusu(dataEksportu, numerListu, "", ENUMS.StatusAplikacji.PP_PLP.GetOpisAlboWartosc(), ENUMS.StatusAplikacji.PP_PLP.ToString());
        }

        /// <summary>
        /// Returns the record to its imported state. The sending and closing dates go back to
        /// MinValue, so CzyZamkniety becomes false; ID becomes 0 and both numbers become empty; the
        /// import date and the status time take the current moment. Source identifiers, account,
        /// price and the e-mail list are kept.
        /// </summary>
        public void ResetujNadania()
        {
            DataEksportu = DateTime.MinValue;
            DataZamkniecia = DateTime.MinValue;
            DataImportu = DateTime.Now;

            ID = 0;
            NumerListu = string.Empty;
            NumerZamkniecia = string.Empty;

            Status = new RekordStatusu(DateTime.Now, string.Empty, "", "Zaimportowany", StatusAplikacji.PP_IMP.ToString());
        }

        /// <summary>
        /// Each derived type supplies its parcels; GetInsertQueryPodpaczkiHistorii turns every
        /// returned item into one INSERT, and null or an empty list yields no text.
        /// </summary>
        public abstract List<PodpaczkaHistorii> GetPodpaczkaHistorii();

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so O'Neil becomes O''Neil;
        /// null, empty or whitespace text comes back unchanged.
        /// </summary>
        public string Escape(string tekst)
        {
            if (String.IsNullOrWhiteSpace(tekst))
            {
                return tekst;
            }
            return tekst.Replace("'", "''");
        }

        public string Escape(string tekst, int dlugosc)
        {
            // The text goes through StringUtilsStd.Przytnij with dlugosc before escaping, so any
            // doubled quotes are added after that step and can make the result longer than
            // dlugosc.
            return Escape(StringUtilsStd.Przytnij(tekst, dlugosc));
        }

        public string FormatujData(DateTime data, string formatDaty, CultureInfo kultura)
        {
            return data.ToString(formatDaty, kultura);
        }


        public string FormatujLiczba(decimal liczba, CultureInfo kultura)
        {
            // Always writes two decimals with kultura's separator: 3.456 gives 3.46 under the
            // invariant culture and 3,46 under Polish.
            return string.Format(kultura,"{0:0.00}", liczba);
        }

        public string FormatujBool(bool wartosc)
        {
            // Convert.ToInt16 maps true to 1 and false to 0, giving the text 1 or 0.
            return Convert.ToInt16(wartosc).ToString();
        }

        /// <summary>
        /// Fills the source fields for a manually entered record. The source is
        /// DaneZrodla.Reczne(), the import time is now, and the e-mail list is whatever a newly
        /// constructed DaneObiektuEksportowalnego holds.
        /// </summary>
        public void ZapiszDaneRecznego(IKontoDostepowe konto)
        {
            var obiekt = new DaneObiektuEksportowalnego();
            obiekt.Zrodlo = DaneZrodla.Reczne();
            obiekt.DataImportu = DateTime.Now;

            ZapiszDaneZrodla(obiekt, konto);
        }

        /// <summary>
        /// Copies only the four source identifiers; the public overloads add the import date, the
        /// account and the e-mail recipients around this call.
        /// </summary>
        private void ZapiszDaneZrodla(DaneZrodla daneZrodla)
        {
            IdPms = daneZrodla.Id;
            Pms = daneZrodla.Rodzaj;
            NumerPms = daneZrodla.Numer;
            NazwaBazy = daneZrodla.NazwaBazy;
        }

        public void ZapiszDaneZrodla(DaneZrodla daneZrodla, DateTime dataImportu, IKontoDostepowe konto)
        {
            var obiekt = new DaneObiektuEksportowalnego(daneZrodla, dataImportu);
            ZapiszDaneZrodla(obiekt, konto);
        }

        public void ZapiszDaneZrodla(DaneObiektuEksportowalnego obiekt, IKontoDostepowe konto)
        {
            ZapiszDaneZrodla(obiekt.Zrodlo);
            DataImportu = obiekt.DataImportu;
            // A null konto leaves both account fields as empty strings, not null.
            GuidKonta = konto?.Id ?? String.Empty;
            NazwaKonta = konto?.Nazwa ?? String.Empty;
            // The record now holds the same list instance as obiekt, so later changes through
            // either are seen by both.
            EmailDoPowiadomien = obiekt.PowiadomieniaEmail;
        }

        /// <summary>
        /// Copies identifiers, account, export method, numbers, dates and status from another
        /// record. Status and EmailDoPowiadomien are assigned as references, not cloned. CenaNetto,
        /// CenaNettoWaluta, UrlTrackingu and DodatkowoPowiazaneRekordyZrodla keep their current
        /// values.
        /// </summary>
        public void ZapiszDaneZrodla(RekordNadaniaBase list)
        {
            ID = list.ID;
            IdPms = list.IdPms;
            Pms = list.Pms;
            NumerPms = list.NumerPms;
            NazwaBazy = list.NazwaBazy;
            GuidKonta = list.GuidKonta;
            NazwaKonta = list.NazwaKonta;
            MetodaEksportu = list.MetodaEksportu;
            NumerListu = list.NumerListu;
            NumerZamkniecia = list.NumerZamkniecia;
            DataImportu = list.DataImportu;
            DataEksportu = list.DataEksportu;
            DataZamkniecia = list.DataZamkniecia;
            Status = list.Status;
            EmailDoPowiadomien = list.EmailDoPowiadomien;
        }

        /// <summary>
        /// Builds a fresh DaneZrodla from the four stored fields, the reverse of the private
        /// ZapiszDaneZrodla; GetInsertQueryStany uses it for its first statement.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            return new COMMON.DaneZrodla()
            {
                Rodzaj = this.Pms,
                Id = this.IdPms,
                Numer = this.NumerPms,
                NazwaBazy = this.NazwaBazy
            };
        }

        /// <summary>
        /// Returns one statement line per source record: first this record's own source, then each
        /// related one, so two related records give three lines. All of them share one DateTime.Now
        /// read, one ZrodloStany built from formatDaty and kultura, the NadanyList state and
        /// idListu.
        /// </summary>
        public string GetInsertQueryStany(int idListu, CultureInfo kultura, string formatDaty, int idUzytkownika)
        {
            var drDane = GetDaneZrodla();

            var buff = new StringBuilder();
            var dateTime = DateTime.Now;

            var zrodloStany = new ZrodloStany(formatDaty, kultura);
            var first = drDane;
            var query = zrodloStany.PrzygotujInsert(first, dateTime, idUzytkownika, TypStanuRekorduZrodlowego.NadanyList, idListu);
            buff.AppendLine(query);
            // A null or empty related list is skipped, leaving only the record's own statement.
            if (DodatkowoPowiazaneRekordyZrodla != null && DodatkowoPowiazaneRekordyZrodla.Any())
            {
                
                foreach (var dr in DodatkowoPowiazaneRekordyZrodla)
                {
                    var zapytaniePowiazanego = zrodloStany.PrzygotujInsert(dr, dateTime, idUzytkownika, TypStanuRekorduZrodlowego.NadanyList, idListu);
                    buff.AppendLine(zapytaniePowiazanego);
                }
            }

            return buff.ToString();
        }

        /// <summary>
        /// Builds one multi-line INSERT per parcel and returns an empty string when there are none.
        /// </summary>
        public string GetInsertQueryPodpaczkiHistorii(int idUzytkownika, CultureInfo kultura, long idListu)
        {
            var buff = new StringBuilder();
            var podpaczki = GetPodpaczkaHistorii();

            if (podpaczki != null && podpaczki.Any())
            {
                foreach (var podpaczkaHistorii in podpaczki)
                {
                    buff.AppendLine("INSERT INTO LIST_PACZKA(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, ID_LIST, NUMER, ID_OPERATORA, TYP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, DODATKOWE, NIESTANDARD) VALUES( ");
                    buff.AppendLine(string.Format("{0},", podpaczkaHistorii.Id));
                    // Both timestamps come from the literal 'Now', cast by the database when the
                    // statement runs, whereas GetInsertQueryStany passes a DateTime.Now read on
                    // the client.
                    buff.AppendLine("cast('Now' as timestamp),");
                    buff.AppendLine("cast('Now' as timestamp),");
                    buff.AppendLine(string.Format("{0},", idUzytkownika));
                    buff.AppendLine(string.Format("{0},", idUzytkownika));
                    // CZY_AKTYWNY is always written as the quoted text 1.
                    buff.AppendLine("'1',");
                    buff.AppendLine(string.Format("{0},", idListu));
                    buff.AppendLine("'" + Escape(Convert.ToString(podpaczkaHistorii.Numer)) + "',");
                    buff.AppendLine("'" + Escape(Convert.ToString(podpaczkaHistorii.idOperatora)) + "',");
                    // Typ is limited with length 20 here and Dodatkowe with 200 below, in both
                    // cases before quotes are doubled.
                    buff.AppendLine("'" + Escape(podpaczkaHistorii.Typ, 20) + "',");
                    // Measurements get three decimals with kultura's separator, so 2.5 becomes
                    // 2.500 under the invariant culture.
                    buff.AppendLine(string.Format(kultura, "{0:0.000},", podpaczkaHistorii.Waga));
                    buff.AppendLine(string.Format(kultura, "{0:0.000},", podpaczkaHistorii.Dlugosc));
                    buff.AppendLine(string.Format(kultura, "{0:0.000},", podpaczkaHistorii.Szerokosc));
                    buff.AppendLine(string.Format(kultura, "{0:0.000},", podpaczkaHistorii.Wysokosc));
                    buff.AppendLine("'" + Escape(podpaczkaHistorii.Dodatkowe, 200) + "', ");
                    // Niestandard is written as the quoted text 0 or 1; it is the last value, so
                    // no comma follows it.
                    buff.AppendLine(string.Format("'{0}'", Convert.ToInt16(podpaczkaHistorii.Niestandard)));
                    buff.AppendLine(");");
                }
            }

            return buff.ToString();
        }
    }
}
