/*
 * Wraps one Allegro REST transaction as an exportable record that raises change notifications, and
 * turns it into carrier shipping labels. Each property setter stores a value and raises
 * PropertyChanged only when Object.Equals reports a change. The label methods pick a settings
 * class by MetodaEksportuEnum, load it from a file through IBazaUstawienPlikowych, and pass this
 * record to a converter that builds that carrier's label. Methods or carriers with no branch throw
 * NotImplementedException. Most getters read Transakcja or Wyznaczone directly, so both must be
 * assigned before any export runs.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.ALLEGRO.DO_LISTU.DPD;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.ALLEGRO.DO_LISTU.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.APACZKA;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// The data contract name is TransakcjaAllegroRest rather than the class name, so serialized
    /// data carries that string.
    /// </summary>
    [DataContract(Name = "TransakcjaAllegroRest")]
    public class RekordTransakcjiAllegroRest :PRZEWOZNIK.INTERFEJSY.IEksportowalny, INotifyPropertyChanged
    {
        private TransakcjaDoWyswietleniaRest transakcja;
        private List<PozycjaZamowieniaAllegro> pozycjeZamowienia;
        private WyznaczoneParametryTransakcji wyznaczone;
        /// <summary>
        /// The full and shortened shipment history. SetNadanie(RekordHistorii) keeps the two in
        /// step, while the other overload replaces only the short one.
        /// </summary>
        private RekordHistorii nadanie;
        private COMON.RekordHistoriiSkrocony nadanieSkrocone;
        private PobraneDane pobrane;
        private List<ModelSTD.OPAKOWANIA.Opakowanie> opakowaniaDoAukcji;

        /// <summary>
        /// Every property below follows the same pattern. If Object.Equals says the new value
        /// equals the current one, nothing is stored and no event fires. Otherwise the value is
        /// stored first and then announced.
        /// </summary>
        [DataMember(Name = "Transakcja")]
        public TransakcjaDoWyswietleniaRest Transakcja { get { return transakcja; } set { if (Object.Equals(this.transakcja, value)) return; this.transakcja = value; OnPropertyChanged(jq.Transakcja); } }
        /// <summary>
        /// List does not override Equals, so assigning the same list instance raises nothing, and
        /// adding or removing items in place never raises PropertyChanged.
        /// </summary>
        [DataMember(Name = "PozycjeZamowienia")]
        public List<PozycjaZamowieniaAllegro> PozycjeZamowienia { get { return pozycjeZamowienia; } set { if (Object.Equals(this.pozycjeZamowienia, value)) return; this.pozycjeZamowienia = value; OnPropertyChanged(jq.PozycjeZamowienia); } }
        [DataMember(Name = "Wyznaczone")]
        public WyznaczoneParametryTransakcji Wyznaczone { get { return wyznaczone; } set { if (Object.Equals(this.wyznaczone, value)) return; this.wyznaczone = value; OnPropertyChanged(jq.Wyznaczone); } }
        [DataMember(Name = "Nadanie")]

        public RekordHistorii Nadanie { get { return nadanie; } set { if (Object.Equals(this.nadanie, value)) return; this.nadanie = value; OnPropertyChanged(jq.Nadanie); } }


        [DataMember(Name = "NadanieSkrocone")]

        public COMON.RekordHistoriiSkrocony NadanieSkrocone { get { return nadanieSkrocone; } set { if (Object.Equals(this.nadanieSkrocone, value)) return; this.nadanieSkrocone = value; OnPropertyChanged(jq.NadanieSkrocone); } }

        [DataMember(Name = "Pobrane")]
        public PobraneDane Pobrane { get { return pobrane; } set { if (Object.Equals(this.pobrane, value)) return; this.pobrane = value; OnPropertyChanged(jq.Pobrane); } }

        [DataMember(Name = "OpakowaniaDoAukcji")]

        public List<ModelSTD.OPAKOWANIA.Opakowanie> OpakowaniaDoAukcji { get { return opakowaniaDoAukcji; } set { if (Object.Equals(this.opakowaniaDoAukcji, value)) return; this.opakowaniaDoAukcji = value; OnPropertyChanged(jq.OpakowaniaDoAukcji); } }



        /// <summary>
        /// Starts the item and packaging lists empty and gives Pobrane an empty instance, so these
        /// can be used at once. Transakcja, Wyznaczone, Nadanie and NadanieSkrocone stay null until
        /// assigned. These assignments go through the setters, but nothing can have subscribed yet.
        /// </summary>
        public RekordTransakcjiAllegroRest()
        {
            PozycjeZamowienia = new List<PozycjaZamowieniaAllegro>();
            Pobrane = new PobraneDane();
            OpakowaniaDoAukcji = new List<ModelSTD.OPAKOWANIA.Opakowanie>();
        }
        /// <summary>
        /// IdFormularza serves as the record id, the same value GetDaneZrodla puts in Id. This
        /// throws NullReferenceException while Transakcja is null.
        /// </summary>
        public string GetIdPms()
        {
            return Transakcja.IdFormularza;
        }
        /// <summary>
        /// LoginKupujacego serves as the number, matching Numer in GetDaneZrodla.
        /// </summary>
        public string GetNumerPms()
        {
            return Transakcja.LoginKupujacego;
        }
        /// <summary>
        /// Returns a zero-length string. GetDaneZrodla does not call this and sets its own
        /// NazwaBazy text.
        /// </summary>
        public string GetNazwaBazy()
        {
            return new string(' ', 0);
        }
        public ModelSTD.COMMON.ENUMS.Zrodlo GetZrodlo()
        {
            return ModelSTD.COMMON.ENUMS.Zrodlo.Allegro;
        }
        /// <summary>
        /// Builds a new DaneZrodla on every call from IdFormularza and LoginKupujacego, with source
        /// Allegro and a fixed database label.
        /// </summary>
        public ModelSTD.COMMON.DaneZrodla GetDaneZrodla()
        {
            return new ModelSTD.COMMON.DaneZrodla() { Id = Transakcja.IdFormularza, Rodzaj = ModelSTD.COMMON.ENUMS.Zrodlo.Allegro, Numer = Transakcja.LoginKupujacego, NazwaBazy = "- brak bazy źródłowej -" };
        }
        /// <summary>
        /// Returns a new empty list, so callers see no linked sources for an Allegro record.
        /// </summary>
        public List<ModelSTD.COMMON.DaneZrodla> GetDanePowiazanychZrodel()
        {
            return new List<ModelSTD.COMMON.DaneZrodla>();
        }
        /// <summary>
        /// Combines GetDaneZrodla with GetDataImportu, which is the transaction's DataZapisu.
        /// </summary>
        public ModelSTD.COMON.DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new ModelSTD.COMON.DaneObiektuEksportowalnego() { Zrodlo = GetDaneZrodla(), DataImportu = GetDataImportu() };
        }
        /// <summary>
        /// True only for a strictly positive KwotaPobrania; 0 or any negative amount gives false.
        /// Wyznaczone must be assigned.
        /// </summary>
        public bool CzyListPobraniowy()
        {
            return Wyznaczone.KwotaPobrania > 0;
        }
        public bool CzyDokumentZbiorczy()
        {
            return false;
        }
        public DateTime GetDataImportu()
        {
            return Transakcja.DataZapisu;
        }
        /// <summary>
        /// Stores the full record and derives NadanieSkrocone from it, so both properties change
        /// and each raises its own PropertyChanged.
        /// </summary>
        public void SetNadanie(RekordHistorii rekord)
        {
            Nadanie = rekord;
            NadanieSkrocone = new COMON.RekordHistoriiSkrocony(rekord);
        }
        /// <summary>
        /// Replaces only NadanieSkrocone. Nadanie keeps its previous value, so GetNadanie can still
        /// return a record passed to an earlier call.
        /// </summary>
        public void SetNadanie(COMON.RekordHistoriiSkrocony nadanie)
        {
            NadanieSkrocone = nadanie;
        }
        public RekordHistorii GetNadanie()
        {
            return Nadanie;
        }
        public COMON.RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return NadanieSkrocone;
        }

        /// <summary>
        /// Handles three methods, each with its own settings class and file, and all three go
        /// through AllegroDoBiznesowa.Konwertuj. Any other method reaches the
        /// NotImplementedException at the end.
        /// </summary>
        public PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, HISTORIA.IPocztaWyszukiwaniePlacowek punktyOdbioru, KontoPocztyPolskiej konto)
        {
            if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                // This branch reads a fixed file name and returns the converter's label without
                // setting its Metoda.
                AllegroDoBiznesowaUstawienia ustawienia = bazaUstawienPlikowych.ZPliku<AllegroDoBiznesowaUstawienia>("allegro_do_poczta_biznesowa.xml");
                return AllegroDoBiznesowa.Konwertuj(this, ustawienia, punktyOdbioru);
            }
            else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                AllegroDoPocztaPunktOdbioruUstawienia ustawienia = bazaUstawienPlikowych.ZPliku<AllegroDoPocztaPunktOdbioruUstawienia>(AllegroDoPocztaPunktOdbioruUstawienia.NAZWA_PLIKU);
                PrzesylkaType list = AllegroDoBiznesowa.Konwertuj(this, ustawienia, punktyOdbioru);
                // Metoda is overwritten after conversion, so the label carries
                // AllegroPocztaPolskaOdbiorWPunkcie whatever the converter put there.
                list.Metoda = metoda;
                return list;
            }
            else if (metoda == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                AllegroDoAllegroValroviaKurier48Ustawienia ustawienia = bazaUstawienPlikowych.ZPliku<AllegroDoAllegroValroviaKurier48Ustawienia>(AllegroDoAllegroValroviaKurier48Ustawienia.NAZWA_PLIKU);
                PrzesylkaType list = AllegroDoBiznesowa.Konwertuj(this, ustawienia, punktyOdbioru);
                // As in the pickup-point branch, Metoda is forced to AllegroValroviaKurier48 after
                // conversion.
                list.Metoda = metoda;
                return list;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// The same settings file and converter are used for every metoda value; the argument
        /// selects no branch here.
        /// </summary>
        public ModelSTD.PRZEWOZNIK.FEDEX.RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, ModelSTD.PRZEWOZNIK.FEDEX.KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            AllegroDoFedexUstawienia ustawienia = bazaUstawienPlikowych.ZPliku<AllegroDoFedexUstawienia>(AllegroDoFedexUstawienia.NAZWA_PLIKU);
            return AllegroDoFedex.Go(this, ustawienia, konto);
        }

        public ListTba GetListTba(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        public ModelSTD.PRZEWOZNIK.INPOST.ListInPost GetListInPostTrucker(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, ModelSTD.PRZEWOZNIK.INPOST.Lokacja daneNadawacy)
        {
            throw new NotImplementedException();
        }
        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.PACZKOKMATY.ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, PRZEWOZNIK.PACZKOKMATY.KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            throw new NotImplementedException();
        }


        public PRZEWOZNIK.SUUS.ListSuus GetListSuus(PRZEWOZNIK.SUUS.KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }
        public PRZEWOZNIK.GLS.ListGls GetListGls(PRZEWOZNIK.GLS.AdresGls adresNadawcy)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.RHENUS.ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// As with FedEx, the DHL24 settings file is loaded on each call and metoda does not choose
        /// a path.
        /// </summary>
        public ModelSTD.PRZEWOZNIK.DHL.ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, ModelSTD.PRZEWOZNIK.DHL.KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            ALLEGRO.DO_LISTU.DHL.AllegroDoDhl24Ustawienia ustawinia = baza.ZPliku<ALLEGRO.DO_LISTU.DHL.AllegroDoDhl24Ustawienia>(ALLEGRO.DO_LISTU.DHL.AllegroDoDhl24Ustawienia.NAZWA_PLIKU);
            return ALLEGRO.DO_LISTU.DHL.AllegroDoDhl24.Konwertuj(this, ustawinia, konto);
        }


        /// <summary>
        /// DHL ParcelShop follows the same pattern: one fixed settings file, and the converter
        /// receives this record, those settings and the account.
        /// </summary>
        public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            ALLEGRO.DO_LISTU.DHL_PARCELSHOP.AllegroDoDhlPSUstawienia ustawienia = bazaUstawien.ZPliku<ALLEGRO.DO_LISTU.DHL_PARCELSHOP.AllegroDoDhlPSUstawienia>(ALLEGRO.DO_LISTU.DHL_PARCELSHOP.AllegroDoDhlPSUstawienia.NAZWA_PLIKU);
            return ALLEGRO.DO_LISTU.DHL_PARCELSHOP.AllegroDoDhlPS.Konwertuj(this, ustawienia, konto);
        }

        public ModelSTD.PRZEWOZNIK.RABEN.ListRaben GetListRaben(ModelSTD.PRZEWOZNIK.RABEN.KontoRaben konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.GLS_CZ.ListGlsCz GetListGlsCz(PRZEWOZNIK.GLS_CZ.KontoGlsCz konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.OMNISELL.ListOmnisell GetListOmnisell(PRZEWOZNIK.OMNISELL.KontoOmnisell konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.UPS.ListUps GetListUps(PRZEWOZNIK.UPS.KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            throw new NotImplementedException();
        }

        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            throw new NotImplementedException();
        }

        public ModelSTD.PRZEWOZNIK.GEIS.ListGeis GetListGeis(MetodaEksportuEnum metoda, ModelSTD.PRZEWOZNIK.GEIS.KontoGeis konto)
        {
            throw new NotImplementedException();
        }

        public ListDelta GetListDeltaKurier(MetodaEksportuEnum meoda, KontoDelta konto)
        {
            throw new NotImplementedException();
        }

        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a two-line summary used when choosing a method. The second line puts the delivery
        /// id in parentheses before its name, so id 123 with name Kurier gives Sposób dostawy:
        /// (123) Kurier.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            return "Liczba przedmiotów: " + string.Empty + Environment.NewLine + "Sposób dostawy: (" + Transakcja.IdSposobuDostawy + ") " + Transakcja.SposobDostawy;
        }

        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }
        public string GetIdKontaAllegro()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Picks the settings file and converter by InPost method. InPostShipXKurier is the only branch
        /// that does not pass wyborOperatora on. Unlisted methods throw, and the method name
        /// appears in the message.
        /// </summary>
        public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
            {
                AllegroDoPaczkomatyUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoPaczkomatyUstawienia>(AllegroDoPaczkomatyUstawienia.NAZWA_PLIKU);
                return AllegroDoPaczkomaty.Konwertuj(this, ustawienia, konto, wyborOperatora);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                AllegroDoAllegroPaczkomatyInPostUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoAllegroPaczkomatyInPostUstawienia>(AllegroDoAllegroPaczkomatyInPostUstawienia.NAZWA_PLIKU);
                return AllegroDoAllegroPaczkomatyInPost.Konwertuj(this, ustawienia, konto, wyborOperatora);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
            {
                AllegroDoAllegroMiniKurierInPostUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoAllegroMiniKurierInPostUstawienia>(AllegroDoAllegroMiniKurierInPostUstawienia.NAZWA_PLIKU);
                return AllegroDoAllegroMiniKurierInPost.Konwertuj(this, ustawienia, konto, wyborOperatora);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                AllegroDoAllegroKurierInPostUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoAllegroKurierInPostUstawienia>(AllegroDoAllegroKurierInPostUstawienia.NAZWA_PLIKU);
                return AllegroDoAllegroKurierInPost.Konwertuj(this, ustawienia, konto, wyborOperatora);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXKurier)
            {
                AllegroDoKurierInPostUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoKurierInPostUstawienia>(AllegroDoKurierInPostUstawienia.NAZWA_PLIKU);
                return AllegroDoKurierInPost.Konwertuj(this, ustawienia, konto);
            }

            throw new NotImplementedException("Nie ma jeszcze możliwości przygotowania listu metodą: " + metoda.ToString());
        }

        /// <summary>
        /// Takes the general account interface, but both branches cast it to KontoDPD, so any other
        /// account type throws InvalidCastException. Methods other than AllegroDpd and DPD throw
        /// NotImplementedException.
        /// </summary>
        public ModelSTD.COMON.ABSTRAKTY.RekordNadaniaBase GetList(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, ModelSTD.INTERFEJSY.IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            if (metoda == MetodaEksportuEnum.AllegroDpd)
            {
                // AllegroDpd and DPD read different settings classes and files but share the
                // AllegroDoDpd.Konwertuj converter.
                AllegroDoAllegroDpdUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoAllegroDpdUstawienia>(AllegroDoAllegroDpdUstawienia.NAZWA_PLIKU);
                ListDPD list = AllegroDoDpd.Konwertuj(this, ustawienia, (KontoDPD)konto);
                // Set after conversion so the result carries AllegroDpd. The DPD branch
                // returns the converter's result unchanged.
                list.MetodaEksportu = metoda;
                return list;
            }
            else if (metoda == MetodaEksportuEnum.DPD)
            {
                AllegroDoDpdUstawienia ustawienia = bazaUstawien.ZPliku<AllegroDoDpdUstawienia>(AllegroDoDpdUstawienia.NAZWA_PLIKU);
                return AllegroDoDpd.Konwertuj(this, ustawienia, (KontoDPD)konto);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        #region InotifyPropertyChanged
        /// <summary>
        /// Applies NonSerialized to the event's backing field, keeping subscribers out of
        /// serializers that honour that attribute. DataContract serialization skips the event
        /// anyway because it has no DataMember.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local before the null check, so an unsubscribe on another
        /// thread between the check and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion

    }
}
