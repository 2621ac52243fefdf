/*
 * Flat, data-only record of one older-style transaction with no logic; the three address blocks
 * all use AdresAllegro, and each is paired with a separate country-name string.
 */
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Transakcja Allegro w starszym układzie (przed API Rest), odczytana z historii do wyświetlenia.
    /// </summary>
    [Serializable]
    public class TransakcjaDoWyswietlenia
    {
        /// <summary>
        /// ID is an int, while IdFormularza, IdKupujacego and IdPlatnosci are long, so they hold
        /// different ranges.
        /// </summary>
        public int ID { get; set; }
        public DateTime DataZapisu { get; set; }
        public long IdFormularza { get; set; }
        public long IdKupujacego { get; set; }
        public string LoginKupujacego { get; set; }
        public string EmailKupujacego { get; set; }
        /// <summary>
        /// Money values in this class are double, unlike the decimal amounts of the broker API
        /// types.
        /// </summary>
        public double LacznaCena { get; set; }
        public double KosztDostawy { get; set; }
        public bool CzyFakturaVat { get; set; }
        public string WiadomoscDlaSprzedajacego { get; set; }
        public AdresAllegro DaneDoFaktury { get; set; }
        public string DaneDoFakturyNazwaKraju { get; set; }
        public AdresAllegro DaneDoWysylki { get; set; }
        public string DaneDoWysylkiNazwaKraju { get; set; }
        public AdresAllegro DanePunktuOdbioru { get; set; }
        public string DanePunktuOdbioruNazwaKraju { get; set; }
        public string DodatkoweInfoPunktuOdbioru { get; set; }
        public string TypMetodyPlatnosci { get; set; }
        public long IdPlatnosci { get; set; }
        public string StatusTransakcji { get; set; }
        /// <summary>
        /// The three dates are non-nullable DateTime, so a transaction that was never cancelled
        /// still has a DataAnulowania, which is DateTime.MinValue unless it is set.
        /// </summary>
        public DateTime DataRozpoczecia { get; set; }
        public DateTime DataZakonczenia { get; set; }
        public DateTime DataAnulowania { get; set; }
        public int IdSposobuDostawy { get; set; }
        public string SposobDostawy { get; set; }
        public double KwotaWplacona { get; set; }
        public double KosztUslugDodatkowych { get; set; }
        /// <summary>
        /// The count is a long, while ZakupionePrzedmioty keeps the items as one string.
        /// </summary>
        public long LiczbaZakupionychPrzedmiotow { get; set; }
        public string ZakupionePrzedmioty { get; set; }
        public string NazwaKonta { get; set; }
        public int IdKonta { get; set; }
    }
}
