/*
 * Holds the InPost courier export settings and keeps them in an XML file in the settings location
 * through Serializacja. Odczytaj loads them and falls back to a fresh instance with the
 * constructor defaults when nothing is returned, and Zapisz writes the current instance back under
 * the same file name. The class is marked Serializable, and its public read-write properties carry
 * the values.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Linq;

namespace DorvaTor.WFMAG.DO_INPOST_KURIER
{
    [Serializable]
    public class WfMagDoInPostKurierUstawienia
    {

        /// <summary>
        /// These defaults apply only when a new instance is built; properties not set here start at
        /// false, zero or null.
        /// </summary>
        public WfMagDoInPostKurierUstawienia()
        {
            this.FormatEtykiety = FormatEtykietyInPost.PDF;
            // Takes the first courier service in the list, or the default SerwisInPost value when
            // the list is empty.
            this.DomyslnySerwis = SerwisInPost.GetUslugiKurierskie().FirstOrDefault();
            this.DodajNrDokumentuDoNrZewnetrznego = true;

            this.DomyslnyRodzajPaczki = RodzajPaczkiInPost.Paczka;
            this.DodajNrDokumentuDoOpisu = true;

            this.WagaZPozycjiDokumentu = true;
            // A currency code used as the fallback when none is given elsewhere.
            this.DomyslnaWaluta = "PLN";


        }

        public bool UbezpieczenieZWartosci
        {
            get;
            set;
        }
        public bool DomyslneUbezpieczenie
        {
            get;
            set;
        }
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get;
            set;
        }
        public bool DodajNrDokumentuDoNrZewnetrznego
        {
            get;
            set;
        }
        public string NumerRachunkuBankowego
        {
            get;
            set;
        }
        public bool ZwiekszajUbezpieczenieDoWartosciPobrania
        {
            get;
            set;
        }

        public SerwisInPost DomyslnySerwis
        {
            get;
            set;
        }
        public bool ZaznaczDoreczenieWSobote
        {
            get;
            set;
        }
        public bool ZaznaczSerwisEmail
        {
            get;
            set;
        }
        public bool ZaznaczSerwisSMS
        {
            get;
            set;
        }
        public bool ZaznaczZwrotDokumentow
        {
            get;
            set;
        }
        public bool WagaZPozycjiDokumentu
        {
            get;
            set;
        }
        public decimal DomyslnaWagaPaczki
        {
            get;
            set;
        }
        public bool DomyslnyNiestandard
        {
            get;
            set;
        }
        public decimal DomyslnaDlugosc
        {
            get;
            set;
        }
        public decimal DomyslnaWysokosc
        {
            get;
            set;
        }
        public decimal DomyslnaSzerokosc
        {
            get;
            set;
        }
        public RodzajPaczkiInPost DomyslnyRodzajPaczki
        {
            get;
            set;
        }
        public string StalyOpisZawartosci
        {
            get;
            set;
        }
        public bool DodajNrDokumentuDoOpisu
        {
            get;
            set;
        }
        public FormatEtykietyInPost FormatEtykiety
        {
            get;
            set;
        }
        public string DomyslnaWaluta
        {
            get;
            set;
        }

        /// <summary>
        /// Odczytaj and Zapisz share this name, so both use the same file in the settings location.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_inpost_kurier_service.xml";

        public static WfMagDoInPostKurierUstawienia Odczytaj()
        {
            // A null result gives a new instance, so callers always get an object with at least
            // the constructor defaults.
            return Serializacja.DeSerializeObject<WfMagDoInPostKurierUstawienia>(NAZWA_PLIKU,
                 MiejsceZapisu.Ustawienia) ?? new WfMagDoInPostKurierUstawienia();
        }

        public void Zapisz()
        {
            // Writes this whole instance under the same name and location that Odczytaj reads
            // from.
            Serializacja.SerializeObject<WfMagDoInPostKurierUstawienia>(this, NAZWA_PLIKU,
                 MiejsceZapisu.Ustawienia);
        }

    }
}
