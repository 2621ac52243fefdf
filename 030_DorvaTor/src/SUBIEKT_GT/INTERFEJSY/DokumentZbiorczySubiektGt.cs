/*
 * Groups several documents into one shipment. The first document passed to DodajDokument becomes
 * Glowny, later ones go into Dodatkowe, and PolaczDokumenty rebuilds Zlaczony from Glowny with the
 * amounts, weight, numbers and notes of the extras added in. Conversion methods such as
 * GetListDhl24 or GetList hand Zlaczony to a carrier-specific converter, then tag the returned
 * record with Glowny's identity and the source data of the extra documents. SetNadanie and
 * AktualizujInfoOKompletacji push state back into the individual documents, and GetPozycje pulls
 * the line items of all of them through the SubiektGTService given to the constructor.
 * DodajDokument must run at least once before the other members, because they read Glowny or
 * Zlaczony.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMMON.DATA.BAZA;
using DorvaTor.Model.COMMON.DATA.BAZA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RABEN;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.STATUSY;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.SERIALIZACJA;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_GT.DO_APACZKA;
using DorvaTor.SUBIEKT_GT.DO_DELTAKURIER;
using DorvaTor.SUBIEKT_GT.DO_DHL24;
using DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_GT.DO_DPD;
using DorvaTor.SUBIEKT_GT.DO_FEDEX;
using DorvaTor.SUBIEKT_GT.DO_GEIS;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GLS_DE;
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_GT.DO_OMNISELL;
using DorvaTor.SUBIEKT_GT.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE;
using DorvaTor.SUBIEKT_GT.DO_PEKAES;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_GT.DO_PWR;
using DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.Utils;
using DorvaTor.UtilsSTD;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using COMMON = DorvaTor.ModelSTD.COMMON;
using COMON = DorvaTor.ModelSTD.COMON;
using ENUMS = DorvaTor.ModelSTD.COMMON.ENUMS;
using POWIADOMIENIA = DorvaTor.ModelSTD.POWIADOMIENIA;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Implements several interfaces so that one merged object can stand wherever a single document
    /// is exported, used for notifications, checked for completeness or asked for its line items.
    /// Each interface member answers from Glowny, from Zlaczony or from Dodatkowe, as noted at that
    /// member.
    /// </summary>
    public class DokumentZbiorczySubiektGt : 
        IEksportowalny, 
        IDaneDoPowiadomien, 
        IKompletowanyDokument, 
        IDaneZrodla,
        IZwracajacyPozycjeDokumentuSubiektGt,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Only GetPozycje uses this service, to read line items, and GetPozycje throws
        /// InvalidOperationException when it is null. The other members work without it.
        /// </summary>
        private SubiektGTService _subiektGt;
        /// <summary>
        /// Passed on, together with this object, to the FedEx converter and to both DPD cases in
        /// GetList.
        /// </summary>
        private DefinicjePaczekSubiektGtUstawienia _ustawieniaDefinicji;
        #region INotifyPropertyChanged; WŁASCIWOŚCI
        /// <summary>
        /// The field: target puts the attribute on the delegate field the compiler generates behind
        /// the event, so subscribers are left out when a serializer that honours NonSerialized
        /// writes this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied into a local first, so a subscriber removed between the null
            // check and the call cannot make the invocation hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        public DokumentWzSubiektGt WZ { get; set; }

        private DokumentSubiektGT zlaczony;
        /// <summary>
        /// Merged view of all documents, rebuilt by PolaczDokumenty. Conversions, notifications and
        /// completeness data read amounts, numbers and the shipment record from here. Record
        /// identity (ID, number, database name, import date) comes from Glowny instead.
        /// </summary>
        public DokumentSubiektGT Zlaczony
        {
            get => zlaczony;
            set
            {
                // Assigning the value already held raises no PropertyChanged. The same check
                // guards Glowny and Dodatkowe.
                if (Equals(zlaczony, value)) return;
                zlaczony = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("Zlaczony"));
            }
        }
        private DokumentSubiektGT glowny;
        /// <summary>
        /// Dokument, która była bazą dla wszystkich kolejnych dokumentów
        /// </summary>
        public DokumentSubiektGT Glowny
        {
            get => glowny;
            set
            {
                if (Equals(glowny, value)) return;
                glowny = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("Glowny"));
            }
        }

        private List<DokumentSubiektGT> dodatkowe;
        /// <summary>
        /// Extra documents after the first, kept in the order they were added. The setter is
        /// private and only the constructor assigns it. Items are appended by DodajDokument, and
        /// appending to the list itself raises no PropertyChanged for Dodatkowe.
        /// </summary>
        public List<DokumentSubiektGT> Dodatkowe
        {
            get => dodatkowe;
            private set
            {
                if (Equals(dodatkowe, value)) return;
                dodatkowe = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("Dodatkowe"));
            }
        }
        #endregion

        /// <summary>
        /// Starts with no Glowny and an empty Dodatkowe, so Zlaczony stays null until the first
        /// DodajDokument.
        /// </summary>
        public DokumentZbiorczySubiektGt(SubiektGTService subiektGt, DefinicjePaczekSubiektGtUstawienia ustawieniaDefinicji)
        {
            _subiektGt = subiektGt;
            _ustawieniaDefinicji = ustawieniaDefinicji;
            Dodatkowe = new List<DokumentSubiektGT>();
        }

        /// <summary>
        /// The first document becomes Glowny and each later one is appended to Dodatkowe. Zlaczony
        /// is rebuilt after every addition, so it reflects all documents added so far. Passing a
        /// document that is already in the group appends it again, and its amounts are then counted
        /// twice in the merge.
        /// </summary>
        public void DodajDokument(DokumentSubiektGT kolejnyDokument)
        {
            if (Glowny == null)
            {
                Glowny = kolejnyDokument;
            }
            else
            {
                Dodatkowe.Add(kolejnyDokument);
            }

            // The merge runs on every addition rather than on demand, so a caller reading Zlaczony
            // right after DodajDokument already sees the new totals.
            PolaczDokumenty();
        }

        public void UsunDokument(int idDokumentu)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Needs Glowny to be set, because it starts by reading Glowny. It can be called again at
        /// any time to refresh Zlaczony after the documents themselves have changed.
        /// </summary>
        public void PolaczDokumenty()
        {
            // Zlaczony is replaced on every call by what Glowny.KlonujSerializujac returns, and
            // the additions below are applied to that new object. A second merge therefore starts
            // from Glowny's values again instead of adding onto the previous Zlaczony.
            this.Zlaczony = this.Glowny.KlonujSerializujac();
            // With no extras, Zlaczony keeps Glowny's values unchanged, including numbers that
            // contain no ';'.
            if (this.Dodatkowe.Any())
            {
                // Each money field becomes Glowny's value plus the sum over the extras. For
                // example, KwotaPobrania of 100 on Glowny with extras of 50 and 25 gives 175 on
                // Zlaczony. Wartosc and the payment amounts below follow the same rule.
                this.Zlaczony.KwotaPobrania += this.Dodatkowe.Sum(x => x.KwotaPobrania);
                this.Zlaczony.Wartosc += this.Dodatkowe.Sum(x => x.Wartosc);
                this.Zlaczony.KwotaPlatnosciGotowka += this.Dodatkowe.Sum(x => x.KwotaPlatnosciGotowka);
                this.Zlaczony.KwotaPlatnosciKarta += this.Dodatkowe.Sum(x => x.KwotaPlatnosciKarta);
                this.Zlaczony.KwotaPlatnosciKredytem += this.Dodatkowe.Sum(x => x.KwotaPlatnosciKredytem);
                this.Zlaczony.KwotaPlatnosciKredytemKupieckim += this.Dodatkowe.Sum(x => x.KwotaPlatnosciKredytemKupieckim);
                this.Zlaczony.KwotaPlatnosciPrzelewu += this.Dodatkowe.Sum(x => x.KwotaPlatnosciPrzelewu);
                this.Zlaczony.KwotaPrzedplaty += this.Dodatkowe.Sum(x => x.KwotaPrzedplaty);
                // Each text field keeps Glowny's value, then a ';', then what
                // Laczenie.ZlaczStringi builds from the extras' values with ';' as separator, in
                // Dodatkowe order. These joined values are what notifications and
                // GetDaneKompletowanegoDokumentu show for the merged document.
                this.Zlaczony.NumerPelny += ";" + Laczenie.ZlaczStringi(this.Dodatkowe.Select(x => x.NumerPelny).ToList(), ";");
                this.Zlaczony.NumerKoncowy += ";" + Laczenie.ZlaczStringi(this.Dodatkowe.Select(x => x.NumerKoncowy).ToList(), ";");
                this.Zlaczony.NumerZrodlowy += ";" + Laczenie.ZlaczStringi(this.Dodatkowe.Select(x => x.NumerZrodlowy).ToList(), ";");
                this.Zlaczony.NumerOryginalu += ";" + Laczenie.ZlaczStringi(this.Dodatkowe.Select(x => x.NumerOryginalu).ToList(), ";");
                this.Zlaczony.Uwaga += ";" + Laczenie.ZlaczStringi(this.Dodatkowe.Select(x => x.Uwaga).ToList(), ";");
                // Weight is summed in the same way, so any converter reading WagaPozycji from
                // Zlaczony gets the total over all documents.
                this.Zlaczony.WagaPozycji += this.Dodatkowe.Sum(x => x.WagaPozycji);
            }
        }

        #region Uslugi
        /// <inheritdoc></inheritdoc>
        public List<DaneZrodla> GetZrodlaDodatkowychDokumentow()
        {
            // Returns one DaneZrodla per extra document, in Dodatkowe order. Glowny is not in this
            // list, because converters identify the record by Glowny separately through GetIdPms
            // or GetDaneZrodla.
            return this.Dodatkowe.Select(x => x.GetDaneZrodla()).ToList();
        }

        /// <inheritdoc></inheritdoc>
        public string GetIdPms()
        {
            // The exported record is identified by Glowny's ID, not by a merged value, so it links
            // back to the first document of the group.
            return this.Glowny.ID.ToString();
        }

        /// <inheritdoc></inheritdoc>
        public string GetNumerPms()
        {
            // Glowny's own number, without the ';'-joined numbers of the extras that
            // Zlaczony.NumerPelny carries.
            return this.Glowny.NumerPelny;
        }

        /// <inheritdoc></inheritdoc>
        public ENUMS.Zrodlo GetZrodlo()
        {
            // Constant source kind. GetDaneZrodla(akcja) calls this method, and GetDaneZrodla()
            // sets the same value directly.
            return ENUMS.Zrodlo.WYBIERZ_BAZE_DOKUMENTOW;
        }

        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            // Same list as GetZrodlaDodatkowychDokumentow.
            return this.GetZrodlaDodatkowychDokumentow();
        }

        public bool CzyListPobraniowy()
        {
            // Reads the merged amount, so a positive KwotaPobrania on any document in the group
            // makes this true. For example, Glowny at 0 with an extra at 30 gives 30 > 0.
            return this.Zlaczony.KwotaPobrania > 0;
        }

        public string GetNazwaBazy()
        {
            // The database name comes from Glowny. The import date below comes from Glowny as
            // well.
            return this.Glowny.GetNazwaBazy();
        }

        public DateTime GetDataImportu()
        {
            return this.Glowny.GetDataImportu();
        }

        #endregion

        #region Konwersje

        /// <summary>
        /// Compares metoda against each supported mail method in turn and returns the first
        /// matching converter's result. Settings come either from bazaUstawienPlikowych, by the
        /// settings class's NAZWA_PLIKU, or from that class's static Odczytaj. The PrzesylkaType
        /// returned here is not tagged with source identity, unlike the carrier records built
        /// further down.
        /// </summary>
        public PrzesylkaType GetListPoczty(COMMON.ENUMS.MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyPoczty)
        {
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_Allegro_Polecona)
            {
                // Each of the three Allegro mail variants loads its own settings file plus the
                // shared SubiektGtDoAllegroPocztaUstawienia file. Only Valrovia48 and
                // Odbior_w_punkcie also receive punktyPoczty.
                SubiektGtDoAllegroPoleconaUstawienia ustawieniaPolecon = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPoleconaUstawienia>(SubiektGtDoAllegroPoleconaUstawienia.NAZWA_PLIKU);
                SubiektGtDoAllegroPocztaUstawienia ustawieniaDoPoczty = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoAllegroPolecona.Go(this.Zlaczony, ustawieniaPolecon, ustawieniaDoPoczty);
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_Allegro_Valrovia_48)
            {
                var ustawieniaValrovia48 = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroValrovia48Ustawienia>(SubiektGtDoAllegroValrovia48Ustawienia.NAZWA_PLIKU);
                var ustawieniaDoPoczty = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoAllegroValrovia48.Konwertuj(this.Zlaczony, ustawieniaValrovia48, ustawieniaDoPoczty, punktyPoczty);
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_Allegro_Paczka_Odbior_w_punkcie)
            {
                var ustawieniaPaczkaOdbierzWPunkcie = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia>(SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
                var ustawieniaDoPoczty = bazaUstawienPlikowych.ZPliku<SubiektGtDoAllegroPocztaUstawienia>(SubiektGtDoAllegroPocztaUstawienia.NAZWA_PLIKU);
                return SubiektGtDoAllegroPocztaOdbiorWPunkcie.Konwertuj(this.Zlaczony, ustawieniaPaczkaOdbierzWPunkcie, ustawieniaDoPoczty, punktyPoczty);
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_ListZwyklyZaplacone)
            {
                // Both ListZwykly methods use the same settings and converter and differ only in
                // the flag passed: false for ListZwyklyZaplacone, true for
                // ListZwyklyPobraniowazaplacony.
                SubiektGtDoListZwyklyUstawienia ustawienia = SubiektGtDoListZwyklyUstawienia.Odczytaj();
                var subiektGtDoListZwyklyZaplacony = SubiektGtDoListZwykly.Konwertuj(this.Zlaczony, ustawienia, false);
                return subiektGtDoListZwyklyZaplacony;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_ListZwyklyPobraniowazaplacony)
            {
                SubiektGtDoListZwyklyUstawienia ustawienia = SubiektGtDoListZwyklyUstawienia.Odczytaj();
                var subiektGtDoListZwyklyZaplacony = SubiektGtDoListZwykly.Konwertuj(this.Zlaczony, ustawienia, true);
                return subiektGtDoListZwyklyZaplacony;

            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PaczkaPocztowa_Handlowa ||
                metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PaczkaPocztowa_Zeperacje)
            {
                // One settings file serves both PaczkaPocztowa methods. The flag passed is true
                // for Handlowa and false for Zeperacje.
                SubiektGtDoNierejestrowanaKrajowaUstawienia ustawienia
                    = bazaUstawienPlikowych.ZPliku<SubiektGtDoNierejestrowanaKrajowaUstawienia>(
                        SubiektGtDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);
                if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PaczkaPocztowa_Handlowa)
                    return SubiektGtDoNierejestrowanaKrajowa.Konwertuj(this.Zlaczony, ustawienia, true);
                else if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PaczkaPocztowa_Zeperacje)
                    return SubiektGtDoNierejestrowanaKrajowa.Konwertuj(this.Zlaczony, ustawienia, false);
            }
            // Kurierska48 and UslugaKurierska are the courier variants that receive punktyPoczty.
            // The Polecona, FirmowaPolecona and UslugaPaczkowa pairs below each pass true for
            // their Pobraniowa method and false for the other method of the pair.
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PrzesylkaKurierska48)
            {
                var subiektGtDoKurieska48 = SubiektGtDoKurieska48.Konwertuj(this.Zlaczony, SubiektGtDoKurieska48Ustawienia.Odczytaj(),punktyPoczty);
                return subiektGtDoKurieska48;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PrzesylkaPoleconaEkonomiczna_Zplatnoscia)
            {
                var subiektGtDoListPoleconaZPlataniem = SubiektGtDoPolecona.Go(this.Zlaczony, SubiektGtDoPoleconaUstawienia.Odczytaj(), false);
                return subiektGtDoListPoleconaZPlataniem;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PrzesylkaPoleconaEkonomiczna_Pobraniowa)
            {
                var subiektGtDoListPoleconaZPlataniem = SubiektGtDoPolecona.Go(this.Zlaczony, SubiektGtDoPoleconaUstawienia.Odczytaj(), true);
                return subiektGtDoListPoleconaZPlataniem;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PrzesylkaPoleconaEkonomicznaFirmowa_Zp)
            {
                var subiektGtDoListPoleconaZPlataniem = SubiektGtDoFirmowaPolecona.Go(this.Zlaczony, SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj(), false);
                return subiektGtDoListPoleconaZPlataniem;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_PrzesylkaPoleconaEkonomicznaFirmowa_Pobraniowa)
            {
                var subiektGtDoListPoleconaZPlataniem = SubiektGtDoFirmowaPolecona.Go(this.Zlaczony, SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj(), true);
                return subiektGtDoListPoleconaZPlataniem;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_UslugaKurierska)
            {
                var subiektGtDoListKuriersaZplatnoscia = SubiektGtDoUslugaKurierska.Go(this.Zlaczony, SubiektGtDoUslugaKurierskaUstawienia.Odczytaj(),punktyPoczty);
                return subiektGtDoListKuriersaZplatnoscia;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_UslugaPaczkowa_Pobraniowa)
            {
                var subiektGtDoListKoletowyPobraniowy = SubiektGtDoUslugaPaczkowa.Go(this.Zlaczony, SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj(), true);
                return subiektGtDoListKoletowyPobraniowy;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_UslugaPaczkowa_Zplatnoscia)
            {
                var subiektGtDoListKoletowyZPlatnoscia = SubiektGtDoUslugaPaczkowa.Go(this.Zlaczony, SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj(), false);
                return subiektGtDoListKoletowyZPlatnoscia;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_Paczka_priorytetowa_Pdf_Pobraniowa)
            {
                var paczkaPriorytetowa = SubiektGtDoPaczkaPocztowa.Konwertuj(this.Zlaczony, SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj(), false);
                return paczkaPriorytetowa;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_Paczka_priorytetowa_Pdf_Zaplacone)
            {
                var paczkaPriorytetowa = SubiektGtDoPaczkaPocztowa.Konwertuj(this.Zlaczony, SubiektGtDoPaczkaPocztowaUstawienia.Odczytaj(), true);
                return paczkaPriorytetowa;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_GlobalExpressPolecenie_plik_csv_koszt_oplacony)
            {
                var paczkaPriorytetowa = SubiektGtDoGlobalExpres.Konwertuj(this.Zlaczony, SubiektGtDoGlobalExpresUstawienia.Odczytaj());
                return paczkaPriorytetowa;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPoczty_Przesylka_paletowa)
            {
                var paczkaPriorytetowa = SubiektGtDoPrzesylkaPaletowa.Konwertuj(this.Zlaczony, SubiektGtDoPrzesylkaPaletowaUstawienia.Odczytaj());
                return paczkaPriorytetowa;
            }

            // Reached by any metoda that none of the checks above returned for.
            throw new NotImplementedException();
        }
        public RekordListuFedEx GetListFedEx(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // Besides Zlaczony, the converter gets this object and _ustawieniaDefinicji. Settings
            // come from SubiektGtDoFedExUstawienia.Odczytaj.
            var list = SubiektGtDoFedEx.Go(this.Zlaczony, SubiektGtDoFedExUstawienia.Odczytaj(), konto, this, _ustawieniaDefinicji);
            // The same five assignments recur in several converters below. The record takes
            // Glowny's ID, number, database name and import date, while
            // DodatkowoPowiazaneRekordyZrodla lists the extra documents so that all of them stay
            // linked to the one shipment.
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListTba GetListTba(COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        public ListInPost GetListInPostTrucker(COMMON.ENUMS.MetodaEksportuEnum metoda, Lokacja daneNadawacy)
        {
            // The sender location is forwarded unchanged to the converter. The record is then
            // tagged with Glowny's identity like the FedEx one.
            var list = SubiektGtDoInPostKurier.Konwertuj(this.Zlaczony, SubiektGtDoInPostKurierUstawienia.Odczytaj(), daneNadawacy);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public override string ToString()
        {
            // Shows Glowny's number only. GetListUps puts this text into its error message.
            return this.Glowny.NumerPelny;
        }

        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            // Sender data and the static settings go to the converter. Tagging follows the same
            // five-field pattern.
            var list = SubiektGtDoPatronService.Konwertuj(this.Zlaczony, SubiektGtDoPatronServiceUstawienia.Odczytaj(), daneNadawacy);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListPaczkomat GetListPaczkomat(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            ListPaczkomat list = null;
            // The Inpost_Swiat_Paczek method uses SubiektGtDoPaczkomaty with the sender account.
            // The three Allegro InPost methods below share SubiektGtDoAllegroInPost, which also
            // gets metoda and kontaAllegro to tell the variants apart.
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPaczkomat_Inpost_Swiat_Paczek)
            {
                list = SubiektGtDoPaczkomaty.Konwertuj(this.Zlaczony, SubiektGtDoPaczkomatyUstawienia.Odczytaj(),
                    daneNadawcy);
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPaczkomat_Allegro_Inpost_Paczkomat ||
                metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPaczkomat_Allegro_Inpost_Kurier ||
                metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPaczkomat_Allegro_Inpost_Drzwi)
            {
                list = SubiektGtDoAllegroInPost.Konwertuj(this.Zlaczony, daneNadawcy, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro);
            }
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        public ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        public ListDhl24 GetListDhl24(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            // The account is passed to the converter with the static settings, and the record is
            // tagged from Glowny.
            var list = SubiektDoDhl24.Konwertuj(this.Zlaczony, SubiektDoDhl24Ustawienia.Odczytaj(), konto);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListRaben GetListRaben(KontoRaben konto)
        {
            throw new NotImplementedException();
        }

        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            // Same pattern: the converter receives the merged document, its settings and the
            // account, then the record is tagged from Glowny.
            var list = SubiektDoGlsCz.Konwertuj(this.Zlaczony, SubiektDoGlsCzUstawienia.Odczytaj(), konto);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            // Same pattern, with the account passed to the converter.
            var list = SubiektDoOmnisell.Konwertuj(this.Zlaczony, SubiektDoOmnisellUstawienia.Odczytaj(), konto);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        /// <summary>
        /// Handles exactly two methods. Any other metoda throws NotImplementedException naming
        /// Glowny's number and the method. Here the record is tagged through ZapiszDaneZrodla with
        /// this.GetDaneZrodla(), which carries Glowny's ID, number and database name, together with
        /// the account.
        /// </summary>
        public ListUps GetListUps(KontoUps konto, COMMON.ENUMS.MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoUps)
            {
                var list = SubiektGtDoUps.Go(this.Zlaczony, SubiektGtDoUpsUstawienia.Odczytaj(), konto);
                list.ZapiszDaneZrodla(this.GetDaneZrodla(), this.GetDataImportu(),konto);
                list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                return list;
            }
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoUpsAccessPoint)
            {
                // Access point settings are read from the file named by this literal through baza,
                // not through a static Odczytaj like the plain UPS branch.
                var subiektGtDoUpsAccessPointUstawienia = baza.ZPliku<SubiektGtDoUpsAccessPointUstawienia>("subiekt_gt_ups_ap_ustawienia.xml");
                var list = SubiektGtDoUpsAccessPoint.Go(this.Zlaczony, subiektGtDoUpsAccessPointUstawienia, konto);
                list.ZapiszDaneZrodla(this.GetDaneZrodla(), this.GetDataImportu(), konto);
                list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                return list;
            }
            throw new NotImplementedException($"Brak konwersji z {this.ToString()} do: {metoda}");
        }

        public ListApaczka GetListApaczka(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            // metoda is handed to the converter as well, so one converter serves every method
            // routed here.
            var list = SubiektGtDoApaczka.Go(this.Zlaczony, SubiektGtDoApaczkaUstawienia.Odczytaj(), konto, metoda);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }
        #endregion

        #region Powiadomienia
        /// <summary>
        /// Maps a notification placeholder to text, mostly taken from Zlaczony.Nadanie, so the
        /// merged numbers and totals are what the recipient sees. An unknown placeholder returns an
        /// empty string. Every case except LIST_KWOTA_POBRANIA reads Zlaczony.Nadanie or Zlaczony
        /// directly, so those need the shipment record to be present.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#LIST_NUMER_LISTU#$]":
                    return this.Zlaczony.Nadanie.NumerListu;
                case "[$#LIST_DATA_WYDANIA#$]":
                    // Dates use a fixed pattern with a four-digit year and two-digit month and
                    // day, independent of the current culture.
                    return this.Zlaczony.Nadanie.DataZamkniecia.ToString("yyyy-MM-dd");
                case "[$#LIST_DATA_EKSPORTU#$]":
                    return this.Zlaczony.Nadanie.DataEksportu.ToString("yyyy-MM-dd");
                case "[$#LIST_NAZWA_ODBIORCY#$]":
                    return this.Zlaczony.Nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]":
                    return this.Zlaczony.Nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
                    return this.Zlaczony.Nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]":
                    return this.Zlaczony.Nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
                    // Street, house number and flat number are combined by
                    // StringUtils.GetUlicaZNumerem into one text.
                    return StringUtils.GetUlicaZNumerem(this.Zlaczony.Nadanie.UlicaOdbiorcy, this.Zlaczony.Nadanie.NumerDomuOdbiorcy, this.Zlaczony.Nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]":
                    return this.Zlaczony.Nadanie.EmailOdbiorcy;
                case "[$#LIST_METODA_EKSPORTU#$]":
                    // Looks up the export method in the MetodyEksportu singleton and returns the
                    // name it defines for e-mail notifications.
                    return COMON.MetodyEksportu.Instance.GetMetoda(this.Zlaczony.Nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]":
                    // These three return the ';'-joined numbers built by PolaczDokumenty, so a
                    // group of two documents shows both numbers.
                    return this.Zlaczony.NumerPelny;
                case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]":
                    return this.Zlaczony.NumerKoncowy;
                case "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]":
                    return  this.Zlaczony.NumerZrodlowy;
                case "[$#LIST_LINK_SLEDZENIA#$]":
                    // The tracking link is built from the parcel number and the export method,
                    // since the link format depends on the method.
                    return COMON.Tracking.GetLinkDoStronyWWW(this.Zlaczony.Nadanie.NumerListu, this.Zlaczony.Nadanie.MetodaEksportu);
                case "[$#LIST_LICZBA_PODPACZEK#$]":
                    return this.Zlaczony.Nadanie.LiczbaPaczek.ToString();
                case "[$#LIST_KWOTA_POBRANIA#$]":
                    // Only this case tolerates a null Nadanie, returning "0". InvariantCulture
                    // keeps '.' as the decimal separator, so an amount of 12.5 is written as 12.5
                    // whatever the machine's culture.
                    return this.Zlaczony.Nadanie?.KwotaPobrania.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "0";
            }
           
            return "";
        }
        #endregion

        #region DaneZrodla
        /// <summary>
        /// Describes the shipment record for notifications. The ID, number, amount, method and
        /// country all come from Zlaczony.Nadanie, and Pochodzenie comes from GetZrodlo.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(POWIADOMIENIA.ENUMS.AkcjaWywolaniaPowiadomienia akcja)
        {
            return new DaneObiektuZrodlowego()
            {
                MetodaEksportu = this.Zlaczony.Nadanie.MetodaEksportu,
                KwotaPobrania = this.Zlaczony.Nadanie.KwotaPobrania,
                IdObiektu = this.Zlaczony.Nadanie.ID.ToString(),
                Rodzaj = COMMON.ENUMS.RodzajObiektu.Rekord,
                Numer = this.Zlaczony.Nadanie.NumerListu,
                Pochodzenie = GetZrodlo(),
                KodKrajuOdbiorcy = this.Zlaczony.Nadanie.KodKrajuOdbiorcy,
            };
        }

        public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
        {
            // Completeness data come from the merged document: the joined reference numbers, full
            // numbers and notes, plus Zlaczony's delivery address as one string.
            return new DanaKompletowanegoDokumentu()
            {
                NumerReferencyjny = this.Zlaczony.NumerOryginalu,
                AdresOdbiorcy = this.Zlaczony.AdresDostawy.GetAddressString(),
                NumerDokumentu = this.Zlaczony.NumerPelny,
                Uwagi = this.Zlaczony.Uwaga
            };
        }

        /// <summary>
        /// Unlike GetDaneZrodla(akcja), which reads the shipment record, this identifies the source
        /// by Glowny's ID, number and database name. Several converters pass it to
        /// ZapiszDaneZrodla.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            return new DaneZrodla()
            {
                Id = this.Glowny.ID.ToString(),
                Rodzaj = ENUMS.Zrodlo.WYBIERZ_BAZE_DOKUMENTOW,
                Numer = this.Glowny.NumerPelny,
                NazwaBazy = this.Glowny.NazwaBazyDanych,

            };
        }

        public List<DaneZrodla> GetDodatkoweZrodla()
        {
            // Returns an empty list rather than null when Dodatkowe is null. Otherwise it gives
            // the same result as GetZrodlaDodatkowychDokumentow.
            if (this.Dodatkowe == null) return new List<DaneZrodla>();
            return this.Dodatkowe.Select(x => x.GetDaneZrodla()).ToList();
        }

        /// <summary>
        /// Applies one completeness state to Glowny and to every extra document, but not to
        /// Zlaczony. Each original document thus records the result of checking the group as a
        /// whole.
        /// </summary>
        public void AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
        {
            this.Glowny.AktualizujInfoOKompletacji(stan);
            if (this.Dodatkowe?.Any() == true)
            {
                foreach (var dokumentSubiektGt in Dodatkowe)
                {
                    dokumentSubiektGt.AktualizujInfoOKompletacji(stan);
                }
            }
        }
        #endregion

        #region IEksportowalny
        public RekordHistorii GetNadanie()
        {
            // The shipment record lives on Zlaczony. GetSkroconeNadanie below returns Zlaczony's
            // short form of it.
            return this.Zlaczony.Nadanie;
        }

        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return this.Zlaczony.DaneNadania;
        }

        /// <summary>
        /// Stores one shipment record on Zlaczony, on Glowny and on each extra document, so every
        /// document in the group refers to the same shipment and GetNadanie sees it immediately.
        /// </summary>
        public void SetNadanie(RekordHistorii nadanie)
        {
            this.Zlaczony.SetNadanie(nadanie);
            this.Glowny.SetNadanie(nadanie);
            foreach (var subiektGtDokument in this.Dodatkowe)
            {
                subiektGtDokument.SetNadanie(nadanie);
            }
        }
        #endregion

        /// <summary>
        /// Builds three lines for choosing an export method: the merged document number, Zlaczony's
        /// name and its delivery address.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            var sb = new StringBuilder();

            sb.AppendLine("Dokument: " + this.Zlaczony.NumerPelny);
            sb.AppendLine(this.Zlaczony.Nazwa);
            sb.AppendLine(this.Zlaczony.AdresDostawy.GetAddressString());

            return sb.ToString();
        }

        public ListGeis GetListGeis(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoGeis konto)
        {
            // metoda goes to the converter. The record is tagged through ZapiszDaneZrodla with
            // this object's GetDaneZrodla and Glowny's import date.
            var list = SubiektGtDoGeis.Konwetuj(this.Zlaczony, SubiektGtDoGeisUstawienia.Odczytaj(), konto, metoda);
            list.ZapiszDaneZrodla(this.GetDaneZrodla(), this.GetDataImportu(), konto);
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListDelta GetListDeltaKurier(COMMON.ENUMS.MetodaEksportuEnum meoda, KontoDelta konto)
        {
            // The meoda argument is not forwarded. Tagging follows the five-field pattern.
            var list = SubiektGtDoDelta.Konwertuj(this.Zlaczony, SubiektGtDoDeltaUstawienia.Odczytaj(), konto);
            list.IdPms = this.GetIdPms();
            list.NumerPms = this.GetNumerPms();
            list.NazwaBazy = this.GetNazwaBazy();
            list.DataImportu = this.GetDataImportu();
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            throw new NotImplementedException();
        }

        public ListDhlParcelShop GetListDhlParcelShop(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            // Settings come from the file named by NAZWA_PLIKU. The record is tagged with
            // Glowny.GetDaneZrodla() and Glowny.DataImportu, read straight from Glowny rather than
            // through this object's getters.
            var ustawienia = bazaUstawien.ZPliku<SubiektGtDoDhlParcelShopUstawienia>(SubiektGtDoDhlParcelShopUstawienia.NAZWA_PLIKU);
            var list = SubiektGtDoDhlParcelShop.Konwertuj(this.Zlaczony, ustawienia, konto);
            list.ZapiszDaneZrodla(this.Glowny.GetDaneZrodla(), this.Glowny.DataImportu, konto);
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        public ListInPostShipX GetListInPostShipX(COMMON.ENUMS.MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            // Supports five methods. The three Allegro ones share SubiektGtDoAllegroInPostShipx
            // and pass metoda on so it can tell them apart. Any other metoda throws before
            // tagging, so list is always assigned when the tagging lines run.
            ListInPostShipX list = null;
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoInpost_shipx_InpostKurier_KrajowaPrzesylka)
            {
                list = SubiektGtDoInPostKurierShipx.Konwertuj(this.Zlaczony, SubiektGtDoInPostKurierUstawienia.Odczytaj(), konto);
            }
            else
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoInpost_Shipx_Paczkomaty)
            {
                list = SubiektGtDoPaczkomatyShipx.Konwertuj(this.Zlaczony, SubiektGtDoPaczkomatyUstawienia.Odczytaj(),
                    konto);
            }
            else
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoInpost_Shipx_Allegro_Inpost_Paczkomat)
            {
                list = SubiektGtDoAllegroInPostShipx.Konwertuj(this.Zlaczony, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro);
            }
            else
            if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoInpost_Shipx_Allegro_Inpost_Kurier)
            {
                list = SubiektGtDoAllegroInPostShipx.Konwertuj(this.Zlaczony, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro);
            }
            else if (metoda == COMMON.ENUMS.MetodaEksportuEnum.MetodaDoInpost_Shipx_Allegro_Inpost_Drzwi)
            {
                list = SubiektGtDoAllegroInPostShipx.Konwertuj(this.Zlaczony, konto, SubiektGtDoAllegroInPostUstawienia.Odczytaj(), metoda, kontaAllegro);
            }
            else
            {
                throw new NotImplementedException("Brak konwertera dla metody: " + metoda.ToString());
            }

            list.ZapiszDaneZrodla(this.Glowny.GetDaneZrodla(), this.Glowny.DataImportu,konto);
            list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return list;
        }

        /// <summary>
        /// Common entry point for carriers selected by metoda. konto is cast to each carrier's own
        /// account type, so an account of another type throws InvalidCastException. A metoda with
        /// no case throws NotImplementedException.
        /// </summary>
        public RekordNadaniaBase GetList(COMMON.ENUMS.MetodaEksportuEnum metoda, IKontoDostepowe konto,
            IBazaUstawienPlikowych bazaUstawien)
        {
            switch (metoda)
            {
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoAllegroDpd:
                {
                    // Uses the same converter as MetodaDoDPD but with the Allegro DPD settings
                    // file. Afterwards MetodaEksportu is set explicitly to MetodaDoAllegroDpd,
                    // which the plain DPD case does not do.
                    var ustawienia = bazaUstawien.ZPliku<SubiektGtDoAllegroDpdUstawienia>(SubiektGtDoAllegroDpdUstawienia.NAZWA_PLIKU);
                    var list = SubiektGTDoDPD.Konwertuj(this.Zlaczony, ustawienia, (KontoDPD)konto, this, this._ustawieniaDefinicji);
                    list.IdPms = this.GetIdPms();
                    list.NumerPms = this.GetNumerPms();
                    list.NazwaBazy = this.GetNazwaBazy();
                    list.DataImportu = this.GetDataImportu();
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    list.MetodaEksportu = COMMON.ENUMS.MetodaEksportuEnum.MetodaDoAllegroDpd;
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoDPD:
                {
                    SubiektGTDoDPDUstawienia ustawienia = bazaUstawien.ZPliku<SubiektGTDoDPDUstawienia>(SubiektGTDoDPDUstawienia.NAZWA_PLIKU);
                    var list = SubiektGTDoDPD.Konwertuj(this.Zlaczony, ustawienia, (KontoDPD)konto, this, this._ustawieniaDefinicji);
                    list.IdPms = this.GetIdPms();
                    list.NumerPms = this.GetNumerPms();
                    list.NazwaBazy = this.GetNazwaBazy();
                    list.DataImportu = this.GetDataImportu();
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoDpdPickup:
                {
                    var ustawienia = bazaUstawien.ZPliku<SubiektGtDoDpdPickUpUstawienia>(SubiektGtDoDpdPickUpUstawienia.NAZWA_PLIKU);
                    // The pickup converter gets no reference to this object. Its record is tagged
                    // through ZapiszDaneZrodla with this object's source data and import date.
                    var list = SubiektGTDoDpdPickUp.Konwertuj(this.Zlaczony, ustawienia, (KontoDPD)konto);
                    list.ZapiszDaneZrodla(GetDaneZrodla(), GetDataImportu(), konto);
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoGLS:
                {
                    var list = SubiektGtDoGls.Konwertuj(this.Zlaczony, SubiektGtDoGlsUstawienia.Odczytaj(), (KontoGls)konto);
                    list.IdPms = this.GetIdPms();
                    list.NumerPms = this.GetNumerPms();
                    list.NazwaBazy = this.GetNazwaBazy();
                    list.DataImportu = this.GetDataImportu();
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoGLSDE:
                {
                    var ustawieniaKonta = (KontoGlsDe)konto;
                    // Reads two files, the shipment settings and the print settings, and passes
                    // both to SubiektGtDoGlsDe.Get together with the cast account.
                    var ustawienia = bazaUstawien.ZPliku<SubiektGtDoGlsDeUstawienia>(SubiektGtDoGlsDeUstawienia.NAZWA_PLIKU);
                    var ustawieniaWyruku = bazaUstawien.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
                    var list = SubiektGtDoGlsDe.Get(this.Zlaczony,ustawienia,ustawieniaKonta,ustawieniaWyruku);
                    list.ZapiszDaneZrodla(GetDaneZrodla(), GetDataImportu(), konto);
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPWR:
                {
                    // MetodaDoPWR and MetodaDoAllegroPWR_Przedplata share
                    // SubiektGtDoPwr.Konwertuj. They differ only in the settings file loaded, and
                    // metoda is passed on so the converter knows which one it serves.
                    var ustawienia = bazaUstawien.ZPliku<SubiektGtDoPwrUstawienia>(SubiektGtDoPwrUstawienia.NAZWA_PLIKU);
                    var konto2 = (KontoPWR) konto;
                    var list = SubiektGtDoPwr.Konwertuj(this.Zlaczony, ustawienia, konto2, metoda);
                    list.ZapiszDaneZrodla(this.Glowny.GetDaneZrodla(), this.Glowny.DataImportu,konto);
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoAllegroPWR_Przedplata:
                {
                    var ustawienia = bazaUstawien.ZPliku<SubiektGtDoAllegroPwrUstawienia>(SubiektGtDoAllegroPwrUstawienia.NAZWA_PLIKU);
                    var konto2 = (KontoPWR) konto;
                    var list = SubiektGtDoPwr.Konwertuj(this.Zlaczony, ustawienia, konto2, metoda);
                    list.ZapiszDaneZrodla(this.Glowny.GetDaneZrodla(), this.Glowny.DataImportu,konto);
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoPekaes:
                {
                    // The converter receives the static settings and the cast account, and the
                    // record is tagged from Glowny's own source data.
                    var list = SubiektGtDoPekaes.Go(this.Zlaczony, SubiektGtDoPekaesUstawienia.Odczytaj(), (KontoPekaes)konto);
                    list.ZapiszDaneZrodla(this.Glowny.GetDaneZrodla(), this.Glowny.DataImportu,konto);
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoSwiatPrzesylekKurier:
                case COMMON.ENUMS.MetodaEksportuEnum.MetodaDoSwiatPrzesylekPaczka:
                {
                    // Both methods fall into this one case, and metoda tells the converter which
                    // one was chosen. Source data and import date are taken from Zlaczony here
                    // rather than from Glowny.
                    var list = SubiektGtDoSwiatPrzesylek.Konwertuj(this.Zlaczony, SubiektGtDoSwiatPrzesylekUstawienia.Odczytaj(), metoda, (KontoSwiatPrzesylek)konto);
                    list.ZapiszDaneZrodla(this.Zlaczony.GetDaneZrodla(), this.Zlaczony.GetDataImportu(), konto);
                    list.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                    return list;
                }
                    
                default:
                    throw new NotImplementedException($"Brak konwertera dokumentu zbiorczego na metodę: {metoda}");
            }
        }

        #region Koszyk cennikowy
        /// <summary>
        /// Pobiera pozycję dokumentu i jeżeli dokument zawiera w sobie jeszcze jakieś dokumenty
        /// </summary>
        /// <returns></returns>
        public List<PozycjaDokumentuSubiektGt> GetPozycje()
        {
            // Collects the line items of Glowny first and then of each extra in Dodatkowe order.
            // Items are appended exactly as returned, with nothing merged, so a product that
            // appears on two documents appears twice in the list.
            var lista = new List<PozycjaDokumentuSubiektGt>();
            // Pobieramy pierwszy dokument, jako głowny
            if (this.Glowny == null) throw new InvalidOperationException("Obiekt nie ma przypisanego dokumentu głównego do którego ma pobrać pozycje");
            // Both checks run before any query, so a missing service or a missing Glowny fails
            // with a clear InvalidOperationException instead of partway through the loop.
            if (this._subiektGt == null) throw new InvalidOperationException("Brak obiektu pozwalającego na połączenie do Subiekta GT");


            // CzyHandlowy is passed with the ID so the service can read the items from the right
            // kind of document. Each extra document below is queried the same way.
            var pozycje = this._subiektGt.PobierzPozycjeDokumentu(this.Glowny.ID, this.Glowny.CzyHandlowy);
            lista.AddRange(pozycje);
            foreach (var subiektGtDokument in this.Dodatkowe)
            {
                var pozycjeDodatkowego = this._subiektGt.PobierzPozycjeDokumentu(subiektGtDokument.ID,
                    subiektGtDokument.CzyHandlowy);
                lista.AddRange(pozycjeDodatkowego);
            }
            return lista;
        }
        #endregion
    }
}
