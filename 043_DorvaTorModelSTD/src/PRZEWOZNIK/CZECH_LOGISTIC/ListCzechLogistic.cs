/*
 * Holds one shipment for the Czech carrier channel and turns it into two outputs: a SQL INSERT for
 * the CZECH_LOGISTIC_LIST table and a RekordHistorii history entry. Each property setter compares
 * the new value with the stored one and raises PropertyChanged through the base class only on a
 * real change, so bound views refresh once per edit. The recipient lives in a separate
 * OdbiorcaCzechLogistic object created in the constructor, and both output methods read it
 * directly. ZMetody and ZeSposobuDostawy are the two ways to set the export mode, and each resets
 * a field the other one sets. The record has no sub-packages, so the sub-package members return
 * empty results.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Serializable lets instances be written with the runtime serializer; the referenced
    /// OdbiorcaCzechLogistic carries the same attribute, which that serializer needs for the
    /// recipient field.
    /// </summary>
    [Serializable]
    public class ListCzechLogistic : RekordNadaniaBase, IZapytanieHistorii, ICzechLogisticWspolneDane
    {
        /// <summary>
        /// Forwards to the base class's OnPropertyChanged so every setter below raises its
        /// notification through one path.
        /// </summary>
        private void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        private string _numerZbioru;
        private SposobDostawyCzechLogistic _sposobDostawy;
        private TypPaczkiCzechLogistic _typPaczki;
        private int _liczbaPaczek;
        private OdbiorcaCzechLogistic _odbiorca;
        private decimal _waga;
        private decimal _kwotaPobrania;
        private decimal _kwotaUbezpieczenia;
        private string _numerReferencyjny;
        private string _dokumentWz;
        private string _numerZewnetrzny;
        private string _idPunktuNadania;
        private string _idBiuraOdbioru;
        private string _idPunktuGeis;

        /// <summary>
        /// Creating the recipient here means a new instance never has a null Odbiorca;
        /// GetInsertQueryList and GetRekordHistorii read its members without a null check, so
        /// assigning null later makes both throw NullReferenceException.
        /// </summary>
        public ListCzechLogistic()
        {
            Odbiorca = new OdbiorcaCzechLogistic();
        }

        public string NumerZbioru
        {
            get { return _numerZbioru; }
            set
            {
                // Ordinal comparison is case-sensitive and treats null and empty as different, so
                // changing 'abc' to 'ABC' raises the event while setting the same text again does
                // not.
                if (string.Equals(_numerZbioru, value, StringComparison.Ordinal)) return;
                _numerZbioru = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumerZbioru)));
            }
        }

        public SposobDostawyCzechLogistic SposobDostawy
        {
            get { return _sposobDostawy; }
            set
            {
                // object.Equals uses the type's own Equals override if it has one, otherwise
                // reference identity; without an override, a new instance holding the same data
                // counts as a change.
                if (Equals(_sposobDostawy, value)) return;
                _sposobDostawy = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SposobDostawy)));
            }
        }

        public TypPaczkiCzechLogistic TypPaczki
        {
            get { return _typPaczki; }
            set
            {
                if (_typPaczki == value) return;
                _typPaczki = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczki)));
            }
        }

        public int LiczbaPaczek
        {
            get { return _liczbaPaczek; }
            set
            {
                if (_liczbaPaczek == value) return;
                _liczbaPaczek = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }

        public OdbiorcaCzechLogistic Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca)));
            }
        }

        public decimal Waga
        {
            get { return _waga; }
            set
            {
                // decimal.Equals compares numeric value, so replacing 1.0m with 1.00m counts as no
                // change and raises nothing.
                if (_waga.Equals(value)) return;
                _waga = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public decimal KwotaPobrania
        {
            get { return _kwotaPobrania; }
            set
            {
                if (_kwotaPobrania.Equals(value)) return;
                _kwotaPobrania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get { return _kwotaUbezpieczenia; }
            set
            {
                if (_kwotaUbezpieczenia.Equals(value)) return;
                _kwotaUbezpieczenia = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KwotaUbezpieczenia)));
            }
        }

        public string NumerReferencyjny
        {
            get { return _numerReferencyjny; }
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal)) return;
                _numerReferencyjny = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencyjny)));
            }
        }

        public string DokumentWz
        {
            get { return _dokumentWz; }
            set
            {
                if (string.Equals(_dokumentWz, value, StringComparison.Ordinal)) return;
                _dokumentWz = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DokumentWz)));
            }
        }

        public string NumerZewnetrzny
        {
            get { return _numerZewnetrzny; }
            set
            {
                if (string.Equals(_numerZewnetrzny, value, StringComparison.Ordinal)) return;
                _numerZewnetrzny = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumerZewnetrzny)));
            }
        }

        public string IdPunktuNadania
        {
            get { return _idPunktuNadania; }
            set
            {
                if (string.Equals(_idPunktuNadania, value, StringComparison.Ordinal)) return;
                _idPunktuNadania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuNadania)));
            }
        }

        public string IdBiuraOdbioru
        {
            get { return _idBiuraOdbioru; }
            set
            {
                if (string.Equals(_idBiuraOdbioru, value, StringComparison.Ordinal)) return;
                _idBiuraOdbioru = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdBiuraOdbioru)));
            }
        }

        public string IdPunktuGeis
        {
            get { return _idPunktuGeis; }
            set
            {
                if (string.Equals(_idPunktuGeis, value, StringComparison.Ordinal)) return;
                _idPunktuGeis = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuGeis)));
            }
        }

        /// <summary>
        /// Builds one INSERT statement as text, one value per line, in exactly the order of the
        /// column list; adding or moving a column needs the same change in both the column list and
        /// the appended values. Text values are wrapped in single quotes after passing through the
        /// base class's Escape with a per-column number, and numbers are written unquoted.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();

            sb.AppendLine(
                "INSERT INTO CZECH_LOGISTIC_LIST (ID, NUMER_ZBIORU, NUMER_REFERENCYJNY, DOKUMENT_WZ, NUMER_ZEWNETRZNY, ODB_NAZWA, ODB_TELEFON, ODB_EMAIL, ODB_KRAJ, ODB_REGION, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NUMER_DOMU, ID_PKT_NADANIA, ID_BIURO, ID_PKT_GEIS, WAGA, LICZBA_PACZEK, RODZAJ_PACZEK, UBEZPIECZENIE, COD, KOD_KURIERA, NAZWA_KURIERA, TYP) " +
                "            VALUES ( ");
            // The caller-supplied id is the first value and fills the ID column.
            sb.AppendLine($"{id},");
            sb.AppendLine("'" + Escape(NumerZbioru, 100) + "',");
            sb.AppendLine("'" + Escape(NumerReferencyjny, 255) + "',");
            sb.AppendLine("'" + Escape(DokumentWz, 255) + "',");
            sb.AppendLine("'" + Escape(NumerZewnetrzny, 255) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.Nazwa, 255) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.Telefon, 50) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.Email, 255) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.KodKraju, 5) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.Region, 100) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.KodPocztowy, 20) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.Miasto, 200) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.Ulica, 255) + "',");
            sb.AppendLine("'" + Escape(Odbiorca.NumerDomu, 50) + "',");
            sb.AppendLine("'" + Escape(IdPunktuNadania, 50) + "',");
            sb.AppendLine("'" + Escape(IdBiuraOdbioru, 50) + "',");
            sb.AppendLine("'" + Escape(IdPunktuGeis, 50) + "',");
            // Amounts are formatted with the caller's culture and two decimals; with the invariant
            // culture a weight of 2.5 is written as 2.50.
            sb.AppendLine(string.Format(kultura, "{0:0.00},", Waga));
            sb.AppendLine($"{LiczbaPaczek},");
            // The package type is written as its numeric enum value, cast to short.
            sb.AppendLine($"{((short)TypPaczki)},");
            sb.AppendLine(string.Format(kultura, "{0:0.00},", KwotaUbezpieczenia));
            sb.AppendLine(string.Format(kultura, "{0:0.00} ,", KwotaPobrania));
            // A null delivery method, as left by ZMetody, writes empty strings to the three
            // carrier columns instead of throwing.
            sb.AppendLine("'" + Escape(SposobDostawy?.Kod ?? string.Empty, 30) + "', ");
            sb.AppendLine("'" + Escape(SposobDostawy?.Nazwa ?? string.Empty, 100) + "', ");
            // This last value closes the VALUES list and ends the statement with a semicolon.
            sb.AppendLine("'" + Escape(SposobDostawy?.Typ ?? string.Empty, 30) + "' );");
            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string, so no sub-package statement is produced for this record.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        /// <summary>
        /// Maps the shipment onto a history record, using the given country dictionary to turn the
        /// recipient's country code into a country name.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rh = new RekordHistorii();
            // Runs first, so every field assigned below ends up with the value set here, whatever
            // this call stored in it.
            rh.ZapiszDaneZrodla(this);
            rh.CzyIgnorowany = false;
            rh.KodSposobuDostawyPrzewoznika = SposobDostawy?.Kod ?? string.Empty;
            rh.NazwaSposobuDostawyPrzewoznika = SposobDostawy?.Nazwa ?? string.Empty;
            rh.KwotaPobrania = KwotaPobrania;
            rh.KwotaUbezpieczenia = KwotaUbezpieczenia;
            // Fields this shipment has no data for are set explicitly to empty strings or false
            // rather than left at their defaults.
            rh.OpisZawartosci = string.Empty;
            rh.Uwagi = string.Empty;
            rh.LiczbaPaczek = LiczbaPaczek;
            rh.WagaPaczek = Waga;
            rh.NazwaOdbiorcy = Odbiorca.Nazwa;
            rh.NumerNIPOdbiorcy = string.Empty;
            rh.ImieOdbiorcy = string.Empty;
            rh.NazwiskoOdbiorcy = string.Empty;
            rh.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            // The only use of sloKraje, so a null dictionary fails here.
            rh.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            rh.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rh.MiastoOdbiorcy = Odbiorca.Miasto;
            rh.UlicaOdbiorcy = Odbiorca.Ulica;
            rh.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            rh.NumerLokaluOdbiorcy = string.Empty;
            rh.EmailOdbiorcy = Odbiorca.Email;
            rh.TelefonOdbiorcy = Odbiorca.Telefon;
            rh.CzyFirma = false;
            return rh;
        }

        /// <summary>
        /// Zero, matching the empty sub-package insert and the empty GetPodpaczkaHistorii list.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 0;
        }

        /// <summary>
        /// With no sub-packages there are no identifiers to keep, so the list is not read.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            return;
        }

        /// <summary>
        /// Returns a new empty list on each call, never null, so callers can iterate it directly.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
        }

        /// <summary>
        /// Configures the record from an export method and package type and clears the delivery
        /// method, so GetInsertQueryList then writes empty carrier columns and the history record
        /// gets empty carrier code and name.
        /// </summary>
        public void ZMetody(MetodaEksportuEnum metoda, TypPaczkiCzechLogistic typ)
        {
            MetodaEksportu = metoda;
            TypPaczki = typ;
            SposobDostawy = null;
        }

        /// <summary>
        /// Configures the record for a chosen carrier delivery method, fixing the export method to
        /// CzechLogistic and the package type to Ignorowany; each assignment raises its own
        /// PropertyChanged only if the value changed.
        /// </summary>
        public void ZeSposobuDostawy(SposobDostawyCzechLogistic wybrany)
        {
            MetodaEksportu = MetodaEksportuEnum.CzechLogistic;
            SposobDostawy = wybrany;
            TypPaczki = TypPaczkiCzechLogistic.Ignorowany;
        }
    }
}
