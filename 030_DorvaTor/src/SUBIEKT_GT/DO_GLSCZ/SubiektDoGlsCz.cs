/*
 * Converts a Subiekt GT document into a GLS CZ label and defines the XML-persisted settings that
 * drive that conversion. Konwertuj copies identifiers from the document and account and takes the
 * recipient from the delivery address. It fills reference and content text through two helpers
 * that join selected document numbers with "; ". Services come from the settings, and insurance
 * comes either from the document value or from a fixed default.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.DO_GLSCZ
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.SUBIEKT_GT.MODEL;

    public class SubiektDoGlsCz
    {
        public static ListGlsCz Konwertuj(DokumentSubiektGT dokument, SubiektDoGlsCzUstawienia ustawienia, KontoGlsCz konto)
        {
            var list = new ListGlsCz();
            // These fields tie the label back to its source document, database and account. The
            // label number starts empty.
            list.IdPms = dokument.GetIdPms();
            list.NumerPms = dokument.NumerPelny;
            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsCz;
            list.Pms = dokument.GetZrodlo();
            list.NazwaBazy = dokument.GetNazwaBazy();
            list.GuidKonta = konto.Id;
            list.NumerListu = string.Empty;

            list.NumerReferencyjny = GetReferencja(dokument, ustawienia);
            list.KwotaPobrania = dokument.KwotaPobrania;

            list.Zawartosc = GetZawartosc(dokument, ustawienia);
            // The sender is taken as-is from the account; only the recipient is built from the
            // document.
            list.Nadawca = konto.Nadawca;

            list.Odbiorca = new KontrahentGlsCz();
            list.Odbiorca.Nazwa = dokument.AdresDostawy.Nazwa;
            list.Odbiorca.Kraj = dokument.AdresDostawy.KodKraju;
            list.Odbiorca.KodPocztowy = dokument.AdresDostawy.KodPocztowy;
            list.Odbiorca.Miasto = dokument.AdresDostawy.Miasto;
            list.Odbiorca.Adres = dokument.AdresDostawy.GetStreetHouseFlat();
            list.Odbiorca.Kontakt = string.Empty;
            list.Odbiorca.Email = dokument.AdresDostawy.Email;
            list.Odbiorca.Telefon = dokument.AdresDostawy.Telefon;

            // The pickup date is always today's date at the moment of conversion, and the label is
            // always created for a single parcel.
            list.DataOdbioru = DateTime.Today;
            list.LiczbaPaczek = 1;

            list.Uslugi = new UslugiGlsCz();
            // Insurance equals the document value when that option is on. Otherwise it uses the
            // fixed default amount from the settings.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                list.Uslugi.KwotaUbezpieczenia = dokument.Wartosc;
            }
            else
            {
                list.Uslugi.KwotaUbezpieczenia = ustawienia.DomyslneUbezpieczenie;
            }

            list.Uslugi.PreawizacjaSms = ustawienia.Preawizacja;
            // The pre-advice number is always filled from the delivery phone, whether or not SMS
            // pre-advice is enabled.
            list.Uslugi.PreawizacjaNumer = dokument.AdresDostawy.Telefon;
            list.Uslugi.ZwrotDokumentow = false;
            list.Uslugi.DokumentDoZwrotu = string.Empty;

            list.Uslugi.Ekspres = ustawienia.Ekspres;
            list.Uslugi.DoreczenieWSobote = ustawienia.DoreczenieWSobote;

            return list;
        }

        /// <summary>
        /// Parts are added in order (full number, source number, final number, fixed description),
        /// and only the ones enabled in the settings are included.
        /// </summary>
        private static string GetZawartosc(DokumentSubiektGT dokument, SubiektDoGlsCzUstawienia ustawienia)
        {
            var list = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoZawartosci)
            {
                list.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNumerZrodlowyDoZawartosci)
            {
                list.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNumerFinalnyDoZawartosci)
            {
                list.Add(dokument.NumerKoncowy);
            }
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                list.Add(ustawienia.StalyOpisZawartosci);
            }

            return list.ZlaczStringi("; ");
        }

        /// <summary>
        /// Same pattern as the content text, but without a fixed text part.
        /// </summary>
        private static string GetReferencja(DokumentSubiektGT dokument, SubiektDoGlsCzUstawienia ustawienia)
        {
            var list = new List<string>();
            if (ustawienia.DodajNumerDokumentuDoRef)
            {
                list.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNumerZrodlowyDoRef)
            {
                list.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNumerFinalnyDoRef)
            {
                list.Add(dokument.NumerKoncowy);
            }

            return list.ZlaczStringi("; ");
        }
    }

    /// <summary>
    /// Holds the GLS CZ export options, stored as XML in the settings location under a fixed file
    /// name.
    /// </summary>
    [Serializable]
    public class SubiektDoGlsCzUstawienia
    {
        const string NAZWA_PLIKU = "subiekt_gt_glscz_ustawienia.xml";

        public bool DodajNumerDokumentuDoZawartosci { get; set; }
        public bool DodajNumerZrodlowyDoZawartosci { get; set; }
        public bool DodajNumerFinalnyDoZawartosci { get; set; }
        public string StalyOpisZawartosci { get; set; }
        public bool DodajNumerDokumentuDoRef { get; set; }
        public bool DodajNumerZrodlowyDoRef { get; set; }
        public bool DodajNumerFinalnyDoRef { get; set; }
        public bool UbezpieczenieZWartosci { get; set; }
        public decimal DomyslneUbezpieczenie { get; set; }
        public bool Preawizacja { get; set; }
        public bool Ekspres { get; set; }
        public bool DoreczenieWSobote { get; set; }

        /// <summary>
        /// If deserialization returns null, a new instance is returned instead, with every flag
        /// false, the text empty and the default insurance set to zero.
        /// </summary>
        public static SubiektDoGlsCzUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektDoGlsCzUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektDoGlsCzUstawienia();
        }

        /// <summary>
        /// Overwrites the same settings file that Odczytaj reads.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);            
        }
    }
}
